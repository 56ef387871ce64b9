/*
 * Lists each trading unit with TF = 1 and its receivable and payable amounts as of the end of dt,
 * along with their difference. Units where both amounts are zero are dropped. The caller sets dt
 * before showing the form.
 */
using System;
using System.Windows.Forms;

namespace CRM_Winform.JLCX
{
    /// <summary>
    /// 每日应收应付: 各往来单位的应收款与应付款
    /// </summary>
    public partial class MRYSYFCX : Form
    {
        /// <summary>
        /// 查询日期
        /// </summary>
        public DateTime dt = DateTime.Today;

        public MRYSYFCX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 到所选日期为止的数据 (@End 为所选日期的次日)
        /// </summary>
        private void MRYSYFCX_Load(object sender, EventArgs e)
        {
            this.Text = "每日应收应付 " + dt.ToString("yyyy-MM-dd");
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol { Name = "往来单位", Field = "jc", Keytype = KeyType.Main, Width = 160 },
                new FlexCol { Name = "应收款", Field = "ysk" },
                new FlexCol { Name = "应付款", Field = "yfk" },
                new FlexCol { Name = "应收减应付", Field = "je" },
            };
            // ysk starts at QcYs. JeXs is added from CkdT rows with Ck = 1 and RqE before End.
            // JeSk is subtracted from Skd rows with Cn = 1, Cancel = 0 and Rq before End. yfk is
            // built the same way from QcYf, RkdT.JeRk and Fkd.JeFk. For example, QcYs 100 plus
            // sales of 50 minus receipts of 30 gives ysk 120. With yfk at 40, je is 80.
            myFlexCell1.BinData(SQLHelp.Query(@"select jc, ysk, yfk, ysk - yfk as je from (
select Dw.Jc as jc, Dw.QcYs
  + isnull((select sum(JeXs) from CkdT where CkdT.DwID = Dw.ID and CkdT.Ck = 1 and CkdT.RqE < @End), 0)
  - isnull((select sum(JeSk) from Skd where Skd.DwID = Dw.ID and Skd.Cn = 1 and Skd.Cancel = 0 and Skd.Rq < @End), 0) as ysk,
  Dw.QcYf
  + isnull((select sum(JeRk) from RkdT where RkdT.DwID = Dw.ID and RkdT.Rk = 1 and RkdT.Cancel = 0 and RkdT.RqE < @End), 0)
  - isnull((select sum(JeFk) from Fkd where Fkd.DwID = Dw.ID and Fkd.Cn = 1 and Fkd.Cancel = 0 and Fkd.Rq < @End), 0) as yfk
from Bas_JxDw as Dw where Dw.TF = 1) as X where ysk <> 0 or yfk <> 0 order by jc", new { End = dt.Date.AddDays(1) }).Tables[0]);
            // Summing je gives the net receivable across all listed units. A negative total means
            // more is owed than is due.
            myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "jc" }, new ColCount { Meth = Met.Sum, Name = "je" } }, true);
        }
    }
}
