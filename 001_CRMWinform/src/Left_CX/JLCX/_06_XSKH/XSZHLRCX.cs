/*
 * Lists sales outbound documents with their converted profit in the upper grid and shows the line
 * items of one document in the lower grid. On load the form fills the filter lists, sets up both
 * grids' columns and totals, and hands databin2 to the upper grid as its AutoLoadMX detail loader.
 * The query button writes a stored-procedure call built from the filters into the upper grid's
 * MySql. databin2 reads the selected upper row's "bh" and writes a detail query for that document
 * into the lower grid's MySql.
 */
using FlexCell;
using System;
using System.Windows.Forms;

namespace CRM_Winform.Left_CX.JLCX._06_XSKH
{
    public partial class XSZHLRCX : Form
    {
        public XSZHLRCX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills five of the filter lists once at load; the salesperson list is left out here and
        /// is filled on each drop-down instead.
        /// </summary>
        private void loaddata()
        {
            Expand.BinKF_fk(cmbkf, "Mc", "");
            Expand.BinKF_fd(cmbfd, "Mc", "");
            Expand.Bincmbbm(cmbbm, "Mc", "");
            Expand.Bincmbfd(cmbdw, "Mc", "");
            Expand.Bincmbcklx(cmbcklx, "Mc", "");
        }

        private void databin()
        {
            // The placeholders follow the procedure's parameter order rather than the argument
            // order: for example, {5} (outbound type) goes fourth and {3} (branch) goes seventh.
            // Only the user ID is passed without quotes.
            myFlexCell1.MySql = string.Format(@"
exec Q_TjXsLrCkd;1 {0},'{1}','{2}','{5}','{4}','{7}','{3}','{6}','{8}'

", CommonPara.UserInfo.UserID, Expand.CSqlString(dtrqc), Expand.CSqlString(dtd), Expand.CSqlString(cmbfd), Expand.CSqlString(cmbkf)
               , Expand.CSqlString(cmbcklx), Expand.CSqlString(cmbbm), Expand.CSqlString(cmbdw), Expand.CSqlString(cmbywy));


        }

        private void databin2()
        {
            myFlexCell1.GetSelectionExec(a => {
                // The same document number fills both the CkdT join and the WHERE clause, and each
                // single quote in it is doubled so it stays inside the SQL literal. isnull prefers
                // the product-level location over the category-level one.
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


        private void XSZHLRCX_Load(object sender, EventArgs e)
        {
            Expand.MonthFirst(dtrqc);
            cmbdw.Wldw("客户");
            loaddata();
            // Registers the detail loader before the columns are defined, so the upper grid can
            // call databin2 for its selected row.
            myFlexCell1.AutoLoadMX = databin2;

            Expand.AttributeS(myFlexCell1);
            this.myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = SelectionModeEnum.ByRow;
            // "bh" is marked as the master key; databin2 and the context menu both read this field
            // from the selected row.
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol { Name = "出库单编号", Field = "bh", Keytype = KeyType.Master },
                new FlexCol { Name = "类型", Field = "lx" },
                new FlexCol { Name = "往来单位", Field = "wldw" },
                new FlexCol { Name = "业务部门", Field = "dept" },
                new FlexCol { Name = "经手人", Field = "jsr" },
                new FlexCol { Name = "出库日期", Field = "rqe" },
                new FlexCol { Name = " 扣 ", Field = "fp", CellType = CellTypeEnum.CheckBox },
                new FlexCol { Name = "结算", Field = "js", CellType = CellTypeEnum.CheckBox },
                new FlexCol { Name = "销售额", Field = "jexs" },
                new FlexCol { Name = "折合利润", Field = "jezr" },
                new FlexCol { Name = "折合利润率", Field = "fazr" },
            };
            // Adds a row count plus sums of sales amount and converted profit, shown under the
            // upper grid.
            myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "bh" }, new ColCount { Meth = Met.Sum, Name = "jexs" }, new ColCount { Meth = Met.Sum, Name = "jezr" } }, true);

 
            Expand.AttributeS(myFlexCell2);
            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = SelectionModeEnum.ByRow;
            myFlexCell2.MyShowCol = new FlexCol[]{
                new FlexCol { Name = "商品编码", Field = "cpbh" },
                new FlexCol { Name = "商品名称", Field = "cpmc" },
                new FlexCol { Name = "单位", Field = "jldw" },
                new FlexCol { Name = "销售数", Field = "nc", Length = 0 },
                new FlexCol { Name = "销售价格", Field = "djxs" },
                new FlexCol { Name = "折合利润", Field = "jelz" },
                new FlexCol { Name = " 扣 ", Field = "fp", CellType = CellTypeEnum.CheckBox },
            };
            myFlexCell2.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "cpbh" }, new ColCount { Meth = Met.Sum, Name = "nc" }, new ColCount { Meth = Met.Sum, Name = "jexs" }, new ColCount { Meth = Met.Sum, Name = "jelz" } }, true);



        }

        private void cmbywy_DropDown(object sender, EventArgs e)
        {
            // Reloads the salesperson list each time it opens.
            Expand.BinKF_ywy(cmbywy, "Mc", "");
        }

        private void btnqk_Click(object sender, EventArgs e)
        {
            Expand.ClearText(panel1);
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            databin();

        }

        private void btndw_Click(object sender, EventArgs e)
        {
            CRM_Winform.Common.WlDw f = new CRM_Winform.Common.WlDw();
            // Only the first callback value is used; it becomes the unit box's text.
            f.OnSelect = (a, b, c) =>
            {
                cmbdw.Text = a;
            };
            f.lx = "客户";
            f.ShowDialog();
        }

        private void 查询单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(a =>{
                new CKD2() { bh = Expand.CString(a["bh"], 2) }.ShowDialog();
            }, null);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The form's Text is passed to the export along with the upper grid.
            Expand.ExportExcel(this.myFlexCell1, this.Text);
        }
    }
}
