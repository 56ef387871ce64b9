namespace CRM_Winform.Common
{
    partial class RKD
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        public System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel pbody1;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtBH;
        public System.Windows.Forms.TextBox txtsm;
        public System.Windows.Forms.TextBox txtwldw;
        public System.Windows.Forms.TextBox jerk;
        public System.Windows.Forms.TextBox txtlx;
        public System.Windows.Forms.TextBox rqe;
        public System.Windows.Forms.TextBox rq;
        public System.Windows.Forms.TextBox rqjs;
        public System.Windows.Forms.TextBox txtjsr;
        public System.Windows.Forms.TextBox txtddbh;
        public System.Windows.Forms.TextBox txtkf;
        public System.Windows.Forms.Button button4;
        public System.Windows.Forms.CheckBox kp;
        public System.Windows.Forms.CheckBox cancel;
        public System.Windows.Forms.CheckBox fp;
        public System.Windows.Forms.CheckBox rk;
        public System.Windows.Forms.CheckBox prn;
        public System.Windows.Forms.CheckBox js;
        public System.Windows.Forms.TextBox waypay;
        public System.Windows.Forms.Label label2;
        private MyFlexCell myFlexCell1;
        private MyFlexCell myFlexCell2;
        public System.Windows.Forms.Button btnkcl;
        public System.Windows.Forms.Button btnswl;
        public System.Windows.Forms.Button btncwl;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RKD));
            this.pbody1 = new System.Windows.Forms.Panel();
            this.button13 = new System.Windows.Forms.Button();
            this.waypay = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.prn = new System.Windows.Forms.CheckBox();
            this.js = new System.Windows.Forms.CheckBox();
            this.kp = new System.Windows.Forms.CheckBox();
            this.cancel = new System.Windows.Forms.CheckBox();
            this.fp = new System.Windows.Forms.CheckBox();
            this.rk = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.rqe = new System.Windows.Forms.TextBox();
            this.rq = new System.Windows.Forms.TextBox();
            this.rqjs = new System.Windows.Forms.TextBox();
            this.jerk = new System.Windows.Forms.TextBox();
            this.txtjsr = new System.Windows.Forms.TextBox();
            this.txtddbh = new System.Windows.Forms.TextBox();
            this.txtkf = new System.Windows.Forms.TextBox();
            this.txtlx = new System.Windows.Forms.TextBox();
            this.txtsm = new System.Windows.Forms.TextBox();
            this.txtwldw = new System.Windows.Forms.TextBox();
            this.txtBH = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.myFlexCell1 = new MyFlexCell();
            this.myFlexCell2 = new MyFlexCell();
            this.btnkcl = new System.Windows.Forms.Button();
            this.btnswl = new System.Windows.Forms.Button();
            this.btncwl = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.pbody1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbody1
            // 
            this.pbody1.Controls.Add(this.button2);
            this.pbody1.Controls.Add(this.button13);
            this.pbody1.Controls.Add(this.waypay);
            this.pbody1.Controls.Add(this.label2);
            this.pbody1.Controls.Add(this.prn);
            this.pbody1.Controls.Add(this.js);
            this.pbody1.Controls.Add(this.kp);
            this.pbody1.Controls.Add(this.cancel);
            this.pbody1.Controls.Add(this.fp);
            this.pbody1.Controls.Add(this.rk);
            this.pbody1.Controls.Add(this.button4);
            this.pbody1.Controls.Add(this.rqe);
            this.pbody1.Controls.Add(this.rq);
            this.pbody1.Controls.Add(this.rqjs);
            this.pbody1.Controls.Add(this.jerk);
            this.pbody1.Controls.Add(this.txtjsr);
            this.pbody1.Controls.Add(this.txtddbh);
            this.pbody1.Controls.Add(this.txtkf);
            this.pbody1.Controls.Add(this.txtlx);
            this.pbody1.Controls.Add(this.txtsm);
            this.pbody1.Controls.Add(this.txtwldw);
            this.pbody1.Controls.Add(this.txtBH);
            this.pbody1.Controls.Add(this.label10);
            this.pbody1.Controls.Add(this.label11);
            this.pbody1.Controls.Add(this.label12);
            this.pbody1.Controls.Add(this.label5);
            this.pbody1.Controls.Add(this.label6);
            this.pbody1.Controls.Add(this.label7);
            this.pbody1.Controls.Add(this.label4);
            this.pbody1.Controls.Add(this.label3);
            this.pbody1.Controls.Add(this.label1);
            this.pbody1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbody1.Location = new System.Drawing.Point(0, 0);
            this.pbody1.Name = "pbody1";
            this.pbody1.Size = new System.Drawing.Size(892, 122);
            this.pbody1.TabIndex = 0;
            this.pbody1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // button13
            // 
            this.button13.BackColor = System.Drawing.Color.White;
            this.button13.Image = global::CRM_Winform.Properties.Resources.修改;
            this.button13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button13.Location = new System.Drawing.Point(620, 87);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(103, 30);
            this.button13.TabIndex = 143;
            this.button13.Text = "   修改报表模板";
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // waypay
            // 
            this.waypay.Location = new System.Drawing.Point(620, 11);
            this.waypay.Name = "waypay";
            this.waypay.ReadOnly = true;
            this.waypay.Size = new System.Drawing.Size(91, 21);
            this.waypay.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(566, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 38;
            this.label2.Text = "付款方式";
            // 
            // prn
            // 
            this.prn.AutoSize = true;
            this.prn.Enabled = false;
            this.prn.Location = new System.Drawing.Point(663, 67);
            this.prn.Name = "prn";
            this.prn.Size = new System.Drawing.Size(48, 16);
            this.prn.TabIndex = 37;
            this.prn.Text = "打印";
            this.prn.UseVisualStyleBackColor = true;
            // 
            // js
            // 
            this.js.AutoSize = true;
            this.js.Enabled = false;
            this.js.Location = new System.Drawing.Point(663, 41);
            this.js.Name = "js";
            this.js.Size = new System.Drawing.Size(36, 16);
            this.js.TabIndex = 36;
            this.js.Text = "结";
            this.js.UseVisualStyleBackColor = true;
            // 
            // kp
            // 
            this.kp.AutoSize = true;
            this.kp.Enabled = false;
            this.kp.Location = new System.Drawing.Point(623, 67);
            this.kp.Name = "kp";
            this.kp.Size = new System.Drawing.Size(36, 16);
            this.kp.TabIndex = 35;
            this.kp.Text = "开";
            this.kp.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.AutoSize = true;
            this.cancel.Enabled = false;
            this.cancel.Location = new System.Drawing.Point(569, 67);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(48, 16);
            this.cancel.TabIndex = 34;
            this.cancel.Text = "作废";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // fp
            // 
            this.fp.AutoSize = true;
            this.fp.Enabled = false;
            this.fp.Location = new System.Drawing.Point(623, 41);
            this.fp.Name = "fp";
            this.fp.Size = new System.Drawing.Size(36, 16);
            this.fp.TabIndex = 33;
            this.fp.Text = "扣";
            this.fp.UseVisualStyleBackColor = true;
            // 
            // rk
            // 
            this.rk.AutoSize = true;
            this.rk.Enabled = false;
            this.rk.Location = new System.Drawing.Point(569, 41);
            this.rk.Name = "rk";
            this.rk.Size = new System.Drawing.Size(48, 16);
            this.rk.TabIndex = 32;
            this.rk.Text = "入库";
            this.rk.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.Location = new System.Drawing.Point(234, 10);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(45, 23);
            this.button4.TabIndex = 31;
            this.button4.Text = "订单";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // rqe
            // 
            this.rqe.Location = new System.Drawing.Point(453, 39);
            this.rqe.Name = "rqe";
            this.rqe.ReadOnly = true;
            this.rqe.Size = new System.Drawing.Size(106, 21);
            this.rqe.TabIndex = 26;
            // 
            // rq
            // 
            this.rq.Location = new System.Drawing.Point(453, 11);
            this.rq.Name = "rq";
            this.rq.ReadOnly = true;
            this.rq.Size = new System.Drawing.Size(106, 21);
            this.rq.TabIndex = 25;
            // 
            // rqjs
            // 
            this.rqjs.Location = new System.Drawing.Point(453, 65);
            this.rqjs.Name = "rqjs";
            this.rqjs.ReadOnly = true;
            this.rqjs.Size = new System.Drawing.Size(106, 21);
            this.rqjs.TabIndex = 24;
            // 
            // jerk
            // 
            this.jerk.Location = new System.Drawing.Point(69, 65);
            this.jerk.Name = "jerk";
            this.jerk.ReadOnly = true;
            this.jerk.Size = new System.Drawing.Size(153, 21);
            this.jerk.TabIndex = 23;
            // 
            // txtjsr
            // 
            this.txtjsr.Location = new System.Drawing.Point(284, 39);
            this.txtjsr.Name = "txtjsr";
            this.txtjsr.ReadOnly = true;
            this.txtjsr.Size = new System.Drawing.Size(106, 21);
            this.txtjsr.TabIndex = 22;
            // 
            // txtddbh
            // 
            this.txtddbh.Location = new System.Drawing.Point(284, 11);
            this.txtddbh.Name = "txtddbh";
            this.txtddbh.ReadOnly = true;
            this.txtddbh.Size = new System.Drawing.Size(106, 21);
            this.txtddbh.TabIndex = 21;
            // 
            // txtkf
            // 
            this.txtkf.Location = new System.Drawing.Point(284, 65);
            this.txtkf.Name = "txtkf";
            this.txtkf.ReadOnly = true;
            this.txtkf.Size = new System.Drawing.Size(106, 21);
            this.txtkf.TabIndex = 20;
            // 
            // txtlx
            // 
            this.txtlx.Location = new System.Drawing.Point(181, 11);
            this.txtlx.Name = "txtlx";
            this.txtlx.ReadOnly = true;
            this.txtlx.Size = new System.Drawing.Size(41, 21);
            this.txtlx.TabIndex = 18;
            // 
            // txtsm
            // 
            this.txtsm.Location = new System.Drawing.Point(284, 93);
            this.txtsm.Name = "txtsm";
            this.txtsm.ReadOnly = true;
            this.txtsm.Size = new System.Drawing.Size(276, 21);
            this.txtsm.TabIndex = 14;
            // 
            // txtwldw
            // 
            this.txtwldw.Location = new System.Drawing.Point(69, 39);
            this.txtwldw.Name = "txtwldw";
            this.txtwldw.ReadOnly = true;
            this.txtwldw.Size = new System.Drawing.Size(155, 21);
            this.txtwldw.TabIndex = 13;
            // 
            // txtBH
            // 
            this.txtBH.Location = new System.Drawing.Point(69, 11);
            this.txtBH.Name = "txtBH";
            this.txtBH.ReadOnly = true;
            this.txtBH.Size = new System.Drawing.Size(106, 21);
            this.txtBH.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(397, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "结算日期";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(397, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = "入库日期";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(397, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "开单日期";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "入库金额";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(244, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "库 房";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(238, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "经手人";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(244, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "说 明";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "往来单位";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "编 号";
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
            this.myFlexCell1.ExtendLastCol = true;
            this.myFlexCell1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell1.Location = new System.Drawing.Point(0, 0);
            this.myFlexCell1.LockTop = 1;
            this.myFlexCell1.MianCol = null;
            this.myFlexCell1.MyCke = false;
            this.myFlexCell1.MyShowCol = null;
            this.myFlexCell1.MySql = null;
            this.myFlexCell1.Name = "myFlexCell1";
            this.myFlexCell1.Rows = 1;
            this.myFlexCell1.Size = new System.Drawing.Size(691, 330);
            this.myFlexCell1.TabIndex = 3;
            this.myFlexCell1.UncheckedImage = null;
            // 
            // myFlexCell2
            // 
            this.myFlexCell2.AllowUserSort = true;
            this.myFlexCell2.AutoUpdate = true;
            this.myFlexCell2.CheckedImage = null;
            this.myFlexCell2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.myFlexCell2.DefaultRowHeight = ((short)(24));
            this.myFlexCell2.DisplayRowNumber = true;
            this.myFlexCell2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFlexCell2.ExtendLastCol = true;
            this.myFlexCell2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myFlexCell2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myFlexCell2.Location = new System.Drawing.Point(0, 0);
            this.myFlexCell2.LockTop = 1;
            this.myFlexCell2.MianCol = null;
            this.myFlexCell2.MyCke = false;
            this.myFlexCell2.MyShowCol = null;
            this.myFlexCell2.MySql = null;
            this.myFlexCell2.Name = "myFlexCell2";
            this.myFlexCell2.Rows = 1;
            this.myFlexCell2.Size = new System.Drawing.Size(201, 330);
            this.myFlexCell2.TabIndex = 4;
            this.myFlexCell2.UncheckedImage = null;
            // 
            // btnkcl
            // 
            this.btnkcl.BackColor = System.Drawing.Color.White;
            this.btnkcl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnkcl.Image = ((System.Drawing.Image)(resources.GetObject("btnkcl.Image")));
            this.btnkcl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnkcl.Location = new System.Drawing.Point(813, 87);
            this.btnkcl.Name = "btnkcl";
            this.btnkcl.Size = new System.Drawing.Size(75, 30);
            this.btnkcl.TabIndex = 46;
            this.btnkcl.Text = "    库存联";
            this.btnkcl.UseVisualStyleBackColor = false;
            this.btnkcl.Click += new System.EventHandler(this.btnkcl_Click);
            // 
            // btnswl
            // 
            this.btnswl.BackColor = System.Drawing.Color.White;
            this.btnswl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnswl.Image = ((System.Drawing.Image)(resources.GetObject("btnswl.Image")));
            this.btnswl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnswl.Location = new System.Drawing.Point(732, 87);
            this.btnswl.Name = "btnswl";
            this.btnswl.Size = new System.Drawing.Size(75, 30);
            this.btnswl.TabIndex = 45;
            this.btnswl.Text = "    商务联";
            this.btnswl.UseVisualStyleBackColor = false;
            this.btnswl.Click += new System.EventHandler(this.btnswl_Click);
            // 
            // btncwl
            // 
            this.btncwl.BackColor = System.Drawing.Color.White;
            this.btncwl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btncwl.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btncwl.Image = global::CRM_Winform.Properties.Resources.打印;
            this.btncwl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btncwl.Location = new System.Drawing.Point(813, 48);
            this.btncwl.Name = "btncwl";
            this.btncwl.Size = new System.Drawing.Size(75, 30);
            this.btncwl.TabIndex = 43;
            this.btncwl.Text = "    财务联";
            this.btncwl.UseVisualStyleBackColor = false;
            this.btncwl.Click += new System.EventHandler(this.btncwl_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Image = global::CRM_Winform.Properties.Resources.退出;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(813, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 42;
            this.button1.Text = "   退 出";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myFlexCell2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(691, 122);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(201, 330);
            this.panel2.TabIndex = 47;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.myFlexCell1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 122);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(691, 330);
            this.panel3.TabIndex = 48;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.White;
            this.button2.Image = global::CRM_Winform.Properties.Resources.自动刷新;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(732, 48);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 30);
            this.button2.TabIndex = 144;
            this.button2.Text = "   刷 新";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // RKD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(892, 452);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnkcl);
            this.Controls.Add(this.btnswl);
            this.Controls.Add(this.btncwl);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pbody1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RKD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "进货入库单";
            this.Load += new System.EventHandler(this.JHD_Load);
            this.pbody1.ResumeLayout(false);
            this.pbody1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
