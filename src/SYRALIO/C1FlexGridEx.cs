/*
 * Extends the grid so a selection can be turned into tab-separated text. SetClipEx walks the
 * normalized selection row by row, and AppendRow writes the visible data columns of one row.
 * Column 0 is always left out, and row 0 appears only when captions are asked for.
 */
using System.Text;

namespace SYRALIO
{
    /// <summary>
    /// C1FlexGrid にｸﾘｯﾌﾟﾎﾞｰﾄﾞへのｺﾋﾟｰと全選択を加えたｸﾞﾘｯﾄﾞ
    /// </summary>
    public class C1FlexGridEx : C1.Win.C1FlexGrid.C1FlexGrid
    {
        /// <summary>
        /// 選択範囲の表示列をﾀﾌﾞ区切り・行ごと改行の文字列にする
        /// </summary>
        /// <param name="withCaption">trueなら列見出しを先頭行に付ける</param>
        public string SetClipEx(bool withCaption)
        {
            C1.Win.C1FlexGrid.CellRange rng = this.Selection;
            // Normalize orders the corners, so the loops run forward whatever the drag direction.
            rng.Normalize();
            StringBuilder sb = new StringBuilder();
            if (withCaption) AppendRow(sb, 0, rng);
            for (int r = rng.r1; r <= rng.r2; r++)
            {
                // Row 0 is skipped here so the caption is never written twice. For example, rows
                // 0–2 with withCaption give the caption, then row 1, then row 2.
                if (r > 0) AppendRow(sb, r, rng);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 全てのﾃﾞｰﾀｾﾙを選択する
        /// </summary>
        public void SelectAllEx()
        {
            this.SelectAll();
        }

        private void AppendRow(StringBuilder sb, int row, C1.Win.C1FlexGrid.CellRange rng)
        {
            bool first = true;
            for (int c = rng.c1; c <= rng.c2; c++)
            {
                // The flag first is cleared only by a written cell, so skipped columns never leave
                // a leading tab.
                if (c < 1 || !this.Cols[c].Visible) continue;
                if (!first) sb.Append("\t");
                sb.Append(System.Convert.ToString(this[row, c]));
                first = false;
            }
            sb.Append("\r\n");
        }
    }
}
