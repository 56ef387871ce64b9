/*
 * Main wires up its buttons at load time. Iteor is given a callback for each control, and the QX
 * checks decide from the R permission flag whether each button or dropdown item is shown and given
 * a handler. Gp1 and gp2 are then passed to BinDrag.
 */
using System;
using System.Windows.Forms;
using CRM_Winform;

namespace M_KFYW
{
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }

        #region 初始化

        private void Main_Load(object sender, EventArgs e)
        {
            Common.MyAPP.Iteor(this, a =>
            {
                if (a is Button)
                {
                    // Only permitted buttons get a click handler, and the form opened is looked up
                    // by the button's AccessibleName.
                    if (QX(a as Button)) a.Click += (obj, n) => { Common.MyAPP.FormOpen((Common.MyAPP.GetObject(a.AccessibleName) as Form)); };
                    Common.MyAPP.LocationBtn(a);
                }
                else if (a is ComButton)
                {

                    // A ComButton opens the form keyed by the Value of the item being selected.
                    if (QX(a as ComButton)) (a as ComButton).ChangeingItem += (obj, n) => { Common.MyAPP.FormOpen((Common.MyAPP.GetObject((n.CurFrom.Value)) as Form)); };
                    Common.MyAPP.LocationBtn(a);
                }
            });

            Common.MyAPP.BinDrag(gp1);
            Common.MyAPP.BinDrag(gp2);
        }


        #endregion

        #region 权限

        bool QX(Button btn)
        {
            // Buttons nested inside a ComButton are left as they are and get no handler.
            if (btn.Parent is ComButton) return false;
            btn.Visible = CommonPara.GetModelA(btn.AccessibleName).R;
            return btn.Visible;
        }

        bool QX(ComButton btn)
        {
            bool qx = false;
            foreach (ComboxItemCollection.ComboxItem item in btn.Items)
            {
                item.Visble = CommonPara.GetModelA(item.Value).R;
                // Stays visible if any item passes. For example, items with R false and true leave
                // the ComButton shown.
                qx = qx || item.Visble;
            }
            btn.Visible = qx;
            return qx;
        }

        #endregion

    }
}
