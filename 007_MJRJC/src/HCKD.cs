/*
 * A master-detail WinForms screen: the top grid lists document headers that a stored procedure
 * returns for the current user and three filter boxes, and the bottom grid shows the lines of the
 * selected header. The header grid's detail loader is databin2, which reloads or clears the bottom
 * grid from the selected row's bh value. The toolbar and right-click buttons open an editor, a
 * conversion dialog, printing or voiding for the selected row. Every path that changes data gets
 * back to databin, through an OnCloseMy callback or a direct call, so the header grid is
 * re-queried.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dapper;

namespace M_JRJC
{
    public class HCKD : Form
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private Button btnDY;
        private Button btnZF;
        private Button btnXGDJ;
        private Button btnKD;
        private ComboBox cmbjsr;
        private Button btnCX;
        private Label label9;
        private ComboBox cmbxzlx;
        private Label label7;
        private Button button2;
        private Panel panel1;
        /// <summary>
        /// Header grid; its rows must carry bh, ed, tp and wldw, because the row handlers read
        /// those fields.
        /// </summary>
        private MyFlexCell myFlexCell1;
        private MyFlexCell myFlexCell2;
        private Button button3;
        private Button button1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private CRM_Winform.AutoComboBox cmbxzks;
        private Button button13;

        public HCKD()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the three filter combos with distinct values from VD_JfdT rows where Kd = 1 and ck
        /// = 0. The DropDown handlers run the same three queries again, so each list is refreshed
        /// whenever it opens.
        /// </summary>
        private void loaddata()
        {
            Expand.Bin(this.cmbxzlx, "\r\nSelect Distinct Lx as Mc\r\nFrom VD_JfdT\r\nWhere Kd = 1 \r\n  and ck = 0\r\nOrder by Lx\r\n", "Mc", "", null);
            Expand.Bin(this.cmbxzks, "\r\nSelect Distinct WlDw as Mc\r\nFrom VD_JfdT\r\nWhere Kd = 1 \r\n  and ck = 0\r\nOrder by WlDw\r\n", "Mc", "", null);
            Expand.Bin(this.cmbjsr, "\r\nSelect Distinct Jsr as Mc\r\nFrom VD_JfdT\r\nWhere Kd = 1 \r\n  and ck = 0\r\nOrder by Jsr\r\n", "Mc", "", null);
        }

        /// <summary>
        /// Setup runs in a fixed order: button visibility, grid attributes, filter lists, the
        /// detail loader and the column sets, and databin comes last, once both grids are
        /// configured.
        /// </summary>
        private void HCKD_Load(object sender, EventArgs e)
        {
            cmbxzks.Wldw("客商");
            // Visibility comes from the flags returned for this form's full type name; the print
            // button reads a different flag from the other four buttons.
            btnKD.Visible = CommonPara.GetModelA(GetType().ToString()).A;
            btnXGDJ.Visible = CommonPara.GetModelA(GetType().ToString()).A;
            btnZF.Visible = CommonPara.GetModelA(GetType().ToString()).A;
            btnDY.Visible = CommonPara.GetModelA(GetType().ToString()).P;
            button2.Visible = CommonPara.GetModelA(GetType().ToString()).A;
            Expand.AttributeS(myFlexCell1);
            Expand.AttributeS(myFlexCell2);
            loaddata();
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Links header selection to the detail grid; without it the bottom grid is never
            // filled.
            myFlexCell1.AutoLoadMX = databin2;
            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Field values must match the column names returned by Q_JfdKd; bh is marked as the
            // key column.
            myFlexCell1.MyShowCol = new FlexCol[9]
            {
                new FlexCol
                {
                    Name = "开单日期",
                    Field = "rq",
                    Width = 70
                },
                new FlexCol
                {
                    Name = "借入单编号",
                    Field = "bh",
                    Width = 90,
                    Keytype = KeyType.Yes
                },
                new FlexCol
                {
                    Name = "类型",
                    Field = "lx",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "库房",
                    Field = "kf",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "往来单位",
                    Field = "wldw",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "经手人",
                    Field = "jsr",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "操作员",
                    Field = "sysemp",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "打印",
                    Field = "prn",
                    Width = 40,
                    CellType = FlexCell.CellTypeEnum.CheckBox
                },
                new FlexCol
                {
                    Name = "说明",
                    Field = "sm",
                    Width = 200
                }
            };
            myFlexCell2.MyShowCol = new FlexCol[6]
            {
                new FlexCol
                {
                    Name = "商品编码",
                    Field = "cpbh",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "商品名称",
                    Field = "cpmc",
                    Width = 250
                },
                new FlexCol
                {
                    Name = "单位",
                    Field = "jldw",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "数量",
                    Field = "nc",
                    Width = 90,
                    Length = 0
                },
                new FlexCol
                {
                    Name = "入库单价",
                    Field = "djrk",
                    Width = 90
                },
                new FlexCol
                {
                    Name = "说明",
                    Field = "sm",
                    Width = 200
                }
            };
            // btnXGDJ, btnZF and btnDY start disabled in the designer; databin2 repeats this call
            // with the same three buttons.
            Expand.MyFlexCell_Btn(myFlexCell1, new Control[] { btnXGDJ, btnZF, btnDY });
            this.databin();
        }

        /// <summary>
        /// Builds the header query from the user ID and the three filter texts, each passed through
        /// Expand.CSqlString and wrapped in single quotes, so an empty filter is sent as ''.
        /// Assigning MySql is the only step here; Load, the refresh button, the editor callbacks
        /// and voiding all reuse this method.
        /// </summary>
        private void databin()
        {
            string mySql = $"exec Q_JfdKd;1 {CommonPara.UserInfo.UserID},'{Expand.CSqlString(cmbxzlx)}','{Expand.CSqlString(cmbxzks)}','{Expand.CSqlString(cmbjsr)}'";
            myFlexCell1.MySql = mySql;
        }

        private void databin2()
        {
            Expand.MyFlexCell_Btn(myFlexCell1, new Control[] { btnXGDJ, btnZF, btnDY });
            myFlexCell1.GetSelectionExec(delegate(DataRow a)
            {
                // Single quotes are doubled before bh is embedded in the N'' literal; for example
                // a bh of A'7 is sent as 'A''7'.
                string mySql = $"exec sp_executesql N'Select *\r\n                From VD_JfdB\r\n                Where BH = @P1\r\n                Order by Num, ED\r\n                ',N'@P1 varchar(10)','{Convert.ToString(a["bh"]).Replace("'", "''")}'";
                myFlexCell2.MySql = mySql;
            }, delegate
            {
                // The second callback empties the detail grid instead of querying it.
                myFlexCell2.Clear();
            });
        }

        private void btnCX_Click(object sender, EventArgs e)
        {
            this.databin();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Looks up the report by name, keyed by the selected row's bh converted with
        /// Expand.CString(..., 2), and prints it.
        /// </summary>
        private void btnDY_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(delegate(DataRow a)
            {
                CRM_Winform.PrintRep.Print(CRM_Winform.RepAll.GetRep("借入还出单", Expand.CString(a["bh"], 2)));
            }, null);
        }

        /// <summary>
        /// The picked value is only written into the filter text; the grid keeps its old rows until
        /// the next refresh.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            new CRM_Winform.Common.WlDw
            {
                OnSelect = delegate(string a, string b, DataRow c)
                {
                    cmbxzks.Text = a;
                },
                lx = "往来"
            }.ShowDialog();
        }

        /// <summary>
        /// With no Bin_Tid set, the editor opens for a new document; it is hosted in this form's
        /// Parent, and closing it reloads the header grid.
        /// </summary>
        private void btnKD_Click(object sender, EventArgs e)
        {
            FormHelp.BinFrom(Parent, new CRM_Winform.JRYW.HCDKD
            {
                OnCloseMy = delegate
                {
                    this.databin();
                } 
            });
        }

        /// <summary>
        /// Same editor as btnKD, but Bin_Tid is taken from the selected row's ed column, which is
        /// not one of the displayed columns.
        /// </summary>
        private void btnXGDJ_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(delegate(DataRow a)
            {
                FormHelp.BinFrom(Parent, new CRM_Winform.JRYW.HCDKD
                {
                    Bin_Tid = Expand.CInt(a["ed"]),
                    OnCloseMy = delegate
                    {
                        this.databin();
                    } 
                });
            }, null);
        }

        /// <summary>
        /// Modal dialog seeded with the selected row's wldw value; it refreshes the header grid
        /// through its close callback.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(delegate(DataRow a)
            {
                new CRM_Winform.JRYW.ZJHKD
                {
                    Dw = Expand.CString(a["wldw"], 2),
                    OnCloseMy = delegate
                    {
                        this.databin();
                    }
                }.ShowDialog();
            }, null);
        }

        /// <summary>
        /// Passes the current user, the row's bh and its hidden tp value to SP_JfdUd.
        /// </summary>
        private void btnZF_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(delegate(DataRow a)
            {
                DynamicParameters dynamicParameters = new DynamicParameters();
                dynamicParameters.Add("@EmpID", CommonPara.UserInfo.UserID);
                dynamicParameters.Add("@BH", a["bh"]);
                dynamicParameters.Add("@TP", a["tp"]);
                MyFun.ExecPro_Cke(dynamicParameters, "SP_JfdUd");
            }, null);
            // Runs after GetSelectionExec returns, so the grid reloads even when no row was
            // selected.
            this.databin();
        }

        /// <summary>
        /// Clears the three filter texts without re-querying; the next refresh then runs with all
        /// filters empty.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            this.cmbjsr.Text = "";
            this.cmbxzks.Text = "";
            this.cmbxzlx.Text = "";
        }

        private void cmbjsr_DropDown(object sender, EventArgs e)
        {
            Expand.Bin(this.cmbjsr, "Select Distinct Jsr as Mc\r\nFrom VD_JfdT\r\nWhere Kd = 1 \r\n  and Ck = 0\r\nOrder by Jsr\r\n", "Mc", null, null);
        }

        private void cmbxzks_DropDown(object sender, EventArgs e)
        {
            Expand.Bin(this.cmbxzks, "Select Distinct WlDw as Mc\r\nFrom VD_JfdT\r\nWhere Kd = 1 \r\n  and Ck = 0\r\nOrder by WlDw\r\n", "Mc", null, null);
        }

        private void cmbxzlx_DropDown(object sender, EventArgs e)
        {
            Expand.Bin(this.cmbxzlx, "Select Distinct Lx as Mc\r\nFrom VD_JfdT\r\nWhere Kd = 1 \r\n  and Ck = 0\r\nOrder by Lx\r\n", "Mc", null, null);
        }

        /// <summary>
        /// The button-to-handler map is rebuilt on every right click, so the context menu items
        /// call the same handlers as the toolbar buttons.
        /// </summary>
        private void myFlexCell1_RightClick(object sender, EventArgs e)
        {
            Dictionary<Button, EventHandler> dictionary = new Dictionary<Button, EventHandler>();
            dictionary.Add(btnKD, btnKD_Click);
            dictionary.Add(button2, button2_Click);
            dictionary.Add(btnXGDJ, btnXGDJ_Click);
            dictionary.Add(btnZF, btnZF_Click);
            dictionary.Add(btnDY, btnDY_Click);
            Dictionary<Button, EventHandler> dictionary2 = dictionary;
            Expand.RightMenu(myFlexCell1, dictionary2);
        }

        /// <summary>
        /// Opens a dialog with FileName1 set to JRHCD.grf.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            new CRM_Winform.Ides.Xsd
            {
                FileName1 = "JRHCD.grf"
            }.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows reverse add order: panel2 (Top) and panel3 (Bottom) are laid out before
        /// panel4 (Fill), so the header grid takes the height between them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HCKD));
            this.groupBox1 = new GroupBox();
            this.button2 = new Button();
            this.btnDY = new Button();
            this.btnZF = new Button();
            this.btnXGDJ = new Button();
            this.btnKD = new Button();
            this.cmbjsr = new ComboBox();
            this.btnCX = new Button();
            this.label9 = new Label();
            this.button1 = new Button();
            this.cmbxzlx = new ComboBox();
            this.label7 = new Label();
            this.panel1 = new Panel();
            this.cmbxzks = new CRM_Winform.AutoComboBox();
            this.button3 = new Button();
            this.myFlexCell1 = new MyFlexCell();
            this.myFlexCell2 = new MyFlexCell();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.button13 = new Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button13);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.btnDY);
            this.groupBox1.Controls.Add(this.btnZF);
            this.groupBox1.Controls.Add(this.btnXGDJ);
            this.groupBox1.Controls.Add(this.btnKD);
            this.groupBox1.Location = new Point(5, 39);
            this.groupBox1.Margin = new Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4);
            this.groupBox1.Size = new Size(1097, 54);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            // 
            // button2
            // 
            this.button2.BackColor = Color.White;
            this.button2.Cursor = Cursors.Hand;
            this.button2.Image = (Image)resources.GetObject("button2.Image");
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(145, 14);
            this.button2.Margin = new Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(120, 38);
            this.button2.TabIndex = 27;
            this.button2.Text = "   转进货";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // btnDY
            // 
            this.btnDY.BackColor = Color.White;
            this.btnDY.Cursor = Cursors.Hand;
            this.btnDY.Enabled = false;
            this.btnDY.Image = (Image)resources.GetObject("btnDY.Image");
            this.btnDY.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDY.Location = new Point(557, 14);
            this.btnDY.Margin = new Padding(4);
            this.btnDY.Name = "btnDY";
            this.btnDY.Size = new Size(120, 38);
            this.btnDY.TabIndex = 26;
            this.btnDY.Text = "   打 印";
            this.btnDY.UseVisualStyleBackColor = false;
            this.btnDY.Click += new EventHandler(this.btnDY_Click);
            // 
            // btnZF
            // 
            this.btnZF.BackColor = Color.White;
            this.btnZF.Cursor = Cursors.Hand;
            this.btnZF.Enabled = false;
            this.btnZF.Image = (Image)resources.GetObject("btnZF.Image");
            this.btnZF.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnZF.Location = new Point(420, 14);
            this.btnZF.Margin = new Padding(4);
            this.btnZF.Name = "btnZF";
            this.btnZF.Size = new Size(120, 38);
            this.btnZF.TabIndex = 25;
            this.btnZF.Text = "   作 废";
            this.btnZF.UseVisualStyleBackColor = false;
            this.btnZF.Click += new EventHandler(this.btnZF_Click);
            // 
            // btnXGDJ
            // 
            this.btnXGDJ.BackColor = Color.White;
            this.btnXGDJ.Cursor = Cursors.Hand;
            this.btnXGDJ.Enabled = false;
            this.btnXGDJ.Image = (Image)resources.GetObject("btnXGDJ.Image");
            this.btnXGDJ.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnXGDJ.Location = new Point(283, 14);
            this.btnXGDJ.Margin = new Padding(4);
            this.btnXGDJ.Name = "btnXGDJ";
            this.btnXGDJ.Size = new Size(120, 38);
            this.btnXGDJ.TabIndex = 24;
            this.btnXGDJ.Text = "   修 改";
            this.btnXGDJ.UseVisualStyleBackColor = false;
            this.btnXGDJ.Click += new EventHandler(this.btnXGDJ_Click);
            // 
            // btnKD
            // 
            this.btnKD.BackColor = Color.White;
            this.btnKD.Cursor = Cursors.Hand;
            this.btnKD.Image = (Image)resources.GetObject("btnKD.Image");
            this.btnKD.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnKD.Location = new Point(8, 14);
            this.btnKD.Margin = new Padding(4);
            this.btnKD.Name = "btnKD";
            this.btnKD.Size = new Size(120, 38);
            this.btnKD.TabIndex = 22;
            this.btnKD.Text = "   还出";
            this.btnKD.UseVisualStyleBackColor = false;
            this.btnKD.Click += new EventHandler(this.btnKD_Click);
            // 
            // cmbjsr
            // 
            this.cmbjsr.FormattingEnabled = true;
            this.cmbjsr.Location = new Point(535, 9);
            this.cmbjsr.Margin = new Padding(4);
            this.cmbjsr.Name = "cmbjsr";
            this.cmbjsr.Size = new Size(109, 23);
            this.cmbjsr.TabIndex = 53;
            this.cmbjsr.DropDown += new EventHandler(this.cmbjsr_DropDown);
            // 
            // btnCX
            // 
            this.btnCX.BackColor = Color.White;
            this.btnCX.Cursor = Cursors.Hand;
            this.btnCX.Image = (Image)resources.GetObject("btnCX.Image");
            this.btnCX.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCX.Location = new Point(673, 2);
            this.btnCX.Margin = new Padding(4);
            this.btnCX.Name = "btnCX";
            this.btnCX.Size = new Size(120, 38);
            this.btnCX.TabIndex = 54;
            this.btnCX.Text = "   刷  新";
            this.btnCX.UseVisualStyleBackColor = false;
            this.btnCX.Click += new EventHandler(this.btnCX_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(477, 14);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(52, 15);
            this.label9.TabIndex = 52;
            this.label9.Text = "经手人";
            // 
            // button1
            // 
            this.button1.BackColor = Color.White;
            this.button1.Cursor = Cursors.Hand;
            this.button1.Image = (Image)resources.GetObject("button1.Image");
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(208, 2);
            this.button1.Margin = new Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(127, 38);
            this.button1.TabIndex = 57;
            this.button1.Text = "   选择客商";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // cmbxzlx
            // 
            this.cmbxzlx.FormattingEnabled = true;
            this.cmbxzlx.Items.AddRange(new object[] { "销售", "零售", "批发", "组装" });
            this.cmbxzlx.Location = new Point(79, 9);
            this.cmbxzlx.Margin = new Padding(4);
            this.cmbxzlx.Name = "cmbxzlx";
            this.cmbxzlx.Size = new Size(120, 23);
            this.cmbxzlx.TabIndex = 51;
            this.cmbxzlx.DropDown += new EventHandler(this.cmbxzlx_DropDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(4, 14);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(67, 15);
            this.label7.TabIndex = 50;
            this.label7.Text = "选择类型";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbxzks);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.cmbjsr);
            this.panel1.Controls.Add(this.btnCX);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cmbxzlx);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new Point(5, 1);
            this.panel1.Margin = new Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1093, 41);
            this.panel1.TabIndex = 59;
            // 
            // cmbxzks
            // 
            this.cmbxzks.AKey = null;
            this.cmbxzks.Filed = null;
            this.cmbxzks.form = null;
            this.cmbxzks.FormattingEnabled = true;
            this.cmbxzks.GetRow = null;
            this.cmbxzks.Location = new Point(342, 9);
            this.cmbxzks.Name = "cmbxzks";
            this.cmbxzks.other = null;
            this.cmbxzks.Size = new Size(128, 23);
            this.cmbxzks.TabIndex = 60;
            // 
            // button3
            // 
            this.button3.BackColor = Color.White;
            this.button3.Cursor = Cursors.Hand;
            this.button3.Image = (Image)resources.GetObject("button3.Image");
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(821, 2);
            this.button3.Margin = new Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new Size(120, 38);
            this.button3.TabIndex = 59;
            this.button3.Text = "   清空";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click_1);
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new Font("宋体", 9f);
            this.myFlexCell1.DefaultRowHeight = 24;
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.ExtendLastCol = true;
            this.myFlexCell1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myFlexCell1.GridColor = Color.FromArgb(192, 192, 192);
            this.myFlexCell1.Location = new Point(0, 0);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new Padding(4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new Size(1111, 430);
            this.myFlexCell1.TabIndex = 60;
            this.myFlexCell1.UncheckedImage = null;
            this.myFlexCell1.RightClick += new EventHandler(this.myFlexCell1_RightClick);
            // 
            // myFlexCell2
            // 
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new Font("宋体", 9f);
            this.myFlexCell2.DefaultRowHeight = 24;
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.Dock = DockStyle.Fill;
            this.myFlexCell2.ExtendLastCol = true;
            this.myFlexCell2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.myFlexCell2.GridColor = Color.FromArgb(192, 192, 192);
            this.myFlexCell2.Location = new Point(0, 0);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.Margin = new Padding(4);
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new Size(1111, 258);
            this.myFlexCell2.TabIndex = 61;
            this.myFlexCell2.UncheckedImage = null;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1111, 102);
            this.panel2.TabIndex = 62;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.myFlexCell2);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 532);
            this.panel3.Margin = new Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1111, 258);
            this.panel3.TabIndex = 63;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.myFlexCell1);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 102);
            this.panel4.Margin = new Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1111, 430);
            this.panel4.TabIndex = 64;
            // 
            // button13
            // 
            this.button13.BackColor = Color.White;
            this.button13.Image = Resource.修改;
            this.button13.ImageAlign = ContentAlignment.MiddleLeft;
            this.button13.Location = new Point(694, 14);
            this.button13.Margin = new Padding(4);
            this.button13.Name = "button13";
            this.button13.Size = new Size(137, 38);
            this.button13.TabIndex = 100;
            this.button13.Text = "   修改报表模板";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new EventHandler(this.button13_Click);
            // 
            // HCKD
            // 
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1111, 790);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Margin = new Padding(4);
            this.Name = "HCKD";
            this.Text = "还出开单";
            this.Load += new EventHandler(this.HCKD_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
