/*
 * Shows the balance of each account with TF = 1 as of the end of dt, ordered by account ID. Unlike
 * the stock and receivable lists, accounts with a zero balance are kept. The caller sets dt before
 * showing the form.
 */
using System;
using System.Windows.Forms;

namespace CRM_Winform.JLCX
{
    /// <summary>
    /// 每日资金: 各账户的余额
    /// </summary>
    public partial class MRZJCX : Form
    {
        /// <summary>
        /// 查询日期
        /// </summary>
        public DateTime dt = DateTime.Today;

        public MRZJCX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 到所选日期为止的数据 (@End 为所选日期的次日)
        /// </summary>
        private void MRZJCX_Load(object sender, EventArgs e)
        {
            this.Text = "每日资金 " + dt.ToString("yyyy-MM-dd");
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol { Name = "账户", Field = "jc", Keytype = KeyType.Main, Width = 160 },
                new FlexCol { Name = "类型", Field = "lx" },
                new FlexCol { Name = "余额", Field = "je" },
            };
            // Each balance is Bank.Je plus Skd.JeSk (Cn = 1, Cancel = 0), plus Srd.JeSr (Cn = 1),
            // minus Fkd.JeFk (Cn = 1, Cancel = 0), counting only rows dated before End. For
            // example, 1000 + 200 + 50 − 300 gives 950. isnull keeps an account with no slips at
            // its Je.
            myFlexCell1.BinData(SQLHelp.Query(@"select Bank.Jc as jc, Bank.Lx as lx, Bank.Je
  + isnull((select sum(JeSk) from Skd where Skd.BankID = Bank.ID and Skd.Cn = 1 and Skd.Cancel = 0 and Skd.Rq < @End), 0)
  + isnull((select sum(JeSr) from Srd where Srd.BankID = Bank.ID and Srd.Cn = 1 and Srd.Rq < @End), 0)
  - isnull((select sum(JeFk) from Fkd where Fkd.BankID = Bank.ID and Fkd.Cn = 1 and Fkd.Cancel = 0 and Fkd.Rq < @End), 0) as je
from Bas_Bank as Bank where Bank.TF = 1 order by Bank.ID", new { End = dt.Date.AddDays(1) }).Tables[0]);
            myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "jc" }, new ColCount { Meth = Met.Sum, Name = "je" } }, true);
        }
    }
}
