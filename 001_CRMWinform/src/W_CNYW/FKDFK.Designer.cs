namespace CRM_Winform.W_CNYW
{
    partial class FKDFK
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labDw;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtje;
        private System.Windows.Forms.ComboBox cmbfs;
        private System.Windows.Forms.ComboBox cmbbank;
        private System.Windows.Forms.TextBox txtsm;
        private System.Windows.Forms.Button btnok;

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
            this.labDw = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtje = new System.Windows.Forms.TextBox();
            this.cmbfs = new System.Windows.Forms.ComboBox();
            this.cmbbank = new System.Windows.Forms.ComboBox();
            this.txtsm = new System.Windows.Forms.TextBox();
            this.btnok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labDw
            // 
            this.labDw.AutoSize = true;
            this.labDw.Location = new System.Drawing.Point(20, 20);
            this.labDw.Name = "labDw";
            this.labDw.Size = new System.Drawing.Size(65, 12);
            this.labDw.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "付款金额";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "付款方式";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "付款账户";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "说明";
            // 
            // txtje
            // 
            this.txtje.Location = new System.Drawing.Point(100, 55);
            this.txtje.Name = "txtje";
            this.txtje.Size = new System.Drawing.Size(160, 21);
            this.txtje.TabIndex = 1;
            // 
            // cmbfs
            // 
            this.cmbfs.Location = new System.Drawing.Point(100, 90);
            this.cmbfs.Name = "cmbfs";
            this.cmbfs.Size = new System.Drawing.Size(160, 20);
            this.cmbfs.TabIndex = 2;
            // 
            // cmbbank
            // 
            this.cmbbank.Location = new System.Drawing.Point(100, 125);
            this.cmbbank.Name = "cmbbank";
            this.cmbbank.Size = new System.Drawing.Size(160, 20);
            this.cmbbank.TabIndex = 3;
            // 
            // txtsm
            // 
            this.txtsm.Location = new System.Drawing.Point(100, 160);
            this.txtsm.Name = "txtsm";
            this.txtsm.Size = new System.Drawing.Size(260, 21);
            this.txtsm.TabIndex = 4;
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(100, 200);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.TabIndex = 5;
            this.btnok.Text = "保 存";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // FKDFK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 245);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "付款单";
            this.Controls.Add(this.labDw);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtje);
            this.Controls.Add(this.cmbfs);
            this.Controls.Add(this.cmbbank);
            this.Controls.Add(this.txtsm);
            this.Controls.Add(this.btnok);
            this.Name = "FKDFK";
            this.Load += new System.EventHandler(this.FKDFK_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
