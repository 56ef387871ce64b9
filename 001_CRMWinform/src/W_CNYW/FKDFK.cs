/*
 * Dialog that records a payment to one trading unit: the constructor parses the unit id, Load
 * fills the unit name label and the payment-way and bank combo boxes from the database, and the
 * save button inserts one Fkd row and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.W_CNYW
{
    /// <summary>
    /// 付款单: 向往来单位付款
    /// </summary>
    public partial class FKDFK : Form
    {
        /// <summary>
        /// 付款类型
        /// </summary>
        public string lx = "往来付款";
        private readonly int dwid;

        public FKDFK(string id)
        {
            InitializeComponent();
            // The parsed id is used both for the name lookup and as DwID of the saved row.
            dwid = id.CInt();
        }

        private void FKDFK_Load(object sender, EventArgs e)
        {
            SQLHelp.QueryExecRow("select Jc from Bas_JxDw where ID = @ID", new { ID = dwid }, a => labDw.Text = "往来单位: " + a["Jc"].CString());
            cmbfs.Bin("select Mc from Bas_WayPay order by Num", "Mc", "");
            cmbbank.Bin("select ID, Jc from Bas_Bank where TF = 1", "Jc", "", "ID");
        }

        /// <summary>
        /// 保存付款单
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            decimal je = txtje.Text.CDecimal();
            // An amount of 0 stops the save and leaves the dialog open.
            if (je == 0)
            {
                MyMessageBox.Show("请输入付款金额");
                return;
            }
            using (IDbConnection conn = CommonPara.Conn)
            {
                // The number is "FK" plus GetIdentity("Fkd") padded to six digits, e.g. 42 gives
                // FK000042; Cn is fixed at 1, which FKJSDRR's query requires before a payment is
                // listed for settlement.
                conn.Execute(@"insert into Fkd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, SysEmp, JeFk, WayPay, BankID, Sm, Cn)
values (@BH, @Lx, @Rq, @DwID, @Bm, @DepID, @EmpID, @SysEmp, @JeFk, @WayPay, @BankID, @Sm, 1)",
                    new
                    {
                        BH = "FK" + OperTable.GetIdentity("Fkd").ToString("000000"), Lx = lx, Rq = DateTime.Today, DwID = dwid,
                        Bm = CommonPara.UserInfo.Store, DepID = CommonPara.UserInfo.DepartmentID, EmpID = CommonPara.UserInfo.UserID,
                        SysEmp = CommonPara.UserInfo.Name, JeFk = je, WayPay = cmbfs.Text, BankID = cmbbank.SelectedValue.CInt(), Sm = txtsm.Text
                    });
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
