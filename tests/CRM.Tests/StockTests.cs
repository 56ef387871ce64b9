/*
 * Integration tests for stock checks, opening balances, borrowing, notes and lookup screens. The
 * constructor seeds a branch store, a supplier, products P001 and P002 and a set of notes before
 * each test. These put 5 of P001 into 总店 and lend 2 out, borrow 10 of P002 in and return 3, and
 * add a bad part, an order for 5 and one fault cause. Edit and Type drive the FlexCell grid: Edit
 * commits a value directly, while Type clicks a cell and sends each key to whatever control holds
 * the focus. Screens are opened by menu id, and the tests read their grids and the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using CRM_Winform;
using Xunit;

namespace CRM.Tests
{
    public class StockTests : IDisposable
    {
        /// <summary>
        /// A new database for each test, disposed after it.
        /// </summary>
        readonly Db db = new Db();
        public void Dispose() { db.Dispose(); }

        public StockTests()
        {
            // The notes use DwID 1, expecting the supplier inserted here to get ID 1, and the
            // order DD001 is the one RK001 refers to.
            foreach (string sql in new[]
            {
                "insert into Bas_Kf (BH, Mc, Lx) values ('02', '分店一', '分店')",
                "insert into Bas_JxDw (Jc, Lx) values ('供应商甲', '客商')",
                "insert into Bas_CpLb (Mc, DLID) values ('显示器', 1)",
                "insert into Bas_CpBm (CpBH, Mc, JlDw, LbID, DjCb, DM) values ('P001', '显示器', '台', 1, 300, 'XSQ')",
                "insert into Bas_CpBm (CpBH, Mc, JlDw, LbID, DjCb, DM) values ('P002', '键盘', '个', 1, 50, 'JP')",
                "insert into RkdT (BH, Lx, RqE, DwID, Bm, Kf, Rk, JeRk, DdBH) values ('RK001', '进货入库', '2026-12-02', 1, '总店', '总店', 1, 1500, 'DD001')",
                "insert into RkdB (BH, Num, CpBH, Nr, DjRk) values ('RK001', 1, 'P001', 5, 300)",
                "insert into JcdT (BH, Lx, Rq, RqB, DwID, Kf, EmpID, Ck) values ('JC001', '借用', '2026-12-03', '2026-12-20', 1, '总店', 1, 1)",
                "insert into JcdB (BH, Num, CpBH, Nc, Nr, DjCb, DjXs) values ('JC001', 1, 'P001', 2, 0, 300, 350)",
                "insert into Acc_CpJr (Bm, DwID, CpBH, N) values ('总店', 1, 'P002', 10)",
                "insert into JfdT (BH, Lx, Rq, DwID, Kf, EmpID) values ('HC001', '借入还出', '2026-12-05', 1, '总店', 1)",
                "insert into JfdB (BH, Num, CpBH, Nc, DjRk) values ('HC001', 1, 'P002', 3, 50)",
                "insert into WlBad (CpBH, Rq, lx, bh, nr, ny) values ('P001', '2026-12-04', '坏件入库', 'HJ001', 1, 1)",
                "insert into JhDdT (BH, Rq, DwID, Kf, Sm) values ('DD001', '2026-12-01', 1, '总店', '首批')",
                "insert into JhDdB (BH, Num, CpBH, Nd, DjRk) values ('DD001', 1, 'P001', 5, 300)",
                "insert into Bas_Err (Num, Dm, Mc) values (1, 'BK', '不开机')",
            }) SQLHelp.ExecuteSql(sql);
        }

        /// <summary>
        /// The table bound to the named grid.
        /// </summary>
        static DataTable Rows(Form f, string grid) { return f.Find<MyFlexCell>(grid).MyDataTable; }

        static void Edit(MyFlexCell g, int row, int col, string text)
        {
            // As the user's edit arrives: the value is stored in the cell, then CellChange is raised.
            typeof(FlexCell.Grid).GetMethod("CommitEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(g, new object[] { row, col, text });
        }

        /// <summary>
        /// Goes through the grid's own mouse and key handling, so editors opened by the click and
        /// the handlers run on Enter behave as they do in use.
        /// </summary>
        static void Type(MyFlexCell g, int row, int col, string text)
        {
            // As the user does it: a click on the cell, then each key to the control that has the focus, then Enter.
            const System.Reflection.BindingFlags any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // Finds the cell's rectangle and clicks 2 pixels inside its top-left corner.
            var at = (System.Drawing.Rectangle)typeof(FlexCell.Grid).GetMethod("CellRect", any).Invoke(g, new object[] { row, col });
            typeof(FlexCell.Grid).GetMethod("OnMouseDown", any).Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + 2, 0) });
            // A "\r" is added so the last pass sends Enter.
            foreach (char c in text + "\r")
            {
                // Lets the click or the previous key finish opening an editor or moving the focus
                // before the next key is sent.
                Application.DoEvents();
                // The key goes to the focused control, and if no control has focus this is null
                // and the next call throws.
                Control to = Focused(g.FindForm());
                if (c == '\r') to.GetType().GetMethod("ProcessCmdKey", any).Invoke(to, new object[] { new Message(), Keys.Return });
                else if (to is TextBox box) box.SelectedText = c.ToString();
                else typeof(Control).GetMethod("OnKeyPress", any).Invoke(to, new object[] { new KeyPressEventArgs(c) });
            }
            // Lets the handlers started by Enter finish before the caller checks the result.
            Application.DoEvents();
        }

        /// <summary>
        /// Searches depth first for the focused control, returning null when none is found.
        /// </summary>
        static Control Focused(Control c) { return c.Focused ? c : c.Controls.Cast<Control>().Select(Focused).FirstOrDefault(x => x != null); }

        [Fact]
        public void Stock_is_checked_against_what_is_free_in_the_store()
        {
            // 5 in, 2 lent out: 3 free.
            Assert.True(KFGL.KCJC("总店", "P001", 3, out decimal min, "XS001"));
            // min reports the free quantity: 5 received less 2 lent out gives 3.
            Assert.Equal(3m, min);
            // A sales note that is made (Kd 1) but not issued (Ck 0) reserves 2 of P001.
            SQLHelp.ExecuteSql("insert into CkdT (BH, Lx, Kf, Kd, Ck) values ('CK009', '销售出库', '总店', 1, 0)");
            SQLHelp.ExecuteSql("insert into CkdB (BH, CpBH, Nc) values ('CK009', 'P001', 2)");
            // 3 less the 2 reserved leaves 1 free, below the 3 asked for, so the check fails and
            // reports 1.
            Assert.False(KFGL.KCJC("总店", "P001", 3, out min, "XS001"));
            Assert.Equal(1m, min);
            // The note being edited does not hold its own goods.
            Assert.True(KFGL.KCJC("总店", "P001", 3, out min, "CK009"));
        }

        [Fact]
        public void Opening_stock_of_a_branch_is_entered_saved_and_confirmed()
        {
            using (Form f = Screen.Open("QCJZQCFDKC"))
            {
                // Index 0 is expected to be the branch store, since every check below reads that
                // store's rows.
                f.Find<ComboBox>("cmbkf").SelectedIndex = 0;
                // Lets the selection change load the grid.
                Application.DoEvents();
                DataTable t = Rows(f, "myFlexCell1");
                Assert.Equal(new[] { "P001", "P002" }, t.AsEnumerable().Select(r => (string)r["CpBH"]).OrderBy(a => a));
                var g = f.Find<MyFlexCell>("myFlexCell1");
                // Grid row 0 is the header, so a data row's index is shifted by one.
                int row = t.AsEnumerable().Select(r => (string)r["CpBH"]).ToList().IndexOf("P002") + 1;
                // One edit after another, each taken as the first.
                Type(g, 3 - row, 6, "4");
                // 3 − row picks the other data row: with rows 1 and 2 it turns 2 into 1. The typed
                // 4 is saved for P001 at once.
                Assert.Equal(4m, SQLHelp.GetOne("select N from Acc_CpFk where Bm = '分店一' and CpBH = 'P001'").CDecimal());
                Type(g, row, 6, "8");
                Assert.Equal(8m, SQLHelp.GetOne("select N from Acc_CpFk where Bm = '分店一' and CpBH = 'P002'").CDecimal());
                // Column 7 is the unit cost, and it is written to the product's DjCb.
                Type(g, row, 7, "55");
                Assert.Equal(55m, SQLHelp.GetOne("select DjCb from Bas_CpBm where CpBH = 'P002'").CDecimal());
                // Column 8 shows the amount, quantity times cost: 8 × 55 = 440.
                Assert.Equal("440", g.Cell(row, 8).Text);
                var shown = new List<string>();
                // The confirm button must succeed without showing any message.
                Dialogs.Answer(() => { f.Find<Button>("button1").PerformClick(); return 0; }, shown);
                Assert.Empty(shown);
                // Confirming marks the store as set up and sets the system's QcFk flag.
                Assert.True(SQLHelp.GetOne("select Jz from Bas_Kf where Mc = '分店一'").CBool());
                Assert.True(SQLHelp.GetOne("select QcFk from Sys").CBool());
            }
            // A second confirmation of the same store is refused by the procedure.
            var p = new Dapper.DynamicParameters();
            p.Add("@EmpID", 1);
            p.Add("@Kf", "分店一");
            var again = new List<string>();
            // Called without a message box answerer it would block, so Answer closes the refusal
            // and keeps its text.
            Assert.False(Dialogs.Answer(() => MyFun.ExecPro_Cke(p, "SP_AccOkFk", out int code, out string rest), again));
            Assert.Equal("库房 分店一 不需要建账", again.Single());
        }

        [Fact]
        public void The_opening_phase_ends_only_when_every_set_up_is_done()
        {
            using (Form f = Screen.Open("QCJZJSQCYW"))
                Assert.False(f.Find<Button>("button1").Enabled);
            // Marks every opening step done, both system-wide and for each partner.
            SQLHelp.ExecuteSql("update Sys set QcKc = 1, QcJc = 1, QcCb = 1, QcYs = 1, QcYf = 1, QcZj = 1, QcFk = 1");
            SQLHelp.ExecuteSql("update Bas_JxDw set QcYs = 1, QcYf = 1");
            using (Form f = Screen.Open("QCJZJSQCYW"))
            {
                Assert.True(f.Find<Button>("button1").Enabled);
                // The end button asks for confirmation in JSCQ, and btnok confirms.
                Dialogs.Inspect<CRM_Winform.CQ.Sub.JSCQ>(() => f.Find<Button>("button1").PerformClick(), d => d.Find<Button>("btnok").PerformClick());
            }
            // qcacc set means the opening phase has ended, and the button is disabled again
            // afterwards.
            Assert.True(SQLHelp.GetOne("select qcacc from Sys").CBool());
            using (Form f = Screen.Open("QCJZJSQCYW"))
                Assert.False(f.Find<Button>("button1").Enabled);
        }

        [Fact]
        public void The_note_viewers_and_stock_queries_show_their_rows()
        {
            SQLHelp.ExecuteSql("update RkdT set WayPay = '转账', Kp = 1, RqJs = '2026-12-09' where BH = 'RK001'");
            // The intake viewer loads the note named by dataID.
            using (var f = new CRM_Winform.Common.RKD { dataID = "RK001" })
            {
                f.Show();
                Application.DoEvents();
                Assert.Equal("P001", Rows(f, "myFlexCell1").Rows[0]["CpBH"]);
                // The linked order number comes from RkdT.DdBH.
                Assert.Equal("DD001", f.Find<TextBox>("txtddbh").Text);
                // The head's pay way, invoice flag and settlement date come from the note.
                Assert.Equal(("转账", true, false, "2026-12-09"), (f.Find<TextBox>("waypay").Text, f.Find<CheckBox>("kp").Checked, f.Find<CheckBox>("cancel").Checked, f.Find<TextBox>("rqjs").Text));
                string[] order = null;
                // button4 opens the linked order in JHD; its lines are read as product and ordered
                // quantity.
                Dialogs.Inspect<CRM_Winform.Common.JHD>(() => f.Find<Button>("button4").PerformClick(), d => order = Rows(d, "myFlexCell1").AsEnumerable().Select(r => r["CpBH"] + "x" + r["Nd"].CString()).ToArray());
                Assert.Equal(new[] { "P001x5" }, order);
            }
            using (Form f = Screen.Open("DJCXJCSPCX"))
            {
                // Lists the goods still lent out.
                f.Find<Button>("cx").PerformClick();
                DataRow r = Rows(f, "myFlexCell1").Rows.Cast<DataRow>().Single();
                // The cost amount is 2 lent at cost 300, which gives 600.
                Assert.Equal(("P001", "2", "600"), (r["cpbh"].CString(), r["nc"].CString(), r["jecb"].CString()));
                // 借出日期 is the lend date, 预计还回期 the date it is due back.
                Assert.Equal(("2026-12-03", "2026-12-20"), (r["rqe"].CString(), r["rq"].CString()));
                // 查询单据 opens the row's lend-out note.
                var g = f.Find<MyFlexCell>("myFlexCell1");
                // The context menu acts on the focused row.
                g.Cell(1, 1).SetFocus();
                string lent = null;
                Dialogs.Inspect<CRM_Winform.Common.CX.JCD_CX>(() => g.ContextMenuStrip.Items["查询单据ToolStripMenuItem"].PerformClick(), d => lent = d.Find<TextBox>("txtbh").Text + "/" + Rows(d, "myFlexCell1").Rows[0]["nc"].CString());
                Assert.Equal("JC001/2", lent);
            }
            // One sold and not yet out, one at the repairer; DD001 has 5 on order.
            SQLHelp.ExecuteSql("insert into CkdT (BH, Lx, Kf, Kd, Ck) values ('CK010', '销售出库', '总店', 1, 0)");
            SQLHelp.ExecuteSql("insert into CkdB (BH, CpBH, Nc) values ('CK010', 'P001', 1)");
            SQLHelp.ExecuteSql("insert into FxdT (BH, Rq, DwID, Ck) values ('FX001', '2026-12-06', 1, 1)");
            SQLHelp.ExecuteSql("insert into FxdB (BH, CpBH, N) values ('FX001', 'P001', 1)");
            using (Form f = Screen.Open("KFYWFKSPZHTJ"))
            {
                f.Find<ComboBox>("cmbkf").Text = "总店";
                // Runs the stock summary for the store set above.
                f.Find<Button>("button3").PerformClick();
                DataTable t = Rows(f, "myFlexCell1");
                DataRow p1 = t.AsEnumerable().Single(r => (string)r["cpbh"] == "P001");
                // Each product row holds several quantity columns; for P001, nd holds DD001's 5 on
                // order and nfx the 1 on FX001.
                Assert.Equal("3/1/2/5/1/0", string.Join("/", new[] { "nky", "nkd", "nxs", "nd", "nfx", "djpf" }.Select(c => p1[c].CString())));
                // njr shows the 10 borrowed of P002 from Acc_CpJr.
                Assert.Equal("10", t.AsEnumerable().Single(r => (string)r["cpbh"] == "P002")["njr"].CString());
            }
            using (Form f = Screen.Open("KFYWHuaiJLSZCX"))
            {
                f.Find<TextBox>("txtbh").Text = "P001";
                f.Find<DateTimePicker>("dtks").Value = new DateTime(2026, 12, 1);
                f.Find<Button>("btnCX").PerformClick();
                // The bad part record is found by product and start date.
                Assert.Equal("HJ001", Rows(f, "myFlexCell1").Rows[0]["bh"]);
            }
        }

        [Fact]
        public void Return_out_notes_are_made_in_the_main_window_voided_and_borrowed_goods_bought()
        {
            // Saved here and restored once the main window is gone, so later tests open screens
            // through the same delegate.
            OpenForm open = MyAPP.FormOpen;
            using (var main = new MainForm())
            {
                main.Show();
                ((ToolStripMenuItem)main.MainMenuStrip.Items["M_JRJC"]).DropDownItems["JRJCHCKD"].PerformClick();
                // Lets the menu click finish opening the screen inside panel1.
                Application.DoEvents();
                Panel box = main.Find<Panel>("panel1");
                // The screen is hosted as a control inside the main window's panel, not as a
                // separate window.
                Form f = box.Controls.OfType<M_JRJC.HCKD>().Single();
                DataTable t = Rows(f, "myFlexCell1");
                Assert.Equal("HC001", t.Rows.Cast<DataRow>().Single()["bh"]);
                // Focusing the note's row loads its lines into the second grid.
                f.Find<MyFlexCell>("myFlexCell1").Cell(1, 1).SetFocus();
                Assert.Equal("P002", Rows(f, "myFlexCell2").Rows[0]["cpbh"]);

                // 作 废: voided notes leave the list.
                var shown = new List<string>();
                // Voiding must not show any message; it clears Kd and the note leaves the list.
                Dialogs.Answer(() => { f.Find<Button>("btnZF").PerformClick(); return 0; }, shown);
                Assert.Empty(shown);
                Assert.Equal(0, SQLHelp.GetOne("select Kd from JfdT where BH = 'HC001'").CInt());
                Assert.Empty(Rows(f, "myFlexCell1").Rows);

                // 还 出: the editor takes HCKD's place in the main window; saving brings HCKD back with the new note.
                f.Find<Button>("btnKD").PerformClick();
                // The note editor opens in the same panel and hides the list screen.
                Application.DoEvents();
                Form ed = box.Controls.OfType<CRM_Winform.JRYW.HCDKD>().Single();
                Assert.True(ed.Visible && !f.Visible);
                ed.Find<ComboBox>("cmbdw").Text = "供应商甲";
                ed.Find<TextBox>("txtcp").Text = "P002";
                // The product is added as a line, then the note is saved; saving shows the list
                // screen again.
                ed.Find<Button>("btnadd").PerformClick();
                ed.Find<Button>("btnsave").PerformClick();
                Application.DoEvents();
                Assert.True(f.Visible);
                // Exactly one made note now returns P002.
                Assert.Equal(1, SQLHelp.Count("select * from JfdB inner join JfdT on JfdT.BH = JfdB.BH where JfdT.Kd = 1 and JfdB.CpBH = 'P002'"));
                Assert.Equal("供应商甲", Rows(f, "myFlexCell1").Rows.Cast<DataRow>().Single()["wldw"]);
            }
            MyAPP.FormOpen = open;

            // 转进货: the borrowed keyboards become a purchase.
            var zj = new CRM_Winform.JRYW.ZJHKD { Dw = "供应商甲" };
            // The form must be shown and its events processed so that its grid loads before the
            // button is clicked.
            zj.Show();
            Application.DoEvents();
            var shown2 = new List<string>();
            // With nothing ticked the button only shows a message.
            Dialogs.Answer(() => { zj.Find<Button>("btnok").PerformClick(); return 0; }, shown2);
            Assert.Equal("请勾选要转进货的商品", shown2.Single());
            // Ticks row 1 in the selection column.
            Edit(zj.Find<MyFlexCell>("myFlexCell1"), 1, 1, "1");
            zj.Find<Button>("btnok").PerformClick();
            zj.Dispose();
            // 500 matches the 10 borrowed P002 at their cost of 50, and the borrowed stock is
            // cleared.
            Assert.Equal(500m, SQLHelp.GetOne("select JeRk from RkdT where Lx = '借入转进货'").CDecimal());
            Assert.Equal(0, SQLHelp.Count("select * from Acc_CpJr"));
        }

        [Fact]
        public void Fault_causes_are_listed_searched_added_edited_and_deleted()
        {
            using (Form f = Screen.Open("ZLWH_1Gzmcdy"))
            {
                var g = f.Find<MyFlexCell>("myFlexCell1");
                // The seeded fault cause is listed when the screen opens.
                Assert.Equal("不开机", g.MyDataTable.Rows[0]["mc"]);
                // button5 adds a new fault cause row to the table.
                f.Find<Button>("button5").PerformClick();
                Assert.Equal(2, SQLHelp.Count("select * from Bas_Err"));
                // The new row's name is set to 花屏, and button3 then saves it.
                Edit(g, 2, 2, "花屏");
                f.Find<Button>("button3").PerformClick();
                Assert.Equal(1, SQLHelp.Count("select * from Bas_Err where Mc = '花屏'"));
                f.Find<TextBox>("textBox1").Text = "花";
                // button6 filters the list by the search text.
                f.Find<Button>("button6").PerformClick();
                Assert.Equal(new[] { "花屏" }, g.MyDataTable.AsEnumerable().Select(r => (string)r["mc"]));
                g.Cell(1, 2).SetFocus();
                // button2 deletes the focused row, the only one left after the filter, so the
                // seeded cause remains.
                f.Find<Button>("button2").PerformClick();
                Assert.Equal(new[] { "不开机" }, SQLHelp.Query("select Mc from Bas_Err").Tables[0].AsEnumerable().Select(r => (string)r["Mc"]));
            }
        }

        [Fact]
        public void The_order_builders_list_the_orders_still_waiting_for_their_goods()
        {
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Lx) values ('供应商乙', '客商')");
            // DD002 is already received (Rk 1) and DD004 is cancelled, so neither may be listed as
            // waiting.
            SQLHelp.ExecuteSql("insert into JhDdT (BH, Rq, DwID, Kf, HtBH, Rk) values ('DD002', '2026-12-02', 2, '总店', 'HT-7', 1)");
            SQLHelp.ExecuteSql("insert into JhDdT (BH, Rq, DwID, Kf, HtBH, Cancel) values ('DD003', '2026-12-03', 2, '总店', 'HT-8', 0)");
            SQLHelp.ExecuteSql("insert into JhDdT (BH, Rq, DwID, Kf, Cancel) values ('DD004', '2026-12-03', 2, '总店', 1)");
            var dd = new Look.KFYW.DD();
            Assert.Equal(new[] { "DD001", "DD003" }, SQLHelp.Query(dd.load1("总店", "", "%")).Tables[0].AsEnumerable().Select(r => (string)r["BH"]).OrderBy(a => a));
            // Found by the contract number too, and only in the store asked for.
            Assert.Equal("供应商乙", SQLHelp.Query(dd.load1("总店", "HT-8", "%")).Tables[0].AsEnumerable().Single()["WlDw"]);
            Assert.Empty(SQLHelp.Query(dd.load1("分店一", "", "%")).Tables[0].Rows);
            // load4 lists both partners of type 客商.
            Assert.Equal(new[] { "供应商乙", "供应商甲" }.OrderBy(a => a), SQLHelp.Query(new Look.JHYW.DHYW().load4()).Tables[0].AsEnumerable().Select(r => (string)r["Mc"]).OrderBy(a => a));
        }

        [Fact]
        public void A_user_with_a_right_keyed_by_menu_id_opens_a_screen_that_checks_its_type_name()
        {
            // A right keyed by menu id whose Path holds the screen's type name, with read but not
            // add.
            var rights = new Dictionary<string, ModelAur> { ["QCJZQCFDKC"] = new ModelAur { Path = "CRM_Winform.CQ.QCFDKC", R = true, A = false } };
            SQLHelp.ExecuteSql($"insert into Bas_Emp (Mc, Pwd, DepID) values ('clerk', '', 1)");
            // The serialized rights are embedded in a SQL literal as the user's rights row for the
            // 总店 department.
            SQLHelp.ExecuteSql($"insert into User_Right (memberid, isgroup, fd, Content) values (2, 0, '总店', '{UserAur.DataToString(rights)}')");
            CommonPara.UserInfo = new UserInfo { UserID = 2, Name = "clerk" };
            // Loaded for the new employee, expected to get ID 2.
            CommonPara.Aur = UserAur.Load(2, "总店");
            using (Form f = Screen.Open("QCJZQCFDKC"))
            {
                // Opening must report no error, which shows the check matched the right.
                Assert.Empty(Screen.Errors);
                // Without the A flag the screen hides button1, the button used above to confirm
                // opening stock.
                Assert.False(f.Find<Button>("button1").Visible);
            }
        }
    }
}
