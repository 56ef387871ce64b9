/*
 * Sets up the button menu when the form loads. Each Button or ComButton that MyAPP.Iteor passes to
 * the callback is shown or hidden by a CommonPara.GetModelA lookup on its AccessibleName or item
 * Value. Allowed ones get a handler that opens the form MyAPP.GetObject resolves from that name.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using CRM_Winform;
using Common;

namespace M_JRJC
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
                        a.Click += (obj, n) => MyAPP.FormOpen(MyAPP.GetObject((a as Button).AccessibleName) as Form);
                    MyAPP.LocationBtn(a);
                }
                else if (a is ComButton)
                {
                    if (QX(a as ComButton))
                        (a as ComButton).ChangeingItem += (obj, n) => MyAPP.FormOpen(MyAPP.GetObject(n.CurFrom.Value) as Form);
                    MyAPP.LocationBtn(a);
                }
            });
            MyAPP.BinDrag(gp1);
            MyAPP.BinDrag(gp2);
        }

        /// <summary>
        /// A Button inside a ComButton returns false and keeps its Visible value, so it gets no
        /// Click handler here.
        /// </summary>
        bool QX(Button btn)
        {
            if (btn.Parent is ComButton)
                return false;
            btn.Visible = CommonPara.GetModelA(btn.AccessibleName).R;
            return btn.Visible;
        }

        bool QX(ComButton btn)
        {
            bool rs = false;
            foreach (ComboxItemCollection.ComboxItem i in btn.Items)
            {
                // Every item's Visble follows its own right; the ComButton shows if any item is allowed.
                i.Visble = CommonPara.GetModelA(i.Value).R;
                rs = rs || i.Visble;
            }
            btn.Visible = rs;
            return rs;
        }
    }
}
