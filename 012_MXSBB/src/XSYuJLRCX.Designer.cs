namespace M_XSBB
{
    partial class XSYuJLRCX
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
            this.components = new System.ComponentModel.Container();
            this.myFlexCell2 = new MyFlexCell();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.cmbdw = new CRM_Winform.AutoComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbkf = new System.Windows.Forms.ComboBox();
            this.btncx = new System.Windows.Forms.Button();
            this.btnqk = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btndw = new System.Windows.Forms.Button();
            this.cmbfd = new System.Windows.Forms.ComboBox();
            this.cmbbm = new System.Windows.Forms.ComboBox();
            this.cmbywy = new System.Windows.Forms.ComboBox();
            this.cmbcklx = new System.Windows.Forms.ComboBox();
            this.dtd = new System.Windows.Forms.DateTimePicker();
            this.dtrqc = new System.Windows.Forms.DateTimePicker();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查询单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myFlexCell2
            // 
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.AutoUpdate = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell2.DefaultRowHeight = ((short)(24));
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell2.Location = new System.Drawing.Point(0, 90);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.MianCol = null;
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new System.Drawing.Size(1171, 312);
            this.myFlexCell2.TabIndex = 152;
            this.myFlexCell2.UncheckedImage = null;
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.AutoUpdate = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.ContextMenuStrip = this.contextMenuStrip1;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = ((short)(24));
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 402);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(1171, 197);
            this.myFlexCell1.TabIndex = 151;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.cmbdw);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbkf);
            this.panel1.Controls.Add(this.btncx);
            this.panel1.Controls.Add(this.btnqk);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btndw);
            this.panel1.Controls.Add(this.cmbfd);
            this.panel1.Controls.Add(this.cmbbm);
            this.panel1.Controls.Add(this.cmbywy);
            this.panel1.Controls.Add(this.cmbcklx);
            this.panel1.Controls.Add(this.dtd);
            this.panel1.Controls.Add(this.dtrqc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1171, 90);
            this.panel1.TabIndex = 150;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Image = Resource.Excel;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(670, 56);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(85, 23);
            this.button3.TabIndex = 195;
            this.button3.Text = "   导 出";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // cmbdw
            // 
            this.cmbdw.AKey = null;
            this.cmbdw.Filed = null;
            this.cmbdw.form = null;
            this.cmbdw.FormattingEnabled = true;
            this.cmbdw.GetRow = null;
            this.cmbdw.Location = new System.Drawing.Point(78, 58);
            this.cmbdw.Margin = new System.Windows.Forms.Padding(2);
            this.cmbdw.Name = "cmbdw";
            this.cmbdw.other = null;
            this.cmbdw.Size = new System.Drawing.Size(104, 20);
            this.cmbdw.TabIndex = 147;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(499, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 78;
            this.label2.Text = "库房";
            // 
            // cmbkf
            // 
            this.cmbkf.FormattingEnabled = true;
            this.cmbkf.Location = new System.Drawing.Point(540, 9);
            this.cmbkf.Name = "cmbkf";
            this.cmbkf.Size = new System.Drawing.Size(121, 20);
            this.cmbkf.TabIndex = 77;
            // 
            // btncx
            // 
            this.btncx.Location = new System.Drawing.Point(501, 56);
            this.btncx.Name = "btncx";
            this.btncx.Size = new System.Drawing.Size(75, 23);
            this.btncx.TabIndex = 76;
            this.btncx.Text = "查询";
            this.btncx.UseVisualStyleBackColor = true;
            this.btncx.Click += new System.EventHandler(this.btncx_Click);
            // 
            // btnqk
            // 
            this.btnqk.Location = new System.Drawing.Point(582, 56);
            this.btnqk.Name = "btnqk";
            this.btnqk.Size = new System.Drawing.Size(75, 23);
            this.btnqk.TabIndex = 75;
            this.btnqk.Text = "清空";
            this.btnqk.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(185, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 74;
            this.label7.Text = "到";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 73;
            this.label6.Text = "出库类型";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(338, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 72;
            this.label5.Text = "分店";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(338, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 71;
            this.label4.Text = "部门";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(327, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 70;
            this.label3.Text = "业务员";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 69;
            this.label1.Text = "日期从";
            // 
            // btndw
            // 
            this.btndw.Location = new System.Drawing.Point(13, 56);
            this.btndw.Name = "btndw";
            this.btndw.Size = new System.Drawing.Size(60, 23);
            this.btndw.TabIndex = 68;
            this.btndw.Text = "单位";
            this.btndw.UseVisualStyleBackColor = true;
            this.btndw.Click += new System.EventHandler(this.btndw_Click);
            // 
            // cmbfd
            // 
            this.cmbfd.FormattingEnabled = true;
            this.cmbfd.Location = new System.Drawing.Point(371, 9);
            this.cmbfd.Name = "cmbfd";
            this.cmbfd.Size = new System.Drawing.Size(104, 20);
            this.cmbfd.TabIndex = 66;
            // 
            // cmbbm
            // 
            this.cmbbm.FormattingEnabled = true;
            this.cmbbm.Location = new System.Drawing.Point(371, 34);
            this.cmbbm.Name = "cmbbm";
            this.cmbbm.Size = new System.Drawing.Size(104, 20);
            this.cmbbm.TabIndex = 65;
            // 
            // cmbywy
            // 
            this.cmbywy.FormattingEnabled = true;
            this.cmbywy.Location = new System.Drawing.Point(371, 58);
            this.cmbywy.Name = "cmbywy";
            this.cmbywy.Size = new System.Drawing.Size(104, 20);
            this.cmbywy.TabIndex = 64;
            this.cmbywy.DropDown += new System.EventHandler(this.cmbywy_DropDown);
            // 
            // cmbcklx
            // 
            this.cmbcklx.FormattingEnabled = true;
            this.cmbcklx.Location = new System.Drawing.Point(79, 34);
            this.cmbcklx.Name = "cmbcklx";
            this.cmbcklx.Size = new System.Drawing.Size(104, 20);
            this.cmbcklx.TabIndex = 63;
            // 
            // dtd
            // 
            this.dtd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtd.Location = new System.Drawing.Point(207, 8);
            this.dtd.Name = "dtd";
            this.dtd.Size = new System.Drawing.Size(103, 21);
            this.dtd.TabIndex = 62;
            // 
            // dtrqc
            // 
            this.dtrqc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtrqc.Location = new System.Drawing.Point(79, 8);
            this.dtrqc.Name = "dtrqc";
            this.dtrqc.Size = new System.Drawing.Size(104, 21);
            this.dtrqc.TabIndex = 61;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查询单据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // 查询单据ToolStripMenuItem
            // 
            this.查询单据ToolStripMenuItem.Name = "查询单据ToolStripMenuItem";
            this.查询单据ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.查询单据ToolStripMenuItem.Text = "查询单据";
            this.查询单据ToolStripMenuItem.Click += new System.EventHandler(this.查询单据ToolStripMenuItem_Click);
            // 
            // XSYuJLRCX
            // 
            this.AcceptButton = this.btncx;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1171, 599);
            this.Controls.Add(this.myFlexCell2);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel1);
            this.Name = "XSYuJLRCX";
            this.Text = "XSYuJLRCX";
            this.Load += new System.EventHandler(this.XSYuJLRCX_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private MyFlexCell myFlexCell2;
        private MyFlexCell myFlexCell1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbkf;
        private System.Windows.Forms.Button btncx;
        private System.Windows.Forms.Button btnqk;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btndw;
        private System.Windows.Forms.ComboBox cmbfd;
        private System.Windows.Forms.ComboBox cmbbm;
        private System.Windows.Forms.ComboBox cmbywy;
        private System.Windows.Forms.ComboBox cmbcklx;
        private System.Windows.Forms.DateTimePicker dtd;
        private System.Windows.Forms.DateTimePicker dtrqc;
        private CRM_Winform.AutoComboBox cmbdw;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查询单据ToolStripMenuItem;
    }
}
