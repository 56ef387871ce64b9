namespace CRM_Winform.Common
{
    partial class JHD
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labHead;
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
            this.labHead = new System.Windows.Forms.Label();
            this.myFlexCell1 = new MyFlexCell();
            this.SuspendLayout();
            // 
            // labHead
            // 
            this.labHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.labHead.Location = new System.Drawing.Point(0, 0);
            this.labHead.Name = "labHead";
            this.labHead.Padding = new System.Windows.Forms.Padding(8);
            this.labHead.Size = new System.Drawing.Size(744, 50);
            this.labHead.TabIndex = 0;
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Location = new System.Drawing.Point(0, 50);
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Size = new System.Drawing.Size(744, 331);
            this.myFlexCell1.TabIndex = 1;
            // 
            // JHD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 381);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "进货订单";
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.labHead);
            this.Name = "JHD";
            this.Load += new System.EventHandler(this.JHD_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
