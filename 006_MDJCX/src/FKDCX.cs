/*
 * Runs a filtered payment-document query: a top panel of date, unit, branch, type, department,
 * payment-method, operator, salesperson and account filters drives two read-only grids. On load,
 * every filter combo is filled from the database, the start date is set to seven days ago, and the
 * column layouts and summary rows of both grids are defined. The query button, which is also the
 * form's Enter key action, formats two stored-procedure calls from the filter values and assigns
 * them to the grids' MySql properties. Other buttons export the main grid, clear the filters or
 * pick a unit in a dialog.
 */
namespace M_DJCX
{
    using CRM_Winform;
    using CRM_Winform.Common;
    using FlexCell;
    using Look;
    using MyExpand;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FKDCX : Form
    {
        private IContainer components;
        private MyFlexCell myFlexCell1;
        private Button button1;
        private AutoComboBox cmbdw;
        private Button btnCLR;
        private CheckBox checkBox1;
        private MyFlexCell myFlexCell2;
        private Button cx;
        private Label label3;
        private ComboBox cmbczy;
        private Label label10;
        private ComboBox cmbcwlx;
        private DateTimePicker dtjs;
        private Label label2;
        private DateTimePicker dtks;
        private Label label7;
        private ComboBox cmbzh;
        private Label label8;
        private ComboBox cmbfkfs;
        private Label label9;
        private ComboBox cmbfklx;
        private Label label6;
        private ComboBox cmbywy;
        private Label label5;
        private ComboBox cmbbm;
        private Label label4;
        private ComboBox cmbfd;
        private Label label1;
        private Button button6;
        private Look.SKT.Oper sql = new Look.SKT.Oper();
        private Panel panel1;

        public FKDCX()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The form caption, "付款单查询", set in InitializeComponent, is passed along with the
            // grid.
            Expand.ExportExcel(this.myFlexCell1, this.Text);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Bound to the cx button, which FKDCX_Load also makes the AcceptButton, so pressing
            // Enter runs the same query.
            this.databin();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            new WlDw
            {
                // Only the first value the dialog reports is kept, written into cmbdw; the other
                // two arguments are ignored.
                OnSelect = delegate (string a, string b, DataRow c)
                {
                    this.cmbdw.Text = a;
                },
                lx = "客户"
            }.ShowDialog();
        }

        private void btnCLR_Click(object sender, EventArgs e)
        {
            // panel1 holds every filter control, so this resets the whole filter area.
            Expand.ClearText(this.panel1);
        }

        private void cmbywy_DropDown(object sender, EventArgs e)
        {
            // Rebinding on every DropDown means the salesperson list is reloaded each time it
            // opens.
            Expand.BinKF_ywy(this.cmbywy, "Mc", "", null);
        }

        private void databin()
        {
            // Placeholders are out of argument order; for example the fourth procedure argument is
            // {4}, cmbfd, while cmbdw ({3}) comes seventh. Only the user ID {0} and checkBox1 {12}
            // are unquoted, and the rest go in as quoted strings.
            this.myFlexCell1.MySql = string.Format("exec Q_FkdBCd;1 {0},'{1}','{2}','{4}','{5}','{6}','{3}','{7}','{10}','{9}','{8}','{11}',{12} ", new object[] { CommonPara.UserInfo.UserID, Expand.CSqlString(this.dtks), Expand.CSqlString(this.dtjs), Expand.CSqlString(this.cmbdw), Expand.CSqlString(this.cmbfd), Expand.CSqlString(this.cmbfklx), Expand.CSqlString(this.cmbcwlx), Expand.CSqlString(this.cmbbm), Expand.CSqlString(this.cmbfkfs), Expand.CSqlString(this.cmbczy), Expand.CSqlString(this.cmbywy), Expand.CSqlString(this.cmbzh), Expand.CSqlString(this.checkBox1) });
            // Only placeholders 0–10 appear, so the account (cmbzh) and checkBox1 values are
            // passed to Format but never reach this call.
            this.myFlexCell2.MySql = string.Format("exec Q_FkdTCd;1 {0},'{1}','{2}','{4}','{5}','{3}','{7}','{10}','{9}','{8}'   ", new object[] { CommonPara.UserInfo.UserID, Expand.CSqlString(this.dtks), Expand.CSqlString(this.dtjs), Expand.CSqlString(this.cmbdw), Expand.CSqlString(this.cmbfd), Expand.CSqlString(this.cmbfklx), Expand.CSqlString(this.cmbcwlx), Expand.CSqlString(this.cmbbm), Expand.CSqlString(this.cmbfkfs), Expand.CSqlString(this.cmbczy), Expand.CSqlString(this.cmbywy), Expand.CSqlString(this.cmbzh), Expand.CSqlString(this.checkBox1) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FKDCX_Load(object sender, EventArgs e)
        {
            // Lets Enter anywhere on the form trigger the query button.
            base.AcceptButton = this.cx;
            this.myFlexCell1.Locked = true;
            this.myFlexCell2.Locked = true;
            // This start date is overwritten further down, after loaddata runs.
            Expand.MonthFirst(this.dtks);
            this.cmbdw.Wldw("客户");
            Expand.AttributeS(this.myFlexCell1);
            Expand.AttributeS(this.myFlexCell2);
            this.loaddata();
            // Must stay after MonthFirst so the effective default range starts seven days back,
            // and dtjs keeps its own default value.
            this.dtks.Value = DateTime.Now.AddDays(-7.0);
            this.myFlexCell1.Locked = true;
            this.myFlexCell1.SelectionMode = SelectionModeEnum.ByRow;
            // BH is the only column marked as key; js and cancel are shown as check-box cells.
            this.myFlexCell1.MyShowCol = new FlexCol[] { new FlexCol() { Name = "日期", Field = "rq", Width = 70 }, new FlexCol() { Name = "付款单编号", Field = "BH", Width = 90, Keytype = KeyType.Key }, new FlexCol() { Name = "往来单位", Field = "wldw", Width = 90 }, new FlexCol() { Name = "付款类型", Field = "lx", Width = 80 }, new FlexCol() { Name = "财务类型", Field = "Type", Width = 80 }, new FlexCol() { Name = "付款方式", Field = "waypay", Width = 80 }, new FlexCol() { Name = "银行简介", Field = "bankjc", Width = 150 }, new FlexCol() { Name = "付款金额", Field = "jefk", Width = 110 }, new FlexCol() { Name = "结算", Field = "js", CellType = CellTypeEnum.CheckBox, Width = 40 }, new FlexCol() { Name = "部门", Field = "bm", Width = 0x55 }, new FlexCol() { Name = "业务员", Field = "jsr", Width = 60 }, new FlexCol() { Name = "操作员", Field = "SysEmp", Width = 60 }, new FlexCol() { Name = "原单编号", Field = "ydbh", Width = 90 }, new FlexCol() { Name = "作废", Field = "cancel", CellType = CellTypeEnum.CheckBox, Width = 40 } };
            this.myFlexCell2.SelectionMode = SelectionModeEnum.ByRow;
            this.myFlexCell2.Locked = true;
            this.myFlexCell2.MyShowCol = new FlexCol[] { new FlexCol() { Name = "付款方式", Field = "waypay", Width = 80 }, new FlexCol() { Name = "付款金额", Field = "je", Width = 110 } };
            // Summary row for the main grid: a count over rq plus per-column methods for the other
            // listed fields.
            this.myFlexCell1.CountMy(new ColCount[] { new ColCount() { Meth = Met.count, Name = "rq" }, new ColCount() { Meth = Met.sum, Name = "BH" }, new ColCount() { Meth = Met.None, Name = "jesk" } }, true);
            this.myFlexCell2.CountMy(new ColCount[] { new ColCount() { Meth = Met.count, Name = "waypay" }, new ColCount() { Meth = Met.None, Name = "je" } }, true);
        }

        /// <summary>
        /// panel1 is added last, so it docks to the top first (118 pixels high) and myFlexCell1,
        /// docked Fill, takes the remaining area below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.myFlexCell1 = new MyFlexCell();
            this.button1 = new Button();
            this.cmbdw = new AutoComboBox();
            this.btnCLR = new Button();
            this.checkBox1 = new CheckBox();
            this.myFlexCell2 = new MyFlexCell();
            this.cx = new Button();
            this.label3 = new Label();
            this.cmbczy = new ComboBox();
            this.label10 = new Label();
            this.cmbcwlx = new ComboBox();
            this.dtjs = new DateTimePicker();
            this.label2 = new Label();
            this.dtks = new DateTimePicker();
            this.label7 = new Label();
            this.cmbzh = new ComboBox();
            this.label8 = new Label();
            this.cmbfkfs = new ComboBox();
            this.label9 = new Label();
            this.cmbfklx = new ComboBox();
            this.label6 = new Label();
            this.cmbywy = new ComboBox();
            this.label5 = new Label();
            this.cmbbm = new ComboBox();
            this.label4 = new Label();
            this.cmbfd = new ComboBox();
            this.label1 = new Label();
            this.button6 = new Button();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.AutoUpdate = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new Font("宋体", 9f);
            this.myFlexCell1.DefaultRowHeight = 0x18;
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.myFlexCell1.GridColor = Color.FromArgb(0xc0, 0xc0, 0xc0);
            this.myFlexCell1.Location = new Point(0, 0x76);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new Size(0x470, 0x1f3);
            this.myFlexCell1.TabIndex = 0x10;
            this.myFlexCell1.UncheckedImage = null;
            this.button1.BackColor = Color.White;
            this.button1.Cursor = Cursors.Hand;
            this.button1.Image = Resource.Excel;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(0x386, 0x4f);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 30);
            this.button1.TabIndex = 0xba;
            this.button1.Text = "   导 出";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.cmbdw.AKey = null;
            this.cmbdw.Filed = null;
            this.cmbdw.form = null;
            this.cmbdw.FormattingEnabled = true;
            this.cmbdw.GetRow = null;
            this.cmbdw.Location = new Point(380, 8);
            this.cmbdw.Margin = new Padding(2);
            this.cmbdw.Name = "cmbdw";
            this.cmbdw.other = null;
            this.cmbdw.Size = new Size(0x8e, 20);
            this.cmbdw.TabIndex = 0x3b;
            this.btnCLR.BackColor = Color.White;
            this.btnCLR.Cursor = Cursors.Hand;
            this.btnCLR.Image = Resource.清空;
            this.btnCLR.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCLR.Location = new Point(0x1c8, 0x52);
            this.btnCLR.Name = "btnCLR";
            this.btnCLR.Size = new Size(0x41, 30);
            this.btnCLR.TabIndex = 0x3a;
            this.btnCLR.Text = "    清除";
            this.btnCLR.UseVisualStyleBackColor = false;
            this.btnCLR.Click += new EventHandler(this.btnCLR_Click);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(360, 0x58);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x60, 0x10);
            this.checkBox1.TabIndex = 0x2b;
            this.checkBox1.Text = "显示作废单据";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.AutoUpdate = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new Font("宋体", 9f);
            this.myFlexCell2.DefaultRowHeight = 0x18;
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.myFlexCell2.GridColor = Color.FromArgb(0xc0, 0xc0, 0xc0);
            this.myFlexCell2.Location = new Point(0x211, 3);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.MianCol = null;
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new Size(0xf7, 0x6b);
            this.myFlexCell2.TabIndex = 0x2a;
            this.myFlexCell2.UncheckedImage = null;
            this.cx.BackColor = Color.White;
            this.cx.Cursor = Cursors.Hand;
            this.cx.Image = Resource._30;
            this.cx.ImageAlign = ContentAlignment.MiddleLeft;
            this.cx.Location = new Point(806, 80);
            this.cx.Name = "cx";
            this.cx.Size = new Size(90, 30);
            this.cx.TabIndex = 0x29;
            this.cx.Text = "   查 询";
            this.cx.UseVisualStyleBackColor = false;
            this.cx.Click += new EventHandler(this.button3_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x173, 0x40);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x29, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "操作员";
            this.cmbczy.FormattingEnabled = true;
            this.cmbczy.Location = new Point(0x1a3, 60);
            this.cmbczy.Name = "cmbczy";
            this.cmbczy.Size = new Size(0x66, 20);
            this.cmbczy.TabIndex = 0x27;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0x167, 0x26);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x35, 12);
            this.label10.TabIndex = 0x26;
            this.label10.Text = "财务类型";
            this.cmbcwlx.FormattingEnabled = true;
            this.cmbcwlx.Location = new Point(0x1a3, 0x22);
            this.cmbcwlx.Name = "cmbcwlx";
            this.cmbcwlx.Size = new Size(0x66, 20);
            this.cmbcwlx.TabIndex = 0x25;
            this.dtjs.Format = DateTimePickerFormat.Short;
            this.dtjs.Location = new Point(0xc2, 8);
            this.dtjs.Name = "dtjs";
            this.dtjs.Size = new Size(0x6a, 0x15);
            this.dtjs.TabIndex = 0x24;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0xaf, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x11, 12);
            this.label2.TabIndex = 0x23;
            this.label2.Text = "到";
            this.dtks.Format = DateTimePickerFormat.Short;
            this.dtks.Location = new Point(0x40, 8);
            this.dtks.Name = "dtks";
            this.dtks.Size = new Size(0x6a, 0x15);
            this.dtks.TabIndex = 0x22;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0xd5, 90);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x23, 12);
            this.label7.TabIndex = 0x20;
            this.label7.Text = "账 户";
            this.cmbzh.FormattingEnabled = true;
            this.cmbzh.Location = new Point(0xfc, 0x56);
            this.cmbzh.Name = "cmbzh";
            this.cmbzh.Size = new Size(0x61, 20);
            this.cmbzh.TabIndex = 0x1f;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0xc3, 0x40);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x35, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "付款方式";
            this.cmbfkfs.FormattingEnabled = true;
            this.cmbfkfs.Location = new Point(0xfc, 60);
            this.cmbfkfs.Name = "cmbfkfs";
            this.cmbfkfs.Size = new Size(0x61, 20);
            this.cmbfkfs.TabIndex = 0x1d;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0xc3, 0x26);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x35, 12);
            this.label9.TabIndex = 0x1c;
            this.label9.Text = "付款类型";
            this.cmbfklx.FormattingEnabled = true;
            this.cmbfklx.Location = new Point(0xfc, 0x22);
            this.cmbfklx.Name = "cmbfklx";
            this.cmbfklx.Size = new Size(0x61, 20);
            this.cmbfklx.TabIndex = 0x1b;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x13, 0x58);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x29, 12);
            this.label6.TabIndex = 0x1a;
            this.label6.Text = "业务员";
            this.cmbywy.FormattingEnabled = true;
            this.cmbywy.Location = new Point(0x40, 0x54);
            this.cmbywy.Name = "cmbywy";
            this.cmbywy.Size = new Size(0x79, 20);
            this.cmbywy.TabIndex = 0x19;
            this.cmbywy.DropDown += new EventHandler(this.cmbywy_DropDown);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x18, 0x3e);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x23, 12);
            this.label5.TabIndex = 0x18;
            this.label5.Text = "部 门";
            this.cmbbm.FormattingEnabled = true;
            this.cmbbm.Location = new Point(0x40, 0x3a);
            this.cmbbm.Name = "cmbbm";
            this.cmbbm.Size = new Size(0x79, 20);
            this.cmbbm.TabIndex = 0x17;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x18, 0x24);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x23, 12);
            this.label4.TabIndex = 0x16;
            this.label4.Text = "分 店";
            this.cmbfd.FormattingEnabled = true;
            this.cmbfd.Location = new Point(0x40, 0x20);
            this.cmbfd.Name = "cmbfd";
            this.cmbfd.Size = new Size(0x79, 20);
            this.cmbfd.TabIndex = 0x15;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x13, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x29, 12);
            this.label1.TabIndex = 0x12;
            this.label1.Text = "日期从";
            this.button6.BackColor = Color.White;
            this.button6.Cursor = Cursors.Hand;
            this.button6.Image = Resource.客商选择;
            this.button6.ImageAlign = ContentAlignment.MiddleLeft;
            this.button6.Location = new Point(0x132, 5);
            this.button6.Name = "button6";
            this.button6.Size = new Size(0x44, 0x1a);
            this.button6.TabIndex = 0x10;
            this.button6.Text = "   单 位";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new EventHandler(this.button6_Click);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cmbdw);
            this.panel1.Controls.Add(this.btnCLR);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.myFlexCell2);
            this.panel1.Controls.Add(this.cx);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbczy);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbcwlx);
            this.panel1.Controls.Add(this.dtjs);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtks);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cmbzh);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cmbfkfs);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cmbfklx);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbywy);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbbm);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbfd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x470, 0x76);
            this.panel1.TabIndex = 15;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x470, 0x269);
            base.Controls.Add(this.myFlexCell1);
            base.Controls.Add(this.panel1);
            base.Name = "FKDCX";
            this.Text = "付款单查询";
            base.Load += new EventHandler(this.FKDCX_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each combo is bound with "Mc" as its display field, which is why the queries alias their
        /// column to mc.
        /// </summary>
        private void loaddata()
        {
            Expand.Bin(this.cmbdw, new Look.Other.Oper().KS(CommonPara.UserInfo.UserID, "客户"), "Jc", "", null);
            Expand.BinKF_fd(this.cmbfd, "Mc", "", null);
            // Lists distinct Skd.Lx values where Kd = 1 and the text is longer than one character,
            // limited to rows within 365 days before Sys.RqE.
            Expand.Bin(this.cmbfklx, string.Format("\r\nSelect Distinct Skd.Lx as MC\r\nFrom Skd, Sys\r\nWhere Skd.Kd = 1\r\n  and Len(Skd.Lx) > 1\r\n  and Skd.Rq > Sys.RqE - 365\r\nOrder by Skd.Lx\r\n", new object[0]), "Mc", "", null);
            // Only types with TF = 1 are listed; a null Num sorts as 999, placing unnumbered types
            // after those with lower numbers.
            Expand.Bin(this.cmbcwlx, string.Format("\r\nSelect type as mc\r\nFrom Bas_SkType\r\nWhere TF = 1\r\nOrder by IsNULL(Num, 999), Type\r\n\r\n", new object[0]), "Mc", "", null);
            // Departments with a null BH sort as 'zzzz', after most coded departments, and then by
            // name.
            Expand.Bin(this.cmbbm, string.Format("\r\nSelect [ID], [Mc]\r\nFrom Bas_Dept\r\nWhere TF = 1\r\norder by IsNULL(BH, 'zzzz'), Mc\r\n\r\n", new object[0]), "Mc", "", null);
            Expand.Bin(this.cmbfkfs, string.Format("\r\nSelect *\r\nFrom Bas_WayPay\r\nOrder by IsNULL(Num, 999), Mc\r\n", new object[0]), "Mc", "", null);
            Expand.BinKF_czy(this.cmbczy, "Mc", "", null);
            // Bank short names (jc) are listed in ID order.
            Expand.Bin(this.cmbzh, string.Format("\r\nSelect jc as mc\r\nFrom Bas_Bank\r\nOrder by ID\r\n", new object[0]), "Mc", "", null);
        }
    }
}
