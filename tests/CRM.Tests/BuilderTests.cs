/*
 * Each test builds a query with one of Look's builder objects, turns its text into rows through
 * the Rows, Col and Sum helpers, and compares the sorted keys or totals with what the seeded notes
 * imply. xUnit makes a new instance for every Fact, so the Db field, the constructor's inserts and
 * Dispose run once per test. Rows that a test adds with Exec are therefore not seen by the next
 * test, which is why two tests can each insert BX001 or FK001 without clashing.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace CRM.Tests
{
    /// <summary>
    /// The SQL builders of 003_Look, one test per business area: each builder's text is run through
    /// SQLHelp on a fresh database holding the notes below, and the rows that come back are checked.
    /// </summary>
    public class BuilderTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the Db exists before the seed
        /// inserts go through SQLHelp; Dispose releases it after the test.
        /// </summary>
        readonly Db db = new Db();
        public void Dispose() { db.Dispose(); }

        public BuilderTests()
        {
            // Statements run one by one in the order listed, so header rows come before their
            // lines. The tests take DwID 1, 2 and 3 to be 供应商甲, 华东电子 and 维修站, the order in which
            // the three Bas_JxDw rows are inserted, and LbID 1 to be 显示器. Moving those inserts
            // would change which unit each note names.
            Exec(
                "insert into Bas_Kf (BH, Mc, Lx) values ('02', '分店一', '分店')",
                "insert into Bas_JxDw (BH, Jc, Lx) values ('S01', '供应商甲', '客商')",
                "insert into Bas_JxDw (BH, Jc, Lx) values ('C01', '华东电子', '客户')",
                "insert into Bas_JxDw (BH, Jc, Lx) values ('R01', '维修站', '客商')",
                "insert into Bas_CpLb (Mc, DLID) values ('显示器', 1)",
                "insert into Bas_CpBm (CpBH, Mc, JlDw, LbID, DjCb, DM, Na) values ('P001', '显示器', '台', 1, 300, 'XSQ', 10)",
                "insert into Bas_CpBm (CpBH, Mc, JlDw, LbID, DjCb, DM) values ('P002', '键盘', '个', 1, 50, 'JP')",
                "insert into Acc_CpFk (Bm, CpBH, N) values ('总店', 'P002', 10)",
                // Purchase: RK001 in from order DD001, RK002 still to come in, RK003 an internal receipt.
                "insert into JhDdT (BH, Rq, DwID, Bm, Kf, Jeyf) values ('DD001', '2026-12-01', 1, '总店', '总店', 200)",
                "insert into JhDdB (BH, Num, CpBH, Nd, DjRk) values ('DD001', 1, 'P001', 5, 300)",
                "insert into RkdT (BH, Lx, Rq, RqE, DwID, Bm, Kf, DepID, EmpID, Rk, JeRk, DdBH) values ('RK001', '进货入库', '2026-12-02', '2026-12-02', 1, '总店', '总店', 1, 1, 1, 1500, 'DD001')",
                "insert into RkdB (BH, Num, CpBH, Nr, DjRk) values ('RK001', 1, 'P001', 5, 300)",
                "insert into RkdT (BH, Lx, Rq, DwID, Bm, Kf, DepID, EmpID, JeRk) values ('RK002', '进货入库', '2026-12-07', 1, '总店', '总店', 1, 1, 100)",
                "insert into RkdT (BH, Lx, Rq, Bm, Kf, DepID, EmpID) values ('RK003', '内部入库', '2026-12-07', '总店', '总店', 1, 1)",
                // Sales: CK001 still to go out, CK002 out and paid (serial SN-100), CK003 an internal note.
                "insert into CkdT (BH, Lx, Rq, RqE, DwID, Bm, Kf, EmpID, JeXs) values ('CK001', '销售出库', '2026-12-08', '2026-12-08', 2, '总店', '总店', 1, 500)",
                "insert into CkdB (BH, Num, CpBH, Nc, DjXs, DjCb) values ('CK001', 1, 'P001', 1, 500, 300)",
                "insert into CkdT (BH, Lx, Rq, RqE, DwID, Bm, Kf, EmpID, Ck, Cn, JeXs, JeSk) values ('CK002', '销售出库', '2026-12-06 15:30', '2026-12-06 15:30', 2, '总店', '总店', 1, 1, 1, 1000, 1000)",
                "insert into CkdB (BH, Num, CpBH, Nc, DjXs, DjCb) values ('CK002', 1, 'P001', 2, 500, 300)",
                "insert into CkdD (BH, CpBH, Ph) values ('CK002', 'P001', 'SN-100')",
                "insert into CkdT (BH, Lx, Rq, RqE, Bm, Kf, EmpID) values ('CK003', '内部出库', '2026-12-08', '2026-12-08', '总店', '总店', 1)",
                // Lend-out JC001 out, JC002 not yet; return-out, returned goods and borrow-in waiting.
                "insert into JcdT (BH, Lx, Rq, DwID, Kf, EmpID, Ck) values ('JC001', '借用', '2026-12-03', 2, '总店', 1, 1)",
                "insert into JcdB (BH, Num, CpBH, Nc, DjCb) values ('JC001', 1, 'P001', 2, 300)",
                "insert into JcdT (BH, Lx, Rq, DwID, Kf, EmpID) values ('JC002', '借用', '2026-12-04', 2, '总店', 1)",
                "insert into JfdT (BH, Lx, Rq, DwID, Kf, EmpID) values ('HC001', '借入还出', '2026-12-05', 1, '总店', 1)",
                "insert into JbdT (BH, Rq, DwID, Kf, EmpID) values ('TH001', '2026-12-05', 2, '总店', 1)",
                "insert into JrdT (BH, Rq, DwID, Kf, EmpID) values ('JR001', '2026-12-05', 1, '总店', 1)",
                // Transfers to 分店一: DB001 still to send, DB002 sent (serial SN-200).
                "insert into DbdT (BH, Rq, DcDw, DrDw, EmpID) values ('DB001', '2026-12-09', '总店', '分店一', 1)",
                "insert into DbdB (BH, Num, CpBH, Nd, DjCb) values ('DB001', 1, 'P001', 1, 300)",
                "insert into DbdT (BH, Rq, DcDw, DrDw, EmpID, Ck) values ('DB002', '2026-12-05', '总店', '分店一', 1, 1)",
                "insert into DbdB (BH, Num, CpBH, Nd, DjCb) values ('DB002', 1, 'P002', 2, 50)",
                "insert into DbdD (BH, CpBH, Ph) values ('DB002', 'P002', 'SN-200')");
        }

        /// <summary>
        /// One SQLHelp.ExecuteSql call per statement, in argument order.
        /// </summary>
        static void Exec(params string[] sql) { foreach (string s in sql) SQLHelp.ExecuteSql(s); }

        /// <summary>
        /// Only the first table of the returned DataSet is read; any further result set a builder
        /// gives is ignored.
        /// </summary>
        static DataTable Rows(string sql) { return SQLHelp.Query(sql).Tables[0]; }

        /// <summary>
        /// The ordinal sort makes the comparison independent of the builder's ORDER BY and of
        /// culture collation of the Chinese text. A NULL key becomes an empty string through
        /// Convert.ToString, so a note with no BH would show as "" at the front of the array.
        /// </summary>
        static string[] Col(string sql, string col = "BH")
        {
            return Rows(sql).AsEnumerable().Select(r => Convert.ToString(r[col])).OrderBy(a => a, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// An empty result sums to 0. A NULL in col makes Convert.ToDecimal throw, which fails the
        /// test rather than counting the value as zero.
        /// </summary>
        static decimal Sum(string sql, string col) { return Rows(sql).AsEnumerable().Sum(r => Convert.ToDecimal(r[col])); }

        [Fact]
        public void The_store_lists_give_the_notes_whose_goods_are_still_to_go_out_or_come_in()
        {
            var k = new Look.KFYW.Oper();
            // CK001 and CK003 have no Ck flag; CK002, with Ck = 1, is the one load1 gives on the
            // next line.
            Assert.Equal(new[] { "CK001", "CK003" }, Col(k.CKD.ckd1(1, "总店", "", "")));
            Assert.Equal(new[] { "CK002" }, Col(k.CKD.load1(1, 1, "总店", "", "%")));
            // DB001 has no Ck while DB002 has Ck = 1; likewise JC002 below, not JC001, is the
            // lend-out without Ck.
            Assert.Equal(new[] { "DB001" }, Col(k.DBD.load1(1, "总店")));
            Assert.Equal(new[] { "HC001" }, Col(k.HCD.load1(1, "总店")));
            Assert.Equal(new[] { "TH001" }, Col(k.HHD.load1(1, "总店")));
            Assert.Equal(new[] { "JC002" }, Col(k.JCD.load1(1, "总店")));
            Assert.Equal(new[] { "JR001" }, Col(k.JRD.load1(1, "总店")));
            // RK001 is left out because it has Rk = 1, while RK002 and RK003 have none.
            Assert.Equal(new[] { "RK002", "RK003" }, Col(k.RKD.load1(1, "总店", "", "%")));
            // Only the store asked for, and the unit typed.
            Assert.Empty(Col(k.JCD.load1(1, "分店一")));
            // 供应商 matches 供应商甲 by its start, which keeps RK002 (DwID 1); RK003 has no DwID and
            // drops.
            Assert.Equal(new[] { "RK002" }, Col(k.RKD.load1(1, "总店", "供应商", "%")));
        }

        [Fact]
        public void The_purchase_builders_give_what_to_buy_the_orders_receipts_and_payments_asked()
        {
            var j = new Look.JHYW.Oper();
            // P001: lower limit 10, 1 in stock (5 in, 2 sold, 2 lent), 5 on order: 4 to buy; P002 has no limit.
            DataRow p = Rows(j.CCSP.SPCX(1, "总店", "%", "%", "%", "%", "%", "%", 1)).AsEnumerable().Single();
            // Values go through Convert.ToDecimal before the compare, since a boxed 1m does not
            // equal a double or long the engine might return. Single() also fails if P002 or any
            // second row shows up.
            Assert.Equal(new object[] { "P001", 1m, 5m, 4m }, new[] { p["CpBH"], Convert.ToDecimal(p["nkc"]), Convert.ToDecimal(p["nd"]), Convert.ToDecimal(p["njh"]) });
            // Both product codes start with P, so the prefix keeps both.
            Assert.Equal(new[] { "P001", "P002" }, Col(j.KCSP.load1(1, "P", "总店", "%", "%", "%", "%", 0), "CpBH"));
            Assert.Equal(new[] { "DD001" }, Col(j.DHYW.load1(1, "供应商甲", "%")));
            // RK001 is found through its DdBH, DD001.
            Assert.Equal(new[] { "RK001" }, Col(j.DHYW.load5(1, "", "DD001")));
            Assert.Equal(new[] { "RK002", "RK003" }, Col(j.DiaoHYW.load1(1, "%", "%", "总店")));
            // Of the two receipts without Rk, only RK003 is 内部入库.
            Assert.Equal(new[] { "RK003" }, Col(j.NBRK.Load1(1, "总店", "%", "%")));
            // Payment asked for the receipt in, then the request waiting for the cashier.
            Assert.Equal(new[] { "RK001" }, Col(j.FKSQ.load1(1, "供应商甲", "%")));
            Exec("insert into Fkd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, JeFk) values ('FK001', '往来付款', '2026-12-10', 1, '总店', 1, 1, 800)");
            DataRow f = Rows(j.FKSQ.load2(1, "%")).AsEnumerable().Single();
            // FK001's JeFk of 800 comes back in the JeFm column.
            Assert.Equal(new object[] { "FK001", 800m }, new[] { f["BH"], Convert.ToDecimal(f["JeFm"]) });
        }

        [Fact]
        public void The_sales_builders_give_the_products_notes_prices_and_quotes_asked()
        {
            var x = new Look.XSYW.Oper();
            // P001: 1 in stock, 1 on CK001 and 1 on DB001 waiting: nothing free.
            DataRow p = Rows(x.BDKC.load1(0, "显示器", "", "", "", "", "P001")).AsEnumerable().Single();
            // nky is nkc less the quantities still waiting, 1 − 1 − 1 = −1, so it can go below
            // zero.
            Assert.Equal(new[] { 1m, -1m }, new[] { Convert.ToDecimal(p["nkc"]), Convert.ToDecimal(p["nky"]) });
            // CK001 is the 销售出库 note without Ck. CK003, also without Ck, is 内部出库 and shows under
            // NBCK on the next line instead.
            Assert.Equal(new[] { "CK001" }, Col(x.XSKD.load1(1, "总店", "总店", "%", "%")));
            Assert.Equal(new[] { "CK003" }, Col(x.NBCK.load1(1, "总店", "总店", "%")));
            // CK002, at 15:30 on the start date, still counts, and CK003 drops by its type, 内部出库.
            Assert.Equal(new[] { "CK001", "CK002" }, Col(x.CXSD.load1(1, "2026-12-06", "2026-12-08", "总店", "%", "销售出库", "%", "%", "", "%", "")));
            // The end date 2026-12-07 cuts CK001 and CK003 (both 2026-12-08), which leaves CK002
            // with every type allowed.
            Assert.Equal(new[] { "CK002" }, Col(x.CXSD.load1(1, "2026-12-01", "2026-12-07", "%", "%", "%", "%", "%", "", "%", "")));
            // Both sales lines of P001 are priced 500, so DjXs is 500 whichever line the builder
            // takes.
            Assert.Equal(500m, Convert.ToDecimal(Rows(x.SPBJ.load1(1, "", "", "", "", "", "P001")).Rows[0]["DjXs"]));
            Exec("insert into BjdT (BH, Rq, DwID, EmpID) values ('BJ001', '2026-12-09', 2, 1)",
                "insert into BjdB (BH, Num, CpBH, N, Dj) values ('BJ001', 1, 'P001', 2, 450)");
            // Je is N × Dj on BJ001's line: 2 × 450 = 900.
            Assert.Equal(900m, Sum(x.XSBJ.load1(1, "华东电子", "%", "%"), "Je"));
            object[] a = Enumerable.Repeat((object)"%", 22).ToArray();
            // Of the 22 filters, only index 0, the two dates and index 19 (the product) are set;
            // all the others stay %.
            a[0] = 1; a[1] = "2026-12-01"; a[2] = "2026-12-31"; a[19] = "P001";
            // The 1000 is CK002's line alone, 2 × 500; CK001's line (1 × 500, no Ck) adds nothing.
            Assert.Equal(1000m, Sum(x.CXSSP.load1(a), "JeXs"));
        }

        [Fact]
        public void The_cash_desk_builders_give_the_notes_to_take_money_for_and_the_day_totals()
        {
            var s = new Look.SKT.Oper();
            // 华东 matches 华东电子 by its start. CK001 has neither Ck nor JeSk and is listed; CK002,
            // which has both, is absent.
            Assert.Equal(new[] { "CK001" }, Col(s.XSSK.load1(1, "华东", "总店")));
            Assert.Equal(new[] { "CK001" }, Col(s.ZXYW.load1(1, "总店", "")));
            DataRow d = Rows(s.XSRB.load1(1, "2026-12-01", "2026-12-31", "%", "%", "%")).AsEnumerable().Single();
            // Only CK002 makes up the single day row. Its 15:30 time must be gone from Rq, since
            // the row is compared against midnight of 2026-12-06.
            Assert.Equal(new object[] { new DateTime(2026, 12, 6), 1000m, 1000m }, new object[] { Convert.ToDateTime(d["Rq"]), Convert.ToDecimal(d["JeXs"]), Convert.ToDecimal(d["JeSk"]) });
        }

        [Fact]
        public void The_service_builders_find_units_service_notes_and_a_serial_numbers_history()
        {
            var h = new Look.SHFW.Oper();
            // The unit is looked up from the start of its Jc, 华东.
            Assert.Equal(new[] { "华东电子" }, Col(h.FWKD.load1("华东"), "Jc"));
            Exec("insert into FwdT (BH, Rq, DwID, CpBH) values ('FW001', '2026-12-10', 2, 'P001')",
                "insert into FwdT (BH, Rq, DwID, CpBH, Cancel) values ('FW002', '2026-12-11', 2, 'P001', 1)");
            // FW002, of the same unit, is left out by Cancel = 1.
            Assert.Equal(new[] { "FW001" }, Col(h.FWKD.load2("C01")));
            // SN-100 leads to CK002 through CkdD.
            Assert.Equal(new[] { "CK002" }, Col(h.XSXLH.load1(1, "SN-100")));
            Exec("insert into BxdT (BH, Rq, DwID, Rk) values ('BX001', '2026-12-09', 2, 1)",
                "insert into BxdB (BH, CpBH, Ph, Nr) values ('BX001', 'P001', 'SN-100', 1)",
                "insert into BbdT (BH, Rq, DwID, Ck) values ('BB001', '2026-12-12', 2, 1)",
                "insert into BbdB (BH, YdBH, CpBH, Ph, CpBH2, Ph2, Nc, DjCb, DjXs) values ('BB001', 'BX001', 'P001', 'SN-100', 'P001', 'SN-101', 1, 300, 100)");
            Assert.Equal(new[] { "BX001" }, Col(h.XSXLH.load2("SN-100")));
            // The FXYW builder is created directly rather than through an Oper. It reports Ny 1
            // for SN-100, which sits on BX001 with Nr 1.
            Assert.Equal(1m, Convert.ToDecimal(Rows(new Look.FXYW.XSXLH().load2("SN-100")).Rows[0]["Ny"]));
            // The goods given in place are found by their own serial number too; JeLr = JeCb - JeXs as the note's query reads.
            DataRow b = Rows(new Look.FXYW.XSXLH().load3("SN-101")).AsEnumerable().Single();
            // JeLr here is 1 × 300 (DjCb) − 1 × 100 (DjXs) = 200, and CpMc2 is the name of CpBH2,
            // P001.
            Assert.Equal(new object[] { "BB001", "显示器", 200m }, new[] { b["BH"], b["CpMc2"], Convert.ToDecimal(b["JeLr"]) });
        }

        [Fact]
        public void The_repair_builders_follow_a_warranty_item_to_the_repairer_and_back()
        {
            var r = new Look.FXYW.Oper();
            Exec("insert into BxdT (BH, Rq, DwID, Rk) values ('BX001', '2026-12-09', 2, 1)",
                "insert into BxdB (BH, CpBH, Ph, Nr, DwID) values ('BX001', 'P001', 'SN-100', 1, 3)",
                "insert into BxdT (BH, Rq, DwID) values ('BX002', '2026-12-10', 2)",
                "insert into BxdB (BH, CpBH, Ph, N) values ('BX002', 'P002', 'SN-300', 1)",
                "insert into WlBad (CpBH, Rq, lx, bh, nr, ny) values ('P001', '2026-12-04', '坏件入库', 'HJ001', 1, 1)");
            // Taken in: to give back, waiting for repair at 维修站; BX002 is still to be taken in.
            Assert.Equal(new[] { "SN-100" }, Col(r.BXHC.load1("华东电子", "", "%", "%", "%", "", "", "", "", "", "", "", "", ""), "Ph"));
            // BX002 has no Rk, so it shows both here and under KHBX.
            Assert.Equal(new[] { "BX002" }, Col(r.BXQR.load1("%", "%")));
            Assert.Equal(new[] { "BX002" }, Col(r.KHBX.load1("%", "%")));
            Assert.Equal(new[] { "SN-100" }, Col(r.HJGL.load3("", "", "", "", "", "", ""), "Ph"));
            // 维修站 comes from the line's DwID 3, not the note's DwID 2.
            Assert.Equal(new[] { "维修站" }, Col(r.HJFX.load2("", "", "", "", "", "", "", ""), "Mc"));
            Assert.Equal(new[] { "SN-100" }, Col(r.HJFX.load1("维修站", "", "%", "", "%", "%", "%", "%"), "Ph"));
            // Sent to the repairer: no longer waiting, now at the repairer.
            Exec("insert into FxdT (BH, Rq, DwID, Ck) values ('FX001', '2026-12-10', 3, 1)",
                "insert into FxdB (BH, VED, CpBH, Ph, N) values ('FX001', 1, 'P001', 'SN-100', 1)");
            // FX001 has Ck = 1 and its line carries SN-100 to DwID 3; once it exists, this list is
            // empty.
            Assert.Empty(Rows(r.HJGL.load1("", "", "", "", "", "", "")).Rows);
            Assert.Equal(new[] { "维修站" }, Col(r.FXHH.load3(""), "Mc"));
            Assert.Equal(new[] { "SN-100" }, Col(r.FXHH.load1("维修站", "", "", "", "", "", "", ""), "Ph"));
            // Back from the repairer on FB001, not yet taken in.
            Exec("insert into FbdT (BH, Rq, DwID) values ('FB001', '2026-12-11', 3)",
                "insert into FbdB (BH, VED, CpBH, Ph, N, DjCb) values ('FB001', 1, 'P001', 'SN-100', 1, 20)");
            // FB001 is listed for 维修站 (DwID 3), and from then on SN-100 is no longer in the
            // at-repairer list.
            Assert.Equal(new[] { "FB001" }, Col(r.FXHH.load2("维修站", "")));
            Assert.Empty(Rows(r.FXHH.load1("维修站", "", "", "", "", "", "", "")).Rows);
            // JeRk is N × DjCb: 1 × 20 = 20.
            Assert.Equal(20m, Sum(r.FXHH.load5("FB001"), "JeRk"));
        }

        [Fact]
        public void The_transfer_builders_give_the_notes_lines_serial_numbers_and_stock_of_each_store()
        {
            var n = new Look.NBDB.Oper();
            // DB001 is the one without Ck; the query on the next line lists both notes.
            Assert.Equal(new[] { "DB001" }, Col(n.DBKD.load1(1, "总店", "分店一", "%")));
            Assert.Equal(new[] { "DB001", "DB002" }, Col(n.DBDCX.load1(1, "2026-12-01", "2026-12-31", "%", "总店", "%", "%")));
            Assert.Equal(new[] { "P001", "P002" }, Col(n.CDBSP.load1(1, "2026-12-01", "2026-12-31", "", "", "%", "总店", "", "", "%", "", ""), "CpBH"));
            // SN-2 matches SN-200 by its start, which gives DB002.
            Assert.Equal(new[] { "DB002" }, Col(n.CDBXLH.load1(1, "2026-12-01", "2026-12-31", "%", "", "", "%", "SN-2", "", "", "%", "", "")));
            // Only DB002 carries P002, with Nd 2 and Ck = 1.
            Assert.Equal(2m, Sum(n.ZTSP.load1(1, "总店", "", "", "%", "", "", "%", "P002", ""), "Nd"));
            // P002: 10 opening less the 2 sent, and the 2 that arrived.
            Assert.Equal(new[] { "分店一:2", "总店:8" }, Rows(n.KCSP.load1(1, "P002", "", "", "", "", "")).AsEnumerable()
                .Select(r => r["Kf"] + ":" + Convert.ToDecimal(r["N"]).ToString("0")).OrderBy(a => a, StringComparer.Ordinal));
        }

        [Fact]
        public void The_cost_builders_value_the_goods_in_stock_lent_out_at_the_repairer_and_in_transfers()
        {
            var c = new Look.CWYW.Oper();
            Exec("insert into FxdT (BH, Rq, DwID, Ck) values ('FX001', '2026-12-10', 3, 1)",
                "insert into FxdB (BH, CpBH, Ph, N) values ('FX001', 'P001', 'SN-100', 1)");
            // Only index 0 and the product P001 are set; the last entry is 0.
            string[] a = { "1", "", "P001", "", "", "", "", "", "0" };
            // Each of load2 to load4 values one place at DjCb 300: 1 in stock, 2 on JC001 (600)
            // and 1 on FX001.
            Assert.Equal(300m, Sum(c.SPCB.load2(a), "JeCb"));
            Assert.Equal(600m, Sum(c.SPCB.load3(a), "JeCb"));
            Assert.Equal(300m, Sum(c.SPCB.load4(a), "JeCb"));
            // load5's 300 matches DB001's line, 1 × 300; DB002 holds only P002 and falls outside
            // the filter. load1's 1200 is 300 + 600 + 300, so load5's amount is not part of it.
            Assert.Equal(300m, Sum(c.SPCB.load5(a), "JeCb"));
            // All of it: 1 in stock, 2 lent out, 1 at the repairer.
            Assert.Equal(1200m, Sum(c.SPCB.load1(a), "JeCb"));
        }

        [Fact]
        public void The_cashier_builders_give_what_is_owed_asked_for_and_overdue()
        {
            var o = new Look.CNYW.Oper();
            // After these updates CK001 is out (Ck = 1) but not cashed (Cn = 0), and CK002 is
            // settled (Js = 1). FK001 has no Chk, while FK002 and FY001 do.
            Exec("update CkdT set Ck = 1, Cn = 0 where BH = 'CK001'",
                "update CkdT set Js = 1 where BH = 'CK002'",
                "insert into Skd (BH, Rq, DwID, Bm, JeSk, Cn) values ('SK001', '2026-12-06', 2, '总店', 1000, 1)",
                "insert into Fkd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, JeFk) values ('FK001', '往来付款', '2026-12-10', 1, '总店', 1, 1, 800)",
                "insert into Fkd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, JeFk, Chk) values ('FK002', '往来付款', '2026-12-10', 1, '总店', 1, 1, 700, 1)",
                "insert into Fyd (BH, Lx, Rq, Bm, DepID, EmpID, JeFy, Chk) values ('FY001', '内部费用', '2026-12-10', '总店', 1, 1, 90, 1)");
            // DD001 is the order with Jeyf 200.
            Assert.Equal(new[] { "DD001" }, Col(o.DDFK.load1("1", "%")));
            Assert.Equal(new[] { "RK001" }, Col(o.FKAP.load1("1", "%")));
            // Only FK002, which has Chk = 1, is listed; FK001 has no Chk.
            Assert.Equal(new[] { "FK002" }, Col(o.FKQR.load1("1")));
            Assert.Equal(new[] { "FY001" }, Col(o.FYFK.load1("1", "费用", "0")));
            // CK001 (out 2026-12-08, 500 unsettled) is at least 3 days old on the system date; CK002 is settled.
            DataRow s = Rows(o.SKAP.load1("1", "华东电子", "3")).AsEnumerable().Single();
            // JeWj is CK001's JeXs of 500, with nothing received against it.
            Assert.Equal(new object[] { "华东电子", 500m }, new[] { s["Jc"], Convert.ToDecimal(s["JeWj"]) });
            // Owed to 供应商甲: 1500 in, nothing paid yet; 华东电子 owes 500 of 1500.
            DataTable w = Rows(o.WLHX.load1("1", "1", "", "%", "%"));
            // 华东电子's ysk is CK001's 500 plus CK002's 1000, less SK001's 1000, which gives 500.
            // 供应商甲's yfk is RK001's 1500. FK001 and FK002 (800 and 700) are not taken off, and
            // RK002's 100, without Rk, is not counted.
            Assert.Equal(new[] { "供应商甲:0:1500", "华东电子:500:0" }, w.AsEnumerable()
                .Select(r => r["jc"] + ":" + Convert.ToDecimal(r["ysk"]).ToString("0") + ":" + Convert.ToDecimal(r["yfk"]).ToString("0")).OrderBy(a => a, StringComparer.Ordinal));
        }

        [Fact]
        public void The_check_builders_list_the_payment_and_expense_notes_waiting_for_their_check()
        {
            var y = new Look.YWSH.Oper();
            Exec("insert into Fkd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, JeFk) values ('FK001', '往来付款', '2026-12-10', 1, '总店', 1, 1, 800)",
                "insert into Fkd (BH, Lx, Rq, DwID, Bm, DepID, EmpID, JeFk, Chk) values ('FK002', '往来付款', '2026-12-10', 1, '总店', 1, 1, 700, 1)",
                "insert into Fyd (BH, Lx, Rq, Bm, DepID, EmpID, JeFy) values ('FY001', '内部费用', '2026-12-10', '总店', 1, 1, 90)");
            // With 0 the FK001 note without Chk comes back; with 1, on the next line, the FK002
            // note with Chk = 1.
            Assert.Equal(new[] { "FK001" }, Col(y.FKSH.load1(1, 0, "总店", "%")));
            Assert.Equal(new[] { "FK002" }, Col(y.FKSH.load1(1, 1, "%", "供应商甲")));
            Assert.Equal(new[] { "FY001" }, Col(y.FYSH.load1(1, 0, "总店", "总经办")));
        }

        [Fact]
        public void The_picker_builders_give_products_with_the_last_purchase_price_and_the_workers()
        {
            DataRow p = Rows(new Look.Other.Oper().XZSP(1, "", "", "", "", "", "P001", "供应商甲")).AsEnumerable().Single();
            // DjRk 300 is P001's price on both RK001's line and DD001's line.
            Assert.Equal(new[] { 1m, 300m }, new[] { Convert.ToDecimal(p["nkc"]), Convert.ToDecimal(p["DjRk"]) });
            // 小王 has Worker = 1; 会计 has Worker = 0.
            Exec("insert into Bas_Emp (Mc, Dm, DepID, Worker) values ('小王', 'XW', 1, 1)",
                "insert into Bas_Emp (Mc, Dm, DepID, Worker) values ('会计', 'KJ', 1, 0)");
            var e = new Look._1MenuBt._1CJYH._1Czysd();
            // load1 finds 小王 by the full Dm, XW.
            Assert.Equal(new[] { "小王" }, Col(e.load1("XW"), "Mc"));
            // load3 finds 会计 from K, the start of KJ, although its Worker is 0.
            Assert.Equal(new[] { "会计" }, Col(e.load3("K"), "Mc"));
        }
    }
}
