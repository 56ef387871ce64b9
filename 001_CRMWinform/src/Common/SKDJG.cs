/*
 * Lists outstanding delivery records that are past their payment date, filtered by a customer-name
 * pattern and a minimum number of overdue days. On load the form sets up the grid's columns and
 * totals, seeds the day box from Days and the name box from Wldw, and then calls databin. databin
 * builds one of three sp_executesql batches according to the user's permission and department,
 * then either closes the form or hands the batch to the grid. The query button reruns databin, and
 * the select button fills the name box from a picker.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CRM_Winform.Common
{
    public partial class SKDJG : Form
    {
        /// <summary>
        /// Read only on load, to fill the day box. databin parses the box, so edits made after
        /// opening take effect through the box, not through this field.
        /// </summary>
        public int Days;                    //决定是否过期
        private string _Wldw = "";
        /// <summary>
        /// When true and the query finds no rows, databin closes the form with DialogResult.OK
        /// instead of showing it.
        /// </summary>
        public bool checks;                 //决定是否显示窗体
        /// <summary>
        /// The batch last built by databin. It is first counted and then assigned to the grid.
        /// </summary>
        private string tsql;
        public SKDJG()
        {
            InitializeComponent();
            // The form stays hidden until databin takes the display path.
            Visible = false;
        }

        /// <summary>
        /// A null or empty value reads back as "%", the SQL LIKE wildcard. For example, with _Wldw
        /// = "" the getter returns "%", so the name box starts as "%" and matches every customer.
        /// </summary>
        public string Wldw
        {
            get
            {
                if (!string.IsNullOrEmpty(_Wldw))
                {
                    return _Wldw;
                }
                return "%";
            }
            set { _Wldw = value; }
        }

        private void SKDJG_Load(object sender, EventArgs e)
        {
            cmbxkh.Wldw("客户");
            Expand.AttributeS(myFlexCell1);
            // Fills the box that databin parses for the @P1 threshold.
            txtccts.Text = Expand.CString(Days, 2);
            cmbxkh.Text = Wldw;

            //表格显示
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]
            {
                new FlexCol { Name = "超期天数", Field = "nday", Width = 75 },
                new FlexCol { Name = "截止付款期", Field = "rq", Width = 90 },
                new FlexCol { Name = "出库日期", Field = "rqn", Width = 75 },
                new FlexCol { Name = "单据编号", Field = "bh", Width = 85, Keytype = KeyType.Bill },
                new FlexCol { Name = "单位类型", Field = "lx", Width = 80 },
                new FlexCol { Name = "往来单位", Field = "wldw", Width = 110 },
                new FlexCol { Name = "销售金额", Field = "jexs", Width = 110 },
                new FlexCol { Name = "未结金额", Field = "jewj", Width = 110 },
                new FlexCol { Name = " 扣 ", Field = "fp", CellType = FlexCell.CellTypeEnum.CheckBox, Width = 48 },
                new FlexCol { Name = "说明", Field = "sm", Width = 200 }
            };
            // Adds totals that take the maximum of nday and the sums of jexs and jewj.
            myFlexCell1.CountMy(
                new[]
                {
                    new ColCount { Meth = Met.Max, Name = "nday" },
                    new ColCount { Meth = Met.Same, Name = "bh" },
                    new ColCount { Meth = Met.Sum, Name = "jexs" },
                    new ColCount { Meth = Met.Sum, Name = "jewj" }
                }, true);

            // Loads data once on open; later loads come from the query button.
            databin();
        }

        private void databin()
        {

            #region                                             拼接查询语句

            // Stores the box text, but the batch itself takes the name pattern from cmbxkh through
            // Expand.CSqlString.
            Wldw = cmbxkh.Text;
            int day;
            // If the text is not a number, TryParse leaves day at 0, so every record already at or
            // past its due date is included.
            int.TryParse(txtccts.Text, out day);
            // With DeptManXs permission, the two listed departments see every record, and other
            // departments see only their own department ID. Without it, rows are limited to the
            // employee whose name matches the user's name.
            if (CommonPara.UserP("DeptManXs"))
            {
                if (CommonPara.UserInfo.Department == "总经理办公室" || CommonPara.UserInfo.Department == "财务部")
                {
                    // Nday counts days from the due date to the system date RqE read from Sys. The
                    // due date is CkdT.RqM if set, otherwise the record's RqE plus the customer's
                    // Qday. Example: RqE on day 0, Qday 30, RqM null and system day 40 give Nday
                    // 10, which passes @Day 7. The Tdw join keeps only customers whose open,
                    // delivered JeXs sums to a nonzero total. Inside the N'...' literal, ''''
                    // becomes an empty string.
                    tsql = string.Format(@"exec sp_executesql N'Declare @RqE DateTime
                    Declare @WlDw varchar(32)
                    Declare @Day int
                    Set @Day =@P1
                    Set @WlDw = @P2
                    Select @RqE = RqE
                    From Sys
                    Select CkdT.BH, CkdT.Lx, Dept.Mc as Dept, JxDw.Jc as WlDw, JxDw.Qday, Emp.Mc as Jsr, CkdT.Rq, CkdT.RqE, CkdT.RqP, CkdT.RqM, CkdT.Fp
                    , datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) as Nday
                    , CkdT.JeXs, CkdT.JeJs, IsNull(CkdT.JeXs,0) - ISNULL(CkdT.JeJs, 0) as JeWj, CkdT.Sm
                    From CkdT WITH(NOLOCK)
                    Inner Join Bas_JxDw as JxDw WITH(NOLOCK) ON CkdT.DwID = JxDw.[ID] 
                    INNER JOIN Bas_Dept as Dept WITH(NOLOCK) ON CkdT.DepID = Dept.[ID] 
                    INNER JOIN Bas_Emp as Emp WITH(NOLOCK) ON CkdT.EmpID = Emp.[ID]
                    INNER JOIN (select dwid  from ckdt as a where a.Js = 0 and a.Ck = 1  group by a.DwID having  sum(a.JeXs)<>0 ) Tdw on tdw.dwid = CkdT.DwID
                    Where CkdT.Ck = 1
                    and CkdT.Js = 0
                    and IsNULL(CkdT.JeXs, 0) <> 0
                    and IsNULL(JxDw.Ysk,0) <> 0
                    and IsNULL(JxDw.Jc,'''') like @WlDw  
                    and datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) >= @Day
                    Order by datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) desc
                    ',N'@P1 int,@P2 varchar(32)',{0},'{1}'", day, Expand.CSqlString(cmbxkh));
                }
                else
                {
                    // Same batch as above, plus a match of Dept.[ID] against the user's
                    // DepartmentID passed as @P3.
                    tsql = string.Format(@"exec sp_executesql N'Declare @RqE DateTime
                    Declare @WlDw varchar(32)
                    Declare @Day int
                    Set @Day =@P1
                    Set @WlDw = @P2
                    Select @RqE = RqE
                    From Sys
                    Select CkdT.BH, CkdT.Lx, Dept.Mc as Dept, JxDw.Jc as WlDw, JxDw.Qday, Emp.Mc as Jsr, CkdT.Rq, CkdT.RqE, CkdT.RqP, CkdT.RqM, CkdT.Fp
                    , datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) as Nday
                    , CkdT.JeXs, CkdT.JeJs, IsNull(CkdT.JeXs,0) - ISNULL(CkdT.JeJs, 0) as JeWj, CkdT.Sm
                    From CkdT WITH(NOLOCK)
                    Inner Join Bas_JxDw as JxDw WITH(NOLOCK) ON CkdT.DwID = JxDw.[ID] 
                    INNER JOIN Bas_Dept as Dept WITH(NOLOCK) ON CkdT.DepID = Dept.[ID] 
                    INNER JOIN Bas_Emp as Emp WITH(NOLOCK) ON CkdT.EmpID = Emp.[ID]
                    INNER JOIN (select dwid  from ckdt as a where a.Js = 0 and a.Ck = 1  group by a.DwID having  sum(a.JeXs)<>0 ) Tdw on tdw.dwid = CkdT.DwID
                    Where CkdT.Ck = 1
                    and CkdT.Js = 0
                    and IsNULL(CkdT.JeXs, 0) <> 0
                    and IsNULL(JxDw.Ysk,0) <> 0
                    and IsNULL(Dept.[ID] ,0) = @P3
                    and IsNULL(JxDw.Jc,'''') like @WlDw  
                    and datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) >= @Day
                    Order by datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) desc
                    ',N'@P1 int,@P2 varchar(32),@P3 int',{0},'{1}','{2}'", day, 
                     Expand.CSqlString(cmbxkh),CommonPara.UserInfo.DepartmentID);
                }
            }
            else
            {
                // @P3 is the user's name. Appending "" turns a null name into an empty string, and
                // Replace doubles quotes so the name stays inside its quoted argument.
                tsql = string.Format(@"exec sp_executesql N'Declare @RqE DateTime
                    Declare @WlDw varchar(32)
                    Declare @Day int
                    Set @Day =@P1
                    Set @WlDw = @P2
                    Select @RqE = RqE
                    From Sys
                    Select CkdT.BH, CkdT.Lx, Dept.Mc as Dept, JxDw.Jc as WlDw, JxDw.Qday, Emp.Mc as Jsr, CkdT.Rq, CkdT.RqE, CkdT.RqP, CkdT.RqM, CkdT.Fp
                    , datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) as Nday
                    , CkdT.JeXs, CkdT.JeJs, IsNull(CkdT.JeXs,0) - ISNULL(CkdT.JeJs, 0) as JeWj, CkdT.Sm
                    From CkdT WITH(NOLOCK)
                    Inner Join Bas_JxDw as JxDw WITH(NOLOCK) ON CkdT.DwID = JxDw.[ID] 
                    INNER JOIN Bas_Dept as Dept WITH(NOLOCK) ON CkdT.DepID = Dept.[ID] 
                    INNER JOIN Bas_Emp as Emp WITH(NOLOCK) ON CkdT.EmpID = Emp.[ID]
                    INNER JOIN (select dwid  from ckdt as a where a.Js = 0 and a.Ck = 1  group by a.DwID having  sum(a.JeXs)<>0 ) Tdw on tdw.dwid = CkdT.DwID
                    Where CkdT.Ck = 1
                    and CkdT.Js = 0
                    and IsNULL(CkdT.JeXs, 0) <> 0
                    and IsNULL(JxDw.Ysk,0) <> 0
                    and IsNULL(Emp.Mc,'''') like @P3
                    and IsNULL(JxDw.Jc,'''') like @WlDw  
                    and datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) >= @Day
                    Order by datediff(day, IsNULL(CkdT.RqM, dateadd(day, IsNULL(JxDw.Qday, 0), CkdT.RqE)), @RqE) desc
                    ',N'@P1 int,@P2 varchar(32),@P3 varchar(255)',{0},'{1}','{2}'", day, 
                     Expand.CSqlString(cmbxkh),(CommonPara.UserInfo.Name + "").Replace("'", "''"));
            }
            #endregion                                           拼接查询语句 结束

            // Runs the same batch to count rows. The early return skips showing the form and
            // assigning the grid's query.
            if (SQLHelp.Count(tsql) == 0 && checks)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // The form is shown and the grid is given the batch when rows exist or checks is
            // false.
            Visible = true;
            myFlexCell1.MySql = tsql;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The designer also makes this the CancelButton with DialogResult.Cancel, so Escape or
            // a click returns Cancel, which differs from databin's OK.
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Rebuilds the batch from the current name box and day box.
            databin();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The picker callback passes three values, and only the first is written to the name
            // box, where the next query reads it.
            var wldw = new WlDw
            {
                OnSelect = new Selects((a, b, c) =>
                {
                    cmbxkh.Text = a;
                })
            };
            wldw.ShowDialog();
        }
    }
}
