/*
 * Shows a grid of income vouchers for one chosen date and lets the user edit, void, print, export
 * or redesign the print template for the selected row. The grid is fed by a query string that
 * databin builds from the date picker, the counterpart combo and the operator checkbox. Every
 * action that changes data calls databin again so the grid shows the change. Each print click
 * wires report_Initialize and report_PrintEnd onto a fresh report, so the fields come from the
 * selected row and the row is marked printed once printing ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FlexCell;
using Dapper;
using CRM_Winform;
using CRM_Winform.Common;
using CRM_Winform.Main;
namespace GARBERIO
{
    public partial class DRSRD : Form
    {
        /// <summary>
        /// Created anew by each print click; its events read the grid selection when they fire.
        /// </summary>
        private grproLib.GridppReport report;
        private System.ComponentModel.IContainer components;
        private CheckBox chkxszfdj;
        private Panel panel2;
        private MyFlexCell myFlexCell1;
        private Panel panel1;
        private Button button5;
        private Button button4;
        private Button button2;
        private ComboBox cmbwldw;
        private Label label9;
        private Button btncx;
        private Button button3;
        private Button button1;
        private DateTimePicker dtrq;
        private Label label1;
        private Button button7;
        public DRSRD()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs for each selected row: sets prn to 1 for the voucher matched by its ed value, then
        /// rebuilds the grid query so the change shows. Single quotes are doubled before the value
        /// is spliced into the SQL.
        /// </summary>
        private void report_PrintEnd()
        {
            myFlexCell1.GetSelectionExec((a) =>
            {
                SQLHelp.Query($@"
update srd set prn=1 where ed='{Convert.ToString(a["ed"]).Replace("'", "''")}'
");
                databin();
            });
        }
        /// <summary>
        /// Reads the full voucher from VD_Srd by the selected row's bh and copies it into the
        /// report's named fields, with the company name put before the title. The code takes the
        /// first returned row without checking that one exists.
        /// </summary>
        private void report_Initialize()
        {
            myFlexCell1.GetSelectionExec((a) =>
            {
                var rt = SQLHelp.Query($@"
exec sp_executesql N'Select *
from VD_Srd
Where BH = @P1
',N'@P1 varchar(10)','{Convert.ToString(a["bh"]).Replace("'", "''")}'
").Tables[0].Rows[0];
                Expand.SetValue(report, new
                {
                    TITLE = CommonPara.UserInfo.company + "收入单",
                    Bh = rt["bh"],
                    DATE = Expand.CDateTime(rt["rq"]).ToString("yyyy-MM-dd"),
                    Tx1 = rt["wldw"],
                    Tx2 = rt["lx"],
                    Tx3 = rt["ydbh"],
                    Tx4 = rt["waypay"],
                    Tx5 = Expand.CString(rt["jesr"], 2),
                    Tx6 = Expand.CString(rt["bankjc"], 2),
                    Tx7 = Expand.CString(rt["bankmc"], 2),
                    Tx8 = Expand.CString(rt["jsr"], 2),
                    Tx9 = Expand.CString(rt["sysemp"], 2),
                    Tx10 = rt["sm"],
                });
            });
        }

        private void databin()
        {
            var name = (CommonPara.UserInfo.Name ?? "").Replace("'", "''");
            // Quotes inside the N'...' statement literal are doubled, so ''转账'' reaches the server
            // as a quoted string.
            var sql = $@"
exec sp_executesql N'Select Srd.TP, Srd.ED, Srd.BH, Srd.Lx, Srd.WlDw, Srd.KmID, Srd.KmMc, 
       Srd.JeSr, Srd.Jsr, Srd.Sm, Srd.Js
from VD_Srd as Srd
Inner Join [dbo].[Func_RightFdTb](@P1) AS QxFd ON QxFd.Bm = IsNull(Srd.Bm, '''')
Where Srd.Cn = 1
  and Srd.Lx <> ''转账''
  and Srd.Lx <> ''注资''
  and Srd.Rq = @P2
  and (Srd.Jsr like @P3 or Srd.SysEmp like @P4)
  and Srd.WlDw like @P5
Order by Srd.BH
',N'@P1 int,@P2 datetime,@P3 varchar(8),@P4 varchar(8),@P5 varchar(24)',{CommonPara.UserInfo.UserID},'{dtrq.Value.Date}','{name}','{(chkxszfdj.Checked?name:"%")}','{Expand.CSqlString(cmbwldw)}'


";
            myFlexCell1.MySql = sql;
        }
        private void databin2()
        {
            myFlexCell1.GetSelectionExec((a) =>
            {
             });
        }
        /// <summary>
        /// Fills the counterpart combo from vouchers dated Sys.RqE, not the picker's date, so its
        /// list can differ from what a query on another date returns.
        /// </summary>
        private void loaddata()
        {
            Expand.Bin(cmbwldw, @"
Select Distinct Srd.WlDw as Mc
from VD_Srd as Srd, Sys
Where Srd.Rq = Sys.RqE
  and Srd.Cn = 1
Order by Srd.WlDw

", "Mc", null, null);
        }
        private void DRSRD_Load(object sender, EventArgs e)
        {
            // The A flag shows the edit and void buttons; the P flag shows print, Excel and
            // report.
            button2.Visible = CommonPara.GetModelA(this.GetType().ToString()).A;
            button4.Visible = CommonPara.GetModelA(this.GetType().ToString()).A;
            button5.Visible = CommonPara.GetModelA(this.GetType().ToString()).P;
            button1.Visible = CommonPara.GetModelA(this.GetType().ToString()).P;
            button3.Visible = CommonPara.GetModelA(this.GetType().ToString()).P;

            loaddata();
            myFlexCell1.AutoLoadMX = databin2;
            Expand.AttributeS(myFlexCell1);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = SelectionModeEnum.ByRow;
            // Each Field matches a column selected in databin; bh is marked required.
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol{Name = "收入单编号", Field = "bh",Keytype = KeyType.必填},
                new FlexCol{Name = "收入类型", Field = "lx"},
                new FlexCol{Name = "科目名称", Field = "kmmc"},
                new FlexCol{Name = "往来单位", Field = "wldw"},
                new FlexCol{Name = "收入金额", Field = "jesr"},
                new FlexCol{Name = "经手人", Field = "jsr"},
                new FlexCol{Name = "结算", Field = "js", CellType = CellTypeEnum.CheckBox},
                new FlexCol{Name = "说明", Field = "sm"}
            };
            // Footer totals over bh, wldw and jesr, each using the method listed beside it.
            myFlexCell1.CountMy(new ColCount[] {
            new ColCount{Meth = Met.TjCount, Name = "bh"},
            new ColCount{Meth = Met.TJMendian, Name = "wldw"},
            new ColCount{Meth = Met.Jsum, Name = "jesr"}}, true);
        }
        private void btncx_Click(object sender, EventArgs e)
        {
            databin();
        }
        private void button2_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec((a) =>
            {
                // Opens the edit form on the selected voucher's ed id; closing it reloads this
                // grid.
                new SRDKD() { binid = Expand.CInt(a["ed"]), OnClose = () => { databin(); }, MyOnLoad = (fo) =>
                {
                    SRDKD form = fo as SRDKD;
                    // Only these named controls stay enabled. The loop visits just the direct
                    // children of form.Controls, so controls nested inside them follow their
                    // parent's state.
                    IList<string> Al = new List<string>() { "button5", "cmbywbm", "cmbjbr", "button2", "button1", "txtsm", "checkBox1" };
                    foreach (Control re in form.Controls) 
                    {
                        re.Enabled = Al.Contains(re.Name);
                    }
                } }.ShowDialog();
            });
        }

        private void button4_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec((a) =>
            {
                DynamicParameters q = new DynamicParameters();
                q.Add("@EmpID", CommonPara.UserInfo.UserID);
                q.Add("@BH", a["bh"]);
                q.Add("@TP", a["tp"]);

                // Passes the current user id and the selected row's bh and tp to SP_SrdUd, then
                // reloads the grid.
                MyFun.ExecPro_Cke(q, "[SP_SrdUd]");
                databin();
            });
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Expand.ExportExcel(myFlexCell1, this.Text);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // 打印选中的收入单: 模板 SRD.grf, 打印后标记已打印
            report = new grproLib.GridppReport();
            // Handlers are attached after the template loads and before the preview opens, so
            // Initialize can fill the fields.
            report.LoadFromFile(MyFun.RepPath("SRD.grf"));
            report.Initialize += report_Initialize;
            report.PrintEnd += report_PrintEnd;
            report.PrintPreview(true);
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Opens the template editor on SRD.grf, the same file button5 prints with.
            new CRM_Winform.Ides.Xsd() { FileName1 = "SRD.grf" }.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 (grid, Fill) is added before panel1 (filters and buttons, Top), the order that
        /// lets the top panel claim its strip first. AcceptButton makes Enter run the query.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkxszfdj = new CheckBox();
            this.panel2 = new Panel();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1 = new Panel();
            this.dtrq = new DateTimePicker();
            this.label1 = new Label();
            this.button3 = new Button();
            this.button1 = new Button();
            this.button5 = new Button();
            this.button4 = new Button();
            this.button2 = new Button();
            this.cmbwldw = new ComboBox();
            this.label9 = new Label();
            this.btncx = new Button();
            this.button7 = new Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkxszfdj
            // 
            this.chkxszfdj.AutoSize = true;
            this.chkxszfdj.Location = new Point(653, 18);
            this.chkxszfdj.Margin = new Padding(4);
            this.chkxszfdj.Name = "chkxszfdj";
            this.chkxszfdj.Size = new Size(119, 19);
            this.chkxszfdj.TabIndex = 71;
            this.chkxszfdj.Text = "按操作员过滤";
            this.chkxszfdj.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myFlexCell1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 111);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1459, 618);
            this.panel2.TabIndex = 12;
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = 24;
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myFlexCell1.GridColor = Color.FromArgb(192, 192, 192);
            this.myFlexCell1.Location = new Point(0, 0);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new Padding(4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new Size(1459, 618);
            this.myFlexCell1.TabIndex = 45;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.dtrq);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.cmbwldw);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.chkxszfdj);
            this.panel1.Controls.Add(this.btncx);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1459, 111);
            this.panel1.TabIndex = 11;
            // 
            // dtrq
            // 
            this.dtrq.Format = DateTimePickerFormat.Short;
            this.dtrq.Location = new Point(316, 14);
            this.dtrq.Margin = new Padding(4);
            this.dtrq.Name = "dtrq";
            this.dtrq.Size = new Size(172, 25);
            this.dtrq.TabIndex = 96;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(269, 19);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(37, 15);
            this.label1.TabIndex = 95;
            this.label1.Text = "日期";
            // 
            // button3
            // 
            this.button3.BackColor = Color.White;
            this.button3.Cursor = Cursors.Hand;
            this.button3.Image = Resource.查单;
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(585, 56);
            this.button3.Margin = new Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new Size(113, 38);
            this.button3.TabIndex = 94;
            this.button3.Text = "   报 表";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.BackColor = Color.White;
            this.button1.Cursor = Cursors.Hand;
            this.button1.Image = Resource.Excel;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(464, 56);
            this.button1.Margin = new Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(113, 38);
            this.button1.TabIndex = 93;
            this.button1.Text = "   Excel";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button5
            // 
            this.button5.BackColor = Color.White;
            this.button5.Cursor = Cursors.Hand;
            this.button5.Image = Resource.打印;
            this.button5.ImageAlign = ContentAlignment.MiddleLeft;
            this.button5.Location = new Point(343, 56);
            this.button5.Margin = new Padding(4);
            this.button5.Name = "button5";
            this.button5.Size = new Size(113, 38);
            this.button5.TabIndex = 82;
            this.button5.Text = "   打 印";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.BackColor = Color.White;
            this.button4.Cursor = Cursors.Hand;
            this.button4.Image = Resource.删除;
            this.button4.ImageAlign = ContentAlignment.MiddleLeft;
            this.button4.Location = new Point(221, 56);
            this.button4.Margin = new Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new Size(113, 38);
            this.button4.TabIndex = 79;
            this.button4.Text = "   作 废";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button2
            // 
            this.button2.BackColor = Color.White;
            this.button2.Cursor = Cursors.Hand;
            this.button2.Image = Resource.修改;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(100, 56);
            this.button2.Margin = new Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(113, 38);
            this.button2.TabIndex = 78;
            this.button2.Text = "   修 改";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // cmbwldw
            // 
            this.cmbwldw.FormattingEnabled = true;
            this.cmbwldw.Location = new Point(100, 15);
            this.cmbwldw.Margin = new Padding(4);
            this.cmbwldw.Name = "cmbwldw";
            this.cmbwldw.Size = new Size(160, 23);
            this.cmbwldw.TabIndex = 76;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(21, 20);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(67, 15);
            this.label9.TabIndex = 74;
            this.label9.Text = "往来单位";
            // 
            // btncx
            // 
            this.btncx.BackColor = Color.White;
            this.btncx.Cursor = Cursors.Hand;
            this.btncx.Image = Resource._30;
            this.btncx.ImageAlign = ContentAlignment.MiddleLeft;
            this.btncx.Location = new Point(512, 9);
            this.btncx.Margin = new Padding(4);
            this.btncx.Name = "btncx";
            this.btncx.Size = new Size(113, 38);
            this.btncx.TabIndex = 61;
            this.btncx.Text = "   查 询";
            this.btncx.UseVisualStyleBackColor = false;
            this.btncx.Click += new EventHandler(this.btncx_Click);
            // 
            // button7
            // 
            this.button7.BackColor = Color.White;
            this.button7.Image = Resource.修改;
            this.button7.ImageAlign = ContentAlignment.MiddleLeft;
            this.button7.Location = new Point(706, 56);
            this.button7.Margin = new Padding(4);
            this.button7.Name = "button7";
            this.button7.Size = new Size(137, 38);
            this.button7.TabIndex = 97;
            this.button7.Text = "   修改报表模板";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // DRSRD
            // 
            this.AcceptButton = this.btncx;
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1459, 729);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Margin = new Padding(4);
            this.Name = "DRSRD";
            this.Text = "当日收入单查询";
            this.Load += new EventHandler(this.DRSRD_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
