/*
 * Shows one loan-out document read-only: a header of text boxes and a grid of its item lines. The
 * caller sets bh before the form loads. On Load the grid's columns and footer totals are set up
 * first, and then databin runs the queries. If bh is empty, databin shows a message and closes the
 * form.
 */
namespace CRM_Winform.Common.CX {
    using CRM_Winform.Common.CZ;
    using CRM_Winform.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 借出单查询窗体
    /// </summary>
    public class JCD_CX : Form {
        private IContainer components;
        private Panel panel2;
        private MyFlexCell myFlexCell1;
        private Panel panel1;
        private Label label5;
        private TextBox txtkf;
        private Label label2;
        private TextBox txtrq;
        private Button button3;
        private Label label20;
        private TextBox txtsm;
        private Label label18;
        private TextBox txtjsr;
        private Label label13;
        private TextBox txtSysEmp;
        private TextBox txtwldw;
        private Label label8;
        private Label label4;
        private Label label1;
        private TextBox txtrqb;
        private TextBox txtbh;
        private Label label3;
        private TextBox txtlx;
        /// <summary>
        /// Document number used in both queries; if it is still empty at load, the form closes
        /// without querying.
        /// </summary>
        public string bh = "";

        public JCD_CX() {
            this.InitializeComponent();
        }

        private void databin() {
            // Only the empty string is caught here; null goes to the else branch, where ?? turns
            // it into "".
            if (this.bh == "") {
                MyMessageBox.Show("未找到该单据");
                this.Close();
            }
            else {
                // Doubles each single quote so the value stays inside the quoted parameter literal
                // of the sp_executesql batch, e.g. A'1 becomes A''1.
                string safeBh = (this.bh ?? "").Replace("'", "''");
                // The first returned row is handed to DataBin.BinTableText, which receives panel1
                // and the row.
                SQLHelp.QueryExecRow(string.Format("\r\n\r\nexec sp_executesql N'Select *\r\nfrom VD_JcdT\r\nwhere BH = @P1\r\n\r\n',N'@P1 varchar(10)','{0}'\r\n", safeBh), new ExecDataRow((a) => DataBin.BinTableText(this.panel1, a)));
                // Item lines use the same number, ordered by Num and then ED.
                this.myFlexCell1.MySql = string.Format("\r\nexec sp_executesql N'Select *\r\nFrom VD_JcdB\r\nWhere BH = @P1\r\nOrder By Num, ED\r\n \r\n',N'@P1 varchar(10)','{0}'\r\n", safeBh);
            }
        }

        private void JCD_CX_Load(object sender, EventArgs e) {
            Expand.AttributeS(this.myFlexCell1);
            this.myFlexCell1.Locked = true;
            this.myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            this.myFlexCell1.MyShowCol = new FlexCol[] { new FlexCol() {
                Name = "商品编码",
                Field = "cpbh",
                Width = 90
            }, new FlexCol() {
                Name = "商品名称",
                Field = "cpmc",
                Width = 250
            }, new FlexCol() {
                Name = "单位",
                Field = "jldw",
                Width = 55
            }, new FlexCol() {
                Name = "借出数",
                Field = "nc",
                Width = 55,
                Length = 0
            }, new FlexCol() {
                Name = "销售金额",
                Field = "jexs",
                Width = 0x6f
            } };
            // Footer totals count cpbh and sum the nc and jexs columns.
            this.myFlexCell1.CountMy(new ColCount[] { new ColCount() {
                Meth = Met.Count,
                Name = "cpbh"
            }, new ColCount() {
                Meth = Met.Sum,
                Name = "nc"
            }, new ColCount() {
                Meth = Met.Sum,
                Name = "jexs"
            } }, true);
            // Runs after the column and total setup above.
            this.databin();
        }

        private void button3_Click(object sender, EventArgs e) {
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is docked at the top with a height of 0x62 (98) pixels; panel2 fills the rest
        /// with the grid.
        /// </summary>
        private void InitializeComponent() {
            this.panel2 = new Panel();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1 = new Panel();
            this.label5 = new Label();
            this.txtkf = new TextBox();
            this.label2 = new Label();
            this.txtrq = new TextBox();
            this.button3 = new Button();
            this.label20 = new Label();
            this.txtsm = new TextBox();
            this.label18 = new Label();
            this.txtjsr = new TextBox();
            this.label13 = new Label();
            this.txtSysEmp = new TextBox();
            this.txtwldw = new TextBox();
            this.label8 = new Label();
            this.label4 = new Label();
            this.label1 = new Label();
            this.txtrqb = new TextBox();
            this.txtbh = new TextBox();
            this.label3 = new Label();
            this.txtlx = new TextBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel2.Controls.Add(this.myFlexCell1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0x62);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(760, 0x148);
            this.panel2.TabIndex = 0x4c;
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.AutoUpdate = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new Font("宋体", 9f);
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.myFlexCell1.GridColor = Color.FromArgb(0xc0, 0xc0, 0xc0);
            this.myFlexCell1.Location = new Point(0, 0);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new Size(760, 0x148);
            this.myFlexCell1.TabIndex = 0x4d;
            this.myFlexCell1.UncheckedImage = null;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtlx);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtkf);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtrq);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.txtsm);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txtjsr);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.txtSysEmp);
            this.panel1.Controls.Add(this.txtwldw);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtrqb);
            this.panel1.Controls.Add(this.txtbh);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(760, 0x62);
            this.panel1.TabIndex = 0x4a;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(190, 40);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x23, 12);
            this.label5.TabIndex = 0x4d;
            this.label5.Text = "库 房";
            this.txtkf.Location = new Point(0xe8, 0x24);
            this.txtkf.Name = "txtkf";
            this.txtkf.ReadOnly = true;
            this.txtkf.Size = new Size(0x63, 0x15);
            this.txtkf.TabIndex = 0x4c;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x155, 14);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x23, 12);
            this.label2.TabIndex = 0x49;
            this.label2.Text = "日 期";
            this.txtrq.Location = new Point(0x180, 10);
            this.txtrq.Name = "txtrq";
            this.txtrq.ReadOnly = true;
            this.txtrq.Size = new Size(100, 0x15);
            this.txtrq.TabIndex = 0x48;
            this.button3.BackColor = Color.White;
            this.button3.Cursor = Cursors.Hand;
            this.button3.Image = Resources.退出;
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(0x29b, 9);
            this.button3.Name = "button3";
            this.button3.Size = new Size(0x55, 30);
            this.button3.TabIndex = 0x3d;
            this.button3.Text = "   退 出";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.label20.AutoSize = true;
            this.label20.Location = new Point(0x29, 0x42);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x23, 12);
            this.label20.TabIndex = 40;
            this.label20.Text = "说 明";
            this.txtsm.Location = new Point(0x55, 0x3f);
            this.txtsm.Name = "txtsm";
            this.txtsm.ReadOnly = true;
            this.txtsm.Size = new Size(0x240, 0x15);
            this.txtsm.TabIndex = 0x27;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(0x155, 0x27);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x29, 12);
            this.label18.TabIndex = 0x24;
            this.label18.Text = "经手人";
            this.txtjsr.Location = new Point(0x180, 0x23);
            this.txtjsr.Name = "txtjsr";
            this.txtjsr.ReadOnly = true;
            this.txtjsr.Size = new Size(100, 0x15);
            this.txtjsr.TabIndex = 0x23;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x202, 0x27);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x29, 12);
            this.label13.TabIndex = 0x1a;
            this.label13.Text = "操作员";
            this.txtSysEmp.Location = new Point(0x231, 0x23);
            this.txtSysEmp.Name = "txtSysEmp";
            this.txtSysEmp.ReadOnly = true;
            this.txtSysEmp.Size = new Size(100, 0x15);
            this.txtSysEmp.TabIndex = 0x19;
            this.txtwldw.Location = new Point(0x55, 0x23);
            this.txtwldw.Name = "txtwldw";
            this.txtwldw.ReadOnly = true;
            this.txtwldw.Size = new Size(0x63, 0x15);
            this.txtwldw.TabIndex = 0x15;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x17, 40);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x35, 12);
            this.label8.TabIndex = 0x10;
            this.label8.Text = "往来单位";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(490, 14);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "预计还回期";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x29, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x23, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "编 号";
            this.txtrqb.Location = new Point(0x231, 11);
            this.txtrqb.Name = "txtrqb";
            this.txtrqb.ReadOnly = true;
            this.txtrqb.Size = new Size(100, 0x15);
            this.txtrqb.TabIndex = 4;
            this.txtbh.Location = new Point(0x55, 9);
            this.txtbh.Name = "txtbh";
            this.txtbh.ReadOnly = true;
            this.txtbh.Size = new Size(100, 0x15);
            this.txtbh.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xbf, 14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x23, 12);
            this.label3.TabIndex = 0x4f;
            this.label3.Text = "类 型";
            this.txtlx.Location = new Point(0xe8, 9);
            this.txtlx.Name = "txtlx";
            this.txtlx.ReadOnly = true;
            this.txtlx.Size = new Size(100, 0x15);
            this.txtlx.TabIndex = 0x4e;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(760, 0x1aa);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "JCD_CX";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "借出单查询";
            base.Load += new EventHandler(this.JCD_CX_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
