using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CRM_Winform;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace M_XSBB
{
    public class Main : Form
    {

        private IContainer components;

        private GroupPanel groupPanel9;

        private ComButton ComButton9;

        private ComButton ComButton10;

        private ComButton ComButton11;

        private ComButton ComButton12;

        private GroupPanel groupPanel3;

        private ComButton ComButton6;

        private ComButton ComButton4;

        private ComButton ComButton3;

        private ComButton ComButton2;

        private ComButton ComButton1;

        private ComButton ComButton5;

        private GroupPanel groupPanel15;

        private Button button40;

        private Button button75;

        private Button button76;

        private Button button41;

        public Main()
        {
            this.InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            Common.MyAPP.Iteor(this, delegate(Control a)
            {
                if (a is Button)
                {
                    if (this.QX(a as Button))
                    {
                        a.Click += delegate (object obj, EventArgs n)
                        {
                            Common.MyAPP.FormOpen.Invoke(Common.MyAPP.GetObject(a.AccessibleName) as Form);
                        };
                    }
                    Common.MyAPP.LocationBtn(a);
                    return;
                }
                if (a is ComButton)
                {
                    if (this.QX(a as ComButton))
                    {
                        (a as ComButton).ChangeingItem += delegate (object obj, MyEventArgs n)
                        {
                            Common.MyAPP.FormOpen.Invoke(Common.MyAPP.GetObject(n.CurFrom.Value) as Form);
                        };
                    }
                    Common.MyAPP.LocationBtn(a);
                }
            });
        }

        private bool QX(Button btn)
        {
            if (btn.Parent is ComButton)
            {
                return false;
            }
            btn.Visible = CommonPara.GetModelA(btn.AccessibleName).R;
            return btn.Visible;
        }

        private bool QX(ComButton btn)
        {
            bool flag = false;
            foreach (ComboxItemCollection.ComboxItem item in btn.Items)
            {
                item.Visble = CommonPara.GetModelA(item.Value).R;
                flag |= item.Visble;
            }
            btn.Visible = flag;
            return flag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComboxItemCollection.ComboxItem comboxItem = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem1 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem2 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem3 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem4 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem5 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem6 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem7 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem8 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem9 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem10 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem11 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem12 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem13 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem14 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem15 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem16 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem17 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem18 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem19 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem20 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem21 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem22 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem23 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem24 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem25 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem26 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem27 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem28 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem29 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem30 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem31 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem32 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem33 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem34 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem35 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem36 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem37 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem38 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem39 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem40 = new ComboxItemCollection.ComboxItem();
            ComboxItemCollection.ComboxItem comboxItem41 = new ComboxItemCollection.ComboxItem();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Main));
            this.groupPanel9 = new GroupPanel();
            this.ComButton9 = new ComButton();
            this.ComButton10 = new ComButton();
            this.ComButton11 = new ComButton();
            this.ComButton12 = new ComButton();
            this.groupPanel3 = new GroupPanel();
            this.ComButton6 = new ComButton();
            this.ComButton4 = new ComButton();
            this.ComButton3 = new ComButton();
            this.ComButton2 = new ComButton();
            this.ComButton1 = new ComButton();
            this.ComButton5 = new ComButton();
            this.groupPanel15 = new GroupPanel();
            this.button40 = new Button();
            this.button75 = new Button();
            this.button76 = new Button();
            this.button41 = new Button();
            this.groupPanel9.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel15.SuspendLayout();
            base.SuspendLayout();
            this.groupPanel9.BackColor = Color.Transparent;
            this.groupPanel9.CanvasColor = SystemColors.Control;
            this.groupPanel9.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel9.Controls.Add(this.ComButton9);
            this.groupPanel9.Controls.Add(this.ComButton10);
            this.groupPanel9.Controls.Add(this.ComButton11);
            this.groupPanel9.Controls.Add(this.ComButton12);
            this.groupPanel9.Dock = DockStyle.Top;
            this.groupPanel9.DrawTitleBox = false;
            this.groupPanel9.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.groupPanel9.Location = new Point( 0, 222);
            this.groupPanel9.Name = "groupPanel9";
            this.groupPanel9.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.groupPanel9.RightToLeft = RightToLeft.No;
            this.groupPanel9.Size = new Size(1001, 111);
            this.groupPanel9.Style.BackColor = Color.White;
            this.groupPanel9.Style.BackColor2 = Color.FromArgb(255, 255, 255);
            this.groupPanel9.Style.BackColorGradientAngle = 90;
            this.groupPanel9.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel9.Style.BorderBottomWidth = 1;
            this.groupPanel9.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel9.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel9.Style.BorderLeftWidth = 1;
            this.groupPanel9.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel9.Style.BorderRightWidth = 1;
            this.groupPanel9.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel9.Style.BorderTopWidth = 1;
            this.groupPanel9.Style.CornerDiameter = 4;
            this.groupPanel9.Style.CornerType = eCornerType.Rounded;
            this.groupPanel9.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel9.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel9.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel9.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel9.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel9.TabIndex = 7;
            this.groupPanel9.Text = "销售考核";
            this.ComButton9.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem.InParent = false;
            comboxItem.Text = "分店利润";
            comboxItem.Value = "XSBBFDLRCX";
            comboxItem.Visble = false;
            comboxItem1.InParent = false;
            comboxItem1.Text = "分店业绩利润";
            comboxItem1.Value = "XSBBFDYJLRCX";
            comboxItem1.Visble = false;
            comboxItem2.InParent = false;
            comboxItem2.Text = "分店预计利润";
            comboxItem2.Value = "XSBBFDYuJLRCX";
            comboxItem2.Visble = false;
            this.ComButton9.Items.Add(comboxItem);
            this.ComButton9.Items.Add(comboxItem1);
            this.ComButton9.Items.Add(comboxItem2);
            this.ComButton9.Location = new Point(466, 18);
            this.ComButton9.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton9.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton9.Name = "ComButton9";
            this.ComButton9.Size = new Size(121, 40);
            this.ComButton9.TabIndex = 5;
            this.ComButton9.Text = "分店利润";
            this.ComButton9.Visible = false;
            this.ComButton10.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem3.InParent = false;
            comboxItem3.Text = "部门利润";
            comboxItem3.Value = "XSBBBMLRCX";
            comboxItem3.Visble = false;
            comboxItem4.InParent = false;
            comboxItem4.Text = "部门业绩利润";
            comboxItem4.Value = "XSBBBMYJLRCX";
            comboxItem4.Visble = false;
            comboxItem5.InParent = false;
            comboxItem5.Text = "部门预计利润";
            comboxItem5.Value = "XSBBBMYuJLRCX";
            comboxItem5.Visble = false;
            this.ComButton10.Items.Add(comboxItem3);
            this.ComButton10.Items.Add(comboxItem4);
            this.ComButton10.Items.Add(comboxItem5);
            this.ComButton10.Location = new Point(317, 18);
            this.ComButton10.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton10.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton10.Name = "ComButton10";
            this.ComButton10.Size = new Size(121, 40);
            this.ComButton10.TabIndex = 4;
            this.ComButton10.Text = "部门利润";
            this.ComButton10.Visible = false;
            this.ComButton11.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem6.InParent = false;
            comboxItem6.Text = "职员利润";
            comboxItem6.Value = "XSBBZYLRCX";
            comboxItem6.Visble = false;
            comboxItem7.InParent = false;
            comboxItem7.Text = "职员业绩利润";
            comboxItem7.Value = "XSBBZYYJLRCX";
            comboxItem7.Visble = false;
            comboxItem8.InParent = false;
            comboxItem8.Text = "职员预计利润";
            comboxItem8.Value = "XSBBZYYuJLRCX";
            comboxItem8.Visble = false;
            this.ComButton11.Items.Add(comboxItem6);
            this.ComButton11.Items.Add(comboxItem7);
            this.ComButton11.Items.Add(comboxItem8);
            this.ComButton11.Location = new Point(168, 18);
            this.ComButton11.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton11.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton11.Name = "ComButton11";
            this.ComButton11.Size = new Size(121, 40);
            this.ComButton11.TabIndex = 3;
            this.ComButton11.Text = "职员利润";
            this.ComButton11.Visible = false;
            this.ComButton12.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem9.InParent = false;
            comboxItem9.Text = "销售利润";
            comboxItem9.Value = "XSBBXSLRCX";
            comboxItem9.Visble = false;
            comboxItem10.InParent = false;
            comboxItem10.Text = "销售业绩利润";
            comboxItem10.Value = "XSBBXSYJLRCX";
            comboxItem10.Visble = false;
            comboxItem11.InParent = false;
            comboxItem11.Text = "销售预计利润";
            comboxItem11.Value = "XSBBXSYuJLRCX";
            comboxItem11.Visble = false;
            this.ComButton12.Items.Add(comboxItem9);
            this.ComButton12.Items.Add(comboxItem10);
            this.ComButton12.Items.Add(comboxItem11);
            this.ComButton12.Location = new Point(19, 18);
            this.ComButton12.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton12.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton12.Name = "ComButton12";
            this.ComButton12.Size = new Size(121, 40);
            this.ComButton12.TabIndex = 2;
            this.ComButton12.Text = "销售利润";
            this.ComButton12.Visible = false;
            this.groupPanel3.BackColor = Color.Transparent;
            this.groupPanel3.CanvasColor = SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.ComButton6);
            this.groupPanel3.Controls.Add(this.ComButton4);
            this.groupPanel3.Controls.Add(this.ComButton3);
            this.groupPanel3.Controls.Add(this.ComButton2);
            this.groupPanel3.Controls.Add(this.ComButton1);
            this.groupPanel3.Controls.Add(this.ComButton5);
            this.groupPanel3.Dock = DockStyle.Top;
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.groupPanel3.Location = new Point(0, 111);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.groupPanel3.RightToLeft = RightToLeft.No;
            this.groupPanel3.Size = new Size(1001, 111);
            this.groupPanel3.Style.BackColor = Color.White;
            this.groupPanel3.Style.BackColor2 = Color.FromArgb(255, 255, 255);
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel3.TabIndex = 6;
            this.groupPanel3.Text = "销售分析";
            this.ComButton6.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem12.InParent = false;
            comboxItem12.Text = "销售漏斗分析按金额";
            comboxItem12.Value = "XSBBXSLDFXAJE";
            comboxItem12.Visble = false;
            comboxItem13.InParent = true;
            comboxItem13.Text = "销售漏斗分析按商品";
            comboxItem13.Value = "XSBBXSLDFXASP";
            comboxItem13.Visble = false;
            this.ComButton6.Items.Add(comboxItem12);
            this.ComButton6.Items.Add(comboxItem13);
            this.ComButton6.Location = new Point(764, 18);
            this.ComButton6.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton6.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton6.Name = "ComButton6";
            this.ComButton6.Size = new Size(121, 40);
            this.ComButton6.TabIndex = 7;
            this.ComButton6.Text = "销售漏斗分析";
            this.ComButton6.Visible = false;
            this.ComButton4.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem14.InParent = false;
            comboxItem14.Text = "客户销售金额统计";
            comboxItem14.Value = "XSBBKHXSJETJ";
            comboxItem14.Visble = false;
            comboxItem15.InParent = false;
            comboxItem15.Text = "客户销售利润统计";
            comboxItem15.Value = "XSBBKHXSLRTJ";
            comboxItem15.Visble = false;
            comboxItem16.InParent = false;
            comboxItem16.Text = "客户流失情况分析";
            comboxItem16.Value = "XSBBKHLSQKTJ";
            comboxItem16.Visble = false;
            comboxItem17.InParent = false;
            comboxItem17.Text = "职员建客户数统计";
            comboxItem17.Value = "XSBBZYJKHSTJ";
            comboxItem17.Visble = false;
            this.ComButton4.Items.Add(comboxItem14);
            this.ComButton4.Items.Add(comboxItem15);
            this.ComButton4.Items.Add(comboxItem16);
            this.ComButton4.Items.Add(comboxItem17);
            this.ComButton4.Location = new Point(615, 18);
            this.ComButton4.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton4.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton4.Name = "ComButton4";
            this.ComButton4.Size = new Size(121, 40);
            this.ComButton4.TabIndex = 6;
            this.ComButton4.Text = "客户销售情况";
            this.ComButton4.Visible = false;
            this.ComButton3.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem18.InParent = false;
            comboxItem18.Text = "商品对比分析（按年）";
            comboxItem18.Value = "XSBBSPDBFX_AN";
            comboxItem18.Visble = false;
            comboxItem19.InParent = false;
            comboxItem19.Text = "商品对比分析（按月）";
            comboxItem19.Value = "XSBBSPDBFX_AY";
            comboxItem19.Visble = false;
            comboxItem20.InParent = false;
            comboxItem20.Text = "商品对比分析（按日）";
            comboxItem20.Value = "XSBBSPDBFX_AR";
            comboxItem20.Visble = false;
            this.ComButton3.Items.Add(comboxItem18);
            this.ComButton3.Items.Add(comboxItem19);
            this.ComButton3.Items.Add(comboxItem20);
            this.ComButton3.Location = new Point(466, 18);
            this.ComButton3.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton3.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton3.Name = "ComButton3";
            this.ComButton3.Size = new Size(121, 40);
            this.ComButton3.TabIndex = 5;
            this.ComButton3.Text = "商品对比分析";
            this.ComButton3.Visible = false;
            this.ComButton2.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem21.InParent = false;
            comboxItem21.Text = "预计利润（按大类）";
            comboxItem21.Value = "XSBBYuJLR_ADL";
            comboxItem21.Visble = false;
            comboxItem22.InParent = false;
            comboxItem22.Text = "预计利润（按类别）";
            comboxItem22.Value = "XSBBYuJLR_ALB";
            comboxItem22.Visble = false;
            comboxItem23.InParent = false;
            comboxItem23.Text = "预计利润（按品牌）";
            comboxItem23.Value = "XSBBYuJLR_APP";
            comboxItem23.Visble = false;
            comboxItem24.InParent = false;
            comboxItem24.Text = "预计利润（按系列）";
            comboxItem24.Value = "XSBBYuJLR_AXL";
            comboxItem24.Visble = false;
            comboxItem25.InParent = false;
            comboxItem25.Text = "预计利润（按型号）";
            comboxItem25.Value = "XSBBYuJLR_AXH";
            comboxItem25.Visble = false;
            comboxItem26.InParent = false;
            comboxItem26.Text = "预计利润（按商品）";
            comboxItem26.Value = "XSBBYuJLR_ASP";
            comboxItem26.Visble = false;
            comboxItem27.InParent = false;
            comboxItem27.Text = "预计利润（按明细）";
            comboxItem27.Value = "XSBBYuJLR_AMX";
            comboxItem27.Visble = false;
            this.ComButton2.Items.Add(comboxItem21);
            this.ComButton2.Items.Add(comboxItem22);
            this.ComButton2.Items.Add(comboxItem23);
            this.ComButton2.Items.Add(comboxItem24);
            this.ComButton2.Items.Add(comboxItem25);
            this.ComButton2.Items.Add(comboxItem26);
            this.ComButton2.Items.Add(comboxItem27);
            this.ComButton2.Location = new Point(317, 18);
            this.ComButton2.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton2.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton2.Name = "ComButton2";
            this.ComButton2.Size = new Size(121, 40);
            this.ComButton2.TabIndex = 4;
            this.ComButton2.Text = "预计利润";
            this.ComButton2.Visible = false;
            this.ComButton1.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem28.InParent = false;
            comboxItem28.Text = "业绩利润（按大类）";
            comboxItem28.Value = "XSBBYJLR_ADL";
            comboxItem28.Visble = false;
            comboxItem29.InParent = false;
            comboxItem29.Text = "业绩利润（按类别）";
            comboxItem29.Value = "XSBBYJLR_ALB";
            comboxItem29.Visble = false;
            comboxItem30.InParent = false;
            comboxItem30.Text = "业绩利润（按品牌）";
            comboxItem30.Value = "XSBBYJLR_APP";
            comboxItem30.Visble = false;
            comboxItem31.InParent = false;
            comboxItem31.Text = "业绩利润（按系列）";
            comboxItem31.Value = "XSBBYJLR_AXL";
            comboxItem31.Visble = false;
            comboxItem32.InParent = false;
            comboxItem32.Text = "业绩利润（按型号）";
            comboxItem32.Value = "XSBBYJLR_AXH";
            comboxItem32.Visble = false;
            comboxItem33.InParent = false;
            comboxItem33.Text = "业绩利润（按商品）";
            comboxItem33.Value = "XSBBYJLR_ASP";
            comboxItem33.Visble = false;
            comboxItem34.InParent = false;
            comboxItem34.Text = "业绩利润（按明细）";
            comboxItem34.Value = "XSBBYJLR_AMX";
            comboxItem34.Visble = false;
            this.ComButton1.Items.Add(comboxItem28);
            this.ComButton1.Items.Add(comboxItem29);
            this.ComButton1.Items.Add(comboxItem30);
            this.ComButton1.Items.Add(comboxItem31);
            this.ComButton1.Items.Add(comboxItem32);
            this.ComButton1.Items.Add(comboxItem33);
            this.ComButton1.Items.Add(comboxItem34);
            this.ComButton1.Location = new Point(168, 18);
            this.ComButton1.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton1.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton1.Name = "ComButton1";
            this.ComButton1.Size = new Size(121, 40);
            this.ComButton1.TabIndex = 3;
            this.ComButton1.Text = "业绩利润";
            this.ComButton1.Visible = false;
            this.ComButton5.Font = new System.Drawing.Font("宋体", 11f);
            comboxItem35.InParent = false;
            comboxItem35.Text = "销售利润（按大类）";
            comboxItem35.Value = "XSBBXSLR_ADL";
            comboxItem35.Visble = false;
            comboxItem36.InParent = false;
            comboxItem36.Text = "销售利润（按类别）";
            comboxItem36.Value = "XSBBXSLR_ALB";
            comboxItem36.Visble = false;
            comboxItem37.InParent = false;
            comboxItem37.Text = "销售利润（按品牌）";
            comboxItem37.Value = "XSBBXSLR_APP";
            comboxItem37.Visble = false;
            comboxItem38.InParent = false;
            comboxItem38.Text = "销售利润（按系列）";
            comboxItem38.Value = "XSBBXSLR_AXL";
            comboxItem38.Visble = false;
            comboxItem39.InParent = false;
            comboxItem39.Text = "销售利润（按型号）";
            comboxItem39.Value = "XSBBXSLR_AXH";
            comboxItem39.Visble = false;
            comboxItem40.InParent = false;
            comboxItem40.Text = "销售利润（按商品）";
            comboxItem40.Value = "XSBBXSLR_ASP";
            comboxItem40.Visble = false;
            comboxItem41.InParent = false;
            comboxItem41.Text = "销售利润（按明细）";
            comboxItem41.Value = "XSBBXSLR_AMX";
            comboxItem41.Visble = false;
            this.ComButton5.Items.Add(comboxItem35);
            this.ComButton5.Items.Add(comboxItem36);
            this.ComButton5.Items.Add(comboxItem37);
            this.ComButton5.Items.Add(comboxItem38);
            this.ComButton5.Items.Add(comboxItem39);
            this.ComButton5.Items.Add(comboxItem40);
            this.ComButton5.Items.Add(comboxItem41);
            this.ComButton5.Location = new Point(19, 18);
            this.ComButton5.Margin = new System.Windows.Forms.Padding(4);
            this.ComButton5.MaximumSize = new System.Drawing.Size(200, 40);
            this.ComButton5.Name = "ComButton5";
            this.ComButton5.Size = new Size(121, 40);
            this.ComButton5.TabIndex = 2;
            this.ComButton5.Text = "销售利润";
            this.ComButton5.Visible = false;
            this.groupPanel15.BackColor = Color.Transparent;
            this.groupPanel15.CanvasColor = SystemColors.Control;
            this.groupPanel15.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel15.Controls.Add(this.button40);
            this.groupPanel15.Controls.Add(this.button75);
            this.groupPanel15.Controls.Add(this.button76);
            this.groupPanel15.Controls.Add(this.button41);
            this.groupPanel15.Dock = DockStyle.Top;
            this.groupPanel15.DrawTitleBox = false;
            this.groupPanel15.Font = new System.Drawing.Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.groupPanel15.Location = new Point(0, 0);
            this.groupPanel15.Name = "groupPanel15";
            this.groupPanel15.Padding = new System.Windows.Forms.Padding(15, 0, 0, 6);
            this.groupPanel15.RightToLeft = RightToLeft.No;
            this.groupPanel15.Size = new Size(1001, 111);
            this.groupPanel15.Style.BackColor = Color.White;
            this.groupPanel15.Style.BackColor2 = Color.FromArgb(255, 255, 255);
            this.groupPanel15.Style.BackColorGradientAngle = 90;
            this.groupPanel15.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel15.Style.BorderBottomWidth = 1;
            this.groupPanel15.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel15.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel15.Style.BorderLeftWidth = 1;
            this.groupPanel15.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel15.Style.BorderRightWidth = 1;
            this.groupPanel15.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel15.Style.BorderTopWidth = 1;
            this.groupPanel15.Style.CornerDiameter = 4;
            this.groupPanel15.Style.CornerType = eCornerType.Rounded;
            this.groupPanel15.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel15.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel15.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel15.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel15.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel15.TabIndex = 8;
            this.groupPanel15.Text = "销售历程";
            this.button40.AccessibleName = "XSBBXSCKSPFX";
            this.button40.BackColor = Color.Transparent;
            this.button40.BackgroundImageLayout = ImageLayout.None;
            this.button40.Cursor = Cursors.Hand;
            this.button40.Dock = DockStyle.Left;
            this.button40.FlatAppearance.BorderColor = Color.LightSeaGreen;
            this.button40.FlatAppearance.BorderSize = 0;
            this.button40.FlatStyle = FlatStyle.Flat;
            this.button40.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.button40.Image = (Image)componentResourceManager.GetObject("button40.Image");
            this.button40.ImageAlign = ContentAlignment.TopCenter;
            this.button40.Location = new Point(369, 0);
            this.button40.Name = "button40";
            this.button40.Size = new Size(118, 79);
            this.button40.TabIndex = 58;
            this.button40.Text = "销售商品分析";
            this.button40.TextAlign = ContentAlignment.BottomCenter;
            this.button40.UseVisualStyleBackColor = false;
            this.button40.Visible = false;
            this.button75.AccessibleName = "XSBBXSSP";
            this.button75.BackColor = Color.Transparent;
            this.button75.BackgroundImageLayout = ImageLayout.None;
            this.button75.Cursor = Cursors.Hand;
            this.button75.Dock = DockStyle.Left;
            this.button75.FlatAppearance.BorderColor = Color.LightSeaGreen;
            this.button75.FlatAppearance.BorderSize = 0;
            this.button75.FlatStyle = FlatStyle.Flat;
            this.button75.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.button75.Image = (Image)componentResourceManager.GetObject("button75.Image");
            this.button75.ImageAlign = ContentAlignment.TopCenter;
            this.button75.Location = new Point(251, 0);
            this.button75.Name = "button75";
            this.button75.Size = new Size(118, 79);
            this.button75.TabIndex = 57;
            this.button75.Text = "销售商品查询";
            this.button75.TextAlign = ContentAlignment.BottomCenter;
            this.button75.UseVisualStyleBackColor = false;
            this.button75.Visible = false;
            this.button76.AccessibleName = "XSBBXSLC";
            this.button76.BackColor = Color.Transparent;
            this.button76.BackgroundImageLayout = ImageLayout.None;
            this.button76.Cursor = Cursors.Hand;
            this.button76.Dock = DockStyle.Left;
            this.button76.FlatAppearance.BorderColor = Color.LightSeaGreen;
            this.button76.FlatAppearance.BorderSize = 0;
            this.button76.FlatStyle = FlatStyle.Flat;
            this.button76.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.button76.Image = (Image)componentResourceManager.GetObject("button76.Image");
            this.button76.ImageAlign = ContentAlignment.TopCenter;
            this.button76.Location = new Point(133, 0);
            this.button76.Name = "button76";
            this.button76.Size = new Size(118, 79);
            this.button76.TabIndex = 56;
            this.button76.Text = "销售历程";
            this.button76.TextAlign = ContentAlignment.BottomCenter;
            this.button76.UseVisualStyleBackColor = false;
            this.button76.Visible = false;
            this.button41.AccessibleName = "XSBBXSCWKMCX";
            this.button41.BackColor = Color.Transparent;
            this.button41.BackgroundImageLayout = ImageLayout.None;
            this.button41.Cursor = Cursors.Hand;
            this.button41.Dock = DockStyle.Left;
            this.button41.FlatAppearance.BorderColor = Color.LightSeaGreen;
            this.button41.FlatAppearance.BorderSize = 0;
            this.button41.FlatStyle = FlatStyle.Flat;
            this.button41.Font = new System.Drawing.Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.button41.Image = (Image)componentResourceManager.GetObject("button41.Image");
            this.button41.ImageAlign = ContentAlignment.TopCenter;
            this.button41.Location = new Point(15, 0);
            this.button41.Name = "button41";
            this.button41.Size = new Size(118, 79);
            this.button41.TabIndex = 55;
            this.button41.Text = "销售财务科目";
            this.button41.TextAlign = ContentAlignment.BottomCenter;
            this.button41.UseVisualStyleBackColor = false;
            this.button41.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(1001, 615);
            base.Controls.Add(this.groupPanel9);
            base.Controls.Add(this.groupPanel3);
            base.Controls.Add(this.groupPanel15);
            base.Name = "Main";
            this.Text = "Main";
            base.Load += new EventHandler(this.Main_Load);
            this.groupPanel9.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel15.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
