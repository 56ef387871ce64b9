/*
 * Builds a query form for customer outbound documents: filter controls in the top panel feed a
 * stored-procedure call whose results fill the upper grid, and picking a row there loads that
 * document's lines into the lower grid. Combo lists are bound once on load, except the salesperson
 * list, which is re-bound each time it drops down. The query text is assigned to each grid's MySql
 * rather than run here. A context-menu entry opens the selected document in a separate dialog, and
 * the export button writes the upper grid to Excel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CRM_Winform.Common;
using CRM_Winform;

namespace M_XSBB
{
    public partial class XSLRCX : Form
    {
        public XSLRCX()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the filter combos once from the form's Load handler; the unit combo is bound to
        /// the current user's customer list and shows its Jc field.
        /// </summary>
        private void loaddata()
        {
            Expand.BinKF_fk(cmbkf, "Mc", "", null);
            Expand.BinKF_fd(cmbfd, "Mc", "", null);
            Expand.Bincmbbm(cmbbm, "Mc", "", null);
            Expand.Bin(cmbdw, new Look.Other.Oper().KS(CommonPara.UserInfo.UserID, "客户"), "Jc", "", null);
            Expand.Bincmbcklx(cmbcklx, "Mc", "", null);

        }
        private void databin()
        {
            // Placeholder indices do not follow argument order, so the procedure receives: user,
            // date from, date to, outbound type, warehouse, unit, branch, department, salesperson.
            this.myFlexCell1.MySql = string.Format(@"
exec Q_TjXsLrCkd;1 {0},'{1}','{2}','{5}','{4}','{7}','{3}','{6}','{8}'

",
        CommonPara.UserInfo.UserID, Expand.CSqlString(dtrqc), Expand.CSqlString(dtd), Expand.CSqlString(cmbfd), Expand.CSqlString(cmbkf),
        Expand.CSqlString(cmbcklx), Expand.CSqlString(cmbbm), Expand.CSqlString(cmbdw), Expand.CSqlString(cmbywy));

        }
        private void databin2()
        {
            // The first delegate acts on the selected upper-grid row; the second one empties the
            // detail grid instead.
            this.myFlexCell1.GetSelectionExec(new ExecDataRow((a) =>
            {
                // Single quotes in the document number are doubled, so A'1 becomes A''1 inside
                // both literals.
                this.myFlexCell2.MySql = string.Format(@"
Select VD_CkdB.*, isnull(KfCp.Location, KfLb.Location) as Location, CpBm.Gg as CpGg, CpBm.Sm as CpSm
From VD_CkdB
Left Join Bas_CpBm as CpBm on CpBm.CpBH = VD_CkdB.CpBH
Left Join CkdT as CkdT on CkdT.BH =  '{0}'
Left Join Bas_KfLbLocation as KfLb on KfLb.KfID = CkdT.KfID and KfLb.LbID = VD_CkdB.LbID
Left Join Bas_KfCpLocation as KfCp on KfCp.KfID = CkdT.KfID and KfCp.CpBH = VD_CkdB.CpBH 
Where VD_CkdB.BH = '{0}'
Order by VD_CkdB.Num, VD_CkdB.ED

",
                               Convert.ToString(a["bh"]).Replace("'", "''"));
            }), new Clears(() =>
            {
                this.myFlexCell2.Clear();
            }));

        }
        private void XSLRCX_Load(object sender, EventArgs e)
        {
            // Only the start date is adjusted; the end picker keeps its default of today's date.
            Expand.MonthFirst(this.dtrqc);
            cmbdw.Wldw("客户");
            loaddata();
            // Registering databin2 here is what ties the detail grid to the master grid's
            // selection.
            this.myFlexCell1.AutoLoadMX = new ALoad(databin2);
            Expand.AttributeS(this.myFlexCell1);
            this.myFlexCell1.Locked = true;
            this.myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            this.myFlexCell1.MyShowCol = new FlexCol[]{
           new FlexCol{Name = "出库单编号",Field = "bh",Keytype = KeyType.Such},
           new FlexCol{Name = "类型",Field = "lx"},
           new FlexCol{Name = "往来单位",Field = "wldw"},
           new FlexCol{Name = "业务部门",Field = "dept"},
           new FlexCol{Name = "经手人",Field = "jsr"},
           new FlexCol{Name = "出库日期",Field = "rqe"},
           new FlexCol{Name = " 扣 ",Field = "fp",CellType = FlexCell.CellTypeEnum.CheckBox},
           new FlexCol{Name = "结算",Field = "js",CellType = FlexCell.CellTypeEnum.CheckBox},
           new FlexCol{Name = "销售额",Field = "jexs"},
           new FlexCol{Name = "销售成本",Field = "jecb"},
           new FlexCol{Name = "销售利润",Field = "jelr"},
           new FlexCol{Name = "销售利润率",Field = "falr"}
            };
            // Footer totals: a count of document numbers plus sums of sales amount and profit.
            this.myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "bh" }, new ColCount { Meth = Met.Sum, Name = "jexs" }, new ColCount { Meth = Met.Sum, Name = "jelr" } }, true);


            Expand.AttributeS(this.myFlexCell2);
            this.myFlexCell2.Locked = true;
            this.myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            this.myFlexCell2.MyShowCol = new FlexCol[]{
           new FlexCol{Name = "商品编码",Field = "cpbh",},
           new FlexCol{Name = "商品名称",Field = "cpmc"},
           new FlexCol{Name = "单位",Field = "jldw"},
           new FlexCol{Name = "销售数",Field = "nc",Length = 0},
           new FlexCol{Name = "销售价格",Field = "djxs"},
           new FlexCol{Name = "销售成本",Field = "djcb"},
           new FlexCol{Name = "销售利润",Field = "jelr"},
           new FlexCol{Name = " 扣 ",Field = "fp",CellType = FlexCell.CellTypeEnum.CheckBox},
            };
            this.myFlexCell2.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "cpbh" }, new ColCount { Meth = Met.Sum, Name = "nc" }, new ColCount { Meth = Met.Sum, Name = "jexs" }, new ColCount { Meth = Met.Sum, Name = "jelr" } }, true);
        }

        private void cmbywy_DropDown(object sender, EventArgs e)
        {
            // Re-binding on every drop-down means the salesperson list is read fresh each time it
            // opens.
            Expand.BinKF_ywy(cmbywy, "Mc", "", null);
        }

        private void btnqk_Click(object sender, EventArgs e)
        {
            // Resets the filter controls inside panel1, leaving both grids untouched.
            Expand.ClearText(this.panel1);
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            this.databin();
        }

        private void btndw_Click(object sender, EventArgs e)
        {
            new CRM_Winform.Common.WlDw
            {
                // The dialog is modal; only its first callback value is copied into the unit
                // combo.
                OnSelect = new Selects((a, b, c) =>
                {
                    this.cmbdw.Text = a;
                }),
                lx = "客户"
            }.ShowDialog();
        }

        private void 查询单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the selected document's detail dialog; null is passed because there is nothing
            // to clear.
            this.myFlexCell1.GetSelectionExec(new ExecDataRow(a =>
            {
                new CRM_Winform.Left_CX.JLCX.CKD2 { bh = a["bh"].CString(2) }.ShowDialog();
            }), null);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Only the upper grid is exported, named after the form's title.
            Expand.ExportExcel(this.myFlexCell1, this.Text);
        }
    }
}
