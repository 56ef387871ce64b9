using MyExpand;

namespace M_ZCFX
{
    partial class FKJXCTJ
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FKJXCTJ));
            this.panel4 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.cmbspxh = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbspxl = new System.Windows.Forms.ComboBox();
            this.cmbsplx = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbspbm = new System.Windows.Forms.ComboBox();
            this.cmbsppp = new System.Windows.Forms.ComboBox();
            this.txtdm = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbkf = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtjs = new System.Windows.Forms.DateTimePicker();
            this.dtks = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.cmbspdl = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.myFlexCell1 = new MyFlexCell();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.button18);
            this.panel4.Controls.Add(this.cmbspxh);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.cmbspxl);
            this.panel4.Controls.Add(this.cmbsplx);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.cmbspbm);
            this.panel4.Controls.Add(this.cmbsppp);
            this.panel4.Controls.Add(this.txtdm);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.cmbkf);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.dtjs);
            this.panel4.Controls.Add(this.dtks);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.button2);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.cmbspdl);
            this.panel4.Controls.Add(this.label23);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1096, 88);
            this.panel4.TabIndex = 126;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Image = global::M_ZCFX.Resource.Excel;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(907, 47);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 184;
            this.button1.Text = "   导 出";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(511, 9);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(32, 23);
            this.button18.TabIndex = 169;
            this.button18.Text = "→";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // cmbspxh
            // 
            this.cmbspxh.FormattingEnabled = true;
            this.cmbspxh.Location = new System.Drawing.Point(603, 59);
            this.cmbspxh.Name = "cmbspxh";
            this.cmbspxh.Size = new System.Drawing.Size(133, 20);
            this.cmbspxh.TabIndex = 168;
            this.cmbspxh.DropDown += new System.EventHandler(this.cmbspxh_DropDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(549, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 167;
            this.label8.Text = "商品型号";
            // 
            // cmbspxl
            // 
            this.cmbspxl.FormattingEnabled = true;
            this.cmbspxl.Location = new System.Drawing.Point(603, 35);
            this.cmbspxl.Name = "cmbspxl";
            this.cmbspxl.Size = new System.Drawing.Size(133, 20);
            this.cmbspxl.TabIndex = 166;
            this.cmbspxl.DropDown += new System.EventHandler(this.cmbspxl_DropDown);
            // 
            // cmbsplx
            // 
            this.cmbsplx.FormattingEnabled = true;
            this.cmbsplx.Location = new System.Drawing.Point(603, 10);
            this.cmbsplx.Name = "cmbsplx";
            this.cmbsplx.Size = new System.Drawing.Size(133, 20);
            this.cmbsplx.TabIndex = 165;
            this.cmbsplx.DropDown += new System.EventHandler(this.cmbsplx_DropDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(549, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 164;
            this.label6.Text = "商品系列";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(549, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 163;
            this.label2.Text = "商品类型";
            // 
            // cmbspbm
            // 
            this.cmbspbm.FormattingEnabled = true;
            this.cmbspbm.Location = new System.Drawing.Point(410, 59);
            this.cmbspbm.Name = "cmbspbm";
            this.cmbspbm.Size = new System.Drawing.Size(133, 20);
            this.cmbspbm.TabIndex = 162;
            this.cmbspbm.DropDown += new System.EventHandler(this.cmbspbm_DropDown);
            // 
            // cmbsppp
            // 
            this.cmbsppp.FormattingEnabled = true;
            this.cmbsppp.Location = new System.Drawing.Point(410, 35);
            this.cmbsppp.Name = "cmbsppp";
            this.cmbsppp.Size = new System.Drawing.Size(133, 20);
            this.cmbsppp.TabIndex = 161;
            this.cmbsppp.DropDown += new System.EventHandler(this.cmbsppp_DropDown);
            // 
            // txtdm
            // 
            this.txtdm.Location = new System.Drawing.Point(410, 10);
            this.txtdm.Name = "txtdm";
            this.txtdm.Size = new System.Drawing.Size(98, 21);
            this.txtdm.TabIndex = 160;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(356, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 159;
            this.label5.Text = "商品编码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(356, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 158;
            this.label4.Text = "商品品牌";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(373, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 157;
            this.label3.Text = "简 拼";
            // 
            // cmbkf
            // 
            this.cmbkf.FormattingEnabled = true;
            this.cmbkf.Location = new System.Drawing.Point(78, 35);
            this.cmbkf.Name = "cmbkf";
            this.cmbkf.Size = new System.Drawing.Size(121, 20);
            this.cmbkf.TabIndex = 156;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 155;
            this.label1.Text = "库 房";
            // 
            // dtjs
            // 
            this.dtjs.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtjs.Location = new System.Drawing.Point(236, 10);
            this.dtjs.Name = "dtjs";
            this.dtjs.Size = new System.Drawing.Size(121, 21);
            this.dtjs.TabIndex = 154;
            // 
            // dtks
            // 
            this.dtks.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtks.Location = new System.Drawing.Point(78, 10);
            this.dtks.Name = "dtks";
            this.dtks.Size = new System.Drawing.Size(121, 21);
            this.dtks.TabIndex = 153;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(209, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 152;
            this.label7.Text = "到";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 151;
            this.label9.Text = "日期从";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(795, 48);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 30);
            this.button2.TabIndex = 56;
            this.button2.Text = "   查 询";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(795, 11);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 30);
            this.button3.TabIndex = 54;
            this.button3.Text = "   清 空";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // cmbspdl
            // 
            this.cmbspdl.FormattingEnabled = true;
            this.cmbspdl.Location = new System.Drawing.Point(78, 59);
            this.cmbspdl.Name = "cmbspdl";
            this.cmbspdl.Size = new System.Drawing.Size(121, 20);
            this.cmbspdl.TabIndex = 34;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(24, 62);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 32;
            this.label23.Text = "商品大类";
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
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Location = new System.Drawing.Point(0, 88);
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(1096, 515);
            this.myFlexCell1.TabIndex = 128;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // FKJXCTJ
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 603);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel4);
            this.Name = "FKJXCTJ";
            this.Text = "分库进销存统计（财务）";
            this.Load += new System.EventHandler(this.FKJXCTJ_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private MyFlexCell myFlexCell1;
        private System.Windows.Forms.ComboBox cmbkf;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtjs;
        private System.Windows.Forms.DateTimePicker dtks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbspdl;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.ComboBox cmbspxh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbspxl;
        private System.Windows.Forms.ComboBox cmbsplx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbspbm;
        private System.Windows.Forms.ComboBox cmbsppp;
        private System.Windows.Forms.TextBox txtdm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
    }
}
