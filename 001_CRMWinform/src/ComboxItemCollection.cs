/*
 * A typed list of ComboxItem objects tied to a context menu. Adding an item also adds a menu entry
 * with its Text to the ContextMenuStrip given at construction, and stores that entry on the item.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace CRM_Winform
{
    public class ComboxItemCollection : CollectionBase
    {
        private ContextMenuStrip con;
        public ComboxItemCollection(ContextMenuStrip o)
        {
            con = o;
        }
        public ComboxItem this[int index]
        {
            get
            {
                return base.List[index] as ComboxItem;  //强制转化结果
            }
        }
        public ComboxItem this[string text]
        {
            get
            {
                // Linear scan that returns the first item whose Text matches exactly, comparing
                // case-sensitively, or null when none does.
                foreach (ComboxItem item in this.List)
                {
                    if (item.Text == text) return item;
                }
                return null;
            }
        }
        /// <summary>
        /// 向集合增加一个新定义的模块
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Add(ComboxItem obj)
        {
            // The menu entry is appended first; the return value is the item's index in the list.
            ToolStripMenuItem tsmi_item = con.Items.Add(obj.Text) as ToolStripMenuItem;
            obj.item = tsmi_item;
            return this.List.Add(obj);
        }
        public class ComboxItem
        {
            public string Text { get; set; }
            public string Value { get; set; }
            public bool InParent { get; set; }
            public bool Visble { get; set; }
            public override string ToString()
            {
                return Text;
            }
            internal ToolStripItem item { get; set; }
        }
    }
}
