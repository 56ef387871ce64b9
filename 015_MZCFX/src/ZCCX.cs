/*
 * Shows a one-day asset summary for the date picked in dtrq, with six category rows read from
 * DayRecAcc. The Query button's databin builds a parameterized sp_executesql batch for that date
 * and assigns it to the grid's MySql. The print button builds the same batch and passes it through
 * RepAll.MRZCCX to PrintRep.Print. The four side buttons open detail dialogs for the same date,
 * and the grid's right-click menu maps back to the toolbar handlers. ZCCX_Load must run first,
 * because it sets the grid's columns and column totals before any query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Data.SqlClient;
using CRM_Winform;
using CRM_Winform.Ides;

namespace M_ZCFX
{
    #region ZCCX
    public class ZCCX : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnexecl;
        private System.Windows.Forms.Button btndy;
        private System.Windows.Forms.Button btncx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnkcsp;
        private System.Windows.Forms.Button btnzjzh;
        private System.Windows.Forms.Button btnysyf;
        private System.Windows.Forms.Button btnczk;
        private MyFlexCell myFlexCell1;
        private System.Windows.Forms.DateTimePicker dtrq;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button13;

        public ZCCX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only
            // base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动添加代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要

        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtrq = new System.Windows.Forms.DateTimePicker();
            this.btnexecl = new System.Windows.Forms.Button();
            this.btndy = new System.Windows.Forms.Button();
            this.btncx = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnkcsp = new System.Windows.Forms.Button();
            this.btnzjzh = new System.Windows.Forms.Button();
            this.btnysyf = new System.Windows.Forms.Button();
            this.btnczk = new System.Windows.Forms.Button();
            this.myFlexCell1 = new MyFlexCell();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button13 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button13);
            this.panel1.Controls.Add(this.dtrq);
            this.panel1.Controls.Add(this.btnexecl);
            this.panel1.Controls.Add(this.btndy);
            this.panel1.Controls.Add(this.btncx);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(924, 49);
            this.panel1.TabIndex = 0;
            // 
            // dtrq
            // 
            this.dtrq.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtrq.Location = new System.Drawing.Point(72, 12);
            this.dtrq.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtrq.Name = "dtrq";
            this.dtrq.Size = new System.Drawing.Size(167, 25);
            this.dtrq.TabIndex = 6;
            // 
            // btnexecl
            // 
            this.btnexecl.BackColor = System.Drawing.Color.White;
            this.btnexecl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnexecl.Image = global::M_ZCFX.Resource.Excel;
            this.btnexecl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnexecl.Location = new System.Drawing.Point(568, 6);
            this.btnexecl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnexecl.Name = "btnexecl";
            this.btnexecl.Size = new System.Drawing.Size(120, 38);
            this.btnexecl.TabIndex = 4;
            this.btnexecl.Text = "   Excel";
            this.btnexecl.UseVisualStyleBackColor = false;
            this.btnexecl.Click += new System.EventHandler(this.btnexecl_Click);
            // 
            // btndy
            // 
            this.btndy.BackColor = System.Drawing.Color.White;
            this.btndy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndy.Image = global::M_ZCFX.Resource.打印;
            this.btndy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btndy.Location = new System.Drawing.Point(421, 6);
            this.btndy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btndy.Name = "btndy";
            this.btndy.Size = new System.Drawing.Size(120, 38);
            this.btndy.TabIndex = 3;
            this.btndy.Text = "   打 印";
            this.btndy.UseVisualStyleBackColor = false;
            this.btndy.Click += new System.EventHandler(this.btndy_Click);
            // 
            // btncx
            // 
            this.btncx.BackColor = System.Drawing.Color.White;
            this.btncx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btncx.Image = global::M_ZCFX.Resource._30;
            this.btncx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btncx.Location = new System.Drawing.Point(275, 6);
            this.btncx.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btncx.Name = "btncx";
            this.btncx.Size = new System.Drawing.Size(120, 38);
            this.btncx.TabIndex = 2;
            this.btncx.Text = "   查 询";
            this.btncx.UseVisualStyleBackColor = false;
            this.btncx.Click += new System.EventHandler(this.btncx_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "日期";
            // 
            // btnkcsp
            // 
            this.btnkcsp.BackColor = System.Drawing.Color.White;
            this.btnkcsp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnkcsp.Image = global::M_ZCFX.Resource.增加;
            this.btnkcsp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnkcsp.Location = new System.Drawing.Point(8, 26);
            this.btnkcsp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnkcsp.Name = "btnkcsp";
            this.btnkcsp.Size = new System.Drawing.Size(120, 38);
            this.btnkcsp.TabIndex = 6;
            this.btnkcsp.Text = "    库存商品";
            this.btnkcsp.UseVisualStyleBackColor = false;
            this.btnkcsp.Click += new System.EventHandler(this.btnkcsp_Click);
            // 
            // btnzjzh
            // 
            this.btnzjzh.BackColor = System.Drawing.Color.White;
            this.btnzjzh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnzjzh.Image = global::M_ZCFX.Resource.库存盘点;
            this.btnzjzh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnzjzh.Location = new System.Drawing.Point(8, 85);
            this.btnzjzh.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnzjzh.Name = "btnzjzh";
            this.btnzjzh.Size = new System.Drawing.Size(120, 38);
            this.btnzjzh.TabIndex = 7;
            this.btnzjzh.Text = "    资金账户";
            this.btnzjzh.UseVisualStyleBackColor = false;
            this.btnzjzh.Click += new System.EventHandler(this.btnzjzh_Click);
            // 
            // btnysyf
            // 
            this.btnysyf.BackColor = System.Drawing.Color.White;
            this.btnysyf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnysyf.Image = global::M_ZCFX.Resource.结算;
            this.btnysyf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnysyf.Location = new System.Drawing.Point(8, 146);
            this.btnysyf.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnysyf.Name = "btnysyf";
            this.btnysyf.Size = new System.Drawing.Size(120, 38);
            this.btnysyf.TabIndex = 8;
            this.btnysyf.Text = "    应收应付";
            this.btnysyf.UseVisualStyleBackColor = false;
            this.btnysyf.Click += new System.EventHandler(this.btnysyf_Click);
            // 
            // btnczk
            // 
            this.btnczk.BackColor = System.Drawing.Color.White;
            this.btnczk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnczk.Image = global::M_ZCFX.Resource.查单;
            this.btnczk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnczk.Location = new System.Drawing.Point(8, 205);
            this.btnczk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnczk.Name = "btnczk";
            this.btnczk.Size = new System.Drawing.Size(120, 38);
            this.btnczk.TabIndex = 9;
            this.btnczk.Text = "   查折款";
            this.btnczk.UseVisualStyleBackColor = false;
            this.btnczk.Click += new System.EventHandler(this.btnczk_Click);
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = ((short)(24));
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.ExtendLastCol = true;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 0);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(789, 513);
            this.myFlexCell1.TabIndex = 10;
            this.myFlexCell1.UncheckedImage = null;
            this.myFlexCell1.RightClick += new System.EventHandler(this.myFlexCell1_RightClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnczk);
            this.panel3.Controls.Add(this.btnysyf);
            this.panel3.Controls.Add(this.btnzjzh);
            this.panel3.Controls.Add(this.btnkcsp);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(789, 49);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(135, 513);
            this.panel3.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myFlexCell1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 49);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(789, 513);
            this.panel2.TabIndex = 13;
            // 
            // button13
            // 
            this.button13.BackColor = System.Drawing.Color.White;
            this.button13.Image = global::M_ZCFX.Resource.修改;
            this.button13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button13.Location = new System.Drawing.Point(705, 7);
            this.button13.Margin = new System.Windows.Forms.Padding(4);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(137, 38);
            this.button13.TabIndex = 100;
            this.button13.Text = "   修改报表模板";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // ZCCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 562);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ZCCX";
            this.Text = "每日资产查询";
            this.Load += new System.EventHandler(this.ZCCX_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region  函数
        /// <summary>
        /// Rebuilds the query text for the current dtrq value, so each click reflects whatever date
        /// is selected then.
        /// </summary>
        private void databin()
        {
            // The six SELECTs use Num 0 to 5, so no two rows can be equal and Union never merges
            // them. The rows also sort in that order. Row 0 is the overall total and has a NULL
            // 权益金额. Payables (JeYf) and discounts (JeZk) are negated in 权益金额, so JeKc=100,
            // JeZj=50, JeYs=30, JeYf=40 and JeZk=10 give 100, 50, 30, -40, -10. If DayRecAcc has
            // no row for the date, the grid gets no rows.
            myFlexCell1.MySql = string.Format
                (@"  
                exec sp_executesql N'-- 任意一天的资产查询
Declare @Rq DateTime

Select @Rq=@P1

Select 0 as Num
     , ''资产总额'' as 名称, NULL as 明细, ''+'' as 权益
     , JeAll as 金额
     , NULL as 权益金额
     , Null as 查询
From DayRecAcc
Where Rq = @Rq

Union
Select 1 as Num
     , ''库存成本总额'' as 名称, ''...'' as 明细, ''+'' as 权益
     , JeKc as 金额
     , JeKc as 权益金额
     , ''查库存'' as 查询
From DayRecAcc
Where Rq = @Rq

Union
Select 2 as Num
     , ''资金总额'' as 名称, NULL as 明细, ''+'' as 权益
     , JeZj as 金额
     , JeZj as 权益金额
     , ''查资金'' as 查询

From DayRecAcc
Where Rq = @Rq

Union
Select 3 as Num
     , ''财务应收款总额'' as 名称, ''...'' as 明细, ''+'' as 权益
     , JeYs as 金额
     , JeYs as 权益金额
     , ''查往来'' as 查询

From DayRecAcc
Where Rq = @Rq

Union
Select 4 as Num
     , ''应付款总额'' as 名称, NULL as 明细, ''-'' as 权益
     , JeYf as 金额
     , -JeYf as 权益金额
     , ''查往来'' as 查询

From DayRecAcc
Where Rq = @Rq

Union
Select 5 as Num
     , ''返修折款总额'' as 名称, NULL as 明细, ''-'' as 权益
     , JeZk as 金额
     , -JeZk as 权益金额
     , ''查折款'' as 查询

From DayRecAcc
Where Rq = @Rq

Order by Num
',N'@P1 datetime','{0}'
            ", Expand.Cdate(dtrq.Value));
            // Passes the grid and the same six buttons that ZCCX_Load passes, and it runs again
            // after each query.
            Expand.MyFlexCell_Btn(myFlexCell1, new Button[] { this.btndy, this.btnczk, this.btnexecl, this.btnkcsp, this.btnysyf, this.btnzjzh });
        }
        #endregion
        #region   函数
        private void ZCCX_Load(object sender, System.EventArgs e)
        {
            // Both the print and Excel buttons take their visibility from the setting looked up by
            // this form's full type name.
            btndy.Visible = CommonPara.GetModelA(GetType().ToString()).P;
            btnexecl.Visible = CommonPara.GetModelA(GetType().ToString()).P;
            Expand.AttributeS(myFlexCell1);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Each Field must match a column alias in the SQL of databin, such as 名称 or 权益金额.
            myFlexCell1.MyShowCol = new FlexCol[]
                    {
                        new FlexCol{Name="名称"
                                   ,Field="名称"
                                   ,Width=110
                                   ,AutoWidth=false}
                        ,new FlexCol{Name="明细"
                                    ,Field="明细"
                                    ,Width=110}
                        ,new FlexCol { Name="权益"
                                     , Field="权益"
                                     , Width=40}
                        ,new FlexCol { Name="金额"
                                     , Field="金额"
                                     , Width=110}
                        ,new FlexCol { Name="权益金额"
                                     , Field="权益金额"
                                     , Width=110}
                        ,new FlexCol { Name="查询"
                                     , Field="查询"
                                     , Width=60}
                    };
            // Sets one total for 金额 with Met.Sum and one for 权益金额 with Met.Yu. The true argument
            // is passed unchanged to CountMy.
            myFlexCell1.CountMy(new ColCount[] {  new ColCount{Name="金额"
                                                  ,Meth=Met.Sum}
                                                  ,new ColCount{Name="权益金额"
                                                  ,Meth=Met.Yu}}
                                                  , true);
            Expand.MyFlexCell_Btn(myFlexCell1, new Button[] { this.btndy, this.btnczk, this.btnexecl, this.btnkcsp, this.btnysyf, this.btnzjzh });
        }


        private void btncx_Click(object sender, System.EventArgs e)
        {
            databin();
        }
        private void btntc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnkcsp_Click(object sender, EventArgs e)
        {
            // Each detail dialog gets the picker's current value, which may differ from the date
            // of the rows shown if the date was changed without querying again.
            new CRM_Winform.JLCX.MRKCCX { dt = this.dtrq.Value }.ShowDialog();
        }

        private void btnzjzh_Click(object sender, EventArgs e)
        {
            new CRM_Winform.JLCX.MRZJCX { dt = this.dtrq.Value }.ShowDialog();
        }

        private void btnysyf_Click(object sender, EventArgs e)
        {
            new CRM_Winform.JLCX.MRYSYFCX { dt = this.dtrq.Value }.ShowDialog();
        }

        private void btnczk_Click(object sender, EventArgs e)
        {
            new CRM_Winform.JLCX.CXZKK { dt = this.dtrq.Value }.ShowDialog();
        }

        private void btndy_Click(object sender, EventArgs e)
        {
            // The SQL must stay identical to the text in databin, or the printout and the grid
            // will show different figures for the same date.
            PrintRep.Print(RepAll.MRZCCX(
                string.Format(@"
exec sp_executesql N'-- 任意一天的资产查询
Declare @Rq DateTime

Select @Rq=@P1

Select 0 as Num
     , ''资产总额'' as 名称, NULL as 明细, ''+'' as 权益
     , JeAll as 金额
     , NULL as 权益金额
     , Null as 查询
From DayRecAcc
Where Rq = @Rq

Union
Select 1 as Num
     , ''库存成本总额'' as 名称, ''...'' as 明细, ''+'' as 权益
     , JeKc as 金额
     , JeKc as 权益金额
     , ''查库存'' as 查询
From DayRecAcc
Where Rq = @Rq

Union
Select 2 as Num
     , ''资金总额'' as 名称, NULL as 明细, ''+'' as 权益
     , JeZj as 金额
     , JeZj as 权益金额
     , ''查资金'' as 查询

From DayRecAcc
Where Rq = @Rq

Union
Select 3 as Num
     , ''财务应收款总额'' as 名称, ''...'' as 明细, ''+'' as 权益
     , JeYs as 金额
     , JeYs as 权益金额
     , ''查往来'' as 查询

From DayRecAcc
Where Rq = @Rq

Union
Select 4 as Num
     , ''应付款总额'' as 名称, NULL as 明细, ''-'' as 权益
     , JeYf as 金额
     , -JeYf as 权益金额
     , ''查往来'' as 查询

From DayRecAcc
Where Rq = @Rq

Union
Select 5 as Num
     , ''返修折款总额'' as 名称, NULL as 明细, ''-'' as 权益
     , JeZk as 金额
     , -JeZk as 权益金额
     , ''查折款'' as 查询

From DayRecAcc
Where Rq = @Rq

Order by Num
',N'@P1 datetime','{0}'
", Expand.Cdate(dtrq.Value))));
        }

        private void myFlexCell1_RightClick(object sender, EventArgs e)
        {
            // Dictionary.Add throws on a repeated key, so each button may be listed only once.
            Dictionary<Button, EventHandler> btns = new System.Collections.Generic.Dictionary<Button, EventHandler>();
            btns.Add(btndy, btndy_Click);
            btns.Add(btnexecl, btnexecl_Click);
            btns.Add(btnkcsp, btnkcsp_Click);
            btns.Add(btnzjzh, btnzjzh_Click);
            btns.Add(btnysyf, btnysyf_Click);
            btns.Add(btnczk, btnczk_Click);
            // The extra int array is passed through to RightMenu unchanged.
            Expand.RightMenu(myFlexCell1, btns, new[] { 2 });
        }

        private void btnexecl_Click(object sender, EventArgs e)
        {
            // Exports what the grid holds, using the window title as the export name.
            Expand.ExportExcel(myFlexCell1, this.Text);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Opens the Xsd dialog on the file MRZCCX.grf.
            new Xsd { FileName1 = "MRZCCX.grf" }.ShowDialog();
        }
        #endregion
    }
    #endregion
}
