/*
 * Shows per-department settlement figures with converted profit (jezr, fazr) in a grid, filtered
 * by date range and sales department. Load sets the start date, fills the department combo from
 * settled records, and lays out 15 columns with a count row. The query button sends the user id
 * and the filters to Q_TjJsDept;1 through the grid, and the export button saves the grid to Excel.
 */
using MyExpand;
using System;
using System.Windows.Forms;

namespace CRM_Winform.Left_CX.JLCX._07_JSKH
{
    public partial class BMJSZHLR : Form
    {
        public BMJSZHLR()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The filters are read at click time and formatted into the call text: the user id goes in
        /// bare, and the two dates and the department text go in single-quoted. The method only
        /// assigns this text to MySql.
        /// </summary>
        void databin()
        {
            myFlexCell2.MySql = string.Format(@"
            exec Q_TjJsDept;1 {0},'{1}','{2}','{3}'

", CommonPara.UserInfo.UserID, Expand.CSqlString(dtrqc), Expand.CSqlString(dtd), Expand.CSqlString(cmbbm));
        }
        private void BMJSZHLR_Load(object sender, EventArgs e)
        {
            // This must come before the combo query so that @P1 takes the adjusted start date; dtd
            // keeps whatever value the picker starts with.
            Expand.MonthFirst(dtrqc);
            // Returns one Mc row per Dept that has settled records (Ckd.Ck = 1, JsdT.Ok = 1) dated
            // between the two pickers. The combo is filled once here and is not refreshed when the
            // dates change.
            Expand.Bin(cmbbm, string.Format(@"
exec sp_executesql N'Select Distinct Dept as Mc
From VD_CkdT as Ckd Inner Join
     JsdB on Ckd.BH = JsdB.DjBH Inner Join
     JsdT on JsdB.tID = JsdT.ED
Where Ckd.Ck = 1
  and JsdT.Ok = 1
  and (JsdT.Rq between @P1 and @P2)

Group by Jsr, Dept

',N'@P1 datetime,@P2 datetime','{0}','{1}'
", Expand.CSqlString(dtrqc), Expand.CSqlString(dtd)), "Mc", null, null);
            Expand.AttributeS(myFlexCell2);
            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Only dept carries a Keytype (YesSel); every other column is 110 wide.
            myFlexCell2.MyShowCol = new FlexCol[]
            {
                new FlexCol(){Name="销售部门",Field="dept",Width=100,Keytype=KeyType.YesSel},
                new FlexCol(){Name="销售额",Field="jexs",Width=110},
                new FlexCol(){Name="结算金额",Field="jejs",Width=110},
                new FlexCol(){Name="结算折合利润",Field="jezr",Width=110},
                new FlexCol(){Name="折合利润率",Field="fazr",Width=110},
                new FlexCol(){Name="内部出库",Field="jenc",Width=110},
                new FlexCol(){Name="内部入库",Field="jenr",Width=110},
                new FlexCol(){Name="进货科目",Field="jekm",Width=110},
                new FlexCol(){Name="退货成本差",Field="jeth",Width=110},
                new FlexCol(){Name="调价损失",Field="jetax",Width=110},
                new FlexCol(){Name="直接费用",Field="jefydept",Width=110},
                new FlexCol(){Name="间接费用",Field="jefyemp",Width=110},
                new FlexCol(){Name="直接收入",Field="jesrdept",Width=110},
                new FlexCol(){Name="间接收入",Field="jesremp",Width=110},
                new FlexCol(){Name="实际利润",Field="jela",Width=110},

            };
            // dept gets Met.空值 and the listed amount fields get Met.求和; jecb has an entry but no
            // shown column, and fazr has no entry.
            myFlexCell2.CountMy(new ColCount[]{
                new ColCount(){Meth=Met.空值,Name="dept"},
                new ColCount(){Meth=Met.求和,Name="jexs"},
                new ColCount(){Meth=Met.求和,Name="jejs"},
                new ColCount(){Meth=Met.求和,Name="jecb"},
                new ColCount(){Meth=Met.求和,Name="jezr"},
                new ColCount(){Meth=Met.求和,Name="jenc"},
                new ColCount(){Meth=Met.求和,Name="jenr"},
                new ColCount(){Meth=Met.求和,Name="jekm"},
                new ColCount(){Meth=Met.求和,Name="jeth"},
                new ColCount(){Meth=Met.求和,Name="jetax"},
                new ColCount(){Meth=Met.求和,Name="jefydept"},
                new ColCount(){Meth=Met.求和,Name="jefyemp"},
                new ColCount(){Meth=Met.求和,Name="jesrdept"},
                new ColCount(){Meth=Met.求和,Name="jesremp"},
                new ColCount(){Meth=Met.求和,Name="jela"},
            }, true);
            // Cols - 1 is used as the bound on MyShowCol, so the grid's column count must stay
            // within 15 + 1, or the indexer throws.
            for (int i = 0; i < myFlexCell2.Cols - 1; i++)
            {
                myFlexCell2.MyShowCol[i].WidthBol = false;
            }
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Uses the form's Text, which the designer sets to the class name, as the export
            // title.
            Expand.ExportExcel(myFlexCell2, this.Text);
        }
    }
}
