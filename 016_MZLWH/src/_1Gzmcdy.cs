/*
 * Edits the rows of the table named by tablename in a MyFlexCell grid, with a search box and add,
 * delete, refresh, confirm and cancel buttons. Load sets up the grid columns and calls databin,
 * which gives the grid a query filtered by the search text. Each button saves grid edits with
 * UpdateData, changes rows through SQLHelp, or rebinds. Add turns on confirm and cancel, and each
 * of those turns both off again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FlexCell;
using System.Drawing;
using System.Data.SqlClient;

namespace M_ZLWH
{
    public class _1Gzmcdy : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button button2;
        private Button button5;
        private Button button6;
        private Label label1;
        private TextBox textBox1;
        private MyFlexCell myFlexCell1;
        private Panel panel1;
        private Panel panel2;
        private Button button3;
        private Button button4;

        // 表名
        public string tablename = "Bas_Err";
        // 窗体标题名
        public string FormTextName = "";

        public _1Gzmcdy()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // 保存修改的单元格

            myFlexCell1.UpdateData(true);
            this.Close();
        }

 
        //数据绑定到网格
        private void databin()
        {
            //绑定数据
            myFlexCell1.MySql = string.Format("exec sp_executesql N'Select *\r\nFrom {1}\r\nWhere Dm like @P1\r\n  or Mc like @P2\r\nOrder by IsNULL(Num, 9999), Mc\r\n',N'@P1 varchar(24),@P2 varchar(24)','%{0}%','%{0}%' ",Expand.CSqlString(textBox1),tablename);
        }
        private void _1Gzmcdy_Load(object sender, EventArgs e)
        {
            // All four editing buttons take their visibility from the same CommonPara.GetModelA
            // result, looked up by this form's full type name.
            button5.Visible = CommonPara.GetModelA(this.GetType().ToString()).A;
            button2.Visible = CommonPara.GetModelA(this.GetType().ToString()).A;
            button3.Visible = CommonPara.GetModelA(this.GetType().ToString()).A;
            button4.Visible = CommonPara.GetModelA(this.GetType().ToString()).A;

            //给控件赋值
            if ((FormTextName != "") && (FormTextName != null))
            {
                // A caller-set FormTextName replaces the designer title; null or empty keeps it.
                this.Text = FormTextName;
            }


            Expand.AttributeS(myFlexCell1);
            //设置显示字段
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol(){ Name="序号",Field="num",Width=100,WidthBol=false},
                new FlexCol(){ Name="说明", Field="mc",Width=280,WidthBol=false},
                new FlexCol(){ Name="", Field = "ID", Visiable=false,Keytype=KeyType.主键}
            };


            // databin wraps the search text in % for both Dm and Mc, and IsNULL(Num, 9999) lists
            // unnumbered rows after numbered ones, e.g. Num 2, null, 1 comes out as 1, 2, null.
            databin();

        }
        /// <summary>
        /// Pending edits are saved before rebinding, so the reloaded query sees them.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            //保存修改的单元格
            myFlexCell1.UpdateData(true);

            //绑定数据
            databin();
            button5.Enabled = true;

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Each selected row is deleted from the database by its id, then the grid is rebound.
            myFlexCell1.GetSelectionExec(delegate(DataRow a)
            {
                SQLHelp.ExecuteSql(string.Format("delete from {0} where id ={1}",tablename, a["id"]));
            }, null);
            //绑定数据
            databin();
            button5.Enabled = true;
        }

        private void button5_Click(object sender, EventArgs e)
        {

            string sql = string.Format("select  * from {0} where mc = ''", tablename);
            if (SQLHelp.Exists(sql))
            {
                // Blank-named rows already stored are removed before saving.
                SQLHelp.ExecuteSql(string.Format("delete from {0} where  mc=''",tablename));
            }
            myFlexCell1.UpdateData(true);
            // If saving just wrote a blank-named row, no new row is added, so at most one blank
            // row waits at a time.
            if (!SQLHelp.Exists(sql))
            {
                myFlexCell1.AddData(delegate(DataRow a)
                {
                    a["mc"] = "";
                    // num is the row count of the new row's table plus one; a table of 4 rows
                    // gives 5.
                    a["num"] = a.Table.Rows.Count + 1;
                    a["dm"] = "";
                });
            }
            button3.Enabled = true;
            button4.Enabled = true;

        }

        private void _1Gzmcdy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Grid edits are saved on every close.
            myFlexCell1.UpdateData(true);
            button5.Enabled = true;
        }
        //确认
        private void button3_Click(object sender, EventArgs e)
        {
            //保存修改的单元格
            myFlexCell1.UpdateData(true);
            //绑定数据
            databin();
            button3.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = true;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            //绑定数据
            databin();
            // Cancel rebinds without calling UpdateData first.
            button3.Enabled = false;
            button4.Enabled = false;
            button5.Enabled = true;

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
        /// button3 and button4 start disabled and show only images.
        /// </summary>
        private void InitializeComponent()
        {
            this.button2 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1 = new Panel();
            this.button3 = new Button();
            this.button4 = new Button();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.BackColor = Color.White;
            this.button2.Cursor = Cursors.Hand;
            this.button2.Image = Resource.删除;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(135, 32);
            this.button2.Name = "button2";
            this.button2.Size = new Size(85, 30);
            this.button2.TabIndex = 91;
            this.button2.Text = "    删 除";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button5
            // 
            this.button5.BackColor = Color.White;
            this.button5.Cursor = Cursors.Hand;
            this.button5.Image = Resource.添加1;
            this.button5.ImageAlign = ContentAlignment.MiddleLeft;
            this.button5.Location = new Point(44, 32);
            this.button5.Name = "button5";
            this.button5.Size = new Size(85, 30);
            this.button5.TabIndex = 89;
            this.button5.Text = "   增 加";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.BackColor = Color.White;
            this.button6.Cursor = Cursors.Hand;
            this.button6.Image = Resource.自动刷新;
            this.button6.ImageAlign = ContentAlignment.MiddleLeft;
            this.button6.Location = new Point(135, 0);
            this.button6.Name = "button6";
            this.button6.Size = new Size(85, 30);
            this.button6.TabIndex = 145;
            this.button6.Text = "   刷 新";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 144;
            this.label1.Text = "输入代码";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(69, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(60, 21);
            this.textBox1.TabIndex = 143;
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new Font("宋体", 9F);
            this.myFlexCell1.Dock = DockStyle.Fill;
            this.myFlexCell1.ExtendLastCol = true;
            this.myFlexCell1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = Color.FromArgb(192, 192, 192);
            this.myFlexCell1.Location = new Point(0, 0);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new Size(439, 451);
            this.myFlexCell1.TabIndex = 146;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(439, 70);
            this.panel1.TabIndex = 147;
            // 
            // button3
            // 
            this.button3.BackColor = Color.White;
            this.button3.Cursor = Cursors.Hand;
            this.button3.Enabled = false;
            this.button3.Image = Resource.确认;
            this.button3.Location = new Point(236, 32);
            this.button3.Name = "button3";
            this.button3.Size = new Size(60, 30);
            this.button3.TabIndex = 148;
            this.button3.Text = " ";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.BackColor = Color.White;
            this.button4.Cursor = Cursors.Hand;
            this.button4.Enabled = false;
            this.button4.Image = Resource.取消;
            this.button4.Location = new Point(299, 32);
            this.button4.Name = "button4";
            this.button4.Size = new Size(60, 30);
            this.button4.TabIndex = 149;
            this.button4.Text = " ";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myFlexCell1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(439, 451);
            this.panel2.TabIndex = 148;
            // 
            // _1Gzmcdy
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(439, 521);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "_1Gzmcdy";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "故障原因";
            this.FormClosing += new FormClosingEventHandler(this._1Gzmcdy_FormClosing);
            this.Load += new EventHandler(this._1Gzmcdy_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
