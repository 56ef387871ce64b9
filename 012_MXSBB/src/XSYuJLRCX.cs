/*
 * Lists outbound documents from a stored procedure filtered by the panel controls, and shows the
 * line items of the selected document in a second grid. The Load handler fills the filter combos
 * and sets up both grids' columns and footer totals. It also registers databin2 as the AutoLoadMX
 * callback of myFlexCell1, the document grid, so the detail query is built from that grid's
 * selected row. The query button calls databin, export writes the detail grid myFlexCell2, and the
 * context menu opens the selected document in its own dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace M_XSBB
{
    public partial class XSYuJLRCX : Form
    {
        public XSYuJLRCX()
        {
            InitializeComponent();
        }
        //数据绑定
        private void databin()
        {
            // The placeholders are deliberately out of argument order, so the procedure gets its
            // values in this order: user ID, start date (dtrqc), end date (dtd), outbound type
            // (cmbcklx), warehouse (cmbkf), unit (cmbdw), branch (cmbfd), department (cmbbm),
            // salesman (cmbywy). Reordering the arguments without adjusting the indices would
            // shift the filters.
            myFlexCell1.MySql =string.Format( @"
exec Q_TjXsLrCkd;1 {0},'{1}','{2}','{5}','{4}','{7}','{3}','{6}','{8}'

", CommonPara.UserInfo.UserID, Expand.CSqlString(dtrqc), Expand.CSqlString(dtd), Expand.CSqlString(cmbfd),
Expand.CSqlString(cmbkf), Expand.CSqlString(cmbcklx), Expand.CSqlString(cmbbm), Expand.CSqlString(cmbdw), Expand.CSqlString(cmbywy));

        }

        //数据绑定
        private void databin2()
        {
            // The second callback empties myFlexCell2. The selected row's bh has each single quote
            // doubled, so O'1 becomes O''1, and the value is used twice. It joins CkdT to find the
            // document's warehouse, and it filters VD_CkdB lines. Location takes the
            // product-specific location first and falls back to the category location through
            // isnull.
            myFlexCell1.GetSelectionExec(a =>
            {
                myFlexCell2.MySql = string.Format(@"
Select VD_CkdB.*, isnull(KfCp.Location, KfLb.Location) as Location, CpBm.Gg as CpGg, CpBm.Sm as CpSm
From VD_CkdB
Left Join Bas_CpBm as CpBm on CpBm.CpBH = VD_CkdB.CpBH
Left Join CkdT as CkdT on CkdT.BH =  '{0}'
Left Join Bas_KfLbLocation as KfLb on KfLb.KfID = CkdT.KfID and KfLb.LbID = VD_CkdB.LbID
Left Join Bas_KfCpLocation as KfCp on KfCp.KfID = CkdT.KfID and KfCp.CpBH = VD_CkdB.CpBH 
Where VD_CkdB.BH = '{0}'
Order by VD_CkdB.Num, VD_CkdB.ED

", Convert.ToString(a["bh"]).Replace("'", "''"));
            }, () => { myFlexCell2.Clear(); });
        }

        private void XSYuJLRCX_Load(object sender, EventArgs e)
        {
            Expand.BinKF_fk(cmbkf, "Mc");
            Expand.BinKF_fd(cmbfd, "Mc");
            Expand.MonthFirst(dtrqc);
            //往来单位
            cmbdw.Wldw("客户");
           
            #region 出库单
            // Links the document grid to its detail loader, which builds the line-item query for
            // myFlexCell2.
            myFlexCell1.AutoLoadMX = new ALoad(databin2);
            Expand.AttributeS(myFlexCell1);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            //出库单
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol(){Name="出库单编号",Field="bh",Keytype=KeyType.Number},
                new FlexCol(){Name="类型",Field="lx"},
                 new FlexCol(){Name="往来单位",Field="wldw"},
                new FlexCol(){Name="业务部门",Field="dept"},
                new FlexCol(){Name="经手人",Field="jsr"},
                
                new FlexCol(){Name="出库日期",Field="rqe"},

                new FlexCol(){Name=" 扣 ",Field="fp"},
                new FlexCol(){Name=" 结 ",Field="js"},
                new FlexCol(){Name="销售额",Field="jexs"},
                new FlexCol(){Name="预计成本",Field="jecp"},
                new FlexCol(){Name="预计利润",Field="jelp"},
                  new FlexCol(){Name="利润率",Field="falp"},
                
            };
            // The document grid's footer counts bh and sums the sales amount (jexs) and the profit
            // (jelp).
            myFlexCell1.CountMy(new ColCount[] { 
                new ColCount(){Meth=Met.Count,Name="bh"}, 
                new ColCount(){Meth=Met.Sum,Name="jexs"},
                 new ColCount(){Meth=Met.Sum,Name="jelp"}
            }, true);
            #endregion

            #region 出库单二级
            Expand.AttributeS(myFlexCell2);
            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            //出库单
            myFlexCell2.MyShowCol = new FlexCol[]{
                 new FlexCol(){Name="商品编码",Field="cpbh"},
                new FlexCol(){Name="商品名称",Field="cpmc"},
                new FlexCol(){Name="单位",Field="jldw"},
                new FlexCol(){Name="销售数",Field="nc",Length=0},
                new FlexCol(){Name="销售价格",Field="djxs"},
                new FlexCol(){Name="预计成本",Field="djcp"},
                new FlexCol(){Name="预计利润",Field="jelp"},

                new FlexCol(){Name=" 扣 ",Field="fp"},
                
            };
            // The detail grid's footer counts cpbh and sums nc, jexs and jelp.
            myFlexCell2.CountMy(new ColCount[] { 
                new ColCount(){Meth=Met.Count,Name="cpbh"}, 
                new ColCount(){Meth=Met.Sum,Name="nc"},
                  new ColCount(){Meth=Met.Sum,Name="jexs"},
                new ColCount(){Meth=Met.Sum,Name="jelp"}
            }, true);
            #endregion

        }

        private void btncx_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void btndw_Click(object sender, EventArgs e)
        {
            // Only the dialog's first callback argument is used, and it is written into cmbdw. lx
            // uses the same "客户" value as the Wldw binding at load.
            new CRM_Winform.Common.WlDw() { OnSelect = (a, b, c) => { cmbdw.Text = a; }, lx = "客户" }.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Exports the line items in myFlexCell2, not the document list, and passes the form's
            // Text as the title.
            Expand.ExportExcel(myFlexCell2, Text);
        }

        private void cmbywy_DropDown(object sender, EventArgs e)
        {
            // The salesman list is rebound each time the dropdown opens, not once at load.
            Expand.BinKF_ywy(cmbywy, "Mc");
        }

        private void 查询单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(a =>
            {
                // Opens the selected document's bh in a modal CKD2 dialog.
                new CRM_Winform.Left_CX.JLCX.CKD2() { bh = Expand.CString(a["bh"]) }.ShowDialog();
            });
        }
    }
}
