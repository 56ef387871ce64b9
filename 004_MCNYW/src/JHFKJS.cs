/*
 * Lists trading partners with their payable, purchase and payment figures, and opens settlement or
 * payment dialogs for the selected grid row. databin runs a stored procedure with the current
 * user's ID, the code text, the type combo and the chosen radio option. For each ticked checkbox
 * it keeps only rows where that amount is nonzero, then binds the result to the grid. The query
 * button, every checkbox and every radio button call databin. Load only prepares columns, footer
 * totals and button visibility, so the grid stays empty until one of those controls is used.
 */
namespace M_CNYW
{
    using CRM_Winform;
    using CRM_Winform.Common;
    using CRM_Winform.JHYW;
    using CRM_Winform.Properties;
    using CRM_Winform.W_CNYW;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class JHFKJS : Form
    {
        private Button button1;
        private Button button2;
        private Button button3;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private IContainer components;
        private ComboBox cmblx;
        private GroupBox groupBox2;
        private Label label31;
        private Label label9;
        private MyFlexCell myFlexCell1;
        private Panel panel1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private TextBox txtdm;

        public JHFKJS()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The row's id becomes DwID, and OncloseMy reloads the grid when the settlement dialog
            // closes so changed totals appear.
            this.myFlexCell1.GetSelectionExec(a => new FKJSDRR { OncloseMy = delegate {
                        this.databin();
                    }, DwID = Expand.CInt(a["id"]) }.ShowDialog(), null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.myFlexCell1.GetSelectionExec(delegate (DataRow a)
            {
                // No reload is wired here, so the grid keeps its current figures until the next
                // query.
                new FKDFK(Expand.CString(a["id"], 2)) { lx = "往来付款" }.ShowDialog();
            }, null);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.databin();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.databin();
        }

        private void databin()
        {
            // The placeholders are not in argument order: the radio value ({3}) is the second
            // procedure argument, and the code is wrapped in % for a substring match. The
            // anonymous object pairs each radio caption with a number; the default 所有客商 maps to 3.
            DataTable table = SQLHelp.Query(string.Format("\r\nexec Q_WjDwJh;1 {0},{3},'%{1}%','{2}'\r\n\r\n", new object[] { CommonPara.UserInfo.UserID, Expand.CSqlString(this.txtdm), Expand.CSqlString(this.cmblx), Expand.GetRadioValue(this.groupBox2, new { 需要清帐单位 = 0, 有应付款 = 1, 有未结算业务 = 2, 所有客商 = 3 }) })).Tables[0];
            // If a filter throws, for example because Field<decimal?> meets a missing column or a
            // different type, the table as filtered so far is still bound.
            try
            {
                // The filters combine as AND. A null amount counts as 0, so with 应付款 ticked a row
                // whose yfk is null or 0 is dropped, while one with -5 is kept.
                if (this.checkBox1.Checked)
                {
                    table = ( from a in table.AsEnumerable()
                              where ( a.Field<decimal?>("yfk").GetValueOrDefault() > 0M) || ( a.Field<decimal?>("yfk").GetValueOrDefault() < 0M)
                              select a).ToTable();
                }
                if (this.checkBox2.Checked)
                {
                    table = ( from a in table.AsEnumerable()
                              where ( a.Field<decimal?>("jerk").GetValueOrDefault() > 0M) || ( a.Field<decimal?>("jerk").GetValueOrDefault() < 0M)
                              select a).ToTable();
                }
                if (this.checkBox3.Checked)
                {
                    table = ( from a in table.AsEnumerable()
                              where ( a.Field<decimal?>("jefk").GetValueOrDefault() > 0M) || ( a.Field<decimal?>("jefk").GetValueOrDefault() < 0M)
                              select a).ToTable();
                }
            }
            catch (Exception)
            {
            }
            this.myFlexCell1.BinData(table);
        }

        private void databin2()
        {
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
            this.checkBox3 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.button2 = new Button();
            this.button1 = new Button();
            this.button3 = new Button();
            this.label31 = new Label();
            this.txtdm = new TextBox();
            this.cmblx = new ComboBox();
            this.label9 = new Label();
            this.radioButton4 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.panel1 = new Panel();
            this.groupBox2 = new GroupBox();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(0x213, 0x55);
            this.checkBox3.Margin = new Padding(4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(0x4a, 0x13);
            this.checkBox3.TabIndex = 0xda;
            this.checkBox3.Text = "付款额";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(0x1ab, 0x55);
            this.checkBox2.Margin = new Padding(4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x4a, 0x13);
            this.checkBox2.TabIndex = 0xd9;
            this.checkBox2.Text = "进货额";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(0x143, 0x55);
            this.checkBox1.Margin = new Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x4a, 0x13);
            this.checkBox1.TabIndex = 0xd8;
            this.checkBox1.Text = "应付款";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.button2.BackColor = SystemColors.ButtonHighlight;
            this.button2.Cursor = Cursors.Hand;
            this.button2.Image = Resource.付款单;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(0xaf, 0x4b);
            this.button2.Margin = new Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 0x26);
            this.button2.TabIndex = 0xd7;
            this.button2.Text = "   付 款";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.BackColor = SystemColors.ButtonHighlight;
            this.button1.Cursor = Cursors.Hand;
            this.button1.Image = Resource.结算;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(0x1d, 0x4b);
            this.button1.Margin = new Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x77, 0x26);
            this.button1.TabIndex = 0xd6;
            this.button1.Text = "   付款结算";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button3.BackColor = SystemColors.ButtonHighlight;
            this.button3.Cursor = Cursors.Hand;
            this.button3.Image = Resource._30;
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(0x3b7, 11);
            this.button3.Margin = new Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new Size(100, 0x26);
            this.button3.TabIndex = 0xd5;
            this.button3.Text = "   查 询";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.label31.AutoSize = true;
            this.label31.Location = new Point(0x235, 0x16);
            this.label31.Margin = new Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new Size(0x44, 15);
            this.label31.TabIndex = 0xd4;
            this.label31.Text = "代  码：";
            this.txtdm.Location = new Point(0x279, 0x12);
            this.txtdm.Margin = new Padding(4);
            this.txtdm.Name = "txtdm";
            this.txtdm.Size = new Size(0x5f, 0x19);
            this.txtdm.TabIndex = 0xd3;
            this.cmblx.FormattingEnabled = true;
            this.cmblx.Location = new Point(0x310, 0x12);
            this.cmblx.Margin = new Padding(4);
            this.cmblx.Name = "cmblx";
            this.cmblx.Size = new Size(0x9d, 0x17);
            this.cmblx.TabIndex = 0xd1;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x2e1, 0x16);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x25, 15);
            this.label9.TabIndex = 0xd0;
            this.label9.Text = "类型";
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(0x183, 0x13);
            this.radioButton4.Margin = new Padding(4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(0x76, 0x13);
            this.radioButton4.TabIndex = 0x2d;
            this.radioButton4.Text = "需要清帐单位";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Click += new EventHandler(this.radioButton4_Click);
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(0x83, 0x13);
            this.radioButton1.Margin = new Padding(4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(0x58, 0x13);
            this.radioButton1.TabIndex = 0x2b;
            this.radioButton1.Text = "有应付款";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Click += new EventHandler(this.radioButton4_Click);
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(0xf3, 0x13);
            this.radioButton2.Margin = new Padding(4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(0x76, 0x13);
            this.radioButton2.TabIndex = 0x2c;
            this.radioButton2.Text = "有未结算业务";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Click += new EventHandler(this.radioButton4_Click);
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new Point(0x13, 0x13);
            this.radioButton3.Margin = new Padding(4);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(0x58, 0x13);
            this.radioButton3.TabIndex = 0x2a;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "所有客商";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Click += new EventHandler(this.radioButton4_Click);
            this.panel1.Controls.Add(this.checkBox3);
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.txtdm);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.cmblx);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x61f, 0x7c);
            this.panel1.TabIndex = 0xdd;
            this.groupBox2.Controls.Add(this.radioButton4);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Location = new Point(11, 4);
            this.groupBox2.Margin = new Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(4);
            this.groupBox2.Size = new Size(0x223, 0x34);
            this.groupBox2.TabIndex = 210;
            this.groupBox2.TabStop = false;
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new Font("宋体", 9f);
            this.myFlexCell1.DefaultRowHeight = 0x18;
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.myFlexCell1.GridColor = Color.FromArgb(0xc0, 0xc0, 0xc0);
            this.myFlexCell1.Location = new Point(0, 0x7c);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new Padding(4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new Size(0x61f, 0x284);
            this.myFlexCell1.TabIndex = 0xde;
            this.myFlexCell1.UncheckedImage = null;
            this.AcceptButton = this.button3;
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x61f, 0x300);
            base.Controls.Add(this.myFlexCell1);
            base.Controls.Add(this.panel1);
            base.Margin = new Padding(4);
            base.Name = "JHFKJS";
            this.Text = "进货业务核销";
            base.Load += new EventHandler(this.JHFKJS_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        private void JHFKJS_Load(object sender, EventArgs e)
        {
            // Both action buttons share one permission flag, looked up by this form's full type
            // name.
            this.button1.Visible = CommonPara.GetModelA(base.GetType().ToString()).A;
            this.button2.Visible = CommonPara.GetModelA(base.GetType().ToString()).A;
            Expand.AttributeS(this.myFlexCell1);
            Expand.Bincmbdwlx(this.cmblx, "Mc", "", null);
            this.myFlexCell1.AutoLoadMX = new ALoad(this.databin2);
            this.myFlexCell1.Locked = true;
            this.myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // ID is hidden and marked as the primary key, and qcyf is drawn as a checkbox.
            this.myFlexCell1.MyShowCol = new FlexCol[] { new FlexCol { Name = "标识", Field = "ID", Width = 70, Visiable = false, Keytype = KeyType.PrimaryKey }, new FlexCol { Name = "往来单位", Field = "jc", Width = 160 }, new FlexCol { Name = "类别", Field = "lx", Width = 60 }, new FlexCol { Name = "应付款", Field = "yfk", Width = 110 }, new FlexCol { Name = "建账", Field = "qcyf", Width = 0x37, CellType = FlexCell.CellTypeEnum.CheckBox }, new FlexCol { Name = "进货金额", Field = "jerk", Width = 110 }, new FlexCol { Name = "付款金额", Field = "jefk", Width = 110 }, new FlexCol { Name = "进货开票额", Field = "wjjhfp", Width = 110 }, new FlexCol { Name = "单位类型", Field = "hy", Width = 110 } };
            this.myFlexCell1.CountMy(new ColCount[] { new ColCount { Meth = Met.计数, Name = "jc" }, new ColCount { Meth = Met.求和, Name = "jefk" }, new ColCount { Meth = Met.求和, Name = "Jerk" } }, true);
        }

        private void radioButton4_Click(object sender, EventArgs e)
        {
            this.databin();
        }
    }
}
