/*
 * Central static helpers: a fixed table of thirteen modules whose Main.xml paths are loaded into
 * one Spring.NET XML application context when the class is initialized, object lookup by id
 * through that context, a replaceable form-opening delegate, recursive control traversal, and two
 * layout helpers that reflow buttons in their container and let a panel be dragged with the mouse.
 */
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
        public static Dictionary<int, string[]> MyModel = new Dictionary<int, string[]>
        {
            { 1, new[] { "M_CNYW", "file://~/modules/M_CNYW/Main.xml", "出纳业务" } },
            { 2, new[] { "M_CWRB", "file://~/modules/M_CWRB/Main.xml", "财务日报" } },
            { 3, new[] { "M_DJCX", "file://~/modules/M_DJCX/Main.xml", "单据查询" } },
            { 4, new[] { "M_JRJC", "file://~/modules/M_JRJC/Main.xml", "借入借出" } },
            { 5, new[] { "M_KFYW", "file://~/modules/M_KFYW/Main.xml", "库房业务" } },
            { 6, new[] { "M_LSZ", "file://~/modules/M_LSZ/Main.xml", "流水账" } },
            { 7, new[] { "M_QCJZ", "file://~/modules/M_QCJZ/Main.xml", "期初建账" } },
            { 8, new[] { "GARBERIO", "file://~/modules/GARBERIO/Main.xml", "收入单" } },
            { 9, new[] { "M_XSBB", "file://~/modules/M_XSBB/Main.xml", "销售报表" } },
            { 10, new[] { "M_RENDAVAN", "file://~/modules/M_RENDAVAN/Main.xml", "收支统计" } },
            { 11, new[] { "M_YSYF", "file://~/modules/M_YSYF/Main.xml", "应收应付" } },
            { 12, new[] { "M_ZCFX", "file://~/modules/M_ZCFX/Main.xml", "资产分析" } },
            { 13, new[] { "M_ZLWH", "file://~/modules/M_ZLWH/Main.xml", "资料维护" } },
        };

        /// <summary>
        /// 全部模块 Main.xml 的对象工厂
        /// </summary>
        public static IApplicationContext APP = new XmlApplicationContext(MyModel.Values.Select(a => a[1]).ToArray());

        /// <summary>
        /// 打开窗体, 主窗体可以替换; 空窗体不处理
        /// </summary>
        public static OpenForm FormOpen = f =>
        {
            // A null form is ignored; otherwise the form is shown modelessly.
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
                // Recursing right after each child gives depth-first pre-order: a parent is
                // visited before its children, and siblings in Controls order.
                Iteor(c, each);
            }
        }

        /// <summary>
        /// Remembers each button's first-seen Location without keeping the control alive, so the
        /// designed order survives later moves.
        /// </summary>
        private static readonly ConditionalWeakTable<Control, object> place = new ConditionalWeakTable<Control, object>();

        /// <summary>
        /// 按设计时的次序重新排列容器中可见的按钮, 隐藏的按钮不占位置
        /// </summary>
        public static void LocationBtn(Control c)
        {
            Control parent = c.Parent;
            if (parent == null || parent is ComButton) return;
            List<Control> btns = parent.Controls.Cast<Control>().Where(a => a is Button || a is ComButton).ToList();
            // GetValue stores a location only on a button's first appearance, so this captures the
            // positions before any button is moved below.
            btns.ForEach(a => place.GetValue(a, b => b.Location));
            Rectangle area = parent.DisplayRectangle;
            int x = area.Left + 6, y = area.Top + 6, h = 0;
            // Sorting by remembered position, top-to-bottom then left-to-right, keeps repeated
            // calls consistent after Location changes.
            foreach (Control b in btns.Where(a => a.Visible).OrderBy(a => ((Point)place.GetValue(a, d => d.Location)).Y).ThenBy(a => ((Point)place.GetValue(a, d => d.Location)).X))
            {
                // Wrap when the button would pass the right edge, but never before the first
                // button of a row; e.g. in an area 0 to 200 wide, 80-wide buttons land at x 6 and
                // 92, and the third wraps to x 6 on the next row.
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
                // Adding the mouse offset from the press point moves the panel by the drag
                // distance; undocking first lets the new Location take effect.
                groupPanel.Location = new Point(groupPanel.Left + e.X - start.X, groupPanel.Top + e.Y - start.Y);
            };
        }
    }
}
