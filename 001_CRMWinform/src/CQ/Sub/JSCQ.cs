/*
 * Closes the opening-balance phase. Load shows the caller's date in the picker. The button writes
 * qcacc = 1 and the picked date as RqE into Sys, then closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.CQ.Sub
{
    /// <summary>
    /// 结束期初: 期初建账完成, 从所选日期开始日常业务
    /// </summary>
    public partial class JSCQ : Form
    {
        /// <summary>
        /// 期初截止日期
        /// </summary>
        public DateTime date;

        public JSCQ()
        {
            InitializeComponent();
        }

        private void JSCQ_Load(object sender, EventArgs e)
        {
            // Assign date before the form loads, because this copies it into the picker.
            dtrq.Value = date;
        }

        /// <summary>
        /// 标记期初建账完成 (Sys.qcacc), 业务日期为截止日期
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            using (IDbConnection conn = CommonPara.Conn)
            {
                // The statement has no WHERE, so it sets every row of Sys; .Date drops any time of
                // day.
                conn.Execute("update Sys set qcacc = 1, RqE = @RqE", new { RqE = dtrq.Value.Date });
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
