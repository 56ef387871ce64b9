using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.CQ.Sub
{
    /// <summary>
    /// 结束期初: 期初建账完成, 从所选日期开始日常业务
    /// </summary>
    public class JSCQ : Form
    {
        /// <summary>
        /// 期初截止日期
        /// </summary>
        public DateTime date;
        public DateTimePicker dtrq = new DateTimePicker { Location = new Point(120, 20), Width = 150, Format = DateTimePickerFormat.Short, Name = "dtrq" };
        public Button btnok = new Button { Text = "结束期初", Location = new Point(120, 60), Width = 100, Name = "btnok" };

        public JSCQ()
        {
            Text = "结束期初业务";
            ClientSize = new Size(320, 105);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "期初截止日期", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(dtrq);
            Controls.Add(btnok);
            Load += (s, e) => dtrq.Value = date;
            btnok.Click += (s, e) =>
            {
                End();
                DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// 标记期初建账完成 (Sys.qcacc), 业务日期为截止日期
        /// </summary>
        public void End()
        {
            using (IDbConnection conn = CommonPara.Conn)
            {
                conn.Execute("update Sys set qcacc = 1, RqE = @RqE", new { RqE = dtrq.Value.Date });
            }
        }
    }
}
