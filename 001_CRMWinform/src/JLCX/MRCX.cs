using System;
using System.Drawing;
using System.Windows.Forms;

namespace CRM_Winform.JLCX
{
    /// <summary>
    /// 每日资产的明细查询: 到所选日期为止的数据
    /// </summary>
    public abstract class MRCX : Form
    {
        /// <summary>
        /// 查询日期
        /// </summary>
        public DateTime dt = DateTime.Today;
        public MyFlexCell myFlexCell1 = new MyFlexCell { Dock = DockStyle.Fill, Name = "myFlexCell1" };

        protected MRCX(string title)
        {
            Text = title;
            Size = new Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(myFlexCell1);
            Load += (s, e) =>
            {
                Text = title + " " + dt.ToString("yyyy-MM-dd");
                myFlexCell1.Locked = true;
                myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
                myFlexCell1.MyShowCol = Cols();
                myFlexCell1.MySql = Sql(dt.Date.AddDays(1).ToString("yyyy-MM-dd"));
                myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = Cols()[0].Field }, new ColCount { Meth = Met.Sum, Name = "je" } }, true);
            };
        }

        protected abstract FlexCol[] Cols();

        /// <summary>
        /// 查询语句, end 为所选日期的次日
        /// </summary>
        protected abstract string Sql(string end);
    }

    /// <summary>
    /// 每日库存: 各商品的库存数量与成本金额
    /// </summary>
    public class MRKCCX : MRCX
    {
        public MRKCCX() : base("每日库存") { }
        protected override FlexCol[] Cols()
        {
            return new FlexCol[] { new FlexCol { Name = "商品编码", Field = "cpbh", Keytype = KeyType.Main }, new FlexCol { Name = "商品名称", Field = "mc", Width = 160 }, new FlexCol { Name = "库存数量", Field = "n" }, new FlexCol { Name = "成本金额", Field = "je" } };
        }
        protected override string Sql(string end)
        {
            return string.Format(@"select cpbh, mc, n, n * djcb as je from (
select CpBm.CpBH as cpbh, CpBm.Mc as mc, CpBm.DjCb as djcb,
  isnull((select sum(B.Nr) from RkdB as B inner join RkdT as T on T.BH = B.BH where B.CpBH = CpBm.CpBH and T.Rk = 1 and T.Cancel = 0 and T.RqE < '{0}'), 0)
  - isnull((select sum(B.Nc) from CkdB as B inner join CkdT as T on T.BH = B.BH where B.CpBH = CpBm.CpBH and T.Ck = 1 and T.RqE < '{0}'), 0) as n
from Bas_CpBm as CpBm where CpBm.Km = 0) as X where n <> 0 order by cpbh", end);
        }
    }

    /// <summary>
    /// 每日资金: 各账户的余额
    /// </summary>
    public class MRZJCX : MRCX
    {
        public MRZJCX() : base("每日资金") { }
        protected override FlexCol[] Cols()
        {
            return new FlexCol[] { new FlexCol { Name = "账户", Field = "jc", Keytype = KeyType.Main, Width = 160 }, new FlexCol { Name = "类型", Field = "lx" }, new FlexCol { Name = "余额", Field = "je" } };
        }
        protected override string Sql(string end)
        {
            return string.Format(@"select Bank.Jc as jc, Bank.Lx as lx, Bank.Je
  + isnull((select sum(JeSk) from Skd where Skd.BankID = Bank.ID and Skd.Cn = 1 and Skd.Cancel = 0 and Skd.Rq < '{0}'), 0)
  + isnull((select sum(JeSr) from Srd where Srd.BankID = Bank.ID and Srd.Cn = 1 and Srd.Rq < '{0}'), 0)
  - isnull((select sum(JeFk) from Fkd where Fkd.BankID = Bank.ID and Fkd.Cn = 1 and Fkd.Cancel = 0 and Fkd.Rq < '{0}'), 0) as je
from Bas_Bank as Bank where Bank.TF = 1 order by Bank.ID", end);
        }
    }

    /// <summary>
    /// 每日应收应付: 各往来单位的应收款与应付款
    /// </summary>
    public class MRYSYFCX : MRCX
    {
        public MRYSYFCX() : base("每日应收应付") { }
        protected override FlexCol[] Cols()
        {
            return new FlexCol[] { new FlexCol { Name = "往来单位", Field = "jc", Keytype = KeyType.Main, Width = 160 }, new FlexCol { Name = "应收款", Field = "ysk" }, new FlexCol { Name = "应付款", Field = "yfk" }, new FlexCol { Name = "应收减应付", Field = "je" } };
        }
        protected override string Sql(string end)
        {
            return string.Format(@"select jc, ysk, yfk, ysk - yfk as je from (
select Dw.Jc as jc, Dw.QcYs
  + isnull((select sum(JeXs) from CkdT where CkdT.DwID = Dw.ID and CkdT.Ck = 1 and CkdT.RqE < '{0}'), 0)
  - isnull((select sum(JeSk) from Skd where Skd.DwID = Dw.ID and Skd.Cn = 1 and Skd.Cancel = 0 and Skd.Rq < '{0}'), 0) as ysk,
  Dw.QcYf
  + isnull((select sum(JeRk) from RkdT where RkdT.DwID = Dw.ID and RkdT.Rk = 1 and RkdT.Cancel = 0 and RkdT.RqE < '{0}'), 0)
  - isnull((select sum(JeFk) from Fkd where Fkd.DwID = Dw.ID and Fkd.Cn = 1 and Fkd.Cancel = 0 and Fkd.Rq < '{0}'), 0) as yfk
from Bas_JxDw as Dw where Dw.TF = 1) as X where ysk <> 0 or yfk <> 0 order by jc", end);
        }
    }

    /// <summary>
    /// 查折款: 返修折款的费用单
    /// </summary>
    public class CXZKK : MRCX
    {
        public CXZKK() : base("返修折款") { }
        protected override FlexCol[] Cols()
        {
            return new FlexCol[] { new FlexCol { Name = "费用单编号", Field = "bh", Keytype = KeyType.Main }, new FlexCol { Name = "日期", Field = "rq" }, new FlexCol { Name = "往来单位", Field = "wldw", Width = 160 }, new FlexCol { Name = "折款金额", Field = "je" }, new FlexCol { Name = "说明", Field = "sm" } };
        }
        protected override string Sql(string end)
        {
            return string.Format(@"select BH as bh, Rq as rq, WlDw as wldw, JeFy as je, Sm as sm from VD_Fyd where Lx like '%折款%' and Rq < '{0}' order by Rq, BH", end);
        }
    }
}
