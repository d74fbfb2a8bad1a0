/*
 * Drives the 自動登録 menu of a main form over folders made for the test. The answer callback fills
 * the frmFolder dialog with a root, a level and the job-title option, then presses OK. The
 * assertions check the confirmation message, the rows that end up in T01_Job, and that no
 * frmWaiting progress window is left open. The second test also calls the private GetDirectories
 * scan directly with an extension filter.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrawingManager.Tests
{
    /// <summary>自動登録: the folder scan and the inserts.</summary>
    public class AutoCollectTests
    {
        [Fact]
        public void AutoCollectWithDepthOneAddsTheFirstLevelWithTheFolderNameAsTitle()
        {
            using (TestEnv env = new TestEnv())
            {
                string root = env.Folder("root");
                env.Folder(Path.Combine("root", "J1"), "a.dwg");
                env.Folder(Path.Combine("root", "J1", "deep"), "b.dwg");
                env.Folder(Path.Combine("root", "J2"), "c.pdf");
                // J2 is stored upper-cased, so the expected rows below show that a folder already
                // registered under another letter case is not inserted again.
                env.AddJob("2020/01/01", "X", "Registered", Path.Combine(root, "J2").ToUpper());
                frmMain frm = env.Open();

                List<string> messages = Dialogs.Run(() => Priv.Click(frm, "mnuAutoCollect_Click"), answer: f =>
                {
                    frmFolder dlg = f as frmFolder;
                    if (dlg == null) return false;
                    Priv.Get<TextBox>(dlg, "txtFolder").Text = root;
                    // Index 2 of the level list is the entry for depth one, so b.dwg in J1/deep is
                    // never reached.
                    Priv.Get<ComboBox>(dlg, "cboLevel").SelectedIndex = 2;   // "1"
                    Priv.Get<CheckBox>(dlg, "chkJobTitle").Checked = true;
                    Priv.Click(dlg, "btnOk_Click");
                    return true;
                });

                Assert.Equal(new[] { "2 件の物件ﾚｺｰﾄﾞを追加します。よろしいですか？" }, messages);
                // J2 is registered already (in another letter case); J1/deep lies below the depth.
                Assert.Equal(new List<string> { "Registered", "J1|" + Path.Combine(root, "J1") },
                    env.Rows("SELECT F_JobTitle || CASE WHEN F_ID > 1 THEN '|' || F_Folder ELSE '' END FROM T01_Job ORDER BY F_ID"));
                // The progress window must be closed once the run ends, not merely hidden behind
                // the main form.
                Assert.Empty(Application.OpenForms.OfType<frmWaiting>());
            }
        }

        [Fact]
        public void TheExtensionFilterIgnoresCaseAndAnEmptyScanClosesTheProgressWindow()
        {
            using (TestEnv env = new TestEnv())
            {
                string root = env.Folder("root");
                env.Folder(Path.Combine("root", "B"), "PLAN.DWG");
                env.Folder(Path.Combine("root", "C"), "spec.pdf");
                frmMain frm = env.Open();
                List<string> list = new List<string>();
                using (frmWaiting waiting = new frmWaiting())
                    Priv.Call(frm, "GetDirectories", list, root, root, -1, "dwg", string.Empty, string.Empty, waiting);
                // Each entry is a prefix, a bar and the folder's full path; B is the only folder
                // that matches.
                Assert.Equal(new[] { "2020/04/01|" + Path.Combine(root, "B") }, list);

                string empty = env.Folder("empty");
                List<string> messages = Dialogs.Run(() => Priv.Click(frm, "mnuAutoCollect_Click"), answer: f =>
                {
                    frmFolder dlg = f as frmFolder;
                    if (dlg == null) return false;
                    Priv.Get<TextBox>(dlg, "txtFolder").Text = empty;
                    // A folder with nothing below it gives no candidates, whatever level is
                    // chosen.
                    Priv.Get<ComboBox>(dlg, "cboLevel").SelectedIndex = 0;
                    Priv.Click(dlg, "btnOk_Click");
                    return true;
                });
                // The scan finds nothing, so only the "no folder to register" message appears and
                // no confirmation is asked.
                Assert.Equal(new[] { "登録するﾌｫﾙﾀﾞがありません。" }, messages);
                Assert.Empty(Application.OpenForms.OfType<frmWaiting>());
            }
        }
    }
}
