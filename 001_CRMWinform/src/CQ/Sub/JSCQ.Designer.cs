namespace CRM_Winform.CQ.Sub
{
    partial class JSCQ
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtrq;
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
            this.label1 = new System.Windows.Forms.Label();
            this.dtrq = new System.Windows.Forms.DateTimePicker();
            this.btnok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "期初截止日期";
            // 
            // dtrq
            // 
            this.dtrq.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtrq.Location = new System.Drawing.Point(120, 20);
            this.dtrq.Name = "dtrq";
            this.dtrq.Size = new System.Drawing.Size(150, 21);
            this.dtrq.TabIndex = 1;
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(120, 60);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(100, 23);
            this.btnok.TabIndex = 2;
            this.btnok.Text = "结束期初";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // JSCQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 105);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "结束期初业务";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtrq);
            this.Controls.Add(this.btnok);
            this.Name = "JSCQ";
            this.Load += new System.EventHandler(this.JSCQ_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
