/*
 * Checks the login rules, per-store screen rights and the module registry by driving the real
 * forms and database helpers. Login.Enter returns null on success and an error message otherwise,
 * and it fills the static CommonPara.UserInfo that later checks read. The static MyAPP.FormOpen
 * hook is replaced to record what a click opens, or saved and put back around the main window.
 * MyAPP.GetObject builds a form from an id listed in the modules' SModel.xml files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Common;
using CRM_Winform;
using Xunit;

namespace CRM.Tests
{
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets
        /// its own Db.
        /// </summary>
        readonly Db db = new Db();
        public void Dispose() { db.Dispose(); }

        [Fact]
        public void Login_refuses_an_empty_name_and_a_wrong_password_and_takes_the_administrator()
        {
            Assert.Equal("请输入用户名", Login.Enter("", "admin", "总店"));
            Assert.Equal("用户名或密码错误", Login.Enter("admin", "wrong", "总店"));
            Assert.Equal("用户名或密码错误", Login.Enter("nobody", "admin", "总店"));
            Assert.Null(Login.Enter("admin", "admin", "总店"));
            // A successful login fills CommonPara.UserInfo, which the rights checks in the other
            // tests depend on.
            Assert.Equal((1, "admin", "总店", "总经办", true), (CommonPara.UserInfo.UserID, CommonPara.UserInfo.Name, CommonPara.UserInfo.Store, CommonPara.UserInfo.Department, CommonPara.UserInfo.IsAdmin));
            Assert.Equal(1, SQLHelp.Count("select * from UserLogin where EmpID = 1 and IsLogin = 1"));

            // The same user again while the first session's heartbeat is fresh.
            var shown = new List<string>();
            // The second login of a logged-in user records exactly one dialog, and the wrapped
            // call yields an empty string rather than null or an error text.
            Assert.Equal("", Dialogs.Answer(() => Login.Enter("admin", "admin", "总店"), shown));
            Assert.Single(shown);
        }

        [Fact]
        public void A_user_gets_the_screen_rights_of_the_store_and_the_module_menu_shows_only_those()
        {
            // The password is stored as the MD5 of "1", so the clerk logs in with "1".
            SQLHelp.ExecuteSql($"insert into Bas_Emp (Mc, Pwd, DepID) values ('clerk', '{FormHelp.MD5("1")}', 1)");
            var rights = new Dictionary<string, ModelAur>
            {
                ["M_JRJC.Main"] = new ModelAur { Path = "M_JRJC.Main", R = true },
                ["JRJCJRDCX"] = new ModelAur { Path = "", R = true },
                ["M_YSYF.Main"] = new ModelAur { Path = "M_YSYF.Main", R = true },
                ["YSYFYSKCX_KH"] = new ModelAur { Path = "", R = true },
                ["YSYFYSKCX_HY"] = new ModelAur { Path = "", R = true },
                ["M_XSBB.Main"] = new ModelAur { Path = "M_XSBB.Main", R = true },
                ["XSBBYJLR_ADL"] = new ModelAur { Path = "", R = true },
            };
            // Member id 2 is taken to be the clerk, the row after the administrator's id 1. The
            // rights are stored for 总店 only, which is why logging in at 分店 is refused.
            SQLHelp.ExecuteSql($"insert into User_Right (memberid, isgroup, fd, Content) values (2, 0, '总店', '{UserAur.DataToString(rights)}')");
            Assert.Equal("用户没有当前门店权限", Login.Enter("clerk", "1", "分店"));
            Assert.Null(Login.Enter("clerk", "1", "总店"));
            Assert.False(CommonPara.UserInfo.IsAdmin);
            Assert.True(CommonPara.GetModelA("JRJCJRDCX").R);
            // A key missing from the stored rights is not granted.
            Assert.False(CommonPara.GetModelA("JRJCJCDCX").R);

            var opened = new List<string>();
            // The hook records the type name of each form a click opens, or "null" when it is
            // handed none.
            MyAPP.FormOpen = f => opened.Add(f == null ? "null" : f.GetType().FullName);
            using (var main = (Form)MyAPP.GetObject("M_JRJC.Main"))
            {
                main.Show();
                var buttons = new List<Button>();
                // Buttons inside a ComButton are skipped, so only the module's own buttons are
                // counted.
                MyAPP.Iteor(main, c => { if (c is Button b && !(b.Parent is ComButton)) buttons.Add(b); });
                Assert.Equal(new[] { "JRJCJRDCX" }, buttons.Where(b => b.Visible).Select(b => b.AccessibleName));
                // A shown button is moved to the first place of its group.
                Button only = buttons.Single(b => b.Visible);
                // Being moved to the first place of its group leaves the only visible button with
                // a Left below 20.
                Assert.True(only.Left < 20);
                only.PerformClick();
                Assert.Equal(new[] { "null" }, opened);
            }
            // A drop-down button lists each item the user has the right to, and no other.
            using (var main = (Form)MyAPP.GetObject("M_YSYF.Main"))
            {
                main.Show();
                var button = main.Find<ComButton>("ComButton14");
                button.PerFromClick();
                // The drop-down menu is a private field, so it is read through reflection.
                var menu = (ContextMenuStrip)typeof(ComButton).GetField("MyMenu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(button);
                // Only Available items count as listed. Of the three rights for this module, the
                // two ending in _KH and _HY appear.
                Assert.Equal(new[] { "应收款查询（客户）", "应收款统计（行业）" }, menu.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
                menu.Close();
            }
            // The right to 业绩利润（按大类） shows 业绩利润, not 预计利润.
            using (var main = (Form)MyAPP.GetObject("M_XSBB.Main"))
            {
                main.Show();
                Assert.Equal((true, false), (main.Find<ComButton>("ComButton1").Visible, main.Find<ComButton>("ComButton2").Visible));
            }
        }

        [Fact]
        public void Every_registered_id_creates_its_form_and_the_main_window_lists_every_module()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules");
            int n = 0;
            foreach (string f in Directory.GetFiles(dir, "SModel.xml", SearchOption.AllDirectories))
            {
                var doc = new XmlDocument();
                doc.Load(f);
                foreach (XmlElement e in doc.SelectNodes("objects/object"))
                {
                    using (var form = MyAPP.GetObject(e.GetAttribute("id")) as Form)
                    {
                        Assert.NotNull(form);
                        // The type attribute holds the full type name and then, after a comma,
                        // more text. Only the part before the first comma is compared.
                        Assert.Equal(e.GetAttribute("type").Split(',')[0], form.GetType().FullName);
                        n++;
                    }
                }
            }
            Assert.True(n >= 6);
            // An id that is in no SModel.xml gives null instead of a form.
            Assert.Null(MyAPP.GetObject("JRJCJCKD"));

            Assert.Null(Login.Enter("admin", "admin", "总店"));
            // The static hook is saved so that it can be put back at the end for later tests.
            OpenForm open = MyAPP.FormOpen;
            using (var main = new MainForm())
            {
                main.Show();
                // The top menu lists one item per registered module, in MyModel order, each titled
                // by the module's third field.
                Assert.Equal(MyAPP.MyModel.Values.Select(m => m[2]), main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Select(i => i.Text));
                var jrjc = (ToolStripMenuItem)main.MainMenuStrip.Items["M_JRJC"];
                jrjc.DropDownItems[0].PerformClick();
                // The first item of the M_JRJC menu puts that module's main form into panel1 as
                // its only child.
                Assert.IsType<M_JRJC.Main>(main.Find<Panel>("panel1").Controls.Cast<Control>().Single());
            }
            MyAPP.FormOpen = open;
        }
    }
}
