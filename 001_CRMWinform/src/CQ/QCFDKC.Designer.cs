namespace CRM_Winform.CQ
{
    partial class QCFDKC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QCFDKC));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labc = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.cmbkf = new System.Windows.Forms.ComboBox();
            this.button7 = new System.Windows.Forms.Button();
            this.cmbspxh = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbspbm = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbspxl = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbsppp = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbsplx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtdm = new System.Windows.Forms.TextBox();
            this.btnLX = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labc);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cmbkf);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.cmbspxh);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbspbm);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbspxl);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbsppp);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbsplx);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtdm);
            this.panel1.Controls.Add(this.btnLX);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(964, 89);
            this.panel1.TabIndex = 0;
            // 
            // labc
            // 
            this.labc.AutoSize = true;
            this.labc.Location = new System.Drawing.Point(125, 40);
            this.labc.Name = "labc";
            this.labc.Size = new System.Drawing.Size(0, 12);
            this.labc.TabIndex = 56;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(588, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(132, 16);
            this.checkBox1.TabIndex = 53;
            this.checkBox1.Text = "只显示有库存的商品";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label7.Location = new System.Drawing.Point(21, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 14);
            this.label7.TabIndex = 52;
            this.label7.Text = "库房";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(22, 31);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 31);
            this.button1.TabIndex = 51;
            this.button1.Text = "设定库房";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbkf
            // 
            this.cmbkf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbkf.FormattingEnabled = true;
            this.cmbkf.Location = new System.Drawing.Point(62, 8);
            this.cmbkf.Name = "cmbkf";
            this.cmbkf.Size = new System.Drawing.Size(97, 20);
            this.cmbkf.TabIndex = 50;
            this.cmbkf.DropDown += new System.EventHandler(this.cmbkf_DropDown);
            this.cmbkf.SelectedIndexChanged += new System.EventHandler(this.cmbkf_SelectedIndexChanged);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.White;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button7.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button7.Image = ((System.Drawing.Image)(resources.GetObject("button7.Image")));
            this.button7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button7.Location = new System.Drawing.Point(588, 38);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(100, 44);
            this.button7.TabIndex = 49;
            this.button7.Text = "    查 询";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // cmbspxh
            // 
            this.cmbspxh.BackColor = System.Drawing.Color.White;
            this.cmbspxh.FormattingEnabled = true;
            this.cmbspxh.Location = new System.Drawing.Point(448, 60);
            this.cmbspxh.Name = "cmbspxh";
            this.cmbspxh.Size = new System.Drawing.Size(134, 20);
            this.cmbspxh.TabIndex = 48;
            this.cmbspxh.DropDown += new System.EventHandler(this.cmbspxh_DropDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(380, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 47;
            this.label5.Text = "商品型号";
            // 
            // cmbspbm
            // 
            this.cmbspbm.BackColor = System.Drawing.Color.White;
            this.cmbspbm.FormattingEnabled = true;
            this.cmbspbm.Location = new System.Drawing.Point(232, 60);
            this.cmbspbm.Name = "cmbspbm";
            this.cmbspbm.Size = new System.Drawing.Size(134, 20);
            this.cmbspbm.TabIndex = 46;
            this.cmbspbm.DropDown += new System.EventHandler(this.cmbspbm_DropDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(165, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 45;
            this.label6.Text = "商品编码";
            // 
            // cmbspxl
            // 
            this.cmbspxl.BackColor = System.Drawing.Color.White;
            this.cmbspxl.FormattingEnabled = true;
            this.cmbspxl.Location = new System.Drawing.Point(448, 35);
            this.cmbspxl.Name = "cmbspxl";
            this.cmbspxl.Size = new System.Drawing.Size(134, 20);
            this.cmbspxl.TabIndex = 44;
            this.cmbspxl.DropDown += new System.EventHandler(this.cmbspxl_DropDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(380, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 43;
            this.label4.Text = "商品系类";
            // 
            // cmbsppp
            // 
            this.cmbsppp.BackColor = System.Drawing.Color.White;
            this.cmbsppp.FormattingEnabled = true;
            this.cmbsppp.Location = new System.Drawing.Point(232, 35);
            this.cmbsppp.Name = "cmbsppp";
            this.cmbsppp.Size = new System.Drawing.Size(134, 20);
            this.cmbsppp.TabIndex = 42;
            this.cmbsppp.DropDown += new System.EventHandler(this.cmbsppp_DropDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(165, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 41;
            this.label3.Text = "商品品牌";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(380, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 40;
            this.label2.Text = "商品类型";
            // 
            // cmbsplx
            // 
            this.cmbsplx.BackColor = System.Drawing.Color.White;
            this.cmbsplx.FormattingEnabled = true;
            this.cmbsplx.Location = new System.Drawing.Point(448, 8);
            this.cmbsplx.Name = "cmbsplx";
            this.cmbsplx.Size = new System.Drawing.Size(134, 20);
            this.cmbsplx.TabIndex = 39;
            this.cmbsplx.DropDown += new System.EventHandler(this.cmbsplx_DropDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(186, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 38;
            this.label1.Text = "简 拼";
            // 
            // txtdm
            // 
            this.txtdm.BackColor = System.Drawing.Color.White;
            this.txtdm.Location = new System.Drawing.Point(232, 8);
            this.txtdm.Name = "txtdm";
            this.txtdm.Size = new System.Drawing.Size(100, 21);
            this.txtdm.TabIndex = 37;
            // 
            // btnLX
            // 
            this.btnLX.Location = new System.Drawing.Point(331, 7);
            this.btnLX.Name = "btnLX";
            this.btnLX.Size = new System.Drawing.Size(35, 22);
            this.btnLX.TabIndex = 36;
            this.btnLX.Text = "→";
            this.btnLX.UseVisualStyleBackColor = true;
            this.btnLX.Click += new System.EventHandler(this.btnLX_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myFlexCell1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 89);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(964, 413);
            this.panel2.TabIndex = 1;
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = ((short)(24));
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 0);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(964, 413);
            this.myFlexCell1.TabIndex = 0;
            this.myFlexCell1.UncheckedImage = null;
            this.myFlexCell1.RowChange += new System.EventHandler<RowCell>(this.myFlexCell1_RowChange);
            // 
            // QCFDKC
            // 
            this.AcceptButton = this.button7;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 502);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "QCFDKC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "期初分店库存";
            this.Load += new System.EventHandler(this.QCFDKC_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private MyFlexCell myFlexCell1;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ComboBox cmbspxh;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbspbm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbspxl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbsppp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbsplx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtdm;
        private System.Windows.Forms.Button btnLX;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cmbkf;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label labc;
    }
}
