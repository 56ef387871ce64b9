/*
 * Lists the stock quantity of each product with Km = 0 as of the end of dt, with its cost value.
 * Products whose quantity comes to zero are left out. The caller sets dt before showing the form.
 */
using System;
using System.Windows.Forms;

namespace CRM_Winform.JLCX
{
    /// <summary>
    /// 每日库存: 各商品的库存数量与成本金额
    /// </summary>
    public partial class MRKCCX : Form
    {
        /// <summary>
        /// 查询日期
        /// </summary>
        public DateTime dt = DateTime.Today;

        public MRKCCX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 各库房的期初库存加上到所选日期为止的单据 (@End 为所选日期的次日)
        /// </summary>
        private void MRKCCX_Load(object sender, EventArgs e)
        {
            this.Text = "每日库存 " + dt.ToString("yyyy-MM-dd");
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol { Name = "商品编码", Field = "cpbh", Keytype = KeyType.Main },
                new FlexCol { Name = "商品名称", Field = "mc", Width = 160 },
                new FlexCol { Name = "库存数量", Field = "n" },
                new FlexCol { Name = "成本金额", Field = "je" },
            };
            // For each product, n is the sum of Acc_CpFk.N, with no date filter. Nr is added from
            // RkdB lines whose header has Rk = 1, Cancel = 0 and RqE before End. Nc is subtracted
            // from CkdB lines whose header has Ck = 1 and RqE before End. isnull turns an empty
            // sum into 0, so a product with no documents still gets a number. For example, 10 + 5
            // − 3 = 12, and je is 12 × DjCb. DjCb is the product's present cost whatever date is
            // chosen.
            myFlexCell1.BinData(SQLHelp.Query(@"select cpbh, mc, n, n * djcb as je from (
select CpBm.CpBH as cpbh, CpBm.Mc as mc, CpBm.DjCb as djcb,
  isnull((select sum(N) from Acc_CpFk where CpBH = CpBm.CpBH), 0)
  + isnull((select sum(B.Nr) from RkdB as B inner join RkdT as T on T.BH = B.BH where B.CpBH = CpBm.CpBH and T.Rk = 1 and T.Cancel = 0 and T.RqE < @End), 0)
  - isnull((select sum(B.Nc) from CkdB as B inner join CkdT as T on T.BH = B.BH where B.CpBH = CpBm.CpBH and T.Ck = 1 and T.RqE < @End), 0) as n
from Bas_CpBm as CpBm where CpBm.Km = 0) as X where n <> 0 order by cpbh", new { End = dt.Date.AddDays(1) }).Tables[0]);
            // The footer counts products by cpbh and sums je, giving the total stock value.
            myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "cpbh" }, new ColCount { Meth = Met.Sum, Name = "je" } }, true);
        }
    }
}
