/*
 * Reports sales profit by major product category. On load, the form fills its filter combo boxes
 * and sets up a locked, row-selecting grid with summary rows. The query button builds a call to
 * the Q_TjXsLrDl procedure from those filters and hands it to the grid. Clearing resets the filter
 * panel, and export writes the grid to Excel under the form's title.
 */
#region

using System;
using System.Windows.Forms;
using CRM_Winform.Common;
using CRM_Winform.LRF;
using FlexCell;

#endregion

namespace CRM_Winform.Left_CX.JLCX._05_XSFX
{
    public partial class XSLR_ADL : Form
    {
        public XSLR_ADL()
        {
            InitializeComponent();
        }

        #region 查询

        private void databin()
        {
            // The format indices are deliberately out of order against the argument list, so the
            // procedure receives user, start date, end date, outbound type, branch, customer,
            // department, salesperson in that order. Reordering either side changes which filter
            // reaches which parameter.
            myFlexCell1.MySql = string.Format(@"  

exec Q_TjXsLrDl;1 {0},'{1}','{2}','{4}','{3}','{6}','{5}','{7}'

            ", CommonPara.UserInfo.UserID, Expand.Cdate(dtrqc.Value), Expand.Cdate(dtd.Value),
                Expand.CSqlString(cmbfd), Expand.CSqlString(cmbcklx), Expand.CSqlString(cmbbm), Expand.CSqlString(cmbdw),
                Expand.CSqlString(cmbywy));
        }

        #endregion
        #region 加载

        private void loaddata()
        {
            Expand.BinKF_fd(cmbfd, "Mc", "", null); // 分店 
            Expand.BinKF_ywy(cmbywy, "Mc", "", null); // 业务员
            Expand.Bin(cmbcklx, @"
Select Mc
From Bac_CkLx
Order by Num, Mc
            ", "Mc", "", null);

            Expand.Bin(cmbbm, @"
                    Select [ID], [Mc]
From Bas_Dept
Where TF = 1
order by IsNULL(BH, 'zzzz'), Mc
            ", "Mc", "", null);

            // The customer list is built from a query that is given the current user's ID, so the
            // customers offered can differ per user.
            Expand.Bin(cmbdw, new Look.Other.Oper().KS(CommonPara.UserInfo.UserID, "客户"), "Jc", "", null);
        }


        private void XSLR_ADL_Load(object sender, EventArgs e)
        {
            cmbdw.Wldw("客户");
            Expand.MonthFirst(dtrqc);
            loaddata();

            Expand.AttributeS(myFlexCell1); //表格设置
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new[]
            {
                new FlexCol {Name = "商品大类名称", Field = "dl"},
                new FlexCol {Name = "销售数量", Field = "n", Length = 0},
                new FlexCol {Name = "销售额", Field = "jexs"},
                new FlexCol {Name = "销售成本", Field = "jecb"},
                new FlexCol {Name = "销售利润", Field = "jelr"},
                new FlexCol {Name = "销售利润率", Field = "falr"}
            };

            // The summary row sorts on category and totals quantity, sales amount and profit. Cost
            // and margin get no summary entry.
            myFlexCell1.CountMy(new[]
            {
                new ColCount {Meth = Met.Sort, Name = "dl"},
                new ColCount {Meth = Met.Sum, Name = "n"},
                new ColCount {Meth = Met.Sum, Name = "jexs"},
                new ColCount {Meth = Met.Sum, Name = "jelr"}
            }, true);
        }
        #endregion

        private void btndw_Click(object sender, EventArgs e)
        {
            var form = new WlDw
            {
                lx = "客户",
                OnSelect = (a, b, c) =>
                {
                    // Only the first value passed back by the picker is used, written into the
                    // customer box's text.
                    cmbdw.Text = a;
                }
            };
            form.ShowDialog();
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void btnqk_Click(object sender, EventArgs e)
        {
            Expand.ClearText(panel1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Expand.ExportExcel(myFlexCell1, Text);
        }
    }
}
