using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.W_CNYW
{
    /// <summary>
    /// 付款单: 向往来单位付款
    /// </summary>
    public class FKDFK : Form
    {
        /// <summary>
        /// 付款类型
        /// </summary>
        public string lx = "往来付款";
        private readonly int dwid;
        public Label labDw = new Label { Location = new Point(20, 20), AutoSize = true, Name = "labDw" };
        public TextBox txtje = new TextBox { Location = new Point(100, 55), Width = 160, Name = "txtje" };
        public ComboBox cmbfs = new ComboBox { Location = new Point(100, 90), Width = 160, Name = "cmbfs" };
        public ComboBox cmbbank = new ComboBox { Location = new Point(100, 125), Width = 160, Name = "cmbbank" };
        public TextBox txtsm = new TextBox { Location = new Point(100, 160), Width = 260, Name = "txtsm" };
        public Button btnok = new Button { Text = "保 存", Location = new Point(100, 200), Name = "btnok" };

        public FKDFK(string id)
        {
            dwid = id.CInt();
            Text = "付款单";
            ClientSize = new Size(400, 245);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "付款金额", Location = new Point(20, 58), AutoSize = true });
            Controls.Add(new Label { Text = "付款方式", Location = new Point(20, 93), AutoSize = true });
            Controls.Add(new Label { Text = "付款账户", Location = new Point(20, 128), AutoSize = true });
            Controls.Add(new Label { Text = "说明", Location = new Point(20, 163), AutoSize = true });
            Controls.AddRange(new Control[] { labDw, txtje, cmbfs, cmbbank, txtsm, btnok });
            Load += (s, e) =>
            {
                labDw.Text = "往来单位: " + SQLHelp.GetOne("select Jc from Bas_JxDw where ID = " + dwid).CString();
                cmbfs.Bin("select Mc from Bas_WayPay order by Num", "Mc", "");
                cmbbank.Bin("select ID, Jc from Bas_Bank where TF = 1", "Jc", "", "ID");
            };
            btnok.Click += (s, e) =>
            {
                string msg = Save();
                if (msg != null) MyMessageBox.Show(msg);
                else DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// 保存付款单; 返回拒绝的原因, 成功时返回 null
        /// </summary>
        public string Save()
        {
            decimal je = txtje.Text.CDecimal();
            if (je == 0) return "请输入付款金额";
            using (IDbConnection conn = CommonPara.Conn)
            {
                conn.Execute(@"insert into Fkd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, SysEmp, JeFk, WayPay, BankID, Sm, Cn)
values (@BH, @Lx, @Rq, @DwID, @Bm, @DepID, @EmpID, @SysEmp, @JeFk, @WayPay, @BankID, @Sm, 1)",
                    new
                    {
                        BH = "FK" + OperTable.GetIdentity("Fkd").ToString("000000"), Lx = lx, Rq = DateTime.Today, DwID = dwid,
                        Bm = CommonPara.UserInfo.Store, DepID = CommonPara.UserInfo.DepartmentID, EmpID = CommonPara.UserInfo.UserID,
                        SysEmp = CommonPara.UserInfo.Name, JeFk = je, WayPay = cmbfs.Text, BankID = cmbbank.SelectedValue.CInt(), Sm = txtsm.Text
                    });
            }
            return null;
        }
    }
}
