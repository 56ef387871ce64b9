/*
 * Settlement form for one trading unit: Load sets up a read-only row grid over the unit's
 * unsettled stock-in and payment documents, with count and sum footers, and the settle button
 * writes them all off together. Callers must set DwID before showing the form, since the query
 * filters on it. Settling is allowed only when the summed stock-in amount equals the summed
 * payment amount; it then writes one JsdT header and one JsdB line per listed document, marks each
 * source document settled inside a single transaction, and fires OncloseMy before closing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.W_CNYW
{
    /// <summary>
    /// 付款结算: 往来单位未结算的进货入库单与付款单相互核销
    /// </summary>
    public partial class FKJSDRR : Form
    {
        public int DwID;
        /// <summary>
        /// Invoked after a successful settlement, before Close, so the caller can refresh.
        /// </summary>
        public CloseMy OncloseMy;

        public FKJSDRR()
        {
            InitializeComponent();
        }

        private void FKJSDRR_Load(object sender, EventArgs e)
        {
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol{Name = "单据类型",Field = "lx"},
                new FlexCol{Name = "单据编号",Field = "bh",Keytype = KeyType.Main},
                new FlexCol{Name = "日期",Field = "rq"},
                new FlexCol{Name = "进货金额",Field = "jerk"},
                new FlexCol{Name = "付款金额",Field = "jefk"},
            };
            databin();
            myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.Count, Name = "bh" }, new ColCount { Meth = Met.Sum, Name = "jerk" }, new ColCount { Meth = Met.Sum, Name = "jefk" } }, true);
        }

        private void databin()
        {
            // Each document fills only one amount column, the other being 0, so the two column
            // sums are the total stock-in and total payment; rows come out ordered by date.
            myFlexCell1.BinData(SQLHelp.Query(@"
select '入库单' as lx, BH as bh, RqE as rq, JeRk as jerk, 0 as jefk from RkdT where DwID = @DwID and Rk = 1 and Cancel = 0 and Js = 0
union all
select '付款单' as lx, BH as bh, Rq as rq, 0 as jerk, JeFk as jefk from Fkd where DwID = @DwID and Cn = 1 and Cancel = 0 and Js = 0
order by rq", new { DwID }).Tables[0]);
        }

        /// <summary>
        /// 结算全部列出的单据: 进货额与付款额相等时才结算
        /// </summary>
        private void btnjs_Click(object sender, EventArgs e)
        {
            DataTable dt = myFlexCell1.MyDataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MyMessageBox.Show("没有需要结算的单据");
                return;
            }
            // Example: stock-in rows of 500 and 300 against one payment of 800 give 800 = 800 and
            // settlement proceeds; a payment of 700 would be refused.
            decimal jerk = dt.AsEnumerable().Sum(a => a["jerk"].CDecimal()), jefk = dt.AsEnumerable().Sum(a => a["jefk"].CDecimal());
            if (jerk != jefk)
            {
                MyMessageBox.Show(string.Format("进货额 {0} 与付款额 {1} 不等, 不能结算", jerk, jefk));
                return;
            }
            using (IDbConnection conn = CommonPara.Conn)
            {
                conn.Open();
                using (IDbTransaction tr = conn.BeginTransaction())
                {
                    conn.Execute("insert into JsdT (BH, Rq, DwID, EmpID, Ok) values (@BH, @Rq, @DwID, @EmpID, 1)",
                        new { BH = "JS" + OperTable.GetIdentity("JsdT").ToString("000000"), Rq = DateTime.Today, DwID, EmpID = CommonPara.UserInfo.UserID }, tr);
                    // The new header's key is read back as the maximum ED in JsdT inside the same
                    // transaction, then used as tID on every line.
                    int tid = conn.ExecuteScalar<int>("select max(ED) from JsdT", null, tr);
                    foreach (DataRow a in dt.Rows)
                    {
                        bool rk = a["lx"].CString() == "入库单";
                        conn.Execute("insert into JsdB (tID, Lx, DjBH, rq, jerk, jesk) values (@tID, @Lx, @DjBH, @Rq, @Jerk, @Jesk)",
                            new { tID = tid, Lx = a["lx"].CString(), DjBH = a["bh"].CString(), Rq = DateTime.Today, Jerk = a["jerk"].CDecimal(), Jesk = a["jefk"].CDecimal() }, tr);
                        // Stock-in rows also get the settle date RqJs; the payment update ignores
                        // the Rq parameter.
                        conn.Execute(rk ? "update RkdT set Js = 1, JeJs = JeRk, RqJs = @Rq where BH = @BH" : "update Fkd set Js = 1, JeJs = JeFk where BH = @BH", new { BH = a["bh"].CString(), Rq = DateTime.Today }, tr);
                    }
                    tr.Commit();
                }
            }
            if (OncloseMy != null) OncloseMy();
            this.Close();
        }

        /// <summary>
        /// 查询单据: 入库单行打开该入库单
        /// </summary>
        private void 查询单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(a =>
            {
                if (a["lx"].CString() == "入库单")
                    new CRM_Winform.Common.RKD { dataID = a["bh"].CString() }.ShowDialog();
            }, null);
        }
    }
}
