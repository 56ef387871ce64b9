/*
 * Lists the goods that VA_WbKc holds for one trading partner, lets the user tick some, and turns
 * the ticked rows into a single stock-in document. The caller sets Dw before showing the form and
 * may set OnCloseMy. Load binds the query result to the grid with an extra writable bit column.
 * btnok_Click then works inside one transaction: it writes an RkdT header, one RkdB line per
 * ticked row, and deletes each row's Acc_CpJr record by ED.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.JRYW
{
    /// <summary>
    /// 转进货: 把从客商借入、尚未还出的商品转为进货入库
    /// </summary>
    public partial class ZJHKD : Form
    {
        /// <summary>
        /// 客商 (往来单位简称)
        /// </summary>
        public string Dw;
        public CloseMy OnCloseMy;

        public ZJHKD()
        {
            InitializeComponent();
        }

        private void ZJHKD_Load(object sender, EventArgs e)
        {
            this.Text = "借入转进货 - " + Dw;
            myFlexCell1.MyCke = true;
            myFlexCell1.AutoUpdate = false;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol{Name = "商品编码",Field = "CpBH",Lock = true},
                new FlexCol{Name = "商品名称",Field = "CpMc",Width = 160,Lock = true},
                new FlexCol{Name = "库房",Field = "Bm",Lock = true},
                new FlexCol{Name = "数量",Field = "N",Lock = true},
                new FlexCol{Name = "标识",Field = "ED",Keytype = KeyType.Main,Visiable = false},
            };
            // A null Dw is sent as an empty string. Each row gets a constant false column ccc next
            // to the view's own columns.
            DataTable dt = SQLHelp.Query("select VA_WbKc.*, CAST(0 as bit) as ccc from VA_WbKc where WlDw = @Dw order by CpBH", new { Dw = Dw ?? "" }).Tables[0];
            // Clearing ReadOnly lets the ccc value be changed after binding.
            dt.Columns["ccc"].ReadOnly = false;
            myFlexCell1.BinData(dt);
        }

        /// <summary>
        /// 勾选的借入商品转为一张进货入库单
        /// </summary>
        private void btnok_Click(object sender, EventArgs e)
        {
            var rows = new List<DataRow>();
            // Collects every row that CheckedExec passes to the callback; an empty list stops here
            // before any database work.
            myFlexCell1.CheckedExec(a => rows.Add(a));
            if (rows.Count == 0)
            {
                MyMessageBox.Show("请勾选要转进货的商品");
                return;
            }
            using (IDbConnection conn = CommonPara.Conn)
            {
                conn.Open();
                using (IDbTransaction tr = conn.BeginTransaction())
                {
                    // The number is "RK" plus a six-digit zero-padded identity, for example 42
                    // becomes "RK000042".
                    string bh = "RK" + OperTable.GetIdentity("RkdB").ToString("000000");
                    // The header amount is the sum of N × DjCb over the ticked rows, for example 3
                    // × 10 + 2 × 5.5 = 41.
                    decimal je = rows.Sum(a => a["N"].CDecimal() * a["DjCb"].CDecimal());
                    // Only the first ticked row supplies DwID and the store, and that store value
                    // fills both Bm and Kf.
                    conn.Execute("insert into RkdT (BH, Lx, RqE, DwID, Bm, Kf, EmpID, Rk, JeRk) values (@BH, '借入转进货', @Rq, @DwID, @Kf, @Kf, @EmpID, 1, @Je)",
                        new { BH = bh, Rq = DateTime.Today, DwID = rows[0]["DwID"], Kf = rows[0]["Bm"], EmpID = CommonPara.UserInfo.UserID, Je = je }, tr);
                    // Num is post-incremented, so the lines are numbered 1, 2, … in the order
                    // CheckedExec returned them.
                    int num = 1;
                    foreach (DataRow a in rows)
                    {
                        conn.Execute("insert into RkdB (BH, Num, CpBH, Nr, DjRk) values (@BH, @Num, @CpBH, @N, @Dj)",
                            new { BH = bh, Num = num++, CpBH = a["CpBH"], N = a["N"], Dj = a["DjCb"] }, tr);
                        // Runs in the same transaction as the inserts, so if any statement throws,
                        // Commit is never reached.
                        conn.Execute("delete from Acc_CpJr where ED = @ED", new { ED = a["ED"] }, tr);
                    }
                    tr.Commit();
                }
            }
            // Reached only after a successful commit; an exception skips both the callback and
            // Close.
            if (OnCloseMy != null) OnCloseMy();
            this.Close();
        }
    }
}
