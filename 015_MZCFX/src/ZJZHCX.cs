/*
 * Lists bank and cash accounts from Bas_Bank, filtered by account type, by branch store and by
 * what the current user may see. On load, the form fills the type and store combo boxes and
 * defines the grid's columns and totals. The Query button, which is also the form's AcceptButton
 * so Enter triggers it, builds an sp_executesql call from the two combo values and the user ID and
 * assigns it to the grid's MySql. The Export button writes the grid to Excel under the window
 * title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Data.SqlClient;

namespace M_ZCFX
{
    #region ZJZHCX
    public class ZJZHCX : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbfd;
        private System.Windows.Forms.ComboBox cmblx;
        private System.Windows.Forms.Button button3;
        private MyFlexCell myFlexCell1;
        private System.Windows.Forms.Button button5;

        public ZJZHCX()
        {
            InitializeComponent();
        }

        private void loaddata()
        {
            // Fills the type list with each distinct Lx value in Bas_Bank, sorted.
            Expand.Bin(cmblx, "Select Distinct Lx as Mc\r\nFrom Bas_Bank\r\nOrder by Lx", "Mc", null, null);
            Expand.BinKF_fd(cmbfd, "Mc", "", null);
        }
        private void databin()
        {
            // The argument list passes the format slots in reverse order: {2} (store) becomes @P1,
            // {1} (type) becomes @P2, and {0} (user ID) becomes @P3 without quotes, because @P3 is
            // an int. Only rows with TF = 1 are kept. A NULL Lx is compared as an empty string. A
            // NULL Bm is replaced by @Bm itself, so accounts with no store pass the store filter.
            // Func_RightFdCx must return 1 for the user and store.
            myFlexCell1.MySql = string.Format(@"
exec sp_executesql N'Declare @Bm Varchar(24)
Set @Bm = @P1

Select ID, Jc, Lx, Khh, Zh, Je, Bm
From Bas_Bank
Where TF = 1 
  and IsNULL(Lx, '''') like @P2
  and IsNULL(Bm, @Bm) like @Bm
  and [dbo].[Func_RightFdCx](@P3, Bm) = 1 
Order by Lx, Khh, Zh
',N'@P1 varchar(24),@P2 varchar(8),@P3 int','{2}','{1}',{0}

", CommonPara.UserInfo.UserID, Expand.CSqlString(cmblx), Expand.CSqlString(cmbfd));
        }
        #region   函数
        private void ZJZHCX_Load(object sender, System.EventArgs e)
        {
            // The combo boxes are filled before the grid is set up, so they already have items
            // when the user first queries.
            loaddata();
            Expand.AttributeS(myFlexCell1);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]
                    {
                        new FlexCol{Name="类型"
                                   ,Field="lx"
                                   ,Width=60}
                        ,new FlexCol{Name="账户简称"
                                    ,Field="jc"
                                    ,Width=150
                                    ,Keytype=KeyType.Text}
                        ,new FlexCol { Name="开户行"
                                     , Field="khh"
                                     , Width=200}
                        ,new FlexCol { Name="账号"
                                     , Field="zh"
                                     , Width=200}
                        ,new FlexCol { Name="金额"
                                     , Field="je"
                                     , Width=150}
                        ,new FlexCol { Name="所属门店"
                                     , Field="bm"
                                     , Width=150}
                    };
            // Puts Met.Sum on the type column, Met.RNum on the short-name column and Met.Yu on the
            // amount column, by the lower-case field names set above.
            myFlexCell1.CountMy(new ColCount[] {  new ColCount{Meth=Met.Sum,Name="lx"}
                                                  ,new ColCount{Meth=Met.RNum,Name="jc"}
                                                  ,new ColCount{Meth=Met.Yu,Name="je"}}
                                                  , true);
        }
        #endregion
        #region 函数
        private void button3_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Expand.ExportExcel(myFlexCell1, this.Text);
        }
        #endregion


        #region 自动添加代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose does any
            // work.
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbfd = new System.Windows.Forms.ComboBox();
            this.cmblx = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.myFlexCell1 = new MyFlexCell();
            this.button5 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbfd);
            this.panel1.Controls.Add(this.cmblx);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(965, 59);
            this.panel1.TabIndex = 144;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 141;
            this.label2.Text = "分店";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 140;
            this.label1.Text = "类型";
            // 
            // cmbfd
            // 
            this.cmbfd.FormattingEnabled = true;
            this.cmbfd.Location = new System.Drawing.Point(299, 11);
            this.cmbfd.Margin = new System.Windows.Forms.Padding(4);
            this.cmbfd.Name = "cmbfd";
            this.cmbfd.Size = new System.Drawing.Size(160, 23);
            this.cmbfd.TabIndex = 139;
            // 
            // cmblx
            // 
            this.cmblx.FormattingEnabled = true;
            this.cmblx.Location = new System.Drawing.Point(63, 11);
            this.cmblx.Margin = new System.Windows.Forms.Padding(4);
            this.cmblx.Name = "cmblx";
            this.cmblx.Size = new System.Drawing.Size(160, 23);
            this.cmblx.TabIndex = 138;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Image = global::M_ZCFX.Resource._30;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(493, 5);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(113, 38);
            this.button3.TabIndex = 136;
            this.button3.Text = "   查 询";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = ((short)(24));
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 59);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.Margin = new System.Windows.Forms.Padding(4);
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(965, 677);
            this.myFlexCell1.TabIndex = 147;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            this.button5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button5.Image = global::M_ZCFX.Resource.Excel;
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.Location = new System.Drawing.Point(631, 5);
            this.button5.Margin = new System.Windows.Forms.Padding(4);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(120, 38);
            this.button5.TabIndex = 156;
            this.button5.Text = "   导 出";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // ZJZHCX
            // 
            this.AcceptButton = this.button3;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 736);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ZJZHCX";
            this.Text = "现金及银行存款";
            this.Load += new System.EventHandler(this.ZJZHCX_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
    #endregion
}
