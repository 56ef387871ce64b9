namespace CRM_Winform.JLCX
{
    partial class CXZKK
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
            this.myFlexCell1 = new MyFlexCell();
            this.SuspendLayout();
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Location = new System.Drawing.Point(0, 0);
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Size = new System.Drawing.Size(744, 441);
            this.myFlexCell1.TabIndex = 1;
            // 
            // CXZKK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 441);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "返修折款";
            this.Controls.Add(this.myFlexCell1);
            this.Name = "CXZKK";
            this.Load += new System.EventHandler(this.CXZKK_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
