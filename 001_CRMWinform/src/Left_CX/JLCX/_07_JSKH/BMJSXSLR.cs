/*
 * Department sales-profit report form. On load it sets the start-date picker, fills the department
 * drop-down from a query over VD_CkdT, JsdB and JsdT within the picked dates, and defines the
 * grid's sixteen columns and their count and sum totals. 查询, also the form's Enter key through
 * AcceptButton, gives the grid a Q_TjJsDept;1 call built from the user, the two dates and the
 * department. 导出 exports the grid.
 */
using MyUp;
using System;
using System.Windows.Forms;

namespace CRM_Winform.Left_CX.JLCX._07_JSKH
{
    public partial class BMJSXSLR : Form
    {
        public BMJSXSLR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only assigns query text to the grid's MySql and sets up no columns or totals, so it
        /// relies on the Load handler having run first. Arguments are positional: user ID unquoted,
        /// then start date, end date and department text quoted.
        /// </summary>
        private void databin()
        {
            this.myFlexCell2.MySql = string.Format(@"
            exec Q_TjJsDept;1 {0},'{1}','{2}','{3}'

", CommonPara.UserInfo.UserID, Expand.CSqlString(this.dtrqc), Expand.CSqlString(this.dtd), Expand.CSqlString(this.cmbbm));

        }

        private void BMJSXSLR_Load(object sender, EventArgs e)
        {
            // The department list is built once, from the picker values at load time: dtrqc as
            // left by MonthFirst and dtd at its initial value. Changing the dates later does not
            // refill it. Distinct Dept values come back as column Mc, the field name passed to
            // Bin.
            Expand.MonthFirst(this.dtrqc); Expand.Bin(this.cmbbm, string.Format(@"
exec sp_executesql N'Select Distinct Dept as Mc
From VD_CkdT as Ckd Inner Join
     JsdB on Ckd.BH = JsdB.DjBH Inner Join
     JsdT on JsdB.tID = JsdT.ED
Where Ckd.Ck = 1
  and JsdT.Ok = 1
  and (JsdT.Rq between @P1 and @P2)

Group by Jsr, Dept

',N'@P1 datetime,@P2 datetime','{0}','{1}'
", Expand.CSqlString(this.dtrqc), Expand.CSqlString(this.dtd)), "Mc", null, null);


            Expand.AttributeS(this.myFlexCell2);
            this.myFlexCell2.Locked = true;
            // Field names must match the columns returned by Q_TjJsDept. The totals below count
            // dept and sum the money columns but leave out jecb and falr, so the profit-rate
            // column is never added up.
            this.myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.flexSelectionByRow; this.myFlexCell2.MyShowCol = new FlexCol[] { new FlexCol{ Name = "销售部门", Field="dept", Width = 100, Keytype = KeyType.D, }, 
        
            new FlexCol{ Name = "销售额", Field = "jexs", Width = 110, }, 
            new FlexCol{ Name = "结算金额", Field = "jejs", Width = 110, }, 
            new FlexCol{ Name = "销售成本", Field = "jecb", Width = 110, }, 
            new FlexCol{ Name = "结算销售利润", Field = "jelr", Width = 110, }, 
            new FlexCol{ Name = "销售利润率", Field = "falr", Width = 110, }, 
            new FlexCol{ Name = "内部出库", Field = "jenc", Width = 110, }, 
            new FlexCol{ Name = "内部入库", Field = "jenr", Width = 110, }, 
            new FlexCol{ Name = "进货科目", Field = "jekm", Width = 110, }, 
            new FlexCol{ Name = "退货成本差", Field = "jeth", Width = 110, }, 
            new FlexCol{ Name = "调价损失", Field = "jetax", Width = 110, }, 
            new FlexCol{ Name = "直接费用", Field = "jefydept", Width = 110, }, 
            new FlexCol{ Name = "间接费用", Field = "jefyemp", Width = 110, }, 
            new FlexCol{ Name = "直接收入", Field = "jesrdept", Width = 110, }, 
            new FlexCol{ Name = "间接收入", Field = "jesremp", Width = 110, }, 
            new FlexCol{ Name = "实际利润", Field = "jela", Width = 110, }, 
            
            };
            //触发统计
            this.myFlexCell2.CountMy(new ColCount[] { 
                new ColCount{ Meth = Met.Count, Name = "dept"},
  new ColCount{ Meth = Met.Sum, Name = "jexs"},
  new ColCount{ Meth = Met.Sum, Name = "jejs"},
  new ColCount{ Meth = Met.Sum, Name = "jelr"},
  new ColCount{ Meth = Met.Sum, Name = "jenc"},
  new ColCount{ Meth = Met.Sum, Name = "jenr"},
  new ColCount{ Meth = Met.Sum, Name = "jekm"},
  new ColCount{ Meth = Met.Sum, Name = "jeth"},
  new ColCount{ Meth = Met.Sum, Name = "jetax"},
  new ColCount{ Meth = Met.Sum, Name = "jefydept"},
  new ColCount{ Meth = Met.Sum, Name = "jefyemp"},
  new ColCount{ Meth = Met.Sum, Name = "jesrdept"},
  new ColCount{ Meth = Met.Sum, Name = "jesremp"},
  new ColCount{ Meth = Met.Sum, Name = "jela"},

            }, true);


            // i runs from 0 to Cols-2, so MyShowCol must hold at least Cols-1 entries or the index
            // throws.
            for (int i = 0; i < this.myFlexCell2.Cols - 1; i++)
            {

                this.myFlexCell2.MyShowCol[i].WidthBol = false;


            }

        }

        private void btncx_Click(object sender, EventArgs e)
        {
            this.databin();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The form caption is passed along with the grid as the export's name.
            Expand.ExportExcel(this.myFlexCell2, this.Text);
        }
    }
}
