/*
 * Shows a DataTable in a FlexCell grid whose columns come from FlexCol descriptors, copies cell
 * edits back into that table, and raises its own events through the control's Events list.
 * Assigning MyShowCol builds the header and columns through BinCol. MySql or BinData then fills
 * cells from the LockTop row down and can draw a totals row with CountMy. An edit goes from
 * CellChange to the DataRow whose main-column value matches the grid text, then to ValueChange and
 * RowChange handlers; Enter runs the same mapping and moves focus onward. The delete and update
 * helpers give keys or the table to ExtendDataTable and then rebind.
 */
using Dapper;
using FlexCell;
using Helper;
using Spring.Validation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Column 0 is the row-number column, so grid column i always pairs with myShowCol[i - 1], and data
/// row r of the table sits at grid row r + LockTop.
/// </summary>
public class MyFlexCell : FlexCell.Grid
{
    /// <summary>
    /// Called by EndMove after the MoveEnd handlers, when Enter finds no further editable cell in
    /// the row and no next data row.
    /// </summary>
    public CloseMy AddDef;

    #region 事件

    /// <summary>
    /// Each key is a distinct object, so each of the six events keeps its own handler list in the
    /// control's EventHandlerList.
    /// </summary>
    private static readonly object EVENT_DATALOAD = new object();

    private static readonly object EVENT_RIGHTCLICK = new object();

    private static readonly object EVENT_VALUECHANGE = new object();

    private static readonly object EVENT_ROWCHANGE = new object();

    private static readonly object EVENT_ENTERKEY = new object();

    private static readonly object EVENT_MOVREND = new object();

    #endregion
    /// <summary>
    /// 列描述
    /// </summary>
    private FlexCol[] myShowCol;

    /// <summary>
    /// Last query text, set by MySql and BinData(string) and run again by the parameterless
    /// BinData, which AddData uses.
    /// </summary>
    private string sql;

    /// <summary>
    /// Only BinData(DataTable) assigns this; MyDataTable exposes it read-only, and null means
    /// nothing is bound.
    /// </summary>
    private DataTable _MyDataTable;

    /// <summary>
    /// 锁定表头
    /// </summary>
    private int lockTop;

    //主键列
    private string PKey { get; set; }

    //主键列序号
    private int PkeyIndex { get; set; }

    /// <summary>
    /// True while BinData writes cell text, so MyFlexCell_CellChange returns early instead of
    /// copying those writes back into the table.
    /// </summary>
    private bool _NoMap;

    /// <summary>
    /// Offset of the active row from the top visible row, stored by MyFlexCell_Click.
    /// </summary>
    private int CurRowIndex;

    /// <summary>
    /// Row colouring rules used by BinData: when a rule's exp accepts a data row, that grid row
    /// takes the rule's colour.
    /// </summary>
    public List<Flagsd> MyFlagsd = new List<Flagsd>();

    /// <summary>
    /// Cached grid column of MianCol, where -1 means not yet computed; only the MianColIndex getter
    /// assigns it, so the first computed value stays.
    /// </summary>
    private int _MianColIndex = -1;

    /// <summary>
    /// CellChange maps edits into the table, RowColChange opens editors, and AutoUpdate makes
    /// OnLeave save changes.
    /// </summary>
    public MyFlexCell()
    {
        this.CellChange += MyFlexCell_CellChange;
        this.RowColChange += MyFlexCell_RowColChange;
        this.AllowUserSort = true;
        this.DisplayRowNumber = true;
        AutoUpdate = true;
    }
    /// <summary>
    /// Decides whether Enter advances focus; MyFlexCell_CellChange sets it from RowChange handlers
    /// and OnEnterKey copies it into RowCell.Next.
    /// </summary>
    private bool _MoveNext = true;
    /// <summary>
    /// When both the grid and the target column are editable, moving to a cell puts it straight
    /// into edit.
    /// </summary>
    private void MyFlexCell_RowColChange(object Sender, RowColChangeEventArgs e)
    {
        if (!Locked && !Column(e.Col).Locked)
        {
            Cell(e.Row, e.Col).SetFocus();
        }
    }

    //获取标题行的外接矩形
    private Rectangle GetTopRectangle
    {
        get
        {
            // Header band: the control's full width and the height of row 0 only.
            int height = Row(0).Height;
            int width = this.Width;
            return new Rectangle(
                Location, new Size(width, height));
        }
    }

    //通过单元格获得所在的列
    private FlexCell.Column GetColumn(Point p)
    {
        // Starts at minus the scrolled-off width and lays each column's header rectangle after the
        // previous one. Example: LeftCol 3 with columns 1 and 2 each 80 wide gives ScrollLeft 160,
        // so column 0 spans -160 to -130 when it is 30 wide.
        int curPos = -ScrollLeft;
        for (int i = 0; i < Cols; i++)
        {
            Rectangle rect = new Rectangle(new Point(curPos, 0),
                new Size(Column(i).Width, Row(0).Height));
            if (rect.Contains(p))
            {
                return Column(i);
            }
            curPos = curPos + Column(i).Width;
        }
        return null;
    }

    //通过单元格获得所在的列的索引
    private int GetColumnIndex(Point p)
    {
        // Same walk as GetColumn, returning the index instead, or -1 when no header rectangle
        // holds the point.
        int curPos = -ScrollLeft;
        for (int i = 0; i < Cols; i++)
        {
            Rectangle rect = new Rectangle(new Point(curPos, 0),
                new Size(Column(i).Width, Row(0).Height));
            if (rect.Contains(p))
            {
                return i;
            }
            curPos = curPos + Column(i).Width;
        }
        return -1;
    }

    //横向可滚动区域内最左边的列号
    public int ScrollLeft
    {
        get
        {
            // Sums the widths of columns 1 to LeftCol - 1, the scrollable columns hidden to the
            // left; column 0 is not counted, and LeftCol 1 gives 0.
            int result = 0;
            for (int i = 1; i < LeftCol; i++)
            {
                result += Column(i).Width;
            }
            return result;
        }
    }

    //子类重写该方法以实现在标题行单击的功能
    protected override void OnMouseClick(MouseEventArgs e)
    {
        //判断是否单击发生在标题行
        Point p = PointToClient(MousePosition);
        // Only a left click inside the header band sorts: an ascending column turns descending,
        // and any other column, unsorted or descending, turns ascending.
        if (e.Button == MouseButtons.Left)
        {
            if (this.GetTopRectangle.Contains(p))
            {
                //首先求得点击发生的列
                FlexCell.Column col = GetColumn(p);
                int colIndex = GetColumnIndex(p);
                if (null != col)
                {
                    //修改排序方式
                    if (col.UserSortIndicator ==
                        FlexCell.SortIndicatorEnum.dsiSortAsc)
                    {
                        //修改排序标志
                        col.UserSortIndicator =
                           SortIndicatorEnum.dsiSortDesc;
                        //排序方式也可以动态改变
                        col.Sort(SortEnum.dsoDescending);
                    }
                    else
                    {
                        col.UserSortIndicator =
                            SortIndicatorEnum.dsiSortAsc;
                        col.Sort(SortEnum.dsoAscending);
                    }
                }
            }
        }
        // Called after sorting, so the grid's normal click handling still runs.
        base.OnMouseClick(e);
    }

    /// <summary>
    /// Enter on an editable, bound grid outside column 0 is always consumed (returns true), whether
    /// or not focus moves; other keys go to the base grid.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        //处理回车
        if (keyData == Keys.Return)
        {
            if (!Locked && MyDataTable != null
                && ActiveCell != null && ActiveCell.Col > 0)
            {
                string name = myShowCol[ActiveCell.Col - 1].Name;
                // TableRow is the first DataRow whose main-column value, as a string, equals the
                // main-column text of the active row, or null when MianCol is unset.
                RowCell arg = new RowCell(MianCol == null ? null : MyDataTable.AsEnumerable().FirstOrDefault(a => a.Field<object>(MianCol.Field).CString() == Cell(ActiveCell.Row, MianColIndex).Text), Row(ActiveCell.Row), Cell(ActiveCell.Row, ActiveCell.Col));
                OnEnterKey(arg);
                // Next comes from OnEnterKey; focus tries the next editable cell in the row, then
                // the first editable cell of the next row, and otherwise ends with EndMove.
                if (arg.Next)
                {
                    if (MoveNextCell())
                    {
                        return true;
                    }

                    //竖向换
                    if (MoveNextRow())
                    {
                        return true;
                    }
                    EndMove();
                }
                return true;
            }
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    protected virtual bool MoveNextCell()
    {
        // Already on the last column means there is nowhere to move in this row.
        if (ActiveCell.Col + 1 == Cols)
        {
            return false;
        }
        var row = ActiveCell.Row;
        // Picks the first visible, unlocked column to the right. Example: Cols 5, active column 2,
        // column 3 hidden and column 4 editable gives column 4.
        for (int i = ActiveCell.Col + 1; i < Cols; i++)
        {
            if (Column(i).Visible && !Column(i).Locked)
            {
                Cell(row, i).SetFocus();
                return true;
            }
        }
        return false;
    }

    protected virtual bool MoveNextRow()
    {
        // Compares the grid row with the data row count plus the header rows, so moving stops
        // after the last data row.
        if (ActiveCell.Row + 1 < MyDataTable.Rows.Count + LockTop)
        {
            // Starts at column 1, so focus lands on the leftmost visible, unlocked column of the
            // next row.
            for (int i = 1; i < Cols; i++)
            {
                if (Column(i).Visible && !Column(i).Locked)
                {
                    Cell(ActiveCell.Row + 1, i).SetFocus();
                    return true;
                }
            }
        }
        return false;
    }

    protected virtual void EndMove()
    {
        // MoveEnd handlers run first, then the AddDef callback.
        EventHandler handler = (EventHandler)(Events[EVENT_MOVREND] as EventHandler);
        if (handler != null)
        {
            handler(this, new EventArgs());
        }
        if (AddDef != null)
        {
            AddDef();
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (e.Button == MouseButtons.Right)
        {
            // Turns the click height into a row on the assumption that every row is
            // DefaultRowHeight tall. Example: height 20, e.Y 45 and TopRow 5 give 45 / 20 + 5 - 1
            // = row 6, column 1.
            if (Cell(e.Y / this.DefaultRowHeight + TopRow - 1, 1) != null)
            {
                Cell(e.Y / this.DefaultRowHeight + TopRow - 1, 1).SetFocus();
            }
            // RightClick is raised on every right click, whether or not a cell was focused.
            EventHandler handler = (EventHandler)(Events[EVENT_RIGHTCLICK] as EventHandler);
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }
    }

    protected override void OnLeave(EventArgs e)
    {
        // Leaving an editable, bound grid saves through UpdateData(false), which does not rebind
        // afterwards.
        if (!Locked && MyDataTable != null)
        {
            if (e != null)
            {
                if (AutoUpdate)
                {
                    UpdateData(false);
                }
            }
        }
        base.OnLeave(e);
    }

    /// <summary>
    /// Set by BinCol to the FlexCol marked KeyType.Main; grid rows are matched to DataRows by
    /// comparing this column's text.
    /// </summary>
    public FlexCol MianCol { get; set; }

    public bool AutoUpdate { get; set; }

    public int MianColIndex
    {
        get
        {
            if (_MianColIndex > -1)
            {
                return _MianColIndex;
            }
            if (MianCol != null && MyShowCol != null && _MianColIndex == -1)
            {
                // Position in MyShowCol plus one for the row-number column. Example: MianCol third
                // in the array gives 3; if MianCol is absent, IndexOf's -1 makes this 0.
                _MianColIndex = MyShowCol.ToList().IndexOf(MianCol) + 1;
                return _MianColIndex;
            }
            return -1;
        }
    }

    protected override void OnKeyPress(KeyPressEventArgs es)
    {
        base.OnKeyPress(es);
    }
    private void MyFlexCell_CellChange(object Sender, CellChangeEventArgs e)
    {
        if (_NoMap)//分页
        {
            return;
        }
        // Column 0 holds row numbers and has no field; an empty or missing table has nothing to
        // update.
        if (Locked || e.Col == 0 || MyDataTable == null || MyDataTable.Rows.Count == 0)
        {
            return;
        }
        string colname = myShowCol[e.Col - 1].Field;
        // Locked rows, grid columns with no matching table column and grids without a main column
        // are not mapped.
        if (!Row(e.Row).Locked && MyDataTable.Columns[colname] != null && MianCol != null)
        {
            //主键为准
            var row = MyDataTable.AsEnumerable().FirstOrDefault(a => a.Field<object>(MianCol.Field).CString() == Cell(e.Row, MianColIndex).Text);
            // A grid row whose main-column text matches no DataRow (for example after that text
            // was edited) leaves the table unchanged.
            if (row == null)
            {
                return;
            }
            object oldvalue = row[colname];
            // Boolean columns store BooleanValue; all others store the text after CStringInsert.
            if (Column(e.Col).CellType == CellTypeEnum.ceBoolean)
            {
                row[colname] = Cell(e.Row, e.Col).BooleanValue;
            }
            else
            {
                row[colname] = Cell(e.Row, e.Col).Text.CStringInsert(); ;
            }

            // ValueChange and RowChange follow only when this != between the two object values is
            // true; handlers get the old value and the DataRow from GetRow.
            if (oldvalue != row[colname])
            {
                EveCell arg = new EveCell(Cell(e.Row, e.Col), oldvalue, myShowCol[e.Col - 1].Field, GetRow(e.Row));
                OnValueChange(arg);
                RowCell arg1 = new RowCell(GetRow(e.Row), Row(e.Row), Cell(e.Row, e.Col));
                if (arg1.TableRow != null)
                {
                    this.OnRowChange(arg1);
                }
                // RowCell.Next starts false, so after a detected change Enter advances only if a
                // RowChange handler sets Next to true; the value stays in _MoveNext until the next
                // detected change.
                _MoveNext = arg1.Next;
            }
        }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        if (myShowCol == null || myShowCol.Length < 1)
        {
            return;
        }
        // When the configured widths already exceed the control's width, columns keep their
        // widths.
        double size = myShowCol.Sum(a => a.Width);
        if (size > Width)
        {
            return;
        }
        // Scale factor for columns flagged WidthBol. Example: widths totalling 400 in an 800-wide
        // control give cc 2, so a 100-wide column becomes (short)(200 - 8.8) = 191.
        double cc = (Width / size);
        for (int i = 1; i < Cols; i++)
        {
            if (myShowCol[i - 1].WidthBol)
            {
                Column(i).Width = (short)((myShowCol[i - 1].Width * cc) - 8.8);
            }
        }
        // Passing null keeps the saved totals definitions and lays the totals out again for the
        // new size.
        if (mycount != null)
        {
            CountMy(null, true);
        }
    }

    protected virtual void OnDataLoad(EventArgs arg)
    {
        // BinData reads this same key and calls the handlers itself, so an override of this method
        // is not reached from BinData.
        EventHandler handler = (EventHandler)(Events[EVENT_DATALOAD]);
        if (handler != null)
        {
            handler(this, arg);
        }
    }

    protected virtual void OnRowChange(RowCell arg)
    {
        // Totals are recomputed after the handlers run, and only when at least one handler is
        // attached.
        EventHandler<RowCell> handler = (EventHandler<RowCell>)(Events[EVENT_ROWCHANGE]);
        if (handler != null)
        {
            handler(this, arg);
            if (mycount != null)
            {
                CountMy(mycount);
            }
        }
    }

    /// <summary>
    /// All six events store handlers in the control's Events list under the static keys, so
    /// subscribers survive rebinding.
    /// </summary>
    public event EventHandler DataLoad
    {
        add
        {
            this.Events.AddHandler(EVENT_DATALOAD, value);
        }
        remove
        {
            this.Events.RemoveHandler(EVENT_DATALOAD, value);
        }
    }

    public event EventHandler RightClick
    {
        add
        {
            this.Events.AddHandler(EVENT_RIGHTCLICK, value);
        }
        remove
        {
            this.Events.RemoveHandler(EVENT_RIGHTCLICK, value);
        }
    }

    public event EventHandler MoveEnd
    {
        add
        {
            this.Events.AddHandler(EVENT_MOVREND, value);
        }
        remove
        {
            this.Events.RemoveHandler(EVENT_MOVREND, value);
        }
    }

    public event EventHandler<RowCell> EnterKeys
    {
        add
        {
            this.Events.AddHandler(EVENT_ENTERKEY, value);
        }
        remove
        {
            this.Events.RemoveHandler(EVENT_ENTERKEY, value);
        }
    }

    public event EventHandler<EveCell> ValueChange
    {
        add
        {
            this.Events.AddHandler(EVENT_VALUECHANGE, value);
        }
        remove
        {
            this.Events.RemoveHandler(EVENT_VALUECHANGE, value);
        }
    }

    public event EventHandler<RowCell> RowChange
    {
        add
        {
            this.Events.AddHandler(EVENT_ROWCHANGE, value);
        }
        remove
        {
            this.Events.RemoveHandler(EVENT_ROWCHANGE, value);
        }
    }

    protected virtual void OnValueChange(EveCell arg)
    {
        EventHandler<EveCell> handler = (EventHandler<EveCell>)(Events[EVENT_VALUECHANGE]);
        if (handler != null)
        {
            handler(this, arg);
        }
    }

    protected virtual void OnEnterKey(RowCell arg)
    {
        // Maps the active cell first, so a pending edit reaches the table and _MoveNext is
        // refreshed before EnterKeys handlers read or change Next.
        CellChangeEventArgs e = new CellChangeEventArgs(arg.Cell.Row, arg.Cell.Col);
        MyFlexCell_CellChange(this, e);
        arg.Next = _MoveNext;
        EventHandler<RowCell> handler = (EventHandler<RowCell>)(Events[EVENT_ENTERKEY]);
        if (handler != null)
        {
            handler(this, arg);
        }
    }

    /// <summary>
    /// 按指定条件查询行
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool Exists(string key, string value)
    {
        if (MyDataTable == null)
        {
            return false;
        }
        if (MyDataTable.Rows.Count == 0)
        {
            return false;
        }
        return MyDataTable.AsEnumerable().Count(a => a.Field<string>(key) == value) > 1;
    }

    /// <summary>
    /// 列描述
    /// </summary>
    public FlexCol[] MyShowCol
    {
        get
        {
            return myShowCol;
        }
        set
        {
            // Redraw is off while BinCol rebuilds rows and columns, then one Refresh paints the
            // result.
            myShowCol = value;
            if (myShowCol != null)
            {
                AutoRedraw = false;
                BinCol();
                AutoRedraw = true;
                Refresh();
            }
        }
    }

    /// <summary>
    /// When true before MyShowCol is set, BinCol adds a boolean column with field "ccc", the
    /// default check column of the selection and delete methods.
    /// </summary>
    public bool MyCke { get; set; }

    public ALoad AutoLoadMX
    {
        set
        {
            // Set-only: each assignment adds another pair of handlers, so the callback runs after
            // every data load and every row or column change.
            this.DataLoad += new EventHandler((a, b) =>
             {
                 value();
             });
            this.RowColChange += new RowColChangeEventHandler((a, b) =>
            {
                value();
            });
        }
    }

    public void Clear()
    {
        // Keeps only the header row; MyDataTable itself is unchanged.
        Rows = 1;
    }

    /// <summary>
    /// 数据表
    /// </summary>
    public DataTable MyDataTable
    {
        get
        {
            return _MyDataTable;
        }
    }

    /// <summary>
    /// 返回第一行为null数据
    /// </summary>
    /// <param name="key">字段|键</param>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool SelectNull(string key, string value = "")
    {
        if (MyDataTable != null)
        {
            for (int i = 0; i < MyDataTable.Rows.Count; i++)
            {
                // A row matches when its key value is null, DBNull, or has the string form given
                // by value (empty by default); only the first match is used.
                if (MyDataTable.Rows[i][key].CString() == value || MyDataTable.Rows[i][key] == DBNull.Value || MyDataTable.Rows[i][key] == null)
                {
                    // The row is focused only when key is a shown field, and the method returns
                    // true even when it is not shown; grid row i + 1 assumes one header row.
                    int rowindex = ExtendDataTable.IndexOf(MyShowCol, key);
                    if (rowindex > -1)
                    {
                        Select();
                        Cell(i + 1, rowindex + 1).SetFocus();
                    }
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 锁定固定的行号，解决行锁定后行选择错误
    /// </summary>
    public int LockTop
    {
        get
        {
            // A stored 0 reads as 1, so at least one header row is assumed.
            if (lockTop == 0)
            {
                return 1;
            }
            return lockTop;
        }
        set
        {
            lockTop = value;
        }
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // MyFlexCell
        // 
        this.Name = "Grid";
        this.Size = new System.Drawing.Size(462, 448);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// 查询语句，设置后绑定数据
    /// </summary>
    public string MySql
    {
        get
        {
            return sql;
        }
        set
        {
            sql = value;
            if (!string.IsNullOrEmpty(sql))
            {
                // A non-empty query runs and binds at once, so MyShowCol must be set first or
                // BinData returns early.
                BinData(sql);
                if (MyDataTable != null && MyDataTable.Rows.Count > 0)
                {
                    for (int i = 1; i <= Cols - 1; i++)
                    {
                        if (myShowCol[i - 1].AutoWidth)
                        {
                            // Auto-fit applies only to columns with AutoWidth whose header text is
                            // one of these names.
                            switch (Cell(0, i).Text.Trim())
                            {
                                case "商品名称":
                                case "往来单位":
                                case "名称":
                                case "库房":
                                case "分店":
                                case "身份证":
                                case "客户简称":
                                    Column(i).AutoFit();
                                    break;
                            }
                        }
                    }
                    // The totals row takes the fitted widths.
                    if (mycount != null)
                    {
                        CountMy(mycount);
                    }
                }
            }
            else
            {
                // An empty query binds a null table: BinData clears MyDataTable and returns
                // without touching the cells.
                DataTable dt = null;
                BinData(dt);
            }
        }
    }

    /// <summary>
    /// 表头绑定数据
    /// </summary>
    private void BinCol()
    {

        // Layout runs only when column descriptors exist; rows reset to the fixed rows, at least
        // one.
        if (myShowCol != null && myShowCol.Length > 0)
        {
            //行
            Rows = FixedRows == 0 ? 1 : FixedRows;
            //列
            if (MyCke)
            {
                List<FlexCol> li = myShowCol.ToList();
                // The check column is inserted into myShowCol itself, so MyShowCol then returns
                // the longer array and indexes of the other columns shift by one.
                li.Insert(0, new FlexCol() { Field = ("ccc"), CellType = CellTypeEnum.ceBoolean, Width = 30, Name = "选择", Lock = false });
                myShowCol = li.ToArray();
            }
            // One grid column per descriptor plus the row-number column.
            Cols = myShowCol.Length + 1;
            Row(0).Locked = true;
            // 设置比较列的宽度 
            Column(0).Width = 30;
            int index = 1;
            // With one fixed row the header gets names and every column property; with two fixed
            // rows names go into row 1 and visibility, field and alignment are not set; other
            // counts get only the row and column sizes.
            if (FixedRows == 1)
            {
                LockTop = 1;
                foreach (FlexCol col in myShowCol)
                {
                    if (col.Keytype == KeyType.Main)
                    {
                        // If several descriptors are marked Main, the last one sets PKey,
                        // PkeyIndex and MianCol.
                        PKey = col.Field;
                        PkeyIndex = index;
                    }
                    #region
                    Column(index).Visible = col.Visiable;
                    Column(index).Width = col.Width;
                    Column(index).DecimalLength = col.Length;
                    Column(index).DataPropertyName = col.Field;
                    Column(index).CellType = col.CellType;
                    Column(index).Locked = col.Lock;
                    Cell(0, index).Text = col.Name;
                    if (col.Keytype == KeyType.Main)
                    {
                        MianCol = col;
                    }
                    Column(index).Alignment = AlignmentEnum.ceCenterCenter;
                    #endregion
                    index++;
                }
            }
            else if (FixedRows == 2)
            {
                LockTop = 2;
                foreach (FlexCol col in myShowCol)
                {
                    Column(index).Width = col.Width;
                    Column(index).CellType = col.CellType;
                    Column(index).Locked = col.Lock;
                    Column(index).DecimalLength = col.Length;
                    Cell(1, index).Text = col.Name;
                    if (col.Keytype == KeyType.Main)
                    {
                        MianCol = col;
                    }
                    index++;
                }
            }
        }
    }


    public void BinData(string sql)
    {
        this.sql = sql;
        // Binds the first table the query returns.
        BinData(SQLHelp.Query(this.sql).Tables[0]);
    }
    /// <summary>
    /// 数据绑定
    /// </summary>
    public void BinData(DataTable dt)
    {
        //没有列信息无法绑定
        if (MyShowCol == null)
        {
            // Without column descriptors nothing is bound, and MyDataTable keeps its old value.
            return;
        }
        _MyDataTable = dt;
        if (dt == null)
        {
            return;
        }
        // Set before any cell is written and cleared near the end, so these writes never reach
        // MyFlexCell_CellChange.
        _NoMap = true;
        // Remembers the active cell, with row or column 0 read as 1, to restore focus after
        // rebinding.
        int colOld = ActiveCell.Col == 0 ? 1 : ActiveCell.Col;
        int rowOld = ActiveCell.Row == 0 ? 1 : ActiveCell.Row;

        // Shrinking to the header rows first drops old data and any totals row before growing to
        // the new row count.
        Rows = LockTop;//查询数量不能小于锁定数量
        NullText = "";
        AutoRedraw = false;
        _MyDataTable = dt;
        Rows = LockTop + MyDataTable.Rows.Count;
        //行
        for (int i = 1; i <= myShowCol.Length; i++)
        {
            if (dt.Columns.Contains(myShowCol[i - 1].Field))
            {
                // Integer-typed fields get no mask and zero decimals.
                if (dt.Columns[myShowCol[i - 1].Field].DataType == typeof(int)
                    || dt.Columns[myShowCol[i - 1].Field].DataType == typeof(Int16) || dt.Columns[myShowCol[i - 1].Field].DataType == typeof(int)
                    || dt.Columns[myShowCol[i - 1].Field].DataType == typeof(Int64) || dt.Columns[myShowCol[i - 1].Field].DataType == typeof(short))
                {
                    Column(i).Mask = MaskEnum.ceMaskNone;//清空掩码
                    Column(i).DecimalLength = 0;
                }

                if (dt.Columns[myShowCol[i - 1].Field].DataType == typeof(decimal))
                {
                    Column(i).Mask = MaskEnum.ceMaskNone;//清空掩码
                    Column(i).DecimalLength = myShowCol[i - 1].Field.Length;
                    Column(i).FormatString = "0.".PadRight(myShowCol[i - 1].Field.Length + 4, '#');
                }
            }
        }
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            //列
            for (int j = 1; j <= myShowCol.Length; j++)
            {
                if (dt.Columns.Contains(myShowCol[j - 1].Field))
                {
                    // Table row i goes to grid row i + LockTop, formatted by CString with the
                    // descriptor's Length; fields missing from the table leave their cells blank.
                    Cell(i + LockTop, j).Text = dt.Rows[i][myShowCol[j - 1].Field].CString(myShowCol[j - 1].Length);
                }
            }
            // Each rule repaints the row's first myShowCol.Length columns with its colour when exp
            // matches, otherwise with gray for even and white for odd indexes; a later rule
            // overwrites an earlier one, and with no rules nothing is painted.
            foreach (Flagsd item in MyFlagsd)
            {
                if (item.exp(dt.Rows[i]))
                {
                    Range(i + 1, 1, i + 1,  myShowCol.Length).BackColor =item.color;
                }
                else
                {
                    if (i % 2 == 0)
                    {
                        Range(i + 1, 1, i + 1, myShowCol.Length).BackColor = Color.FromArgb(230, 230, 230);
                    }
                    else
                    {
                        Range(i + 1, 1, i + 1, myShowCol.Length).BackColor = Color.FromArgb(255, 255, 255);
                    }
                }
            }
        }
        Click += MyFlexCell_Click;
        // DataLoad handlers run while _NoMap is still true, before totals are drawn.
        EventHandler handler = (this.Events[EVENT_DATALOAD] as EventHandler);
        if (handler != null)
        {
            handler(this, new EventArgs());
        }
        if (mycount != null)
        {
            CountMy(mycount);
        }
        _NoMap = false;
        // Focus returns to the remembered cell if it still exists, otherwise goes to the last
        // cell; a grid with a single row or column gets no focus.
        if (Rows > rowOld & Cols > colOld)
        {
            Cell(rowOld, colOld).SetFocus();
        }
        else if (Rows != 1 && Cols != 1)
        {
            Cell(Rows - 1, Cols - 1).SetFocus();
        }
        AutoRedraw = true;
        Refresh();
    }

    private void MyFlexCell_Click(object Sender, EventArgs e)
    {
        if (!Locked)
        {

            return;
        }
        CurRowIndex = ActiveCell.Row - TopRow;
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        // Moves the active cell one row per 120 units of Delta instead of passing the wheel to the
        // base grid. Example: Delta 240 on row 5 focuses row 3.
        int change = e.Delta;
        if (change > 0)
        {
            if (ActiveCell.Row - (change / 120) > 1)
            {
                Cell(ActiveCell.Row - (change / 120), ActiveCell.Col).SetFocus();
            }
            else if (ActiveCell.Row == 2 && Rows > 1)
            {
                Cell(1, ActiveCell.Col).SetFocus();
            }
        }
        else
        {
            // Downward moves happen only while the target row is below Rows.
            if (ActiveCell.Row - (change / 120) < Rows)
            {
                Cell(ActiveCell.Row - (change / 120), ActiveCell.Col).SetFocus();
            }
            else if (ActiveCell.Row == Rows)
            {
                Cell(Rows - 1, ActiveCell.Col).SetFocus();
            }
        }
    }

    /// <summary>
    /// 事件重新绑定数据
    /// </summary>
    public void BinData()
    {
        BinData(sql);
    }

    public void UpdateData(bool autobin = true)
    {
        // Tables without a name, or whose name starts with "VB", are never saved.
        if (MyDataTable == null || string.IsNullOrEmpty(MyDataTable.TableName) || MyDataTable.TableName.StartsWith("VB"))
        {
            return;
        }
        // Ends the open edit so its value is mapped into the table before saving.
        EndCurrentEdit();
        // Resetting the row count drops any totals row added by CountMy.
        Rows = LockTop + MyDataTable.Rows.Count;

        if (MyDataTable.Rows.Count > 0)
        {
            // ExtendDataTable.UpdateData saves the table only when it has rows; autobin then
            // redraws from the same table.
            ExtendDataTable.UpdateData(MyDataTable);
        }
        if (autobin)
        {
            BinData(MyDataTable);
        }
        Refresh();
    }

    public void AddData(ExecDataRow exec)
    {
        EndCurrentEdit();
        // After ExtendDataTable.AddData, the grid reloads by running the stored query again.
        ExtendDataTable.AddData(MyDataTable, exec);
        BinData();
    }

    public void DeleteSelectCBXData(string clos, string colsname = "ccc")
    {
        EndCurrentEdit();
        // Keys come from rows whose check column is ticked; a clos with '|' or ',' gives each key
        // as an object[].
        object[] keys = GetSelect(clos,colsname);
        if (MyDataTable != null)
        {
            ExtendDataTable.DeleteData(MyDataTable, clos, keys);
            BinData(MyDataTable);
        }
    }

    /// <summary>
    /// 删除选择
    /// </summary>
    /// <param name="clos">主键</param>
    public void DeleteSelectACTData(string clos)
    {
        EndCurrentEdit();
        List<object> keys = new List<object>();
        // Only the active row's key is collected, and no key is collected when the active row has
        // no DataRow.
        GetSelectionExec(new ExecDataRow(new Action<DataRow>((a) =>
        {
            object key = GetAvc(clos, a);
            if (key != null) keys.Add(key);
        })));
        if (MyDataTable != null)
        {
            ExtendDataTable.DeleteData(MyDataTable, clos, keys.ToArray());
            BinData(MyDataTable);
        }
    }

    /// <summary>
    /// 删除全部
    /// </summary>
    /// <param name="clos">主键</param>
    public void DeleteAll(string clos)
    {
        EndCurrentEdit();
        List<object> keys = new List<object>();
        // Keys are gathered from every table row; AllExec also rebinds the grid once it finishes.
        this.AllExec(new ExecDataRow(new Action<DataRow>((a) =>
        {
            object key = GetAvc(clos, a);
            if (key != null) keys.Add(key);
        })));
        if (MyDataTable != null && MyDataTable.Rows.Count > 0)
        {
            // As in the other delete methods, the key list is passed as an array of keys.
            ExtendDataTable.DeleteData(MyDataTable, clos, keys.ToArray());
            BinData(MyDataTable);
        }
    }

    public void SelectExec(ExecDataRow exec, string colsname = "ccc")
    {
        if (MyDataTable == null)
        {
            return;
        }
        // This loop visits every data row of the grid, starting after the header rows.
        for (int i = LockTop; i < LockTop + MyDataTable.Rows.Count; i++)
        {
            // A colsname not in MyShowCol gives index 0, the row-number column.
            int index = MyShowCol.ToList().FindIndex(a => a.Field == colsname) + 1;
            if (this.Cell(i, index).BooleanValue)
            {
                DataRow row = GetRow(i);
                if (row != null)
                {
                    exec.Invoke(row);
                }
            }
        }
    }

    public object[] GetSelect(string clos, string colsname = "ccc")
    {
        // Splits clos on '|' and ','; one field adds the plain value, several add an object[] in
        // the same order.
        string[] colarg = clos.Split(new char[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries);
        List<Object> dd = new List<object>();
        SelectExec((a) =>
        {
            List<object> arg = new List<object>();
            foreach (string item in colarg)
            {

                arg.Add(a[item]);
            }
            if (arg.Count > 1)
            {
                dd.Add(arg.ToArray());
            }
            else
            {
                dd.Add(arg[0]);
            }
        }, colsname);
        return dd.ToArray();
    }
    /// <summary>
    /// 遍历勾中项
    /// </summary>
    /// <param name="exec"></param>
    public void CheckedExec(ExecDataRow exec, string colsname = "ccc")
    {
        if (MyDataTable == null)
        {
            return;
        }
        // As in SelectExec, a missing colsname gives index 0.
        int index = myShowCol.ToList().FindIndex(a => a.Field == colsname) + 1;
        for (int i = 0; i < MyDataTable.Rows.Count; i++)
        {

            if (this.Cell(i + lockTop, index).BooleanValue)
            {
                DataRow row = this.GetRow(i + lockTop);
                if (row != null)
                {
                    exec(row);
                }
            }
        }
    }

    public DataRow GetSelectData
    {
        get
        {
            DataRow t = null;
            // The active row's DataRow, or null when GetRow finds none.
            GetSelectionExec(new ExecDataRow((a) =>
            {
                t = a;
            }));
            return t;
        }
    }

    private object GetAvc(string clos, DataRow a)
    {
        // Same key shape as GetSelect, with null returned when clos names no field.
        string[] colarg = clos.Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
        List<object> arg = new List<object>();
        foreach (string item in colarg)
        {
            arg.Add(a[item]);
        }
        if (arg.Count > 1)
        {
            return arg.ToArray();
        }
        else if (arg.Count == 1)
        {
            return arg[0];
        }
        return null;
    }

    /// <summary>
    /// 检查全部满足条件
    /// </summary>
    /// <param name="exec"></param>
    /// <returns></returns>
    public bool CheckMy(CheckDataRow exec)
    {
        // True for a missing table or when every row passes; stops at the first row that fails.
        bool result = true;
        if (MyDataTable == null)
        {
            return result;
        }
        foreach (DataRow item in MyDataTable.Rows)
        {
            if (!exec(item))
            {
                return false;
            }
        }
        return result;
    }

    private DataRow GetRow(int row)
    {
        if (MianCol == null || MianColIndex == -1)
        {
            return null;
        }
        if (MyDataTable != null && MyDataTable.Rows.Count > 0)
        {
            // Matches first by main-column text, comparing the cell to each DataRow's main value
            // as a string.
            DataRow tt = MyDataTable.AsEnumerable().FirstOrDefault(a => a.Field<object>(MianCol.Field).CString() == Cell(row, MianColIndex).Text);
            if (tt != null)
            {
                return tt;
            }
            // Fallback position comes from ActiveCell.Row; with a PKey it searches by the key cell
            // through ExtendDataTable.GetFrist, otherwise it takes the row at that position.
            int index = ActiveCell.Row - LockTop;
            if (index > -1 && index < MyDataTable.Rows.Count)
            {
                if (!string.IsNullOrEmpty(PKey))
                {
                    return ExtendDataTable.GetFrist(MyDataTable, PKey, Cell(row, PkeyIndex));
                }
                return MyDataTable.Rows[index];
            }
            else
            {
                // A position before the first data row returns the first DataRow.
                if (MyDataTable.Rows.Count > 0 && index < MyDataTable.Rows.Count)
                {
                    return MyDataTable.Rows[0];
                }
            }

        }
        return null;
    }

    public void GetSelectionExec(ExecDataRow exec, Clears clear = null)
    {
        // The clear callback runs only when no DataRow is found for the active row.
        DataRow row = GetRow(ActiveCell.Row);
        if (row != null)
        {
            exec(row);
        }
        else
        {
            if (clear != null)
            {
                clear();
            }
        }
    }

    public void GetFrist(ExecDataRow exec)
    {
        // Always the table's first row, whatever the grid's sort order.
        if (MyDataTable != null && MyDataTable.Rows.Count > 0)
        {
            exec(MyDataTable.Rows[0]);
        }
    }

    public void AllExec(ExecDataRow exec)
    {
        if (MyDataTable == null)
        {
            return;
        }
        foreach (DataRow item in MyDataTable.Rows)
        {
            exec(item);
        }
        // Rebinds so that changes exec made to rows appear in the grid.
        BinData(MyDataTable);
    }

    //合计列定义
    private ColCount[] mycount;

    /// <summary>
    /// 合计
    /// </summary>
    public void CountMy(ColCount[] objs = null, bool updatedata = true)
    {
        int FrozenBottomLef = 0;
        MyFlexCell tt = null;
        // Null keeps the previously saved definitions.
        if (objs != null)
        {
            mycount = objs;
        }
        int gridx = 2;
        // Bottom position inside the grid, higher when the horizontal scrollbar is shown.
        int gridy = Size.Height - (HScrollbarVisible ? 39 : 22);
        // Reuses a child MyFlexCell added by an earlier call.
        foreach (Control item in Controls)
        {
            if (item is MyFlexCell)
            {
                tt = item as MyFlexCell;
            }
        }
        // The first call creates a one-row, disabled child grid as a totals overlay and keeps its
        // LeftCol in step with this grid's scrolling.
        if (tt == null)
        {
            tt = new MyFlexCell();
            Scroll += new ScrollEventHandler((a, b) =>
            {
                tt.LeftCol = LeftCol;
            });
            Controls.Add(tt);
            tt.Rows = 1;
            tt.ScrollBars = ScrollBarsEnum.ceNone;
            tt.AllowUserResizing = ResizeEnum.ceNoResize;
            tt.Cols = Cols;
            tt.Enabled = false;
            tt.BackColorBkg = this.BackColorBkg;
            tt.BorderStyle = BorderStyleEnum.ceNone;
        }
        tt.Location = new Point(gridx, gridy);
        tt.Size = new Size(Width - 25, 20);
        tt.Visible = false;
        // Overlay columns copy the widths of visible columns; hidden columns are hidden there too.
        for (int col = 0; col < Cols; col++)//列宽度
        {
            if (Column(col).Visible)
            {
                tt.Column(col).Width = Column(col).Width;
            }
            else
            {
                tt.Column(col).Visible = false;
            }
        }
        tt.BringToFront();
        // Without a table the overlay stays hidden and no totals are drawn.
        if (MyDataTable == null)
        {
            return;
        }
        // When rows overflow the height and no totals row exists yet, totals go into an extra
        // frozen, locked text row of this grid instead of the overlay.
        if (Rows * DefaultRowHeight > Height && Rows == MyDataTable.Rows.Count + LockTop)
        {
            tt.Visible = false;
            tt = this;
            Rows += 1;
            FrozenBottomRows = 1;
            FrozenBottomLef = Rows - 1;
            Row(FrozenBottomLef).Locked = true;
            for (int col = 1; col < Cols; col++)
            {
                Cell(FrozenBottomLef, col).CellType = CellTypeEnum.ceText;
            }
        }
        else if (Rows > MyDataTable.Rows.Count + LockTop && FrozenBottomRows == 1)
        {
            // The frozen totals row is already there: later totals go into it again.
            tt.Visible = false;
            tt = this;
            FrozenBottomLef = Rows - 1;
        }
        else if (Rows * DefaultRowHeight < Height)
        {
            // When all rows fit, the overlay is shown and an extra totals row is removed.
            tt.Visible = true;
            if (Rows > MyDataTable.Rows.Count + LockTop)
            {
                Rows = MyDataTable.Rows.Count + LockTop;
                FrozenBottomRows = 0;
            }
        }
        if (updatedata)
        {
            foreach (ColCount item in mycount)
            {
                // A definition is used only when its Name matches a shown field ignoring case and
                // also exists as a table column; values go to row FrozenBottomLef, which is 0 on
                // the overlay.
                FlexCol fd = myShowCol.ToList().FirstOrDefault((FlexCol a) => { return a.Field.ToLower() == item.Name.ToLower(); });
                if (fd != null)
                {
                    if (MyDataTable.Columns[item.Name] != null)
                    {
                        int index = myShowCol.ToList().IndexOf(fd) + 1;
                        item.length = fd.Length;
                        tt.Cell(FrozenBottomLef, index).FontBold = true;
                        switch (item.Meth)
                        {
                            case Met.Sum:
                                // With "#,#.####" a total of 1234.5 shows as "1,234.5", and a zero
                                // total shows as an empty cell.
                                string value = string.Format("{0:#,#.####}", MyDataTable.AsEnumerable().Sum(a => a.Field<object>(item.Name).CDecimal()));
                                tt.Cell(FrozenBottomLef, index).Text = value;
                                break;
                            case Met.SumI:
                                tt.Cell(FrozenBottomLef, index).Text = MyDataTable.AsEnumerable().Sum(a => a.Field<object>(item.Name).CInt()).CString();
                                break;
                            case Met.SumD:
                                tt.Cell(FrozenBottomLef, index).Text = MyDataTable.AsEnumerable().Sum(a => a.Field<object>(item.Name).CDouble()).CString();
                                break;
                            case Met.Count:
                                tt.Cell(FrozenBottomLef, index).Text = MyDataTable.Rows.Count.CString();
                                break;
                            case Met.Text:
                                tt.Cell(FrozenBottomLef, index).Text = "合计";
                                break;
                        }
                    }
                }
            }
        }
    }
}

/// <summary>
/// Arguments for ValueChange: the edited cell, the table value before the edit, the field name and
/// the DataRow GetRow found, which can be null.
/// </summary>
public class EveCell : EventArgs
{
    public EveCell(Cell cell, object oldValue, string colname, DataRow row)
    {
        this.cell = cell;
        this.oldvalue = oldValue;
        this.Field = colname;
        this.Row = row;
    }

    public DataRow Row { get; set; }

    private Cell cell;

    private object oldvalue;

    public bool Cancel { get; set; }

    public Cell Cell
    {
        get
        {
            return cell;
        }
    }

    public string Field { get; set; }

    public object OldValue { get { return oldvalue; } }
}

/// <summary>
/// Arguments for RowChange and EnterKeys; OnEnterKey overwrites Next with _MoveNext before
/// EnterKeys handlers run, and RowChange handlers set Next to let Enter move on.
/// </summary>
public class RowCell : EventArgs
{
    public RowCell(DataRow tableRow, Row row, Cell cell)
    {
        this.TableRow = tableRow;
        this.Row = row;
        this.Cell = cell;
    }

    /// <summary>
    /// 是否跳到下一行
    /// </summary>
    public bool Next { get; set; }

    public DataRow TableRow
    {
        get; set;
    }

    public Row Row
    {
        get; set;
    }

    public Cell Cell { get; set; }
}

/// <summary>
/// Totals definition: Name is matched against FlexCol.Field ignoring case and against the table
/// column, Meth picks the aggregate, and CountMy copies the column's Length into length.
/// </summary>
public class ColCount
{
    public int length
    {
        get; set;
    }
    public string Name { get; set; }

    public Met Meth { get; set; }
}
