/*
 * Shows a filterable grid of lent-out goods records. On load the form fills the borrow-type,
 * warehouse and handler lists, the unit box, and the grid's columns and totals. The query button,
 * also triggered by Enter, turns the current filter values into a stored-procedure call that it
 * hands to the grid. The product type, brand, series, model and code lists rebind each time they
 * drop down, using the values of the lists upstream of them. Picker dialogs write into the unit
 * and product-type boxes, and the grid's context menu opens the document for the selected row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CRM_Winform;
using Look;


using Common;
namespace M_DJCX
{
    /// <summary>
    /// 功能:借出商品查询
    /// </summary>
    public class JCSPCX : Form
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public JCSPCX()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 绑定查询数据
        /// </summary>
        void databin()
        {
            // The placeholder order differs from the argument order. The procedure receives user
            // ID, borrow type and warehouse, then {8}, which is the unit box cmbdw, then handler
            // {5}, product type {4}, brand {6}, series {7}, model {10} and code {9}. To add a
            // filter, append it to the argument list and put its index where the procedure expects
            // it. Each control's value goes through Expand.CSqlString before it is placed inside
            // quotes.
            string strSql = string.Format("\r\nexec Q_TjCpJcCm;1 {0},'{1}','{2}','{8}','{5}','{4}','{6}','{7}','{10}','{9}'\r\n",
                                              CommonPara.UserInfo.UserID,
                                              Expand.CSqlString(cmbjclx),
                                              Expand.CSqlString(cmbkf),
                                              Expand.CSqlString(txtdm),
                                              Expand.CSqlString(cmbsplx),
                                              Expand.CSqlString(jsr),
                                              Expand.CSqlString(cmbsppp),
                                              Expand.CSqlString(cmbspxl),
                                              Expand.CSqlString(cmbdw),
                                              Expand.CSqlString(cmbspbm),
                                              Expand.CSqlString(cmbspxh));

            // The grid columns set up on load are keyed by field names such as lx, rqe and bh. If
            // this procedure's output columns change, that column list must change with them.
            myFlexCell1.MySql = strSql;

        }
        /// <summary>
        /// 绑定页面下拉列数据
        /// </summary>
        void loaddata()
        {
            //借出类型
            cmbjclx.Items.AddRange(new object[] { "借用", "代销", "维修", "返修", "代修", "样品", "演示", "备用机", "固定资产" });
            //库房
            Expand.BinKF_fk(this.cmbkf, "Mc", "", null);
            //绑定经手人
            Expand.BinKF_ywy(this.jsr, "Mc", "", null);
        }
        /// <summary>
        /// 窗体载入方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JHDDCX_Load(object sender, EventArgs e)
        {
            // With this set, pressing Enter in any filter control runs the same query as clicking
            // the button.
            this.AcceptButton = cx;
            myFlexCell1.Locked = true;
            // Fills the unit box with the same '往来' kind that the unit picker in button1_Click
            // uses, so typed and picked units come from one set.
            cmbdw.Wldw("往来");
            Expand.AttributeS(myFlexCell1);
            //加载页面下拉列
            loaddata();
            myFlexCell1.Locked = true;
            // Whole-row selection matters because the context-menu handler reads the bh value of
            // the selected row.
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // The last column, bh, is hidden and marked as the key; it carries the document number
            // that 查询单据ToolStripMenuItem_Click opens.
            this.myFlexCell1.MyShowCol = new FlexCol[12] { 
                 new FlexCol{Name="借出类型",Field="lx",Width=44 },
                 new FlexCol{Name="借出日期",Field="rqe",Width=70 },
                 new FlexCol{Name="往来单位",Field="wldw",Width=99 },
                 new FlexCol{Name="商品编码",Field="cpbh",Width=80},
                 new FlexCol{Name="商品名称",Field="cpmc",Width=250},
                 new FlexCol{Name="单位",Field="jldw",Width=44},
                 new FlexCol{Name="出数",Field="nc",Width=44,Length=0},
                new FlexCol{Name="借出成本额",Field="jecb",Width=111,Length=0 },
                new FlexCol{Name="借出金额",Field="jexs",Width=111,Length=0 },
                 new FlexCol{Name="预计还回期",Field="rq",Width=88,Length=0 },
                 new FlexCol{Name="经手人",Field="jsr",Width=65},                 
                 new FlexCol{Name="借出单号",Field="bh",Keytype=KeyType.Main,Visiable=false},
             };
            //合计方法 当数值为0时不合计！
            this.myFlexCell1.CountMy(new ColCount[] { 
                new ColCount(){Meth=Met.count,Name="lx"}, 
                new ColCount(){Meth=Met.max,Name="rqe"},
                new ColCount(){Meth=Met.sum,Name="nc"},
                new ColCount(){Meth=Met.sum,Name="jecb"},
                new ColCount(){Meth=Met.sum,Name="Jexs"}}, true);
        }
        /// <summary>
        /// 往来单位添加按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // The picker's first selected value becomes cmbdw.Text, which databin sends as the
            // unit filter on the next query. No query runs here.
            CRM_Winform.Common.WlDw wldw = new CRM_Winform.Common.WlDw { OnSelect = (s1, s2, row) => { cmbdw.Text = s1; }, lx = "往来" };
            wldw.ShowDialog();            
        }
        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Re-runs the query from whatever the filters hold now; nothing is cached between
            // clicks.
            databin();
        }
        /// <summary>
        /// 商品类型按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLX_Click(object sender, EventArgs e)
        {
            CRM_Winform.Common.SPLB splb = new CRM_Winform.Common.SPLB()
            {
                OnSelect = (s) =>
                {
                    // Setting the type here affects the brand, series, model and code lists,
                    // because each reads cmbsplx the next time it drops down.
                    cmbsplx.Text = s;
                }
            };
            splb.ShowDialog();
        }
        /// <summary>
        /// 清空按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // panel1 holds every filter control and both buttons, while the grid sits outside it.
            // Only the filter area is handed to ClearText.
            Expand.ClearText(panel1);
        }
        /// <summary>
        /// 商品品牌下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbsppp_DropDown(object sender, EventArgs e)
        {
            //绑定商品品牌
            Expand.Bincmbsppp(cmbsppp, cmbsplx);
        }
        /// <summary>
        /// 商品系列下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbspxl_DropDown(object sender, EventArgs e)
        {
            //绑定商品系列
            Expand.Bincmbspxl(cmbspxl, cmbsplx, cmbsppp);
        }
        /// <summary>
        /// 商品编码下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbspbm_DropDown(object sender, EventArgs e)
        {
            //绑定商品编码
            Expand.Bincmbspbm(cmbspbm, cmbsplx, cmbsppp, cmbspxl, cmbspxh);
        }
        /// <summary>
        /// 商品型号下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbspxh_DropDown(object sender, EventArgs e)
        {
            //绑定商品型号
            Expand.Bincmbspxh(cmbspxh, cmbsplx, cmbsppp, cmbspxl);
        }
        /// <summary>
        /// 商品类型下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbsplx_DropDown(object sender, EventArgs e)
        {
            //绑定商品类型
            Expand.Bincmbsplx(cmbsplx, txtdm);
        }
        /// <summary>
        /// 查询单据: 打开所选行的借出单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 查询单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(a =>
            {
                // Reads the hidden bh column of the selected row and opens that document in a
                // modal dialog. The grid stays blocked until the dialog closes.
                new CRM_Winform.Common.CX.JCD_CX { bh = a["bh"].CString(2) }.ShowDialog();
            }, null);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Owns the context menu strip created with it, so Dispose releases the menu through this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent runs, hence the check.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The filter panel docks to the top at 96 pixels high and the grid fills the rest. The
        /// grid is added to Controls before the panel so the top-docked panel is laid out first and
        /// the grid takes only the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myFlexCell1 = new MyFlexCell();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查询单据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jsr = new System.Windows.Forms.ComboBox();
            this.cmbjclx = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.cx = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnLX = new System.Windows.Forms.Button();
            this.txtdm = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbsplx = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbsppp = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbspxl = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbspbm = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbspxh = new System.Windows.Forms.ComboBox();
            this.cmbkf = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbdw = new CRM_Winform.AutoComboBox();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.AutoUpdate = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.ContextMenuStrip = this.contextMenuStrip1;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 96);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(1103, 530);
            this.myFlexCell1.TabIndex = 101;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查询单据ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 查询单据ToolStripMenuItem
            // 
            this.查询单据ToolStripMenuItem.Name = "查询单据ToolStripMenuItem";
            this.查询单据ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.查询单据ToolStripMenuItem.Text = "查询单据";
            this.查询单据ToolStripMenuItem.Click += new System.EventHandler(this.查询单据ToolStripMenuItem_Click);
            // 
            // jsr
            // 
            this.jsr.FormattingEnabled = true;
            this.jsr.Location = new System.Drawing.Point(209, 33);
            this.jsr.Name = "jsr";
            this.jsr.Size = new System.Drawing.Size(121, 20);
            this.jsr.TabIndex = 77;
            // 
            // cmbjclx
            // 
            this.cmbjclx.FormattingEnabled = true;
            this.cmbjclx.Location = new System.Drawing.Point(58, 7);
            this.cmbjclx.Name = "cmbjclx";
            this.cmbjclx.Size = new System.Drawing.Size(87, 20);
            this.cmbjclx.TabIndex = 80;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(157, 58);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(46, 23);
            this.button1.TabIndex = 82;
            this.button1.Text = "单位";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button2.Image = Resource.清空;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(1006, 45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 30);
            this.button2.TabIndex = 83;
            this.button2.Text = "   清 空";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cx
            // 
            this.cx.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.cx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cx.Image = Resource._30;
            this.cx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cx.Location = new System.Drawing.Point(1006, 7);
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(85, 30);
            this.cx.TabIndex = 84;
            this.cx.Text = "   查 询";
            this.cx.UseVisualStyleBackColor = false;
            this.cx.Click += new System.EventHandler(this.button3_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 89;
            this.label5.Text = "借出类型";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(162, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 92;
            this.label8.Text = "经手人";
            // 
            // btnLX
            // 
            this.btnLX.Location = new System.Drawing.Point(504, 6);
            this.btnLX.Name = "btnLX";
            this.btnLX.Size = new System.Drawing.Size(35, 22);
            this.btnLX.TabIndex = 93;
            this.btnLX.Text = "→";
            this.btnLX.UseVisualStyleBackColor = true;
            this.btnLX.Click += new System.EventHandler(this.btnLX_Click);
            // 
            // txtdm
            // 
            this.txtdm.BackColor = System.Drawing.Color.White;
            this.txtdm.Location = new System.Drawing.Point(405, 7);
            this.txtdm.Name = "txtdm";
            this.txtdm.Size = new System.Drawing.Size(100, 21);
            this.txtdm.TabIndex = 94;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(367, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 95;
            this.label10.Text = "简 拼";
            // 
            // cmbsplx
            // 
            this.cmbsplx.BackColor = System.Drawing.Color.White;
            this.cmbsplx.FormattingEnabled = true;
            this.cmbsplx.Location = new System.Drawing.Point(607, 7);
            this.cmbsplx.Name = "cmbsplx";
            this.cmbsplx.Size = new System.Drawing.Size(134, 20);
            this.cmbsplx.TabIndex = 96;
            this.cmbsplx.DropDown += new System.EventHandler(this.cmbsplx_DropDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(547, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 97;
            this.label9.Text = "商品类型";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.Location = new System.Drawing.Point(349, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 98;
            this.label7.Text = "商品品牌";
            // 
            // cmbsppp
            // 
            this.cmbsppp.BackColor = System.Drawing.Color.White;
            this.cmbsppp.FormattingEnabled = true;
            this.cmbsppp.Location = new System.Drawing.Point(405, 33);
            this.cmbsppp.Name = "cmbsppp";
            this.cmbsppp.Size = new System.Drawing.Size(134, 20);
            this.cmbsppp.TabIndex = 99;
            this.cmbsppp.DropDown += new System.EventHandler(this.cmbsppp_DropDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(547, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 100;
            this.label2.Text = "商品系类";
            // 
            // cmbspxl
            // 
            this.cmbspxl.BackColor = System.Drawing.Color.White;
            this.cmbspxl.FormattingEnabled = true;
            this.cmbspxl.Location = new System.Drawing.Point(607, 33);
            this.cmbspxl.Name = "cmbspxl";
            this.cmbspxl.Size = new System.Drawing.Size(134, 20);
            this.cmbspxl.TabIndex = 101;
            this.cmbspxl.DropDown += new System.EventHandler(this.cmbspxl_DropDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(349, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 102;
            this.label6.Text = "商品编码";
            // 
            // cmbspbm
            // 
            this.cmbspbm.BackColor = System.Drawing.Color.White;
            this.cmbspbm.FormattingEnabled = true;
            this.cmbspbm.Location = new System.Drawing.Point(405, 59);
            this.cmbspbm.Name = "cmbspbm";
            this.cmbspbm.Size = new System.Drawing.Size(134, 20);
            this.cmbspbm.TabIndex = 103;
            this.cmbspbm.DropDown += new System.EventHandler(this.cmbspbm_DropDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(547, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 104;
            this.label1.Text = "商品型号";
            // 
            // cmbspxh
            // 
            this.cmbspxh.BackColor = System.Drawing.Color.White;
            this.cmbspxh.FormattingEnabled = true;
            this.cmbspxh.Location = new System.Drawing.Point(607, 59);
            this.cmbspxh.Name = "cmbspxh";
            this.cmbspxh.Size = new System.Drawing.Size(134, 20);
            this.cmbspxh.TabIndex = 105;
            this.cmbspxh.DropDown += new System.EventHandler(this.cmbspxh_DropDown);
            // 
            // cmbkf
            // 
            this.cmbkf.FormattingEnabled = true;
            this.cmbkf.Location = new System.Drawing.Point(209, 7);
            this.cmbkf.Name = "cmbkf";
            this.cmbkf.Size = new System.Drawing.Size(121, 20);
            this.cmbkf.TabIndex = 106;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(174, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 107;
            this.label11.Text = "库房";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbdw);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.cmbkf);
            this.panel1.Controls.Add(this.cmbspxh);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbspbm);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.cmbspxl);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbsppp);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cmbsplx);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtdm);
            this.panel1.Controls.Add(this.btnLX);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cx);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cmbjclx);
            this.panel1.Controls.Add(this.jsr);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1103, 96);
            this.panel1.TabIndex = 98;
            // 
            // cmbdw
            // 
            this.cmbdw.AKey = null;
            this.cmbdw.Filed = null;
            this.cmbdw.form = null;
            this.cmbdw.FormattingEnabled = true;
            this.cmbdw.GetRow = null;
            this.cmbdw.Location = new System.Drawing.Point(208, 61);
            this.cmbdw.Margin = new System.Windows.Forms.Padding(2);
            this.cmbdw.Name = "cmbdw";
            this.cmbdw.other = null;
            this.cmbdw.Size = new System.Drawing.Size(121, 20);
            this.cmbdw.TabIndex = 108;
            // 
            // JCSPCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 626);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel1);
            this.Name = "JCSPCX";
            this.Text = "调拨商品查询";
            this.Load += new System.EventHandler(this.JHDDCX_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 控件对象

        private MyFlexCell myFlexCell1;
        private System.Windows.Forms.ComboBox jsr;
        private System.Windows.Forms.ComboBox cmbjclx;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button cx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnLX;
        private System.Windows.Forms.TextBox txtdm;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbsplx;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbsppp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbspxl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbspbm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbspxh;
        private System.Windows.Forms.ComboBox cmbkf;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Unlike the other filters, cmbdw is an AutoComboBox. It is filled by its own Wldw call on
        /// load rather than through Expand helpers.
        /// </summary>
        private CRM_Winform.AutoComboBox cmbdw;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 查询单据ToolStripMenuItem;
        #endregion
    }
}
