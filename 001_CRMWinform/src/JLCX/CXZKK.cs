/*
 * Shows a read-only, row-selected list of cost slips whose Lx contains 折款 and which are dated
 * before the day after dt. The caller sets dt before showing the form. Load then sets up the
 * columns, binds the query result and adds footer totals.
 */
using System;
using System.Windows.Forms;

namespace CRM_Winform.JLCX
{
    /// <summary>
    /// 查折款: 返修折款的费用单
    /// </summary>
    public partial class CXZKK : Form
    {
        /// <summary>
        /// 查询日期
        /// </summary>
        public DateTime dt = DateTime.Today;

        public CXZKK()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 到所选日期为止的数据 (@End 为所选日期的次日)
        /// </summary>
        private void CXZKK_Load(object sender, EventArgs e)
        {
            this.Text = "返修折款 " + dt.ToString("yyyy-MM-dd");
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol { Name = "费用单编号", Field = "bh", Keytype = KeyType.Main },
                new FlexCol { Name = "日期", Field = "rq" },
                new FlexCol { Name = "往来单位", Field = "wldw", Width = 160 },
                new FlexCol { Name = "折款金额", Field = "je" },
                new FlexCol { Name = "说明", Field = "sm" },
            };
            // dt.Date drops any time part, so End is midnight after the chosen day. Rows at any
            // hour of that day pass Rq < End, and rows from the next day onward do not.
            myFlexCell1.BinData(SQLHelp.Query(@"select BH as bh, Rq as rq, WlDw as wldw, JeFy as je, Sm as sm from VD_Fyd where Lx like '%折款%' and Rq < @End order by Rq, BH", new { End = dt.Date.AddDays(1) }).Tables[0]);
            // The footer is given a count over bh and a sum over je, so it gives the number of
            // slips and their total amount.
            myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "bh" }, new ColCount { Meth = Met.Sum, Name = "je" } }, true);
        }
    }
}
