using System.ComponentModel;
using System.Windows.Forms;
using MyUp;

namespace CRM_Winform.Left_CX.JLCX._07_JSKH
{
    partial class BMJSYJLR
    {
        private IContainer components = null;

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myFlexCell2 = new MyFlexCell();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.btncx = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbbm = new System.Windows.Forms.ComboBox();
            this.dtd = new System.Windows.Forms.DateTimePicker();
            this.dtrqc = new System.Windows.Forms.DateTimePicker();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myFlexCell2
            // 
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.AutoUpdate = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell2.DefaultRowHeight = ((short)(24));
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell2.Location = new System.Drawing.Point(0, 49);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.MianCol = null;
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new System.Drawing.Size(1154, 553);
            this.myFlexCell2.TabIndex = 158;
            this.myFlexCell2.UncheckedImage = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.btncx);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbbm);
            this.panel1.Controls.Add(this.dtd);
            this.panel1.Controls.Add(this.dtrqc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1154, 49);
            this.panel1.TabIndex = 157;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Image = CRM_Winform.Properties.Resources.Excel;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(583, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(85, 30);
            this.button3.TabIndex = 196;
            this.button3.Text = "   导 出";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btncx
            // 
            this.btncx.BackColor = System.Drawing.Color.White;
            this.btncx.Location = new System.Drawing.Point(495, 8);
            this.btncx.Name = "btncx";
            this.btncx.Size = new System.Drawing.Size(75, 30);
            this.btncx.TabIndex = 76;
            this.btncx.Text = "查询";
            this.btncx.UseVisualStyleBackColor = false;
            this.btncx.Click += new System.EventHandler(this.btncx_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(164, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 74;
            this.label7.Text = "到";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(292, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 71;
            this.label4.Text = "销售部门";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 69;
            this.label1.Text = "日期从";
            // 
            // cmbbm
            // 
            this.cmbbm.FormattingEnabled = true;
            this.cmbbm.Location = new System.Drawing.Point(349, 14);
            this.cmbbm.Name = "cmbbm";
            this.cmbbm.Size = new System.Drawing.Size(121, 20);
            this.cmbbm.TabIndex = 65;
            // 
            // dtd
            // 
            this.dtd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtd.Location = new System.Drawing.Point(184, 14);
            this.dtd.Name = "dtd";
            this.dtd.Size = new System.Drawing.Size(103, 21);
            this.dtd.TabIndex = 62;
            // 
            // dtrqc
            // 
            this.dtrqc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtrqc.Location = new System.Drawing.Point(56, 14);
            this.dtrqc.Name = "dtrqc";
            this.dtrqc.Size = new System.Drawing.Size(104, 21);
            this.dtrqc.TabIndex = 61;
            // 
            // BMJSYJLR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1154, 602);
            this.Controls.Add(this.myFlexCell2);
            this.Controls.Add(this.panel1);
            this.Name = "BMJSYJLR";
            this.Text = "BMJSYJLR";
            this.Load += new System.EventHandler(this.BMJSYJLR_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MyFlexCell myFlexCell2;
        private Panel panel1;
        private Button button3;
        private Button btncx;
        private Label label7;
        private Label label4;
        private Label label1;
        private ComboBox cmbbm;
        private DateTimePicker dtd;
        private DateTimePicker dtrqc;

    }
}
