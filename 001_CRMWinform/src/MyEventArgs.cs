/*
 * Event data carrying one ComboxItem, fixed at construction and read back through CurFrom.
 */
using System;

namespace CRM_Winform
{
    /// <summary>
    /// 一个自定义的包含信息的EventArgs类
    /// </summary>
    public class MyEventArgs : EventArgs
    {
        private ComboxItemCollection.ComboxItem t;
        public MyEventArgs(ComboxItemCollection.ComboxItem obj)
        {
            t = obj;
        }
        public ComboxItemCollection.ComboxItem CurFrom
        {
            get { return t; }
        }
    }
}
