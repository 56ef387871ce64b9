/*
 * Sets the queries of a master grid of receipt notes and, for the row the user selects, of three
 * detail grids. The detail grids are the linked receipts on the right and, in two tabs, the
 * outbound-note lines and receipt lines of the settlement the note is in. The refresh button sets
 * the master query. The load handler hands databin2 to the master grid as its AutoLoadMX callback
 * and lays out columns and footer totals. The per-row settlement id jsdid from the master query
 * ties both tab grids to the selected note. A context-menu command on the outbound-note tab opens
 * CKD2 as a modal dialog.
 */
using CRM_Winform.Left_CX.JLCX;
using Common;
using System;
using System.Data;
using System.Windows.Forms;

namespace CRM_Winform.Left_CX.CNGL
{
    public class SKDQR : Form
    {
        /// <summary>
        /// Owns contextMenuStrip1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button button1;
        private Button btnCX;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// myFlexCell1 is the master grid, myFlexCell2 the linked receipts, and myFlexCell3 and
        /// myFlexCell4 the outbound and receipt lines of one settlement.
        /// </summary>
        private MyFlexCell myFlexCell3;
        private MyFlexCell myFlexCell4;
        private MyFlexCell myFlexCell2;
        private MyFlexCell myFlexCell1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 查询单据ToolStripMenuItem;

        private void databin()
        {
            // The receipt notes of the user's stores (voided ones left out), with the customer's
            // receivable total and the settlement the note is in.
            this.myFlexCell1.MySql = string.Format(@"
exec sp_executesql N'Select Skd.Rq as rq, Skd.BH as bh, Skd.Lx as lx, Skd.WlDw as wldw, Skd.JeSk as jesk,
       Dw.QcYs + (Select IsNull(Sum(JeXs), 0) From CkdT Where CkdT.DwID = Skd.DwID and CkdT.Ck = 1)
         - (Select IsNull(Sum(JeSk), 0) From Skd as S Where S.DwID = Skd.DwID and S.Cn = 1 and S.Cancel = 0) as ysk,
       Skd.RqE as rqm, Skd.BankJc as bankjc, Bank.Zh as bankzh, Skd.Sm as sm,
       (Select Max(tID) From JsdB Where JsdB.DjBH = Skd.BH and JsdB.Lx = ''收款单'') as jsdid
From VD_Skd as Skd
Inner Join [dbo].[Func_RightFdTb](@P1) AS QxFd ON QxFd.Bm = IsNull(Skd.Bm, '''')
Left Join Bas_JxDw as Dw On Dw.ID = Skd.DwID
Left Join Bas_Bank as Bank On Bank.ID = Skd.BankID
Where Skd.Kd = 1
  and Skd.Cancel = 0
Order by Skd.Rq, Skd.BH
',N'@P1 int',{0}
", CommonPara.UserInfo.UserID);
        }
        private void databin2()
        {
            // The first callback receives the selected DataRow. The other callback clears only
            // myFlexCell2, so myFlexCell3 and myFlexCell4 keep their last queries.
            this.myFlexCell1.GetSelectionExec(a =>
            {
                // Doubling single quotes keeps a quote inside the note number from closing the SQL
                // literal. Receipts are linked through YdBH equal to the selected bh.
                this.myFlexCell2.MySql = string.Format(@"
Select Rq, BH, WayPay, JeSk
From VD_Skd
Where YdBH = '{0}'
  and Cn = 1
Order by BH
", Convert.ToString(a["bh"]).Replace("'", "''"));
                // Uses the settlement id from the master row to list that settlement's lines of
                // the outbound-note type.
                this.myFlexCell3.MySql = string.Format(@"
exec sp_executesql N'Select *
From JsdB
Where tID = @P1 
  and Lx = ''出库单''
Order by DjBH
',N'@P1 int',{0}
", a["jsdid"]);
                // Uses the same settlement id as the outbound tab, so the two tabs show both sides
                // of one settlement.
                this.myFlexCell4.MySql = string.Format(@"
exec sp_executesql N'Select *
From JsdB
Where tID = @P1 
  and Lx = ''收款单''
Order by DjBH
',N'@P1 int',{0}
", a["jsdid"]);
            }, () =>
            {
                this.myFlexCell2.Clear();
            });
        }
        public SKDQR()
        {
            this.InitializeComponent();
        }
        private void SKDQR_Load(object sender, EventArgs e)
        {
            // Set before any data loads, so every later selection in the master grid can refresh
            // the detail grids.
            this.myFlexCell1.AutoLoadMX = databin2;
            this.myFlexCell1.AttributeS();
            // All four grids are read-only and select whole rows.
            this.myFlexCell1.Locked = true;
            this.myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Each Field must match a lowercase alias in databin's select list; bh is marked as
            // the key column.
            this.myFlexCell1.MyShowCol = new FlexCol[]
            {
                new FlexCol
                {
                    Name = "开单日期",
                    Field = "rq",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "单据编号",
                    Field = "bh",
                    Width = 90,
                    Keytype = KeyType.True
                },
                new FlexCol
                {
                    Name = "类型",
                    Field = "lx",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "往来单位",
                    Field = "wldw",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "付款金额",
                    Field = "jesk",
                    Width = 110
                },
                new FlexCol
                {
                    Name = "应收款总额",
                    Field = "ysk",
                    Width = 110
                },
                new FlexCol
                {
                    Name = "付款日期",
                    Field = "rqm",
                    Width = 110
                },
                new FlexCol
                {
                    Name = "银行简称",
                    Field = "bankjc",
                    Width = 110
                },
                new FlexCol
                {
                    Name = "银行账号",
                    Field = "bankzh",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "说明",
                    Field = "sm",
                    Width = 80
                }
            };
            // Footer totals: a row count on rq, and sums of jesk and ysk.
            this.myFlexCell1.CountMy(new ColCount[]
            {
                new ColCount
                {
                    Meth = Met.Count,
                    Name = "rq"
                },
                new ColCount
                {
                    Meth = Met.Sum,
                    Name = "jesk"
                },
                new ColCount
                {
                    Meth = Met.Sum,
                    Name = "ysk"
                }
            }, true);
            this.myFlexCell2.AttributeS();
            this.myFlexCell2.Locked = true;
            this.myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // These fields name the columns that databin2 selects from VD_Skd.
            this.myFlexCell2.MyShowCol = new FlexCol[]
            {
                new FlexCol
                {
                    Name = "日期",
                    Field = "rq",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "收款单编号",
                    Field = "bh",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "付款方式",
                    Field = "WayPay",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "收款金额",
                    Field = "JeSk",
                    Width = 90
                }
            };
            this.myFlexCell2.CountMy(new ColCount[]
            {
                new ColCount
                {
                    Meth = Met.Count,
                    Name = "rq"
                },
                new ColCount
                {
                    Meth = Met.Sum,
                    Name = "jesk"
                }
            }, true);
            this.myFlexCell3.AttributeS();
            this.myFlexCell3.Locked = true;
            this.myFlexCell3.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // These fields depend on the JsdB columns returned by Select *. This grid and
            // myFlexCell4 get no footer totals.
            this.myFlexCell3.MyShowCol = new FlexCol[]
            {
                new FlexCol
                {
                    Name = "日期",
                    Field = "rq",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "出库单编号",
                    Field = "djbh",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "销售金额",
                    Field = "jerk",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "结算金额",
                    Field = "jesk",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "结算余额",
                    Field = "jeye",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "说明",
                    Field = "sm",
                    Width = 90
                }
            };
            this.myFlexCell4.AttributeS();
            this.myFlexCell4.Locked = true;
            this.myFlexCell4.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            this.myFlexCell4.MyShowCol = new FlexCol[]
            {
                new FlexCol
                {
                    Name = "日期",
                    Field = "rq",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "收款单编号",
                    Field = "djbh",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "财务类型",
                    Field = "lx",
                    Width = 80
                },
                new FlexCol
                {
                    Name = "收款金额",
                    Field = "jerk",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "结算金额",
                    Field = "jesk",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "结算余额",
                    Field = "jeye",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "说明",
                    Field = "sm",
                    Width = 90
                }
            };
        }
        /// <summary>
        /// databin runs only here, so the master grid stays empty until refresh is clicked.
        /// </summary>
        private void btnCX_Click(object sender, EventArgs e)
        {
            this.databin();
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }
        private void 查询单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only on the selected row of the outbound-note grid, the one grid that carries
            // contextMenuStrip1. It passes null for the other callback, and CKD2 opens as a modal
            // dialog.
            this.myFlexCell3.GetSelectionExec(delegate(DataRow a)
            {
                new CKD2
                {
                    bh = Expand.CString(a["bh"], 2)
                }.ShowDialog();
            }, null);
        }
        /// <summary>
        /// Disposes the designer container, and with it the context menu, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// WinForms docks controls in reverse order of addition. Because panel1 and tabControl1 are
        /// added last, they take the top and bottom first, myFlexCell2 then docks right, and
        /// myFlexCell1 fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.button1 = new Button();
            this.btnCX = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.myFlexCell3 = new MyFlexCell();
            this.tabPage2 = new TabPage();
            this.myFlexCell4 = new MyFlexCell();
            this.myFlexCell2 = new MyFlexCell();
            this.myFlexCell1 = new MyFlexCell();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.查询单据ToolStripMenuItem = new ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnCX);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1497, 56);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Cursor = Cursors.Hand;
            this.button1.Image = global::CRM_Winform.Properties.Resources._30;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(688, 8);
            this.button1.Margin = new Padding(4, 4, 4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(121, 38);
            this.button1.TabIndex = 41;
            this.button1.Text = "   收款结算";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // btnCX
            // 
            this.btnCX.BackColor = System.Drawing.Color.White;
            this.btnCX.Cursor = Cursors.Hand;
            this.btnCX.Image = global::CRM_Winform.Properties.Resources._30;
            this.btnCX.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCX.Location = new System.Drawing.Point(16, 10);
            this.btnCX.Margin = new Padding(4, 4, 4, 4);
            this.btnCX.Name = "btnCX";
            this.btnCX.Size = new System.Drawing.Size(121, 38);
            this.btnCX.TabIndex = 40;
            this.btnCX.Text = "   刷 新";
            this.btnCX.UseVisualStyleBackColor = false;
            this.btnCX.Click += new EventHandler(this.btnCX_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Bottom;
            this.tabControl1.Location = new System.Drawing.Point(0, 436);
            this.tabControl1.Margin = new Padding(4, 4, 4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1497, 305);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.myFlexCell3);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new Padding(4, 4, 4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(4, 4, 4, 4);
            this.tabPage1.Size = new System.Drawing.Size(1489, 276);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "结算出库单";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // myFlexCell3
            // 
            this.myFlexCell3.AllowUserSort = true;
            this.myFlexCell3.CheckedImage = null;
            this.myFlexCell3.ContextMenuStrip = this.contextMenuStrip1;
            this.myFlexCell3.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell3.DefaultRowHeight = 24;
            this.myFlexCell3.DisplayRowNumber = true;
            this.myFlexCell3.Dock = DockStyle.Fill;
            this.myFlexCell3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.myFlexCell3.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.myFlexCell3.Location = new System.Drawing.Point(4, 4);
            this.myFlexCell3.LockTop = 1;
            this.myFlexCell3.Margin = new Padding(4, 4, 4, 4);
            this.myFlexCell3.MyCke = false;
            this.myFlexCell3.MyShowCol = null;
            this.myFlexCell3.MySql = null;
            this.myFlexCell3.Name = "myFlexCell3";
            this.myFlexCell3.Rows = 1;
            this.myFlexCell3.Size = new System.Drawing.Size(1481, 268);
            this.myFlexCell3.TabIndex = 4;
            this.myFlexCell3.UncheckedImage = null;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.myFlexCell4);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new Padding(4, 4, 4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(4, 4, 4, 4);
            this.tabPage2.Size = new System.Drawing.Size(1489, 276);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "结算收款单";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // myFlexCell4
            // 
            this.myFlexCell4.AllowUserSort = true;
            this.myFlexCell4.CheckedImage = null;
            this.myFlexCell4.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell4.DefaultRowHeight = 24;
            this.myFlexCell4.DisplayRowNumber = true;
            this.myFlexCell4.Dock = DockStyle.Fill;
            this.myFlexCell4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.myFlexCell4.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.myFlexCell4.Location = new System.Drawing.Point(4, 4);
            this.myFlexCell4.LockTop = 1;
            this.myFlexCell4.Margin = new Padding(4, 4, 4, 4);
            this.myFlexCell4.MyCke = false;
            this.myFlexCell4.MyShowCol = null;
            this.myFlexCell4.MySql = null;
            this.myFlexCell4.Name = "myFlexCell4";
            this.myFlexCell4.Rows = 1;
            this.myFlexCell4.Size = new System.Drawing.Size(1481, 268);
            this.myFlexCell4.TabIndex = 4;
            this.myFlexCell4.UncheckedImage = null;
            // 
            // myFlexCell2
            // 
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell2.DefaultRowHeight = 24;
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.Dock = DockStyle.Right;
            this.myFlexCell2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.myFlexCell2.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.myFlexCell2.Location = new System.Drawing.Point(1177, 56);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.Margin = new Padding(4, 4, 4, 4);
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new System.Drawing.Size(320, 380);
            this.myFlexCell2.TabIndex = 2;
            this.myFlexCell2.UncheckedImage = null;
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = 24;
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.myFlexCell1.Location = new System.Drawing.Point(0, 56);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new Padding(4, 4, 4, 4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(1177, 380);
            this.myFlexCell1.TabIndex = 3;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.查询单据ToolStripMenuItem
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(176, 56);
            // 
            // 查询单据ToolStripMenuItem
            // 
            this.查询单据ToolStripMenuItem.Name = "查询单据ToolStripMenuItem";
            this.查询单据ToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.查询单据ToolStripMenuItem.Text = "查询单据";
            this.查询单据ToolStripMenuItem.Click += new EventHandler(this.查询单据ToolStripMenuItem_Click);
            // 
            // SKDQR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1497, 741);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.myFlexCell2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "SKDQR";
            this.Text = "SKDQR";
            this.Load += new EventHandler(this.SKDQR_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
