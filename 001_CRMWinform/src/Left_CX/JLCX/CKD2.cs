/*
 * Shows one outbound document read-only. Header fields from VD_CkdT are formatted into the top
 * label, and the lines from VD_CkdB go into a locked grid with a totals row. The caller sets bh; a
 * null bh is queried as an empty string.
 */
using System;
using System.Windows.Forms;

namespace CRM_Winform.Left_CX.JLCX
{
    /// <summary>
    /// 出库单查看: 单据头与商品明细
    /// </summary>
    public partial class CKD2 : Form
    {
        /// <summary>
        /// 出库单编号
        /// </summary>
        public string bh;

        public CKD2()
        {
            InitializeComponent();
        }

        private void CKD2_Load(object sender, EventArgs e)
        {
            SQLHelp.QueryExecRow("select * from VD_CkdT where BH = @BH", new { BH = bh ?? "" }, a =>
            {
                // The \r\n splits the header onto two label lines. The date goes through Cdate and
                // the amount through CString before formatting.
                labHead.Text = string.Format("单号: {0}    类型: {1}    出库日期: {2}    往来单位: {3}\r\n部门: {4}    经手人: {5}    库房: {6}    金额: {7}",
                    a["BH"], a["Lx"], a["RqE"].Cdate(), a["WlDw"], a["Dept"], a["Jsr"], a["Kf"], a["JeXs"].CString());
            });
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol{Name = "商品编码",Field = "cpbh",Keytype = KeyType.Main},
                new FlexCol{Name = "商品名称",Field = "cpmc",Width = 160},
                new FlexCol{Name = "单位",Field = "jldw"},
                new FlexCol{Name = "数量",Field = "nc"},
                new FlexCol{Name = "单价",Field = "djxs"},
                new FlexCol{Name = "金额",Field = "jexs"},
                new FlexCol{Name = "备注",Field = "sm"},
            };
            // Ordering by Num and then ED keeps the lines in entry order.
            myFlexCell1.BinData(SQLHelp.Query("select * from VD_CkdB where BH = @BH order by Num, ED", new { BH = bh ?? "" }).Tables[0]);
            // Counts the cpbh values and sums nc and jexs. These names refer to the same lowercase
            // fields as the grid columns above.
            myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "cpbh" }, new ColCount { Meth = Met.Sum, Name = "nc" }, new ColCount { Meth = Met.Sum, Name = "jexs" } }, true);
        }
    }
}
