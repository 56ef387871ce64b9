namespace M_DJCX
{
    partial class LSSKDCX
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MyFlexCell myFlexCell1;
        private CRM_Winform.AutoComboBox cmbdw;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnCLR;
        private System.Windows.Forms.CheckBox checkBox1;
        private MyFlexCell myFlexCell2;
        private System.Windows.Forms.Button cx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbczy;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbcwlx;
        private System.Windows.Forms.DateTimePicker dtjs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbzh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbskfs;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbsklx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbywy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbbm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbfd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查看明细ToolStripMenuItem;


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
            this.components = new System.ComponentModel.Container();
            this.myFlexCell1 = new MyFlexCell();
            this.cmbdw = new CRM_Winform.AutoComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnCLR = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.myFlexCell2 = new MyFlexCell();
            this.cx = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbczy = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbcwlx = new System.Windows.Forms.ComboBox();
            this.dtjs = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtks = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbzh = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbskfs = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbsklx = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbywy = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbbm = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbfd = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看明细ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.AutoUpdate = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = ((short)(24));
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.ExtendLastCol = true;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 115);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(1069, 477);
            this.myFlexCell1.TabIndex = 15;
            this.myFlexCell1.UncheckedImage = null;
            this.myFlexCell1.DoubleClick += new FlexCell.Grid.DoubleClickEventHandler(this.myFlexCell1_DoubleClick);
            // 
            // cmbdw
            // 
            this.cmbdw.AKey = null;
            this.cmbdw.Filed = null;
            this.cmbdw.form = null;
            this.cmbdw.FormattingEnabled = true;
            this.cmbdw.GetRow = null;
            this.cmbdw.Location = new System.Drawing.Point(380, 9);
            this.cmbdw.Margin = new System.Windows.Forms.Padding(2);
            this.cmbdw.Name = "cmbdw";
            this.cmbdw.other = null;
            this.cmbdw.Size = new System.Drawing.Size(132, 20);
            this.cmbdw.TabIndex = 60;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Image = global::M_DJCX.Resource.Excel;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(806, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 59;
            this.button1.Text = "   导 出";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnCLR
            // 
            this.btnCLR.BackColor = System.Drawing.Color.White;
            this.btnCLR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCLR.Image = global::M_DJCX.Resource.清空;
            this.btnCLR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCLR.Location = new System.Drawing.Point(438, 80);
            this.btnCLR.Name = "btnCLR";
            this.btnCLR.Size = new System.Drawing.Size(73, 30);
            this.btnCLR.TabIndex = 58;
            this.btnCLR.Text = "    清 除";
            this.btnCLR.UseVisualStyleBackColor = false;
            this.btnCLR.Click += new System.EventHandler(this.btnCLR_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(336, 87);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(96, 16);
            this.checkBox1.TabIndex = 43;
            this.checkBox1.Text = "显示作废单据";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // myFlexCell2
            // 
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.AutoUpdate = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell2.DefaultRowHeight = ((short)(24));
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.ExtendLastCol = true;
            this.myFlexCell2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell2.Location = new System.Drawing.Point(517, 3);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.MianCol = null;
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new System.Drawing.Size(271, 107);
            this.myFlexCell2.TabIndex = 42;
            this.myFlexCell2.UncheckedImage = null;
            // 
            // cx
            // 
            this.cx.BackColor = System.Drawing.Color.White;
            this.cx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cx.Image = global::M_DJCX.Resource._30;
            this.cx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cx.Location = new System.Drawing.Point(806, 80);
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(90, 30);
            this.cx.TabIndex = 41;
            this.cx.Text = "   查 询";
            this.cx.UseVisualStyleBackColor = false;
            this.cx.Click += new System.EventHandler(this.button3_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(353, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "操作员";
            // 
            // cmbczy
            // 
            this.cmbczy.FormattingEnabled = true;
            this.cmbczy.Location = new System.Drawing.Point(400, 58);
            this.cmbczy.Name = "cmbczy";
            this.cmbczy.Size = new System.Drawing.Size(111, 20);
            this.cmbczy.TabIndex = 39;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(341, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 38;
            this.label10.Text = "财务类型";
            // 
            // cmbcwlx
            // 
            this.cmbcwlx.FormattingEnabled = true;
            this.cmbcwlx.Location = new System.Drawing.Point(400, 33);
            this.cmbcwlx.Name = "cmbcwlx";
            this.cmbcwlx.Size = new System.Drawing.Size(111, 20);
            this.cmbcwlx.TabIndex = 37;
            // 
            // dtjs
            // 
            this.dtjs.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtjs.Location = new System.Drawing.Point(194, 8);
            this.dtjs.Name = "dtjs";
            this.dtjs.Size = new System.Drawing.Size(106, 21);
            this.dtjs.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 35;
            this.label2.Text = "到";
            // 
            // dtks
            // 
            this.dtks.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtks.Location = new System.Drawing.Point(64, 8);
            this.dtks.Name = "dtks";
            this.dtks.Size = new System.Drawing.Size(106, 21);
            this.dtks.TabIndex = 34;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 32;
            this.label7.Text = "账 户";
            // 
            // cmbzh
            // 
            this.cmbzh.FormattingEnabled = true;
            this.cmbzh.Location = new System.Drawing.Point(233, 85);
            this.cmbzh.Name = "cmbzh";
            this.cmbzh.Size = new System.Drawing.Size(97, 20);
            this.cmbzh.TabIndex = 31;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(178, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "收款方式";
            // 
            // cmbskfs
            // 
            this.cmbskfs.FormattingEnabled = true;
            this.cmbskfs.Location = new System.Drawing.Point(233, 58);
            this.cmbskfs.Name = "cmbskfs";
            this.cmbskfs.Size = new System.Drawing.Size(97, 20);
            this.cmbskfs.TabIndex = 29;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(178, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 28;
            this.label9.Text = "收款类型";
            // 
            // cmbsklx
            // 
            this.cmbsklx.FormattingEnabled = true;
            this.cmbsklx.Location = new System.Drawing.Point(233, 33);
            this.cmbsklx.Name = "cmbsklx";
            this.cmbsklx.Size = new System.Drawing.Size(97, 20);
            this.cmbsklx.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "业务员";
            // 
            // cmbywy
            // 
            this.cmbywy.FormattingEnabled = true;
            this.cmbywy.Location = new System.Drawing.Point(64, 85);
            this.cmbywy.Name = "cmbywy";
            this.cmbywy.Size = new System.Drawing.Size(106, 20);
            this.cmbywy.TabIndex = 25;
            this.cmbywy.DropDown += new System.EventHandler(this.cmbywy_DropDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "部 门";
            // 
            // cmbbm
            // 
            this.cmbbm.FormattingEnabled = true;
            this.cmbbm.Location = new System.Drawing.Point(64, 58);
            this.cmbbm.Name = "cmbbm";
            this.cmbbm.Size = new System.Drawing.Size(106, 20);
            this.cmbbm.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "分 店";
            // 
            // cmbfd
            // 
            this.cmbfd.FormattingEnabled = true;
            this.cmbfd.Location = new System.Drawing.Point(64, 33);
            this.cmbfd.Name = "cmbfd";
            this.cmbfd.Size = new System.Drawing.Size(106, 20);
            this.cmbfd.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "日期从";
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.White;
            this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button6.Image = global::M_DJCX.Resource.客商选择;
            this.button6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button6.Location = new System.Drawing.Point(306, 5);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(68, 26);
            this.button6.TabIndex = 16;
            this.button6.Text = "   单 位";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbdw);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnCLR);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.myFlexCell2);
            this.panel1.Controls.Add(this.cx);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbczy);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbcwlx);
            this.panel1.Controls.Add(this.dtjs);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtks);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cmbzh);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cmbskfs);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cmbsklx);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbywy);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbbm);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbfd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1069, 115);
            this.panel1.TabIndex = 14;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看明细ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // 查看明细ToolStripMenuItem
            // 
            this.查看明细ToolStripMenuItem.Name = "查看明细ToolStripMenuItem";
            this.查看明细ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.查看明细ToolStripMenuItem.Text = "查看明细";
            this.查看明细ToolStripMenuItem.Click += new System.EventHandler(this.查看明细ToolStripMenuItem_Click);
            // 
            // LSSKDCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1069, 592);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel1);
            this.Name = "LSSKDCX";
            this.Text = "收款单查询";
            this.Load += new System.EventHandler(this.SKDCX_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
