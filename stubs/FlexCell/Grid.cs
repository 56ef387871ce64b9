// Stand-in for FlexCell, a commercial WinForms grid that can't be had here.
// Written from how MyFlexCell and the forms call it: a cell store with row 0 (or FixedRows) as header,
// column 0 as row numbers, ActiveCell and its RowColChange, CellChange after an edit, and ExportToExcel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FlexCell
{
    public enum CellTypeEnum { ceText = 0, CheckBox = 1, Checkbox = CheckBox, ceBoolean = CheckBox }
    public enum SelectionModeEnum { Free = 0, ByRow = 1, flexSelectionByRow = ByRow }
    public enum SortIndicatorEnum { None = 0, dsiSortAsc = 1, dsiSortDesc = 2 }
    public enum SortEnum { dsoAscending = 1, dsoDescending = 2 }
    public enum AlignmentEnum { General = 0, ceCenterCenter = 1 }
    public enum MaskEnum { ceMaskNone }
    public enum ScrollBarsEnum { ceNone = 0, Both = 3 }
    public enum ResizeEnum { ceNoResize = 0, Columns = 1 }
    public enum BorderStyleEnum { ceNone = 0, Fixed = 1 }

    public class Cell
    {
        private readonly Grid grid;
        internal Cell(Grid grid, int row, int col) { this.grid = grid; Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public string Text
        {
            get { return grid.GetText(Row, Col); }
            set { grid.SetText(Row, Col, value); }
        }
        public int IntegerValue { get { int i; int.TryParse(Text, out i); return i; } }
        public double DoubleValue { get { double d; double.TryParse(Text, out d); return d; } }
        public bool BooleanValue { get { string t = Text; return t == "1" || string.Equals(t, "true", StringComparison.OrdinalIgnoreCase); } }
        public CellTypeEnum CellType { set { grid.SetCellType(Row, Col, value); } }
        public bool FontBold { set { grid.SetBold(Row, Col, value); } }
        public void SetFocus() { grid.MoveTo(Row, Col); }
    }

    public class Row
    {
        private readonly Grid grid;
        internal Row(Grid grid) { this.grid = grid; }
        public int Height { get { return grid.DefaultRowHeight; } }
        public bool Locked { get; set; }
    }

    public class Column
    {
        private readonly Grid grid;
        internal Column(Grid grid, int index) { this.grid = grid; Index = index; }
        internal int Index;
        public short Width { get; set; } = 80;
        public bool Visible { get; set; } = true;
        public bool Locked { get; set; }
        public CellTypeEnum CellType { get; set; }
        public SortIndicatorEnum UserSortIndicator { get; set; }
        public int DecimalLength { get; set; }
        public string DataPropertyName { get; set; }
        public AlignmentEnum Alignment { get; set; }
        public MaskEnum Mask { get; set; }
        public string FormatString { get; set; }
        public void Sort(SortEnum order) { grid.SortBy(Index, order); }
        public void AutoFit() { grid.AutoFit(Index); }
    }

    public class Range
    {
        private readonly Grid grid;
        private readonly int r1, c1, r2, c2;
        internal Range(Grid grid, int r1, int c1, int r2, int c2) { this.grid = grid; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }
        public Color BackColor { set { for (int r = r1; r <= r2; r++) grid.RowColor(r, value); } }
        public void Merge() { grid.AddMerge(new Rectangle(c1, r1, c2 - c1 + 1, r2 - r1 + 1)); }
    }

    public partial class Grid : UserControl
    {
        public class RowColChangeEventArgs : EventArgs
        {
            public RowColChangeEventArgs(int row, int col) { Row = row; Col = col; }
            public int Row { get; private set; }
            public int Col { get; private set; }
        }
        public class CellChangeEventArgs : EventArgs
        {
            public CellChangeEventArgs(int row, int col) { Row = row; Col = col; }
            public int Row { get; private set; }
            public int Col { get; private set; }
        }
        public delegate void RowColChangeEventHandler(object Sender, RowColChangeEventArgs e);
        public delegate void CellChangeEventHandler(object Sender, CellChangeEventArgs e);
        public delegate void DoubleClickEventHandler(object Sender, EventArgs e);

        public event RowColChangeEventHandler RowColChange;
        public event CellChangeEventHandler CellChange;
        public new event DoubleClickEventHandler DoubleClick;

        private readonly List<string[]> cells = new List<string[]>();
        private readonly List<Row> rowList = new List<Row>();
        private readonly List<Column> colList = new List<Column>();
        private readonly Dictionary<int, Color> rowColors = new Dictionary<int, Color>();
        private readonly HashSet<long> bold = new HashSet<long>();
        private readonly Dictionary<long, CellTypeEnum> cellTypes = new Dictionary<long, CellTypeEnum>();
        private readonly List<Rectangle> merges = new List<Rectangle>();
        private int activeRow = 1, activeCol = 1;

        public Grid()
        {
            Cols = 2;
            Rows = 1;
            DefaultRowHeight = 20;
            FixedRows = 1;
        }

        public Cell Cell(int row, int col) { return new Cell(this, row, col); }
        public Column Column(int col) { return colList[col]; }
        public Row Row(int row) { return rowList[row]; }
        public Range Range(int firstRow, int firstCol, int lastRow, int lastCol) { return new Range(this, firstRow, firstCol, lastRow, lastCol); }
        public Cell ActiveCell { get { return Cell(activeRow, activeCol); } }

        public int Rows
        {
            get { return cells.Count; }
            set
            {
                while (cells.Count > value) { cells.RemoveAt(cells.Count - 1); rowList.RemoveAt(rowList.Count - 1); }
                while (cells.Count < value) { cells.Add(new string[colList.Count]); rowList.Add(new Row(this)); }
                if (activeRow >= value) activeRow = Math.Max(0, value - 1);
                Invalidate();
            }
        }

        public int Cols
        {
            get { return colList.Count; }
            set
            {
                while (colList.Count > value) colList.RemoveAt(colList.Count - 1);
                while (colList.Count < value) colList.Add(new Column(this, colList.Count));
                for (int i = 0; i < cells.Count; i++) { string[] a = cells[i]; Array.Resize(ref a, value); cells[i] = a; }
                if (activeCol >= value) activeCol = Math.Max(0, value - 1);
                Invalidate();
            }
        }

        static long Key(int row, int col) { return ((long)row << 32) | (uint)col; }

        internal void SetCellType(int row, int col, CellTypeEnum t) { cellTypes[Key(row, col)] = t; }

        internal CellTypeEnum TypeOf(int row, int col)
        {
            CellTypeEnum t;
            return cellTypes.TryGetValue(Key(row, col), out t) ? t : colList[col].CellType;
        }

        internal string GetText(int row, int col)
        {
            if (row < 0 || row >= cells.Count || col < 0 || col >= colList.Count) return "";
            if (col == 0 && DisplayRowNumber && row >= FixedRows && row < cells.Count - frozenBottom && cells[row][0] == null) return (row - FixedRows + 1).ToString();
            return cells[row][col] ?? "";
        }

        internal void SetText(int row, int col, string value)
        {
            if (row < 0 || row >= cells.Count || col < 0 || col >= colList.Count) return;
            cells[row][col] = value;
            if (AutoRedraw) Invalidate();
        }

        internal void SetBold(int row, int col, bool value)
        {
            if (value) bold.Add(Key(row, col)); else bold.Remove(Key(row, col));
        }

        internal bool IsBold(int row, int col) { return bold.Contains(Key(row, col)); }
        internal void RowColor(int row, Color c) { rowColors[row] = c; }
        internal void AddMerge(Rectangle r) { merges.Add(r); }

        internal void MoveTo(int row, int col)
        {
            if (row < 0 || row >= Rows || col < 0 || col >= Cols) return;
            bool changed = row != activeRow || col != activeCol;
            if (changed) EndCurrentEdit();
            activeRow = row;
            activeCol = col;
            EnsureVisible(row, col);
            if (changed && RowColChange != null) RowColChange(this, new RowColChangeEventArgs(row, col));
            Invalidate();
        }

        /// <summary>Stores an edited value and raises CellChange, as a user's edit does.</summary>
        protected void CommitEdit(int row, int col, string value)
        {
            SetText(row, col, value);
            if (CellChange != null) CellChange(this, new CellChangeEventArgs(row, col));
        }

        protected void OnGridDoubleClick(EventArgs e)
        {
            if (DoubleClick != null) DoubleClick(this, e);
        }

        internal void SortBy(int col, SortEnum order)
        {
            int start = FixedRows, end = Rows - frozenBottom;
            if (end - start < 2) return;
            List<string[]> part = cells.GetRange(start, end - start);
            Comparison<string[]> cmp = (a, b) =>
            {
                decimal x, y;
                if (decimal.TryParse(a[col], out x) && decimal.TryParse(b[col], out y)) return x.CompareTo(y);
                return string.CompareOrdinal(a[col] ?? "", b[col] ?? "");
            };
            part.Sort(order == SortEnum.dsoAscending ? cmp : (a, b) => cmp(b, a));
            for (int i = 0; i < part.Count; i++) cells[start + i] = part[i];
            Invalidate();
        }

        internal void AutoFit(int col)
        {
            using (Graphics g = CreateGraphics())
            {
                int w = 20;
                for (int r = 0; r < Rows; r++) w = Math.Max(w, (int)g.MeasureString(GetText(r, col), Font).Width + 8);
                Column(col).Width = (short)Math.Min(w, short.MaxValue);
            }
            Invalidate();
        }

        private int frozenBottom;
        public int FrozenBottomRows { get { return frozenBottom; } set { frozenBottom = value; Invalidate(); } }
        public bool Locked { get; set; }
        public int FixedRows { get; set; }
        private int leftCol = 1, topRow = 1;
        public int LeftCol { get { return leftCol; } set { leftCol = Math.Max(1, value); Invalidate(); } }
        public int TopRow { get { return topRow; } }
        private bool autoRedraw = true;
        public bool AutoRedraw { get { return autoRedraw; } set { autoRedraw = value; if (value) Invalidate(); } }
        public string NullText { get; set; }
        public short DefaultRowHeight { get; set; }
        public Font DefaultFont { get { return Font; } set { Font = value; } }
        public bool DisplayRowNumber { get; set; }
        public bool AllowUserSort { get; set; }
        public bool ExtendLastCol { get; set; }
        public bool MultiSelect { get; set; }
        public Image CheckedImage { get; set; }
        public Image UncheckedImage { get; set; }
        public Color GridColor { get; set; } = Color.Silver;
        public Color BackColor2 { get; set; }
        public Color BackColorBkg { get; set; } = SystemColors.AppWorkspace;
        public Color BackColorSel { get; set; } = Color.FromArgb(200, 220, 255);
        public Color SelectionBorderColor { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public ScrollBarsEnum ScrollBars { get; set; } = ScrollBarsEnum.Both;
        public ResizeEnum AllowUserResizing { get; set; }
        public new BorderStyleEnum BorderStyle { get; set; }
    }
}
