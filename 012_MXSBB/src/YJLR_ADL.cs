/*
 * Shows sales figures (quantity, sales amount, cost, profit, profit rate) grouped by product
 * category for a date range and a set of filters. On load the form fills the filter combo boxes,
 * sets up the read-only grid's columns and column totals, and then runs loaddata. The query button
 * builds a stored-procedure call from the filters into the grid's MySql. Other buttons pick a
 * customer, clear the filter panel or export the grid.
 */
using System;
using System.Windows.Forms;
using CRM_Winform;
using CRM_Winform.Common;
using MyExpand;
using M_XSBB.MOperate;

namespace M_XSBB
{
    public partial class YJLR_ADL : Form
    {
        public YJLR_ADL()
        {
            InitializeComponent();
        }

        //数据库查询
        void databin()
        {
            // Placeholders are not in argument order, so the call passes user ID, start date, end
            // date, then cmbcklx ({4}), cmbfd ({3}), cmbdw ({6}), cmbbm ({5}) and cmbywy ({7}).
            myFlexCell1.MySql = @"  

exec Q_TjXsLrDl;1 {0},'{1}','{2}','{4}','{3}','{6}','{5}','{7}'

            ".f(CommonPara.UserInfo.UserID, dtrqc.Value.Cdate(), dtd.Value.Cdate(), cmbfd.CSqlString(), cmbcklx.CSqlString(), cmbbm.CSqlString(),
            cmbdw.CSqlString(), cmbywy.CSqlString()
            );
        }

        void loaddata()
        {
            cmbfd.BinKF_fd("Mc");
            cmbywy.BinKF_ywy("Mc");
            cmbcklx.Bin(@"
Select Mc
From Bac_CkLx
Order by Num, Mc
            ", "Mc");
            // Only departments with TF = 1 are listed; IsNULL puts departments without BH after
            // numbered ones.
            cmbbm.Bin(@"
                    Select [ID], [Mc]
From Bas_Dept
Where TF = 1
order by IsNULL(BH, 'zzzz'), Mc
            ", "Mc");
            cmbdw.Bin(new Look.Other.Oper().KS(CommonPara.UserInfo.UserID, "客户"), "Jc", "");
            
        }

        private void YJLR_ADL_Load(object sender, EventArgs e)
        {
            cmbdw.Wldw("客户");
            dtrqc.MonthFirst();
            loaddata();
            myFlexCell1.AttributeS();
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[] 
          {
               new FlexCol(){Name="商品大类名称",Field="dl"},
               new FlexCol(){Name="销售数量",Field="n",Length=0},
               new FlexCol(){Name="销售额",Field="jexs"},
               new FlexCol(){Name="业绩成本",Field="jecb"},
               new FlexCol(){Name="业绩利润",Field="jelm"},
               new FlexCol(){Name="业绩利润率",Field="falm"},
          };


            // Category gets the 合计 method, n, jexs and jelm use 自动, while jecb and falm get no
            // total.
            myFlexCell1.CountMy(new ColCount[] 
          {
               new ColCount(){Meth=Met.合计,Name="dl"},
               new ColCount(){Meth=Met.自动,Name="n"},
               new ColCount(){Meth=Met.自动,Name="jexs"},
               new ColCount(){Meth=Met.自动,Name="jelm"}
          },true);
        }

        private void btndw_Click(object sender, EventArgs e)
        {
            new CRM_Winform.Common.WlDw()
            {
                // Only the first callback argument is used; b and c are ignored.
                OnSelect = (a, b, c) =>
                {
                    cmbdw.Text = a;
                },
                lx = "客户",
            }.ShowDialog();
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void btnqk_Click(object sender, EventArgs e)
        {
            panel1.ClearText();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            myFlexCell1.ExportExcel(this.Text);
        }

    }
}
