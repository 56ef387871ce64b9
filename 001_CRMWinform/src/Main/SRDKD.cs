using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.Main
{
    /// <summary>
    /// 收入单开单
    /// </summary>
    public class SRDKD : Form
    {
        /// <summary>
        /// 要修改的收入单 (Srd.ED), 0 为新单
        /// </summary>
        public int binid;
        public CloseMy OnClose;
        public DataOnload MyOnLoad;
        public ComboBox cmblx = new ComboBox { Location = new Point(100, 20), Width = 160, Name = "cmblx" };
        public AutoComboBox cmbwldw = new AutoComboBox { Location = new Point(100, 55), Width = 160, Name = "cmbwldw" };
        public Button button5 = new Button { Text = "单位", Location = new Point(270, 54), Width = 50, Name = "button5" };
        public TextBox txtje = new TextBox { Location = new Point(100, 90), Width = 160, Name = "txtje" };
        public ComboBox cmbywbm = new ComboBox { Location = new Point(100, 125), Width = 160, Name = "cmbywbm" };
        public ComboBox cmbjbr = new ComboBox { Location = new Point(100, 160), Width = 160, Name = "cmbjbr" };
        public TextBox txtsm = new TextBox { Location = new Point(100, 195), Width = 260, Name = "txtsm" };
        public CheckBox checkBox1 = new CheckBox { Text = "出纳确认", Location = new Point(100, 228), Checked = true, Name = "checkBox1" };
        public Button button1 = new Button { Text = "保 存", Location = new Point(100, 260), Name = "button1" };
        public Button button2 = new Button { Text = "取 消", Location = new Point(200, 260), Name = "button2" };

        public SRDKD()
        {
            Text = "收入单";
            ClientSize = new Size(400, 300);
            StartPosition = FormStartPosition.CenterParent;
            string[] labels = { "收入类型", "往来单位", "收入金额", "业务部门", "经办人", "说明" };
            for (int i = 0; i < labels.Length; i++) Controls.Add(new Label { Text = labels[i], Location = new Point(20, 23 + 35 * i), AutoSize = true });
            Controls.AddRange(new Control[] { cmblx, cmbwldw, button5, txtje, cmbywbm, cmbjbr, txtsm, checkBox1, button1, button2 });
            Load += (s, e) =>
            {
                cmblx.Bin("select distinct Lx as Mc from Srd where Lx is not null order by Lx", "Mc", "");
                cmbwldw.Wldw("往来");
                cmbywbm.Bincmbbm("Mc", "", "ID");
                cmbjbr.Bincmbywy("Mc", "", "ID");
                if (binid > 0)
                    SQLHelp.QueryExecRow("select * from VD_Srd where ED = @ED", new { ED = binid }, a =>
                    {
                        cmblx.Text = a["Lx"].CString();
                        cmbwldw.Text = a["WlDw"].CString();
                        txtje.Text = a["JeSr"].CString();
                        cmbywbm.Text = a["Dept"].CString();
                        cmbjbr.Text = a["Jsr"].CString();
                        txtsm.Text = a["Sm"].CString();
                    });
                if (MyOnLoad != null) MyOnLoad(this);
            };
            button5.Click += (s, e) => new CRM_Winform.Common.WlDw { lx = "往来", OnSelect = (a, b, c) => cmbwldw.Text = a }.ShowDialog();
            button2.Click += (s, e) => Close();
            button1.Click += (s, e) =>
            {
                string msg = Save();
                if (msg != null) { MyMessageBox.Show(msg); return; }
                Close();
            };
            FormClosed += (s, e) => { if (OnClose != null) OnClose(); };
        }

        /// <summary>
        /// 保存收入单; 返回拒绝的原因, 成功时返回 null
        /// </summary>
        public string Save()
        {
            if (string.IsNullOrEmpty(cmblx.Text.Trim())) return "请输入收入类型";
            decimal je = txtje.Text.CDecimal();
            if (je == 0) return "请输入收入金额";
            using (IDbConnection conn = CommonPara.Conn)
            {
                object dw = conn.ExecuteScalar("select ID from Bas_JxDw where Jc = @Jc", new { Jc = cmbwldw.Text.Trim() });
                var p = new
                {
                    ED = binid, Lx = cmblx.Text.Trim(), DwID = dw, JeSr = je, DepID = cmbywbm.SelectedValue, EmpID = cmbjbr.SelectedValue,
                    Sm = txtsm.Text, Cn = checkBox1.Checked, Bm = CommonPara.UserInfo.Store, SysEmp = CommonPara.UserInfo.Name, Rq = DateTime.Today,
                    BH = "SR" + OperTable.GetIdentity("Srd").ToString("000000")
                };
                conn.Execute(binid > 0
                    ? "update Srd set Lx = @Lx, DwID = @DwID, JeSr = @JeSr, DepID = @DepID, EmpID = @EmpID, Sm = @Sm, Cn = @Cn, TP = TP + 1 where ED = @ED"
                    : "insert into Srd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, SysEmp, JeSr, Sm, Cn) values (@BH, @Lx, @Rq, @DwID, @Bm, @DepID, @EmpID, @SysEmp, @JeSr, @Sm, @Cn)", p);
            }
            return null;
        }
    }
}
