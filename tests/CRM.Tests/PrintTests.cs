/*
 * Integration tests for report printing. xUnit makes a new instance for each test, so the
 * constructor seeds the database held by Db with one partner, one product and one note of each
 * kind before every test. A test builds a RepData with RepAll and prints it through PrintRep or a
 * screen's print button. Preview catches the print preview window while printing blocks, and
 * returns its field list and detail table. The tests then check the values shown and, for most
 * kinds, that the note's prn column became true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CRM_Winform;
using Xunit;

namespace CRM.Tests
{
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// Created with each test instance and disposed after the test, so the seed rows below go
        /// into the database it holds.
        /// </summary>
        readonly Db db = new Db();
        public void Dispose() { db.Dispose(); }

        public PrintTests()
        {
            // The notes use DwID 1 and EmpID 1 and product P001, so they expect the partner
            // inserted first here to get ID 1.
            foreach (string sql in new[]
            {
                "insert into Bas_JxDw (Jc, Mc, Lx, Addr, Tel) values ('华东电子', '华东电子有限公司', '客户', '南京路1号', '021-1')",
                "insert into Bas_CpBm (CpBH, Mc, JlDw, DjCb) values ('P001', '显示器', '台', 300)",
                "insert into CkdT (BH, Lx, RqE, Rq, DwID, Bm, Kf, EmpID, Ck, JeXs, WayPay) values ('CK001', '销售出库', '2026-12-05', '2026-12-05', 1, '总店', '总店', 1, 1, 1000, '现金')",
                "insert into CkdB (BH, Num, CpBH, Nc, Nd, DjXs) values ('CK001', 1, 'P001', 2, 2, 500)",
                "insert into RkdT (BH, Lx, Rq, RqE, DwID, Bm, Kf, EmpID, Rk, JeRk, WayPay) values ('RK001', '调拨入库', '2026-12-02', '2026-12-02', 1, '总店', '总店', 1, 1, 1500, '转账')",
                "insert into RkdB (BH, Num, CpBH, Nr, DjRk) values ('RK001', 1, 'P001', 5, 300)",
                "insert into JhDdT (BH, Rq, DwID, Kf, EmpID, Sm) values ('DD001', '2026-12-01', 1, '总店', 1, '首批')",
                "insert into JhDdB (BH, Num, CpBH, Nd, DjRk) values ('DD001', 1, 'P001', 5, 300)",
                "insert into Srd (BH, Lx, Rq, DwID, JeSr, Cn) values ('SR001', '维修收入', '2026-12-06', 1, 120, 1)",
                "insert into Fyd (BH, Lx, Rq, DwID, JeFy) values ('FY001', '运费', '2026-12-06', 1, 80)",
                "insert into Fkd (BH, Lx, Rq, DwID, JeFk, YdBH, Cn) values ('FK001', '往来付款', '2026-12-06', 1, 400, 'RK001', 1)",
                "insert into Skd (BH, Lx, Rq, RqE, DwID, JeSk, YdBH, Cn) values ('SK001', '销售收款', '2026-12-06', '2026-12-06', 1, 1000, 'CK001', 1)",
                "insert into JfdT (BH, Lx, Rq, DwID, Kf, EmpID) values ('HC001', '借入还出', '2026-12-06', 1, '总店', 1)",
                "insert into JfdB (BH, Num, CpBH, Nc, DjRk) values ('HC001', 1, 'P001', 3, 300)",
                "insert into JcdT (BH, Lx, Rq, DwID, FdID, Kf, EmpID) values ('JC001', '借用', '2026-12-06', 1, 1, '总店', 1)",
                "insert into JcdB (BH, Num, CpBH, Nc, DjCb) values ('JC001', 1, 'P001', 2, 300)",
                "insert into DbdT (BH, Rq, DcDw, DrDw, EmpID) values ('DB001', '2026-12-06', '总店', '分店一', 1)",
                "insert into DbdB (BH, Num, CpBH, Nd) values ('DB001', 1, 'P001', 4)",
                "insert into BjdT (BH, Rq, DwID, EmpID) values ('BJ001', '2026-12-06', 1, 1)",
                "insert into BjdB (BH, Num, CpBH, N, Dj) values ('BJ001', 1, 'P001', 1, 520)",
                "insert into BxdT (BH, Rq, DwID, EmpID) values ('BX001', '2026-12-06', 1, 1)",
                "insert into BxdB (BH, Num, CpBH, Ph) values ('BX001', 1, 'P001', 'SN-1')",
                "insert into BbdT (BH, Rq, DwID, EmpID) values ('BB001', '2026-12-06', 1, 1)",
                "insert into BbdB (BH, Num, YdBH, CpBH, Ph, Nc, DjXs) values ('BB001', 1, 'BX001', 'P001', 'SN-1', 1, 50)",
                "insert into TjdT (BH, Rq, DepID, EmpID) values ('TJ001', '2026-12-06', 1, 1)",
                "insert into TjdB (BH, CpBH, DjOld, DjNew) values ('TJ001', 'P001', 500, 480)",
                "insert into JrdT (BH, Rq, DwID, EmpID) values ('JR001', '2026-12-06', 1, 1)",
                "insert into JrdB (BH, Num, CpBH, Nr, DjRk) values ('JR001', 1, 'P001', 1, 300)",
                "insert into JbdT (BH, Rq, DwID, YdBH, EmpID) values ('JB001', '2026-12-06', 1, 'JC001', 1)",
                "insert into JbdB (BH, Num, CpBH, Nr) values ('JB001', 1, 'P001', 1)",
                "insert into FxdT (BH, Rq, DwID, EmpID) values ('FX001', '2026-12-06', 1, 1)",
                "insert into FxdB (BH, CpBH, Ph) values ('FX001', 'P001', 'SN-2')",
                "insert into FwdT (BH, Rq, DwID, CpBH, JeWx) values ('FW001', '2026-12-06', 1, 'P001', 60)",
                "insert into Bas_Bank (Jc, Lx) values ('工行', '银行')",
                "insert into Vire (BH, Rq, Lx, SourceID, DestID, Je, EmpID) values ('ZZ001', '2026-12-06', '存现', 1, 1, 100, 1)",
            }) SQLHelp.ExecuteSql(sql);
        }

        /// <summary>Prints as a screen does and reads the preview: the field values and the detail rows.</summary>
        static (Dictionary<string, string> fields, DataTable rows) Preview(Action print)
        {
            // These stay null if no preview window opens, and the caller's first lookup then
            // throws.
            Dictionary<string, string> fields = null;
            DataTable rows = null;
            // A WinForms timer ticks on the UI thread while any message loop runs, including the
            // modal one of the preview, so the handler runs while print() is still blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The preview is found by its caption prefix; the tick does nothing until it is
                // open.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(a => a.Text.StartsWith("打印预览"));
                if (f == null) return;
                // Stopped first, so the handler runs only once for this preview.
                timer.Stop();
                // Each list item reads "name: value"; the key is the text before the first colon,
                // the value starts two characters after it. For example "bh: CK001" gives key "bh"
                // and value "CK001".
                fields = ((ListBox)f.Controls["fields"]).Items.Cast<string>().ToDictionary(a => a.Substring(0, a.IndexOf(':')), a => a.Substring(a.IndexOf(':') + 2));
                // The grid's bound DataTable is returned as it is.
                rows = (DataTable)((DataGridView)f.Controls["rows"]).DataSource;
                // Closing the preview ends its modal loop, and print() then returns.
                f.Close();
            };
            timer.Start();
            // The timer is stopped even if printing throws, so no later tick acts on another
            // test's windows.
            try { print(); } finally { timer.Stop(); }
            return (fields, rows);
        }

        [Theory]
        [InlineData("销售出库单", "CK001", "wldw", "华东电子", "现金", "CpBH", "select prn from CkdT where BH = 'CK001'")]
        [InlineData("入库单", "RK001", "dwmc", "华东电子有限公司", "转账", "CpBH", "select prn from RkdT where BH = 'RK001'")]
        public void A_document_prints_its_fields_and_lines_and_is_marked_printed(string name, string bh, string field, string value, string waypay, string lineCol, string printed)
        {
            RepData data = RepAll.GetRep(name, bh);
            var (fields, rows) = Preview(() => PrintRep.Print(data));
            // The partner shows under a different field name per template: the short name on the
            // sales note, the full name on the intake note.
            Assert.Equal((value, waypay), (fields[field], fields["waypay"]));
            // The title is the configured company name followed by 入库单 for the intake note and 出库单
            // for the sales note.
            Assert.Equal("测试公司" + (name == "入库单" ? "入库单" : "出库单"), fields["title"]);
            Assert.Equal("P001", rows.Rows[0][lineCol]);
            // Printing marks the note as printed in its prn column.
            Assert.True(SQLHelp.GetOne(printed).CBool());
        }

        [Fact]
        public void A_report_template_is_edited_in_the_designer_and_saved_under_rep()
        {
            // RepPath builds the path with backslashes; these are swapped for the platform's
            // separator before the file is used.
            string file = MyFun.RepPath("JRHCD.grf").Replace('\\', Path.DirectorySeparatorChar);
            // Deleted first, so the designer starts from no saved template.
            File.Delete(file);
            try
            {
                using (Form f = Screen.Open("JRJCHCKD"))
                {
                    // 修改报表模板: the edit is saved when the designer closes, and shown when it opens again.
                    Dialogs.Inspect<CRM_Winform.Ides.Xsd>(() => f.Find<Button>("button13").PerformClick(), d => d.Find<TextBox>("text").Text = "<Report>借入还出单</Report>");
                    // The designer writes the text to the file when it closes.
                    Assert.Equal("<Report>借入还出单</Report>", File.ReadAllText(file));
                    string shown = null;
                    // Opening the designer again must show the saved text.
                    Dialogs.Inspect<CRM_Winform.Ides.Xsd>(() => f.Find<Button>("button13").PerformClick(), d => shown = d.Find<TextBox>("text").Text);
                    Assert.Equal("<Report>借入还出单</Report>", shown);
                }
            }
            finally
            {
                // Removed again, so other tests print with the default template.
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData("收入单", "SR001", "select prn from Srd where BH = 'SR001'")]
        [InlineData("费用单", "FY001", "select prn from Fyd where BH = 'FY001'")]
        [InlineData("付款单", "FK001", "select prn from Fkd where BH = 'FK001'")]
        [InlineData("收款单", "SK001", "select prn from Skd where BH = 'SK001'")]
        [InlineData("借入还出单", "HC001", "select prn from JfdT where BH = 'HC001'")]
        [InlineData("借用借出单", "JC001", "select prn from JcdT where BH = 'JC001'")]
        [InlineData("调拨单", "DB001", "select prn from DbdT where BH = 'DB001'")]
        [InlineData("进货入库单", "RK001", "select prn from RkdT where BH = 'RK001'")]
        [InlineData("进货退货单", "DD001", "select prn from JhDdT where BH = 'DD001'")]
        [InlineData("销售退货单", "CK001", "select prn from CkdT where BH = 'CK001'")]
        [InlineData("报价单", "BJ001", "select prn from BjdT where BH = 'BJ001'")]
        [InlineData("保修单", "BX001", "select prn from BxdT where BH = 'BX001'")]
        [InlineData("明细保修单", "BX001", "select prn from BxdT where BH = 'BX001'")]
        [InlineData("保修还出单", "BB001", "select prn from BbdT where BH = 'BB001'")]
        [InlineData("调拨单2", "DB001", "select prn from DbdT where BH = 'DB001'")]
        [InlineData("调价单", "TJ001", "select prn from TjdT where BH = 'TJ001'")]
        [InlineData("还回单", "JB001", "select prn from JbdT where BH = 'JB001'")]
        [InlineData("借入单", "JR001", "select prn from JrdT where BH = 'JR001'")]
        [InlineData("商品返修单", "FX001", "select prn from FxdT where BH = 'FX001'")]
        [InlineData("维修服务单", "FW001", "select prn from FwdT where BH = 'FW001'")]
        [InlineData("转账单", "ZZ001", null)]
        public void The_other_documents_print_with_the_partner_and_are_marked_printed(string name, string bh, string printed)
        {
            RepData data = RepAll.GetRep(name, bh);
            // Every name listed must map to a report.
            Assert.NotNull(data);
            var (fields, rows) = Preview(() => PrintRep.Print(data));
            // Only the note number is checked, among all field values, since each template names
            // its fields differently.
            Assert.Contains(bh, fields.Values);
            // 转账单 marks nothing.
            if (printed != null) Assert.True(SQLHelp.GetOne(printed).CBool(), string.Join(";", fields.Select(k => k.Key + "=" + k.Value)));
        }

        [Fact]
        public void The_purchase_order_prints_with_the_quantity_still_to_come()
        {
            var (fields, rows) = Preview(() => PrintRep.Print(RepAll.GetRep("进货订单", "DD001")));
            Assert.Equal("首批", fields["sm"]);
            // Ny is expected at 5: DD001 ordered 5, and no seeded intake note refers to DD001.
            Assert.Equal(5m, rows.Rows[0]["Ny"].CDecimal());
            Assert.True(SQLHelp.GetOne("select prn from JhDdT where BH = 'DD001'").CBool());
        }

        [Fact]
        public void A_report_prints_the_screens_query_from_the_print_button()
        {
            // A day record holding the funds total that the queried report must show.
            SQLHelp.ExecuteSql("insert into DayRecAcc (Rq, JeZj) values ('2026-12-12', 5300)");
            using (Form f = Screen.Open("ZCFXZCCX"))
            {
                f.Find<DateTimePicker>("dtrq").Value = new DateTime(2026, 12, 12);
                // The query must run first; the print button prints what the screen queried.
                f.Find<Button>("btncx").PerformClick();
                var (fields, rows) = Preview(() => f.Find<Button>("btndy").PerformClick());
                Assert.Equal(5300m, rows.AsEnumerable().Single(r => (string)r["名称"] == "资金总额")["金额"].CDecimal());
            }
        }

        [Fact]
        public void The_delivery_note_and_the_purchase_payment_report_print()
        {
            // The delivery note reads the customer contact through CkdT.CustID, so CK001 is linked
            // to this row.
            SQLHelp.ExecuteSql("insert into Bas_WlGr (Mc, Htel) values ('李四', '555')");
            SQLHelp.ExecuteSql("update CkdT set CustID = 1 where BH = 'CK001'");
            var (fields, rows) = Preview(() => PrintRep.Print(RepAll.SHD("CK001")));
            Assert.Equal(("李四", "555"), (fields["custmc"], fields["htel"]));
            // 2 is the quantity on CK001's detail line.
            Assert.Equal(2, rows.Rows[0]["N"].CInt());
            // A second payment of 600 against RK001, of kind 订货付款.
            SQLHelp.ExecuteSql("insert into Fkd (BH, Lx, Rq, DwID, JeFk, YdBH, Cn) values ('FK009', '订货付款', '2026-12-03', 1, 600, 'RK001', 1)");
            (fields, rows) = Preview(() => PrintRep.Print(RepAll.JHFKD_Data(new DateTime(2026, 12, 1), new DateTime(2026, 12, 13))));
            // The expected 900 equals RK001's 1500 less the 600 订货付款 payment; the 400 往来付款 payment
            // is not subtracted.
            Assert.Equal(900m, rows.Rows[0]["未付金额"].CDecimal());
        }

        [Fact]
        public void The_screens_print_buttons_print_the_selected_note()
        {
            using (Form f = Screen.Open("JRJCHCKD"))
            {
                // Focusing a cell in row 1 selects the note the print button prints.
                f.Find<MyFlexCell>("myFlexCell1").Cell(1, 1).SetFocus();
                var (fields, rows) = Preview(() => f.Find<Button>("btnDY").PerformClick());
                Assert.Equal("HC001", fields["bh"]);
                Assert.True(SQLHelp.GetOne("select prn from JfdT where BH = 'HC001'").CBool());
            }
            using (Form f = Screen.Open("GARBERIODRSRD"))
            {
                // The query filters on date, entering user and department, so the seeded income
                // note is updated to match all three.
                SQLHelp.ExecuteSql("update Srd set Rq = '2026-12-13', SysEmp = 'admin', Bm = '总店'");
                f.Find<DateTimePicker>("dtrq").Value = new DateTime(2026, 12, 13);
                f.Find<Button>("btncx").PerformClick();
                Assert.Equal(1, f.Find<MyFlexCell>("myFlexCell1").MyDataTable.Rows.Count);
                f.Find<MyFlexCell>("myFlexCell1").Cell(1, 1).SetFocus();
                var (fields, rows) = Preview(() => f.Find<Button>("button5").PerformClick());
                // Tx5 carries the amount 120 as text.
                Assert.Equal(("SR001", "120"), (fields["Bh"], fields["Tx5"]));
                Assert.True(SQLHelp.GetOne("select prn from Srd where BH = 'SR001'").CBool());
            }
        }

        [Fact]
        public void An_unknown_document_or_a_number_with_no_note_gives_nothing_to_print()
        {
            // An unknown document name and an unknown note number both give null.
            Assert.Null(RepAll.GetRep("不存在的单据", "CK001"));
            Assert.Null(RepAll.GetRep("销售出库单", "CK999"));
        }
    }
}
