/*
 * A query form for one product's records. The user picks a product through the XZSP2 dialog, which
 * fills the code box, the name box and a read-only quantity box. Pressing query, or Enter, turns
 * the code and start date into SQL text for the MyFlexCell grid. The grid lists rows ordered by ED
 * and shows a count and column sums. The export button sends the grid to Excel.
 */
#nullable disable
namespace CRM_Winform.Left_CX.FXBX._05_FXLSZCX
{
    using CRM_Winform.Common;
    using CRM_Winform.Properties;
    using FlexCell;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class HuaiJLSZCX : Form
    {
        private IContainer components;
        private Button btnCX;
        private Button btnQC;
        private Button button1;
        private Button button2;
        private DateTimePicker dtks;
        private Label label1;
        private Label label14;
        private Label label2;
        private MyFlexCell myFlexCell1;
        private Panel panel1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox txtbh;

        public HuaiJLSZCX() => this.InitializeComponent();

        /// <summary>
        /// The code and date are placed, as returned by Expand.CSqlString, inside the quoted
        /// argument list of an sp_executesql call. Assigning MySql is the grid's only input here.
        /// </summary>
        private void databin() => this.myFlexCell1.MySql = string.Format("\r\nexec sp_executesql N'Select *\r\nFrom WlBad\r\nWhere CpBH = @P1\r\n  and Rq > @P2\r\nOrder by ED\r\n',N'@P1 varchar(20),@P2 datetime','{0}','{1}'\r\n\r\n", Expand.CSqlString(this.txtbh), Expand.CSqlString(this.dtks));

        private void HuaiJLSZCX_Load(object sender, EventArgs e)
        {
            Expand.MonthFirst(this.dtks);
            Expand.AttributeS(this.myFlexCell1);
            this.myFlexCell1.Locked = true;
            this.myFlexCell1.SelectionMode = SelectionModeEnum.ByRow;
            // These seven columns map display headers to result fields. The four quantity columns
            // set Length to 0, and the document number column is keyed with GroupSum.
            FlexCol[] flexColArray = new FlexCol[7]
            {
        new FlexCol() { Name = "日期", Field = "rq" },
        new FlexCol() { Name = "单据类型", Field = "lx" },
        new FlexCol() { Name = "单据编号", Field = "bh", Keytype = KeyType.GroupSum },
        new FlexCol() { Name = "期初数", Field = "nqc", Length = 0 },
        new FlexCol() { Name = "入库数", Field = "nr", Length = 0 },
        new FlexCol() { Name = "出库数", Field = "nc", Length = 0 },
        new FlexCol() { Name = "余数", Field = "ny", Length = 0 }
            };
            this.myFlexCell1.MyShowCol = flexColArray;
            // The summary counts rq and sums nr, nc, nqc and ny.
            this.myFlexCell1.CountMy(new ColCount[5]
            {
        new ColCount() { Meth = Met.Count, Name = "rq" },
        new ColCount() { Meth = Met.Sum, Name = "nr" },
        new ColCount() { Meth = Met.Sum, Name = "nc" },
        new ColCount() { Meth = Met.Sum, Name = "nqc" },
        new ColCount() { Meth = Met.Sum, Name = "ny" }
            }, true);
        }

        /// <summary>
        /// The dialog is shown modally. Its OnSelects callback gets the chosen name, code and row.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) => new XZSP2()
        {
            ALL = true,
            Sin = true,
            OnSelects = new Selects((string name, string code, DataRow row) =>
            {
                this.txtbh.Text = code;
                this.textBox3.Text = name;
                // The code is read from row["cpbh"], with single quotes doubled. The left join
                // still returns the product when VA_CpBx has no matching row.
                SQLHelp.QueryExecRow(string.Format("\r\n                    exec sp_executesql N'Select CpBm.CpBH, CpBm.Mc as CpMc, CpBx.NBad as N\r\n                    From Bas_CpBm as CpBm Left Outer Join\r\n                        VA_CpBx as CpBx on CpBm.CpBH = CpBx.CpBH\r\n                    Where CpBm.CpBH = @P1\r\n                    ',N'@P1 varchar(20)','{0}'\r\n                    ", Convert.ToString(row["cpbh"]).Replace("'", "''")), new ExecDataRow((DataRow result) =>
                {
                    // The NBad column, aliased as n, is formatted by CString with argument 2.
                    this.textBox2.Text = Expand.CString(result["n"], 2);
                }));
            })
        }.ShowDialog();

        private void btnCX_Click(object sender, EventArgs e) => this.databin();

        /// <summary>
        /// The form's Text is passed along with the grid.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) => Expand.ExportExcel(this.myFlexCell1, this.Text);

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CRM_Winform.Left_CX.FXBX._05_FXLSZCX.HuaiJLSZCX));
            this.myFlexCell1 = new MyFlexCell();
            this.panel1 = new Panel();
            this.button2 = new Button();
            this.label2 = new Label();
            this.textBox3 = new TextBox();
            this.textBox2 = new TextBox();
            this.label1 = new Label();
            this.txtbh = new TextBox();
            this.button1 = new Button();
            this.dtks = new DateTimePicker();
            this.label14 = new Label();
            this.btnCX = new Button();
            this.btnQC = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = (Bitmap)null;
            this.myFlexCell1.DefaultFont = new Font("宋体", 9f);
            this.myFlexCell1.DefaultRowHeight = (short)24;
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.myFlexCell1.GridColor = Color.FromArgb(192, 192, 192);
            this.myFlexCell1.Location = new Point(0, 66);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new Padding(4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = (FlexCol[])null;
            this.myFlexCell1.MySql = (string)null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new Size(1541, 662);
            this.myFlexCell1.TabIndex = 149;
            this.myFlexCell1.UncheckedImage = (Bitmap)null;
            this.panel1.Controls.Add((Control)this.button2);
            this.panel1.Controls.Add((Control)this.label2);
            this.panel1.Controls.Add((Control)this.textBox3);
            this.panel1.Controls.Add((Control)this.textBox2);
            this.panel1.Controls.Add((Control)this.label1);
            this.panel1.Controls.Add((Control)this.txtbh);
            this.panel1.Controls.Add((Control)this.button1);
            this.panel1.Controls.Add((Control)this.dtks);
            this.panel1.Controls.Add((Control)this.label14);
            this.panel1.Controls.Add((Control)this.btnCX);
            this.panel1.Controls.Add((Control)this.btnQC);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1541, 66);
            this.panel1.TabIndex = 148;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(507, 24);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 15);
            this.label2.TabIndex = 140;
            this.label2.Text = "坏件库存";
            this.textBox3.Location = new Point(776, 19);
            this.textBox3.Margin = new Padding(4);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(400, 25);
            this.textBox3.TabIndex = 139;
            this.textBox2.Location = new Point(589, 19);
            this.textBox2.Margin = new Padding(4);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(91, 25);
            this.textBox2.TabIndex = 138;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(693, 24);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 15);
            this.label1.TabIndex = 137;
            this.label1.Text = "商品名称";
            this.txtbh.Location = new Point(127, 19);
            this.txtbh.Margin = new Padding(4);
            this.txtbh.Name = "txtbh";
            this.txtbh.Size = new Size(111, 25);
            this.txtbh.TabIndex = 136;
            this.button1.BackColor = Color.White;
            this.button1.Image = (Image)componentResourceManager.GetObject("button1.Image");
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(16, 12);
            this.button1.Margin = new Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(99, 38);
            this.button1.TabIndex = 135;
            this.button1.Text = "   查商品";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.dtks.Format = DateTimePickerFormat.Short;
            this.dtks.Location = new Point(333, 19);
            this.dtks.Margin = new Padding(4);
            this.dtks.Name = "dtks";
            this.dtks.Size = new Size(160, 25);
            this.dtks.TabIndex = 128;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(251, 24);
            this.label14.Margin = new Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(67, 15);
            this.label14.TabIndex = 126;
            this.label14.Text = "起始日期";
            this.btnCX.BackColor = Color.White;
            this.btnCX.Image = (Image)componentResourceManager.GetObject("btnCX.Image");
            this.btnCX.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCX.Location = new Point(1189, 13);
            this.btnCX.Margin = new Padding(4);
            this.btnCX.Name = "btnCX";
            this.btnCX.Size = new Size(106, 38);
            this.btnCX.TabIndex = 121;
            this.btnCX.Text = "   查 询";
            this.btnCX.UseVisualStyleBackColor = false;
            this.btnCX.Click += new EventHandler(this.btnCX_Click);
            this.btnQC.BackColor = Color.White;
            this.btnQC.Image = (Image)componentResourceManager.GetObject("btnQC.Image");
            this.btnQC.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnQC.Location = new Point(1312, 13);
            this.btnQC.Margin = new Padding(4);
            this.btnQC.Name = "btnQC";
            this.btnQC.Size = new Size(83, 38);
            this.btnQC.TabIndex = 120;
            this.btnQC.Text = "   清空";
            this.btnQC.UseVisualStyleBackColor = false;
            this.button2.BackColor = Color.White;
            this.button2.Cursor = Cursors.Hand;
            this.button2.Image = (Image)Resources.Excel;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(1412, 13);
            this.button2.Margin = new Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(88, 38);
            this.button2.TabIndex = 190;
            this.button2.Text = "   导出";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AcceptButton = (IButtonControl)this.btnCX;
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1541, 728);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add((Control)this.panel1);
            this.Margin = new Padding(4);
            this.Name = "HuaiJLSZCX";
            this.Text = "HuaiJLSZCX";
            this.Load += new EventHandler(this.HuaiJLSZCX_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
