/*
 * A query form for receipt records: on load it fills the filter drop-downs from database lookups,
 * sets up the columns and summary rows of two read-only grids, and sets the start date a week
 * back. Each query click runs databin, which hands the current filter values to both grids as SQL.
 * The upper grid lists receipt rows and the lower one runs the Q_SkdTCd procedure. Filters can be
 * cleared, the counterparty picked from a dialog, and the upper grid exported to Excel.
 */
using System;
using System.Windows.Forms;
using MyExpand;
using FlexCell;
using Look.SKT;
using CRM_Winform.Common;
using CRM_Winform;

namespace M_DJCX
{
    public partial class SKDCX : Form
    {
        /// <summary>
        /// Holds the data-access object whose CSKD.load1 builds the upper grid's query; it is
        /// created with the form, so it is ready before any query runs.
        /// </summary>
        Oper sql = new Oper();
        public SKDCX()
        {
            InitializeComponent();
        }

        private void databin()
        {
            myFlexCell1.MySql = sql.CSKD.load1(CommonPara.UserInfo.UserID,
                    cmbdw.CSqlString(),
                    cmbfd.CSqlString(),
                    cmbsklx.CSqlString(),
                    cmbcwlx.CSqlString(),
                    cmbbm.CSqlString(),
                    cmbskfs.CSqlString(),
                    cmbczy.CSqlString(),
                    cmbywy.CSqlString(),
                    cmbzh.CSqlString(),
                    dtks.CSqlString(),
                    dtjs.CSqlString(),
                    checkBox1.CSqlString() 
            );
            // The placeholders are not in argument order: the procedure gets the user ID, start
            // date, end date, fd, sklx, dw, bm, ywy, czy and skfs in that sequence. Any change to
            // the procedure's parameters has to be matched by moving the index numbers, not the
            // arguments.
            myFlexCell2.MySql = string.Format( @"exec Q_SkdTCd;1 {0},'{10}','{11}','{2}','{3}','{1}','{5}','{8}','{7}','{6}'",
                    CommonPara.UserInfo.UserID,
                    cmbdw.CSqlString(),
                    cmbfd.CSqlString(),
                    cmbsklx.CSqlString(),
                    cmbcwlx.CSqlString(),
                    cmbbm.CSqlString(),
                    cmbskfs.CSqlString(),
                    cmbczy.CSqlString(),
                    cmbywy.CSqlString(),
                    cmbzh.CSqlString(),
                    dtks.CSqlString(),
                    dtjs.CSqlString()
            );
        }

        private void loaddata()
        {
            cmbdw.Bin(new Look.Other.Oper().KS(CommonPara.UserInfo.UserID, "客户"), "Jc", "", null);
            cmbfd.BinKF_fd( "Mc", "", null);
            // Offers only receipt types with more than one character, from rows where Kd is 1,
            // dated within 365 days before Sys.RqE.
            cmbsklx.Bin(string.Format( @"
Select Distinct Skd.Lx as MC
From Skd, Sys
Where Skd.Kd = 1
  and Len(Skd.Lx) > 1
  and Skd.Rq > Sys.RqE - 365
Order by Skd.Lx
"),  "Mc", "", null);
            // IsNULL(Num, 999) puts types with no Num after the numbered ones, and ties are sorted
            // by name.
            cmbcwlx.Bin(string.Format( @"
Select type as mc
From Bas_SkType
Where TF = 1
Order by IsNULL(Num, 999), Type

")
        , "Mc", "", null);
            // Departments with no BH sort as 'zzzz', so they come after the coded ones.
            cmbbm.Bin(string.Format( @"
Select [ID], [Mc]
From Bas_Dept
Where TF = 1
order by IsNULL(BH, 'zzzz'), Mc

")
, "Mc", "", null);
            cmbskfs.Bin(string.Format( @"
Select *
From Bas_WayPay
Order by IsNULL(Num, 999), Mc
")
, "Mc", "", null);
            cmbczy.BinKF_czy( "Mc", "", null);
            cmbzh.Bin( string.Format( @"
Select jc as mc
From Bas_Bank
Order by ID
")
, "Mc", "", null);
        }

        /// <summary>
        /// Runs the same query as button3_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void SKDCX_Load(object sender, EventArgs e)
        {
            // Enter on the form clicks cx.
            this.AcceptButton = cx;
            myFlexCell1.Locked = true;
            myFlexCell2.Locked = true;

            cmbdw.Wldw("客户");
            myFlexCell1.AttributeS();
            myFlexCell2.AttributeS();
            loaddata();
            // Only the start date gets a default (today minus 7 days); the end date keeps whatever
            // value the designer gave it.
            dtks.Value = DateTime.Now.AddDays(-7);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = SelectionModeEnum.ByRow;
            // Field names must match the columns returned by load1; BH is marked as the key
            // column.
            myFlexCell1.MyShowCol = new FlexCol[]  {
         new   FlexCol(){Name=  "日期",Field=  "rq",Width =  70   },
         new FlexCol(){Name= "收款单编号" ,Field=  "BH",Width= 90,Keytype= KeyType.Key,},
         new FlexCol(){Name="往来单位",Field= "wldw",Width= 90},
         new FlexCol(){Name="收款类型",Field="lx",Width= 80},
         new FlexCol(){Name="财务类型",Field="Type", Width= 80},
         new FlexCol(){Name="收款方式" ,Field="waypay",Width= 80},
         new FlexCol(){Name="银行简介",Field="bankjc",Width=150 },
         new FlexCol(){Name="收款金额" ,Field="jesk", Width= 110 },
         new FlexCol(){Name="结算",Field="js",Width= 40, CellType= CellTypeEnum.CheckBox,},
         new FlexCol(){Name="部门" ,Field="bm",Width= 85},
         new FlexCol(){Name="业务员",Field="jsr",Width= 60 },
         new FlexCol(){Name="操作员" ,Field="SysEmp",Width= 60},
         new FlexCol(){Name="原单编号" ,Field="ydbh",Width= 90},
         new FlexCol(){Name="作废",Field="cancel", Width= 40,CellType=CellTypeEnum.CheckBox},
            }
;

            myFlexCell2.SelectionMode = SelectionModeEnum.ByRow;
            myFlexCell2.Locked = true;
            myFlexCell2.MyShowCol = new FlexCol[]  {
         new FlexCol(){Name="收款方式" ,Field="waypay",Width= 80},
         new FlexCol(){Name="收款金额" ,Field="je", Width= 110 },
    };
            // Adds a summary row to each grid (count of dates, average on BH, total of jesk). It
            // is set up here, before any databin call fills the grids.
            myFlexCell1.CountMy(new ColCount[]{
               new ColCount(){Meth=Met.Count,Name="rq"},
               new ColCount(){Meth=Met.Avg,Name="BH"},
               new ColCount(){Meth=Met.Sum,Name="jesk"}
            }, true);
            myFlexCell2.CountMy(new ColCount[]{
               new ColCount(){Meth=Met.Count,Name="waypay"},
               new ColCount(){Meth=Met.Sum,Name="je"}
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
            // The picker lists the "客户" counterparty type, like cmbdw; only the first value it
            // returns is written into the box.
            new CRM_Winform.Common.WlDw()
            {
                lx = "客户",
                OnSelect = (a, b, c) =>
                {
                    cmbdw.Text = a;
                }
            }.ShowDialog();
        }

        /// <summary>
        /// Clears only the drop-down texts; the two dates and checkBox1 keep their values.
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
            // Only the upper grid is exported, with the form's title passed in.
            this.myFlexCell1.ExportExcel(this.Text);
        }

        private void cmbywy_DropDown(object sender, EventArgs e)
        {
            // The salesperson list is reloaded every time the box opens, not once in loaddata.
            cmbywy.BinKF_ywy("Mc", "", null);
        }
    }
}
