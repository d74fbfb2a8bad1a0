// Stand-in for the commercial ComponentOne FlexGrid control (C1.Win.C1FlexGrid), which cannot be
// had on this machine. A DataGridView underneath; only the members that the program calls, in the
// grid's own numbering: row 0 is the fixed header row, column 0 the fixed column of row labels.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : DataGridView
    {
        private const int ButtonWidth = 18;
        private object m_DataSource;
        private AllowSortingEnum m_AllowSorting = AllowSortingEnum.None;
        private bool m_Redraw = true;
        private Point m_Mouse;
        private readonly GridPrinter m_PrintParameters = new GridPrinter();

        public C1FlexGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
        }

        /// <summary>Fires when the current row or column changes, by the user or by code.</summary>
        public event EventHandler RowColChange;

        /// <summary>Fires when the "..." button of a cell (Column.ComboList) is clicked.</summary>
        public event RowColEventHandler CellButtonClick;

        public string ColumnInfo { get; set; }
        public string StyleInfo { get; set; }
        public bool ShowCursor { get; set; }
        public bool ShowErrors { get; set; }
        public HighLightEnum HighLight { get; set; }

        public new RowCollection Rows { get { return new RowCollection(this); } }
        public ColumnCollection Cols { get { return new ColumnCollection(this); } }
        public CellStyleCollection Styles { get { return new CellStyleCollection(this); } }
        public GridPrinter PrintParameters { get { return m_PrintParameters; } }

        public bool AllowAddNew { get { return AllowUserToAddRows; } set { AllowUserToAddRows = value; } }
        public bool AllowDelete { get { return AllowUserToDeleteRows; } set { AllowUserToDeleteRows = value; } }
        public bool AllowEditing { get { return !ReadOnly; } set { ReadOnly = !value; } }

        public AllowSortingEnum AllowSorting
        {
            get { return m_AllowSorting; }
            set
            {
                m_AllowSorting = value;
                foreach (DataGridViewColumn c in base.Columns) c.SortMode = SortModeOf(value);
            }
        }

        /// <summary>false holds painting until it is set back to true.</summary>
        public bool Redraw
        {
            get { return m_Redraw; }
            set { m_Redraw = value; if (value) Invalidate(); }
        }

        /// <summary>
        /// A DataView: its rows and columns are shown in order and follow its changes. A column of
        /// the same name as one already shown keeps its caption, width, visibility, alignment and
        /// button.
        /// </summary>
        public new object DataSource
        {
            get { return m_DataSource; }
            set
            {
                DataView old = m_DataSource as DataView;
                if (old != null) old.ListChanged -= DataView_ListChanged;
                m_DataSource = value;
                System.Collections.Generic.Dictionary<string, DataGridViewColumn> shown = new System.Collections.Generic.Dictionary<string, DataGridViewColumn>();
                foreach (DataGridViewColumn c in base.Columns) shown[c.Name] = c;
                base.Rows.Clear();
                base.Columns.Clear();
                DataView dv = value as DataView;
                if (dv == null) return;
                foreach (DataColumn dc in dv.Table.Columns)
                {
                    DataGridViewColumn col;
                    if (!shown.TryGetValue(dc.ColumnName, out col))
                    {
                        col = new DataGridViewTextBoxColumn();
                        col.Name = dc.ColumnName;
                        col.HeaderText = dc.ColumnName;
                        col.SortMode = SortModeOf(m_AllowSorting);
                    }
                    col.ValueType = dc.DataType;
                    base.Columns.Add(col);
                }
                dv.ListChanged += DataView_ListChanged;
                LoadRows(1, false);
            }
        }

        /// <summary>The current data row, -1 when there is none.</summary>
        public int Row
        {
            get { return CurrentCell == null ? -1 : CurrentCell.RowIndex + 1; }
            set
            {
                if (value < 1 || value > base.Rows.Count) return;
                int col = CurrentCell != null ? CurrentCell.ColumnIndex : -1;
                if (col < 0 || !base.Columns[col].Visible)
                {
                    col = -1;
                    foreach (DataGridViewColumn c in base.Columns)
                        if (c.Visible) { col = c.Index; break; }
                }
                if (col >= 0) CurrentCell = base.Rows[value - 1].Cells[col];
            }
        }

        /// <summary>The column under the mouse: 0 the fixed column, -1 none.</summary>
        public int MouseCol
        {
            get
            {
                HitTestInfo hit = HitTest(m_Mouse.X, m_Mouse.Y);
                if (hit.Type == DataGridViewHitTestType.RowHeader || hit.Type == DataGridViewHitTestType.TopLeftHeader) return 0;
                return hit.ColumnIndex < 0 ? -1 : hit.ColumnIndex + 1;
            }
        }

        /// <summary>The selected cells; without a selection, the cursor cell.</summary>
        public CellRange Selection
        {
            get
            {
                if (SelectedCells.Count == 0)
                {
                    int c = CurrentCell == null ? -1 : CurrentCell.ColumnIndex + 1;
                    return new CellRange(Row, c, Row, c);
                }
                CellRange rng = new CellRange(int.MaxValue, int.MaxValue, -1, -1);
                foreach (DataGridViewCell cell in SelectedCells)
                {
                    rng.r1 = Math.Min(rng.r1, cell.RowIndex + 1);
                    rng.c1 = Math.Min(rng.c1, cell.ColumnIndex + 1);
                    rng.r2 = Math.Max(rng.r2, cell.RowIndex + 1);
                    rng.c2 = Math.Max(rng.c2, cell.ColumnIndex + 1);
                }
                return rng;
            }
        }

        /// <summary>
        /// A cell's value, as its DataView holds it (DBNull included); [0, c] is a caption, [r, 0] a
        /// row label. A row outside the grid has no value (null).
        /// </summary>
        public new object this[int row, int col]
        {
            get
            {
                if (row < 0 || row > base.Rows.Count) return null;
                if (row == 0 && col == 0) return TopLeftHeaderCell.Value;
                if (row == 0) return base.Columns[col - 1].HeaderText;
                if (col == 0) return base.Rows[row - 1].HeaderCell.Value;
                return base.Rows[row - 1].Cells[col - 1].Value;
            }
            set
            {
                if (row == 0 && col == 0) TopLeftHeaderCell.Value = value;
                else if (row == 0) base.Columns[col - 1].HeaderText = Convert.ToString(value);
                else if (col == 0) base.Rows[row - 1].HeaderCell.Value = value;
                else base.Rows[row - 1].Cells[col - 1].Value = value;
            }
        }

        public object this[int row, string colName]
        {
            get { return this[row, base.Columns[colName].Index + 1]; }
        }

        /// <summary>The first row from rowStart whose cell in col equals the value, else -1.</summary>
        public int FindRow(object value, int rowStart, int col, bool caseSensitive)
        {
            string s = Convert.ToString(value);
            StringComparison cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int r = Math.Max(rowStart, 1); r <= base.Rows.Count; r++)
                if (string.Equals(Convert.ToString(this[r, col]), s, cmp)) return r;
            return -1;
        }

        /// <summary>
        /// Prints every row and visible column, page by page: the header at the top of each page,
        /// the footer ({0} page, {1} pages; tabs part it into left, centre and right) at the bottom.
        /// </summary>
        public void PrintGrid(string docName, PrintGridFlags flags, string header, string footer)
        {
            PrintDocument doc = m_PrintParameters.PrintDocument;
            doc.DocumentName = docName;
            // Each preview and each print starts afresh: a preview leaves its controller behind.
            doc.PrintController = new StandardPrintController();
            int next = 1, page = 0;
            PrintEventHandler begin = (s, e) => { next = 1; page = 0; };
            PrintPageEventHandler print = (s, e) =>
            {
                page++;
                next = PrintPage(e, doc.PrintController.IsPreview, header, footer, next, page);
                e.HasMorePages = next <= base.Rows.Count;
            };
            doc.BeginPrint += begin;
            doc.PrintPage += print;
            try
            {
                if ((flags & PrintGridFlags.ShowPreviewDialog) != 0)
                {
                    using (PrintPreviewDialog dlg = new PrintPreviewDialog())
                    {
                        dlg.Document = doc;
                        // Mono leaves the preview's print button (the first) unimplemented.
                        foreach (Control c in dlg.Controls)
                        {
                            ToolBar bar = c as ToolBar;
                            if (bar == null) continue;
                            bar.ButtonClick += (s, e) =>
                            {
                                if (bar.Buttons.IndexOf(e.Button) != 0) return;
                                doc.PrintController = new StandardPrintController();
                                doc.Print();
                            };
                        }
                        dlg.ShowDialog(FindForm());
                    }
                }
                else
                {
                    doc.Print();
                }
            }
            finally
            {
                doc.BeginPrint -= begin;
                doc.PrintPage -= print;
            }
        }

        /// <summary>Draws one page from data row <paramref name="first"/>; returns the next row.</summary>
        private int PrintPage(PrintPageEventArgs e, bool preview, string header, string footer, int first, int page)
        {
            Graphics g = e.Graphics;
            // Mono hands a landscape page over with upright bounds and its MarginBounds with the
            // margins swapped: the area within the margins is taken from the landscape sheet. A
            // preview's page is upright too, and the layout is turned onto it as a printer turns a
            // landscape page; a printer's page is landscape already.
            Size sheet = e.PageBounds.Size;
            if (e.PageSettings.Landscape && sheet.Height > sheet.Width)
            {
                if (preview)
                {
                    g.TranslateTransform(sheet.Width, 0);
                    g.RotateTransform(90);
                }
                sheet = new Size(sheet.Height, sheet.Width);
            }
            Margins m = e.PageSettings.Margins;
            Rectangle area = new Rectangle(m.Left, m.Top, sheet.Width - m.Left - m.Right, sheet.Height - m.Top - m.Bottom);
            Font headerFont = m_PrintParameters.HeaderFont;
            int rowHeight = (int)Math.Ceiling(Font.GetHeight(g)) + 6;
            int headerHeight = (int)Math.Ceiling(headerFont.GetHeight(g)) + 8;
            int rowsPerPage = Math.Max(1, (area.Height - headerHeight * 2) / rowHeight - 1);
            int pages = Math.Max(1, (base.Rows.Count + rowsPerPage - 1) / rowsPerPage);

            // The fixed column and the visible columns, narrowed to the page width if need be.
            System.Collections.Generic.List<int> cols = new System.Collections.Generic.List<int>();
            int total = 0;
            for (int c = 0; c < Cols.Count; c++)
                if (c == 0 ? RowHeadersVisible : base.Columns[c - 1].Visible) { cols.Add(c); total += Cols[c].Width; }
            float scale = total > area.Width ? (float)area.Width / total : 1f;

            DrawText(g, preview, header, headerFont, new RectangleF(area.Left, area.Top, area.Width, headerHeight), StringFormat.GenericDefault);
            int y = area.Top + headerHeight;
            int last = Math.Min(first + rowsPerPage - 1, base.Rows.Count);
            StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap);
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Trimming = StringTrimming.EllipsisCharacter;
            for (int r = 0; r <= last; r = (r == 0 ? first : r + 1))
            {
                float x = area.Left;
                foreach (int c in cols)
                {
                    RectangleF cell = new RectangleF(x, y, Cols[c].Width * scale, rowHeight);
                    if (r == 0 || c == 0) g.FillRectangle(Brushes.Gainsboro, cell);
                    g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                    DrawText(g, preview, Convert.ToString(this[r, c]), Font, RectangleF.Inflate(cell, -2, 0), fmt);
                    x += cell.Width;
                }
                y += rowHeight;
            }

            string[] parts = string.Format(footer ?? string.Empty, page, pages).Split('\t');
            StringAlignment[] align = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
            RectangleF foot = new RectangleF(area.Left, area.Bottom - headerHeight, area.Width, headerHeight);
            for (int i = 0; i < parts.Length && i < align.Length; i++)
            {
                StringFormat f = new StringFormat();
                f.Alignment = align[i];
                DrawText(g, preview, parts[i], Font, foot, f);
            }
            return last + 1;
        }

        /// <summary>
        /// Draws text in a box. Mono's printer graphics take a string's coordinates and box in
        /// points whatever the page unit (1/100 inch), and only the transform in the page unit: the
        /// box is moved by the transform and given in points there.
        /// </summary>
        private static void DrawText(Graphics g, bool preview, string text, Font font, RectangleF box, StringFormat fmt)
        {
            float k = preview ? 1f : 72f / 100;
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.TranslateTransform(box.X, box.Y);
            g.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, box.Width * k, box.Height * k), fmt);
            g.Restore(state);
        }

        /// <summary>
        /// Shows the DataView's rows; each row's cells hold their values before it is added, so that
        /// RowColChange sees them. keepLabels keeps the row labels, row by row.
        /// </summary>
        private void LoadRows(int row, bool keepLabels)
        {
            object[] labels = new object[keepLabels ? base.Rows.Count : 0];
            for (int i = 0; i < labels.Length; i++) labels[i] = base.Rows[i].HeaderCell.Value;
            base.Rows.Clear();
            DataView dv = m_DataSource as DataView;
            if (dv == null) return;
            foreach (DataRowView drv in dv)
            {
                DataGridViewRow r = (DataGridViewRow)RowTemplate.Clone();
                r.CreateCells(this, drv.Row.ItemArray);
                if (base.Rows.Count < labels.Length) r.HeaderCell.Value = labels[base.Rows.Count];
                base.Rows.Add(r);
            }
            Row = Math.Min(row, base.Rows.Count);
        }

        private void DataView_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            LoadRows(Math.Max(Row, 1), true);
        }

        private static DataGridViewColumnSortMode SortModeOf(AllowSortingEnum sorting)
        {
            return sorting == AllowSortingEnum.None ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (RowColChange != null) RowColChange(this, e);
        }

        /// <summary>A right-click leaves the selection and the cursor where they are.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            m_Mouse = e.Location;
            base.OnMouseMove(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_Redraw) base.OnPaint(e);
        }

        /// <summary>
        /// Data cells draw their own text: Mono's cell drops a line that is taller than the cell
        /// (as the fallback font of half-width katakana is), where the control shows it clipped.
        /// On the current row Mono's row header draws its cursor glyph over its label: the label is
        /// drawn beside the glyph there instead.
        /// A column whose ComboList is "..." gets its button at the right of each cell.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0) return;
            bool header = e.ColumnIndex < 0;
            if (header && (CurrentCell == null || CurrentCell.RowIndex != e.RowIndex)) return;
            bool button = !header && "...".Equals(base.Columns[e.ColumnIndex].Tag);
            e.Paint(e.CellBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
            int left = header ? 14 : 2;
            Rectangle text = new Rectangle(e.CellBounds.X + left, e.CellBounds.Y, e.CellBounds.Width - left - 2 - (button ? ButtonWidth : 0), e.CellBounds.Height - 1);
            bool selected = !header && (e.State & DataGridViewElementStates.Selected) != 0;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter) flags |= TextFormatFlags.HorizontalCenter;
            if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, flags);
            if (button)
            {
                Rectangle b = new Rectangle(e.CellBounds.Right - ButtonWidth - 1, e.CellBounds.Top + 1, ButtonWidth, e.CellBounds.Height - 3);
                ControlPaint.DrawButton(e.Graphics, b, ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, "...", e.CellStyle.Font, b, ForeColor);
            }
            e.Handled = true;
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !"...".Equals(base.Columns[e.ColumnIndex].Tag)) return;
            if (e.X < base.Columns[e.ColumnIndex].Width - ButtonWidth - 1) return;
            Row = e.RowIndex + 1;
            if (CellButtonClick != null) CellButtonClick(this, new RowColEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
        }
    }
}
