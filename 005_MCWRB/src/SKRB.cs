/*
 * A WinForms form that reports collections per store for a date range. Clicking the query button
 * fills the top grid through sql.SKRB.load1, using the two date pickers, the selected store and
 * the current user ID. After that load, the first row's store is passed to databin2, and so is the
 * store of any row the user selects later. databin2 fills the second grid with sums grouped by
 * store, handler and pay method. Both queries include only stores returned by Func_RightFdTb for
 * the current user.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Look.CWYW.Class;
using FlexCell;
using Look;
using Look.CWYW;


namespace M_CWRB
{
    public class SKRB : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label label1;
        private Button button2;
        private Label label2;
        private Label label3;
        private ComboBox cmbxsd;
        private DateTimePicker dtks;
        private DateTimePicker dtjs;
        private MyFlexCell myFlexCell1;
        private MyFlexCell myFlexCell2;
        private Button button9;

        /// <summary>
        /// Shared query helper for the top grid; databin2 declares a local string with the same
        /// name, which hides this field inside that method.
        /// </summary>
        private Oper sql = new Oper();
        public SKRB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads the top grid, then feeds its first row's bm value to databin2 so the detail grid
        /// matches the new result without a click.
        /// </summary>
        private void databin()
        {
            myFlexCell1.MySql = sql.SKRB.load1(dtks.Value.Date.ToString(), dtjs.Value.Date.ToString(), Expand.CSqlString(cmbxsd),CommonPara.UserInfo.UserID);
            myFlexCell1.GetFrist((DataRow a) =>
                {
                    string bh = Expand.CString(a["bm"], 2);
                    databin2(bh);
                });
        }

        private void SKRB_Load(object sender, EventArgs e)
        {
            // Both grids get their column layouts and summary rows here, before any query can run.
            Expand.MonthFirst(dtks);
            Expand.AttributeS(myFlexCell1);
            Expand.AttributeS(myFlexCell2);
            // Fills the store list with stores whose TF is 1 and that the user may see. Rows with
            // a null BH sort as 'zzzz', so BH '001' comes before them.
            Expand.Bin(cmbxsd, string.Format(@"
exec sp_executesql N'select [ID], Mc from Bas_Fd
Inner Join [dbo].[Func_RightFdTb](@P1) AS QxCkd On QxCkd.Bm = Bas_Fd.Mc
Where TF = 1 
order by IsNULL(BH, ''zzzz''), Mc
',N'@P1 int',{0}
", CommonPara.UserInfo.UserID), "Mc", CommonPara.UserInfo.Store, null);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = SelectionModeEnum.ByRow;
            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = SelectionModeEnum.ByRow;

            myFlexCell1.MyShowCol = new FlexCol[]{
                    new FlexCol(){Name="门店", Field="Bm", Width=151, WidthBol=false, Keytype=KeyType.None},
                    new FlexCol(){Name="银行账号", Field="Bank", Width=151, WidthBol=false},
                    new FlexCol(){Name="收款方式", Field="Mc", Width=151, WidthBol=false},
                    new FlexCol(){Name="金额", Field="Je", Width=151, WidthBol=false}
            };
            myFlexCell2.MyShowCol = new FlexCol[]{
                    new FlexCol(){Name="门店", Field="Bm", Width=80, Keytype = KeyType.None},
                    new FlexCol(){Name="收款方式", Field="Mc", Width=80},
                    new FlexCol(){Name="经手人", Field="jsr", Width=60},
                    new FlexCol(){Name="收款金额", Field="Je", Width=110}
            };
            // Summary row settings: Bm uses Str, Bank uses Number and Je is summed.
            myFlexCell1.CountMy(new ColCount[]{ new ColCount(){Meth = Met.Str, Name = "Bm"}, 
                                                     new ColCount(){Meth = Met.Number, Name = "Bank"},
                                                     new ColCount(){Meth = Met.Sum, Name = "Je"}
                    }, true);
            myFlexCell2.CountMy(new ColCount[]{ new ColCount(){Meth = Met.Str, Name = "Bm"}, 
                                                     new ColCount(){Meth = Met.Number, Name = "mc"},
                                                     new ColCount(){Meth = Met.Sum, Name = "Je"}
                    }, true);


            // Runs the same store query again, with null as the fourth argument where the first
            // call passed the user's store.
            Expand.Bin(cmbxsd, string.Format(@"
exec sp_executesql N'select [ID], Mc from Bas_Fd
Inner Join [dbo].[Func_RightFdTb](@P1) AS QxCkd On QxCkd.Bm = Bas_Fd.Mc
Where TF = 1 
order by IsNULL(BH, ''zzzz''), Mc
',N'@P1 int',{0}
", CommonPara.UserInfo.UserID), "Mc", null, null);
        }


        private void button2_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void databin2(string bh)
        {
            string sql = string.Format(@"
               exec sp_executesql N'Declare @RqS DateTime
Declare @RqE DateTime
Declare @Bm varchar(50)
Declare @Jsr varchar(50)

Select @RqS = @P1
Select @RqE = @P2

Select @Bm = @P3

Select Skd.Bm, Skd.Jsr, Skd.WayPay as Mc, Sum(Skd.JeSk) as Je
From VD_Skd as Skd
Inner Join [dbo].[Func_RightFdTb](@P4) AS QxFd ON QxFd.Bm = IsNull(Skd.Bm, '''')
Where ((Skd.Lx = ''销售收款'') or (Skd.Lx = ''隔日收款''))
  and Skd.Kd = 1
  and Skd.Cn = 1
  and Skd.RqE Between @RqS and @RqE
  and Skd.Bm like @Bm
Group By Skd.Bm, Skd.Jsr, Skd.WayPay
',N'@P1 datetime,@P2 datetime,@P3 varchar(50),@P4 int',
'{1}','{2}','{0}',{3}
            ", bh, Expand.CSqlString(dtks), Expand.CSqlString(dtjs), CommonPara.UserInfo.UserID);

            this.myFlexCell2.MySql = sql;
        }

        /// <summary>
        /// If a row is selected, its store reloads the detail grid; otherwise the second callback
        /// clears that grid.
        /// </summary>
        private void myFlexCell1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            this.myFlexCell1.GetSelectionExec((DataRow a) =>
            {
                string bh = Expand.CString(a["bm"], 2);
                databin2(bh);
            }, ()=>{
                this.myFlexCell2.Clear();
            });

        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Exports only the top grid, named after the form's title.
            Expand.ExportExcel(this.myFlexCell1, this.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtjs = new System.Windows.Forms.DateTimePicker();
            this.dtks = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbxsd = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.myFlexCell1 = new MyFlexCell();
            this.myFlexCell2 = new MyFlexCell();
            this.button9 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.dtjs);
            this.panel1.Controls.Add(this.dtks);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbxsd);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1333, 45);
            this.panel1.TabIndex = 0;
            // 
            // dtjs
            // 
            this.dtjs.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtjs.Location = new System.Drawing.Point(296, 9);
            this.dtjs.Margin = new System.Windows.Forms.Padding(4);
            this.dtjs.Name = "dtjs";
            this.dtjs.Size = new System.Drawing.Size(188, 25);
            this.dtjs.TabIndex = 10;
            // 
            // dtks
            // 
            this.dtks.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtks.Location = new System.Drawing.Point(68, 9);
            this.dtks.Margin = new System.Windows.Forms.Padding(4);
            this.dtks.Name = "dtks";
            this.dtks.Size = new System.Drawing.Size(188, 25);
            this.dtks.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(496, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "销售店";
            // 
            // cmbxsd
            // 
            this.cmbxsd.FormattingEnabled = true;
            this.cmbxsd.Location = new System.Drawing.Point(556, 9);
            this.cmbxsd.Margin = new System.Windows.Forms.Padding(4);
            this.cmbxsd.Name = "cmbxsd";
            this.cmbxsd.Size = new System.Drawing.Size(160, 23);
            this.cmbxsd.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "日期从";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(265, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "到";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Image = Resource._30;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(725, 2);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 38);
            this.button2.TabIndex = 1;
            this.button2.Text = "   查 询";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = ((short)(24));
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Left;
            this.myFlexCell1.ExtendLastCol = true;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.myFlexCell1.Location = new System.Drawing.Point(0, 45);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new System.Windows.Forms.Padding(4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(666, 696);
            this.myFlexCell1.TabIndex = 20;
            this.myFlexCell1.UncheckedImage = null;
            this.myFlexCell1.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(this.myFlexCell1_RowColChange);
            // 
            // myFlexCell2
            // 
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell2.DefaultRowHeight = ((short)(24));
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell2.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.myFlexCell2.Location = new System.Drawing.Point(666, 45);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.Margin = new System.Windows.Forms.Padding(4);
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new System.Drawing.Size(667, 696);
            this.myFlexCell2.TabIndex = 21;
            this.myFlexCell2.UncheckedImage = null;
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.White;
            this.button9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button9.Image = Resource.Excel;
            this.button9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button9.Location = new System.Drawing.Point(853, 2);
            this.button9.Margin = new System.Windows.Forms.Padding(4);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(120, 38);
            this.button9.TabIndex = 172;
            this.button9.Text = "   导出Excel";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // SKRB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 741);
            this.Controls.Add(this.myFlexCell2);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SKRB";
            this.Text = "收款台收款日报";
            this.Load += new System.EventHandler(this.SKRB_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }


    }
}
