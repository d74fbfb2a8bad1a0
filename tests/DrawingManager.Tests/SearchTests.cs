using System.Windows.Forms;
using SYRALIO;
using Xunit;

namespace DrawingManager.Tests
{
    /// <summary>Search by item and by keywords.</summary>
    public class SearchTests
    {
        [Fact]
        public void SearchByItemMatchesPartOfATitleAndAYearRangeOfDates()
        {
            using (TestEnv env = new TestEnv())
            {
                env.AddJob("2018/05/01", "A01", "North tower", env.Dir);
                env.AddJob("2020/05/01", "B01", "South tower", env.Dir);
                env.AddJob("2022/05/01", "C01", "Bridge", env.Dir);
                frmMain frm = env.Open();
                ToolStripComboBox item = Priv.Get<ToolStripComboBox>(frm, "tcbItem");
                ToolStripComboBox word = Priv.Get<ToolStripComboBox>(frm, "tcbItemWord");

                item.SelectedIndex = item.Items.IndexOf("物件名");
                Assert.Equal(3, word.Items.Count);
                word.Text = "TOWER";
                Priv.Click(frm, "tbtSearchByItem_Click");
                Assert.Equal(new[] { "South tower", "North tower" }, Titles(frm));

                item.SelectedIndex = item.Items.IndexOf("日付");
                word.Text = "2019-2022";
                Priv.Click(frm, "tbtSearchByItem_Click");
                Assert.Equal(new[] { "Bridge", "South tower" }, Titles(frm));

                item.SelectedIndex = item.Items.IndexOf("物件ｺｰﾄﾞ");
                word.Text = "A0";
                Priv.Click(frm, "tbtSearchByItem_Click");
                Assert.Empty(Titles(frm));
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

                Priv.Get<ToolStripComboBox>(frm, "tcbKeyWord").Text = "steel， office";
                Priv.Click(frm, "tbtSearchByKeywords_Click");

                Assert.Equal(new[] { "Office" }, Titles(frm));
            }
        }

        private static string[] Titles(frmMain frm)
        {
            C1FlexGridEx fg = Priv.Get<C1FlexGridEx>(frm, "fgJob");
            string[] titles = new string[fg.Rows.Count - 1];
            for (int i = 1; i < fg.Rows.Count; i++) titles[i - 1] = (string)fg[i, "F_JobTitle"];
            return titles;
        }
    }
}
