/*
 * Holds the Screen helpers that both test classes use to open a screen by its menu id, find
 * controls, click 查询 and read grids, plus the sales profit tests built on them. Screen collects
 * handler exceptions from Application.ThreadException into a static list that Open clears, so a
 * test sees only errors raised since its screen opened. SalesTests seeds a small sales ledger for
 * each case. It has two notes in range: CK001 at 总店, settled for 950, and CK003 at 分店一 on the last
 * day. It also has one note out of range, one expense and one income, and each report's figures
 * are checked against them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Opens a screen as its menu button does, and drives its controls.</summary>
    public static class Screen
    {
        /// <summary>Errors that the screens' event handlers let through (Mono hands them to ThreadException).</summary>
        public static readonly System.Collections.Generic.List<Exception> Errors = new System.Collections.Generic.List<Exception>();

        /// <summary>
        /// The handler is added once, when the Screen type is first used, and stays for the whole
        /// run; Errors is therefore shared by every test.
        /// </summary>
        static Screen()
        {
            Application.ThreadException += (s, e) => Errors.Add(e.Exception);
        }

        public static Form Open(string id)
        {
            Errors.Clear();
            // The form built by MyAPP.GetObject for the id is shown, and pending messages are
            // pumped once before a test reads its controls.
            var f = (Form)MyAPP.GetObject(id);
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>A control by its name, or by the form's field of that name where the designer sets no Name.</summary>
        public static T Find<T>(this Control f, string name) where T : Control
        {
            // Controls.Find searches the whole control tree, and exactly one match is used. On
            // none or several, the form's instance field of that name is read instead. A missing
            // field, or a control of another type, ends in an exception.
            Control[] found = f.Controls.Find(name, true);
            if (found.Length == 1) return (T)found[0];
            return (T)f.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(f);
        }

        /// <summary>Sets the date range, clicks 查询, and gives the table of the grid that has data.</summary>
        public static DataTable Query(this Form f, DateTime from, DateTime to, string grid = null)
        {
            f.Find<DateTimePicker>("dtrqc").Value = from;
            f.Find<DateTimePicker>("dtd").Value = to;
            f.Find<Button>("btncx").PerformClick();
            Application.DoEvents();
            // With no grid named, First throws if no top-level grid holds a table yet.
            return (grid == null ? Grids(f).First(g => g.MyDataTable != null) : f.Find<MyFlexCell>(grid)).MyDataTable;
        }

        public static MyFlexCell[] Grids(Control f)
        {
            // Grids nested inside another MyFlexCell are left out, such as the totals rows that
            // tests reach through Controls.OfType<MyFlexCell>().Single(). The first grid is
            // therefore the first top-level one.
            return All(f).OfType<MyFlexCell>().Where(g => !(g.Parent is MyFlexCell)).ToArray();
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Walks depth-first, yielding each control before its children, in Controls order.
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }
    }

    public class SalesTests : IDisposable
    {
        readonly Db db = new Db();
        public void Dispose() { db.Dispose(); }

        static readonly DateTime From = new DateTime(2026, 12, 1), To = new DateTime(2026, 12, 13);

        public SalesTests()
        {
            // P001 is in series 系列1 with model X-1, and both products sit in category 显示器 under
            // 电脑, which the grouped reports key on. Each line carries four unit prices: the jelm
            // and jelp figures below use DjCm and DjCp where jelr uses the cost DjCb.
            foreach (string sql in new[]
            {
                "insert into Bas_Dept (BH, Mc) values ('02', '销售部')",
                "insert into Bas_Emp (Mc, Pwd, DepID) values ('张三', '', 2)",
                "insert into Bas_Fd (BH, Mc, Lx) values ('02', '分店一', '分店')",
                "insert into Bas_JxDw (Jc, Lx) values ('华东电子', '客户')",
                "insert into Bas_JxDw (Jc, Lx) values ('华南贸易', '客户')",
                "insert into Bas_CpDl (Mc) values ('电脑')",
                "insert into Bas_CpLb (Mc, DLID) values ('显示器', 1)",
                "insert into Bas_CpBm (CpBH, Mc, JlDw, LbID, Tm, XL, Xh) values ('P001', '显示器', '台', 1, '品牌A', '系列1', 'X-1')",
                "insert into Bas_CpBm (CpBH, Mc, JlDw, LbID, Tm, XL, Xh) values ('P002', '键盘', '个', 1, '品牌B', '系列2', 'K-2')",
                // In range, settled on the 6th for 950.
                "insert into CkdT (BH, Lx, RqE, DwID, Bm, Kf, DepID, EmpID, Ck, Js, Fp, JeXs, JeJs) values ('CK001', '销售出库', '2026-12-05 10:00:00', 1, '总店', '总店', 2, 2, 1, 1, 0, 1100, 950)",
                "insert into CkdB (BH, Num, CpBH, Nc, DjXs, DjCb, DjCm, DjCp) values ('CK001', 1, 'P001', 2, 500, 300, 320, 310)",
                "insert into CkdB (BH, Num, CpBH, Nc, DjXs, DjCb, DjCm, DjCp) values ('CK001', 2, 'P002', 1, 100, 60, 70, 65)",
                "insert into JsdT (BH, Rq, DwID, Ok) values ('JS001', '2026-12-06', 1, 1)",
                "insert into JsdB (tID, DjBH, jesk) values (1, 'CK001', 950)",
                // Out of range.
                "insert into CkdT (BH, Lx, RqE, DwID, Bm, Kf, DepID, EmpID, Ck, JeXs) values ('CK002', '销售出库', '2026-11-20', 1, '总店', '总店', 2, 2, 1, 500)",
                "insert into CkdB (BH, Num, CpBH, Nc, DjXs, DjCb) values ('CK002', 1, 'P001', 1, 500, 300)",
                // Another branch and customer, on the last day of the range.
                "insert into CkdT (BH, Lx, RqE, DwID, Bm, Kf, DepID, EmpID, Ck, JeXs) values ('CK003', '销售出库', '2026-12-13 18:00:00', 2, '分店一', '分店一', 2, 2, 1, 400)",
                "insert into CkdB (BH, Num, CpBH, Nc, DjXs, DjCb, DjCm, DjCp) values ('CK003', 1, 'P002', 4, 100, 50, 55, 52)",
                "insert into Fyd (BH, Rq, DepID, JeFy) values ('FY001', '2026-12-07', 2, 50)",
                "insert into Srd (BH, Rq, DepID, EmpID, JeSr) values ('SR001', '2026-12-08', 2, 2, 30)",
            }) SQLHelp.ExecuteSql(sql);
        }

        /// <summary>
        /// Single fails the test if the value matches no row or several.
        /// </summary>
        static DataRow Row(DataTable t, string col, string value) { return t.AsEnumerable().Single(r => r[col].CString() == value); }

        [Fact]
        public void Sales_profit_by_note_lists_the_notes_out_in_the_range_with_their_figures()
        {
            using (Form f = Screen.Open("XSBBXSLRCX"))
            {
                DataTable t = f.Query(From, To, "myFlexCell1");
                // To is midnight of the 13th, yet CK003 at 18:00 that day is listed, so the screen
                // counts the end date as a whole day.
                Assert.Equal(new[] { "CK001", "CK003" }, t.AsEnumerable().Select(r => (string)r["bh"]));
                DataRow r1 = Row(t, "bh", "CK001");
                // CK001 has sales of 2×500 + 100 = 1100, cost of 2×300 + 60 = 660, and profit of
                // 440.
                Assert.Equal((1100m, 660m, 440m, 40m), ((decimal)r1["jexs"], (decimal)r1["jecb"], (decimal)r1["jelr"], (decimal)r1["falr"]));
                Assert.Equal(("华东电子", "销售部", "张三", true), ((string)r1["wldw"], (string)r1["dept"], (string)r1["jsr"], (bool)r1["js"]));
                // Selecting the note loads its lines.
                MyFlexCell lines = f.Find<MyFlexCell>("myFlexCell2");
                f.Find<MyFlexCell>("myFlexCell1").Cell(1, 1).SetFocus();
                Assert.Equal(new[] { "P001", "P002" }, lines.MyDataTable.AsEnumerable().Select(r => (string)r["cpbh"]));
                // 查询单据 opens the note with its lines.
                string[] viewed = null;
                // The first item of the grid's context menu opens CKD2, whose grid lists the
                // note's products.
                Dialogs.Inspect<CRM_Winform.Left_CX.JLCX.CKD2>(
                    () => ((ToolStripMenuItem)f.Find<MyFlexCell>("myFlexCell1").ContextMenuStrip.Items[0]).PerformClick(),
                    v => viewed = v.Find<MyFlexCell>("myFlexCell1").MyDataTable.AsEnumerable().Select(r => (string)r["cpbh"]).ToArray());
                Assert.Equal(new[] { "P001", "P002" }, viewed);
                // Filters: customer and branch.
                f.Find<ComboBox>("cmbdw").Text = "华南贸易";
                // With the customer box on 华南贸易, the second query leaves only CK003.
                Assert.Equal(new[] { "CK003" }, f.Query(From, To, "myFlexCell1").AsEnumerable().Select(r => (string)r["bh"]));
            }
        }

        [Fact]
        public void Estimated_profit_by_note_shows_the_selected_notes_lines_and_opens_it()
        {
            using (Form f = Screen.Open("XSBBXSYuJLRCX"))
            {
                // jelp uses DjCp: 1100 − (2×310 + 65) = 415.
                Assert.Equal("415", Row(f.Query(From, To, "myFlexCell1"), "bh", "CK001")["jelp"].CString());
                var notes = f.Find<MyFlexCell>("myFlexCell1");
                notes.Cell(1, 1).SetFocus();
                Assert.Equal(new[] { "P001", "P002" }, f.Find<MyFlexCell>("myFlexCell2").MyDataTable.AsEnumerable().Select(r => r["cpbh"].CString()));
                string[] viewed = null;
                Dialogs.Inspect<CRM_Winform.Left_CX.JLCX.CKD2>(() => notes.ContextMenuStrip.Items[0].PerformClick(),
                    v => viewed = v.Find<MyFlexCell>("myFlexCell1").MyDataTable.AsEnumerable().Select(r => (string)r["cpbh"]).ToArray());
                Assert.Equal(new[] { "P001", "P002" }, viewed);
            }
        }

        /// <summary>
        /// With DjCm, CK001's jelm is 1100 − (2×320 + 70) = 390, and CK003 adds 400 − 4×55 = 180,
        /// for 570 by category. P002's profit is 40 + 200 = 240. Store rows use the settled 950:
        /// 440 − 150 = 290, 390 − 150 = 240 and 415 − 150 = 265. The department adds the 30 income
        /// and takes off the 50 expense for 270; the salesperson takes only the income, 290 + 30 =
        /// 320.
        /// </summary>
        [Theory]
        [InlineData("XSBBXSYJLRCX", "bh", "CK001", "jelm", "390")]
        [InlineData("XSBBXSZHLRCX", "bh", "CK001", "jezr", "290")]
        [InlineData("XSBBXSLR_ASP", "cpbh", "P002", "jelr", "240")]
        [InlineData("XSBBXSLR_AXL", "xl", "系列1", "jecb", "600")]
        [InlineData("XSBBXSLR_ADL", "dl", "电脑", "jelr", "640")]
        [InlineData("XSBBYJLR_ADL", "dl", "电脑", "jelm", "570")]
        [InlineData("XSBBYJLR_ADL1", "dl", "电脑", "jelm", "570")]
        [InlineData("XSBBYJLR_AXH", "xh", "X-1", "jelm", "360")]
        [InlineData("XSBBFDLRCX", "fd", "总店", "jelr", "290")]
        [InlineData("XSBBFDYJLRCX", "fd", "总店", "jelm", "240")]
        [InlineData("XSBBFDYuJLRCX", "fd", "总店", "jelp", "265")]
        [InlineData("XSBBBMLRCX", "dept", "销售部", "jela", "270")]
        [InlineData("XSBBBMYJLRCX", "dept", "销售部", "jelm", "240")]
        [InlineData("XSBBBMYuJLRCX", "dept", "销售部", "jefydept", "50")]
        [InlineData("XSBBBMZHLRCX", "dept", "销售部", "jezr", "290")]
        [InlineData("XSBBZYYuJLRCX", "jsr", "张三", "jesr", "30")]
        [InlineData("XSBBZYLRCX", "jsr", "张三", "jela", "320")]
        public void Each_profit_screen_computes_its_figures_from_the_notes(string id, string key, string value, string column, string expected)
        {
            using (Form f = Screen.Open(id))
            {
                // The lists that open on their first entry are cleared first, as the user does with 清空.
                if (f.Controls.Find("btnqk", true).Length == 1) f.Find<Button>("btnqk").PerformClick();
                DataTable t = f.Query(From, To);
                Assert.Equal(expected, Row(t, key, value)[column].CString());
            }
        }

        [Theory]
        [InlineData("XSBBXSLR_ADL")]
        [InlineData("XSBBYJLR_ADL")]
        [InlineData("XSBBYJLR_ADL1")]
        [InlineData("XSBBXSLRCX")]
        [InlineData("XSBBXSYJLRCX")]
        [InlineData("DJCXFKDCX")]
        [InlineData("DJCXSKDCX")]
        [InlineData("DJCXLSSKDCX")]
        public void The_customer_box_lists_the_customers_and_opens_empty(string id)
        {
            using (Form f = Screen.Open(id))
            {
                var dw = f.Find<ComboBox>("cmbdw");
                // Both customers fill the box and are compared in sorted order; the box text
                // starts empty.
                Assert.Equal(new[] { "华东电子", "华南贸易" }, dw.Items.Cast<DataRowView>().Select(r => r["Jc"].CString()).OrderBy(a => a));
                Assert.Equal("", dw.Text);
            }
        }

        [Fact]
        public void Sales_profit_by_category_totals_its_quantity_and_amounts()
        {
            using (Form f = Screen.Open("XSBBXSLR_ADL"))
            {
                f.Query(From, To);
                var totals = f.Find<MyFlexCell>("myFlexCell1").Controls.OfType<MyFlexCell>().Single();
                // The totals are quantity 2 + 1 + 4 = 7, sales 1100 + 400 = 1,500 (with thousands
                // separator) and profit 440 + 200 = 640.
                Assert.Equal(("7", "1,500", "640"), (totals.Cell(0, 2).Text, totals.Cell(0, 3).Text, totals.Cell(0, 5).Text));
            }
        }

        [Fact]
        public void Settled_profits_take_the_price_adjustment_loss_and_the_account_items_bought()
        {
            // A confirmed price adjustment of 2 at 500 → 480, and a freight item bought for 25, by 张三 of 销售部.
            SQLHelp.ExecuteSql("insert into TjdT (BH, Rq, RqE, DepID, EmpID, Cn) values ('TJ001', '2026-12-06', '2026-12-06', 2, 2, 1)");
            // jetax is the adjustment loss 2 × (500 − 480) = 40 and jekm the freight item's 25, so
            // the department figure drops from 270 to 270 − 40 − 25 = 205.
            SQLHelp.ExecuteSql("insert into TjdB (BH, CpBH, N, DjOld, DjNew) values ('TJ001', 'P001', 2, 500, 480)");
            SQLHelp.ExecuteSql("insert into Bas_CpBm (CpBH, Mc, Km) values ('F001', '运费', 1)");
            SQLHelp.ExecuteSql("insert into RkdT (BH, Lx, RqE, DwID, Bm, Kf, DepID, EmpID, Rk, JeRk) values ('RK001', '进货入库', '2026-12-07', 1, '总店', '总店', 2, 2, 1, 25)");
            SQLHelp.ExecuteSql("insert into RkdB (BH, Num, CpBH, Nr, DjRk) values ('RK001', 1, 'F001', 1, 25)");
            using (Form f = Screen.Open("XSBBBMLRCX"))
            {
                DataRow r = Row(f.Query(From, To), "dept", "销售部");
                Assert.Equal(("40", "25", "205"), (r["jetax"].CString(), r["jekm"].CString(), r["jela"].CString()));
            }
            using (Form f = Screen.Open("XSBBZYLRCX"))
            {
                DataRow r = Row(f.Query(From, To), "jsr", "张三");
                Assert.Equal(("40", "25"), (r["jetax"].CString(), r["jekm"].CString()));
            }
        }

        [Fact]
        public void Settled_figures_count_only_settlements_confirmed_in_the_range()
        {
            // The settlement is first left unconfirmed, then confirmed but dated before From. In
            // both cases the store and department reports come back with no rows, so CK001 needs a
            // confirmed settlement dated in the range.
            SQLHelp.ExecuteSql("update JsdT set Ok = 0");
            using (Form f = Screen.Open("XSBBFDLRCX"))
                Assert.Empty(f.Query(From, To).Rows);
            SQLHelp.ExecuteSql("update JsdT set Ok = 1, Rq = '2026-11-30'");
            using (Form f = Screen.Open("XSBBBMLRCX"))
                Assert.Empty(f.Query(From, To).Rows);
        }

        [Fact]
        public void The_sales_builders_give_the_lines_of_a_customer_and_the_notes_of_a_day()
        {
            // The line builder for 华东电子 over the range returns CK001's two lines; CK002 falls
            // before the range.
            DataTable lines = SQLHelp.Query(new Look.SHFW.XSCX().load1("2026-12-01", "2026-12-14", "", "华东电子", "", "", "%")).Tables[0];
            Assert.Equal(new[] { "P001/2", "P002/1" }, lines.AsEnumerable().Select(r => r["CpBH"] + "/" + ((decimal)r["Nc"]).ToString("0")).OrderBy(a => a));
            // The daily report matches the day whatever the note's time, and filters by store.
            var day = new Look.CWYW.CKRB();
            // CK001 is timed 10:00 yet matches its day. On the 13th the only note is CK003 of 分店一,
            // so the 总店% filter returns nothing.
            Assert.Equal("CK001", SQLHelp.Query(day.load1("2026-12-05", "总店%", "%", "%")).Tables[0].AsEnumerable().Single()["BH"]);
            Assert.Empty(SQLHelp.Query(day.load1("2026-12-13", "总店%", "%", "%")).Tables[0].Rows);
        }

        [Fact]
        public void A_user_sees_only_the_notes_of_his_stores()
        {
            var rights = new System.Collections.Generic.Dictionary<string, ModelAur> { ["XSBBXSLRCX"] = new ModelAur { R = true } };
            // The right row grants R on XSBBXSLRCX for store 分店一 only, serialised by
            // UserAur.DataToString. Logged in as user 2, the report shows CK003 alone, and
            // CommonPara.UserInfo stays set after the test.
            SQLHelp.ExecuteSql($"insert into User_Right (memberid, isgroup, fd, Content) values (2, 0, '分店一', '{UserAur.DataToString(rights)}')");
            CommonPara.UserInfo = new UserInfo { UserID = 2, Name = "张三" };
            using (Form f = Screen.Open("XSBBXSLRCX"))
                Assert.Equal(new[] { "CK003" }, f.Query(From, To, "myFlexCell1").AsEnumerable().Select(r => (string)r["bh"]));
        }
    }
}
