namespace CRM_Winform.JRYW
{
    partial class ZJHKD
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyFlexCell myFlexCell1;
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
            this.myFlexCell1 = new MyFlexCell();
            this.btnok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Location = new System.Drawing.Point(0, 0);
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Size = new System.Drawing.Size(744, 358);
            this.myFlexCell1.TabIndex = 1;
            // 
            // btnok
            // 
            this.btnok.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnok.Location = new System.Drawing.Point(0, 358);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(704, 23);
            this.btnok.TabIndex = 2;
            this.btnok.Text = "转进货";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // ZJHKD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 381);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "借入转进货";
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.btnok);
            this.Name = "ZJHKD";
            this.Load += new System.EventHandler(this.ZJHKD_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
