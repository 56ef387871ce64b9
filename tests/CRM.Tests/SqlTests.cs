/*
 * Dialogs drives modal windows from tests. Each helper starts a WinForms timer, runs the call that
 * opens the window, and acts on that window from a tick while the modal loop blocks the call.
 * SqlTests uses these helpers to check saving through UpdateData, stored procedure calls with
 * Dapper parameters, and the AutoComboBox lookup. That lookup fills the box when a single row
 * matches and opens a picker when several do. Enter and Choose reach non-public WinForms members
 * by reflection to send the Enter key and a cell double-click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Answers the program's message boxes: each one shown is closed and its text kept.</summary>
    public static class Dialogs
    {
        /// <summary>
        /// Keeps running until the call returns, so every MyMessage box shown along the way is
        /// closed and its text added in order; returns the call's result.
        /// </summary>
        public static T Answer<T>(Func<T> call, List<string> shown)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first, because closing a form changes OpenForms while it is
                // being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is MyMessage m) { shown.Add(m.Msg); f.Close(); }
            };
            timer.Start();
            try { return call(); }
            finally { timer.Stop(); }
        }

        /// <summary>Looks at the first dialog of type T that the call opens, then closes it.</summary>
        public static void Inspect<T>(Action call, Action<T> look) where T : Form
        {
            // Stops after the first match, so look runs once, on the first T found.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (f == null) return;
                timer.Stop();
                look(f);
                f.Close();
            };
            timer.Start();
            try { call(); }
            finally { timer.Stop(); }
        }

        /// <summary>Answers a save-file dialog with the given path.</summary>
        public static void SaveAs(Action call, string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The first open form with a button whose text is "Save" is taken as the save
                // dialog.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    var buttons = f.Controls.OfType<Button>().ToList();
                    Button save = buttons.FirstOrDefault(b => b.Text == "Save");
                    if (save == null) continue;
                    timer.Stop();
                    // The path goes into the first combo box whose text is neither empty nor holds
                    // a '*'.
                    f.Controls.OfType<ComboBox>().First(c => c.Text != "" && !(c.Text.Contains("*"))).Text = path;
                    save.PerformClick();
                }
            };
            timer.Start();
            try { call(); }
            finally { timer.Stop(); }
        }
    }

    public class SqlTests : IDisposable
    {
        /// <summary>
        /// A new database for each test, disposed after it.
        /// </summary>
        readonly Db db = new Db();
        public void Dispose() { db.Dispose(); }

        [Fact]
        public void UpdateData_saves_added_changed_and_deleted_rows()
        {
            DataTable dt = SQLHelp.Query("select * from Bas_Dept").Tables[0];
            dt.Rows[0]["Mc"] = "总经理办公室";
            DataRow r = dt.NewRow();
            r["Mc"] = "财务部";
            r["BH"] = "03";
            r["TF"] = true;
            dt.Rows.Add(r);
            // UpdateData must write both the edited row and the added one.
            dt.UpdateData();
            // Ordered by ID: the edited row keeps its place and the new row follows it.
            Assert.Equal(new[] { "总经理办公室", "财务部" }, SQLHelp.Query("select Mc from Bas_Dept order by ID").Tables[0].AsEnumerable().Select(a => (string)a["Mc"]));

            dt = SQLHelp.Query("select * from Bas_Dept").Tables[0];
            // Delete only marks the row; UpdateData removes it, leaving the one row that was there
            // before.
            dt.Rows[1].Delete();
            dt.UpdateData();
            Assert.Equal(1, SQLHelp.Count("select * from Bas_Dept"));

            // A view is not saved.
            DataTable v = SQLHelp.Query("select * from VB_Emp").Tables[0];
            // VB_Emp is a view; an edit made through it must not reach Bas_Emp.
            v.Rows[0]["Mc"] = "改名";
            v.UpdateData();
            // Employee 1 in the seeded database is named "admin".
            Assert.Equal("admin", SQLHelp.GetOne("select Mc from Bas_Emp where ID = 1"));
        }

        [Fact]
        public void Dapper_procedure_calls_get_the_output_and_return_value()
        {
            var p = new Dapper.DynamicParameters();
            p.Add("@BH", "CK001");
            p.Add("@CpBH", "P001");
            p.Add("@Ph", "SN-1");
            // This overload returns the procedure's output id and message through out parameters.
            Assert.True(MyFun.ExecPro_Cke(p, "SP_CkdPhAdd", out int id, out string rest));
            Assert.Equal((0, "已添加"), (id, rest));
            Assert.Equal("CK001", SQLHelp.GetOne("select BH from CkdPh where Ph = 'SN-1'"));

            // The same serial again: a negative return, its message shown, false.
            var shown = new List<string>();
            var again = new Dapper.DynamicParameters();
            again.Add("@BH", "CK002");
            again.Add("@CpBH", "P001");
            again.Add("@Ph", "SN-1");
            // The overload without outs shows the procedure's message in a MyMessage box, which
            // Answer closes and records.
            Assert.False(Dialogs.Answer(() => MyFun.ExecPro_Cke(again, "SP_CkdPhAdd"), shown));
            Assert.Equal("序列号 SN-1 已出库", shown.Single());

            SQLHelp.ExecuteSql("insert into Bin_B (tID, Num, CpBH) values (7, 1, 'P001')");
            // The ED value read back is what ClearBin_B takes to delete the row.
            object ed = SQLHelp.GetOne("select ED from Bin_B");
            MyFun.ClearBin_B(ed);
            Assert.Equal(0, SQLHelp.Count("select * from Bin_B"));
        }

        [Fact]
        public void A_box_with_several_matches_opens_its_picker_and_takes_the_chosen_row()
        {
            // The new employee is expected to get ID 2, the UserID set below.
            SQLHelp.ExecuteSql("insert into Bas_Emp (Mc, Pwd, DepID) values ('王五', '', 1)");
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx) values ('华东电子', 'HD', '客户')");
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx) values ('华南贸易', 'HN', '客户')");
            // Private to another handler, so this user must not see it.
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx, Private, Jsr) values ('华北私有', 'HB', '客户', 1, '李四')");
            // The quote is doubled inside the SQL literal and stored as a single quote.
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx) values ('O''Neil', 'ON', '客户')");
            // Of type 客商, so a 客户 lookup leaves it out.
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx) values ('华信供应', 'HX', '客商')");
            SQLHelp.ExecuteSql("insert into Bas_WlGr (Mc, Dm, Htel) values ('赵六', 'ZL', '555')");
            SQLHelp.ExecuteSql("insert into Bas_WlGr (Mc, Dm, Htel) values ('赵七', 'ZQ', '556')");
            SQLHelp.ExecuteSql("insert into Bas_CpBm (CpBH, Mc) values ('P001', '显示器')");
            SQLHelp.ExecuteSql("insert into Bas_CpBm (CpBH, Mc) values ('P002', '显示屏')");
            CommonPara.UserInfo = new UserInfo { UserID = 2, Name = "王五" };
            using (var f = new Form())
            {
                var box = new CRM_Winform.AutoComboBox();
                f.Controls.Add(box);
                f.Show();
                // The customers this user may see (not one private to another handler, nor a supplier) that match 华.
                box.Wldw("客户");
                // Three customers match; the private one and the 客商 partner are dropped, leaving
                // two.
                box.Text = "华";
                string[] listed = null;
                // Several matches open the WlDw picker; Choose double-clicks the wanted row and
                // returns every name the picker listed.
                Dialogs.Inspect<CRM_Winform.Common.WlDw>(() => Enter(box), d => listed = Choose(d, "Jc", "华南贸易"));
                Assert.Equal(new[] { "华东电子", "华南贸易" }, listed);
                Assert.Equal("华南贸易", box.Text);
                // A single match is taken without the picker, a quote in it kept.
                box.Text = "o'n";
                // Matching ignores case, and the quote in the text does not break the lookup.
                Enter(box);
                Assert.Equal("O'Neil", box.Text);

                // After Jb the box looks in Bas_WlGr by Mc and uses the DYGR picker.
                box.Jb();
                box.Text = "赵";
                Dialogs.Inspect<CRM_Winform.Common.DYGR>(() => Enter(box), d => Choose(d, "Mc", "赵七"));
                Assert.Equal("赵七", box.Text);
            }
            // A product code that finds several products opens the product picker.
            DataTable product = null;
            // Product text that matches two products opens the SPMHCZ picker, and Cp returns the
            // chosen product's row.
            Dialogs.Inspect<CRM_Winform.Common.SPMHCZ>(() => product = CRM_Winform.KFGL.Cp("显示", "总店"), d => Choose(d, "CpBH", "P002"));
            Assert.Equal("显示屏", product.Rows[0]["Mc"]);
        }

        static void Enter(Control box)
        {
            var msg = new Message();
            // ProcessCmdKey is protected, so it is called by reflection with Keys.Enter and an
            // empty message, as the Enter key would reach it.
            box.GetType().GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(box, new object[] { msg, Keys.Enter });
        }

        /// <summary>Double-clicks the picker's row whose column holds the value; gives what it listed.</summary>
        static string[] Choose(Form picker, string col, string value)
        {
            // The grid must be named "dgv" and bound to a DataTable.
            var g = picker.Find<DataGridView>("dgv");
            var rows = ((DataTable)g.DataSource).AsEnumerable().Select(r => r[col].CString()).ToList();
            // IndexOf gives -1 for a value that is not listed, and the row lookup then throws.
            g.CurrentCell = g.Rows[rows.IndexOf(value)].Cells[0];
            // OnCellDoubleClick is protected; raising it runs the picker's own double-click
            // handler, which takes the current row.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(g, new object[] { new DataGridViewCellEventArgs(0, rows.IndexOf(value)) });
            // Sorted, so callers can compare it without depending on the grid's order.
            return rows.OrderBy(a => a).ToArray();
        }
    }
}
