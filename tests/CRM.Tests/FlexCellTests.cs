/*
 * Drives a MyFlexCell grid as a user would and checks what reaches its DataTable. UserGrid works
 * out where a cell is drawn from the column widths, the row height and TopRow, and feeds mouse and
 * key events to the grid's own handlers at that point. Each test gets a fresh form holding a grid
 * bound to 40 rows, with a locked key column, a text column, an amount and a check box. The tests
 * check the header, the totals rows, row selection, editing and Excel export.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FlexCell;
using Xunit;

namespace CRM.Tests
{
    /// <summary>The grid as a form holds it; the user's mouse and keys go through the grid's own handlers.</summary>
    public class UserGrid : MyFlexCell
    {
        public void ClickCell(int row, int col)
        {
            // The click lands 3 pixels inside the cell's top left corner, so it falls within the
            // cell rather than on its edge.
            var r = CellRectOf(row, col);
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, r.X + 3, r.Y + 3, 0));
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, r.X + 3, r.Y + 3, 0));
        }

        public void Type(string text)
        {
            // Each key press may open the cell editor; once a visible TextBox appears, no more
            // keys are sent and the editor's whole text is set instead, overwriting the key that
            // opened it. Where no editor opens, as on a locked cell, only the key presses reach
            // the grid.
            foreach (char c in text) { OnKeyPress(new KeyPressEventArgs(c)); if (Controls.OfType<TextBox>().Any(t => t.Visible)) break; }
            var editor = Controls.OfType<TextBox>().SingleOrDefault(t => t.Visible);
            if (editor != null) editor.Text = text;
        }

        System.Drawing.Rectangle CellRectOf(int row, int col)
        {
            int x = 0;
            // x adds the widths of the visible columns left of col, row-number column 0 included;
            // y counts rows from TopRow after one header row, so row 5 with TopRow 1 and height 20
            // starts at y = 100.
            for (int c = 0; c < col; c++) x += Column(c).Visible ? Column(c).Width : 0;
            return new System.Drawing.Rectangle(x, (row - TopRow + 1) * DefaultRowHeight, Column(col).Width, DefaultRowHeight);
        }
    }

    public class FlexCellTests : IDisposable
    {
        readonly Form form = new Form { Width = 700, Height = 400 };
        readonly UserGrid grid = new UserGrid { Dock = DockStyle.Fill, DefaultRowHeight = 20 };
        readonly DataTable dt = new DataTable("CkdT");

        public FlexCellTests()
        {
            dt.Columns.Add("bh", typeof(string));
            dt.Columns.Add("dw", typeof(string));
            dt.Columns.Add("je", typeof(decimal));
            dt.Columns.Add("ok", typeof(bool));
            for (int i = 1; i <= 40; i++) dt.Rows.Add("CK" + i.ToString("000"), "客户" + i, i * 10.5m, i % 2 == 0);
            // Accepting changes leaves every row Unchanged, so the edit test can see its row turn
            // Modified.
            dt.AcceptChanges();
            form.Controls.Add(grid);
            grid.MyShowCol = new[]
            {
                new FlexCol { Name = "单号", Field = "bh", Keytype = KeyType.Main, Width = 100, Lock = true },
                new FlexCol { Name = "往来单位", Field = "dw", Width = 200 },
                new FlexCol { Name = "金额", Field = "je", Width = 100 },
                new FlexCol { Name = "选择", Field = "ok", Width = 50, CellType = CellTypeEnum.CheckBox },
            };
            grid.SelectionMode = SelectionModeEnum.ByRow;
            form.Show();
            grid.BinData(dt);
            Application.DoEvents();
        }

        public void Dispose() { form.Dispose(); }

        [Fact]
        public void A_bound_table_shows_its_header_rows_and_totals()
        {
            // Column 0 holds row numbers under an empty header; the 41 rows are the header plus
            // the 40 data rows.
            Assert.Equal(new[] { "", "单号", "往来单位", "金额", "选择" }, Enumerable.Range(0, grid.Cols).Select(c => grid.Cell(0, c).Text));
            Assert.Equal(41, grid.Rows);
            Assert.Equal(("1", "CK001", "客户1", "10.5"), (grid.Cell(1, 0).Text, grid.Cell(1, 1).Text, grid.Cell(1, 2).Text, grid.Cell(1, 3).Text));
            Assert.True(grid.Cell(2, 4).BooleanValue);
            Assert.False(grid.Cell(1, 4).BooleanValue);

            // More rows than fit: the totals go into a frozen bottom row of the grid itself.
            grid.CountMy(new[] { new ColCount { Name = "bh", Meth = Met.计数 }, new ColCount { Name = "je", Meth = Met.求和 }, new ColCount { Name = "dw", Meth = Met.合计 } });
            Assert.Equal(42, grid.Rows);
            // The je sum is 10.5 × (1 + … + 40) = 10.5 × 820 = 8610, shown with a group separator;
            // 合计 on dw leaves the cell empty, while Zj below writes 合计 into it.
            Assert.Equal(("40", "8,610", ""), (grid.Cell(41, 1).Text, grid.Cell(41, 3).Text, grid.Cell(41, 2).Text));
            grid.CountMy(new[] { new ColCount { Name = "dw", Meth = Met.Zj } });
            Assert.Equal("合计", grid.Cell(41, 2).Text);

            // Few rows: the totals row is the overlay grid under the data.
            grid.BinData(dt.AsEnumerable().Take(3).CopyToDataTable());
            grid.CountMy(new[] { new ColCount { Name = "je", Meth = Met.Sum }, new ColCount { Name = "bh", Meth = Met.Count } });
            var totals = grid.Controls.OfType<MyFlexCell>().Single();
            Assert.True(totals.Visible);
            // The first three amounts give 10.5 + 21 + 31.5 = 63, and the count is 3.
            Assert.Equal(("63", "3"), (totals.Cell(0, 3).Text, totals.Cell(0, 1).Text));
        }

        [Fact]
        public void Selecting_a_row_runs_AutoLoadMX_on_that_row()
        {
            string loaded = null;
            grid.AutoLoadMX = () => grid.GetSelectionExec(r => loaded = (string)r["bh"]);
            // Grid row 5 is table row 4, whose bh is CK005.
            grid.ClickCell(5, 2);
            Assert.Equal("CK005", loaded);
            Assert.Equal(5, grid.ActiveCell.Row);
            // Scrolling down by keys keeps the active row in view.
            for (int i = 0; i < 30; i++) grid.Cell(grid.ActiveCell.Row + 1, 2).SetFocus();
            Assert.Equal("CK035", loaded);
            Assert.True(grid.TopRow > 1);
        }

        [Fact]
        public void An_edit_reaches_MyDataTable_and_locked_cells_are_not_edited()
        {
            // Grid row 3 is dt.Rows[2], since grid row 0 is the header.
            grid.ClickCell(3, 2);
            grid.Type("新客户");
            grid.EndCurrentEdit();
            Assert.Equal("新客户", dt.Rows[2]["dw"]);
            Assert.Equal(DataRowState.Modified, dt.Rows[2].RowState);

            // A click on a check box cell toggles it into the table.
            grid.ClickCell(3, 4);
            Assert.Equal(true, dt.Rows[2]["ok"]);

            // The locked key column takes no edit, nor does a locked grid.
            grid.ClickCell(4, 1);
            grid.Type("X");
            grid.EndCurrentEdit();
            Assert.Equal("CK004", dt.Rows[3]["bh"]);
            grid.Locked = true;
            grid.ClickCell(4, 2);
            grid.Type("Y");
            Assert.Equal("客户4", dt.Rows[3]["dw"]);
        }

        [Fact]
        public void Export_writes_a_workbook_with_the_headers_and_rows()
        {
            string path = Path.Combine(Path.GetTempPath(), "grid-" + Guid.NewGuid() + ".xls");
            // The file is read and deleted before the asserts, so a failing assert leaves no file
            // behind.
            Dialogs.SaveAs(() => grid.ExportExcel("销售利润"), path);
            string x = File.ReadAllText(path);
            File.Delete(path);
            Assert.Contains("<Data ss:Type=\"String\">往来单位</Data>", x);
            Assert.Contains("<Data ss:Type=\"String\">CK040</Data>", x);
            Assert.Contains("<Data ss:Type=\"Number\">420</Data>", x);
            // 41 Row elements are the header plus the 40 data rows; the 420 above is row 40's
            // amount, 40 × 10.5.
            Assert.Equal(41, x.Split(new[] { "<Row>" }, StringSplitOptions.None).Length - 1);
        }
    }
}
