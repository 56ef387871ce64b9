/*
 * Main window. It builds one menu per module in MyAPP.MyModel, adding the forms from
 * UserAur.AllFoms that belong to that module and that the user has read permission for. It sets
 * MyAPP.FormOpen so that opened forms are embedded in panel1. Each menu item's Name holds the form
 * key, which the click handler resolves through MyAPP.GetObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace CRM_Winform
{
    /// <summary>
    /// 主窗体: 每个模块一个菜单, 菜单项为该模块的界面 (SModel.xml); 打开的界面嵌在主窗体中
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = CommonPara.UserInfo.company + " - " + CommonPara.UserInfo.Store + " - " + CommonPara.UserInfo.Name;
            this.Bounds = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // The null check means a key that does not resolve to a Form opens nothing.
            MyAPP.FormOpen = f =>
            {
                if (f != null) FormHelp.BinFrom(panel1, f);
            };
            foreach (string[] m in MyAPP.MyModel.Values)
            {
                // m[0] is the module key matched against CName, and m[2] is the caption. A module
                // whose forms are all filtered out still gets an empty menu.
                ToolStripMenuItem mi = new ToolStripMenuItem(m[2]) { Name = m[0] };
                foreach (KeyValuePair<string, ModelAur> kv in UserAur.AllFoms.Where(a => a.Value.CName == m[0] && CommonPara.GetModelA(a.Key).R))
                {
                    mi.DropDownItems.Add(new ToolStripMenuItem(kv.Value.Mname, null, menuItem_Click, kv.Key));
                }
                menu.Items.Add(mi);
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            // 菜单项的 Name 为界面的对象 id
            MyAPP.FormOpen(MyAPP.GetObject(((ToolStripItem)sender).Name) as Form);
        }
    }
}
