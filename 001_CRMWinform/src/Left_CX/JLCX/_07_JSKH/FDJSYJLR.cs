/*
 * A report window that lists per-branch settlement results for a date range and an optional branch
 * text. On load it sets the start date, fills the branch combo from settled outbound documents
 * within the current range, and defines the grid columns and footer totals. The query button sends
 * the same procedure call as its sibling sales-profit form; this form differs only in showing the
 * jecm, jelm and falm result fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Drabelor;
using DrabelorForm;
using FlexCell;
using Common;

namespace CRM_Winform.Left_CX.JLCX._07_JSKH
{
    public class FDJSYJLR : Form
    {

        private IContainer components;
    
        private MyFlexCell myFlexCell2;
        private Panel panel1;

        private Button button3;
        private Label label5;
        private ComboBox cmbfd;
        private Button btncx;
        private Label label7;
        private Label label1;
        private DateTimePicker dtd;
        private DateTimePicker dtrqc;


        public FDJSYJLR()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Argument order in the call: start date {1}, end date {2} and branch {3}, each quoted,
        /// then the user id {0}, unquoted.
        /// </summary>
        void databin()
        {
              myFlexCell2.MySql = string.Format( @"
            exec Q_TjJsFd;1 '{1}','{2}','{3}',{0}

", CommonPara.UserInfo.UserID,Expand.CSqlString(dtrqc),Expand.CSqlString(dtd), Expand.CSqlString(cmbfd));        
        }

        private void FDJSYJLR_Load(object sender, EventArgs e)
        {
            // This must come before Bin, because the branch query below formats dtrqc's value as
            // @P1.
            Expand.MonthFirst(dtrqc);
            // The combo binds to the Mc column; the query runs once at load, so the branch list
            // reflects only the initial dates.
            Expand.Bin(cmbfd, string.Format(@"
exec sp_executesql N'Select Distinct Ckd.Bm as Mc
From VD_CkdT as Ckd Inner Join
     JsdB on Ckd.BH = JsdB.DjBH Inner Join
     JsdT on JsdB.tID = JsdT.ED
Where Ckd.Ck = 1
  and JsdT.Ok = 1
  and (JsdT.Rq between @P1 and @P2)

Group by Ckd.Bm

',N'@P1 datetime,@P2 datetime','{0}','{1}'
",Expand.CSqlString(dtrqc),Expand.CSqlString(dtd)) , "Mc", null, null);

            Expand.AttributeS(myFlexCell2);
            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = SelectionModeEnum.ByRow;
            myFlexCell2.MyShowCol = new FlexCol[]{
            new FlexCol(){Name="分店",Field="fd",Width=111,Keytype=KeyType.Must},
            new FlexCol(){Name="销售额",Field="jexs",Width=110},
            new FlexCol(){Name="结算金额",Field="jejs",Width=110},
            new FlexCol(){Name="业绩成本",Field="jecm"},
            new FlexCol(){Name="结算业绩利润",Field="jelm"},
            new FlexCol(){Name="业绩利润率",Field="falm"},
       
            };

            // The totals cover row count, sales, settlement and jelm; jecm and falm are shown but
            // not summed.
            myFlexCell2.CountMy(new ColCount[] { 
            new ColCount(){ Meth= Met.CountRecord, Name= "fd" },
            new ColCount(){ Meth= Met.Sum, Name= "jexs" },
            new ColCount(){ Meth= Met.Sum, Name= "jejs" },
            new ColCount(){ Meth= Met.Sum, Name= "jelm" }, }, true);        
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            databin();
        }

        /// <summary>
        /// The window caption is passed as the export's title.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Expand.ExportExcel(myFlexCell2, this.Text);         
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// No AcceptButton is set here, so Enter does not trigger the query in this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.myFlexCell2 = new MyFlexCell();
            this.panel1 = new Panel();
            this.button3 = new Button();
            this.label5 = new Label();
            this.cmbfd = new ComboBox();
            this.btncx = new Button();
            this.label7 = new Label();
            this.label1 = new Label();
            this.dtd = new DateTimePicker();
            this.dtrqc = new DateTimePicker();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myFlexCell2
            // 
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.AutoUpdate = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new Font("宋体", 9F);
            this.myFlexCell2.DefaultRowHeight = 24;
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.Dock = DockStyle.Fill;
            this.myFlexCell2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell2.GridColor = Color.FromArgb(192, 192, 192);
            this.myFlexCell2.Location = new Point(0, 49);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.MianCol = null;
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new Size(1167, 565);
            this.myFlexCell2.TabIndex = 160;
            this.myFlexCell2.UncheckedImage = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbfd);
            this.panel1.Controls.Add(this.btncx);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtd);
            this.panel1.Controls.Add(this.dtrqc);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1167, 49);
            this.panel1.TabIndex = 159;
            // 
            // button3
            // 
            this.button3.BackColor = Color.White;
            this.button3.Cursor = Cursors.Hand;
            this.button3.Image = global::CRM_Winform.Properties.Resources.Excel;
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(605, 8);
            this.button3.Name = "button3";
            this.button3.Size = new Size(85, 30);
            this.button3.TabIndex = 196;
            this.button3.Text = "   导 出";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(354, 17);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 12);
            this.label5.TabIndex = 78;
            this.label5.Text = "分店";
            // 
            // cmbfd
            // 
            this.cmbfd.FormattingEnabled = true;
            this.cmbfd.Location = new Point(393, 13);
            this.cmbfd.Name = "cmbfd";
            this.cmbfd.Size = new Size(121, 20);
            this.cmbfd.TabIndex = 77;
            // 
            // btncx
            // 
            this.btncx.BackColor = Color.White;
            this.btncx.Image = global::CRM_Winform.Properties.Resources._30;
            this.btncx.ImageAlign = ContentAlignment.MiddleLeft;
            this.btncx.Location = new Point(524, 8);
            this.btncx.Name = "btncx";
            this.btncx.Size = new Size(75, 30);
            this.btncx.TabIndex = 76;
            this.btncx.Text = "   查 询";
            this.btncx.UseVisualStyleBackColor = false;
            this.btncx.Click += new EventHandler(this.btncx_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(214, 17);
            this.label7.Name = "label7";
            this.label7.Size = new Size(17, 12);
            this.label7.TabIndex = 74;
            this.label7.Text = "到";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(49, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 69;
            this.label1.Text = "日期从";
            // 
            // dtd
            // 
            this.dtd.Format = DateTimePickerFormat.Short;
            this.dtd.Location = new Point(241, 13);
            this.dtd.Name = "dtd";
            this.dtd.Size = new Size(103, 21);
            this.dtd.TabIndex = 62;
            // 
            // dtrqc
            // 
            this.dtrqc.Format = DateTimePickerFormat.Short;
            this.dtrqc.Location = new Point(100, 13);
            this.dtrqc.Name = "dtrqc";
            this.dtrqc.Size = new Size(104, 21);
            this.dtrqc.TabIndex = 61;
            // 
            // FDJSYJLR
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1167, 614);
            this.Controls.Add(this.myFlexCell2);
            this.Controls.Add(this.panel1);
            this.Name = "FDJSYJLR";
            this.Text = "分店结算业绩利润";
            this.Load += new EventHandler(this.FDJSYJLR_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
