using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Answers the program's message boxes: each one shown is closed and its text kept.</summary>
    public static class Dialogs
    {
        public static T Answer<T>(Func<T> call, List<string> shown)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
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
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    var buttons = f.Controls.OfType<Button>().ToList();
                    Button save = buttons.FirstOrDefault(b => b.Text == "Save");
                    if (save == null) continue;
                    timer.Stop();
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
        readonly Db db = new Db();
        public void Dispose() { db.Dispose(); }

        [Fact]
        public void SQLHelp_queries_names_the_table_and_runs_statements()
        {
            Assert.Equal(1, SQLHelp.ExecuteSql("insert into Bas_Dept (BH, Mc) values ('02', '销售部')"));
            DataTable dt = SQLHelp.Query("select * from [dbo].Bas_Dept with(nolock) where TF = 1 order by ID").Tables[0];
            Assert.Equal("Bas_Dept", dt.TableName);
            Assert.Equal(new[] { "总经办", "销售部" }, dt.AsEnumerable().Select(r => (string)r["Mc"]));
            Assert.Equal(typeof(int), dt.Columns["ID"].DataType);
            Assert.Equal(typeof(bool), dt.Columns["TF"].DataType);
            var seen = new List<string>();
            SQLHelp.QueryExecRow("select Mc from Bas_Dept", r => seen.Add((string)r["Mc"]));
            Assert.Equal(2, seen.Count);
            Assert.Equal(2, SQLHelp.Count("select * from Bas_Dept"));
            Assert.Equal(2, SQLHelp.GetOne("select ID from Bas_Dept where Mc = N'销售部'").CInt());
            Assert.True(SQLHelp.Exists("select 1 from Bas_Dept where BH = '02'"));
            Assert.False(SQLHelp.Exists("select 1 from Bas_Dept where BH = '03'"));
            Assert.Equal(2m, SQLHelp.GetOne("select IDENT_CURRENT('Bas_Dept')").CDecimal());
        }

        [Fact]
        public void A_batch_with_variables_IF_and_IsNull_runs_as_sp_executesql()
        {
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx, Lxr) values ('华东电子', 'HD', '客户', '张三')");
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx, Private, Jsr) values ('私有客户', 'SY', '客户', 1, '李四')");
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx) values ('供应商甲', 'GY', '客商')");
            SQLHelp.ExecuteSql("insert into Bas_Emp (Mc, Pwd, DepID) values ('王五', '', 1)");
            var oper = new Look.Other.Oper();
            // KS passes the type as '%客户%', so the catch-all branch lists every partner unit; the
            // administrator sees them all, others not those private to another handler.
            Assert.Equal(3, SQLHelp.Query(oper.KS(1, "客户", "")).Tables[0].Rows.Count);
            Assert.Equal(new[] { "供应商甲", "华东电子" }, SQLHelp.Query(oper.KS(2, "客户", "")).Tables[0].AsEnumerable().Select(r => (string)r["Jc"]).OrderBy(a => a));
            Assert.Equal(new[] { "供应商甲" }, SQLHelp.Query(oper.KS(2, "客商", "gy")).Tables[0].AsEnumerable().Select(r => (string)r["Jc"]));
            // A quote in an argument stays one literal inside the builder's SQL.
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx) values ('O''Neil', 'ON', '客商')");
            Assert.Equal(new[] { "O'Neil" }, SQLHelp.Query(oper.KS(2, "客商", "o'n")).Tables[0].AsEnumerable().Select(r => (string)r["Jc"]));
            DataTable dt = SQLHelp.Query(@"exec sp_executesql N'declare @a varchar(10)
set @a = IsNull(@P1, ''无'') + ''!''
if len(@a) > 1 begin select @a as a, getdate() - 1 as b end else select ''short'' as a', N'@P1 varchar(10)', null").Tables[0];
            Assert.Equal("无!", dt.Rows[0]["a"]);
            Assert.Equal(DateTime.Today.AddDays(-1), ((DateTime)dt.Rows[0]["b"]).Date);
        }

        [Fact]
        public void A_numbered_procedure_runs_with_its_arguments()
        {
            SQLHelp.ExecuteSql("insert into Bas_CpBm (CpBH, Mc, Xh) values ('P001', '显示器', 'X-1')");
            SQLHelp.ExecuteSql("insert into Bas_CpBm (CpBH, Mc, Xh) values ('P002', '键盘', 'K-2')");
            DataTable dt = SQLHelp.Query("exec Q_GetCpFm;1 1,'%显示%','总店'").Tables[0];
            Assert.Equal("P001", dt.Rows.Cast<DataRow>().Single()["CpBH"]);
            Assert.Single(SQLHelp.Query("exec Q_FindCpBmByBHorXH;1 1,'K-2','K-2'").Tables[0].Rows);
        }

        [Fact]
        public void A_bad_statement_is_a_SqlException_and_the_connection_goes_on()
        {
            using (var conn = new SqlConnection(CommonPara.ConnStr))
            {
                conn.Open();
                var ex = Assert.Throws<SqlException>(() => new SqlCommand("select * from NoSuchTable", conn).ExecuteScalar());
                Assert.Contains("NoSuchTable", ex.Message);
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("select count(*) from Bas_Fd", conn).ExecuteScalar()));
            }
        }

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
            dt.UpdateData();
            Assert.Equal(new[] { "总经理办公室", "财务部" }, SQLHelp.Query("select Mc from Bas_Dept order by ID").Tables[0].AsEnumerable().Select(a => (string)a["Mc"]));

            dt = SQLHelp.Query("select * from Bas_Dept").Tables[0];
            dt.Rows[1].Delete();
            dt.UpdateData();
            Assert.Equal(1, SQLHelp.Count("select * from Bas_Dept"));

            // A view is not saved.
            DataTable v = SQLHelp.Query("select * from VB_Emp").Tables[0];
            v.Rows[0]["Mc"] = "改名";
            v.UpdateData();
            Assert.Equal("admin", SQLHelp.GetOne("select Mc from Bas_Emp where ID = 1"));
        }

        [Fact]
        public void Dapper_procedure_calls_get_the_output_and_return_value()
        {
            var p = new Dapper.DynamicParameters();
            p.Add("@BH", "CK001");
            p.Add("@CpBH", "P001");
            p.Add("@Ph", "SN-1");
            Assert.True(MyFun.ExecPro_Cke(p, "SP_CkdPhAdd", out int id, out string rest));
            Assert.Equal((0, "已添加"), (id, rest));
            Assert.Equal("CK001", SQLHelp.GetOne("select BH from CkdPh where Ph = 'SN-1'"));

            // The same serial again: a negative return, its message shown, false.
            var shown = new List<string>();
            var again = new Dapper.DynamicParameters();
            again.Add("@BH", "CK002");
            again.Add("@CpBH", "P001");
            again.Add("@Ph", "SN-1");
            Assert.False(Dialogs.Answer(() => MyFun.ExecPro_Cke(again, "SP_CkdPhAdd"), shown));
            Assert.Equal("序列号 SN-1 已出库", shown.Single());

            SQLHelp.ExecuteSql("insert into Bin_B (tID, Num, CpBH) values (7, 1, 'P001')");
            object ed = SQLHelp.GetOne("select ED from Bin_B");
            MyFun.ClearBin_B(ed);
            Assert.Equal(0, SQLHelp.Count("select * from Bin_B"));
        }

        [Fact]
        public void A_second_login_within_five_seconds_is_refused_until_the_first_logs_out()
        {
            Assert.True(UserLogin.CanLogin("admin"));
            UserLogin.Login(new UserLogin { EmpID = 1, Mc = "admin", HostName = "PC-1" });
            var shown = new List<string>();
            Assert.False(Dialogs.Answer(() => UserLogin.CanLogin("admin"), shown));
            Assert.Contains("PC-1", shown.Single());
            UserLogin.XT(1);
            UserLogin.LoginOut(1);
            Assert.True(UserLogin.CanLogin("admin"));
            // A later login updates the same row.
            UserLogin.Login(new UserLogin { EmpID = 1, Mc = "admin", HostName = "PC-2" });
            Assert.Equal("PC-2", SQLHelp.GetOne("select HostName from UserLogin where EmpID = 1"));
            Assert.Equal(1, SQLHelp.Count("select * from UserLogin"));
            // A heartbeat older than five seconds no longer holds the name.
            SQLHelp.ExecuteSql("update UserLogin set LastUpdateTime = dateadd(s, -6, getdate())");
            Assert.True(UserLogin.CanLogin("admin"));
        }

        [Fact]
        public void UserAur_loads_a_users_rights_for_the_store_and_refuses_another_store()
        {
            var rights = new Dictionary<string, ModelAur>
            {
                ["XSBBXSLRCX"] = new ModelAur { Path = "M_XSBB.XSLRCX", A = false, R = true, P = true },
                ["M_XSBB"] = new ModelAur { Path = "M_XSBB.Main", A = true, R = true, P = true },
            };
            SQLHelp.ExecuteSql("insert into Bas_Emp (Mc, Pwd, DepID) values ('王五', '', 1)");
            SQLHelp.ExecuteSql($"insert into User_Right (memberid, isgroup, fd, Content) values (2, 0, '总店', '{UserAur.DataToString(rights)}')");
            CommonPara.UserInfo = new UserInfo { UserID = 2, Name = "王五" };
            UserAur aur = UserAur.Load(2, "总店");
            ModelAur m = aur.GetOper("XSBBXSLRCX");
            Assert.True(m.R && m.P && !m.A);
            // A module name starting with M_ is found by its type path.
            Assert.True(aur.GetOper("M_XSBB.Main").A);
            Assert.False(aur.GetOper("XSBBYJLR_ADL").R);
            Assert.Equal("用户没有当前门店权限", Assert.Throws<Exception>(() => UserAur.Load(2, "分店")).Message);
        }

        [Fact]
        public void The_pickers_list_what_is_typed_and_hand_back_the_chosen_row()
        {
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx) values ('华东电子', 'HD', '客户')");
            SQLHelp.ExecuteSql("insert into Bas_JxDw (Jc, Dm, Lx) values ('华南贸易', 'HN', '客户')");
            SQLHelp.ExecuteSql("insert into Bas_WlGr (Mc, Dm, Htel) values ('赵六', 'ZL', '555')");
            SQLHelp.ExecuteSql("insert into Bas_CpBm (CpBH, Mc) values ('P001', '显示器')");

            string got = null;
            var wl = new CRM_Winform.Common.WlDw { lx = "客户", OnSelect = (a, b, r) => got = a + "/" + r["Dm"] };
            ((CRM_Winform.SelectItem)wl).DM = "华南";
            Pick(wl);
            Assert.Equal("华南贸易/HN", got);

            var gr = new CRM_Winform.Common.DYGR { OnSelect = (a, b, r) => got = a };
            ((CRM_Winform.SelectItem)gr).DM = "555";
            Pick(gr);
            Assert.Equal("赵六", got);

            var sp = new CRM_Winform.Common.SPMHCZ { Key = "显示", KF = "总店", mysql = "exec Q_GetCpFm;1 {0},'%{1}%','{2}'", OnSelects = (a, b, r) => got = b };
            Assert.Equal(DialogResult.OK, Pick(sp));
            Assert.Equal("P001", got);
        }

        static DialogResult Pick(CRM_Winform.Common.PickForm f)
        {
            f.Show();
            Application.DoEvents();
            Assert.Equal(1, ((DataTable)f.Controls["dgv"].GetType().GetProperty("DataSource").GetValue(f.Controls["dgv"])).Rows.Count);
            f.Pick();
            DialogResult r = f.DialogResult;
            f.Dispose();
            return r;
        }
    }
}
