/*
 * A sales-profit-by-product report form where the user sets filters (date range, branch,
 * department, salesperson, outbound type, customer unit and a cascade of product attributes) in a
 * top panel. Load fills the lookup combos and defines the grid's columns and footer totals. The
 * query button builds a stored-procedure call from the current filter values and the user ID and
 * assigns it to the grid's MySql. Product combos rebuild their lists each time they drop down, and
 * the Excel button exports the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CRM_Winform;
using CRM_Winform.Common;

namespace M_XSBB
{
    /// <summary>
    /// 销售利润
    /// </summary>
    public class XSLR_ASP : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmbspxh;
        private System.Windows.Forms.ComboBox cmbspbm;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbspxl;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbsplx;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnlx;
        private System.Windows.Forms.TextBox txtdm;
        private System.Windows.Forms.ComboBox cmbsppp;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btncx;
        private System.Windows.Forms.Button btnqk;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btndw;
        private System.Windows.Forms.ComboBox cmbfd;
        private System.Windows.Forms.ComboBox cmbbm;
        private System.Windows.Forms.ComboBox cmbywy;
        private System.Windows.Forms.ComboBox cmbcklx;
        private System.Windows.Forms.DateTimePicker dtd;
        private System.Windows.Forms.DateTimePicker dtrqc;
        private Panel panel1;
        private MyFlexCell myFlexCell1;
        private Button button1;
        private AutoComboBox cmbdw;
        public XSLR_ASP()
        {
            InitializeComponent();
        }
        private void databin()
        {
            // Placeholders do not follow argument order. The procedure receives user ID, start
            // date, end date, outbound type ({6}), unit ({10}), branch ({3}), department ({7}) and
            // salesperson ({11}) as plain quoted values. Then come product type, brand, series,
            // model ({13}) and code ({12}), each wrapped in % wildcards.
            myFlexCell1.MySql = string.Format(@"
exec Q_TjXsLrCpBH;1 {0},'{1}','{2}','{6}','{10}','{3}','{7}','{11}','%{5}%','%{8}%','%{9}%','%{13}%','%{12}%'
", CommonPara.UserInfo.UserID, Expand.CSqlString(dtrqc), 
        Expand.CSqlString(dtd), Expand.CSqlString(cmbfd),
        Expand.CSqlString(txtdm)
        ,Expand.CSqlString(cmbsplx)
        ,Expand.CSqlString(cmbcklx)
        ,Expand.CSqlString(cmbbm)
        ,Expand.CSqlString(cmbsppp)
        ,Expand.CSqlString(cmbspxl)
        ,Expand.CSqlString(cmbdw)
        ,Expand.CSqlString(cmbywy)
        ,Expand.CSqlString(cmbspbm)
      ,Expand.CSqlString(cmbspxh));
        }
        private void loaddata()
        {
            // Fills the branch, salesperson, customer-unit, department and outbound-type lists;
            // Load calls this before setting up the grid.
            Expand.BinKF_fd(cmbfd, "Mc", "", null);
            Expand.BinKF_ywy(cmbywy, "Mc", "", null);
            cmbdw.Wldw("客户");
            Expand.Bincmbbm(cmbbm, "Mc", "", null);
            Expand.Bincmbcklx(cmbcklx, "Mc", "", null);
        }

        private void XSLR_ASP_Load(object sender, EventArgs e)
        {
            loaddata();
            // Applied only to the start picker; the end picker dtd keeps its own default value.
            Expand.MonthFirst(dtrqc);
            Expand.AttributeS(myFlexCell1);
            // Read-only grid with whole-row selection.
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Each Field is the result column shown under the Chinese header; cpbh is marked as
            // the Main key column.
            myFlexCell1.MyShowCol = new FlexCol[]{
	 new FlexCol(){Name="商品编号",Field="cpbh",Keytype=KeyType.Main},
	 new FlexCol(){Name="商品名称",Field="cpmc"},
	 new FlexCol(){Name="单位",Field="jldw"},	
	 new FlexCol(){Name="销售数量",Field="n",Length=0},
	 new FlexCol(){Name="销售金额",Field="jexs"},		
     new FlexCol(){Name="销售成本",Field="jecb"},
	 new FlexCol(){Name="销售利润",Field="jelr"},
     new FlexCol(){Name="利润率",Field="falr"}	 
            };
            // Footer counts distinct cpbh and sums n, jexs and jelr; cost (jecb) and rate (falr)
            // get no footer value.
            myFlexCell1.CountMy(new ColCount[]{new ColCount{Meth=Met.CountDistinct,Name="cpbh"},new ColCount{Meth=Met.HeJi,Name="n"},new ColCount{Meth=Met.HeJi,Name="jexs"},
            new ColCount{Meth=Met.HeJi,Name="jelr"}}, true);

        }

        private void btndw_Click(object sender, EventArgs e)
        {
            WlDw f1 = new WlDw();
            // The picker reports its choice through this callback, and only the first argument is
            // copied into the unit box. lx is the same 客户 value that loaddata passes to Wldw.
            f1.OnSelect = delegate(string a, string b, DataRow c)
            {
                cmbdw.Text = a;
            };
            f1.lx="客户";
            // Modal, so the unit text is set before this handler returns.
            f1.ShowDialog();
        }

        private void btnlx_Click(object sender, EventArgs e)
        {
            SPLB f1 = new SPLB();
            f1.OnSelect = delegate(string a)
            {
                cmbsplx.Text = a;
            };
            f1.ShowDialog();
        }

        private void btnqk_Click(object sender, EventArgs e)
        {
            // Acts on panel1, which holds all filter controls.
            Expand.ClearText(panel1);
        }

        private void btncx_Click(object sender, EventArgs e)
        {
            // btncx is also the form's AcceptButton, so Enter runs the same query.
            databin();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The form title is passed along with the grid.
            Expand.ExportExcel(myFlexCell1,this.Text);
        }

        private void cmbsppp_DropDown(object sender, EventArgs e)
        {
            // Brand list depends on the current product type text. Lists are rebuilt on every
            // drop-down, so changing an upper filter affects lower lists the next time they open.
            Expand.Bincmbsppp(cmbsppp, cmbsplx);
        }

        private void cmbspxl_DropDown(object sender, EventArgs e)
        {
            // Series depends on type and brand.
            Expand.Bincmbspxl(cmbspxl, cmbsplx, cmbsppp);
        }

        private void cmbspbm_DropDown(object sender, EventArgs e)
        {
            // Code depends on type, brand, series and model.
            Expand.Bincmbspbm(cmbspbm, cmbsplx, cmbsppp, cmbspxl, cmbspxh);
        }

        private void cmbspxh_DropDown(object sender, EventArgs e)
        {
            // Model depends on type, brand and series.
            Expand.Bincmbspxh(cmbspxh, cmbsplx, cmbsppp, cmbspxl);
        }

        private void cmbsplx_DropDown(object sender, EventArgs e)
        {
            // Type list is driven by the shorthand text typed in txtdm.
            Expand.Bincmbsplx(cmbsplx, txtdm);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added to Controls before panel1, so panel1 docks to the top (95 high) and
        /// the Fill grid takes the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbspxh = new System.Windows.Forms.ComboBox();
            this.cmbspbm = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbspxl = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbsplx = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnlx = new System.Windows.Forms.Button();
            this.txtdm = new System.Windows.Forms.TextBox();
            this.cmbsppp = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btncx = new System.Windows.Forms.Button();
            this.btnqk = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btndw = new System.Windows.Forms.Button();
            this.cmbfd = new System.Windows.Forms.ComboBox();
            this.cmbbm = new System.Windows.Forms.ComboBox();
            this.cmbywy = new System.Windows.Forms.ComboBox();
            this.cmbcklx = new System.Windows.Forms.ComboBox();
            this.dtd = new System.Windows.Forms.DateTimePicker();
            this.dtrqc = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbdw = new CRM_Winform.AutoComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.myFlexCell1 = new MyFlexCell();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbspxh
            // 
            this.cmbspxh.FormattingEnabled = true;
            this.cmbspxh.Location = new System.Drawing.Point(712, 61);
            this.cmbspxh.Name = "cmbspxh";
            this.cmbspxh.Size = new System.Drawing.Size(115, 20);
            this.cmbspxh.TabIndex = 178;
            this.cmbspxh.DropDown += new System.EventHandler(this.cmbspxh_DropDown);
            // 
            // cmbspbm
            // 
            this.cmbspbm.FormattingEnabled = true;
            this.cmbspbm.Location = new System.Drawing.Point(538, 61);
            this.cmbspbm.Name = "cmbspbm";
            this.cmbspbm.Size = new System.Drawing.Size(113, 20);
            this.cmbspbm.TabIndex = 177;
            this.cmbspbm.DropDown += new System.EventHandler(this.cmbspbm_DropDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(657, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 176;
            this.label16.Text = "商品型号";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(482, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 175;
            this.label12.Text = "商品编码";
            // 
            // cmbspxl
            // 
            this.cmbspxl.FormattingEnabled = true;
            this.cmbspxl.Location = new System.Drawing.Point(712, 36);
            this.cmbspxl.Name = "cmbspxl";
            this.cmbspxl.Size = new System.Drawing.Size(115, 20);
            this.cmbspxl.TabIndex = 174;
            this.cmbspxl.DropDown += new System.EventHandler(this.cmbspxl_DropDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(657, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 173;
            this.label15.Text = "商品系列";
            // 
            // cmbsplx
            // 
            this.cmbsplx.FormattingEnabled = true;
            this.cmbsplx.Location = new System.Drawing.Point(712, 11);
            this.cmbsplx.Name = "cmbsplx";
            this.cmbsplx.Size = new System.Drawing.Size(115, 20);
            this.cmbsplx.TabIndex = 172;
            this.cmbsplx.DropDown += new System.EventHandler(this.cmbsplx_DropDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(657, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 171;
            this.label14.Text = "商品类型";
            // 
            // btnlx
            // 
            this.btnlx.BackColor = System.Drawing.Color.White;
            this.btnlx.Location = new System.Drawing.Point(613, 10);
            this.btnlx.Name = "btnlx";
            this.btnlx.Size = new System.Drawing.Size(41, 23);
            this.btnlx.TabIndex = 170;
            this.btnlx.Text = "→";
            this.btnlx.UseVisualStyleBackColor = false;
            this.btnlx.Click += new System.EventHandler(this.btnlx_Click);
            // 
            // txtdm
            // 
            this.txtdm.Location = new System.Drawing.Point(538, 11);
            this.txtdm.Name = "txtdm";
            this.txtdm.Size = new System.Drawing.Size(69, 21);
            this.txtdm.TabIndex = 169;
            // 
            // cmbsppp
            // 
            this.cmbsppp.FormattingEnabled = true;
            this.cmbsppp.Location = new System.Drawing.Point(538, 36);
            this.cmbsppp.Name = "cmbsppp";
            this.cmbsppp.Size = new System.Drawing.Size(115, 20);
            this.cmbsppp.TabIndex = 168;
            this.cmbsppp.DropDown += new System.EventHandler(this.cmbsppp_DropDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(484, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 167;
            this.label11.Text = "商品品牌";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(507, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 166;
            this.label10.Text = "简拼";
            // 
            // btncx
            // 
            this.btncx.BackColor = System.Drawing.Color.White;
            this.btncx.Location = new System.Drawing.Point(848, 60);
            this.btncx.Name = "btncx";
            this.btncx.Size = new System.Drawing.Size(75, 28);
            this.btncx.TabIndex = 163;
            this.btncx.Text = "查询";
            this.btncx.UseVisualStyleBackColor = false;
            this.btncx.Click += new System.EventHandler(this.btncx_Click);
            // 
            // btnqk
            // 
            this.btnqk.BackColor = System.Drawing.Color.White;
            this.btnqk.Location = new System.Drawing.Point(848, 10);
            this.btnqk.Name = "btnqk";
            this.btnqk.Size = new System.Drawing.Size(75, 28);
            this.btnqk.TabIndex = 162;
            this.btnqk.Text = "清空";
            this.btnqk.UseVisualStyleBackColor = false;
            this.btnqk.Click += new System.EventHandler(this.btnqk_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(188, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 161;
            this.label7.Text = "到";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 160;
            this.label6.Text = "出库类型";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(324, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 159;
            this.label5.Text = "分店";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(324, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 158;
            this.label4.Text = "部门";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(312, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 157;
            this.label3.Text = "业务员";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 156;
            this.label1.Text = "日期从";
            // 
            // btndw
            // 
            this.btndw.BackColor = System.Drawing.Color.White;
            this.btndw.Location = new System.Drawing.Point(17, 60);
            this.btndw.Name = "btndw";
            this.btndw.Size = new System.Drawing.Size(61, 23);
            this.btndw.TabIndex = 155;
            this.btndw.Text = "单位";
            this.btndw.UseVisualStyleBackColor = false;
            this.btndw.Click += new System.EventHandler(this.btndw_Click);
            // 
            // cmbfd
            // 
            this.cmbfd.FormattingEnabled = true;
            this.cmbfd.Location = new System.Drawing.Point(359, 11);
            this.cmbfd.Name = "cmbfd";
            this.cmbfd.Size = new System.Drawing.Size(121, 20);
            this.cmbfd.TabIndex = 153;
            // 
            // cmbbm
            // 
            this.cmbbm.FormattingEnabled = true;
            this.cmbbm.Location = new System.Drawing.Point(359, 36);
            this.cmbbm.Name = "cmbbm";
            this.cmbbm.Size = new System.Drawing.Size(121, 20);
            this.cmbbm.TabIndex = 152;
            // 
            // cmbywy
            // 
            this.cmbywy.FormattingEnabled = true;
            this.cmbywy.Location = new System.Drawing.Point(359, 61);
            this.cmbywy.Name = "cmbywy";
            this.cmbywy.Size = new System.Drawing.Size(121, 20);
            this.cmbywy.TabIndex = 151;
            // 
            // cmbcklx
            // 
            this.cmbcklx.FormattingEnabled = true;
            this.cmbcklx.Location = new System.Drawing.Point(82, 36);
            this.cmbcklx.Name = "cmbcklx";
            this.cmbcklx.Size = new System.Drawing.Size(105, 20);
            this.cmbcklx.TabIndex = 150;
            // 
            // dtd
            // 
            this.dtd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtd.Location = new System.Drawing.Point(210, 11);
            this.dtd.Name = "dtd";
            this.dtd.Size = new System.Drawing.Size(103, 21);
            this.dtd.TabIndex = 149;
            // 
            // dtrqc
            // 
            this.dtrqc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtrqc.Location = new System.Drawing.Point(82, 11);
            this.dtrqc.Name = "dtrqc";
            this.dtrqc.Size = new System.Drawing.Size(105, 21);
            this.dtrqc.TabIndex = 148;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbdw);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.cmbspxh);
            this.panel1.Controls.Add(this.cmbspbm);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.cmbspxl);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.cmbsplx);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.btnlx);
            this.panel1.Controls.Add(this.txtdm);
            this.panel1.Controls.Add(this.cmbsppp);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.btncx);
            this.panel1.Controls.Add(this.btnqk);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btndw);
            this.panel1.Controls.Add(this.cmbfd);
            this.panel1.Controls.Add(this.cmbbm);
            this.panel1.Controls.Add(this.cmbywy);
            this.panel1.Controls.Add(this.cmbcklx);
            this.panel1.Controls.Add(this.dtd);
            this.panel1.Controls.Add(this.dtrqc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1137, 95);
            this.panel1.TabIndex = 179;
            // 
            // cmbdw
            // 
            this.cmbdw.AKey = null;
            this.cmbdw.Filed = null;
            this.cmbdw.form = null;
            this.cmbdw.FormattingEnabled = true;
            this.cmbdw.GetRow = null;
            this.cmbdw.Location = new System.Drawing.Point(83, 61);
            this.cmbdw.Margin = new System.Windows.Forms.Padding(2);
            this.cmbdw.Name = "cmbdw";
            this.cmbdw.other = null;
            this.cmbdw.Size = new System.Drawing.Size(104, 20);
            this.cmbdw.TabIndex = 180;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Image = global::M_XSBB.Resource.Excel;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(933, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 28);
            this.button1.TabIndex = 179;
            this.button1.Text = "   导出";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // myFlexCell1
            // 
            this.myFlexCell1.AllowUserSort = true;
            this.myFlexCell1.AutoUpdate = true;
            this.myFlexCell1.CheckedImage = null;
            this.myFlexCell1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell1.DefaultRowHeight = ((short)(24));
            this.myFlexCell1.DisplayRowNumber = true;
            this.myFlexCell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))); 
            this.myFlexCell1.Location = new System.Drawing.Point(0, 95);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(1137, 515);
            this.myFlexCell1.TabIndex = 180;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // XSLR_ASP
            // 
            this.AcceptButton = this.btncx;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 610);
            this.Controls.Add(this.myFlexCell1);
            this.Controls.Add(this.panel1);
            this.Name = "XSLR_ASP";
            this.Text = "销售利润(按商品)";
            this.Load += new System.EventHandler(this.XSLR_ASP_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
