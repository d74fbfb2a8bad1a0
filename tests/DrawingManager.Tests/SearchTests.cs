/*
 * Exercises the main window's two searches through its private handlers: by one chosen item
 * (title, date or job code) with a word or a range, and by a list of keywords that must all match.
 * Each test fills a fresh database through TestEnv and opens the window. It then sets the toolbar
 * combo boxes, clicks a handler, and reads the job grid's title column back. The later-dated job
 * is expected first.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DrawingManager.Tests
{
    /// <summary>Search by item and by keywords.</summary>
    public class SearchTests
    {
        [Fact]
        public void SearchByItemMatchesPartOfATitleAYearAndAYearRangeOfDates()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2018/05/01", "A01", "North tower", env.Dir);
                env.AddJob("2020/05/01", "B01", "South tower", env.Dir);
                env.AddJob("2022/05/01", "C01", "Bridge", env.Dir);
                frmMain frm = env.Open();
                ToolStripComboBox item = Priv.Get<ToolStripComboBox>(frm, "tcbItem");
                ToolStripComboBox word = Priv.Get<ToolStripComboBox>(frm, "tcbItemWord");

                // Choosing the title item fills the word list with the three titles. The match
                // ignores case, so "TOWER" finds both towers.
                item.SelectedIndex = item.Items.IndexOf("物件名");
                Assert.Equal(3, word.Items.Count);
                word.Text = "TOWER";
                Priv.Click(frm, "tbtSearchByItem_Click");
                Assert.Equal(new[] { "South tower", "North tower" }, TestEnv.Column(frm, "fgJob", "F_JobTitle"));

                // In the Japanese culture (the README's LANG) a date's text begins with its year.
                item.SelectedIndex = item.Items.IndexOf("日付");
                Assert.Equal(new object[] { "2018", "2020", "2022" }, word.Items.Cast<object>());
                word.SelectedIndex = 1;
                Priv.Click(frm, "tbtSearchByItem_Click");
                Assert.Equal(new[] { "South tower" }, TestEnv.Column(frm, "fgJob", "F_JobTitle"));
                // A range of years: 2019-2022 takes in the 2020 and 2022 jobs but not the 2018
                // one.
                word.Text = "2019-2022";
                Priv.Click(frm, "tbtSearchByItem_Click");
                Assert.Equal(new[] { "Bridge", "South tower" }, TestEnv.Column(frm, "fgJob", "F_JobTitle"));

                item.SelectedIndex = item.Items.IndexOf("物件ｺｰﾄﾞ");
                // The job code is expected to match whole: "A0" finds nothing, though the code A01
                // begins with it.
                word.Text = "A0";
                Priv.Click(frm, "tbtSearchByItem_Click");
                Assert.Empty(TestEnv.Column(frm, "fgJob", "F_JobTitle"));
            }
        }

        [Fact]
        public void SearchByKeywordsNeedsEveryTerm()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2018/05/01", "A01", "Office", env.Dir, "steel", "office");
                env.AddJob("2020/05/01", "B01", "Shed", env.Dir, "steel");
                frmMain frm = env.Open();

                // The terms are separated by a full-width comma. Only the job holding both steel
                // and office is found, not the one with steel alone.
                Priv.Get<ToolStripComboBox>(frm, "tcbKeyWord").Text = "steel， office";
                Priv.Click(frm, "tbtSearchByKeywords_Click");

                Assert.Equal(new[] { "Office" }, TestEnv.Column(frm, "fgJob", "F_JobTitle"));
            }
        }

        [Fact]
        public void NextAfterAKeywordSearchStopsAtItsLastPage()
        {
            using (TestEnv env = new TestEnv())
            {
                for (int i = 1; i <= 25; i++)
                    env.AddJob("2020/01/" + i.ToString("00"), "C" + i, "Job " + i, env.Dir, i <= 11 ? "steel" : "wood");
                frmMain frm = env.Open();
                ToolStripComboBox keyWord = Priv.Get<ToolStripComboBox>(frm, "tcbKeyWord");
                Button btnNext = Priv.Get<Button>(frm, "btnNext");

                // Eleven jobs carry steel. The first page is expected to hold 10 of them, so Next
                // is on. The second page holds the oldest, Job 1, and turns Next off.
                keyWord.Text = "steel";
                Priv.Click(frm, "tbtSearchByKeywords_Click");
                Assert.True(btnNext.Enabled);
                Priv.Click(frm, "btnNext_Click");
                Assert.Equal(new[] { "Job 1" }, TestEnv.Column(frm, "fgJob", "F_JobTitle"));
                Assert.False(btnNext.Enabled);

                // A search with no match leaves an empty grid and Next off, whatever page the
                // previous search stood on.
                keyWord.Text = "glass";
                Priv.Click(frm, "tbtSearchByKeywords_Click");
                Assert.Empty(TestEnv.Column(frm, "fgJob", "F_JobTitle"));
                Assert.False(btnNext.Enabled);
            }
        }
    }
}
