namespace M_KFYW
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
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
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem15 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem16 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem17 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem18 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem19 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            CRM_Winform.ComboxItemCollection.ComboxItem comboxItem20 = new CRM_Winform.ComboxItemCollection.ComboxItem();
            this.gp2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button106 = new System.Windows.Forms.Button();
            this.button107 = new System.Windows.Forms.Button();
            this.button82 = new System.Windows.Forms.Button();
            this.button49 = new System.Windows.Forms.Button();
            this.button50 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.gp3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button52 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.gp4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button57 = new System.Windows.Forms.Button();
            this.button58 = new System.Windows.Forms.Button();
            this.comButton20 = new CRM_Winform.ComButton();
            this.comButton19 = new CRM_Winform.ComButton();
            this.comButton17 = new CRM_Winform.ComButton();
            this.comButton18 = new CRM_Winform.ComButton();
            this.comButton16 = new CRM_Winform.ComButton();
            this.comButton15 = new CRM_Winform.ComButton();
            this.gp5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.comButton3 = new CRM_Winform.ComButton();
            this.button83 = new System.Windows.Forms.Button();
            this.button84 = new System.Windows.Forms.Button();
            this.button85 = new System.Windows.Forms.Button();
            this.gp1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button48 = new System.Windows.Forms.Button();
            this.button45 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.button47 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.button44 = new System.Windows.Forms.Button();
            this.gp2.SuspendLayout();
            this.gp3.SuspendLayout();
            this.gp4.SuspendLayout();
            this.gp5.SuspendLayout();
            this.gp1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gp2
            // 
            this.gp2.BackColor = System.Drawing.Color.Transparent;
            this.gp2.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp2.Controls.Add(this.button106);
            this.gp2.Controls.Add(this.button107);
            this.gp2.Controls.Add(this.button82);
            this.gp2.Controls.Add(this.button49);
            this.gp2.Controls.Add(this.button50);
            this.gp2.Controls.Add(this.button51);
            this.gp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp2.DrawTitleBox = false;
            this.gp2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gp2.Location = new System.Drawing.Point(0, 120);
            this.gp2.Name = "gp2";
            this.gp2.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.gp2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp2.Size = new System.Drawing.Size(1109, 120);
            this.gp2.Style.BackColor = System.Drawing.Color.White;
            this.gp2.Style.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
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
            this.gp2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp2.TabIndex = 7;
            this.gp2.Text = "辅助业务";
            // 
            // button106
            // 
            this.button106.AccessibleName = "KFYWSPKCXLHGL";
            this.button106.BackColor = System.Drawing.Color.Transparent;
            this.button106.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button106.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button106.Dock = System.Windows.Forms.DockStyle.Left;
            this.button106.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button106.FlatAppearance.BorderSize = 0;
            this.button106.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button106.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button106.Image = ((System.Drawing.Image)(resources.GetObject("button106.Image")));
            this.button106.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button106.Location = new System.Drawing.Point(680, 0);
            this.button106.Name = "button106";
            this.button106.Size = new System.Drawing.Size(133, 88);
            this.button106.TabIndex = 53;
            this.button106.Text = "库存序列号";
            this.button106.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button106.UseVisualStyleBackColor = false;
            // 
            // button107
            // 
            this.button107.AccessibleName = "KFYWSPLBXLHSD";
            this.button107.BackColor = System.Drawing.Color.Transparent;
            this.button107.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button107.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button107.Dock = System.Windows.Forms.DockStyle.Left;
            this.button107.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button107.FlatAppearance.BorderSize = 0;
            this.button107.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button107.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.button107.Image = ((System.Drawing.Image)(resources.GetObject("button107.Image")));
            this.button107.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button107.Location = new System.Drawing.Point(547, 0);
            this.button107.Name = "button107";
            this.button107.Size = new System.Drawing.Size(133, 88);
            this.button107.TabIndex = 52;
            this.button107.Text = "商品序列号管理";
            this.button107.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button107.UseVisualStyleBackColor = false;
            // 
            // button82
            // 
            this.button82.AccessibleName = "KFYWZTSP";
            this.button82.BackColor = System.Drawing.Color.Transparent;
            this.button82.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button82.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button82.Dock = System.Windows.Forms.DockStyle.Left;
            this.button82.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button82.FlatAppearance.BorderSize = 0;
            this.button82.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button82.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button82.Image = ((System.Drawing.Image)(resources.GetObject("button82.Image")));
            this.button82.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button82.Location = new System.Drawing.Point(414, 0);
            this.button82.Name = "button82";
            this.button82.Size = new System.Drawing.Size(133, 88);
            this.button82.TabIndex = 51;
            this.button82.Text = "调拨在途商品";
            this.button82.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button82.UseVisualStyleBackColor = false;
            // 
            // button49
            // 
            this.button49.AccessibleName = "KFYWCKSPCX";
            this.button49.BackColor = System.Drawing.Color.Transparent;
            this.button49.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button49.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button49.Dock = System.Windows.Forms.DockStyle.Left;
            this.button49.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button49.FlatAppearance.BorderSize = 0;
            this.button49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button49.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button49.Image = ((System.Drawing.Image)(resources.GetObject("button49.Image")));
            this.button49.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button49.Location = new System.Drawing.Point(281, 0);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(133, 88);
            this.button49.TabIndex = 49;
            this.button49.Text = "未出库商品";
            this.button49.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button49.UseVisualStyleBackColor = false;
            // 
            // button50
            // 
            this.button50.AccessibleName = "KFYWKCSPHWGL";
            this.button50.BackColor = System.Drawing.Color.Transparent;
            this.button50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button50.Dock = System.Windows.Forms.DockStyle.Left;
            this.button50.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button50.FlatAppearance.BorderSize = 0;
            this.button50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button50.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button50.Image = ((System.Drawing.Image)(resources.GetObject("button50.Image")));
            this.button50.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button50.Location = new System.Drawing.Point(148, 0);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(133, 88);
            this.button50.TabIndex = 48;
            this.button50.Text = "货位管理";
            this.button50.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button50.UseVisualStyleBackColor = false;
            this.button50.Visible = false;
            // 
            // button51
            // 
            this.button51.AccessibleName = "KFYWDD";
            this.button51.BackColor = System.Drawing.Color.Transparent;
            this.button51.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button51.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button51.Dock = System.Windows.Forms.DockStyle.Left;
            this.button51.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button51.FlatAppearance.BorderSize = 0;
            this.button51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button51.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button51.Image = ((System.Drawing.Image)(resources.GetObject("button51.Image")));
            this.button51.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button51.Location = new System.Drawing.Point(15, 0);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(133, 88);
            this.button51.TabIndex = 47;
            this.button51.Text = "订货到货";
            this.button51.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button51.UseVisualStyleBackColor = false;
            // 
            // gp3
            // 
            this.gp3.BackColor = System.Drawing.Color.Transparent;
            this.gp3.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp3.Controls.Add(this.button52);
            this.gp3.Controls.Add(this.button53);
            this.gp3.Controls.Add(this.button54);
            this.gp3.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp3.DrawTitleBox = false;
            this.gp3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gp3.Location = new System.Drawing.Point(0, 240);
            this.gp3.Name = "gp3";
            this.gp3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp3.Size = new System.Drawing.Size(1109, 83);
            this.gp3.Style.BackColor = System.Drawing.Color.White;
            this.gp3.Style.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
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
            this.gp3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp3.TabIndex = 8;
            this.gp3.Text = "库房保修";
            this.gp3.Visible = false;
            // 
            // button52
            // 
            this.button52.AccessibleName = "KFYWBXHHCK";
            this.button52.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button52.Font = new System.Drawing.Font("宋体", 10F);
            this.button52.Location = new System.Drawing.Point(309, 7);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(124, 40);
            this.button52.TabIndex = 20;
            this.button52.Text = "保修换货出库";
            this.button52.UseVisualStyleBackColor = true;
            this.button52.Visible = false;
            // 
            // button53
            // 
            this.button53.AccessibleName = "KFYWXHDRKQR";
            this.button53.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button53.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button53.Font = new System.Drawing.Font("宋体", 10F);
            this.button53.Location = new System.Drawing.Point(166, 7);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(124, 40);
            this.button53.TabIndex = 19;
            this.button53.Text = "保修还回确认";
            this.button53.UseVisualStyleBackColor = true;
            this.button53.Visible = false;
            // 
            // button54
            // 
            this.button54.AccessibleName = "KFYWKFBXKD";
            this.button54.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button54.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button54.Font = new System.Drawing.Font("宋体", 10F);
            this.button54.Location = new System.Drawing.Point(23, 7);
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(124, 40);
            this.button54.TabIndex = 18;
            this.button54.Text = "库房保修开单";
            this.button54.UseVisualStyleBackColor = true;
            this.button54.Visible = false;
            // 
            // gp4
            // 
            this.gp4.BackColor = System.Drawing.Color.Transparent;
            this.gp4.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp4.Controls.Add(this.button57);
            this.gp4.Controls.Add(this.button58);
            this.gp4.Controls.Add(this.comButton20);
            this.gp4.Controls.Add(this.comButton19);
            this.gp4.Controls.Add(this.comButton17);
            this.gp4.Controls.Add(this.comButton18);
            this.gp4.Controls.Add(this.comButton16);
            this.gp4.Controls.Add(this.comButton15);
            this.gp4.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp4.DrawTitleBox = false;
            this.gp4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gp4.Location = new System.Drawing.Point(0, 323);
            this.gp4.Name = "gp4";
            this.gp4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp4.Size = new System.Drawing.Size(1109, 128);
            this.gp4.Style.BackColor = System.Drawing.Color.White;
            this.gp4.Style.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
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
            this.gp4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp4.TabIndex = 10;
            this.gp4.Text = "库存查询";
            // 
            // button57
            // 
            this.button57.AccessibleName = "KFYWCKXLHGH";
            this.button57.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button57.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button57.Font = new System.Drawing.Font("宋体", 10F);
            this.button57.Location = new System.Drawing.Point(309, 53);
            this.button57.Name = "button57";
            this.button57.Size = new System.Drawing.Size(124, 40);
            this.button57.TabIndex = 18;
            this.button57.Text = "出库系列号更换";
            this.button57.UseVisualStyleBackColor = true;
            // 
            // button58
            // 
            this.button58.AccessibleName = "KFYWFKJXCTJ";
            this.button58.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button58.Font = new System.Drawing.Font("宋体", 10F);
            this.button58.Location = new System.Drawing.Point(166, 53);
            this.button58.Name = "button58";
            this.button58.Size = new System.Drawing.Size(124, 40);
            this.button58.TabIndex = 18;
            this.button58.Text = "分库进销存查询";
            this.button58.UseVisualStyleBackColor = true;
            // 
            // comButton20
            // 
            this.comButton20.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem1.InParent = false;
            comboxItem1.Text = "库存商品帐";
            comboxItem1.Value = "KFYWKCSPZCX";
            comboxItem1.Visble = false;
            comboxItem2.InParent = false;
            comboxItem2.Text = "借出商品帐";
            comboxItem2.Value = "KFYWCJCZ";
            comboxItem2.Visble = false;
            comboxItem3.InParent = false;
            comboxItem3.Text = "借入商品帐";
            comboxItem3.Value = "KFYWCJRZ";
            comboxItem3.Visble = false;
            this.comButton20.Items.Add(comboxItem1);
            this.comButton20.Items.Add(comboxItem2);
            this.comButton20.Items.Add(comboxItem3);
            this.comButton20.Location = new System.Drawing.Point(23, 53);
            this.comButton20.Margin = new System.Windows.Forms.Padding(4);
            this.comButton20.MaximumSize = new System.Drawing.Size(200, 40);
            this.comButton20.Name = "comButton20";
            this.comButton20.Size = new System.Drawing.Size(124, 40);
            this.comButton20.TabIndex = 5;
            this.comButton20.Text = "商品帐查询";
            // 
            // comButton19
            // 
            this.comButton19.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem4.InParent = false;
            comboxItem4.Text = "库存维修商品查询";
            comboxItem4.Value = "KFYWKCWXSPCX";
            comboxItem4.Visble = false;
            comboxItem5.InParent = false;
            comboxItem5.Text = "保修单查询";
            comboxItem5.Value = "KFYWBXDCX";
            comboxItem5.Visble = false;
            comboxItem6.InParent = false;
            comboxItem6.Text = "保修还出单查询";
            comboxItem6.Value = "KFYWBXHCDCX";
            comboxItem6.Visble = false;
            comboxItem7.InParent = false;
            comboxItem7.Text = "保修未还商品查询";
            comboxItem7.Value = "KFYWBXWHSPCX";
            comboxItem7.Visble = false;
            this.comButton19.Items.Add(comboxItem4);
            this.comButton19.Items.Add(comboxItem5);
            this.comButton19.Items.Add(comboxItem6);
            this.comButton19.Items.Add(comboxItem7);
            this.comButton19.Location = new System.Drawing.Point(603, 6);
            this.comButton19.Margin = new System.Windows.Forms.Padding(4);
            this.comButton19.MaximumSize = new System.Drawing.Size(200, 40);
            this.comButton19.Name = "comButton19";
            this.comButton19.Size = new System.Drawing.Size(124, 40);
            this.comButton19.TabIndex = 4;
            this.comButton19.Text = "保修返修查询";
            // 
            // comButton17
            // 
            this.comButton17.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem8.InParent = false;
            comboxItem8.Text = "库存序列号查询";
            comboxItem8.Value = "KFYWKCXLHCX";
            comboxItem8.Visble = false;
            comboxItem9.InParent = false;
            comboxItem9.Text = "分库库存序列号";
            comboxItem9.Value = "KFYWFKKCSPLXHCX";
            comboxItem9.Visble = false;
            comboxItem10.InParent = false;
            comboxItem10.Text = "序列号进销查询";
            comboxItem10.Value = "KFYWXLHJXCX";
            comboxItem10.Visble = false;
            comboxItem11.InParent = false;
            comboxItem11.Text = "借出商品序列号";
            comboxItem11.Value = "KFYWJCSPXLHCX";
            comboxItem11.Visble = false;
            this.comButton17.Items.Add(comboxItem8);
            this.comButton17.Items.Add(comboxItem9);
            this.comButton17.Items.Add(comboxItem10);
            this.comButton17.Items.Add(comboxItem11);
            this.comButton17.Location = new System.Drawing.Point(455, 6);
            this.comButton17.Margin = new System.Windows.Forms.Padding(4);
            this.comButton17.MaximumSize = new System.Drawing.Size(200, 40);
            this.comButton17.Name = "comButton17";
            this.comButton17.Size = new System.Drawing.Size(124, 40);
            this.comButton17.TabIndex = 3;
            this.comButton17.Text = "序列号查询";
            // 
            // comButton18
            // 
            this.comButton18.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem12.InParent = false;
            comboxItem12.Text = "借入商品查询";
            comboxItem12.Value = "KFYWJRSPCX";
            comboxItem12.Visble = false;
            this.comButton18.Items.Add(comboxItem12);
            this.comButton18.Location = new System.Drawing.Point(309, 6);
            this.comButton18.Margin = new System.Windows.Forms.Padding(4);
            this.comButton18.MaximumSize = new System.Drawing.Size(200, 40);
            this.comButton18.Name = "comButton18";
            this.comButton18.Size = new System.Drawing.Size(124, 40);
            this.comButton18.TabIndex = 2;
            this.comButton18.Text = "借入商品查询";
            // 
            // comButton16
            // 
            this.comButton16.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem13.InParent = false;
            comboxItem13.Text = "借出商品汇总";
            comboxItem13.Value = "KFYWJCSPHZCX";
            comboxItem13.Visble = false;
            comboxItem14.InParent = false;
            comboxItem14.Text = "借出商品明细";
            comboxItem14.Value = "KFYWJCSPMXCX";
            comboxItem14.Visble = false;
            this.comButton16.Items.Add(comboxItem13);
            this.comButton16.Items.Add(comboxItem14);
            this.comButton16.Location = new System.Drawing.Point(166, 6);
            this.comButton16.Margin = new System.Windows.Forms.Padding(4);
            this.comButton16.MaximumSize = new System.Drawing.Size(200, 40);
            this.comButton16.Name = "comButton16";
            this.comButton16.Size = new System.Drawing.Size(124, 40);
            this.comButton16.TabIndex = 1;
            this.comButton16.Text = "借出商品查询";
            // 
            // comButton15
            // 
            this.comButton15.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem15.InParent = false;
            comboxItem15.Text = "库存查询（总店）";
            comboxItem15.Value = "KFYWZDKCSPCX";
            comboxItem15.Visble = false;
            comboxItem16.InParent = false;
            comboxItem16.Text = "库存查询（分店）";
            comboxItem16.Value = "KFYWFDKCSPCX";
            comboxItem16.Visble = false;
            this.comButton15.Items.Add(comboxItem15);
            this.comButton15.Items.Add(comboxItem16);
            this.comButton15.Location = new System.Drawing.Point(23, 6);
            this.comButton15.Margin = new System.Windows.Forms.Padding(4);
            this.comButton15.MaximumSize = new System.Drawing.Size(200, 40);
            this.comButton15.Name = "comButton15";
            this.comButton15.Size = new System.Drawing.Size(124, 40);
            this.comButton15.TabIndex = 0;
            this.comButton15.Text = "库存查询";
            // 
            // gp5
            // 
            this.gp5.BackColor = System.Drawing.Color.Transparent;
            this.gp5.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp5.Controls.Add(this.comButton3);
            this.gp5.Controls.Add(this.button83);
            this.gp5.Controls.Add(this.button84);
            this.gp5.Controls.Add(this.button85);
            this.gp5.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp5.DrawTitleBox = false;
            this.gp5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gp5.Location = new System.Drawing.Point(0, 451);
            this.gp5.Name = "gp5";
            this.gp5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp5.Size = new System.Drawing.Size(1109, 83);
            this.gp5.Style.BackColor = System.Drawing.Color.White;
            this.gp5.Style.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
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
            this.gp5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp5.TabIndex = 11;
            this.gp5.Text = "调拨查询";
            // 
            // comButton3
            // 
            this.comButton3.Font = new System.Drawing.Font("宋体", 11F);
            comboxItem17.InParent = false;
            comboxItem17.Text = "入库单查询（全部）";
            comboxItem17.Value = "KFYWRKDCX_SY";
            comboxItem17.Visble = false;
            comboxItem18.InParent = false;
            comboxItem18.Text = "入库单查询（进货）";
            comboxItem18.Value = "KFYWRKDCX_JH";
            comboxItem18.Visble = false;
            comboxItem19.InParent = false;
            comboxItem19.Text = "入库单查询（调货）";
            comboxItem19.Value = "KFYWRKDCX_DH";
            comboxItem19.Visble = false;
            comboxItem20.InParent = false;
            comboxItem20.Text = "入库单查询（内部）";
            comboxItem20.Value = "KFYWRKDCX_NB";
            comboxItem20.Visble = false;
            this.comButton3.Items.Add(comboxItem17);
            this.comButton3.Items.Add(comboxItem18);
            this.comButton3.Items.Add(comboxItem19);
            this.comButton3.Items.Add(comboxItem20);
            this.comButton3.Location = new System.Drawing.Point(455, 7);
            this.comButton3.Margin = new System.Windows.Forms.Padding(4);
            this.comButton3.MaximumSize = new System.Drawing.Size(200, 40);
            this.comButton3.Name = "comButton3";
            this.comButton3.Size = new System.Drawing.Size(124, 40);
            this.comButton3.TabIndex = 20;
            this.comButton3.Text = "入库单查询";
            // 
            // button83
            // 
            this.button83.AccessibleName = "KFYWCDBXLH";
            this.button83.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button83.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button83.Font = new System.Drawing.Font("宋体", 10F);
            this.button83.Location = new System.Drawing.Point(309, 7);
            this.button83.Name = "button83";
            this.button83.Size = new System.Drawing.Size(124, 40);
            this.button83.TabIndex = 23;
            this.button83.Text = "调拨商品系列号";
            this.button83.UseVisualStyleBackColor = true;
            // 
            // button84
            // 
            this.button84.AccessibleName = "KFYWCDBSP";
            this.button84.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button84.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button84.Font = new System.Drawing.Font("宋体", 10F);
            this.button84.Location = new System.Drawing.Point(166, 7);
            this.button84.Name = "button84";
            this.button84.Size = new System.Drawing.Size(124, 40);
            this.button84.TabIndex = 22;
            this.button84.Text = "调拨完成商品";
            this.button84.UseVisualStyleBackColor = true;
            // 
            // button85
            // 
            this.button85.AccessibleName = "KFYWDBDCX";
            this.button85.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.button85.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button85.Font = new System.Drawing.Font("宋体", 10F);
            this.button85.Location = new System.Drawing.Point(23, 7);
            this.button85.Name = "button85";
            this.button85.Size = new System.Drawing.Size(124, 40);
            this.button85.TabIndex = 21;
            this.button85.Text = "调拨单查询";
            this.button85.UseVisualStyleBackColor = true;
            // 
            // gp1
            // 
            this.gp1.BackColor = System.Drawing.Color.Transparent;
            this.gp1.CanvasColor = System.Drawing.SystemColors.Control;
            this.gp1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gp1.Controls.Add(this.button48);
            this.gp1.Controls.Add(this.button45);
            this.gp1.Controls.Add(this.button46);
            this.gp1.Controls.Add(this.button47);
            this.gp1.Controls.Add(this.button3);
            this.gp1.Controls.Add(this.button25);
            this.gp1.Controls.Add(this.button43);
            this.gp1.Controls.Add(this.button44);
            this.gp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gp1.DrawTitleBox = false;
            this.gp1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gp1.Location = new System.Drawing.Point(0, 0);
            this.gp1.Name = "gp1";
            this.gp1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.gp1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gp1.Size = new System.Drawing.Size(1109, 120);
            this.gp1.Style.BackColor = System.Drawing.Color.White;
            this.gp1.Style.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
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
            this.gp1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gp1.TabIndex = 12;
            this.gp1.Text = "库房管理";
            // 
            // button48
            // 
            this.button48.AccessibleName = "KFYWHCD";
            this.button48.BackColor = System.Drawing.Color.Transparent;
            this.button48.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button48.Dock = System.Windows.Forms.DockStyle.Left;
            this.button48.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button48.FlatAppearance.BorderSize = 0;
            this.button48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button48.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button48.Image = ((System.Drawing.Image)(resources.GetObject("button48.Image")));
            this.button48.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button48.Location = new System.Drawing.Point(946, 0);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(133, 88);
            this.button48.TabIndex = 62;
            this.button48.Text = "还出单";
            this.button48.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button48.UseVisualStyleBackColor = false;
            // 
            // button45
            // 
            this.button45.AccessibleName = "KFYWJRD";
            this.button45.BackColor = System.Drawing.Color.Transparent;
            this.button45.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button45.Dock = System.Windows.Forms.DockStyle.Left;
            this.button45.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button45.FlatAppearance.BorderSize = 0;
            this.button45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button45.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button45.Image = ((System.Drawing.Image)(resources.GetObject("button45.Image")));
            this.button45.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button45.Location = new System.Drawing.Point(813, 0);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(133, 88);
            this.button45.TabIndex = 61;
            this.button45.Text = "借入单";
            this.button45.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button45.UseVisualStyleBackColor = false;
            // 
            // button46
            // 
            this.button46.AccessibleName = "KFYWHHD";
            this.button46.BackColor = System.Drawing.Color.Transparent;
            this.button46.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button46.Dock = System.Windows.Forms.DockStyle.Left;
            this.button46.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button46.FlatAppearance.BorderSize = 0;
            this.button46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button46.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button46.Image = ((System.Drawing.Image)(resources.GetObject("button46.Image")));
            this.button46.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button46.Location = new System.Drawing.Point(680, 0);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(133, 88);
            this.button46.TabIndex = 60;
            this.button46.Text = "还回单";
            this.button46.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button46.UseVisualStyleBackColor = false;
            // 
            // button47
            // 
            this.button47.AccessibleName = "KFYWJCD";
            this.button47.BackColor = System.Drawing.Color.Transparent;
            this.button47.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button47.Dock = System.Windows.Forms.DockStyle.Left;
            this.button47.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button47.FlatAppearance.BorderSize = 0;
            this.button47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button47.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button47.Image = ((System.Drawing.Image)(resources.GetObject("button47.Image")));
            this.button47.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button47.Location = new System.Drawing.Point(547, 0);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(133, 88);
            this.button47.TabIndex = 59;
            this.button47.Text = "借出单";
            this.button47.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button47.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.AccessibleName = "KFYWDBKD";
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Dock = System.Windows.Forms.DockStyle.Left;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button3.Location = new System.Drawing.Point(414, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(133, 88);
            this.button3.TabIndex = 53;
            this.button3.Text = "调货业务";
            this.button3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            // 
            // button25
            // 
            this.button25.AccessibleName = "KFYWCKD";
            this.button25.BackColor = System.Drawing.Color.Transparent;
            this.button25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button25.Dock = System.Windows.Forms.DockStyle.Left;
            this.button25.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button25.FlatAppearance.BorderSize = 0;
            this.button25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button25.Image = ((System.Drawing.Image)(resources.GetObject("button25.Image")));
            this.button25.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button25.Location = new System.Drawing.Point(281, 0);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(133, 88);
            this.button25.TabIndex = 42;
            this.button25.Text = "出库单";
            this.button25.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button25.UseVisualStyleBackColor = false;
            // 
            // button43
            // 
            this.button43.AccessibleName = "KFYWRKD";
            this.button43.BackColor = System.Drawing.Color.Transparent;
            this.button43.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button43.Dock = System.Windows.Forms.DockStyle.Left;
            this.button43.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button43.FlatAppearance.BorderSize = 0;
            this.button43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button43.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button43.Image = ((System.Drawing.Image)(resources.GetObject("button43.Image")));
            this.button43.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button43.Location = new System.Drawing.Point(148, 0);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(133, 88);
            this.button43.TabIndex = 41;
            this.button43.Text = "入库开单";
            this.button43.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button43.UseVisualStyleBackColor = false;
            // 
            // button44
            // 
            this.button44.AccessibleName = "KFYWDBD";
            this.button44.BackColor = System.Drawing.Color.Transparent;
            this.button44.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button44.Dock = System.Windows.Forms.DockStyle.Left;
            this.button44.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.button44.FlatAppearance.BorderSize = 0;
            this.button44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button44.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button44.Image = ((System.Drawing.Image)(resources.GetObject("button44.Image")));
            this.button44.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button44.Location = new System.Drawing.Point(15, 0);
            this.button44.Name = "button44";
            this.button44.Size = new System.Drawing.Size(133, 88);
            this.button44.TabIndex = 40;
            this.button44.Text = "调拨单";
            this.button44.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button44.UseVisualStyleBackColor = false;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1109, 594);
            this.Controls.Add(this.gp5);
            this.Controls.Add(this.gp4);
            this.Controls.Add(this.gp3);
            this.Controls.Add(this.gp2);
            this.Controls.Add(this.gp1);
            this.Name = "Main";
            this.Text = "Main";
            this.Load += new System.EventHandler(this.Main_Load);
            this.gp2.ResumeLayout(false);
            this.gp3.ResumeLayout(false);
            this.gp4.ResumeLayout(false);
            this.gp5.ResumeLayout(false);
            this.gp1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel gp2;
        private System.Windows.Forms.Button button106;
        private System.Windows.Forms.Button button107;
        private System.Windows.Forms.Button button82;
        private System.Windows.Forms.Button button49;
        private System.Windows.Forms.Button button50;
        private System.Windows.Forms.Button button51;
        private DevComponents.DotNetBar.Controls.GroupPanel gp3;
        private System.Windows.Forms.Button button52;
        private System.Windows.Forms.Button button53;
        private System.Windows.Forms.Button button54;
        private DevComponents.DotNetBar.Controls.GroupPanel gp4;
        private System.Windows.Forms.Button button57;
        private System.Windows.Forms.Button button58;
        private CRM_Winform.ComButton comButton20;
        private CRM_Winform.ComButton comButton19;
        private CRM_Winform.ComButton comButton17;
        private CRM_Winform.ComButton comButton18;
        private CRM_Winform.ComButton comButton16;
        private CRM_Winform.ComButton comButton15;
        private DevComponents.DotNetBar.Controls.GroupPanel gp5;
        private CRM_Winform.ComButton comButton3;
        private System.Windows.Forms.Button button83;
        private System.Windows.Forms.Button button84;
        private System.Windows.Forms.Button button85;
        private DevComponents.DotNetBar.Controls.GroupPanel gp1;
        private System.Windows.Forms.Button button48;
        private System.Windows.Forms.Button button45;
        private System.Windows.Forms.Button button46;
        private System.Windows.Forms.Button button47;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button43;
        private System.Windows.Forms.Button button44;
    }
}
