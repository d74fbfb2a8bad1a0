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
                env.AddJob("2020/01/01", "A01", "Tower A", "/srv/jobs/A");
                frmMain frm = env.Open();
                C1FlexGridEx fgFiles = Priv.Get<C1FlexGridEx>(frm, "fgFiles");

                Assert.Equal(folder, Priv.Get<GroupBox>(frm, "grpFiles").Text);
                Assert.Equal(new[] { "ﾌｫﾙﾀﾞ|sub", "dwgﾌｧｲﾙ|plan.dwg" }, Names(fgFiles));
                Assert.Equal("8 B", fgFiles[2, "F_Size"]);

                Priv.Get<ComboBox>(frm, "cboExtension").Text = "*.dwg,*.pdf";
                Assert.Equal(new[] { "ﾌｫﾙﾀﾞ|sub", "dwgﾌｧｲﾙ|plan.dwg", "pdfﾌｧｲﾙ|spec.pdf" }, Names(fgFiles));

                fgFiles.Row = 1;
                Priv.Call(frm, "fgFiles_CellButtonClick", fgFiles, new RowColEventArgs(1, 2));
                Assert.Equal(Path.Combine(folder, "sub"), Priv.Get<GroupBox>(frm, "grpFiles").Text);
                Assert.Equal(new[] { "dwgﾌｧｲﾙ|detail.dwg" }, Names(fgFiles));

                Priv.Click(frm, "btnUpper_Click");
                Assert.Equal(folder, Priv.Get<GroupBox>(frm, "grpFiles").Text);
            }
        }

        private static string[] Names(C1FlexGridEx fg)
        {
            // The folder list is reloaded into the table; ShowFiles shows it with the current filter.
            string[] names = new string[fg.Rows.Count - 1];
            for (int i = 1; i < fg.Rows.Count; i++) names[i - 1] = fg[i, "F_Type"] + "|" + fg[i, "F_Name"];
            return names;
        }
    }
}
