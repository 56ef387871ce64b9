namespace M_QCJZ
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.groupPanel30 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button64 = new System.Windows.Forms.Button();
            this.groupPanel31 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button66 = new System.Windows.Forms.Button();
            this.button65 = new System.Windows.Forms.Button();
            this.groupPanel32 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button74 = new System.Windows.Forms.Button();
            this.button80 = new System.Windows.Forms.Button();
            this.button70 = new System.Windows.Forms.Button();
            this.button69 = new System.Windows.Forms.Button();
            this.button67 = new System.Windows.Forms.Button();
            this.groupPanel33 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button73 = new System.Windows.Forms.Button();
            this.button68 = new System.Windows.Forms.Button();
            this.groupPanel34 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button78 = new System.Windows.Forms.Button();
            this.button77 = new System.Windows.Forms.Button();
            this.button75 = new System.Windows.Forms.Button();
            this.groupPanel35 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button76 = new System.Windows.Forms.Button();
            this.groupPanel36 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button79 = new System.Windows.Forms.Button();
            this.groupPanel30.SuspendLayout();
            this.groupPanel31.SuspendLayout();
            this.groupPanel32.SuspendLayout();
            this.groupPanel33.SuspendLayout();
            this.groupPanel34.SuspendLayout();
            this.groupPanel35.SuspendLayout();
            this.groupPanel36.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel30
            // 
            this.groupPanel30.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel30.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel30.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel30.Controls.Add(this.button64);
            this.groupPanel30.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel30.DrawTitleBox = false;
            this.groupPanel30.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel30.Location = new System.Drawing.Point(0, 0);
            this.groupPanel30.Name = "groupPanel30";
            this.groupPanel30.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.groupPanel30.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel30.Size = new System.Drawing.Size(1156, 105);
            this.groupPanel30.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel30.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel30.Style.BackColorGradientAngle = 90;
            this.groupPanel30.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel30.Style.BorderBottomWidth = 1;
            this.groupPanel30.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel30.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel30.Style.BorderLeftWidth = 1;
            this.groupPanel30.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel30.Style.BorderRightWidth = 1;
            this.groupPanel30.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel30.Style.BorderTopWidth = 1;
            this.groupPanel30.Style.CornerDiameter = 4;
            this.groupPanel30.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel30.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel30.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel30.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel30.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel30.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel30.TabIndex = 6;
            this.groupPanel30.Text = "建账向导";
            // 
            // button64
            // 
            this.button64.AccessibleName = "QCJZ_10CQJZSD";
            this.button64.BackColor = System.Drawing.Color.Transparent;
            this.button64.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button64.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button64.Dock = System.Windows.Forms.DockStyle.Left;
            this.button64.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button64.FlatAppearance.BorderSize = 0;
            this.button64.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button64.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button64.Image = ((System.Drawing.Image)(resources.GetObject("button64.Image")));
            this.button64.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button64.Location = new System.Drawing.Point(15, 0);
            this.button64.Name = "button64";
            this.button64.Size = new System.Drawing.Size(90, 73);
            this.button64.TabIndex = 43;
            this.button64.Text = "期初向导";
            this.button64.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button64.UseVisualStyleBackColor = false;
            // 
            // groupPanel31
            // 
            this.groupPanel31.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel31.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel31.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel31.Controls.Add(this.button66);
            this.groupPanel31.Controls.Add(this.button65);
            this.groupPanel31.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel31.DrawTitleBox = false;
            this.groupPanel31.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel31.Location = new System.Drawing.Point(0, 105);
            this.groupPanel31.Name = "groupPanel31";
            this.groupPanel31.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel31.Size = new System.Drawing.Size(1156, 83);
            this.groupPanel31.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel31.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel31.Style.BackColorGradientAngle = 90;
            this.groupPanel31.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel31.Style.BorderBottomWidth = 1;
            this.groupPanel31.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel31.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel31.Style.BorderLeftWidth = 1;
            this.groupPanel31.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel31.Style.BorderRightWidth = 1;
            this.groupPanel31.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel31.Style.BorderTopWidth = 1;
            this.groupPanel31.Style.CornerDiameter = 4;
            this.groupPanel31.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel31.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel31.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel31.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel31.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel31.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel31.TabIndex = 7;
            this.groupPanel31.Text = "第一步";
            // 
            // button66
            // 
            this.button66.AccessibleName = "QCJZQCFDKC";
            this.button66.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button66.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button66.Font = new System.Drawing.Font("宋体", 10F);
            this.button66.Location = new System.Drawing.Point(160, 7);
            this.button66.Name = "button66";
            this.button66.Size = new System.Drawing.Size(132, 40);
            this.button66.TabIndex = 17;
            this.button66.Text = "期初分店库存";
            this.button66.UseVisualStyleBackColor = true;
            // 
            // button65
            // 
            this.button65.AccessibleName = "QCJZQCZDKC";
            this.button65.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button65.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button65.Font = new System.Drawing.Font("宋体", 10F);
            this.button65.Location = new System.Drawing.Point(15, 7);
            this.button65.Name = "button65";
            this.button65.Size = new System.Drawing.Size(132, 40);
            this.button65.TabIndex = 16;
            this.button65.Text = "期初总店库存";
            this.button65.UseVisualStyleBackColor = true;
            // 
            // groupPanel32
            // 
            this.groupPanel32.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel32.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel32.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel32.Controls.Add(this.button74);
            this.groupPanel32.Controls.Add(this.button80);
            this.groupPanel32.Controls.Add(this.button70);
            this.groupPanel32.Controls.Add(this.button69);
            this.groupPanel32.Controls.Add(this.button67);
            this.groupPanel32.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel32.DrawTitleBox = false;
            this.groupPanel32.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel32.Location = new System.Drawing.Point(0, 188);
            this.groupPanel32.Name = "groupPanel32";
            this.groupPanel32.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel32.Size = new System.Drawing.Size(1156, 83);
            this.groupPanel32.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel32.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel32.Style.BackColorGradientAngle = 90;
            this.groupPanel32.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel32.Style.BorderBottomWidth = 1;
            this.groupPanel32.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel32.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel32.Style.BorderLeftWidth = 1;
            this.groupPanel32.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel32.Style.BorderRightWidth = 1;
            this.groupPanel32.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel32.Style.BorderTopWidth = 1;
            this.groupPanel32.Style.CornerDiameter = 4;
            this.groupPanel32.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel32.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel32.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel32.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel32.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel32.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel32.TabIndex = 8;
            this.groupPanel32.Text = "第二步";
            // 
            // button74
            // 
            this.button74.AccessibleName = "QCJZQCWXZZ";
            this.button74.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button74.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button74.Font = new System.Drawing.Font("宋体", 10F);
            this.button74.Location = new System.Drawing.Point(586, 3);
            this.button74.Name = "button74";
            this.button74.Size = new System.Drawing.Size(132, 40);
            this.button74.TabIndex = 23;
            this.button74.Text = "期初维修总账";
            this.button74.UseVisualStyleBackColor = true;
            // 
            // button80
            // 
            this.button80.AccessibleName = "QCJZQCFXSP";
            this.button80.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button80.Font = new System.Drawing.Font("宋体", 10F);
            this.button80.Location = new System.Drawing.Point(444, 3);
            this.button80.Name = "button80";
            this.button80.Size = new System.Drawing.Size(132, 40);
            this.button80.TabIndex = 22;
            this.button80.Text = "期初返修商品";
            this.button80.UseVisualStyleBackColor = true;
            // 
            // button70
            // 
            this.button70.AccessibleName = "QCJZQCHaoJSP";
            this.button70.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button70.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button70.Font = new System.Drawing.Font("宋体", 10F);
            this.button70.Location = new System.Drawing.Point(302, 3);
            this.button70.Name = "button70";
            this.button70.Size = new System.Drawing.Size(132, 40);
            this.button70.TabIndex = 21;
            this.button70.Text = "期初好件商品";
            this.button70.UseVisualStyleBackColor = true;
            // 
            // button69
            // 
            this.button69.AccessibleName = "QCJZQCHJSP";
            this.button69.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button69.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button69.Font = new System.Drawing.Font("宋体", 10F);
            this.button69.Location = new System.Drawing.Point(160, 3);
            this.button69.Name = "button69";
            this.button69.Size = new System.Drawing.Size(132, 40);
            this.button69.TabIndex = 20;
            this.button69.Text = "期初坏件商品";
            this.button69.UseVisualStyleBackColor = true;
            // 
            // button67
            // 
            this.button67.AccessibleName = "QCJZQCBXSP";
            this.button67.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button67.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button67.Font = new System.Drawing.Font("宋体", 10F);
            this.button67.Location = new System.Drawing.Point(15, 3);
            this.button67.Name = "button67";
            this.button67.Size = new System.Drawing.Size(132, 40);
            this.button67.TabIndex = 19;
            this.button67.Text = "期初保修商品";
            this.button67.UseVisualStyleBackColor = true;
            // 
            // groupPanel33
            // 
            this.groupPanel33.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel33.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel33.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel33.Controls.Add(this.button73);
            this.groupPanel33.Controls.Add(this.button68);
            this.groupPanel33.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel33.DrawTitleBox = false;
            this.groupPanel33.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel33.Location = new System.Drawing.Point(0, 271);
            this.groupPanel33.Name = "groupPanel33";
            this.groupPanel33.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel33.Size = new System.Drawing.Size(1156, 83);
            this.groupPanel33.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel33.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel33.Style.BackColorGradientAngle = 90;
            this.groupPanel33.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel33.Style.BorderBottomWidth = 1;
            this.groupPanel33.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel33.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel33.Style.BorderLeftWidth = 1;
            this.groupPanel33.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel33.Style.BorderRightWidth = 1;
            this.groupPanel33.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel33.Style.BorderTopWidth = 1;
            this.groupPanel33.Style.CornerDiameter = 4;
            this.groupPanel33.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel33.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel33.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel33.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel33.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel33.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel33.TabIndex = 9;
            this.groupPanel33.Text = "第三步";
            // 
            // button73
            // 
            this.button73.AccessibleName = "QCJZQCKCCB";
            this.button73.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button73.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button73.Font = new System.Drawing.Font("宋体", 10F);
            this.button73.Location = new System.Drawing.Point(15, 5);
            this.button73.Name = "button73";
            this.button73.Size = new System.Drawing.Size(132, 40);
            this.button73.TabIndex = 25;
            this.button73.Text = "期初库存成本";
            this.button73.UseVisualStyleBackColor = true;
            // 
            // button68
            // 
            this.button68.AccessibleName = "QCJZQCJCSP";
            this.button68.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button68.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button68.Font = new System.Drawing.Font("宋体", 10F);
            this.button68.Location = new System.Drawing.Point(160, 3);
            this.button68.Name = "button68";
            this.button68.Size = new System.Drawing.Size(132, 40);
            this.button68.TabIndex = 18;
            this.button68.Text = "期初借出商品";
            this.button68.UseVisualStyleBackColor = true;
            // 
            // groupPanel34
            // 
            this.groupPanel34.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel34.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel34.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel34.Controls.Add(this.button78);
            this.groupPanel34.Controls.Add(this.button77);
            this.groupPanel34.Controls.Add(this.button75);
            this.groupPanel34.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel34.DrawTitleBox = false;
            this.groupPanel34.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel34.Location = new System.Drawing.Point(0, 354);
            this.groupPanel34.Name = "groupPanel34";
            this.groupPanel34.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel34.Size = new System.Drawing.Size(1156, 83);
            this.groupPanel34.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel34.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel34.Style.BackColorGradientAngle = 90;
            this.groupPanel34.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel34.Style.BorderBottomWidth = 1;
            this.groupPanel34.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel34.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel34.Style.BorderLeftWidth = 1;
            this.groupPanel34.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel34.Style.BorderRightWidth = 1;
            this.groupPanel34.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel34.Style.BorderTopWidth = 1;
            this.groupPanel34.Style.CornerDiameter = 4;
            this.groupPanel34.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel34.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel34.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel34.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel34.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel34.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel34.TabIndex = 10;
            this.groupPanel34.Text = "第四步";
            // 
            // button78
            // 
            this.button78.AccessibleName = "QCJZQCYSYF_NB";
            this.button78.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button78.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button78.Font = new System.Drawing.Font("宋体", 10F);
            this.button78.Location = new System.Drawing.Point(302, 5);
            this.button78.Name = "button78";
            this.button78.Size = new System.Drawing.Size(132, 40);
            this.button78.TabIndex = 27;
            this.button78.Text = "期初内部应收应付";
            this.button78.UseVisualStyleBackColor = true;
            // 
            // button77
            // 
            this.button77.AccessibleName = "QCJZQCYFK_KH";
            this.button77.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button77.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button77.Font = new System.Drawing.Font("宋体", 10F);
            this.button77.Location = new System.Drawing.Point(160, 5);
            this.button77.Name = "button77";
            this.button77.Size = new System.Drawing.Size(132, 40);
            this.button77.TabIndex = 26;
            this.button77.Text = "期初应付款";
            this.button77.UseVisualStyleBackColor = true;
            // 
            // button75
            // 
            this.button75.AccessibleName = "QCJZQCYSK_KH";
            this.button75.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button75.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button75.Font = new System.Drawing.Font("宋体", 10F);
            this.button75.Location = new System.Drawing.Point(15, 5);
            this.button75.Name = "button75";
            this.button75.Size = new System.Drawing.Size(132, 40);
            this.button75.TabIndex = 25;
            this.button75.Text = "期初应收款";
            this.button75.UseVisualStyleBackColor = true;
            // 
            // groupPanel35
            // 
            this.groupPanel35.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel35.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel35.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel35.Controls.Add(this.button76);
            this.groupPanel35.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel35.DrawTitleBox = false;
            this.groupPanel35.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel35.Location = new System.Drawing.Point(0, 437);
            this.groupPanel35.Name = "groupPanel35";
            this.groupPanel35.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel35.Size = new System.Drawing.Size(1156, 83);
            this.groupPanel35.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel35.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel35.Style.BackColorGradientAngle = 90;
            this.groupPanel35.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel35.Style.BorderBottomWidth = 1;
            this.groupPanel35.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel35.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel35.Style.BorderLeftWidth = 1;
            this.groupPanel35.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel35.Style.BorderRightWidth = 1;
            this.groupPanel35.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel35.Style.BorderTopWidth = 1;
            this.groupPanel35.Style.CornerDiameter = 4;
            this.groupPanel35.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel35.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel35.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel35.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel35.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel35.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel35.TabIndex = 11;
            this.groupPanel35.Text = "第五步";
            // 
            // button76
            // 
            this.button76.AccessibleName = "QCJZQCZJJZ";
            this.button76.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button76.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button76.Font = new System.Drawing.Font("宋体", 10F);
            this.button76.Location = new System.Drawing.Point(15, 4);
            this.button76.Name = "button76";
            this.button76.Size = new System.Drawing.Size(132, 40);
            this.button76.TabIndex = 25;
            this.button76.Text = "期初资金建账";
            this.button76.UseVisualStyleBackColor = true;
            // 
            // groupPanel36
            // 
            this.groupPanel36.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel36.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel36.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel36.Controls.Add(this.button79);
            this.groupPanel36.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel36.DrawTitleBox = false;
            this.groupPanel36.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupPanel36.Location = new System.Drawing.Point(0, 520);
            this.groupPanel36.Name = "groupPanel36";
            this.groupPanel36.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel36.Size = new System.Drawing.Size(1156, 83);
            this.groupPanel36.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel36.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.groupPanel36.Style.BackColorGradientAngle = 90;
            this.groupPanel36.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel36.Style.BorderBottomWidth = 1;
            this.groupPanel36.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel36.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel36.Style.BorderLeftWidth = 1;
            this.groupPanel36.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel36.Style.BorderRightWidth = 1;
            this.groupPanel36.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel36.Style.BorderTopWidth = 1;
            this.groupPanel36.Style.CornerDiameter = 4;
            this.groupPanel36.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel36.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel36.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel36.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel36.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel36.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel36.TabIndex = 12;
            this.groupPanel36.Text = "结束";
            // 
            // button79
            // 
            this.button79.AccessibleName = "QCJZJSQCYW";
            this.button79.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button79.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button79.Font = new System.Drawing.Font("宋体", 10F);
            this.button79.Location = new System.Drawing.Point(15, 4);
            this.button79.Name = "button79";
            this.button79.Size = new System.Drawing.Size(132, 40);
            this.button79.TabIndex = 25;
            this.button79.Text = "结束期初业务";
            this.button79.UseVisualStyleBackColor = true;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1156, 652);
            this.Controls.Add(this.groupPanel36);
            this.Controls.Add(this.groupPanel35);
            this.Controls.Add(this.groupPanel34);
            this.Controls.Add(this.groupPanel33);
            this.Controls.Add(this.groupPanel32);
            this.Controls.Add(this.groupPanel31);
            this.Controls.Add(this.groupPanel30);
            this.Name = "Main";
            this.Text = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            this.groupPanel30.ResumeLayout(false);
            this.groupPanel31.ResumeLayout(false);
            this.groupPanel32.ResumeLayout(false);
            this.groupPanel33.ResumeLayout(false);
            this.groupPanel34.ResumeLayout(false);
            this.groupPanel35.ResumeLayout(false);
            this.groupPanel36.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel30;
        private System.Windows.Forms.Button button64;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel31;
        private System.Windows.Forms.Button button66;
        private System.Windows.Forms.Button button65;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel32;
        private System.Windows.Forms.Button button74;
        private System.Windows.Forms.Button button80;
        private System.Windows.Forms.Button button70;
        private System.Windows.Forms.Button button69;
        private System.Windows.Forms.Button button67;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel33;
        private System.Windows.Forms.Button button73;
        private System.Windows.Forms.Button button68;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel34;
        private System.Windows.Forms.Button button78;
        private System.Windows.Forms.Button button77;
        private System.Windows.Forms.Button button75;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel35;
        private System.Windows.Forms.Button button76;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel36;
        private System.Windows.Forms.Button button79;
    }
}
