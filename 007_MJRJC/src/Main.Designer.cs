namespace M_JRJC
{
    partial class Main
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.gp1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button86 = new System.Windows.Forms.Button();
            this.button87 = new System.Windows.Forms.Button();
            this.button69 = new System.Windows.Forms.Button();
            this.button66 = new System.Windows.Forms.Button();
            this.gp6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button91 = new System.Windows.Forms.Button();
            this.button92 = new System.Windows.Forms.Button();
            this.gp5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button93 = new System.Windows.Forms.Button();
            this.button94 = new System.Windows.Forms.Button();
            this.button95 = new System.Windows.Forms.Button();
            this.gp4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button67 = new System.Windows.Forms.Button();
            this.button68 = new System.Windows.Forms.Button();
            this.gp3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button63 = new System.Windows.Forms.Button();
            this.button64 = new System.Windows.Forms.Button();
            this.button65 = new System.Windows.Forms.Button();
            this.gp2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button88 = new System.Windows.Forms.Button();
            this.button89 = new System.Windows.Forms.Button();
            this.button90 = new System.Windows.Forms.Button();
            this.button70 = new System.Windows.Forms.Button();
            this.gp1.SuspendLayout();
            this.gp6.SuspendLayout();
            this.gp5.SuspendLayout();
            this.gp4.SuspendLayout();
            this.gp3.SuspendLayout();
            this.gp2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gp1
            // 
            this.gp1.BackColor = System.Drawing.Color.Transparent;
            this.gp1.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp1.Controls.Add(this.button86);
            this.gp1.Controls.Add(this.button87);
            this.gp1.Controls.Add(this.button69);
            this.gp1.Controls.Add(this.button66);
            this.gp1.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.gp1.DrawTitleBox = false;
            this.gp1.Location = new System.Drawing.Point(0, 0);
            this.gp1.Name = "gp1";
            this.gp1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.gp1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp1.Size = new System.Drawing.Size(938, 111);
            // 
            // 
            // 
            this.gp1.Style.BackColor = System.Drawing.Color.White;
            this.gp1.Style.BackColor2 = System.Drawing.Color.White;
            this.gp1.Style.BackColorGradientAngle = 90;
            this.gp1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp1.Style.BorderBottomWidth = 1;
            this.gp1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gp1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp1.Style.BorderLeftWidth = 1;
            this.gp1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp1.Style.BorderRightWidth = 1;
            this.gp1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp1.Style.BorderTopWidth = 1;
            this.gp1.Style.CornerDiameter = 4;
            this.gp1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gp1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gp1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gp1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gp1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gp1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp1.TabIndex = 12;
            this.gp1.Text = "借入借出业务";
            // 
            // button86
            // 
            this.button86.AccessibleName = "JRJCHHKD";
            this.button86.BackColor = System.Drawing.Color.Transparent;
            this.button86.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button86.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button86.Dock = System.Windows.Forms.DockStyle.Left;
            this.button86.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button86.FlatAppearance.BorderSize = 0;
            this.button86.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button86.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button86.Image = ((System.Drawing.Image)(resources.GetObject("button86.Image")));
            this.button86.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button86.Location = new System.Drawing.Point(417, 0);
            this.button86.Name = "button86";
            this.button86.Size = new System.Drawing.Size(134, 81);
            this.button86.TabIndex = 54;
            this.button86.Text = "还回开单";
            this.button86.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button86.UseVisualStyleBackColor = false;
            // 
            // button87
            // 
            this.button87.AccessibleName = "JRJCJCKD";
            this.button87.BackColor = System.Drawing.Color.Transparent;
            this.button87.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button87.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button87.Dock = System.Windows.Forms.DockStyle.Left;
            this.button87.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button87.FlatAppearance.BorderSize = 0;
            this.button87.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button87.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button87.Image = ((System.Drawing.Image)(resources.GetObject("button87.Image")));
            this.button87.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button87.Location = new System.Drawing.Point(283, 0);
            this.button87.Name = "button87";
            this.button87.Size = new System.Drawing.Size(134, 81);
            this.button87.TabIndex = 53;
            this.button87.Text = "借出开单";
            this.button87.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button87.UseVisualStyleBackColor = false;
            // 
            // button69
            // 
            this.button69.AccessibleName = "JRJCHCKD";
            this.button69.BackColor = System.Drawing.Color.Transparent;
            this.button69.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button69.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button69.Dock = System.Windows.Forms.DockStyle.Left;
            this.button69.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button69.FlatAppearance.BorderSize = 0;
            this.button69.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button69.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button69.Image = ((System.Drawing.Image)(resources.GetObject("button69.Image")));
            this.button69.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button69.Location = new System.Drawing.Point(149, 0);
            this.button69.Name = "button69";
            this.button69.Size = new System.Drawing.Size(134, 81);
            this.button69.TabIndex = 50;
            this.button69.Text = "还出开单";
            this.button69.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button69.UseVisualStyleBackColor = false;
            // 
            // button66
            // 
            this.button66.AccessibleName = "JRJCJRKD";
            this.button66.BackColor = System.Drawing.Color.Transparent;
            this.button66.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button66.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button66.Dock = System.Windows.Forms.DockStyle.Left;
            this.button66.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button66.FlatAppearance.BorderSize = 0;
            this.button66.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button66.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button66.Image = ((System.Drawing.Image)(resources.GetObject("button66.Image")));
            this.button66.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button66.Location = new System.Drawing.Point(15, 0);
            this.button66.Name = "button66";
            this.button66.Size = new System.Drawing.Size(134, 81);
            this.button66.TabIndex = 49;
            this.button66.Text = "借入开单";
            this.button66.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button66.UseVisualStyleBackColor = false;
            // 
            // gp6
            // 
            this.gp6.BackColor = System.Drawing.Color.Transparent;
            this.gp6.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp6.Controls.Add(this.button91);
            this.gp6.Controls.Add(this.button92);
            this.gp6.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.gp6.DrawTitleBox = false;
            this.gp6.Location = new System.Drawing.Point(0, 471);
            this.gp6.Name = "gp6";
            this.gp6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp6.Size = new System.Drawing.Size(938, 83);
            // 
            // 
            // 
            this.gp6.Style.BackColor = System.Drawing.Color.White;
            this.gp6.Style.BackColor2 = System.Drawing.Color.White;
            this.gp6.Style.BackColorGradientAngle = 90;
            this.gp6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp6.Style.BorderBottomWidth = 1;
            this.gp6.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gp6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp6.Style.BorderLeftWidth = 1;
            this.gp6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp6.Style.BorderRightWidth = 1;
            this.gp6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp6.Style.BorderTopWidth = 1;
            this.gp6.Style.CornerDiameter = 4;
            this.gp6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gp6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gp6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gp6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gp6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gp6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp6.TabIndex = 17;
            this.gp6.Text = "借出还回查询";
            // 
            // button91
            // 
            this.button91.AccessibleName = "JRJCJCHHSPCX";
            this.button91.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button91.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button91.Font = new System.Drawing.Font("宋体", 10F);
            this.button91.Location = new System.Drawing.Point(186, 8);
            this.button91.Name = "button91";
            this.button91.Size = new System.Drawing.Size(153, 40);
            this.button91.TabIndex = 25;
            this.button91.Text = "借出还回商品查询";
            this.button91.UseVisualStyleBackColor = true;
            // 
            // button92
            // 
            this.button92.AccessibleName = "JRJCHHDCX";
            this.button92.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button92.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button92.Font = new System.Drawing.Font("宋体", 10F);
            this.button92.Location = new System.Drawing.Point(15, 8);
            this.button92.Name = "button92";
            this.button92.Size = new System.Drawing.Size(153, 40);
            this.button92.TabIndex = 24;
            this.button92.Text = "借出还回单查询";
            this.button92.UseVisualStyleBackColor = true;
            // 
            // gp5
            // 
            this.gp5.BackColor = System.Drawing.Color.Transparent;
            this.gp5.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp5.Controls.Add(this.button93);
            this.gp5.Controls.Add(this.button94);
            this.gp5.Controls.Add(this.button95);
            this.gp5.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.gp5.DrawTitleBox = false;
            this.gp5.Location = new System.Drawing.Point(0, 388);
            this.gp5.Name = "gp5";
            this.gp5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp5.Size = new System.Drawing.Size(938, 83);
            // 
            // 
            // 
            this.gp5.Style.BackColor = System.Drawing.Color.White;
            this.gp5.Style.BackColor2 = System.Drawing.Color.White;
            this.gp5.Style.BackColorGradientAngle = 90;
            this.gp5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp5.Style.BorderBottomWidth = 1;
            this.gp5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gp5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp5.Style.BorderLeftWidth = 1;
            this.gp5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp5.Style.BorderRightWidth = 1;
            this.gp5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp5.Style.BorderTopWidth = 1;
            this.gp5.Style.CornerDiameter = 4;
            this.gp5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gp5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gp5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gp5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gp5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gp5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp5.TabIndex = 16;
            this.gp5.Text = "借出查询";
            // 
            // button93
            // 
            this.button93.AccessibleName = "JRJCJCSPXLHCX";
            this.button93.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button93.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button93.Font = new System.Drawing.Font("宋体", 10F);
            this.button93.Location = new System.Drawing.Point(359, 6);
            this.button93.Name = "button93";
            this.button93.Size = new System.Drawing.Size(153, 40);
            this.button93.TabIndex = 26;
            this.button93.Text = "借出未还系列号查询";
            this.button93.UseVisualStyleBackColor = true;
            // 
            // button94
            // 
            this.button94.AccessibleName = "JRJCJCSP";
            this.button94.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button94.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button94.Font = new System.Drawing.Font("宋体", 10F);
            this.button94.Location = new System.Drawing.Point(186, 6);
            this.button94.Name = "button94";
            this.button94.Size = new System.Drawing.Size(153, 40);
            this.button94.TabIndex = 25;
            this.button94.Text = "借出未还回商品查询";
            this.button94.UseVisualStyleBackColor = true;
            // 
            // button95
            // 
            this.button95.AccessibleName = "JRJCJCDCX";
            this.button95.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button95.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button95.Font = new System.Drawing.Font("宋体", 10F);
            this.button95.Location = new System.Drawing.Point(15, 6);
            this.button95.Name = "button95";
            this.button95.Size = new System.Drawing.Size(153, 40);
            this.button95.TabIndex = 24;
            this.button95.Text = "借出单查询";
            this.button95.UseVisualStyleBackColor = true;
            // 
            // gp4
            // 
            this.gp4.BackColor = System.Drawing.Color.Transparent;
            this.gp4.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp4.Controls.Add(this.button67);
            this.gp4.Controls.Add(this.button68);
            this.gp4.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.gp4.DrawTitleBox = false;
            this.gp4.Location = new System.Drawing.Point(0, 305);
            this.gp4.Name = "gp4";
            this.gp4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp4.Size = new System.Drawing.Size(938, 83);
            // 
            // 
            // 
            this.gp4.Style.BackColor = System.Drawing.Color.White;
            this.gp4.Style.BackColor2 = System.Drawing.Color.White;
            this.gp4.Style.BackColorGradientAngle = 90;
            this.gp4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp4.Style.BorderBottomWidth = 1;
            this.gp4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gp4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp4.Style.BorderLeftWidth = 1;
            this.gp4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp4.Style.BorderRightWidth = 1;
            this.gp4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp4.Style.BorderTopWidth = 1;
            this.gp4.Style.CornerDiameter = 4;
            this.gp4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gp4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gp4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gp4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gp4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gp4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp4.TabIndex = 15;
            this.gp4.Text = "借入还出查询";
            // 
            // button67
            // 
            this.button67.AccessibleName = "JRJCJRHCSPCX";
            this.button67.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button67.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button67.Font = new System.Drawing.Font("宋体", 10F);
            this.button67.Location = new System.Drawing.Point(186, 7);
            this.button67.Name = "button67";
            this.button67.Size = new System.Drawing.Size(153, 40);
            this.button67.TabIndex = 22;
            this.button67.Text = "借入还出商品查询";
            this.button67.UseVisualStyleBackColor = true;
            // 
            // button68
            // 
            this.button68.AccessibleName = "JRJCHCDCX";
            this.button68.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button68.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button68.Font = new System.Drawing.Font("宋体", 10F);
            this.button68.Location = new System.Drawing.Point(15, 7);
            this.button68.Name = "button68";
            this.button68.Size = new System.Drawing.Size(153, 40);
            this.button68.TabIndex = 21;
            this.button68.Text = "借入还出单查询";
            this.button68.UseVisualStyleBackColor = true;
            // 
            // gp3
            // 
            this.gp3.BackColor = System.Drawing.Color.Transparent;
            this.gp3.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp3.Controls.Add(this.button63);
            this.gp3.Controls.Add(this.button64);
            this.gp3.Controls.Add(this.button65);
            this.gp3.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.gp3.DrawTitleBox = false;
            this.gp3.Location = new System.Drawing.Point(0, 222);
            this.gp3.Name = "gp3";
            this.gp3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp3.Size = new System.Drawing.Size(938, 83);
            // 
            // 
            // 
            this.gp3.Style.BackColor = System.Drawing.Color.White;
            this.gp3.Style.BackColor2 = System.Drawing.Color.White;
            this.gp3.Style.BackColorGradientAngle = 90;
            this.gp3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp3.Style.BorderBottomWidth = 1;
            this.gp3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gp3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp3.Style.BorderLeftWidth = 1;
            this.gp3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp3.Style.BorderRightWidth = 1;
            this.gp3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp3.Style.BorderTopWidth = 1;
            this.gp3.Style.CornerDiameter = 4;
            this.gp3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gp3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gp3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gp3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gp3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gp3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp3.TabIndex = 14;
            this.gp3.Text = "借入查询";
            // 
            // button63
            // 
            this.button63.AccessibleName = "JRJCJRSPCX";
            this.button63.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button63.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button63.Font = new System.Drawing.Font("宋体", 10F);
            this.button63.Location = new System.Drawing.Point(359, 6);
            this.button63.Name = "button63";
            this.button63.Size = new System.Drawing.Size(153, 40);
            this.button63.TabIndex = 23;
            this.button63.Text = "借入商品明细查询";
            this.button63.UseVisualStyleBackColor = true;
            // 
            // button64
            // 
            this.button64.AccessibleName = "JRJCJRSP";
            this.button64.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button64.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button64.Font = new System.Drawing.Font("宋体", 10F);
            this.button64.Location = new System.Drawing.Point(186, 6);
            this.button64.Name = "button64";
            this.button64.Size = new System.Drawing.Size(153, 40);
            this.button64.TabIndex = 22;
            this.button64.Text = "借入未还商品查询";
            this.button64.UseVisualStyleBackColor = true;
            // 
            // button65
            // 
            this.button65.AccessibleName = "JRJCJRDCX";
            this.button65.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button65.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button65.Font = new System.Drawing.Font("宋体", 10F);
            this.button65.Location = new System.Drawing.Point(15, 6);
            this.button65.Name = "button65";
            this.button65.Size = new System.Drawing.Size(153, 40);
            this.button65.TabIndex = 21;
            this.button65.Text = "借入单查询";
            this.button65.UseVisualStyleBackColor = true;
            // 
            // gp2
            // 
            this.gp2.BackColor = System.Drawing.Color.Transparent;
            this.gp2.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp2.Controls.Add(this.button88);
            this.gp2.Controls.Add(this.button89);
            this.gp2.Controls.Add(this.button90);
            this.gp2.Controls.Add(this.button70);
            this.gp2.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.gp2.DrawTitleBox = false;
            this.gp2.Location = new System.Drawing.Point(0, 111);
            this.gp2.Name = "gp2";
            this.gp2.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.gp2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp2.Size = new System.Drawing.Size(938, 111);
            // 
            // 
            // 
            this.gp2.Style.BackColor = System.Drawing.Color.White;
            this.gp2.Style.BackColor2 = System.Drawing.Color.White;
            this.gp2.Style.BackColorGradientAngle = 90;
            this.gp2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp2.Style.BorderBottomWidth = 1;
            this.gp2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gp2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp2.Style.BorderLeftWidth = 1;
            this.gp2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp2.Style.BorderRightWidth = 1;
            this.gp2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gp2.Style.BorderTopWidth = 1;
            this.gp2.Style.CornerDiameter = 4;
            this.gp2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gp2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gp2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gp2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gp2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gp2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp2.TabIndex = 13;
            this.gp2.Text = "辅助业务";
            // 
            // button88
            // 
            this.button88.AccessibleName = "JRJCJCSPXLHCX";
            this.button88.BackColor = System.Drawing.Color.Transparent;
            this.button88.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button88.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button88.Dock = System.Windows.Forms.DockStyle.Left;
            this.button88.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button88.FlatAppearance.BorderSize = 0;
            this.button88.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button88.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button88.Image = ((System.Drawing.Image)(resources.GetObject("button88.Image")));
            this.button88.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button88.Location = new System.Drawing.Point(417, 0);
            this.button88.Name = "button88";
            this.button88.Size = new System.Drawing.Size(134, 81);
            this.button88.TabIndex = 57;
            this.button88.Text = "借出系列号查询";
            this.button88.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button88.UseVisualStyleBackColor = false;
            // 
            // button89
            // 
            this.button89.AccessibleName = "JRJCJCSP";
            this.button89.BackColor = System.Drawing.Color.Transparent;
            this.button89.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button89.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button89.Dock = System.Windows.Forms.DockStyle.Left;
            this.button89.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button89.FlatAppearance.BorderSize = 0;
            this.button89.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button89.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button89.Image = ((System.Drawing.Image)(resources.GetObject("button89.Image")));
            this.button89.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button89.Location = new System.Drawing.Point(283, 0);
            this.button89.Name = "button89";
            this.button89.Size = new System.Drawing.Size(134, 81);
            this.button89.TabIndex = 56;
            this.button89.Text = "借出商品查询";
            this.button89.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button89.UseVisualStyleBackColor = false;
            // 
            // button90
            // 
            this.button90.AccessibleName = "JRJCCJCZ";
            this.button90.BackColor = System.Drawing.Color.Transparent;
            this.button90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button90.Dock = System.Windows.Forms.DockStyle.Left;
            this.button90.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button90.FlatAppearance.BorderSize = 0;
            this.button90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button90.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button90.Image = ((System.Drawing.Image)(resources.GetObject("button90.Image")));
            this.button90.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button90.Location = new System.Drawing.Point(149, 0);
            this.button90.Name = "button90";
            this.button90.Size = new System.Drawing.Size(134, 81);
            this.button90.TabIndex = 55;
            this.button90.Text = "借出商品账";
            this.button90.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button90.UseVisualStyleBackColor = false;
            // 
            // button70
            // 
            this.button70.AccessibleName = "JRJCJRSP";
            this.button70.BackColor = System.Drawing.Color.Transparent;
            this.button70.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button70.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button70.Dock = System.Windows.Forms.DockStyle.Left;
            this.button70.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button70.FlatAppearance.BorderSize = 0;
            this.button70.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button70.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button70.Image = ((System.Drawing.Image)(resources.GetObject("button70.Image")));
            this.button70.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button70.Location = new System.Drawing.Point(15, 0);
            this.button70.Name = "button70";
            this.button70.Size = new System.Drawing.Size(134, 81);
            this.button70.TabIndex = 49;
            this.button70.Text = "借入商品账";
            this.button70.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button70.UseVisualStyleBackColor = false;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(938, 581);
            this.Controls.Add(this.gp6);
            this.Controls.Add(this.gp5);
            this.Controls.Add(this.gp4);
            this.Controls.Add(this.gp3);
            this.Controls.Add(this.gp2);
            this.Controls.Add(this.gp1);
            this.Name = "Main";
            this.Text = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            this.gp1.ResumeLayout(false);
            this.gp6.ResumeLayout(false);
            this.gp5.ResumeLayout(false);
            this.gp4.ResumeLayout(false);
            this.gp3.ResumeLayout(false);
            this.gp2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel gp1;
        private System.Windows.Forms.Button button86;
        private System.Windows.Forms.Button button87;
        private System.Windows.Forms.Button button69;
        private System.Windows.Forms.Button button66;
        private DevComponents.DotNetBar.Controls.GroupPanel gp6;
        private System.Windows.Forms.Button button91;
        private System.Windows.Forms.Button button92;
        private DevComponents.DotNetBar.Controls.GroupPanel gp5;
        private System.Windows.Forms.Button button93;
        private System.Windows.Forms.Button button94;
        private System.Windows.Forms.Button button95;
        private DevComponents.DotNetBar.Controls.GroupPanel gp4;
        private System.Windows.Forms.Button button67;
        private System.Windows.Forms.Button button68;
        private DevComponents.DotNetBar.Controls.GroupPanel gp3;
        private System.Windows.Forms.Button button63;
        private System.Windows.Forms.Button button64;
        private System.Windows.Forms.Button button65;
        private DevComponents.DotNetBar.Controls.GroupPanel gp2;
        private System.Windows.Forms.Button button88;
        private System.Windows.Forms.Button button89;
        private System.Windows.Forms.Button button90;
        private System.Windows.Forms.Button button70;
    }
}
