/*
 * Shows one receipt as text. Load looks up the VD_Skd row whose BH equals bh and writes its fields
 * into the label, one per line.
 */
using System;
using System.Windows.Forms;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 收款单查看
    /// </summary>
    public partial class SKDCX : Form
    {
        /// <summary>
        /// 收款单编号
        /// </summary>
        public string bh;

        public SKDCX()
        {
            InitializeComponent();
        }

        private void SKDCX_Load(object sender, EventArgs e)
        {
            // A null bh is sent as an empty string.
            SQLHelp.QueryExecRow("select * from VD_Skd where BH = @BH", new { BH = bh ?? "" }, a =>
            {
                // Only Rq (through Cdate) and JeSk (through CString) are converted; the other
                // fields are formatted as returned.
                labHead.Text = string.Format("单号: {0}\r\n日期: {1}\r\n类型: {2}\r\n往来单位: {3}\r\n收款金额: {4}\r\n收款方式: {5}    账户: {6}\r\n经手人: {7}    说明: {8}",
                    a["BH"], a["Rq"].Cdate(), a["Lx"], a["WlDw"], a["JeSk"].CString(), a["WayPay"], a["BankJc"], a["Jsr"], a["Sm"]);
            });
        }
    }
}
