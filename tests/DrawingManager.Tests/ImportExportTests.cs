/*
 * Exports every selected job of one environment to an XML file through the private Export method,
 * and reads that file into a second, separate environment through Import. The first test declines
 * a duplicate title and checks the count and the keywords that follow the imported job. The second
 * test empties every F_Folder in the file, imports, lists again and saves. It then reopens the
 * database as a restart does.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace DrawingManager.Tests
{
    /// <summary>ｴｸｽﾎﾟｰﾄ of the selected jobs and ｲﾝﾎﾟｰﾄ of the file.</summary>
    public class ImportExportTests
    {
        [Fact]
        public void ExportedJobsImportWithTheirKeywordsAndDeclinedDuplicatesAreNotCounted()
        {
            using (TestEnv env = new TestEnv())
            using (TestEnv other = new TestEnv())
            {
                env.AddJob("2020/01/01", "A01", "Tower A", env.Folder("A"), "steel", "office");
                env.AddJob("2021/01/01", "B01", "Tower B", env.Folder("B"));
                frmMain frm = env.Open();
                string file = Path.Combine(env.Dir, "jobs.xml");
                Priv.Click(frm, "ctmJobSelectAll_Click");
                // Export returns the number of jobs it wrote; after select all, that is both jobs.
                Assert.Equal(2, Priv.Call(frm, "Export", file));

                // This job shares the title Tower B with an exported one, so the import asks, and
                // the Cancel answer given to Dialogs.Run declines it; only Tower A is counted.
                other.AddJob("2019/01/01", "Z01", "Tower B", other.Folder("Z"));
                frmMain into = other.Open();
                int added = 0;
                List<string> messages = Dialogs.Run(() => added = (int)Priv.Call(into, "Import", file), DialogResult.Cancel);

                Assert.Equal(new[] { "同じ物件名のﾚｺｰﾄﾞがあります。追加しますか？" }, messages);
                Assert.Equal(1, added);
                DataTable jobs = Priv.Get<DataTable>(into, "m_JobTable");
                DataRow a = jobs.Select("F_JobTitle = 'Tower A'")[0];
                Assert.Equal("A01", a["F_JobCode"]);
                // The keywords are looked up under the id Tower A has in the importing table and
                // sorted by F_Order, so they must follow the job to its new id in their original
                // order.
                DataRow[] kw = Priv.Get<DataTable>(into, "m_KeyWordsTable").Select("F_CID = " + a["F_ID"], "F_Order");
                Assert.Equal(new[] { "steel", "office" }, new[] { kw[0]["F_KeyWord"], kw[1]["F_KeyWord"] });
            }
        }

        [Fact]
        public void AJobImportedWithAnEmptyFolderIsListedSavedAndListedAgainAfterARestart()
        {
            using (TestEnv env = new TestEnv())
            using (TestEnv other = new TestEnv())
            {
                env.AddJob("2020/01/01", "A01", "Tower A", env.Folder("A"), "steel");
                frmMain frm = env.Open();
                string file = Path.Combine(env.Dir, "jobs.xml");
                Priv.Click(frm, "ctmJobSelectAll_Click");
                Priv.Call(frm, "Export", file);
                // Every F_Folder element becomes an empty one, so the job arrives with no folder
                // at all.
                File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "<F_Folder>[^<]*</F_Folder>", "<F_Folder />"));

                frmMain into = other.Open();
                List<string> messages = Dialogs.Run(() =>
                {
                    // As ｲﾝﾎﾟｰﾄ joins them: the import, then the list shown again.
                    Priv.Call(into, "Import", file);
                    Priv.Call(into, "cboRows_SelectedIndexChanged", into, System.EventArgs.Empty);
                    Priv.Click(into, "mnuUpdate_Click");
                    // A second Open on the same database stands for a restart; the job must still
                    // be there.
                    other.Open();
                });

                // Importing a job without a folder raises no message; only the update confirmation
                // appears.
                Assert.Equal(new[] { "ﾃﾞｰﾀﾍﾞｰｽを更新します。よろしいですか？" }, messages);
                // The folder column comes back empty, so the joined row ends in a bare bar.
                Assert.Equal(new List<string> { "Tower A|" }, other.Rows("SELECT F_JobTitle, F_Folder FROM T01_Job"));
                Assert.Equal(new[] { "Tower A" }, TestEnv.Column(into, "fgJob", "F_JobTitle"));
            }
        }
    }
}
