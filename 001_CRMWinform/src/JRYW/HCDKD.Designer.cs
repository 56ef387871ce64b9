namespace CRM_Winform.JRYW
{
    partial class HCDKD
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmblx;
        private AutoComboBox cmbdw;
        private System.Windows.Forms.ComboBox cmbkf;
        private System.Windows.Forms.TextBox txtsm;
        private System.Windows.Forms.TextBox txtcp;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private MyFlexCell myFlexCell1;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmblx = new System.Windows.Forms.ComboBox();
            this.cmbdw = new AutoComboBox();
            this.cmbkf = new System.Windows.Forms.ComboBox();
            this.txtsm = new System.Windows.Forms.TextBox();
            this.txtcp = new System.Windows.Forms.TextBox();
            this.btnadd = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmblx);
            this.panel1.Controls.Add(this.cmbdw);
            this.panel1.Controls.Add(this.cmbkf);
            this.panel1.Controls.Add(this.txtsm);
            this.panel1.Controls.Add(this.txtcp);
            this.panel1.Controls.Add(this.btnadd);
            this.panel1.Controls.Add(this.btnsave);
            this.panel1.Controls.Add(this.btnclose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 76);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Text = "类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 15);
            this.label2.Name = "label2";
            this.label2.Text = "客商";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(500, 15);
            this.label3.Name = "label3";
            this.label3.Text = "库房";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 47);
            this.label4.Name = "label4";
            this.label4.Text = "说明";
            // 
            // cmblx
            // 
            this.cmblx.Location = new System.Drawing.Point(80, 12);
            this.cmblx.Name = "cmblx";
            this.cmblx.Size = new System.Drawing.Size(140, 20);
            this.cmblx.TabIndex = 1;
            this.cmblx.Text = "借入还出";
            // 
            // cmbdw
            // 
            this.cmbdw.Location = new System.Drawing.Point(300, 12);
            this.cmbdw.Name = "cmbdw";
            this.cmbdw.Size = new System.Drawing.Size(160, 20);
            this.cmbdw.TabIndex = 2;
            // 
            // cmbkf
            // 
            this.cmbkf.Location = new System.Drawing.Point(540, 12);
            this.cmbkf.Name = "cmbkf";
            this.cmbkf.Size = new System.Drawing.Size(120, 20);
            this.cmbkf.TabIndex = 3;
            // 
            // txtsm
            // 
            this.txtsm.Location = new System.Drawing.Point(80, 44);
            this.txtsm.Name = "txtsm";
            this.txtsm.Size = new System.Drawing.Size(380, 21);
            this.txtsm.TabIndex = 4;
            // 
            // txtcp
            // 
            this.txtcp.Location = new System.Drawing.Point(540, 44);
            this.txtcp.Name = "txtcp";
            this.txtcp.Size = new System.Drawing.Size(120, 21);
            this.txtcp.TabIndex = 5;
            // 
            // btnadd
            // 
            this.btnadd.Location = new System.Drawing.Point(670, 42);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(75, 23);
            this.btnadd.TabIndex = 6;
            this.btnadd.Text = "添加商品";
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(770, 10);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(75, 23);
            this.btnsave.TabIndex = 7;
            this.btnsave.Text = "保 存";
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Location = new System.Drawing.Point(770, 42);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(75, 23);
            this.btnclose.TabIndex = 8;
            this.btnclose.Text = "取 消";
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Location = new System.Drawing.Point(0, 76);
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Size = new System.Drawing.Size(864, 365);
            this.myFlexCell1.TabIndex = 9;
            // 
            // HCDKD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 441);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel1);
            this.Name = "HCDKD";
            this.Text = "还出单";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HCDKD_FormClosed);
            this.Load += new System.EventHandler(this.HCDKD_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
