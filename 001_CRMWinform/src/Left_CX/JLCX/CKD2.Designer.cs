namespace CRM_Winform.Left_CX.JLCX
{
    partial class CKD2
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
            this.labHead.Size = new System.Drawing.Size(744, 60);
            this.labHead.TabIndex = 0;
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Location = new System.Drawing.Point(0, 60);
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Size = new System.Drawing.Size(744, 361);
            this.myFlexCell1.TabIndex = 1;
            // 
            // CKD2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 421);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "出库单";
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.labHead);
            this.Name = "CKD2";
            this.Load += new System.EventHandler(this.CKD2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
