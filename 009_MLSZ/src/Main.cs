/*
 * A WinForms menu form that, on load, hands its controls to a callback through Common.MyAPP.Iteor
 * and shows or hides each plain Button and each drop-down ComButton using the R flag from
 * CommonPara.GetModelA. Plain buttons are looked up by AccessibleName, ComButton items by their
 * Value. Only controls left visible get a handler that opens the form Common.MyAPP.GetObject
 * returns for that key. InitializeComponent creates every ComButton and item hidden, so nothing
 * shows until Main_Load has run these checks.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace M_LSZ
{
    public class Main : Form
    {
        public Main()
        {
            this.InitializeComponent();
        }
        private void Main_Load(object sender, EventArgs e)
        {
            try
            {
                Common.MyAPP.Iteor(this, delegate(Control a)
               {
                   if (a is Button)
                   {

                       // A Button inside a ComButton gets false from QX, so it gets no click
                       // handler, but LocationBtn still runs for it.
                       if (this.QX((a as Button)))
                           a.Click += delegate(object obj, EventArgs n)
                           {
                               Common.MyAPP.FormOpen(Common.MyAPP.GetObject(a.AccessibleName) as Form);
                           };
                       Common.MyAPP.LocationBtn(a);
                       return;
                   }
                   if (a is CRM_Winform.ComButton)
                   {
                       if (this.QX(a as CRM_Winform.ComButton))
                           (a as CRM_Winform.ComButton).ChangeingItem += delegate(object obj, CRM_Winform.MyEventArgs n)
                           {
                               // The form is chosen by the chosen item's Value, not by the
                               // ComButton itself.
                               Common.MyAPP.FormOpen(Common.MyAPP.GetObject(n.CurFrom.Value) as Form);
                           };
                       Common.MyAPP.LocationBtn(a);
                   }
               });
            }
            catch (Exception error)
            {
                // An exception ends the load pass and is only reported, so controls not yet
                // reached stay as InitializeComponent left them.
                MessageBox.Show(error.Message);
            }
        }

        private bool QX(Button btn)
        {
            // Visibility of a Button inside a ComButton is left unchanged.
            if (btn.Parent is CRM_Winform.ComButton)
            {
                return false;
            }
            btn.Visible = CommonPara.GetModelA(btn.AccessibleName).R;
            return btn.Visible;

        }
        private bool QX(CRM_Winform.ComButton btn)
        {
            bool f = false;
            // The ComButton stays visible if at least one item is allowed: items false and true
            // give f = true. With no items it is hidden.
            foreach (CRM_Winform.ComboxItemCollection.ComboxItem item in btn.Items)
            {
                item.Visble = CommonPara.GetModelA(item.Value).R;
                f = f || item.Visble;
            }
            (btn as Control).Visible = f;
            return f;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

   
        private void InitializeComponent()
        {
            this.groupPanel8 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ComButton22 = new CRM_Winform.ComButton();
            this.ComButton23 = new CRM_Winform.ComButton();
          
            this.groupPanel8.SuspendLayout();
            this.SuspendLayout();
          
       
            // groupPanel8
            this.groupPanel8.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel8.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
  
            this.groupPanel8.Controls.Add(this.ComButton22);
            this.groupPanel8.Controls.Add(this.ComButton23);
            this.groupPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel8.DrawTitleBox = false;
            this.groupPanel8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
 
            this.groupPanel8.Location = new System.Drawing.Point(0, 0);
            this.groupPanel8.Name = "groupPanel8";
            this.groupPanel8.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.groupPanel8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel8.Size = new System.Drawing.Size(889, 111);
           
            this.groupPanel8.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel8.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel8.Style.BackColorGradientAngle = 90;
            this.groupPanel8.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderBottomWidth = 1;
            this.groupPanel8.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel8.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderLeftWidth = 1;
            this.groupPanel8.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderRightWidth = 1;
            this.groupPanel8.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel8.Style.BorderTopWidth = 1;
         
            this.groupPanel8.Style.CornerDiameter = 4;
            this.groupPanel8.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel8.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel8.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel8.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel8.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel8.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel8.TabIndex = 4;
            this.groupPanel8.Text = "主要业务";
            this.ComButton22.Font = new System.Drawing.Font("宋体", 11F);

            this.ComButton22.Items.Add(new CRM_Winform.ComboxItemCollection.ComboxItem
            {
                InParent = false,
                Text = "往来帐查询",
                Value = "LSZWLZCX",
                Visble = false
            });
            this.ComButton22.Items.Add(new CRM_Winform.ComboxItemCollection.ComboxItem
            {
                InParent = true,
                Text = "往来帐对账",
                Value = "LSZWLZDZ",
                Visble = false
            });
            this.ComButton22.Location = new System.Drawing.Point(161, 21);
            this.ComButton22.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton22.MaximumSize = new System.Drawing.Size(200, 40);
 
            this.ComButton22.Name = "ComButton22";
            this.ComButton22.Size = new System.Drawing.Size(121, 40);
            this.ComButton22.TabIndex = 22;
            this.ComButton22.Text = "往来帐";
            this.ComButton22.Visible = false;
            // 
            // ComButton23
            // 
            this.ComButton23.Font = new System.Drawing.Font("宋体", 11F);
            this.ComButton23.Items.Add(new CRM_Winform.ComboxItemCollection.ComboxItem { 
                 InParent = false,
                 Text = "应收款查询",
                 Value = "LSZYSKCX_DJ",
                 Visble = false
            });
            this.ComButton23.Items.Add(new CRM_Winform.ComboxItemCollection.ComboxItem
            {
                InParent = false,
                Text = "应付款查询",
                Value = "LSZYFKCX_DJ",
                Visble = false
            });
            this.ComButton23.Items.Add(new CRM_Winform.ComboxItemCollection.ComboxItem
            {
                InParent = false,
                Text = "未结出库单查询",
                Value = "LSZWJCKDCX",
                Visble = false
            });
            this.ComButton23.Items.Add(new CRM_Winform.ComboxItemCollection.ComboxItem
            {
                InParent = false,
                Text = "应收应付查询",
                Value = "LSZYSYFCX",
                Visble = false
            });
            this.ComButton23.Items.Add(new CRM_Winform.ComboxItemCollection.ComboxItem
            {
                InParent = false,
                Text = "应收应付统计",
                 Value = "LSZYSYF",
                Visble = false
            });
            
            this.ComButton23.Location = new System.Drawing.Point(23, 21);
            this.ComButton23.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton23.MaximumSize = new System.Drawing.Size(200, 40);
 
            this.ComButton23.Name = "ComButton23";
            this.ComButton23.Size = new System.Drawing.Size(121, 40);
            this.ComButton23.TabIndex = 21;
            this.ComButton23.Text = "应收及应付";
            this.ComButton23.Visible = false;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(889, 470);
            this.Controls.Add(this.groupPanel8);
            this.Name = "Main";
            this.Text = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
          
            this.groupPanel8.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private CRM_Winform.ComButton ComButton22;
        private CRM_Winform.ComButton ComButton23;
    }
}
