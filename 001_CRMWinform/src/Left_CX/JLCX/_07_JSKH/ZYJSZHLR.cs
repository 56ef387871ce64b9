/*
 * A form that queries converted profit per department and salesperson for a date range and shows
 * it in a MyFlexCell grid. Loading runs Expand.MonthFirst on the start picker, fills the
 * department combo, and configures the grid's columns and summary rules. The salesperson combo is
 * refilled whenever it opens, using the current dates and department. The 查询 button only sets the
 * grid's MySql to a stored-procedure call, and no other code in this form reads the results.
 */
using CRM_Winform.Properties;
using System;
using System.Windows.Forms;

namespace CRM_Winform.Left_CX.JLCX._07_JSKH
{
    /// <summary>
    /// 职员折合利润查询
    /// </summary>
    public partial class ZYJSZHLR : Form
    {
        public ZYJSZHLR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 载入数据
        /// </summary>
        private void loaddata()
        {
            // Returns each Dept once as Mc, from VD_CkdT rows linked through JsdB to JsdT where Ck
            // = 1, Ok = 1 and JsdT.Rq falls between @P1 and @P2, which string.Format fills from
            // {0} and {1}.
            string sql = @"
            exec sp_executesql N'Select Distinct Dept as Mc
From VD_CkdT as Ckd Inner Join
     JsdB on Ckd.BH = JsdB.DjBH Inner Join
     JsdT on JsdB.tID = JsdT.ED
Where Ckd.Ck = 1
  and JsdT.Ok = 1
  and (JsdT.Rq between @P1 and @P2)

Group by Jsr, Dept

',N'@P1 datetime,@P2 datetime'
,'{0}','{1}'
";

            // Called only from Load, so later date changes do not refresh the department list; Mc
            // is the column Expand.Bin reads.
            Expand.Bin(cmbbm, string.Format(sql, Expand.CSqlString(dtrqc), Expand.CSqlString(dtd)), "Mc");
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void databin()
        {
            // Executes procedure number 1 of the Q_TjJsEmp group with the user ID unquoted and
            // four quoted string arguments.
            string sql = @"
            exec Q_TjJsEmp;1 {0},'{1}','{2}','{3}','{4}'

";
            // Arguments go in this order: user ID, start date (dtrqc), end date (dtd), department
            // text, salesperson text. No query runs here.
            myFlexCell2.MySql = string.Format(sql, CommonPara.UserInfo.UserID, Expand.CSqlString(dtrqc), Expand.CSqlString(dtd), Expand.CSqlString(cmbbm), Expand.CSqlString(cmbywy));
        }

        private void ZYJSZHLR_Load(object sender, EventArgs e)
        {
            // Must come before loaddata so the department query reads the start date as
            // Expand.MonthFirst sets it.
            Expand.MonthFirst(dtrqc);

            loaddata();

            // Locked and SelectionMode are assigned afterwards, so they override anything
            // Expand.AttributeS sets for them.
            Expand.AttributeS(myFlexCell2);
            myFlexCell2.Locked = true;//单元格不允许编辑
            myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;

            // Each Field must match a result column of Q_TjJsEmp;1; Name is the header text.
            myFlexCell2.MyShowCol = new FlexCol[]{new FlexCol(){Name="销售部门",Field="dept",Width=90},
             new FlexCol() { Name = "业务员", Field = "jsr", Width = 110 },

             new FlexCol() { Name = "销售额", Field = "jexs", Width = 110 },
              new FlexCol() { Name = "结算金额", Field = "jejs", Width = 110 },
             new FlexCol() { Name = "销售成本", Field = "jecb", Width = 110 },
             new FlexCol() { Name = "结算销售利润", Field = "jelr", Width = 110 },
             new FlexCol() { Name = "销售利润率", Field = "falr", Width = 110 },
             new FlexCol() { Name = "内部出库", Field = "jenc", Width = 110 },
             new FlexCol() { Name = "内部入库", Field = "jenr", Width = 110 },
             new FlexCol() { Name = "进货科目", Field = "jekm", Width = 110 },
             new FlexCol() { Name = "退货成本差", Field = "jeth", Width = 110 },
             new FlexCol() { Name = "调价损失", Field = "jetax", Width = 110 },
             new FlexCol() { Name = "费用金额", Field = "jefy", Width = 110 },
             new FlexCol() { Name = "收入金额", Field = "jesr", Width = 110 },
             new FlexCol() { Name = "实际总利润", Field = "jela", Width = 110 }
         };

            myFlexCell2.CountMy(new ColCount[]{new ColCount(){Meth=Met.ZJ,Name="dept"},
                new ColCount(){Meth=Met.ZeroHj,Name="jexs"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jejs"},
                new ColCount(){Meth=Met.ZeroHj,Name="jecb"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jelr"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jenc"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jenr"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jekm"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jeth"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jetax"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jefy"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jesr"},
                 new ColCount(){Meth=Met.ZeroHj,Name="jela"}},
                true);

            //调整列宽
            for (int i = 0; i < myFlexCell2.Cols - 1; i++)
            {
                // The bound is the grid's Cols minus one, so MyShowCol needs at least that many
                // entries.
                myFlexCell2.MyShowCol[i].WidthBol = false;
            }
        }

        /// <summary>
        /// 业务员下拉加载
        /// </summary>
        private void cmbywy_DropDown(object sender, EventArgs e)
        {
            // Returns distinct Jsr values from VD_CkdT joined to JsdT on JsdID = ED, with Js = 1,
            // Ck = 1, Rq within the dates and Dept LIKE @P3 (varchar(16)), ordered by name.
            string sql = @"
exec sp_executesql N'Select Distinct CkdT.Jsr as Mc
From VD_CkdT as CkdT, JsdT
Where CkdT.JsdID = JsdT.ED
  and CkdT.Js = 1
  and CkdT.Ck = 1
  and (JsdT.Rq between @P1 and @P2)
  and CkdT.Dept like @P3
Order by CkdT.Jsr
',N'@P1 datetime,@P2 datetime,@P3 varchar(16)'
,'{0}','{1}','{2}'
";

            // Runs on each drop-down, picking up whatever dates and department text are current.
            Expand.Bin(cmbywy, string.Format(sql, Expand.CSqlString(dtrqc), Expand.CSqlString(dtd), Expand.CSqlString(cmbbm)), "Mc");
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void btnqk_Click(object sender, EventArgs e)
        {
            // Clears the inputs in panel1 only; grid contents and MySql are unchanged.
            Expand.ClearText(panel1);
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btncx_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Exports the grid under the form caption.
            Expand.ExportExcel(myFlexCell2, this.Text);
        }


    }
}
