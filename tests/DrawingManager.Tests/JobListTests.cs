/*
 * Fills the database with numbered jobs and checks the main form's job grid. The checks cover
 * newest first, ten rows a page, row numbers in the fixed column that continue across pages, and
 * the enabled state of the paging buttons. One test checks that the sample edition refuses paging
 * and saving above its cap, and another that changing the page size returns to the first page.
 */
using System;
using System.Windows.Forms;
using SYRALIO;
using Xunit;
using DM = DrawingManager.DrawingManager;

namespace DrawingManager.Tests
{
    /// <summary>Job list at start, paging and the sample edition's limit.</summary>
    public class JobListTests
    {
        private static void AddJobs(TestEnv env, int n)
        {
            // Each job is one day newer than the one before, so job n is the newest and is listed
            // first.
            for (int i = 1; i <= n; i++)
                env.AddJob(new DateTime(2020, 1, 1).AddDays(i).ToString("yyyy/MM/dd"), "C" + i, "Job " + i, env.Dir);
        }

        [Fact]
        public void StartShowsNewestFirstAndNextReachesTheEleventhJobWithContinuingRowNumbers()
        {
            using (TestEnv env = new TestEnv())
            {
                AddJobs(env, 11);
                frmMain frm = env.Open();
                C1FlexGridEx fgJob = Priv.Get<C1FlexGridEx>(frm, "fgJob");
                Button btnNext = Priv.Get<Button>(frm, "btnNext");

                // Eleven rows are the fixed header plus one page of ten, with Job 11 on top and
                // the hidden column 1.
                Assert.Equal(11, fgJob.Rows.Count);
                Assert.Equal("Job 11", fgJob[1, "F_JobTitle"]);
                Assert.False(fgJob.Cols[1].Visible);
                Assert.True(btnNext.Enabled);

                Priv.Click(frm, "btnNext_Click");

                Assert.Equal(2, fgJob.Rows.Count);
                Assert.Equal("Job 1", fgJob[1, "F_JobTitle"]);
                // The fixed column numbers rows across pages, so the only job on page two is
                // numbered 11.
                Assert.Equal("11", fgJob[1, 0]);
                Assert.False(btnNext.Enabled);
                Assert.True(Priv.Get<Button>(frm, "btnPrev").Enabled);
            }
        }

        [Fact]
        public void SampleEditionWithMoreThanSeventyJobsRefusesPagingAndSaving()
        {
            using (TestEnv env = new TestEnv())
            {
                AddJobs(env, 71);
                DM.Edition = "Sample";
                frmMain frm = null;
                // With 71 jobs the sample edition warns once while the form opens.
                Assert.Single(Dialogs.Run(() => frm = env.Open()));

                System.Collections.Generic.List<string> messages = Dialogs.Run(() =>
                {
                    Priv.Click(frm, "btnNext_Click");
                    Priv.Click(frm, "btnLast_Click");
                    Priv.Click(frm, "mnuUpdate_Click");
                });

                // Next, last and update each refuse with the cap message, so the start index stays
                // at 1 and the first page of ten is still shown.
                Assert.Equal(3, messages.Count);
                Assert.All(messages, m => Assert.Contains("ｻﾝﾌﾟﾙ版のﾚｺｰﾄﾞ数上限", m));
                Assert.Equal(1, Priv.Get<int>(frm, "m_Start"));
                Assert.Equal(11, Priv.Get<C1FlexGridEx>(frm, "fgJob").Rows.Count);
            }
        }

        [Fact]
        public void RowsPerPageChangeReturnsToTheFirstPage()
        {
            using (TestEnv env = new TestEnv())
            {
                AddJobs(env, 25);
                frmMain frm = env.Open();
                ComboBox cboRows = Priv.Get<ComboBox>(frm, "cboRows");
                Priv.Click(frm, "btnLast_Click");
                // 25 jobs at ten a page put the last page's first row at number 21.
                Assert.Equal("21", Priv.Get<C1FlexGridEx>(frm, "fgJob")[1, 0]);

                cboRows.SelectedIndex = 1;   // 20 rows a page

                C1FlexGridEx fgJob = Priv.Get<C1FlexGridEx>(frm, "fgJob");
                // 21 rows are the header plus twenty jobs starting again at number 1; five jobs
                // remain, so next is enabled.
                Assert.Equal(21, fgJob.Rows.Count);
                Assert.Equal("1", fgJob[1, 0]);
                Assert.True(Priv.Get<Button>(frm, "btnNext").Enabled);
            }
        }
    }
}
