using Common;
using CRM_Winform;
using MyExpand;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace M_RENDAVAN
{
	public partial class SRTJ_ABM : Form
	{
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRTJ_ABM));
            this.myFlexCell1 = new MyFlexCell();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnCX = new System.Windows.Forms.Button();
            this.cmbBM = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dtJZ = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtKS = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = ((short)(24));
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Left;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 58);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new System.Windows.Forms.Padding(4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(341, 656);
            this.myFlexCell1.TabIndex = 150;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.btnCX);
            this.panel1.Controls.Add(this.cmbBM);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.dtJZ);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.dtKS);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1497, 58);
            this.panel1.TabIndex = 149;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(956, 20);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(119, 19);
            this.checkBox1.TabIndex = 57;
            this.checkBox1.Text = "包含间接费用";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnCX
            // 
            this.btnCX.BackColor = System.Drawing.Color.White;
            this.btnCX.Image = ((System.Drawing.Image)(resources.GetObject("btnCX.Image")));
            this.btnCX.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCX.Location = new System.Drawing.Point(789, 11);
            this.btnCX.Margin = new System.Windows.Forms.Padding(4);
            this.btnCX.Name = "btnCX";
            this.btnCX.Size = new System.Drawing.Size(120, 38);
            this.btnCX.TabIndex = 56;
            this.btnCX.Text = "   查 询";
            this.btnCX.UseVisualStyleBackColor = false;
            this.btnCX.Click += new System.EventHandler(this.btnCX_Click);
            // 
            // cmbBM
            // 
            this.cmbBM.FormattingEnabled = true;
            this.cmbBM.Location = new System.Drawing.Point(601, 18);
            this.cmbBM.Margin = new System.Windows.Forms.Padding(4);
            this.cmbBM.Name = "cmbBM";
            this.cmbBM.Size = new System.Drawing.Size(173, 23);
            this.cmbBM.TabIndex = 41;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(517, 22);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 15);
            this.label12.TabIndex = 39;
            this.label12.Text = "部门名称";
            // 
            // dtJZ
            // 
            this.dtJZ.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtJZ.Location = new System.Drawing.Point(340, 18);
            this.dtJZ.Margin = new System.Windows.Forms.Padding(4);
            this.dtJZ.Name = "dtJZ";
            this.dtJZ.Size = new System.Drawing.Size(163, 25);
            this.dtJZ.TabIndex = 30;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(304, 22);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 15);
            this.label8.TabIndex = 29;
            this.label8.Text = "至";
            // 
            // dtKS
            // 
            this.dtKS.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtKS.Location = new System.Drawing.Point(115, 18);
            this.dtKS.Margin = new System.Windows.Forms.Padding(4);
            this.dtKS.Name = "dtKS";
            this.dtKS.Size = new System.Drawing.Size(175, 25);
            this.dtKS.TabIndex = 28;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 22);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 15);
            this.label7.TabIndex = 27;
            this.label7.Text = "日 期：";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Image = global::Look.Resource.Excel;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(1083, 11);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(113, 38);
            this.button3.TabIndex = 197;
            this.button3.Text = "   导 出";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // SRTJ_ABM
            // 
            this.AcceptButton = this.btnCX;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1497, 714);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SRTJ_ABM";
            this.Text = "SRTJ_ABM";
            this.Load += new System.EventHandler(this.SRTJ_ABM_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}

		private MyFlexCell myFlexCell1;

		private Panel panel1;

		private CheckBox checkBox1;

		private Button btnCX;

		private ComboBox cmbBM;

		private Label label12;

		private DateTimePicker dtJZ;

		private Label label8;

		private DateTimePicker dtKS;

		private Label label7;

		private Button button3;
	}
}
