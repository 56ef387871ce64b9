/*
 * A report form for sales profit grouped by series. The filter controls sit in a top panel, and a
 * MyFlexCell grid fills the rest of the form. On load, the filter combos are filled, the start
 * date is set, and the grid's columns and footer totals are configured. The query button turns the
 * current filter values into a stored-procedure call string and assigns it to the grid's MySql.
 * The other buttons open pickers, clear the filters or export the grid.
 */
namespace M_XSBB
{
    using CRM_Winform;
    using CRM_Winform.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class XSLR_AXL : Form
    {
        private IContainer components = null;
        private ComboBox cmbsplx;
        private Label label14;
        private Button btnlx;
        private TextBox txtdm;
        private ComboBox cmbsppp;
        private Label label11;
        private Label label10;
        private Button btncx;
        private Button btnqk;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private Button btndw;
        private ComboBox cmbfd;
        private ComboBox cmbbm;
        private ComboBox cmbywy;
        private ComboBox cmbcklx;
        private DateTimePicker dtd;
        private DateTimePicker dtrqc;
        private Panel panel1;
        private MyFlexCell myFlexCell1;
        private Button button1;
        private AutoComboBox cmbdw;

        public XSLR_AXL()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Expand.ExportExcel(this.myFlexCell1, this.Text);
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            this.databin();
        }

        private void btndw_Click(object sender, EventArgs e)
        {
            // Opens the unit picker with lx set to the customer literal. Only the first string
            // from OnSelect is copied into cmbdw; the other two callback arguments are ignored.
            new WlDw { OnSelect = delegate (string a, string b, DataRow c) {
                this.cmbdw.Text = a;
            }, lx = "客户" }.ShowDialog();
        }

        private void btnlx_Click(object sender, EventArgs e)
        {
            // Opens the category picker, and the chosen string is copied into cmbsplx.
            new SPLB { OnSelect = delegate (string a) {
                this.cmbsplx.Text = a;
            } }.ShowDialog();
        }

        private void btnqk_Click(object sender, EventArgs e)
        {
            // Only controls inside panel1 are cleared, so the grid and its rows are left as they
            // are.
            Expand.ClearText(this.panel1);
        }

        private void cmbsplx_DropDown(object sender, EventArgs e)
        {
            // Rebinds the category list each time it drops down, passing txtdm, so the list can
            // depend on what is in that text box at that moment.
            Expand.Bincmbsplx(this.cmbsplx, this.txtdm);
        }

        private void XSLR_AXL_Load(object sender, EventArgs e)
        {
            Expand.MonthFirst(this.dtrqc);
            // Fills the filter combos before the grid is configured.
            this.loaddata();
            Expand.AttributeS(this.myFlexCell1);
            this.myFlexCell1.Locked = true;
            this.myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Each Field must match a column name returned by the procedure call built in databin.
            this.myFlexCell1.MyShowCol = new FlexCol[] {
                new FlexCol { Name = "品牌", Field = "tm" },
                new FlexCol { Name = "系列", Field = "xl", Keytype = KeyType.Key },
                new FlexCol { Name = "数量", Field = "n", Length = 0 },
                new FlexCol { Name = "销售额", Field = "jexs" },
                new FlexCol { Name = "销售成本", Field = "jecb" },
                new FlexCol { Name = "销售利润", Field = "jelr" },
                new FlexCol { Name = "利润率", Field = "falr" }
            };
            // Footer totals: a row count on tm and sums on n, jexs and jelr; jecb and falr get no
            // total.
            this.myFlexCell1.CountMy(new ColCount[] {
                new ColCount { Meth = Met.Count, Name = "tm" },
                new ColCount { Meth = Met.Sum, Name = "n" },
                new ColCount { Meth = Met.Sum, Name = "jexs" },
                new ColCount { Meth = Met.Sum, Name = "jelr" }
            }, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbsplx = new ComboBox();
            this.label14 = new Label();
            this.btnlx = new Button();
            this.txtdm = new TextBox();
            this.cmbsppp = new ComboBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.btncx = new Button();
            this.btnqk = new Button();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.btndw = new Button();
            this.cmbfd = new ComboBox();
            this.cmbbm = new ComboBox();
            this.cmbywy = new ComboBox();
            this.cmbcklx = new ComboBox();
            this.dtd = new DateTimePicker();
            this.dtrqc = new DateTimePicker();
            this.panel1 = new Panel();
            this.cmbdw = new AutoComboBox();
            this.button1 = new Button();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.cmbsplx.FormattingEnabled = true;
            this.cmbsplx.Location = new Point(697, 11);
            this.cmbsplx.Name = "cmbsplx";
            this.cmbsplx.Size = new Size(115, 20);
            this.cmbsplx.TabIndex = 139;
            this.cmbsplx.DropDown += new EventHandler(this.cmbsplx_DropDown);
            this.label14.AutoSize = true;
            this.label14.Location = new Point(640, 15);
            this.label14.Name = "label14";
            this.label14.Size = new Size(53, 12);
            this.label14.TabIndex = 138;
            this.label14.Text = "商品类别";
            this.btnlx.BackColor = Color.White;
            this.btnlx.Location = new Point(591, 10);
            this.btnlx.Name = "btnlx";
            this.btnlx.Size = new Size(41, 23);
            this.btnlx.TabIndex = 137;
            this.btnlx.Text = "→";
            this.btnlx.UseVisualStyleBackColor = false;
            this.btnlx.Click += new EventHandler(this.btnlx_Click);
            this.txtdm.Location = new Point(516, 11);
            this.txtdm.Name = "txtdm";
            this.txtdm.Size = new Size(69, 21);
            this.txtdm.TabIndex = 136;
            this.cmbsppp.FormattingEnabled = true;
            this.cmbsppp.Location = new Point(697, 36);
            this.cmbsppp.Name = "cmbsppp";
            this.cmbsppp.Size = new Size(115, 20);
            this.cmbsppp.TabIndex = 135;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(640, 40);
            this.label11.Name = "label11";
            this.label11.Size = new Size(53, 12);
            this.label11.TabIndex = 134;
            this.label11.Text = "商品品牌";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(481, 15);
            this.label10.Name = "label10";
            this.label10.Size = new Size(29, 12);
            this.label10.TabIndex = 133;
            this.label10.Text = "简拼";
            this.btncx.BackColor = Color.White;
            this.btncx.Location = new Point(516, 62);
            this.btncx.Name = "btncx";
            this.btncx.Size = new Size(75, 28);
            this.btncx.TabIndex = 130;
            this.btncx.Text = "查询";
            this.btncx.UseVisualStyleBackColor = false;
            this.btncx.Click += new EventHandler(this.btncx_Click);
            this.btnqk.BackColor = Color.White;
            this.btnqk.Location = new Point(737, 62);
            this.btnqk.Name = "btnqk";
            this.btnqk.Size = new Size(75, 28);
            this.btnqk.TabIndex = 129;
            this.btnqk.Text = "清空";
            this.btnqk.UseVisualStyleBackColor = false;
            this.btnqk.Click += new EventHandler(this.btnqk_Click);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(189, 15);
            this.label7.Name = "label7";
            this.label7.Size = new Size(17, 12);
            this.label7.TabIndex = 128;
            this.label7.Text = "到";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(24, 42);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 127;
            this.label6.Text = "出库类型";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(330, 15);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 12);
            this.label5.TabIndex = 126;
            this.label5.Text = "分店";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(330, 40);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 12);
            this.label4.TabIndex = 125;
            this.label4.Text = "部门";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(318, 67);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 124;
            this.label3.Text = "业务员";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(36, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 123;
            this.label1.Text = "日期从";
            this.btndw.BackColor = Color.White;
            this.btndw.Location = new Point(13, 62);
            this.btndw.Name = "btndw";
            this.btndw.Size = new Size(64, 23);
            this.btndw.TabIndex = 122;
            this.btndw.Text = "单位";
            this.btndw.UseVisualStyleBackColor = false;
            this.btndw.Click += new EventHandler(this.btndw_Click);
            this.cmbfd.FormattingEnabled = true;
            this.cmbfd.Location = new Point(366, 11);
            this.cmbfd.Name = "cmbfd";
            this.cmbfd.Size = new Size(104, 20);
            this.cmbfd.TabIndex = 120;
            this.cmbbm.FormattingEnabled = true;
            this.cmbbm.Location = new Point(366, 36);
            this.cmbbm.Name = "cmbbm";
            this.cmbbm.Size = new Size(104, 20);
            this.cmbbm.TabIndex = 119;
            this.cmbywy.FormattingEnabled = true;
            this.cmbywy.Location = new Point(366, 64);
            this.cmbywy.Name = "cmbywy";
            this.cmbywy.Size = new Size(104, 20);
            this.cmbywy.TabIndex = 118;
            this.cmbcklx.FormattingEnabled = true;
            this.cmbcklx.Location = new Point(83, 38);
            this.cmbcklx.Name = "cmbcklx";
            this.cmbcklx.Size = new Size(121, 20);
            this.cmbcklx.TabIndex = 117;
            this.dtd.Format = DateTimePickerFormat.Short;
            this.dtd.Location = new Point(211, 11);
            this.dtd.Name = "dtd";
            this.dtd.Size = new Size(103, 21);
            this.dtd.TabIndex = 116;
            this.dtrqc.Format = DateTimePickerFormat.Short;
            this.dtrqc.Location = new Point(83, 11);
            this.dtrqc.Name = "dtrqc";
            this.dtrqc.Size = new Size(104, 21);
            this.dtrqc.TabIndex = 115;
            this.panel1.Controls.Add(this.cmbdw);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cmbsplx);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.btnlx);
            this.panel1.Controls.Add(this.txtdm);
            this.panel1.Controls.Add(this.cmbsppp);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.btncx);
            this.panel1.Controls.Add(this.btnqk);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btndw);
            this.panel1.Controls.Add(this.cmbfd);
            this.panel1.Controls.Add(this.cmbbm);
            this.panel1.Controls.Add(this.cmbywy);
            this.panel1.Controls.Add(this.cmbcklx);
            this.panel1.Controls.Add(this.dtd);
            this.panel1.Controls.Add(this.dtrqc);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1157, 98);
            this.panel1.TabIndex = 140;
            this.cmbdw.AKey = null;
            this.cmbdw.Filed = null;
            this.cmbdw.form = null;
            this.cmbdw.FormattingEnabled = true;
            this.cmbdw.GetRow = null;
            this.cmbdw.Location = new Point(83, 64);
            this.cmbdw.Margin = new Padding(2);
            this.cmbdw.Name = "cmbdw";
            this.cmbdw.other = null;
            this.cmbdw.Size = new Size(122, 20);
            this.cmbdw.TabIndex = 146;
            this.button1.BackColor = Color.White;
            this.button1.Image = Resource.Excel;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(616, 61);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 28);
            this.button1.TabIndex = 140;
            this.button1.Text = "  导出";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.AutoUpdate = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new Font("宋体", 9f);
            this.myFlexCell1.DefaultRowHeight = 24;
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myFlexCell1.GridColor = Color.FromArgb(192, 192, 192);
            this.myFlexCell1.Location = new Point(0, 98);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new Size(1157, 493);
            this.myFlexCell1.TabIndex = 182;
            this.myFlexCell1.UncheckedImage = null;
            base.AcceptButton = this.btncx;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1157, 591);
            base.Controls.Add(this.myFlexCell1);
            base.Controls.Add(this.panel1);
            this.Name = "XSLR_AXL";
            this.Text = "销售利润(按系列)";
            base.Load += new EventHandler(this.XSLR_AXL_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void databin()
        {
            // Arguments are placed into the format string by index, not by their order in this
            // array.
            object[] objArray = new object[] { CommonPara.UserInfo.UserID, Expand.CSqlString(this.dtrqc), Expand.CSqlString(this.dtd), Expand.CSqlString(this.cmbfd), Expand.CSqlString(this.txtdm), Expand.CSqlString(this.cmbsplx), Expand.CSqlString(this.cmbcklx), Expand.CSqlString(this.cmbbm), Expand.CSqlString(this.cmbsppp), Expand.CSqlString(this.cmbdw), Expand.CSqlString(this.cmbywy) };
            // Parameters go in this order: user id, start date, end date, outbound type ({6}),
            // unit ({9}), branch ({3}), department ({7}), salesperson ({10}). Category and brand
            // are wrapped in % wildcards, so an empty box yields '%%'.
            this.myFlexCell1.MySql = string.Format("\r\n\r\nexec Q_TjXsLrXl;1 {0},'{1}','{2}','{6}','{9}','{3}','{7}','{10}','%{5}%','%{8}%'\r\n", objArray);
        }

        private void loaddata()
        {
            // Each combo is bound on its "Mc" field.
            Expand.BinKF_fd(this.cmbfd, "Mc", "", null);
            Expand.BinKF_ywy(this.cmbywy, "Mc", "", null);
            this.cmbdw.Wldw("客户");
            Expand.Bincmbbm(this.cmbbm, "Mc", "", null);
            Expand.Bincmbcklx(this.cmbcklx, "Mc", "", null);
            Expand.Bincmbsppp(this.cmbsppp);
        }
    }
}
