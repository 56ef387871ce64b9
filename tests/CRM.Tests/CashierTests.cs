/*
 * Seeds each test's database with two departments, a salesperson, a supplier and a customer, a
 * bank account, two expense items, a product, and purchase, payment, receipt, income, expense and
 * sale notes. It then runs the daily job and drives the cashier screens through the Screen
 * helpers, checking the figures they show against those notes. A test opens a form with
 * Screen.Open and sets its pickers and filters. The private Query then clicks the search button
 * while collecting any message box, and fails on a message or on a handler error held in
 * Screen.Errors. Cell and Rows turn the resulting tables into the strings each assertion compares.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRM.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test case, so the constructor's seed runs once per
    /// case against the Db created here, and Dispose releases that Db after the case ends.
    /// </summary>
    public class CashierTests : IDisposable
    {
        readonly Db db = new Db();
        public void Dispose() { db.Dispose(); }

        /// <summary>
        /// Every seeded note falls between From and To; To is also the day given to the daily job
        /// and to the single-day pickers.
        /// </summary>
        static readonly DateTime From = new DateTime(2026, 12, 1), To = new DateTime(2026, 12, 13);

        /// <summary>
        /// The numeric keys lean on rows the database starts with as well as on insert order. The
        /// assertions read DwID 1 as 供应商甲, DwID 2 as 华东电子, EmpID 2 as 张三, BankID 2 as 工行, and KmID
        /// 1 and 2 as 运费 and 维修. Reordering these inserts changes which names the screens show.
        /// </summary>
        public CashierTests()
        {
            // SK002 is voided (Cancel 1, Cn 0) and must count nowhere. The daily job runs last so
            // that every note above exists when it writes the row the asset screens read.
            foreach (string sql in new[]
            {
                "insert into Bas_Dept (BH, Mc) values ('02', '财务部')",
                "insert into Bas_Dept (BH, Mc) values ('03', '销售部')",
                "insert into Bas_Emp (Mc, Pwd, DepID) values ('张三', '', 3)",
                "insert into Bas_JxDw (Jc, Dm, Lx) values ('供应商甲', 'GYA', '客商')",
                "insert into Bas_JxDw (Jc, Dm, Lx) values ('华东电子', 'HD', '客户')",
                "insert into Bas_Bank (Jc, Lx, Bm, Je) values ('工行', '银行', '总店', 5000)",
                "insert into Bas_CwKm (Mc) values ('运费')",
                "insert into Bas_CwKm (Mc) values ('维修')",
                "insert into Bas_CpBm (CpBH, Mc, DjCb) values ('P001', '显示器', 300)",
                "insert into RkdT (BH, Lx, RqE, DwID, Bm, Kf, Rk, JeRk) values ('RK001', '进货入库', '2026-12-02', 1, '总店', '总店', 1, 1000)",
                "insert into RkdB (BH, Num, CpBH, Nr, DjRk) values ('RK001', 1, 'P001', 4, 250)",
                "insert into Fkd (BH, Lx, Type, Rq, DwID, Bm, DepID, EmpID, SysEmp, JeFk, WayPay, BankID, Cn) values ('FK001', '往来付款', '货款', '2026-12-03', 1, '总店', 2, 2, 'admin', 400, '转账', 2, 1)",
                "insert into Skd (BH, Lx, Type, Rq, RqE, DwID, Bm, DepID, EmpID, SysEmp, JeSk, WayPay, BankID, Cn) values ('SK001', '销售收款', '货款', '2026-12-04', '2026-12-04', 2, '总店', 3, 2, 'admin', 700, '现金', 1, 1)",
                "insert into Skd (BH, Lx, Type, Rq, RqE, DwID, Bm, DepID, EmpID, SysEmp, JeSk, WayPay, BankID, Cn, Cancel) values ('SK002', '销售收款', '货款', '2026-12-05', '2026-12-05', 2, '总店', 3, 2, 'admin', 50, '现金', 1, 0, 1)",
                // Income booked to the department, and to a salesperson of it.
                "insert into Srd (BH, Lx, Rq, DwID, CwID, Bm, DepID, EmpID, SysEmp, JeSr, Cn, KmID) values ('SR001', '维修收入', '2026-12-13', 2, 3, '总店', 3, 2, 'admin', 120, 1, 2)",
                "insert into Srd (BH, Lx, Rq, DwID, CwID, Bm, DepID, EmpID, SysEmp, JeSr, Cn, KmID) values ('SR002', '维修收入', '2026-12-13', 2, 2, '总店', 3, 2, 'admin', 60, 1, 2)",
                "insert into Fyd (BH, Lx, Rq, DwID, CwID, KmID, Bm, DepID, EmpID, JeFy, Cn) values ('FY001', '运费', '2026-12-06', 1, 2, 1, '总店', 3, 2, 80, 1)",
                "insert into CkdT (BH, Lx, RqE, DwID, Bm, Kf, DepID, EmpID, Ck, JeXs, Cn, RqCn) values ('CK001', '销售', '2026-12-04', 2, '总店', '总店', 3, 2, 1, 900, 1, '2026-12-04')",
                "insert into CkdB (BH, Num, CpBH, Nc, DjXs, DjCb) values ('CK001', 1, 'P001', 3, 300, 250)",
                // The database's daily job for the last day of the notes.
                "exec SP_DayRecAcc '2026-12-13'",
            }) SQLHelp.ExecuteSql(sql);
        }

        /// <summary>
        /// A null from or to skips that picker. A store box cmbkf, where the form has exactly one,
        /// is set to 总店. The click runs inside Dialogs.Answer so the text of any message box lands
        /// in shown instead of blocking. After pumping messages, Query returns the named grid's
        /// table, or the first top-level grid that has one.
        /// </summary>
        static DataTable Query(Form f, string from, string to, string button, string grid = null)
        {
            if (from != null) f.Find<DateTimePicker>(from).Value = From;
            if (to != null) f.Find<DateTimePicker>(to).Value = To;
            if (f.Controls.Find("cmbkf", true).Length == 1) f.Find<ComboBox>("cmbkf").Text = "总店";
            var shown = new List<string>();
            Dialogs.Answer(() => { f.Find<Button>(button).PerformClick(); return 0; }, shown);
            Assert.Empty(shown);
            Assert.Empty(Screen.Errors);
            Application.DoEvents();
            return (grid == null ? Screen.Grids(f).First(g => g.MyDataTable != null) : f.Find<MyFlexCell>(grid)).MyDataTable;
        }

        /// <summary>
        /// Takes the first row whose key column reads as value, so duplicates resolve to the
        /// earliest row. When a column is missing or no row matches, the assertion message lists
        /// the column names and then every row with its cells joined by " | ", so a failing case
        /// prints the whole table.
        /// </summary>
        static string Cell(DataTable t, string key, string value, string col)
        {
            DataRow row = t.Columns.Contains(key) ? t.AsEnumerable().FirstOrDefault(r => r[key].CString() == value) : null;
            Assert.True(row != null && t.Columns.Contains(col), string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + "\n"
                + string.Join("\n", t.AsEnumerable().Select(r => string.Join(" | ", r.ItemArray.Select(x => x.CString())))));
            return row[col].CString();
        }

        /// <summary>
        /// Each case names the screen, its from and to pickers, its search button, the row to find
        /// and the column to read, plus an optional grid and a filter box with its text. For
        /// example, 现金 is 700 because SK002's 50 is voided. 销售部 takes SR001's 120 and SR002's 60
        /// for 180, while 张三's row has only SR002's 60. With the box set to 银行, 工行 shows its 5000.
        /// </summary>
        [Theory]
        [InlineData("CWRBSKRB", "dtks", "dtjs", "button2", "Mc", "现金", "Je", "700")]
        [InlineData("DJCXFKDCX", "dtks", "dtjs", "cx", "BH", "FK001", "jefk", "400")]
        [InlineData("DJCXSKDCX", "dtks", "dtjs", "cx", "BH", "SK001", "jesk", "700")]
        [InlineData("DJCXLSSKDCX", "dtks", "dtjs", "cx", "BH", "SK001", "wldw", "华东电子")]
        [InlineData("GARBERIODRSRD", null, null, "btncx", "bh", "SR001", "jesr", "120")]
        [InlineData("RENDAVANFYTJ_AMC", "dtKS", "dtJZ", "btnCX", "Mc", "运费", "Je", "80", "myFlexCell1")]
        [InlineData("RENDAVANFYTJ_AZY", "dtKS", "dtJZ", "btnCX", "Jsr", "张三", "JeFy", "80")]
        [InlineData("RENDAVANSRTJ_ABM", "dtKS", "dtJZ", "btnCX", "Dept", "销售部", "JeSr", "180")]
        [InlineData("RENDAVANSRTJ_AZY", "dtKS", "dtJZ", "btnCX", "Jsr", "张三", "JeSr", "60")]
        [InlineData("ZCFXZJZHCX", null, null, "button3", "Jc", "工行", "Je", "5000", null, "cmblx", "银行")]
        public void Each_cashier_screen_shows_its_rows_from_the_notes(string id, string from, string to, string button, string key, string value, string col, string expected,
            string grid = null, string filter = null, string filterText = null)
        {
            using (Form f = Screen.Open(id))
            {
                // Screens with a single date picker dtrq report on To.
                if (f.Controls.Find("dtrq", true).Length == 1) f.Find<DateTimePicker>("dtrq").Value = To;
                if (filter != null) f.Find<ComboBox>(filter).Text = filterText;
                Assert.Equal(expected, Cell(Query(f, from, to, button, grid), key, value, col));
            }
        }

        [Theory]
        [InlineData("RENDAVANFYTJ_AZY")]
        [InlineData("RENDAVANFYTJ_AMC")]
        public void The_expense_statistics_total_their_amounts(string id)
        {
            // FY002 adds 30 to FY001's 80, so on both statistics screens the totals grid nested
            // inside myFlexCell1 reads 110 in cell (0, 2).
            SQLHelp.ExecuteSql("insert into Fyd (BH, Lx, Rq, DwID, CwID, KmID, Bm, DepID, EmpID, JeFy, Cn) values ('FY002', '运费', '2026-12-07', 1, 2, 1, '总店', 3, 2, 30, 1)");
            using (Form f = Screen.Open(id))
            {
                Query(f, "dtKS", "dtJZ", "btnCX", "myFlexCell1");
                Assert.Equal("110", f.Find<MyFlexCell>("myFlexCell1").Controls.OfType<MyFlexCell>().Single().Cell(0, 2).Text);
            }
        }

        [Fact]
        public void The_income_by_name_and_the_receipt_day_report_drill_down_to_the_selected_rows_notes()
        {
            // Key columns marked KeyType.Text (收入统计) and KeyType.None (收款日报) find the selected row.
            using (Form f = Screen.Open("RENDAVANSRTJ_AMC"))
            {
                // Both income notes use KmID 2, so 维修 totals 120 + 60 = 180.
                Assert.Equal("180", Cell(Query(f, "dtKS", "dtJZ", "btnCX", "myFlexCell1"), "KmMc", "维修", "Je"));
                // Focusing row 1 of the upper grid fills myFlexCell2 with the notes behind that
                // row; on the receipt day report the same step gives the 现金 row of 700.
                f.Find<MyFlexCell>("myFlexCell1").Cell(1, 1).SetFocus();
                Assert.Equal(new[] { "SR001", "SR002" }, f.Find<MyFlexCell>("myFlexCell2").MyDataTable.AsEnumerable().Select(r => r["BH"].CString()).OrderBy(a => a));
            }
            using (Form f = Screen.Open("CWRBSKRB"))
            {
                Query(f, "dtks", "dtjs", "button2", "myFlexCell1");
                f.Find<MyFlexCell>("myFlexCell1").Cell(1, 1).SetFocus();
                Assert.Equal("700", Cell(f.Find<MyFlexCell>("myFlexCell2").MyDataTable, "Mc", "现金", "Je"));
            }
        }

        [Fact]
        public void The_receipt_check_lists_the_stores_receipts_and_shows_the_selected_ones_collections()
        {
            // SK003 points back to SK001 through YdBH and is paid by 转账; SK004 belongs to another
            // store (分店) and to DwID 1.
            SQLHelp.ExecuteSql("insert into Skd (BH, YdBH, Lx, Rq, RqE, DwID, Bm, JeSk, WayPay, Cn) values ('SK003', 'SK001', '销售收款', '2026-12-06', '2026-12-06', 2, '总店', 300, '转账', 1)");
            SQLHelp.ExecuteSql("insert into Skd (BH, Lx, Rq, DwID, Bm, JeSk, Cn) values ('SK004', '销售收款', '2026-12-06', 1, '分店', 10, 1)");
            using (Form f = Screen.Open("CNYWSKDQR"))
            {
                DataTable t = Query(f, null, null, "btnCX", "myFlexCell1");
                // The voided SK002 and the other store's SK004 are left out; the receivable is 900 sold less 1000 received.
                Assert.Equal(new[] { "SK001", "SK003" }, t.AsEnumerable().Select(r => r["bh"].CString()));
                Assert.Equal(("700", "-100", "现金"), (Cell(t, "bh", "SK001", "jesk"), Cell(t, "bh", "SK001", "ysk"), Cell(t, "bh", "SK001", "bankjc")));
                // Focusing SK001's row fills the lower grid with the receipt linked to it, SK003
                // for 300.
                f.Find<MyFlexCell>("myFlexCell1").Cell(1, 1).SetFocus();
                Assert.Equal("300", Cell(f.Find<MyFlexCell>("myFlexCell2").MyDataTable, "BH", "SK003", "JeSk"));
            }
        }

        [Fact]
        public void A_supplier_is_paid_then_settled_and_unequal_totals_are_refused()
        {
            // The receipt is invoiced; a voided payment counts nowhere.
            SQLHelp.ExecuteSql("update RkdT set Kp = 1 where BH = 'RK001'");
            // With FK002 voided, the supplier row counts FK001's 400 alone: 1000 received less 400
            // paid leaves yfk at 600, and wjjhfp shows RK001's 1000.
            SQLHelp.ExecuteSql("insert into Fkd (BH, Lx, Rq, DwID, Bm, JeFk, Cn, Cancel) values ('FK002', '往来付款', '2026-12-04', 1, '总店', 100, 1, 1)");
            using (Form f = Screen.Open("CNYWJHFKJS"))
            {
                // radioButton3 is checked before the query. The row at (1, 2) is then focused so
                // the settle and pay dialogs act on 供应商甲.
                f.Find<RadioButton>("radioButton3").Checked = true;
                DataTable t = Query(f, null, null, "button3");
                Assert.Equal(("1000", "400", "600", "1000"), (Cell(t, "jc", "供应商甲", "jerk"), Cell(t, "jc", "供应商甲", "jefk"), Cell(t, "jc", "供应商甲", "yfk"), Cell(t, "jc", "供应商甲", "wjjhfp")));
                f.Find<MyFlexCell>("myFlexCell1").Cell(1, 2).SetFocus();

                // Settling now: 1000 received against 400 paid is refused.
                var shown = new List<string>();
                // The settle dialog FKJSDRR is opened and its btnjs clicked. shown keeps every
                // message for the rest of the test, so Single holds here only because the refusal
                // is the first message.
                Dialogs.Inspect<CRM_Winform.W_CNYW.FKJSDRR>(() => f.Find<Button>("button1").PerformClick(), d => Dialogs.Answer(() => { d.Find<Button>("btnjs").PerformClick(); return 0; }, shown));
                Assert.Equal("进货额 1000 与付款额 400 不等, 不能结算", shown.Single());

                // 付 款 the rest, then settle.
                Dialogs.Inspect<CRM_Winform.W_CNYW.FKDFK>(() => f.Find<Button>("button2").PerformClick(), d => { d.Find<TextBox>("txtje").Text = "600"; Dialogs.Answer(() => { d.Find<Button>("btnok").PerformClick(); return 0; }, shown); });
                // Paying 600 through FKDFK creates a new 往来付款 note of 600 for DwID 1, bringing
                // payments up to the 1000 received.
                Assert.Equal(600m, SQLHelp.GetOne("select JeFk from Fkd where Lx = '往来付款' and JeFk = 600 and DwID = 1").CDecimal());
                Dialogs.Inspect<CRM_Winform.W_CNYW.FKJSDRR>(() => f.Find<Button>("button1").PerformClick(), d => Dialogs.Answer(() => { d.Find<Button>("btnjs").PerformClick(); return 0; }, shown));
                // Settling now marks RK001 settled for 1000 with a date and leaves no live
                // unsettled payment. It also leaves 3 JsdB lines, matching RK001 plus the two live
                // payments.
                Assert.Equal(1, SQLHelp.Count("select * from RkdT where Js = 1 and JeJs = 1000 and RqJs is not null"));
                Assert.Equal(0, SQLHelp.Count("select * from Fkd where Js = 0 and Cancel = 0"));
                Assert.Equal(3, SQLHelp.Count("select * from JsdB"));
            }
        }

        [Fact]
        public void An_income_note_is_edited_voided_once_and_a_settled_one_is_refused()
        {
            // SR002 is marked settled up front so that the second void attempt is refused.
            SQLHelp.ExecuteSql("update Srd set Js = 1 where BH = 'SR002'");
            using (Form f = Screen.Open("GARBERIODRSRD"))
            {
                f.Find<DateTimePicker>("dtrq").Value = To;
                DataTable t = Query(f, null, null, "btncx");
                var grid = f.Find<MyFlexCell>("myFlexCell1");
                var shown = new List<string>();
                // Row 1 is SR001. The focus is set again before each button because editing and
                // voiding act on the selected row.
                grid.Cell(1, 1).SetFocus();

                // 修 改 opens the selected note; its remark is changed and saved.
                string opened = null;
                Dialogs.Inspect<CRM_Winform.Main.SRDKD>(() => f.Find<Button>("button2").PerformClick(), d =>
                {
                    opened = d.Find<ComboBox>("cmblx").Text + "/" + d.Find<TextBox>("txtje").Text;
                    d.Find<TextBox>("txtsm").Text = "改";
                    Dialogs.Answer(() => { d.Find<Button>("button1").PerformClick(); return 0; }, shown);
                });
                Assert.Equal("维修收入/120", opened);
                Assert.Empty(shown);
                // Saving writes the new remark and sets TP to 1.
                Assert.Equal(("改", 1), (SQLHelp.GetOne("select Sm from Srd where BH = 'SR001'").CString(), SQLHelp.GetOne("select TP from Srd where BH = 'SR001'").CInt()));
                grid.Cell(1, 1).SetFocus();
                // Voiding SR001 clears its Cn and refreshes the grid, so SR002 moves to row 1 and
                // the next void targets it.
                Dialogs.Answer(() => { f.Find<Button>("button4").PerformClick(); return 0; }, shown);
                Assert.Empty(shown);
                Assert.Equal(0, SQLHelp.GetOne("select Cn from Srd where BH = 'SR001'").CInt());
                Assert.Equal(new[] { "SR002" }, grid.MyDataTable.AsEnumerable().Select(r => (string)r["bh"]));
                grid.Cell(1, 1).SetFocus();
                Dialogs.Answer(() => { f.Find<Button>("button4").PerformClick(); return 0; }, shown);
                Assert.Equal("收入单 SR002 已结算, 不能作废", shown.Single());
            }
        }

        [Fact]
        public void The_daily_asset_screen_shows_the_row_the_daily_job_wrote_from_the_notes()
        {
            using (Form f = Screen.Open("ZCFXZCCX"))
            {
                f.Find<DateTimePicker>("dtrq").Value = To;
                Query(f, null, null, "btncx");
                // These are the daily job's figures for To. Assets of 5800 are stock cost 300 (1
                // P001 left of 4 in and 3 sold, at 300), plus funds 5300 (现金 700 and 工行 4600),
                // plus receivables 200 (900 sold less 700 received). Payables are the supplier's
                // 600, shown as -600 in 权益金额.
                Assert.Equal(new[] { "资产总额=5800", "库存成本总额=300", "资金总额=5300", "财务应收款总额=200", "应付款总额=600", "返修折款总额=0" },
                    Rows(f.Find<MyFlexCell>("myFlexCell1"), "名称", "金额"));
                Assert.Equal("-600", Cell(f.Find<MyFlexCell>("myFlexCell1").MyDataTable, "名称", "应付款总额", "权益金额"));
            }
        }

        [Fact]
        public void The_daily_assets_drill_down_to_stock_funds_and_partners()
        {
            // A voided receipt counts neither in the funds nor in the partner's balance.
            SQLHelp.ExecuteSql("insert into Skd (BH, Lx, Rq, DwID, Bm, JeSk, BankID, Cn, Cancel) values ('SK005', '销售收款', '2026-12-05', 2, '总店', 50, 1, 1, 1)");
            // The opening stock of every store counts, whatever the date.
            SQLHelp.ExecuteSql("insert into Acc_CpFk (Bm, CpBH, N) values ('分店一', 'P001', 10)");
            using (Form f = Screen.Open("ZCFXZCCX"))
            {
                f.Find<DateTimePicker>("dtrq").Value = To;
                Query(f, null, null, "btncx");
                string[] stock = null, funds = null, partners = null;
                // Each drill-down button opens a dialog whose grid is read as name=amount rows.
                // Stock P001 is the 1 left plus 分店一's opening 10. Funds are 现金 700 without SK005's
                // 50, and 工行 5000 less FK001's 400. Partners are the supplier's -600 and the
                // customer's 200.
                Dialogs.Inspect<CRM_Winform.JLCX.MRKCCX>(() => f.Find<Button>("btnkcsp").PerformClick(), d => stock = Rows(d.Find<MyFlexCell>("myFlexCell1"), "cpbh", "n"));
                Dialogs.Inspect<CRM_Winform.JLCX.MRZJCX>(() => f.Find<Button>("btnzjzh").PerformClick(), d => funds = Rows(d.Find<MyFlexCell>("myFlexCell1"), "jc", "je"));
                Dialogs.Inspect<CRM_Winform.JLCX.MRYSYFCX>(() => f.Find<Button>("btnysyf").PerformClick(), d => partners = Rows(d.Find<MyFlexCell>("myFlexCell1"), "jc", "je"));
                Assert.Equal(new[] { "P001=11" }, stock);
                Assert.Equal(new[] { "现金=700", "工行=4600" }, funds);
                Assert.Equal(new[] { "供应商甲=-600", "华东电子=200" }, partners);
            }
        }

        [Fact]
        public void The_store_movements_count_the_opening_stock_and_warranty_goods_out_and_back()
        {
            // Only 总店's own opening stock counts on this screen; 分店一's 5 is left out. CK002 sends
            // 2 out on warranty and RK002 brings 1 back.
            SQLHelp.ExecuteSql("insert into Acc_CpFk (Bm, CpBH, N) values ('总店', 'P001', 10)");
            SQLHelp.ExecuteSql("insert into Acc_CpFk (Bm, CpBH, N) values ('分店一', 'P001', 5)");
            SQLHelp.ExecuteSql("insert into CkdT (BH, Lx, RqE, DwID, Bm, Kf, Ck) values ('CK002', '保修出库', '2026-12-07', 2, '总店', '总店', 1)");
            SQLHelp.ExecuteSql("insert into CkdB (BH, Num, CpBH, Nc) values ('CK002', 1, 'P001', 2)");
            SQLHelp.ExecuteSql("insert into RkdT (BH, Lx, RqE, DwID, Bm, Kf, Rk) values ('RK002', '保修还回', '2026-12-09', 2, '总店', '总店', 1)");
            SQLHelp.ExecuteSql("insert into RkdB (BH, Num, CpBH, Nr) values ('RK002', 1, 'P001', 1)");
            using (Form f = Screen.Open("KFYWFKJXCTJ"))
            {
                // jeqm 3000 is the closing 10 at P001's cost of 300.
                DataTable t = Query(f, "dtks", "dtjs", "button2");
                // The store's own opening 10, 4 in, 3 sold, 2 out on warranty and 1 back: 10 at the end.
                Assert.Equal(("10", "2", "1", "10", "3000"), (Cell(t, "cpbh", "P001", "nqc"), Cell(t, "cpbh", "P001", "nbx"), Cell(t, "cpbh", "P001", "nbb"),
                    Cell(t, "cpbh", "P001", "nqm"), Cell(t, "cpbh", "P001", "jeqm")));
            }
        }

        /// <summary>
        /// Reads a grid's table as a=b strings in row order, so an assertion compares the whole
        /// grid, order included.
        /// </summary>
        static string[] Rows(MyFlexCell g, string a, string b)
        {
            return g.MyDataTable.AsEnumerable().Select(r => r[a].CString() + "=" + r[b].CString()).ToArray();
        }

        [Fact]
        public void The_overdue_warning_lists_only_the_notes_the_user_handled_past_the_days()
        {
            // With the system date on the 13th, CK001 of the 4th is 9 days old and passes the
            // 5-day limit, while CK002 of the 11th is 2 days old and is left out.
            SQLHelp.ExecuteSql("update Sys set RqE = '2026-12-13'");
            SQLHelp.ExecuteSql("update Bas_JxDw set Ysk = 900 where ID = 2");
            SQLHelp.ExecuteSql("insert into CkdT (BH, Lx, RqE, DwID, Bm, Kf, DepID, EmpID, Ck, JeXs) values ('CK002', '销售', '2026-12-11', 2, '总店', '总店', 3, 2, 1, 300)");
            // CommonPara.UserInfo is shared static state. The first form runs as 张三 of 销售部, who
            // handled CK001.
            CommonPara.UserInfo = new UserInfo { UserID = 2, Name = "张三", DepartmentID = 3, Department = "销售部" };
            using (var f = new CRM_Winform.Common.SKDJG { Days = 5 })
            {
                f.Show();
                Application.DoEvents();
                Assert.Equal(new[] { "CK001=9" }, Rows(f.Find<MyFlexCell>("myFlexCell1"), "BH", "Nday"));
            }
            CommonPara.UserInfo = new UserInfo { UserID = 1, Name = "admin", IsAdmin = true, Store = "总店" };
            using (var f = new CRM_Winform.Common.SKDJG { Days = 5, checks = true })
            {
                // Nothing overdue for this user: the gate passes without showing.
                f.Show();
                Application.DoEvents();
                // As admin with checks on, nothing is overdue, so showing the form sets
                // DialogResult OK without listing anything.
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
        }
    }
}
