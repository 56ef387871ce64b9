namespace CRM_Winform.W_CNYW
{
    partial class FKJSDRR
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyFlexCell myFlexCell1;
        private System.Windows.Forms.Button btnjs;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查询单据ToolStripMenuItem;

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
            this.components = new System.ComponentModel.Container();
            this.myFlexCell1 = new MyFlexCell();
            this.btnjs = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查询单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.ContextMenuStrip = this.contextMenuStrip1;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Location = new System.Drawing.Point(0, 0);
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Size = new System.Drawing.Size(684, 358);
            this.myFlexCell1.TabIndex = 0;
            // 
            // btnjs
            // 
            this.btnjs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnjs.Location = new System.Drawing.Point(0, 358);
            this.btnjs.Name = "btnjs";
            this.btnjs.Size = new System.Drawing.Size(684, 23);
            this.btnjs.TabIndex = 1;
            this.btnjs.Text = "结 算";
            this.btnjs.Click += new System.EventHandler(this.btnjs_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查询单据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 查询单据ToolStripMenuItem
            // 
            this.查询单据ToolStripMenuItem.Name = "查询单据ToolStripMenuItem";
            this.查询单据ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.查询单据ToolStripMenuItem.Text = "查询单据";
            this.查询单据ToolStripMenuItem.Click += new System.EventHandler(this.查询单据ToolStripMenuItem_Click);
            // 
            // FKJSDRR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 381);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.btnjs);
            this.Name = "FKJSDRR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "付款结算";
            this.Load += new System.EventHandler(this.FKJSDRR_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
