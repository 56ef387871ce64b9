using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CRM_Winform;
using Spring.Context;
using Spring.Context.Support;

namespace Common
{
    /// <summary>
    /// 程序: 模块列表, 对象工厂, 打开窗体, 按钮布局
    /// </summary>
    public static class MyAPP
    {
        /// <summary>
        /// 模块: 序号 → [CName, 模块 Main.xml, BName]
        /// </summary>
        public static Dictionary<int, string[]> MyModel = new Dictionary<int, string[]>();

        /// <summary>
        /// 全部模块 Main.xml 的对象工厂
        /// </summary>
        public static IApplicationContext APP = new XmlApplicationContext(MyModel.Values.Select(a => a[1]).ToArray());

        /// <summary>
        /// 打开窗体, 主窗体可以替换; 空窗体不处理
        /// </summary>
        public static OpenForm FormOpen = f =>
        {
            if (f != null) f.Show();
        };

        public static object GetObject(string id)
        {
            return APP.GetObject(id);
        }

        /// <summary>
        /// 遍历全部子控件 (先父后子)
        /// </summary>
        public static void Iteor(Control root, Action<Control> each)
        {
            foreach (Control c in root.Controls)
            {
                each(c);
                Iteor(c, each);
            }
        }

        private static readonly ConditionalWeakTable<Control, object> place = new ConditionalWeakTable<Control, object>();

        /// <summary>
        /// 按设计时的次序重新排列容器中可见的按钮, 隐藏的按钮不占位置
        /// </summary>
        public static void LocationBtn(Control c)
        {
            Control parent = c.Parent;
            if (parent == null || parent is ComButton) return;
            List<Control> btns = parent.Controls.Cast<Control>().Where(a => a is Button || a is ComButton).ToList();
            btns.ForEach(a => place.GetValue(a, b => b.Location));
            Rectangle area = parent.DisplayRectangle;
            int x = area.Left + 6, y = area.Top + 6, h = 0;
            foreach (Control b in btns.Where(a => a.Visible).OrderBy(a => ((Point)place.GetValue(a, d => d.Location)).Y).ThenBy(a => ((Point)place.GetValue(a, d => d.Location)).X))
            {
                if (x > area.Left + 6 && x + b.Width > area.Right)
                {
                    x = area.Left + 6;
                    y += h + 6;
                    h = 0;
                }
                b.Location = new Point(x, y);
                x += b.Width + 6;
                h = Math.Max(h, b.Height);
            }
        }

        /// <summary>
        /// 按住鼠标拖动分组面板
        /// </summary>
        public static void BinDrag(Control groupPanel)
        {
            Point start = Point.Empty;
            groupPanel.MouseDown += (s, e) => start = e.Location;
            groupPanel.MouseMove += (s, e) =>
            {
                if (e.Button != MouseButtons.Left) return;
                groupPanel.Dock = DockStyle.None;
                groupPanel.Location = new Point(groupPanel.Left + e.X - start.X, groupPanel.Top + e.Y - start.Y);
            };
        }
    }
}
