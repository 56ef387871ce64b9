/*
 * Creates or edits an income record. Load fills the lookup combos, copies the VD_Srd row into the
 * controls when binid > 0, and then calls MyOnLoad. Saving requires a type and a non-zero amount.
 * It looks up the partner's ID in Bas_JxDw by short name, then either updates the row by ED or
 * inserts a new row with an "SR" number. OnClose runs from FormClosed, so it fires after saving,
 * after cancelling, and when the window is closed any other way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.Main
{
    /// <summary>
    /// 收入单开单
    /// </summary>
    public partial class SRDKD : Form
    {
        /// <summary>
        /// 要修改的收入单 (Srd.ED), 0 为新单
        /// </summary>
        public int binid;
        public CloseMy OnClose;
        public DataOnload MyOnLoad;

        public SRDKD()
        {
            InitializeComponent();
        }

        private void SRDKD_Load(object sender, EventArgs e)
        {
            // The type choices are the distinct existing Lx values.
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
                    // On edit, department and handler are chosen by display text, but saving reads
                    // SelectedValue (the ID).
                    cmbywbm.Text = a["Dept"].CString();
                    cmbjbr.Text = a["Jsr"].CString();
                    txtsm.Text = a["Sm"].CString();
                });
            // Runs after the existing record is loaded, so the caller's changes override the
            // loaded values.
            if (MyOnLoad != null) MyOnLoad(this);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The first argument the picker passes to OnSelect becomes the partner text.
            new CRM_Winform.Common.WlDw { lx = "往来", OnSelect = (a, b, c) => cmbwldw.Text = a }.ShowDialog();
        }

        /// <summary>
        /// 保存收入单后关闭
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmblx.Text.Trim()))
            {
                MyMessageBox.Show("请输入收入类型");
                return;
            }
            decimal je = txtje.Text.CDecimal();
            // Only zero is rejected, so negative amounts are saved.
            if (je == 0)
            {
                MyMessageBox.Show("请输入收入金额");
                return;
            }
            using (IDbConnection conn = CommonPara.Conn)
            {
                // When no partner has that short name, dw is null and DwID is written as NULL.
                object dw = conn.ExecuteScalar("select ID from Bas_JxDw where Jc = @Jc", new { Jc = cmbwldw.Text.Trim() });
                // Rq, Bm and SysEmp come from today's date and the logged-in user. Only the insert
                // statement uses them and BH.
                var p = new
                {
                    ED = binid, Lx = cmblx.Text.Trim(), DwID = dw, JeSr = je, DepID = cmbywbm.SelectedValue, EmpID = cmbjbr.SelectedValue,
                    Sm = txtsm.Text, Cn = checkBox1.Checked, Bm = CommonPara.UserInfo.Store, SysEmp = CommonPara.UserInfo.Name, Rq = DateTime.Today,
                    BH = "SR" + OperTable.GetIdentity("Srd").ToString("000000")
                };
                // The update keeps the number, date, store and creator, and increments TP by 1.
                conn.Execute(binid > 0
                    ? "update Srd set Lx = @Lx, DwID = @DwID, JeSr = @JeSr, DepID = @DepID, EmpID = @EmpID, Sm = @Sm, Cn = @Cn, TP = TP + 1 where ED = @ED"
                    : "insert into Srd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, SysEmp, JeSr, Sm, Cn) values (@BH, @Lx, @Rq, @DwID, @Bm, @DepID, @EmpID, @SysEmp, @JeSr, @Sm, @Cn)", p);
            }
            // Closing raises FormClosed, which calls OnClose.
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SRDKD_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (OnClose != null) OnClose();
        }
    }
}
