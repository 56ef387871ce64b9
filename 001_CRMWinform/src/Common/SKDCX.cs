using System.Drawing;
using System.Windows.Forms;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 收款单查看
    /// </summary>
    public class SKDCX : Form
    {
        /// <summary>
        /// 收款单编号
        /// </summary>
        public string bh;
        public Label labHead = new Label { Dock = DockStyle.Fill, Name = "labHead", Padding = new Padding(12) };

        public SKDCX()
        {
            Text = "收款单";
            Size = new Size(520, 260);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(labHead);
            Load += (s, e) => SQLHelp.QueryExecRow("select * from VD_Skd where BH = @BH", new { BH = bh ?? "" }, a =>
            {
                labHead.Text = string.Format("单号: {0}\r\n日期: {1}\r\n类型: {2}\r\n往来单位: {3}\r\n收款金额: {4}\r\n收款方式: {5}    账户: {6}\r\n经手人: {7}    说明: {8}",
                    a["BH"], a["Rq"].Cdate(), a["Lx"], a["WlDw"], a["JeSk"].CString(), a["WayPay"], a["BankJc"], a["Jsr"], a["Sm"]);
            });
        }
    }
}
