using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace CRM_Winform
{
    /// <summary>
    /// 主窗体: 每个模块一个菜单, 菜单项为该模块的界面 (SModel.xml)
    /// </summary>
    public class MainForm : Form
    {
        public MenuStrip menu = new MenuStrip { Name = "menu" };

        public MainForm()
        {
            Text = CommonPara.UserInfo.company + " - " + CommonPara.UserInfo.Store + " - " + CommonPara.UserInfo.Name;
            IsMdiContainer = true;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            MainMenuStrip = menu;
            Controls.Add(menu);
            MyAPP.FormOpen = f =>
            {
                if (f == null) return;
                f.MdiParent = this;
                f.Show();
            };
            foreach (string[] m in MyAPP.MyModel.Values)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem(m[2]) { Name = m[0] };
                foreach (KeyValuePair<string, ModelAur> kv in UserAur.AllFoms.Where(a => a.Value.CName == m[0] && CommonPara.GetModelA(a.Key).R))
                {
                    string id = kv.Key;
                    mi.DropDownItems.Add(kv.Value.Mname, null, (s, e) => MyAPP.FormOpen(MyAPP.GetObject(id) as Form));
                }
                menu.Items.Add(mi);
            }
        }
    }
}
