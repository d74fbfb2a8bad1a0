// Stand-in for the commercial ComponentOne FlexGrid control (C1.Win.C1FlexGrid), which cannot be
// had on this machine: the small types that the program's grids use, written from its callers.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Only three alignments exist here; C1FlexGrid's TextAlignEnum also has top, bottom and
    /// general alignments.
    /// </summary>
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }

    /// <summary>
    /// C1FlexGrid's HighLightEnum also has Never and Always; this stub has WithFocus alone.
    /// </summary>
    public enum HighLightEnum { WithFocus }

    /// <summary>
    /// C1FlexGrid's AllowSortingEnum has more modes, such as MultiColumn; this stub has None and
    /// SingleColumn only.
    /// </summary>
    public enum AllowSortingEnum { None, SingleColumn }

    [Flags]
    public enum PrintGridFlags { ShowPreviewDialog = 1 }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    /// <summary>A block of cells in grid numbering (row 0 and column 0 are the fixed ones).</summary>
    public struct CellRange
    {
        public int r1, c1, r2, c2;

        public CellRange(int row1, int col1, int row2, int col2) { r1 = row1; c1 = col1; r2 = row2; c2 = col2; }

        public void Normalize()
        {
            if (r1 > r2) { int r = r1; r1 = r2; r2 = r; }
            if (c1 > c2) { int c = c1; c1 = c2; c2 = c; }
        }
    }

    /// <summary>One column; column 0 is the fixed column of row labels.</summary>
    public class Column
    {
        private readonly DataGridView m_Grid;
        private readonly int m_Index;

        internal Column(DataGridView grid, int index) { m_Grid = grid; m_Index = index; }

        private DataGridViewColumn Inner { get { return m_Grid.Columns[m_Index - 1]; } }

        public int Width
        {
            get { return m_Index == 0 ? m_Grid.RowHeadersWidth : Inner.Width; }
            set { if (m_Index == 0) m_Grid.RowHeadersWidth = Math.Max(value, 4); else Inner.Width = value; }
        }

        public bool Visible
        {
            get { return m_Index == 0 ? m_Grid.RowHeadersVisible : Inner.Visible; }
            set
            {
                if (m_Index == 0) { m_Grid.RowHeadersVisible = value; return; }
                // The cursor leaves a column before it is hidden.
                DataGridViewCell cur = m_Grid.CurrentCell;
                if (!value && cur != null && cur.ColumnIndex == m_Index - 1)
                {
                    m_Grid.CurrentCell = null;
                    Inner.Visible = false;
                    foreach (DataGridViewColumn c in m_Grid.Columns)
                        if (c.Visible) { m_Grid.CurrentCell = m_Grid.Rows[cur.RowIndex].Cells[c.Index]; break; }
                    return;
                }
                Inner.Visible = value;
            }
        }

        public TextAlignEnum TextAlign { set { Inner.DefaultCellStyle.Alignment = ToAlignment(value); } }

        public TextAlignEnum TextAlignFixed { set { Inner.HeaderCell.Style.Alignment = ToAlignment(value); } }

        public bool AllowEditing
        {
            get { return !Inner.ReadOnly; }
            set { Inner.ReadOnly = !value; }
        }

        /// <summary>"..." puts a button in the column's cells (CellButtonClick).</summary>
        public string ComboList
        {
            get { return Inner.Tag as string; }
            set { Inner.Tag = value; m_Grid.InvalidateColumn(m_Index - 1); }
        }

        private static DataGridViewContentAlignment ToAlignment(TextAlignEnum a)
        {
            if (a == TextAlignEnum.CenterCenter) return DataGridViewContentAlignment.MiddleCenter;
            if (a == TextAlignEnum.RightCenter) return DataGridViewContentAlignment.MiddleRight;
            return DataGridViewContentAlignment.MiddleLeft;
        }
    }

    public class ColumnCollection
    {
        private readonly DataGridView m_Grid;
        internal ColumnCollection(DataGridView grid) { m_Grid = grid; }

        /// <summary>The fixed column included.</summary>
        public int Count { get { return m_Grid.Columns.Count + 1; } }
        public Column this[int index] { get { return new Column(m_Grid, index); } }
        public bool Contains(string name) { return m_Grid.Columns.Contains(name); }
    }

    public class RowCollection
    {
        private readonly DataGridView m_Grid;
        internal RowCollection(DataGridView grid) { m_Grid = grid; }

        /// <summary>The fixed header row included.</summary>
        public int Count { get { return m_Grid.Rows.Count + 1; } }

        public int MinSize
        {
            get { return m_Grid.RowTemplate.MinimumHeight; }
            set { m_Grid.RowTemplate.MinimumHeight = value; }
        }

        public int DefaultSize
        {
            get { return m_Grid.RowTemplate.Height; }
            set { m_Grid.RowTemplate.Height = value; }
        }
    }

    public class CellStyle
    {
        private readonly DataGridViewCellStyle m_Style;
        internal CellStyle(DataGridViewCellStyle style) { m_Style = style; }
        public Color BackColor { get { return m_Style.BackColor; } set { m_Style.BackColor = value; } }
    }

    public class CellStyleCollection
    {
        private readonly DataGridView m_Grid;
        internal CellStyleCollection(DataGridView grid) { m_Grid = grid; }
        /// <summary>The style of every other data row.</summary>
        public CellStyle Alternate { get { return new CellStyle(m_Grid.AlternatingRowsDefaultCellStyle); } }
    }

    public class GridPrinter
    {
        private PrintDocument m_Document;
        private Font m_HeaderFont;

        public PrintDocument PrintDocument
        {
            get { if (m_Document == null) m_Document = new PrintDocument(); return m_Document; }
        }

        public Font HeaderFont
        {
            get { return m_HeaderFont ?? SystemFonts.DefaultFont; }
            set { m_HeaderFont = value; }
        }
    }
}
