/*
 * A form for querying sales figures and profit by product category. On load it sets the filter
 * controls, fills each dropdown and fixes the grid columns. The query button builds a
 * stored-procedure call from the current filter values and hands it to the grid. Other buttons
 * clear the filter panel or export the grid to Excel.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace CRM_Winform.Left_CX.JLCX._05_XSFX
{
    public partial class YJLR_ADL : Form
    {
        public YJLR_ADL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void databin()
        {
            // The placeholders are not in argument order, so the procedure receives the user ID,
            // the two dates, then cmbcklx, cmbfd, cmbdw, cmbbm and cmbywy. Every value except the
            // user ID is wrapped in single quotes, so reordering arguments or placeholders changes
            // which filter lands in which parameter.
            myFlexCell1.MySql = string.Format(@"  

exec Q_TjXsLrDl;1 {0},'{1}','{2}','{4}','{3}','{6}','{5}','{7}'

            ", CommonPara.UserInfo.UserID, Expand.Cdate(dtrqc.Value), Expand.Cdate(dtd.Value), Expand.CSqlString(cmbfd),
                          Expand.CSqlString(cmbcklx),
                          Expand.CSqlString(cmbbm), Expand.CSqlString(cmbdw), Expand.CSqlString(cmbywy));
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        private void loaddata()
        {
            Expand.BinKF_fd(cmbfd, "Mc", "");
            Expand.BinKF_ywy(cmbywy, "Mc", "");
            Expand.Bin(cmbcklx, @"
Select Mc
From Bac_CkLx
Order by Num, Mc
            ", "Mc", "");
            Expand.Bin(cmbbm, @"
                    Select [ID], [Mc]
From Bas_Dept
Where TF = 1
order by IsNULL(BH, 'zzzz'), Mc
            ", "Mc", "");
            // The customer list depends on the current user's ID, so each user sees their own set
            // of customer short names.
            Expand.Bin(cmbdw, new Look.Other.Oper().KS(CommonPara.UserInfo.UserID, "客户"), "Jc", "");

        }
        private void YJLR_ADL_Load(object sender, EventArgs e)
        {
            cmbdw.Wldw("客户");
            Expand.MonthFirst(dtrqc);
            loaddata();

            Expand.AttributeS(myFlexCell1);

            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            //必需显示的字段:
            myFlexCell1.MyShowCol = new FlexCol[]{
        new FlexCol(){Name="商品大类名称",Field="dl"},
        new FlexCol(){Name="销售数量",Field="n",Length=0},
        new FlexCol(){Name="销售额",Field="jexs"},
        new FlexCol(){Name="业绩成本",Field="jecb"},
        new FlexCol(){Name="业绩利润",Field="jelm"},
        new FlexCol(){Name="业绩利润率",Field="falm"},
             };

            //求合计   
            myFlexCell1.CountMy(new ColCount[]{ 
               new ColCount(){ Meth =Met.Zj, Name="dl"},
               new ColCount(){ Meth =Met.HJ, Name="n"},
               new ColCount(){ Meth =Met.HJ, Name="jexs"},
               new ColCount(){ Meth =Met.HJ, Name="jelm"}
            }, true);


        }


        /// <summary>
        /// 选择单位 
        /// </summary>
        private void btndw_Click(object sender, EventArgs e)
        {
            Common.WlDw f = new Common.WlDw();
            // Only the first value the dialog reports is used, and it is copied into the customer
            // box.
            f.OnSelect += (a, b, c) => { cmbdw.Text = a; };
            f.lx = "客户";
            f.ShowDialog();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btncx_Click(object sender, EventArgs e)
        {
            // No data is fetched until this button is pressed, because loading the form only
            // prepares the filters and grid.
            databin();
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void btnqk_Click(object sender, EventArgs e)
        {
            Expand.ClearText(panel1);
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Expand.ExportExcel(myFlexCell1, this.Text);
        }
    }

}
