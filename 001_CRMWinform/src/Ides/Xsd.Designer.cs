namespace CRM_Winform.Ides
{
    partial class Xsd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private grproLib.GRDesigner designer1;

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
            this.designer1 = new grproLib.GRDesigner();
            this.SuspendLayout();
            // 
            // designer1
            // 
            this.designer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designer1.Location = new System.Drawing.Point(0, 0);
            this.designer1.Name = "designer1";
            this.designer1.Size = new System.Drawing.Size(784, 521);
            this.designer1.TabIndex = 0;
            // 
            // Xsd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 521);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "报表设计";
            this.Controls.Add(this.designer1);
            this.Name = "Xsd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Xsd_FormClosing);
            this.Load += new System.EventHandler(this.Xsd_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
