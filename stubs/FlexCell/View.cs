// Stand-in for FlexCell: drawing, scrolling, mouse and keyboard, and the in-place editor.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FlexCell
{
    public partial class Grid
    {
        private readonly HScrollBar hbar = new HScrollBar { Visible = false };
        private readonly VScrollBar vbar = new VScrollBar { Visible = false };
        private EditBox editor;

        /// <summary>The in-place editor: Enter goes to the grid first, then the edit ends.</summary>
        private class EditBox : TextBox
        {
            public Action Done;
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                bool handled = base.ProcessCmdKey(ref msg, keyData);
                if (keyData != Keys.Return) return handled;
                Done();
                return true;
            }
        }
        private int editRow = -1, editCol = -1;

        public bool HScrollbarVisible { get { return hbar.Visible; } }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (hbar.Parent != null) return;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            // Not a container: focus given to the grid stays on the grid instead of going back to the
            // (hidden) editor, so every click and key after an edit reaches the grid.
            SetStyle(ControlStyles.ContainerControl, false);
            Controls.Add(hbar);
            Controls.Add(vbar);
            hbar.Scroll += (s, e) => { leftCol = e.NewValue + 1; Invalidate(); OnScroll(new ScrollEventArgs(e.Type, e.OldValue, e.NewValue, ScrollOrientation.HorizontalScroll)); };
            vbar.Scroll += (s, e) => { topRow = e.NewValue + FixedRows; Invalidate(); };
        }

        int RowHeight { get { return DefaultRowHeight > 0 ? DefaultRowHeight : 20; } }

        int ColWidth(int c)
        {
            Column col = colList[c];
            if (!col.Visible) return 0;
            if (c == 0 && !DisplayRowNumber) return 0;
            return Math.Max(0, (int)col.Width);
        }

        int DataRows { get { return Math.Max(0, Rows - FixedRows - frozenBottom); } }

        int VisibleDataRows
        {
            get { return Math.Max(1, (ClientSize.Height - (FixedRows + frozenBottom) * RowHeight - (hbar.Visible ? hbar.Height : 0)) / RowHeight); }
        }

        void Layout2()
        {
            int total = Enumerable.Range(0, Cols).Sum(c => ColWidth(c));
            bool needV = ScrollBars != ScrollBarsEnum.ceNone && DataRows > (ClientSize.Height - (FixedRows + frozenBottom) * RowHeight) / RowHeight;
            int width = ClientSize.Width - (needV ? vbar.Width : 0);
            bool needH = ScrollBars != ScrollBarsEnum.ceNone && total > width && !ExtendLastCol;
            hbar.Visible = needH;
            vbar.Visible = needV;
            if (needH)
            {
                hbar.SetBounds(0, ClientSize.Height - hbar.Height, width, hbar.Height);
                hbar.Maximum = Math.Max(0, Cols - 2);
                hbar.LargeChange = 1;
                hbar.Value = Math.Min(hbar.Maximum, leftCol - 1);
            }
            else if (ScrollBars != ScrollBarsEnum.ceNone) leftCol = 1;
            if (needV)
            {
                vbar.SetBounds(ClientSize.Width - vbar.Width, 0, vbar.Width, ClientSize.Height - (needH ? hbar.Height : 0));
                vbar.LargeChange = VisibleDataRows;
                vbar.Maximum = Math.Max(0, DataRows - 1);
                topRow = Math.Max(FixedRows, Math.Min(topRow, FixedRows + DataRows - VisibleDataRows));
                vbar.Value = Math.Max(0, Math.Min(vbar.Maximum, topRow - FixedRows));
            }
            else topRow = FixedRows;
        }

        /// <summary>The on-screen rectangle of a cell, or empty when it is scrolled out of view.</summary>
        internal Rectangle CellRect(int row, int col)
        {
            int h = RowHeight, y;
            int bottom = ClientSize.Height - (hbar.Visible ? hbar.Height : 0);
            if (row < FixedRows) y = row * h;
            else if (row >= Rows - frozenBottom) y = bottom - (Rows - row) * h;
            else
            {
                if (row < topRow) return Rectangle.Empty;
                y = FixedRows * h + (row - topRow) * h;
                if (y + h > bottom - frozenBottom * h) return Rectangle.Empty;
            }
            if (col >= 1 && col < leftCol) return Rectangle.Empty;
            int w = ColWidth(col);
            if (w == 0) return Rectangle.Empty;
            int x = 0, right = ClientSize.Width - (vbar.Visible ? vbar.Width : 0);
            for (int c = 0; c < col; c++) if (c < 1 || c >= leftCol) x += ColWidth(c);
            if (x >= right) return Rectangle.Empty;
            if (ExtendLastCol && Enumerable.Range(col + 1, Cols - col - 1).All(c => ColWidth(c) == 0) && x + w < right) w = right - x;
            return new Rectangle(x, y, w, h);
        }

        Point HitTest(Point p)
        {
            for (int r = 0; r < Rows; r++)
                for (int c = 0; c < Cols; c++)
                    if (CellRect(r, c).Contains(p)) return new Point(c, r);
            return new Point(-1, -1);
        }

        internal void EnsureVisible(int row, int col)
        {
            if (row >= FixedRows && row < Rows - frozenBottom)
            {
                if (row < topRow) topRow = row;
                else if (row >= topRow + VisibleDataRows) topRow = row - VisibleDataRows + 1;
            }
            if (col >= 1 && hbar.Visible && col < leftCol) LeftCol = col;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!autoRedraw) return;
            Layout2();
            Graphics g = e.Graphics;
            g.Clear(BackColorBkg);
            using (var pen = new Pen(GridColor))
            using (var bold = new Font(Font, FontStyle.Bold))
            {
                var merged = new System.Collections.Generic.HashSet<long>();
                for (int r = 0; r < Rows; r++)
                {
                    for (int c = 0; c < Cols; c++)
                    {
                        if (merged.Contains(Key(r, c))) continue;
                        Rectangle rc = CellRect(r, c);
                        if (rc.IsEmpty || rc.Width == 0) continue;
                        Rectangle m = merges.FirstOrDefault(a => a.Contains(c, r));
                        if (!m.IsEmpty)
                        {
                            for (int mr = m.Top; mr < m.Bottom; mr++) for (int mc = m.Left; mc < m.Right; mc++) merged.Add(Key(mr, mc));
                            Rectangle end = CellRect(m.Bottom - 1, m.Right - 1);
                            if (!end.IsEmpty) rc = Rectangle.Union(rc, end);
                        }
                        bool head = r < FixedRows || c == 0;
                        Color back = head ? SystemColors.Control : rowColors.ContainsKey(r) ? rowColors[r] : BackColor == Color.Empty ? Color.White : Color.White;
                        if (!head && r == activeRow && (SelectionMode == SelectionModeEnum.ByRow || c == activeCol)) back = BackColorSel;
                        using (var b = new SolidBrush(back)) g.FillRectangle(b, rc);
                        g.DrawRectangle(pen, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
                        string text = GetText(r, c);
                        if (!head && TypeOf(r, c) == CellTypeEnum.CheckBox)
                        {
                            var box = new Rectangle(rc.X + (rc.Width - 13) / 2, rc.Y + (rc.Height - 13) / 2, 13, 13);
                            ControlPaint.DrawCheckBox(g, box, Cell(r, c).BooleanValue ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                            continue;
                        }
                        if (string.IsNullOrEmpty(text) && !head) text = NullText ?? "";
                        var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
                        if (head || colList[c].Alignment == AlignmentEnum.ceCenterCenter) flags |= TextFormatFlags.HorizontalCenter;
                        TextRenderer.DrawText(g, text, IsBold(r, c) ? bold : Font, Rectangle.Inflate(rc, -2, 0), ForeColor, flags);
                    }
                }
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        bool Editable(int row, int col)
        {
            return !Locked && row >= FixedRows && row < Rows && col > 0 && col < Cols && !colList[col].Locked && !rowList[row].Locked;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            Point hit = HitTest(e.Location);
            if (hit.Y >= FixedRows && hit.X >= 0)
            {
                int c = hit.X == 0 ? Math.Max(1, activeCol) : hit.X;
                MoveTo(hit.Y, c);
                if (e.Button == MouseButtons.Left && TypeOf(hit.Y, c) == CellTypeEnum.CheckBox && Editable(hit.Y, c))
                    CommitEdit(hit.Y, c, Cell(hit.Y, c).BooleanValue ? "0" : "1");
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OnGridDoubleClick(e);
            Point hit = HitTest(e.Location);
            if (hit.Y >= FixedRows && hit.X > 0) BeginEdit(hit.Y, hit.X, null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            topRow -= e.Delta / 120 * 3;
            Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int r = activeRow, c = activeCol;
            switch (e.KeyCode)
            {
                case Keys.Up: r = Math.Max(FixedRows, r - 1); break;
                case Keys.Down: r = Math.Min(Rows - 1, r + 1); break;
                case Keys.Left: c = Math.Max(1, c - 1); break;
                case Keys.Right: c = Math.Min(Cols - 1, c + 1); break;
                case Keys.PageDown: r = Math.Min(Rows - 1, r + VisibleDataRows); break;
                case Keys.PageUp: r = Math.Max(FixedRows, r - VisibleDataRows); break;
                case Keys.F2: BeginEdit(r, c, null); return;
                case Keys.Space:
                    if (TypeOf(r, c) == CellTypeEnum.CheckBox && Editable(r, c)) CommitEdit(r, c, Cell(r, c).BooleanValue ? "0" : "1");
                    return;
                default: return;
            }
            e.Handled = true;
            MoveTo(r, c);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && TypeOf(activeRow, activeCol) != CellTypeEnum.CheckBox)
                BeginEdit(activeRow, activeCol, e.KeyChar.ToString());
        }

        /// <summary>Opens the in-place editor; its text goes into the cell as it is typed.</summary>
        void BeginEdit(int row, int col, string start)
        {
            if (!Editable(row, col) || TypeOf(row, col) == CellTypeEnum.CheckBox) return;
            EndCurrentEdit();
            Rectangle rc = CellRect(row, col);
            if (rc.IsEmpty) return;
            if (editor == null)
            {
                editor = new EditBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Visible = false };
                editor.Done = () => { if (editRow >= 0) { EndCurrentEdit(); Focus(); } };
                editor.TextChanged += (s, e) => { if (editRow >= 0) SetText(editRow, editCol, editor.Text); };
                editor.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Escape) { e.Handled = true; EndCurrentEdit(); Focus(); }
                    else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { e.Handled = true; int r = editRow; EndCurrentEdit(); Focus(); MoveTo(r + (e.KeyCode == Keys.Up ? -1 : 1), activeCol); }
                };
                editor.Leave += (s, e) => EndCurrentEdit();
                Controls.Add(editor);
            }
            editRow = row;
            editCol = col;
            editor.Font = Font;
            editor.Bounds = new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
            editor.Text = start ?? GetText(row, col);
            editor.Visible = true;
            editor.Focus();
            if (start == null) editor.SelectAll(); else editor.SelectionStart = editor.Text.Length;
        }

        /// <summary>Closes the editor; the edited value stays and CellChange is raised.</summary>
        public void EndCurrentEdit()
        {
            if (editor == null || editRow < 0) return;
            int r = editRow, c = editCol;
            editRow = editCol = -1;
            editor.Visible = false;
            CommitEdit(r, c, editor.Text);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && editor != null && editRow >= 0)
            {
                // Enter ends the edit and moves down, unless a subclass takes the key first.
                if (base.ProcessCmdKey(ref msg, keyData)) return true;
                int r = editRow;
                EndCurrentEdit();
                Focus();
                MoveTo(Math.Min(Rows - 1, r + 1), activeCol);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
