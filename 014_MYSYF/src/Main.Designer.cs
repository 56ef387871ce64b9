using System;
using System.Windows.Forms;
using Common;
using CRM_Winform;
using DevComponents.DotNetBar.Controls;

namespace M_YSYF
{
    public partial class Main
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GroupPanel groupPanel14;
        private ComButton ComButton13;
        private Button button32;
        private Button button33;
        private Button button34;
        private ComButton ComButton14;
        private GroupPanel groupPanel6;
        private Button button35;
        private Button button36;
        private Button button37;
        private ComButton ComButton15;
        private ComButton ComButton16;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem1 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem2 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem3 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem4 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem5 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem6 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem7 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem8 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem9 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem10 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem11 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem12 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem13 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem14 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            this.groupPanel14 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ComButton13 = new CRM_Winform.ComButton();
            this.button32 = new System.Windows.Forms.Button();
            this.button33 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.ComButton14 = new CRM_Winform.ComButton();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button35 = new System.Windows.Forms.Button();
            this.button36 = new System.Windows.Forms.Button();
            this.button37 = new System.Windows.Forms.Button();
            this.ComButton15 = new CRM_Winform.ComButton();
            this.ComButton16 = new CRM_Winform.ComButton();
            this.groupPanel14.SuspendLayout();
            this.groupPanel6.SuspendLayout();
            this.SuspendLayout();
            // groupPanel14
            this.groupPanel14.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel14.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel14.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel14.Controls.Add(this.ComButton13);
            this.groupPanel14.Controls.Add(this.button32);
            this.groupPanel14.Controls.Add(this.button33);
            this.groupPanel14.Controls.Add(this.button34);
            this.groupPanel14.Controls.Add(this.ComButton14);
            this.groupPanel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel14.DrawTitleBox = false;
            this.groupPanel14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel14.Location = new System.Drawing.Point(0, 0);
            this.groupPanel14.Name = "groupPanel14";
            this.groupPanel14.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel14.Size = new System.Drawing.Size(951, 82);
            this.groupPanel14.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel14.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel14.Style.BackColorGradientAngle = 90;
            this.groupPanel14.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderBottomWidth = 1;
            this.groupPanel14.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel14.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderLeftWidth = 1;
            this.groupPanel14.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderRightWidth = 1;
            this.groupPanel14.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderTopWidth = 1;
            this.groupPanel14.Style.CornerDiameter = 4;
            this.groupPanel14.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel14.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel14.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel14.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel14.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel14.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel14.TabIndex = 9;
            this.groupPanel14.Text = "应收款";
            // ComButton13
            this.ComButton13.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem1.InParent = false;
            comboxItem1.Text = "应收款查询（单据）";
            comboxItem1.Value = "YSYFYSKCX_DJ";
            comboxItem1.Visble = false;
            comboxItem2.InParent = false;
            comboxItem2.Text = "应收款查询（分段）";
            comboxItem2.Value = "YSYFYSKFDCX";
            comboxItem2.Visble = false;
            this.ComButton13.Items.Add(comboxItem1);
            this.ComButton13.Items.Add(comboxItem2);
            this.ComButton13.Location = new System.Drawing.Point(15, 1);
            this.ComButton13.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton13.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton13.Name = "ComButton13";
            this.ComButton13.Size = new System.Drawing.Size(131, 40);
            this.ComButton13.TabIndex = 15;
            this.ComButton13.Text = "应收款查询";
            this.ComButton13.Visible = false;
            // button32
            this.button32.AccessibleName = "YSYFZY_YSKZN";
            this.button32.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button32.Font = new System.Drawing.Font("宋体", 10F);
            this.button32.Location = new System.Drawing.Point(623, 1);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(131, 40);
            this.button32.TabIndex = 12;
            this.button32.Text = "职员应收款账龄";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Visible = false;
            // button33
            this.button33.AccessibleName = "YSYFBM_YSKZN";
            this.button33.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button33.Font = new System.Drawing.Font("宋体", 10F);
            this.button33.Location = new System.Drawing.Point(471, 1);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(131, 40);
            this.button33.TabIndex = 11;
            this.button33.Text = "部门应收款帐龄";
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Visible = false;
            // button34
            this.button34.AccessibleName = "YSYFKH_YSKZN";
            this.button34.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button34.Font = new System.Drawing.Font("宋体", 10F);
            this.button34.Location = new System.Drawing.Point(319, 1);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(131, 40);
            this.button34.TabIndex = 10;
            this.button34.Text = "客户应收款帐龄";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Visible = false;
            // ComButton14
            this.ComButton14.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem3.InParent = false;
            comboxItem3.Text = "应收款查询（客户）";
            comboxItem3.Value = "YSYFYSKCX_KH";
            comboxItem3.Visble = false;
            comboxItem4.InParent = false;
            comboxItem4.Text = "应收款统计（类型）";
            comboxItem4.Value = "YSYFYSKCX_LX";
            comboxItem4.Visble = false;
            comboxItem5.InParent = false;
            comboxItem5.Text = "应收款统计（行业）";
            comboxItem5.Value = "YSYFYSKCX_HY";
            comboxItem5.Visble = false;
            comboxItem6.InParent = false;
            comboxItem6.Text = "应收款统计（地区）";
            comboxItem6.Value = "YSYFYSKCX_DQ";
            comboxItem6.Visble = false;
            comboxItem7.InParent = false;
            comboxItem7.Text = "应收款统计（商品）";
            comboxItem7.Value = "YSYFYSKCX_SP";
            comboxItem7.Visble = false;
            this.ComButton14.Items.Add(comboxItem3);
            this.ComButton14.Items.Add(comboxItem4);
            this.ComButton14.Items.Add(comboxItem5);
            this.ComButton14.Items.Add(comboxItem6);
            this.ComButton14.Items.Add(comboxItem7);
            this.ComButton14.Location = new System.Drawing.Point(167, 1);
            this.ComButton14.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton14.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton14.Name = "ComButton14";
            this.ComButton14.Size = new System.Drawing.Size(131, 40);
            this.ComButton14.TabIndex = 5;
            this.ComButton14.Text = "客户应收款统计";
            this.ComButton14.Visible = false;
            // groupPanel6
            this.groupPanel6.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.button35);
            this.groupPanel6.Controls.Add(this.button36);
            this.groupPanel6.Controls.Add(this.button37);
            this.groupPanel6.Controls.Add(this.ComButton15);
            this.groupPanel6.Controls.Add(this.ComButton16);
            this.groupPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel6.DrawTitleBox = false;
            this.groupPanel6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel6.Location = new System.Drawing.Point(0, 82);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel6.Size = new System.Drawing.Size(951, 82);
            this.groupPanel6.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel6.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 10;
            this.groupPanel6.Text = "应付款";
            // button35
            this.button35.AccessibleName = "YSYFZY_YFKZN";
            this.button35.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button35.Font = new System.Drawing.Font("宋体", 10F);
            this.button35.Location = new System.Drawing.Point(623, 4);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(131, 40);
            this.button35.TabIndex = 22;
            this.button35.Text = "职员应付款账龄";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Visible = false;
            // button36
            this.button36.AccessibleName = "YSYFBM_YFKZN";
            this.button36.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button36.Font = new System.Drawing.Font("宋体", 10F);
            this.button36.Location = new System.Drawing.Point(471, 4);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(131, 40);
            this.button36.TabIndex = 21;
            this.button36.Text = "部门应付款账龄";
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Visible = false;
            // button37
            this.button37.AccessibleName = "YSYFKS_YFKZN";
            this.button37.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button37.Font = new System.Drawing.Font("宋体", 10F);
            this.button37.Location = new System.Drawing.Point(319, 4);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(131, 40);
            this.button37.TabIndex = 20;
            this.button37.Text = "客商应付款账龄";
            this.button37.UseVisualStyleBackColor = true;
            this.button37.Visible = false;
            // ComButton15
            this.ComButton15.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem8.InParent = false;
            comboxItem8.Text = "应付款查询（客商）";
            comboxItem8.Value = "YSYFYFKCX_KS";
            comboxItem8.Visble = false;
            comboxItem9.InParent = false;
            comboxItem9.Text = "应付款统计（类型）";
            comboxItem9.Value = "YSYFYFKCX_LX";
            comboxItem9.Visble = false;
            comboxItem10.InParent = false;
            comboxItem10.Text = "应付款统计（行业）";
            comboxItem10.Value = "YSYFYFKCX_HY";
            comboxItem10.Visble = false;
            comboxItem11.InParent = false;
            comboxItem11.Text = "应付款统计（地区）";
            comboxItem11.Value = "YSYFYFKCX_DQ";
            comboxItem11.Visble = false;
            comboxItem12.InParent = false;
            comboxItem12.Text = "应付款统计（商品）";
            comboxItem12.Value = "YSYFYFKCX_SP";
            comboxItem12.Visble = false;
            this.ComButton15.Items.Add(comboxItem8);
            this.ComButton15.Items.Add(comboxItem9);
            this.ComButton15.Items.Add(comboxItem10);
            this.ComButton15.Items.Add(comboxItem11);
            this.ComButton15.Items.Add(comboxItem12);
            this.ComButton15.Location = new System.Drawing.Point(167, 4);
            this.ComButton15.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton15.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton15.Name = "ComButton15";
            this.ComButton15.Size = new System.Drawing.Size(131, 40);
            this.ComButton15.TabIndex = 19;
            this.ComButton15.Text = "客商应付款统计";
            this.ComButton15.Visible = false;
            // ComButton16
            this.ComButton16.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem13.InParent = false;
            comboxItem13.Text = "应付款查询（单据）";
            comboxItem13.Value = "YSYFYFKCX_DJ";
            comboxItem13.Visble = false;
            comboxItem14.InParent = false;
            comboxItem14.Text = "应付款查询（分段）";
            comboxItem14.Value = "YSYFYFKFDCX";
            comboxItem14.Visble = false;
            this.ComButton16.Items.Add(comboxItem13);
            this.ComButton16.Items.Add(comboxItem14);
            this.ComButton16.Location = new System.Drawing.Point(15, 4);
            this.ComButton16.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton16.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton16.Name = "ComButton16";
            this.ComButton16.Size = new System.Drawing.Size(131, 40);
            this.ComButton16.TabIndex = 14;
            this.ComButton16.Text = "应付款查询";
            this.ComButton16.Visible = false;
            // Main
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(951, 553);
            this.Controls.Add(this.groupPanel6);
            this.Controls.Add(this.groupPanel14);
            this.Name = "Main";
            this.Text = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            this.groupPanel14.ResumeLayout(false);
            this.groupPanel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
