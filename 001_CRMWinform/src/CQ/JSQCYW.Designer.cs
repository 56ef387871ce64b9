using FlexCell;
using Grid = FlexCell.Grid;

namespace CRM_Winform.CQ
{
	partial class JSQCYW
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cbx6 = new System.Windows.Forms.GroupBox();
			this.RqZj = new System.Windows.Forms.TextBox();
			this.QcZj = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Nyf = new System.Windows.Forms.TextBox();
			this.RqYf = new System.Windows.Forms.TextBox();
			this.QcYf = new System.Windows.Forms.CheckBox();
			this.Nys = new System.Windows.Forms.TextBox();
			this.RqYs = new System.Windows.Forms.TextBox();
			this.QcYs = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RqCb = new System.Windows.Forms.TextBox();
			this.QcCb = new System.Windows.Forms.CheckBox();
			this.RqJc = new System.Windows.Forms.TextBox();
			this.QcJc = new System.Windows.Forms.CheckBox();
			this.RqKc = new System.Windows.Forms.TextBox();
			this.QcKc = new System.Windows.Forms.CheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.qcfk = new System.Windows.Forms.CheckBox();
			this.myFlexCell1 = new global::MyFlexCell();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.cbx6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(902, 55);
			this.panel1.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(16, 15);
			this.button1.Margin = new System.Windows.Forms.Padding(4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(149, 29);
			this.button1.TabIndex = 0;
			this.button1.Text = "结束期初业务";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.cbx6);
			this.panel2.Controls.Add(this.groupBox2);
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 55);
			this.panel2.Margin = new System.Windows.Forms.Padding(4);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(445, 555);
			this.panel2.TabIndex = 1;
			// 
			// cbx6
			// 
			this.cbx6.Controls.Add(this.panel6);
			this.cbx6.Location = new System.Drawing.Point(29, 295);
			this.cbx6.Margin = new System.Windows.Forms.Padding(4);
			this.cbx6.Name = "cbx6";
			this.cbx6.Padding = new System.Windows.Forms.Padding(4);
			this.cbx6.Size = new System.Drawing.Size(392, 59);
			this.cbx6.TabIndex = 2;
			this.cbx6.TabStop = false;
			this.cbx6.Text = "解除资金帐";
			// 
			// RqZj
			// 
			this.RqZj.Location = new System.Drawing.Point(132, 2);
			this.RqZj.Margin = new System.Windows.Forms.Padding(4);
			this.RqZj.Name = "RqZj";
			this.RqZj.Size = new System.Drawing.Size(183, 25);
			this.RqZj.TabIndex = 8;
			// 
			// QcZj
			// 
			this.QcZj.AutoSize = true;
			this.QcZj.Location = new System.Drawing.Point(13, 5);
			this.QcZj.Margin = new System.Windows.Forms.Padding(4);
			this.QcZj.Name = "QcZj";
			this.QcZj.Size = new System.Drawing.Size(89, 19);
			this.QcZj.TabIndex = 7;
			this.QcZj.Text = "资金建账";
			this.QcZj.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel5);
			this.groupBox2.Location = new System.Drawing.Point(29, 182);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox2.Size = new System.Drawing.Size(392, 101);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "往来建账";
			// 
			// Nyf
			// 
			this.Nyf.Location = new System.Drawing.Point(326, 36);
			this.Nyf.Margin = new System.Windows.Forms.Padding(4);
			this.Nyf.Name = "Nyf";
			this.Nyf.Size = new System.Drawing.Size(44, 25);
			this.Nyf.TabIndex = 7;
			// 
			// RqYf
			// 
			this.RqYf.Location = new System.Drawing.Point(127, 37);
			this.RqYf.Margin = new System.Windows.Forms.Padding(4);
			this.RqYf.Name = "RqYf";
			this.RqYf.Size = new System.Drawing.Size(183, 25);
			this.RqYf.TabIndex = 6;
			// 
			// QcYf
			// 
			this.QcYf.AutoSize = true;
			this.QcYf.Location = new System.Drawing.Point(8, 39);
			this.QcYf.Margin = new System.Windows.Forms.Padding(4);
			this.QcYf.Name = "QcYf";
			this.QcYf.Size = new System.Drawing.Size(104, 19);
			this.QcYf.TabIndex = 5;
			this.QcYf.Text = "应付款建账";
			this.QcYf.UseVisualStyleBackColor = true;
			// 
			// Nys
			// 
			this.Nys.Location = new System.Drawing.Point(326, 2);
			this.Nys.Margin = new System.Windows.Forms.Padding(4);
			this.Nys.Name = "Nys";
			this.Nys.Size = new System.Drawing.Size(44, 25);
			this.Nys.TabIndex = 4;
			// 
			// RqYs
			// 
			this.RqYs.Location = new System.Drawing.Point(127, 3);
			this.RqYs.Margin = new System.Windows.Forms.Padding(4);
			this.RqYs.Name = "RqYs";
			this.RqYs.Size = new System.Drawing.Size(183, 25);
			this.RqYs.TabIndex = 3;
			// 
			// QcYs
			// 
			this.QcYs.AutoSize = true;
			this.QcYs.Location = new System.Drawing.Point(8, 6);
			this.QcYs.Margin = new System.Windows.Forms.Padding(4);
			this.QcYs.Name = "QcYs";
			this.QcYs.Size = new System.Drawing.Size(104, 19);
			this.QcYs.TabIndex = 2;
			this.QcYs.Text = "因收款建账";
			this.QcYs.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Location = new System.Drawing.Point(29, 19);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(392, 156);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "库存商品建账";
			// 
			// RqCb
			// 
			this.RqCb.Location = new System.Drawing.Point(143, 76);
			this.RqCb.Margin = new System.Windows.Forms.Padding(4);
			this.RqCb.Name = "RqCb";
			this.RqCb.Size = new System.Drawing.Size(183, 25);
			this.RqCb.TabIndex = 5;
			// 
			// QcCb
			// 
			this.QcCb.AutoSize = true;
			this.QcCb.Location = new System.Drawing.Point(13, 78);
			this.QcCb.Margin = new System.Windows.Forms.Padding(4);
			this.QcCb.Name = "QcCb";
			this.QcCb.Size = new System.Drawing.Size(119, 19);
			this.QcCb.TabIndex = 4;
			this.QcCb.Text = "商品成本建账";
			this.QcCb.UseVisualStyleBackColor = true;
			// 
			// RqJc
			// 
			this.RqJc.Location = new System.Drawing.Point(143, 42);
			this.RqJc.Margin = new System.Windows.Forms.Padding(4);
			this.RqJc.Name = "RqJc";
			this.RqJc.Size = new System.Drawing.Size(183, 25);
			this.RqJc.TabIndex = 3;
			// 
			// QcJc
			// 
			this.QcJc.AutoSize = true;
			this.QcJc.Location = new System.Drawing.Point(13, 44);
			this.QcJc.Margin = new System.Windows.Forms.Padding(4);
			this.QcJc.Name = "QcJc";
			this.QcJc.Size = new System.Drawing.Size(119, 19);
			this.QcJc.TabIndex = 2;
			this.QcJc.Text = "借出商品建账";
			this.QcJc.UseVisualStyleBackColor = true;
			// 
			// RqKc
			// 
			this.RqKc.Location = new System.Drawing.Point(143, 8);
			this.RqKc.Margin = new System.Windows.Forms.Padding(4);
			this.RqKc.Name = "RqKc";
			this.RqKc.Size = new System.Drawing.Size(183, 25);
			this.RqKc.TabIndex = 1;
			// 
			// QcKc
			// 
			this.QcKc.AutoSize = true;
			this.QcKc.Location = new System.Drawing.Point(13, 10);
			this.QcKc.Margin = new System.Windows.Forms.Padding(4);
			this.QcKc.Name = "QcKc";
			this.QcKc.Size = new System.Drawing.Size(119, 19);
			this.QcKc.TabIndex = 0;
			this.QcKc.Text = "总店库存建账";
			this.QcKc.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.qcfk);
			this.panel3.Controls.Add(this.myFlexCell1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(445, 55);
			this.panel3.Margin = new System.Windows.Forms.Padding(4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(457, 555);
			this.panel3.TabIndex = 2;
			// 
			// qcfk
			// 
			this.qcfk.AutoSize = true;
			this.qcfk.Location = new System.Drawing.Point(8, 19);
			this.qcfk.Margin = new System.Windows.Forms.Padding(4);
			this.qcfk.Name = "qcfk";
			this.qcfk.Size = new System.Drawing.Size(89, 19);
			this.qcfk.TabIndex = 1;
			this.qcfk.Text = "分库建账";
			this.qcfk.UseVisualStyleBackColor = true;
			// 
			// myFlexCell1
			// 
			this.myFlexCell1.AllowUserSort = true;
			this.myFlexCell1.CheckedImage = null;
			this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
			this.myFlexCell1.DefaultRowHeight = ((short)(24));
			this.myFlexCell1.DisplayRowNumber = true;
			this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.myFlexCell1.LockTop = 1;
			this.myFlexCell1.Location = new System.Drawing.Point(0, 51);
			this.myFlexCell1.Margin = new System.Windows.Forms.Padding(4);
			this.myFlexCell1.MyCke = false;
			this.myFlexCell1.MyShowCol = null;
			this.myFlexCell1.MySql = null;
			this.myFlexCell1.Name = "myFlexCell1";
			this.myFlexCell1.Rows = 1;
			this.myFlexCell1.Size = new System.Drawing.Size(457, 504);
			this.myFlexCell1.TabIndex = 0;
			this.myFlexCell1.UncheckedImage = null;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.RqCb);
			this.panel4.Controls.Add(this.QcCb);
			this.panel4.Controls.Add(this.RqJc);
			this.panel4.Controls.Add(this.QcJc);
			this.panel4.Controls.Add(this.RqKc);
			this.panel4.Controls.Add(this.QcKc);
			this.panel4.Location = new System.Drawing.Point(4, 22);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(355, 115);
			this.panel4.TabIndex = 6;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.Nyf);
			this.panel5.Controls.Add(this.RqYf);
			this.panel5.Controls.Add(this.QcYf);
			this.panel5.Controls.Add(this.Nys);
			this.panel5.Controls.Add(this.RqYs);
			this.panel5.Controls.Add(this.QcYs);
			this.panel5.Location = new System.Drawing.Point(9, 22);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(382, 72);
			this.panel5.TabIndex = 8;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.RqZj);
			this.panel6.Controls.Add(this.QcZj);
			this.panel6.Location = new System.Drawing.Point(4, 22);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(343, 30);
			this.panel6.TabIndex = 9;
			// 
			// JSQCYW
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(902, 610);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "JSQCYW";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "期初业务结束";
			this.Load += new System.EventHandler(this.JSQCYW_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.cbx6.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox cbx6;
		private MyFlexCell myFlexCell1;
		private System.Windows.Forms.TextBox RqKc;
		private System.Windows.Forms.CheckBox QcKc;
		private System.Windows.Forms.TextBox RqCb;
		private System.Windows.Forms.CheckBox QcCb;
		private System.Windows.Forms.TextBox RqJc;
		private System.Windows.Forms.CheckBox QcJc;
		private System.Windows.Forms.TextBox RqYs;
		private System.Windows.Forms.CheckBox QcYs;
		private System.Windows.Forms.TextBox Nys;
		private System.Windows.Forms.TextBox Nyf;
		private System.Windows.Forms.TextBox RqYf;
		private System.Windows.Forms.CheckBox QcYf;
		private System.Windows.Forms.TextBox RqZj;
		private System.Windows.Forms.CheckBox QcZj;
		private System.Windows.Forms.CheckBox qcfk;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
	}
}
