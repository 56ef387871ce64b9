namespace CRM_Winform.Main
{
    partial class SRDKD
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmblx;
        private AutoComboBox cmbwldw;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox txtje;
        private System.Windows.Forms.ComboBox cmbywbm;
        private System.Windows.Forms.ComboBox cmbjbr;
        private System.Windows.Forms.TextBox txtsm;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmblx = new System.Windows.Forms.ComboBox();
            this.cmbwldw = new AutoComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.txtje = new System.Windows.Forms.TextBox();
            this.cmbywbm = new System.Windows.Forms.ComboBox();
            this.cmbjbr = new System.Windows.Forms.ComboBox();
            this.txtsm = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "收入类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "往来单位";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "收入金额";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "业务部门";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "经办人";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 198);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "说明";
            // 
            // cmblx
            // 
            this.cmblx.Location = new System.Drawing.Point(100, 20);
            this.cmblx.Name = "cmblx";
            this.cmblx.Size = new System.Drawing.Size(160, 20);
            this.cmblx.TabIndex = 1;
            // 
            // cmbwldw
            // 
            this.cmbwldw.Location = new System.Drawing.Point(100, 55);
            this.cmbwldw.Name = "cmbwldw";
            this.cmbwldw.Size = new System.Drawing.Size(160, 20);
            this.cmbwldw.TabIndex = 2;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(270, 54);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(50, 23);
            this.button5.TabIndex = 3;
            this.button5.Text = "单位";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // txtje
            // 
            this.txtje.Location = new System.Drawing.Point(100, 90);
            this.txtje.Name = "txtje";
            this.txtje.Size = new System.Drawing.Size(160, 21);
            this.txtje.TabIndex = 4;
            // 
            // cmbywbm
            // 
            this.cmbywbm.Location = new System.Drawing.Point(100, 125);
            this.cmbywbm.Name = "cmbywbm";
            this.cmbywbm.Size = new System.Drawing.Size(160, 20);
            this.cmbywbm.TabIndex = 5;
            // 
            // cmbjbr
            // 
            this.cmbjbr.Location = new System.Drawing.Point(100, 160);
            this.cmbjbr.Name = "cmbjbr";
            this.cmbjbr.Size = new System.Drawing.Size(160, 20);
            this.cmbjbr.TabIndex = 6;
            // 
            // txtsm
            // 
            this.txtsm.Location = new System.Drawing.Point(100, 195);
            this.txtsm.Name = "txtsm";
            this.txtsm.Size = new System.Drawing.Size(260, 21);
            this.txtsm.TabIndex = 7;
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(100, 228);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 24);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "出纳确认";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(100, 260);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "保 存";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(200, 260);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "取 消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // SRDKD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "收入单";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmblx);
            this.Controls.Add(this.cmbwldw);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.txtje);
            this.Controls.Add(this.cmbywbm);
            this.Controls.Add(this.cmbjbr);
            this.Controls.Add(this.txtsm);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "SRDKD";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SRDKD_FormClosed);
            this.Load += new System.EventHandler(this.SRDKD_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
