/*
 * Read-only view of one purchase order, chosen by DataID. Load fills the header label from the row
 * that QueryExecRow's callback receives from Q_JhDdCx, run for the current user and order number.
 * It then locks the grid, sets its seven columns and binds the order lines from VD_JhDdB.
 */
using System;
using System.Windows.Forms;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 进货订单查看
    /// </summary>
    public partial class JHD : Form
    {
        /// <summary>
        /// 订单编号
        /// </summary>
        public string DataID;

        public JHD()
        {
            InitializeComponent();
        }

        private void JHD_Load(object sender, EventArgs e)
        {
            // A null DataID is sent as an empty string, here and in the line query.
            SQLHelp.QueryExecRow("exec Q_JhDdCx;1 @EmpID, @BH", new { EmpID = CommonPara.UserInfo.UserID, BH = DataID ?? "" }, a =>
            {
                labHead.Text = string.Format("订单编号: {0}    日期: {1}    供应商: {2}    库房: {3}\r\n经手人: {4}    说明: {5}", DataID, a["rq"].Cdate(), a["wldw"], a["kf"], a["jsr"], a["sm"]);
            });
            // Locked with row selection keeps the grid view-only.
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Each FlexCol maps a header text to a field of VD_JhDdB; CpBH is marked as the key
            // column.
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol{Name = "商品编码",Field = "CpBH",Keytype = KeyType.Main},
                new FlexCol{Name = "商品名称",Field = "CpMc",Width = 160},
                new FlexCol{Name = "单位",Field = "JlDw"},
                new FlexCol{Name = "订货数",Field = "Nd"},
                new FlexCol{Name = "已到货",Field = "Nr"},
                new FlexCol{Name = "单价",Field = "DjRk"},
                new FlexCol{Name = "金额",Field = "JeDd"},
            };
            // Lines are ordered by Num, then ED.
            myFlexCell1.BinData(SQLHelp.Query("select * from VD_JhDdB where BH = @BH order by Num, ED", new { BH = DataID ?? "" }).Tables[0]);
        }
    }
}
