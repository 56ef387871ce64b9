/*
 * Shows a two-level query form. The filter controls in panel1 are formatted into a
 * stored-procedure call, which is assigned to the master grid myFlexCell1. Selecting a master row
 * runs databin2, which builds a detail query from that row's "bh" value for myFlexCell2. The load
 * handler must bind the filter combos and define both grids' columns and footer totals before any
 * query is issued. A context-menu item opens a dialog for the selected row's "bh", and the export
 * button passes the master grid and the form caption to ExportExcel.
 */
using System;
using System.Windows.Forms;
using CRM_Winform;
namespace M_XSBB
{
    public class XSYJLRCX : Form
    {
        System.ComponentModel.IContainer components;

        ToolStripMenuItem 查询单据ToolStripMenuItem;

        MyFlexCell myFlexCell1;
        ContextMenuStrip contextMenuStrip1;
        Button button3;
        AutoComboBox cmbdw;
        Label label2;
        ComboBox cmbkf;
        Button btncx;
        Button btnqk;
        Label label7;
        Label label6;
        Label label5;
        Label label4;
        Label label3;
        Label label1;
        Button btndw;
        ComboBox cmbfd;
        ComboBox cmbbm;
        ComboBox cmbywy;
        ComboBox cmbcklx;
        DateTimePicker dtd;
        DateTimePicker dtrqc;
        Panel panel1;
        MyFlexCell myFlexCell2;



        public XSYJLRCX()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the branch, store, department, counterparty and type combos once at load; cmbywy
        /// is left empty here and is bound in its DropDown handler instead.
        /// </summary>
        void loaddata()
        {
            Expand.BinKF_fk(cmbkf, "Mc", "", null);
            Expand.BinKF_fd(cmbfd, "Mc", "", null);
            Expand.Bincmbbm(cmbbm, "Mc", "", null);
            Expand.Bin(cmbdw, new Look.Other.Oper().KS(CommonPara.UserInfo.UserID, "客户"), "Jc", "", null);
            Expand.Bincmbcklx(cmbcklx, "Mc", "", null);
        }
        void databin()
        {
            // The placeholder indexes are deliberately out of argument order, so the procedure
            // receives user ID, start date, end date, cmbcklx, cmbkf, cmbdw, cmbfd, cmbbm, then
            // cmbywy; the user ID is left unquoted and every other value is wrapped in quotes.
            myFlexCell1.MySql = string.Format(@"
exec Q_TjXsLrCkd;1 {0},'{1}','{2}','{5}','{4}','{7}','{3}','{6}','{8}'

",
 CommonPara.UserInfo.UserID,
 dtrqc.CSqlString(),
 dtd.CSqlString(),
 cmbfd.CSqlString(),
 cmbkf.CSqlString(),
 cmbcklx.CSqlString(),
 cmbbm.CSqlString(),
 cmbdw.CSqlString(),
 cmbywy.CSqlString());
        }
        void databin2()
        {
            // The first callback receives the selected master row as d and rebuilds the detail
            // query; the second callback empties the detail grid.
            myFlexCell1.GetSelectionExec(d =>
            {
                // Doubling single quotes keeps "bh" inside its SQL literal, e.g. O'1 becomes O''1;
                // isnull prefers the product-level location and falls back to the category-level
                // one for the same store.
                myFlexCell2.MySql = string.Format(@"
Select VD_CkdB.*, isnull(KfCp.Location, KfLb.Location) as Location, CpBm.Gg as CpGg, CpBm.Sm as CpSm
From VD_CkdB
Left Join Bas_CpBm as CpBm on CpBm.CpBH = VD_CkdB.CpBH
Left Join CkdT as CkdT on CkdT.BH =  '{0}'
Left Join Bas_KfLbLocation as KfLb on KfLb.KfID = CkdT.KfID and KfLb.LbID = VD_CkdB.LbID
Left Join Bas_KfCpLocation as KfCp on KfCp.KfID = CkdT.KfID and KfCp.CpBH = VD_CkdB.CpBH 
Where VD_CkdB.BH = '{0}'
Order by VD_CkdB.Num, VD_CkdB.ED

", d["bh"].ToString().Replace("'", "''"));
            }, () =>
            {
                myFlexCell2.Clear();
            });

        }

        private void XSYJLRCX_Load(object sender, EventArgs e)
        {
            // Sets the start date before any query runs; the end date keeps the picker's default
            // value.
            Expand.MonthFirst(dtrqc);
            cmbdw.Wldw("客户");
            loaddata();
            // Wires the detail loader to the master grid, so each selection change can refresh
            // myFlexCell2.
            myFlexCell1.AutoLoadMX = databin2;
            myFlexCell1.AttributeS();
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new[]
            {
                new FlexCol { Name ="出库单编号", Field="bh",Keytype= KeyType.Always },
                new FlexCol { Name="类型", Field="lx" },
                new FlexCol { Name="往来单位", Field="wldw" },
                new FlexCol { Name="业务部门", Field="dept" },
                new FlexCol { Name="经手人", Field="jsr" },
                new FlexCol { Name="出库日期", Field="rqe" },
                new FlexCol { Name=" 扣 ", Field="fp" ,CellType=FlexCell.CellTypeEnum.Checkbox },
                new FlexCol { Name="结算", Field="js" ,CellType=FlexCell.CellTypeEnum.Checkbox},
                new FlexCol { Name="销售额",Field ="jexs" },
                new FlexCol { Name="业绩成本",Field ="jecb" },
                new FlexCol { Name="业绩利润",Field ="jelm" },
                new FlexCol { Name="业绩利润率",Field ="falm" }
            };
            // Footer row: a count of document numbers plus sums of sales amount and profit.
            myFlexCell1.CountMy(new[] {
                new ColCount { Meth=Met.Count, Name="bh"},
                new ColCount { Meth=Met.Sum, Name="jexs"},
                new ColCount { Meth=Met.Sum, Name="jelm"}
            }, true);
            ///子表
            myFlexCell2.AttributeS();
            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell2.MyShowCol = new[]
            {
                new FlexCol{Name="商品编码",Field="cpbh"},
                new FlexCol{Name="商品名称",Field="cpmc"},
                new FlexCol{Name="单位",Field="jldw"},
                new FlexCol{Name="销售数",Field="nc",Length=0},
                new FlexCol{Name="销售价格",Field="djxs"},
                new FlexCol{Name="业绩成本",Field="djcm"},
                new FlexCol{Name="业绩利润",Field="jelm"},
                new FlexCol { Name=" 扣 ", Field="fp" ,CellType=FlexCell.CellTypeEnum.Checkbox },
            };
            myFlexCell2.CountMy(new[] {
                new ColCount { Meth=Met.Count, Name="cpbh"},
                new ColCount { Meth=Met.Sum, Name="nc"},
                new ColCount { Meth=Met.Sum, Name="jexs"},
                new ColCount { Meth=Met.Sum, Name="jelm"}
            }, true);
        }

        /// <summary>
        /// Rebinds the salesperson list every time the dropdown opens.
        /// </summary>
        private void cmbywy_DropDown(object sender, EventArgs e)
        {
            Expand.BinKF_ywy(cmbywy, "Mc", "", null);
        }

        private void btnqk_Click(object sender, EventArgs e)
        {
            panel1.ClearText();
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void btndw_Click(object sender, EventArgs e)
        {
            // The picker dialog is filtered to the same counterparty type as cmbdw at load time.
            new CRM_Winform.Common.WlDw
            {
                lx = "客户",
                OnSelect = (a, b, c) =>
                {
                    // Only the first selection argument is used, written as text into cmbdw; the
                    // other two are ignored.
                    cmbdw.Text = a;
                }
            }.ShowDialog();
        }

        private void 查询单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No callback is passed for the second case, so without a selection nothing opens.
            myFlexCell1.GetSelectionExec(d =>
            {
                new CRM_Winform.Left_CX.JLCX.CKD2
                {
                    bh = d["bh"].CString(2)
                }.ShowDialog();
            }, null);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The form caption becomes the export title; the designer sets it to "XSYJLRCX".
            myFlexCell1.ExportExcel(this.Text);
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
        /// Docking depends on the Controls add order: myFlexCell1 is added first with Fill, so it
        /// gets the space left between panel1 (Top) and myFlexCell2 (Bottom).
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            查询单据ToolStripMenuItem = new ToolStripMenuItem();
            myFlexCell1 = new MyFlexCell();
            contextMenuStrip1 = new ContextMenuStrip(components);
            button3 = new Button();
            cmbdw = new AutoComboBox();
            label2 = new Label();
            cmbkf = new ComboBox();
            btncx = new Button();
            btnqk = new Button();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label1 = new Label();
            btndw = new Button();
            cmbfd = new ComboBox();
            cmbbm = new ComboBox();
            cmbywy = new ComboBox();
            cmbcklx = new ComboBox();
            dtd = new DateTimePicker();
            dtrqc = new DateTimePicker();
            panel1 = new Panel();
            myFlexCell2 = new MyFlexCell();
            contextMenuStrip1.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // 查询单据ToolStripMenuItem
            // 
            查询单据ToolStripMenuItem.Name = "查询单据ToolStripMenuItem";
            查询单据ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            查询单据ToolStripMenuItem.Text = "查询单据";
            查询单据ToolStripMenuItem.Click += new EventHandler(查询单据ToolStripMenuItem_Click);
            // 
            // myFlexCell1
            // 
            myFlexCell1.AllowUserSort = true;
            myFlexCell1.AutoUpdate = true;
            myFlexCell1.CheckedImage = null;
            myFlexCell1.ContextMenuStrip = contextMenuStrip1;
            myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            myFlexCell1.DefaultRowHeight = 24;
            myFlexCell1.DisplayRowNumber = true;
            myFlexCell1.Dock = DockStyle.Fill;
            myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            myFlexCell1.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            myFlexCell1.Location = new System.Drawing.Point(0, 90);
            myFlexCell1.LockTop = 1;
            myFlexCell1.MianCol = null;
            myFlexCell1.MyCke = false;
            myFlexCell1.MyShowCol = null;
            myFlexCell1.MySql = null;
            myFlexCell1.Name = "myFlexCell1";
            myFlexCell1.Rows = 1;
            myFlexCell1.Size = new System.Drawing.Size(1133, 339);
            myFlexCell1.TabIndex = 150;
            myFlexCell1.UncheckedImage = null;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { 查询单据ToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // button3
            // 
            button3.BackColor = System.Drawing.Color.White;
            button3.Cursor = Cursors.Hand;
            button3.Image = Resource.Excel;
            button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            button3.Location = new System.Drawing.Point(638, 56);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(85, 23);
            button3.TabIndex = 195;
            button3.Text = "   导 出";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(button3_Click);
            // 
            // cmbdw
            // 
            cmbdw.AKey = null;
            cmbdw.Filed = null;
            cmbdw.form = null;
            cmbdw.FormattingEnabled = true;
            cmbdw.GetRow = null;
            cmbdw.Location = new System.Drawing.Point(88, 56);
            cmbdw.Margin = new Padding(2);
            cmbdw.Name = "cmbdw";
            cmbdw.other = null;
            cmbdw.Size = new System.Drawing.Size(104, 20);
            cmbdw.TabIndex = 146;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(509, 11);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 78;
            label2.Text = "库房";
            // 
            // cmbkf
            // 
            cmbkf.FormattingEnabled = true;
            cmbkf.Location = new System.Drawing.Point(550, 7);
            cmbkf.Name = "cmbkf";
            cmbkf.Size = new System.Drawing.Size(121, 20);
            cmbkf.TabIndex = 77;
            // 
            // btncx
            // 
            btncx.BackColor = System.Drawing.Color.White;
            btncx.Location = new System.Drawing.Point(550, 55);
            btncx.Name = "btncx";
            btncx.Size = new System.Drawing.Size(75, 23);
            btncx.TabIndex = 76;
            btncx.Text = "查询";
            btncx.UseVisualStyleBackColor = false;
            btncx.Click += new EventHandler(btncx_Click);
            // 
            // btnqk
            // 
            btnqk.BackColor = System.Drawing.Color.White;
            btnqk.Location = new System.Drawing.Point(550, 29);
            btnqk.Name = "btnqk";
            btnqk.Size = new System.Drawing.Size(75, 23);
            btnqk.TabIndex = 75;
            btnqk.Text = "清空";
            btnqk.UseVisualStyleBackColor = false;
            btnqk.Click += new EventHandler(btnqk_Click);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(195, 11);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(17, 12);
            label7.TabIndex = 74;
            label7.Text = "到";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(30, 36);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(53, 12);
            label6.TabIndex = 73;
            label6.Text = "出库类型";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(340, 11);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(29, 12);
            label5.TabIndex = 72;
            label5.Text = "分店";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(340, 36);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(29, 12);
            label4.TabIndex = 71;
            label4.Text = "部门";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(328, 60);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 12);
            label3.TabIndex = 70;
            label3.Text = "业务员";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(42, 11);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 12);
            label1.TabIndex = 69;
            label1.Text = "日期从";
            // 
            // btndw
            // 
            btndw.BackColor = System.Drawing.Color.White;
            btndw.Location = new System.Drawing.Point(8, 55);
            btndw.Name = "btndw";
            btndw.Size = new System.Drawing.Size(75, 23);
            btndw.TabIndex = 68;
            btndw.Text = "单位";
            btndw.UseVisualStyleBackColor = false;
            btndw.Click += new EventHandler(btndw_Click);
            // 
            // cmbfd
            // 
            cmbfd.FormattingEnabled = true;
            cmbfd.Location = new System.Drawing.Point(375, 7);
            cmbfd.Name = "cmbfd";
            cmbfd.Size = new System.Drawing.Size(121, 20);
            cmbfd.TabIndex = 66;
            // 
            // cmbbm
            // 
            cmbbm.FormattingEnabled = true;
            cmbbm.Location = new System.Drawing.Point(375, 32);
            cmbbm.Name = "cmbbm";
            cmbbm.Size = new System.Drawing.Size(121, 20);
            cmbbm.TabIndex = 65;
            // 
            // cmbywy
            // 
            cmbywy.FormattingEnabled = true;
            cmbywy.Location = new System.Drawing.Point(375, 56);
            cmbywy.Name = "cmbywy";
            cmbywy.Size = new System.Drawing.Size(121, 20);
            cmbywy.TabIndex = 64;
            cmbywy.DropDown += new EventHandler(cmbywy_DropDown);
            // 
            // cmbcklx
            // 
            cmbcklx.FormattingEnabled = true;
            cmbcklx.Location = new System.Drawing.Point(89, 32);
            cmbcklx.Name = "cmbcklx";
            cmbcklx.Size = new System.Drawing.Size(104, 20);
            cmbcklx.TabIndex = 63;
            // 
            // dtd
            // 
            dtd.Format = DateTimePickerFormat.Short;
            dtd.Location = new System.Drawing.Point(217, 7);
            dtd.Name = "dtd";
            dtd.Size = new System.Drawing.Size(103, 21);
            dtd.TabIndex = 62;
            // 
            // dtrqc
            // 
            dtrqc.Format = DateTimePickerFormat.Short;
            dtrqc.Location = new System.Drawing.Point(89, 7);
            dtrqc.Name = "dtrqc";
            dtrqc.Size = new System.Drawing.Size(104, 21);
            dtrqc.TabIndex = 61;
            // 
            // panel1
            // 
            panel1.Controls.Add(button3);
            panel1.Controls.Add(cmbdw);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(cmbkf);
            panel1.Controls.Add(btncx);
            panel1.Controls.Add(btnqk);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(btndw);
            panel1.Controls.Add(cmbfd);
            panel1.Controls.Add(cmbbm);
            panel1.Controls.Add(cmbywy);
            panel1.Controls.Add(cmbcklx);
            panel1.Controls.Add(dtd);
            panel1.Controls.Add(dtrqc);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1133, 90);
            panel1.TabIndex = 148;
            // 
            // myFlexCell2
            // 
            myFlexCell2.AllowUserSort = true;
            myFlexCell2.AutoUpdate = true;
            myFlexCell2.CheckedImage = null;
            myFlexCell2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            myFlexCell2.DefaultRowHeight = 24;
            myFlexCell2.DisplayRowNumber = true;
            myFlexCell2.Dock = DockStyle.Bottom;
            myFlexCell2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            myFlexCell2.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            myFlexCell2.Location = new System.Drawing.Point(0, 429);
            myFlexCell2.LockTop = 1;
            myFlexCell2.MianCol = null;
            myFlexCell2.MyCke = false;
            myFlexCell2.MyShowCol = null;
            myFlexCell2.MySql = null;
            myFlexCell2.Name = "myFlexCell2";
            myFlexCell2.Rows = 1;
            myFlexCell2.Size = new System.Drawing.Size(1133, 186);
            myFlexCell2.TabIndex = 149;
            myFlexCell2.UncheckedImage = null;
            // 
            // XSYJLRCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1133, 615);
            this.Controls.Add(myFlexCell1);
            this.Controls.Add(panel1);
            this.Controls.Add(myFlexCell2);
            this.Name = "XSYJLRCX";
            this.Text = "XSYJLRCX";
            this.Load += new EventHandler(XSYJLRCX_Load);
            contextMenuStrip1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
