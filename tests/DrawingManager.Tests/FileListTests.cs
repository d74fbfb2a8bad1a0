/*
 * Opens the main form on a job whose stored folder begins with the original path string, so the
 * file list has to show the folder under the replaced string. The test then widens the extension
 * filter, goes into a subfolder through the cell button and climbs back with 上の階層. After each step
 * it compares the group box caption and the grid rows.
 */
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SYRALIO;
using Xunit;

namespace DrawingManager.Tests
{
    /// <summary>A job's folder in the file list: filter, "..." and 上の階層.</summary>
    public class FileListTests
    {
        [Fact]
        public void TheFileListShowsTheReplacedFolderFiltersByExtensionAndBrowsesDownAndUp()
        {
            using (TestEnv env = new TestEnv())
            {
                string folder = env.Folder("A", "plan.dwg", "spec.pdf", "note.txt");
                env.Folder(Path.Combine("A", "sub"), "detail.dwg");
                env.Dm.OriginalPathString = "/srv/jobs";
                env.Dm.ReplacedPathString = env.Dir;
                env.Dm.WriteConfig();
                // "/srv/jobs/A" with "/srv/jobs" replaced by env.Dir becomes env.Dir/A, which is
                // the folder made above.
                env.AddJob("2020/01/01", "A01", "Tower A", "/srv/jobs/A");
                frmMain frm = env.Open();
                C1FlexGridEx fgFiles = Priv.Get<C1FlexGridEx>(frm, "fgFiles");

                Assert.Equal(folder, Priv.Get<GroupBox>(frm, "grpFiles").Text);
                // The default filter lets only dwg files through, with folders always listed, so
                // spec.pdf and note.txt are missing; 8 B is each file's size.
                Assert.Equal(new[] { "dwgﾌｧｲﾙ|plan.dwg|8 B", "ﾌｫﾙﾀﾞ|sub|" }, Names(fgFiles));

                Priv.Get<ComboBox>(frm, "cboExtension").Text = "*.dwg,*.pdf";
                Assert.Equal(new[] { "dwgﾌｧｲﾙ|plan.dwg|8 B", "pdfﾌｧｲﾙ|spec.pdf|8 B", "ﾌｫﾙﾀﾞ|sub|" }, Names(fgFiles));

                int sub = fgFiles.FindRow("sub", 1, 2, true);
                fgFiles.Row = sub;
                // The current row is set first, since the handler acts on the row the cursor is
                // on.
                Priv.Call(frm, "fgFiles_CellButtonClick", fgFiles, new RowColEventArgs(sub, 2));
                Assert.Equal(Path.Combine(folder, "sub"), Priv.Get<GroupBox>(frm, "grpFiles").Text);
                Assert.Equal(new[] { "dwgﾌｧｲﾙ|detail.dwg|10 B" }, Names(fgFiles));

                Priv.Click(frm, "btnUpper_Click");
                Assert.Equal(folder, Priv.Get<GroupBox>(frm, "grpFiles").Text);
            }
        }

        private static string[] Names(C1FlexGridEx fg)
        {
            // Sorted: the folder's own order is the file system's.
            string[] names = new string[fg.Rows.Count - 1];
            // Each row gives "type|name|size"; a folder row has an empty size, hence the trailing
            // bar.
            for (int i = 1; i < fg.Rows.Count; i++) names[i - 1] = fg[i, "F_Type"] + "|" + fg[i, "F_Name"] + "|" + fg[i, "F_Size"];
            System.Array.Sort(names, System.StringComparer.Ordinal);
            return names;
        }
    }
}
