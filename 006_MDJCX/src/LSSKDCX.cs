/*
 * A query form that lists receipt records in two grids: the detail list in myFlexCell1 and the
 * amounts by payment method in myFlexCell2. On load it binds the filter combo boxes, defaults the
 * start date to seven days back, and sets each grid's columns and total rows. Each query button,
 * or Enter through AcceptButton, runs databin, which turns the current filter values into SQL and
 * assigns it to both grids' MySql. Double-clicking a row opens that receipt's detail dialog.
 */
using System;
using System.Windows.Forms;
using Look;
using CRM_Winform.Common;
using CRM_Winform;
namespace M_DJCX
{
    public partial class LSSKDCX : Form
    {
        /// <summary>
        /// Created once with the form and reused on every query; its CSKD.load1 builds the detail
        /// grid's SQL.
        /// </summary>
        Look.SKT.Oper sql = new Look.SKT.Oper();
        public LSSKDCX()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads every filter control through Expand.CSqlString on each run, so the grids always
        /// show the filters' current values rather than the values at load time.
        /// </summary>
        void databin()
        {
            myFlexCell1.MySql = sql.CSKD.load1(CommonPara.UserInfo.UserID,
            Expand.CSqlString(cmbdw), Expand.CSqlString(cmbfd), Expand.CSqlString(cmbsklx), Expand.CSqlString(cmbcwlx), Expand.CSqlString(cmbbm), Expand.CSqlString(cmbskfs), Expand.CSqlString(cmbczy), Expand.CSqlString(cmbywy), Expand.CSqlString(cmbzh), Expand.CSqlString(dtks), Expand.CSqlString(dtjs), Expand.CSqlString(checkBox1)

);
            // The placeholders pick arguments by index rather than by position, so the procedure's
            // order differs from the argument list. {0} is the user ID, {10} and {11} are the
            // start and end dates, and {1} is the customer. When adding a parameter, count the
            // indexes carefully.
            myFlexCell2.MySql=string.Format("exec Q_SkdTCd;1 {0},'{10}','{11}','{2}','{3}','{1}','{5}','{8}','{7}','{6}'",CommonPara.UserInfo.UserID,
            Expand.CSqlString(cmbdw), Expand.CSqlString(cmbfd), Expand.CSqlString(cmbsklx), Expand.CSqlString(cmbcwlx), Expand.CSqlString(cmbbm), Expand.CSqlString(cmbskfs), Expand.CSqlString(cmbczy), Expand.CSqlString(cmbywy), Expand.CSqlString(cmbzh), Expand.CSqlString(dtks), Expand.CSqlString(dtjs));
        }
        /// <summary>
        /// Called once from SKDCX_Load to fill the choices of each filter combo. The salesperson
        /// box is filled separately whenever its list opens.
        /// </summary>
        private void loaddata()
        {
            Expand.Bin(cmbdw, new Look.Other.Oper().KS(CommonPara.UserInfo.UserID, "客户"), "Jc", "", null);
            Expand.BinKF_fd(cmbfd, "Mc", "", null);
            // Offers only the receipt types used on rows with Kd = 1 within 365 days before
            // Sys.RqE, and skips types of one character or less.
            Expand.Bin(cmbsklx, string.Format(@"
Select Distinct Skd.Lx as MC
From Skd, Sys
Where Skd.Kd = 1
  and Len(Skd.Lx) > 1
  and Skd.Rq > Sys.RqE - 365
Order by Skd.Lx
"), "Mc", "", null);
            // IsNULL(Num, 999) sorts types with no Num after the numbered ones, then by name.
            Expand.Bin(cmbcwlx, string.Format(@"
Select type as mc
From Bas_SkType
Where TF = 1
Order by IsNULL(Num, 999), Type

"), "Mc", "", null);

            // A department with no BH sorts as 'zzzz', so it falls after most coded departments.
            Expand.Bin(cmbbm, string.Format(@"
Select [ID], [Mc]
From Bas_Dept
Where TF = 1
order by IsNULL(BH, 'zzzz'), Mc

"), "Mc", "", null);

            Expand.Bin(cmbskfs, string.Format(@"
Select *
From Bas_WayPay
Order by IsNULL(Num, 999), Mc
"), "Mc", "", null);

            Expand.BinKF_czy(cmbczy, "Mc", "", null);

            Expand.Bin(cmbzh, string.Format(@"
Select jc as mc
From Bas_Bank
Order by ID
"), "Mc", "", null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void SKDCX_Load(object sender, EventArgs e)
        {
            this.AcceptButton = cx;
            myFlexCell1.Locked = true;
            myFlexCell2.Locked = true;
            cmbdw.Wldw("客户");//绑定往来单位
            Expand.AttributeS(myFlexCell1);
            Expand.AttributeS(myFlexCell2);
            loaddata();
            // Only the start date is defaulted. Opened today, the range starts seven days back.
            dtks.Value = System.DateTime.Now.AddDays(-7);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;//选择方式为选择一行
            myFlexCell1.MyShowCol = new FlexCol[]
			{
				new FlexCol{Name="日期", Field="rq", Width=70},
				new FlexCol{Name="收款单编号", Field="BH", Width=90, Keytype = KeyType.Must},
				new FlexCol{Name="往来单位", Field="wldw", Width=90},
				new FlexCol{Name="收款类型", Field="lx", Width=80},
                new FlexCol{Name="财务类型", Field="Type", Width=80},
				new FlexCol{Name="收款方式",Field="waypay",Width=80},
				new FlexCol{Name="银行简介", Field="bankjc",Width=150},
				new FlexCol{Name="收款金额", Field="jesk",Width=110},
				new FlexCol{Name="结算", Field="js", CellType=FlexCell.CellTypeEnum.CheckBox, Width=40},
				new FlexCol{Name="部门",Field="bm",Width=85},
				new FlexCol{Name="业务员", Field="jsr", Width=60},
				new FlexCol{Name="操作员", Field="SysEmp", Width=60},
				new FlexCol{Name="原单编号", Field="ydbh", Width=90},
				new FlexCol{Name="作废", Field="cancel", CellType=FlexCell.CellTypeEnum.CheckBox, Width=40}
			};

            myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;//选择方式为选择一行
            myFlexCell2.Locked = true;
            myFlexCell2.MyShowCol = new FlexCol[]
			{	new FlexCol{Name="收款方式",Field="waypay",Width=80},
				new FlexCol{Name="收款金额", Field="je",Width=110}};


            // The true argument and the ColCount list set the totals: a count on the date column,
            // Count2 on the receipt number, and a sum of the received amount.
            myFlexCell1.CountMy(new ColCount[]
				{
					new ColCount{Name="rq", Meth=Met.Count},
					new ColCount{Name="BH",Meth=Met.Count2},
					new ColCount{Name="jesk", Meth=Met.Sum}
				}, true);
            myFlexCell2.CountMy(new ColCount[]
				{
					new ColCount{Name="waypay",Meth=Met.Count},
					new ColCount{Name="je",Meth=Met.Sum}

				}, true);
        }
        private void button3_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // The lookup dialog lists 客户 entries. On selection, only its first argument is copied
            // into the customer box.
            new WlDw()
            {
                OnSelect = (a, b, c) =>
                {
                    cmbdw.Text = a;
                },
                lx = "客户"
            }.ShowDialog();
        }

        /// <summary>
        /// Clears only the combo texts. The dates and checkBox1 keep their values, so the next
        /// query still applies them.
        /// </summary>
        private void btnCLR_Click(object sender, EventArgs e)
        {
            cmbbm.Text = "";
            cmbcwlx.Text = "";
            cmbczy.Text = "";
            cmbdw.Text = "";
            cmbfd.Text = "";
            cmbskfs.Text = "";
            cmbsklx.Text = "";
            cmbywy.Text = "";
            cmbzh.Text = "";
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Expand.ExportExcel(myFlexCell1, this.Text);
        }

        /// <summary>
        /// Rebinds the salesperson list each time it drops down, so its choices are reloaded on
        /// every opening.
        /// </summary>
        private void cmbywy_DropDown(object sender, EventArgs e)
        {
            Expand.BinKF_ywy(cmbywy, "Mc", "", null);
        }

        private void myFlexCell1_DoubleClick(object Sender, EventArgs e)
        {
            查看明细ToolStripMenuItem_Click(Sender, e);
        }

        /// <summary>
        /// GetSelectionExec passes the selected row to the callback, and the row's bh value opens
        /// in a modal detail dialog.
        /// </summary>
        private void 查看明细ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myFlexCell1.GetSelectionExec(a =>
            {
                new CRM_Winform.Common.SKDCX()
                {
                    bh = a["bh"].CString(2),
                }.ShowDialog();
            }, null);
        }


    }
}
