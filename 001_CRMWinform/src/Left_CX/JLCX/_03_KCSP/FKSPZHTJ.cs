/*
 * Shows per-warehouse product stock figures in a grid, filtered by warehouse, pinyin initials and
 * a product type, brand, series, model and code. The Load handler fills the warehouse list, then
 * sets up the grid's columns and summary row. The query button builds an `exec Q_KfFkKc` command
 * from the current filters and assigns it to the grid's `MySql`. Each product filter box refills
 * its items whenever it drops down, using the values of the boxes above it, so the choices narrow
 * step by step. The clear button resets the filter panel.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CRM_Winform.Common;

namespace CRM_Winform.Left_CX.JLCX._03_KCSP
{
    public class FKSPZHTJ : Form
    {
        private IContainer components;
        private MyFlexCell myFlexCell1;
        private Panel panel2;
        private Panel panel1;
        private ComboBox cmbspxh;
        private Label label1;
        private ComboBox cmbspbm;
        private Label label6;
        private ComboBox cmbspxl;
        private Label label2;
        private ComboBox cmbsppp;
        private Label label7;
        private Label label9;
        private ComboBox cmbsplx;
        private Label label10;
        private TextBox txtdm;
        private Button btnLX;
        private Label label5;
        private Button button3;
        private Button button2;
        private ComboBox cmbkf;

        public FKSPZHTJ()
        {
            InitializeComponent();
        }

        private void databin()
        {
            // The placeholders are deliberately out of order: `{7}` (`cmbspxh`) comes before `{6}`
            // (`cmbspbm`), so the procedure receives model then code. The initials text is wrapped
            // in `%`; for example, "ab" is sent as `'%ab%'`. The user ID is the only argument not
            // quoted.
            string str = string.Format("\r\nexec Q_KfFkKc;1 {0},'{1}','%{2}%','{3}','{4}','{5}','{7}','{6}'\r\n", CommonPara.UserInfo.UserID, Expand.CSqlString(cmbkf), Expand.CSqlString(txtdm), Expand.CSqlString(cmbsplx), Expand.CSqlString(cmbsppp), Expand.CSqlString(cmbspxl), Expand.CSqlString(cmbspbm), Expand.CSqlString(cmbspxh));
            // This method only assigns the command text to `MySql` and does not fetch rows itself.
            myFlexCell1.MySql = str;
        }

        private void loaddata()
        {
            // Only the warehouse box is filled at load. The product boxes wait for their own
            // `DropDown` events.
            Expand.BinKF_fk(cmbkf, "Mc", "", null);
        }

        /// <summary>
        /// Styling is applied before the columns are set, and the columns are set before the
        /// summary definitions that refer to them. Each `Field` must match a column name returned
        /// by `Q_KfFkKc`.
        /// </summary>
        private void FKSPZHTJ_3_Load(object sender, EventArgs e)
        {
            Expand.AttributeS(myFlexCell1);
            loaddata();
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new FlexCol[]
            {
                new FlexCol{ Name = "商品编码", Field = "cpbh", Width = 80 },
                new FlexCol{ Name = "商品名称", Field = "cpmc", Width = 250 },
                new FlexCol{ Name = "单位", Field = "jidw", Width = 100 },
                new FlexCol{ Name = "库存总数", Field = "nt", Width = 44 },
                new FlexCol{ Name = "分库库存", Field = "nkc", Width = 55, Length = 0 },
                new FlexCol{ Name = "借入数", Field = "njr", Width = 55, Length = 0 },
                new FlexCol{ Name = "领料数", Field = "nlk", Width = 55, Length = 0 },
                new FlexCol{ Name = "实际数", Field = "nky", Width = 55, Length = 0 },
                new FlexCol{ Name = "销售数", Field = "nkd", Width = 55, Length = 0 },
                new FlexCol{ Name = "调拨数", Field = "ndb", Width = 55, Length = 0 },
                new FlexCol{ Name = "可销数", Field = "nxs", Width = 55, Length = 0 },
                new FlexCol{ Name = "订货数", Field = "nd", Width = 55, Length = 0 },
                new FlexCol{ Name = "借出数", Field = "njc", Width = 55, Length = 0 },
                new FlexCol{ Name = "返修数", Field = "nfx", Width = 55, Length = 0 },
                new FlexCol{ Name = "件数", Field = "ng", Width = 55, Length = 0 },
                new FlexCol{ Name = "SN", Field = "cplev", Width = 55, Length = 0 },
                new FlexCol{ Name = "代理价", Field = "djfd", Width = 111, Length = 0 },
                new FlexCol{ Name = "批发价", Field = "djpf", Width = 111, Length = 0 },
                new FlexCol{ Name = "零售价", Field = "djls", Width = 111, Length = 0 },
                new FlexCol{ Name = "未税限价", Field = "djcf", Width = 111, Length = 0 },
                new FlexCol{ Name = "含税限价", Field = "djcm", Width = 111, Length = 0 },
                new FlexCol{ Name = "库存成本", Field = "djcb", Width = 111, Length = 0 },
                new FlexCol{ Name = "成本金额", Field = "jecb", Width = 111, Length = 0 }
            };
            // `cpbh` gets both a row count and a distinct count. Quantity columns and `jecb` are
            // summed, but the unit-price columns (`djfd` through `djcb`) are not.
            myFlexCell1.CountMy(new ColCount[]
            {
                new ColCount{ Meth = Met.Count, Name = "cpbh" },
                new ColCount{ Meth = Met.Dist, Name = "cpbh" },
                new ColCount{ Meth = Met.Sum, Name = "nt" },
                new ColCount{ Meth = Met.Sum, Name = "nkc" },
                new ColCount{ Meth = Met.Sum, Name = "njr" },
                new ColCount{ Meth = Met.Sum, Name = "nlk" },
                new ColCount{ Meth = Met.Sum, Name = "nky" },
                new ColCount{ Meth = Met.Sum, Name = "nkd" },
                new ColCount{ Meth = Met.Sum, Name = "ndb" },
                new ColCount{ Meth = Met.Sum, Name = "nxs" },
                new ColCount{ Meth = Met.Sum, Name = "nd" },
                new ColCount{ Meth = Met.Sum, Name = "njc" },
                new ColCount{ Meth = Met.Sum, Name = "nfx" },
                new ColCount{ Meth = Met.Sum, Name = "ng" },
                new ColCount{ Meth = Met.Sum, Name = "jecb" }
            }, true);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            databin();
        }

        /// <summary>
        /// Opens `SPLB` modally. Its selection callback writes the chosen text into `cmbsplx`, and
        /// that box then feeds the brand, series, model and code lookups.
        /// </summary>
        private void btnLX_Click(object sender, EventArgs e)
        {
            SPLB od = new SPLB();
            od.OnSelect = new SPLB.Selects((a) => cmbsplx.Text = a);
            od.ShowDialog();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // `cmbkf`, `txtdm` and every product box are children of `panel1`, so this single call
            // covers all the filter inputs.
            Expand.ClearText(panel1);
        }

        private void cmbsppp_DropDown(object sender, EventArgs e)
        {
            // Brand items depend only on the current type text.
            Expand.Bincmbsppp(cmbsppp, cmbsplx);
        }

        private void cmbspxl_DropDown(object sender, EventArgs e)
        {
            // Series items depend on both type and brand.
            Expand.Bincmbspxl(cmbspxl, cmbsplx, cmbsppp);
        }

        private void cmbspbm_DropDown(object sender, EventArgs e)
        {
            // Code items are narrowed by type, brand, series and also model, so the code box is
            // filled from all four filters.
            Expand.Bincmbspbm(cmbspbm, cmbsplx, cmbsppp, cmbspxl, cmbspxh);
        }

        private void cmbspxh_DropDown(object sender, EventArgs e)
        {
            // Model items depend on type, brand and series, not on code.
            Expand.Bincmbspxh(cmbspxh, cmbsplx, cmbsppp, cmbspxl);
        }

        private void cmbsplx_DropDown(object sender, EventArgs e)
        {
            // The type list is rebuilt from the initials typed in `txtdm`. As a result, changing
            // the initials changes the starting point of the whole cascade.
            Expand.Bincmbsplx(cmbsplx, txtdm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// `panel1` (the 96-pixel filter bar) and the empty 46-pixel `panel2` dock to the top, and
        /// the grid fills the rest. Docking works in reverse order of how controls are added, so
        /// `panel1` ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.myFlexCell1 = new MyFlexCell();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbspxh = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbspbm = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbspxl = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbsppp = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbsplx = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtdm = new System.Windows.Forms.TextBox();
            this.btnLX = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.cmbkf = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.AutoUpdate = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 142);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(1122, 524);
            this.myFlexCell1.TabIndex = 110;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 96);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1122, 46);
            this.panel2.TabIndex = 109;
            // 
            // panel1
            // 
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
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.cmbkf);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1122, 96);
            this.panel1.TabIndex = 108;
            // 
            // cmbspxh
            // 
            this.cmbspxh.BackColor = System.Drawing.Color.White;
            this.cmbspxh.FormattingEnabled = true;
            this.cmbspxh.Location = new System.Drawing.Point(427, 59);
            this.cmbspxh.Name = "cmbspxh";
            this.cmbspxh.Size = new System.Drawing.Size(134, 20);
            this.cmbspxh.TabIndex = 105;
            this.cmbspxh.DropDown += new System.EventHandler(this.cmbspxh_DropDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(367, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 104;
            this.label1.Text = "商品型号";
            // 
            // cmbspbm
            // 
            this.cmbspbm.BackColor = System.Drawing.Color.White;
            this.cmbspbm.FormattingEnabled = true;
            this.cmbspbm.Location = new System.Drawing.Point(225, 59);
            this.cmbspbm.Name = "cmbspbm";
            this.cmbspbm.Size = new System.Drawing.Size(134, 20);
            this.cmbspbm.TabIndex = 103;
            this.cmbspbm.DropDown += new System.EventHandler(this.cmbspbm_DropDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(169, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 102;
            this.label6.Text = "商品编码";
            // 
            // cmbspxl
            // 
            this.cmbspxl.BackColor = System.Drawing.Color.White;
            this.cmbspxl.FormattingEnabled = true;
            this.cmbspxl.Location = new System.Drawing.Point(427, 33);
            this.cmbspxl.Name = "cmbspxl";
            this.cmbspxl.Size = new System.Drawing.Size(134, 20);
            this.cmbspxl.TabIndex = 101;
            this.cmbspxl.DropDown += new System.EventHandler(this.cmbspxl_DropDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(367, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 100;
            this.label2.Text = "商品系类";
            // 
            // cmbsppp
            // 
            this.cmbsppp.BackColor = System.Drawing.Color.White;
            this.cmbsppp.FormattingEnabled = true;
            this.cmbsppp.Location = new System.Drawing.Point(225, 33);
            this.cmbsppp.Name = "cmbsppp";
            this.cmbsppp.Size = new System.Drawing.Size(134, 20);
            this.cmbsppp.TabIndex = 99;
            this.cmbsppp.DropDown += new System.EventHandler(this.cmbsppp_DropDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.Location = new System.Drawing.Point(169, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 98;
            this.label7.Text = "商品品牌";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(367, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 97;
            this.label9.Text = "商品类型";
            // 
            // cmbsplx
            // 
            this.cmbsplx.BackColor = System.Drawing.Color.White;
            this.cmbsplx.FormattingEnabled = true;
            this.cmbsplx.Location = new System.Drawing.Point(427, 7);
            this.cmbsplx.Name = "cmbsplx";
            this.cmbsplx.Size = new System.Drawing.Size(134, 20);
            this.cmbsplx.TabIndex = 96;
            this.cmbsplx.DropDown += new System.EventHandler(this.cmbsplx_DropDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(187, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 95;
            this.label10.Text = "简 拼";
            // 
            // txtdm
            // 
            this.txtdm.BackColor = System.Drawing.Color.White;
            this.txtdm.Location = new System.Drawing.Point(225, 7);
            this.txtdm.Name = "txtdm";
            this.txtdm.Size = new System.Drawing.Size(100, 21);
            this.txtdm.TabIndex = 94;
            // 
            // btnLX
            // 
            this.btnLX.Location = new System.Drawing.Point(324, 6);
            this.btnLX.Name = "btnLX";
            this.btnLX.Size = new System.Drawing.Size(35, 22);
            this.btnLX.TabIndex = 93;
            this.btnLX.Text = "→";
            this.btnLX.UseVisualStyleBackColor = true;
            this.btnLX.Click += new System.EventHandler(this.btnLX_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 89;
            this.label5.Text = "库 房";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Image = global::CRM_Winform.Properties.Resources._30;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(594, 7);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(85, 30);
            this.button3.TabIndex = 84;
            this.button3.Text = "   查 询";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button2.Image = global::CRM_Winform.Properties.Resources.清空;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(594, 45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 30);
            this.button2.TabIndex = 83;
            this.button2.Text = "   清 空";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cmbkf
            // 
            this.cmbkf.FormattingEnabled = true;
            this.cmbkf.Location = new System.Drawing.Point(72, 7);
            this.cmbkf.Name = "cmbkf";
            this.cmbkf.Size = new System.Drawing.Size(87, 20);
            this.cmbkf.TabIndex = 80;
            // 
            // FKSPZHTJ_3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1122, 666);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FKSPZHTJ_3";
            this.Text = "分库商品综合统计";
            this.Load += new System.EventHandler(this.FKSPZHTJ_3_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
