/*
 * Exercises 追加, 編集, 削除 and 更新 on the main form. FillJob builds the answer that fills a frmJob and
 * presses OK, and Dialogs.Run collects the message boxes that open. env.Rows reads the database
 * afterwards, and a second env.Open stands for a restart. Changes stay in the form's tables until
 * mnuUpdate writes them in one transaction, which the last test shows being rolled back as a
 * whole.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace DrawingManager.Tests
{
    /// <summary>追加, 編集, 削除 and 更新: the dialog, the list and the database.</summary>
    public class RecordTests
    {
        /// <summary>
        /// The answer returns false for any form that is not a frmJob, so only the job dialog is
        /// filled; the keywords are given as one comma-separated string, which becomes one keyword
        /// per item, as the asserts show.
        /// </summary>
        private static Func<Form, bool> FillJob(string title, string folder, string keyWords)
        {
            return f =>
            {
                frmJob job = f as frmJob;
                if (job == null) return false;
                job.JobTitle = title;
                job.Folder = folder;
                job.KeyWords = keyWords;
                Priv.Click(job, "btnOk_Click");
                return true;
            };
        }

        [Fact]
        public void AddThenUpdateStoresTheJobAndItsKeywordsAndARestartShowsThem()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2020/01/01", "OLD", "Old job", env.Folder("old"));
                frmMain frm = env.Open();

                Dialogs.Run(() => Priv.Click(frm, "mnuAddRecord_Click"), answer: FillJob("New tower", env.Folder("new"), "steel,office"));
                C1FlexGridEx fgJob = Priv.Get<C1FlexGridEx>(frm, "fgJob");
                // Three rows are the header, the old job and the new one, and the cursor rests on
                // the new job.
                Assert.Equal(3, fgJob.Rows.Count);
                Assert.Equal("New tower", fgJob[fgJob.Row, "F_JobTitle"]);
                Assert.Equal(new[] { "steel", "office" }, TestEnv.Column(frm, "fgKeyWords", "F_KeyWord"));

                // Update asks exactly one confirmation before writing.
                Assert.Single(Dialogs.Run(() => Priv.Click(frm, "mnuUpdate_Click")));

                // The new job is stored as id 2, and its keywords keep their entered order as
                // F_Order 1 and 2.
                Assert.Equal(new List<string> { "2|New tower|steel|1", "2|New tower|office|2" },
                    env.Rows("SELECT j.F_ID, j.F_JobTitle, k.F_KeyWord, k.F_Order FROM T01_Job j JOIN T02_KeyWords k ON k.F_CID = j.F_ID ORDER BY k.F_Order"));
                frmMain again = env.Open();
                Assert.Equal("New tower", Priv.Get<C1FlexGridEx>(again, "fgJob")[1, "F_JobTitle"]);
                Assert.Equal(new[] { "steel", "office" }, TestEnv.Column(again, "fgKeyWords", "F_KeyWord"));
            }
        }

        [Fact]
        public void AJobAddedAfterAnUpdateGetsItsOwnIdSoEditingItKeepsTheFirstJob()
        {
            using (TestEnv env = new TestEnv())
            {
                string folderB = env.Folder("B");
                frmMain frm = env.Open();
                C1FlexGridEx fgJob = Priv.Get<C1FlexGridEx>(frm, "fgJob");
                Dialogs.Run(() => Priv.Click(frm, "mnuAddRecord_Click"), answer: FillJob("Alpha", env.Folder("A"), "a1"));
                // Saving after each add means that Beta is added once Alpha already has a database
                // id.
                Dialogs.Run(() => Priv.Click(frm, "mnuUpdate_Click"));

                Dialogs.Run(() => Priv.Click(frm, "mnuAddRecord_Click"), answer: FillJob("Beta", folderB, "b1"));
                // The keyword list shows only Beta's keyword, not Alpha's, so the two jobs do not
                // share an id in the form.
                Assert.Equal(new[] { "b1" }, TestEnv.Column(frm, "fgKeyWords", "F_KeyWord"));
                Dialogs.Run(() => Priv.Click(frm, "mnuUpdate_Click"));
                fgJob.Row = fgJob.FindRow("Beta", 1, 4, true);
                Dialogs.Run(() => Priv.Click(frm, "mnuEditRecord_Click"), answer: FillJob("Beta 2", folderB, "b2"));
                // Editing Beta must change row 2 alone; if it had taken Alpha's id, Alpha would be
                // overwritten.
                Assert.Single(Dialogs.Run(() => Priv.Click(frm, "mnuUpdate_Click")));

                Assert.Equal(new List<string> { "1|Alpha|a1", "2|Beta 2|b2" },
                    env.Rows("SELECT j.F_ID, j.F_JobTitle, k.F_KeyWord FROM T01_Job j JOIN T02_KeyWords k ON k.F_CID = j.F_ID ORDER BY j.F_ID"));
            }
        }

        [Fact]
        public void JobsAddedTogetherKeepTheirOwnKeywordsWhenTheDatabaseNumbersThemHigher()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2020/01/01", "OLD", "Old job", env.Folder("old"));
                env.AddJob("2020/01/02", "GONE", "Deleted job", env.Dir);
                // GONE takes id 2 and is deleted at once, so the database stores the two jobs
                // added below as 3 and 4.
                env.Rows("DELETE FROM T01_Job WHERE F_JobCode = 'GONE'");
                frmMain frm = env.Open();
                C1FlexGridEx fgJob = Priv.Get<C1FlexGridEx>(frm, "fgJob");
                Dialogs.Run(() => Priv.Click(frm, "mnuAddRecord_Click"), answer: FillJob("Job A", env.Folder("A"), "aaa,a2"));
                Dialogs.Run(() => Priv.Click(frm, "mnuAddRecord_Click"), answer: FillJob("Job B", env.Folder("B"), "bbb"));
                Dialogs.Run(() => Priv.Click(frm, "mnuUpdate_Click"));

                // Each keyword must end up under its own job's stored id: both of Job A's under 3
                // and Job B's under 4.
                Assert.Equal(new List<string> { "3|aaa", "3|a2", "4|bbb" },
                    env.Rows("SELECT F_CID, F_KeyWord FROM T02_KeyWords ORDER BY F_CID, F_Order"));
                fgJob.Row = fgJob.FindRow("Job A", 1, 4, true);
                // After the save, selecting each job still shows its own keywords in the form.
                Assert.Equal(new[] { "aaa", "a2" }, TestEnv.Column(frm, "fgKeyWords", "F_KeyWord"));
                fgJob.Row = fgJob.FindRow("Job B", 1, 4, true);
                Assert.Equal(new[] { "bbb" }, TestEnv.Column(frm, "fgKeyWords", "F_KeyWord"));
                Priv.Get<ToolStripComboBox>(frm, "tcbKeyWord").Text = "bbb";
                Priv.Click(frm, "tbtSearchByKeywords_Click");
                // A keyword search must find Job B under its new id.
                Assert.Equal(new[] { "Job B" }, TestEnv.Column(frm, "fgJob", "F_JobTitle"));
            }
        }

        [Fact]
        public void AddRefusesAMissingFolderAndOneAlreadyRegistered()
        {
            using (TestEnv env = new TestEnv())
            {
                string folder = env.Folder("A");
                env.AddJob("2020/01/01", "A01", "Tower A", folder);
                frmMain frm = env.Open();

                // The first path is already registered, and the second was never created.
                foreach (string bad in new[] { folder, env.Dir + "/missing" })
                {
                    frmJob dialog = null;
                    List<string> messages = Dialogs.Run(() => Priv.Click(frm, "mnuAddRecord_Click"), answer: f =>
                    {
                        // Only the first form, the job dialog, is filled; later forms are not
                        // answered here.
                        if (dialog != null) return false;
                        dialog = (frmJob)f;
                        dialog.JobTitle = "Tower B";
                        dialog.Folder = bad;
                        // Posted, so that the message box it opens is answered in turn.
                        dialog.BeginInvoke((Action)(() => { Priv.Click(dialog, "btnOk_Click"); dialog.Close(); }));
                        return true;
                    });
                    // Both bad folders give the same input-error message, and the dialog ends
                    // cancelled.
                    Assert.Equal(new[] { "入力に不備があります。" }, messages);
                    Assert.True(dialog.Cancel);
                }
                // Two rows are the header and Tower A: neither refused job reached the list.
                Assert.Equal(2, Priv.Get<C1FlexGridEx>(frm, "fgJob").Rows.Count);
            }
        }

        [Fact]
        public void EditReplacesTheKeywordsAndUpdateWritesThem()
        {
            using (TestEnv env = new TestEnv())
            {
                string folder = env.Folder("A");
                env.AddJob("2020/01/01", "A01", "Tower A", folder, "steel", "office");
                frmMain frm = env.Open();

                // Editing replaces the whole keyword list: steel and office give way to concrete.
                Dialogs.Run(() => Priv.Click(frm, "mnuEditRecord_Click"), answer: FillJob("Tower A2", folder, "concrete"));
                Assert.Equal("Tower A2", Priv.Get<C1FlexGridEx>(frm, "fgJob")[1, "F_JobTitle"]);
                Dialogs.Run(() => Priv.Click(frm, "mnuUpdate_Click"));

                // After the update the job keeps id 1 with the single new keyword.
                Assert.Equal(new List<string> { "1|Tower A2|concrete" },
                    env.Rows("SELECT j.F_ID, j.F_JobTitle, k.F_KeyWord FROM T01_Job j JOIN T02_KeyWords k ON k.F_CID = j.F_ID"));
            }
        }

        [Fact]
        public void DeleteShowsTheNextJobAndUpdateRemovesTheDeletedOneWithItsKeywords()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2020/01/01", "A01", "Tower A", env.Folder("A"), "steel");
                env.AddJob("2021/01/01", "B01", "Tower B", env.Folder("B"), "wood");
                frmMain frm = env.Open();

                // The list opens newest first, so the job deleted is Tower B.
                Dialogs.Run(() => Priv.Click(frm, "mnuDeleteRecord_Click"));
                C1FlexGridEx fgJob = Priv.Get<C1FlexGridEx>(frm, "fgJob");
                Assert.Equal("Tower A", fgJob[1, "F_JobTitle"]);
                // Tower A moves up to row 1, numbered 1, and its keyword is shown.
                Assert.Equal("1", fgJob[1, 0]);
                Assert.Equal(new[] { "steel" }, TestEnv.Column(frm, "fgKeyWords", "F_KeyWord"));
                Dialogs.Run(() => Priv.Click(frm, "mnuUpdate_Click"));

                Assert.Equal(new List<string> { "Tower A" }, env.Rows("SELECT F_JobTitle FROM T01_Job"));
                // Updating removes Tower B's keyword along with the job.
                Assert.Equal(new List<string> { "steel" }, env.Rows("SELECT F_KeyWord FROM T02_KeyWords"));
            }
        }

        [Fact]
        public void DeleteOnAnEmptyListDoesNothing()
        {
            using (TestEnv env = new TestEnv())
            {
                frmMain frm = env.Open();
                Assert.Empty(Dialogs.Run(() => Priv.Click(frm, "mnuDeleteRecord_Click")));
                // With no row selected, delete asks nothing and marks nothing as changed.
                Assert.False(Priv.Get<bool>(frm, "m_Changed"));
            }
        }

        [Fact]
        public void AFailingUpdateRollsEverythingBack()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2020/01/01", "A01", "Tower A", env.Folder("A"));
                frmMain frm = env.Open();
                Dialogs.Run(() => Priv.Click(frm, "mnuAddRecord_Click"), answer: FillJob("Tower B", env.Folder("B"), "steel"));
                // The keyword table is dropped behind the form's back, so writing the new job's
                // keyword fails partway through the update.
                env.Rows("DROP TABLE T02_KeyWords");

                List<string> messages = Dialogs.Run(() => Priv.Click(frm, "mnuUpdate_Click"));

                // The confirmation comes first, then an error naming UpdateDb.
                Assert.Equal(2, messages.Count);
                Assert.Contains("UpdateDb", messages[1]);
                // The job inserted before the failure is rolled back as well, so only Tower A
                // remains.
                Assert.Equal(new List<string> { "Tower A" }, env.Rows("SELECT F_JobTitle FROM T01_Job"));
                // The form still counts its changes as unsaved, so they can be written again.
                Assert.True(Priv.Get<bool>(frm, "m_Changed"));
            }
        }
    }
}
