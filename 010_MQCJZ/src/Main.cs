/*
 * Each button's AccessibleName is looked up with CommonPara.GetModelA; its R value sets the
 * button's visibility. Main_Load hands each control to MyAPP.Iteor, and a button gets a handler
 * only when QX returns true; clicking it passes MyAPP.GetObject's result, cast to Form, to
 * MyAPP.FormOpen.
 */
using Common;
using System;
using System.Windows.Forms;

namespace M_QCJZ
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
                            MyAPP.FormOpen((MyAPP.GetObject(a.AccessibleName) as Form));
                        };
                    }
                    MyAPP.LocationBtn(a);
                }
                else if (a is CRM_Winform.ComButton)
                {
                    if (QX(a as CRM_Winform.ComButton))
                    {
                        (a as CRM_Winform.ComButton).ChangeingItem += (obj, n) => { MyAPP.FormOpen( MyAPP.GetObject(n.CurFrom.Value) as Form); };
                    }
                    MyAPP.LocationBtn(a);
                }
            });
        }

       

        private bool QX(Button btn)
        {
            // A Button inside a ComButton gets no handler of its own, and its visibility is left
            // as it is.
            if (btn.Parent is CRM_Winform.ComButton)
            {
                return false;
            }
            btn.Visible = CommonPara.GetModelA(btn.AccessibleName).R;
            return btn.Visible;
        }

        private bool QX(CRM_Winform.ComButton btn)
        {
            bool flag = false;
            foreach (CRM_Winform.ComboxItemCollection.ComboxItem item in btn.Items)
            {
                // The lookup runs before "|| flag", so every item's Visble is set. With no items,
                // flag stays false and the ComButton is hidden.
                flag = (item.Visble = CommonPara.GetModelA(item.Value).R) || flag;
            }
            btn.Visible = flag;
            return flag;
        }
    }
}
