/*
 * Shows only the buttons and drop-down items whose key (AccessibleName or item Value)
 * CommonPara.GetModelA marks R, and wires each shown one to open the form MyAPP.GetObject returns
 * for that key. Main_Load passes controls from MyAPP.Iteor to a QX overload.
 */
using System;
using System.Windows.Forms;
using Common;
using CRM_Winform;

namespace M_YSYF
{
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }
        private void Main_Load(object sender, EventArgs e)
        {
            MyAPP.Iteor(this, a =>
            {
                if (a is Button)
                {
                    if (QX(a as Button))
                    {
                        a.Click += (obj, n) =>
                        {
                            MyAPP.FormOpen(MyAPP.GetObject(a.AccessibleName) as Form);
                        };
                    }
                    // Positioning runs whether or not the control was shown.
                    MyAPP.LocationBtn(a);
                }
                else if (a is ComButton)
                {
                    if (QX(a as ComButton))
                    {
                        (a as ComButton).ChangeingItem += (obj, n) =>
                        {
                            MyAPP.FormOpen(MyAPP.GetObject(n.CurFrom.Value) as Form);
                        };
                    }
                    MyAPP.LocationBtn(a);
                }
            });
        }
        private bool QX(Button btn)
        {
            // Buttons inside a ComButton get neither a handler nor a visibility change here.
            if (btn.Parent is ComButton) { return false; }
            btn.Visible = CommonPara.GetModelA(btn.AccessibleName).R;
            return btn.Visible;
        }
        private bool QX(ComButton btn)
        {
            bool b = false;
            foreach (ComboxItemCollection.ComboxItem item in btn.Items)
            {
                // The assignment sits left of ||, so every item's Visble is set; with R values
                // true, false, b stays true and only the second item hides.
                b = (item.Visble = CommonPara.GetModelA(item.Value).R) || b;
            }
            btn.Visible = b;
            return b;
        }
    }
}
