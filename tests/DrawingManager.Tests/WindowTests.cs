/*
 * Drives the main window's printing, clipboard copy, help menu, status bar hints and quit through
 * its private handlers and members, answering its modal windows with Dialogs. The print test
 * previews twice, prints from the second preview, and reads the printed text back from a PDF. It
 * therefore relies on a printer that writes PDF files into the user's PDF folder and on the
 * pdftotext tool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;
using SYRALIO;
using Xunit;
using DM = DrawingManager.DrawingManager;

namespace DrawingManager.Tests
{
    /// <summary>Print, copy, help, status bar hints and closing.</summary>
    public class WindowTests
    {
        [Fact]
        public void PrintPreviewsTheWholeListTwiceAndItsPrintButtonPrintsThePagesToThePrinter()
        {
            using (TestEnv env = new TestEnv())
            {
                for (int i = 1; i <= 12; i++) env.AddJob("2020/01/01", "C" + i, "Job " + i, env.Dir);
                frmMain frm = env.Open();
                C1FlexGridEx fgJob = Priv.Get<C1FlexGridEx>(frm, "fgJob");
                PrintDocument doc = fgJob.PrintParameters.PrintDocument;
                List<string> captions = new List<string>();
                int rows = 0;
                // Runs for each page printed or previewed. It captures the grid's row count and
                // visible captions at that moment, because the grid is expected to look different
                // afterwards.
                doc.PrintPage += (s, e) =>
                {
                    rows = fgJob.Rows.Count;
                    for (int c = 0; c < fgJob.Cols.Count; c++) if (fgJob.Cols[c].Visible) captions.Add((string)fgJob[0, c]);
                };
                string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
                // Set one second back, so a PDF stamped within the same second as the start still
                // counts as new.
                DateTime before = DateTime.Now.AddSeconds(-1);

                for (int preview = 1; preview <= 2; preview++)
                {
                    PreviewPageInfo[] shown = null;
                    int ticks = 0;
                    Assert.Empty(Dialogs.Run(() => Priv.Click(frm, "mnuPrint_Click"), answer: f =>
                    {
                        if (!(f is PrintPreviewDialog)) return false;
                        shown = Priv.Get<PreviewPageInfo[]>(f.Controls.OfType<PrintPreviewControl>().Single(), "page_infos");
                        // The preview fills its pages after it appears. The callback is asked
                        // again on each 100 ms tick until pages exist or 50 tries have passed,
                        // about five seconds.
                        if ((shown == null || shown.Length == 0) && ++ticks < 50) return false;
                        if (preview == 2)
                        {
                            // On the second preview only, the first toolbar button is clicked,
                            // which prints, before the window closes.
                            ToolBar bar = f.Controls.OfType<ToolBar>().Single();
                            Priv.Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(bar.Buttons[0]));
                        }
                        f.Close();
                        return true;
                    }));
                    Assert.NotEmpty(shown);
                }

                Assert.True(doc.DefaultPageSettings.Landscape);
                // The 13 rows while printing are the caption row and all 12 jobs. Afterwards the
                // grid shows 11: a caption row and a page of 10. So printing loads the whole list
                // and then puts the page back.
                Assert.Equal(13, rows);
                Assert.DoesNotContain("ID", captions);
                Assert.Contains("物件名", captions);
                Assert.Equal(11, fgJob.Rows.Count);
                string pdf = null;
                // Polls up to 150 times at 200 ms, about 30 seconds, for a PDF written since the
                // start. The 500 ms pause that follows gives the file time to be completed before
                // it is read.
                for (int i = 0; i < 150 && pdf == null; i++, System.Threading.Thread.Sleep(200))
                    pdf = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf").FirstOrDefault(p => File.GetLastWriteTime(p) > before) : null;
                Assert.NotNull(pdf);
                System.Threading.Thread.Sleep(500);
                // pdftotext -raw writes the text to standard output, read as UTF-8 so the Japanese
                // title, the caption and the "1 / 1" page number can be matched.
                System.Diagnostics.Process text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-raw \"" + pdf + "\" -")
                    { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
                string printed = text.StandardOutput.ReadToEnd();
                Assert.Contains("物件リスト", printed);
                Assert.Contains("物件名", printed);
                Assert.Contains("Job 12", printed);
                Assert.Contains("1 / 1", printed);
            }
        }

        [Fact]
        public void CopyPutsTheSelectedRowsWithCaptionsOnTheClipboard()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2020/01/01", "A01", "Tower A", env.Dir, "steel", "office");
                frmMain frm = env.Open();

                Priv.Click(frm, "ctmKwSelectAll_Click");
                Priv.Click(frm, "ctmKwCopy_Click");

                // The caption row comes first, and each row ends in CRLF.
                Assert.Equal("ｷｰﾜｰﾄﾞ\r\nsteel\r\noffice\r\n", Clipboard.GetText());
            }
        }

        [Fact]
        public void HelpShowsTheMissingManualAndTheVersionWithTheSampleEdition()
        {
            using (TestEnv env = new TestEnv())
            {
                DM.Edition = "Sample";
                DM.SerialCode = "0AAMPCAW1NN32BAAAAA0";
                frmMain frm = env.Open();
                string edition = null, serial = null;

                // The missing manual is reported in a message box, captured as messages[0]. The
                // version window is read and closed by the callback.
                List<string> messages = Dialogs.Run(() =>
                {
                    Priv.Click(frm, "mnuManual_Click");
                    Priv.Click(frm, "mnuVersion_Click");
                }, answer: f =>
                {
                    if (!(f is frmVersion)) return false;
                    edition = Priv.Get<Label>(f, "lblEdition").Text;
                    serial = Priv.Get<Label>(f, "lblSerialCode").Text;
                    f.Close();
                    return true;
                });

                // The Sample edition is shown as its Japanese label, and the serial code appears
                // unchanged.
                Assert.EndsWith("マニュアル.pdf\nが見つかりません。", messages[0]);
                Assert.Equal("(サンプル版)", edition);
                Assert.Equal("0AAMPCAW1NN32BAAAAA0", serial);
            }
        }

        [Fact]
        public void StatusBarHintsFollowTheMouseOnMenusAndButtons()
        {
            using (TestEnv env = new TestEnv())
            using (frmConfig cfg = new frmConfig())
            {
                frmMain frm = env.Open();
                StatusStrip sts = Priv.Get<StatusStrip>(frm, "sts");
                // OnMouseEnter is invoked directly in place of real mouse movement. The hint lands
                // in the first status bar item, and OnMouseLeave clears it.
                Priv.Call(Priv.Get<ToolStripMenuItem>(frm, "ctmJobCopy"), "OnMouseEnter", System.EventArgs.Empty);
                Assert.Equal("選択したｾﾙ範囲をｸﾘｯﾌﾟﾎﾞｰﾄﾞにｺﾋﾟｰします。", sts.Items[0].Text);
                Priv.Call(Priv.Get<ToolStripMenuItem>(frm, "ctmKwSelectAll"), "OnMouseEnter", System.EventArgs.Empty);
                Assert.Equal("全てのｾﾙ範囲を選択状態にします。", sts.Items[0].Text);
                Priv.Call(Priv.Get<ToolStripMenuItem>(frm, "ctmKwSelectAll"), "OnMouseLeave", System.EventArgs.Empty);
                Assert.Equal(string.Empty, sts.Items[0].Text);

                cfg.Show();
                // The setup window shows its button hints in its own status strip.
                Priv.Call(Priv.Get<Button>(cfg, "btnDb"), "OnMouseEnter", System.EventArgs.Empty);
                Assert.Equal("ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙをﾀﾞｲｱﾛｸﾞから指定します。", Priv.Get<StatusStrip>(cfg, "sts").Items[0].Text);
            }
        }

        [Fact]
        public void QuittingWithUnsavedChangesAsksFirst()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2020/01/01", "A01", "Tower A", env.Dir);
                frmMain frm = env.Open();
                // Deleting the record leaves an unsaved change. Any confirmation it raises is
                // answered OK.
                Dialogs.Run(() => Priv.Click(frm, "mnuDeleteRecord_Click"));

                // Answering Cancel to the single question asked on quit keeps the window open.
                List<string> messages = Dialogs.Run(() => Priv.Click(frm, "mnuQuit_Click"), DialogResult.Cancel);

                Assert.Single(messages);
                Assert.True(frm.Visible);
            }
        }
    }
}
