/*
 * Shows expense totals grouped by KmMc for a date range and department pattern in myFlexCell1, and
 * the rows behind the selected total in myFlexCell2. The load handler configures both grids and
 * hooks databin2 as the master grid's AutoLoadMX. The query button calls databin to rebuild the
 * master query, and the export button sends the master grid to Excel. Both queries read the same
 * dtKS, dtJZ and cmbBM filters, so the detail rows of a selected group fall within the same date
 * range and department pattern as its total.
 */
using CRM_Winform.Modules.SellManage.BoardCompany;
using DevComponents.DotNetBar;
using Look;
using System;
using System.Windows.Forms;
using Common.ConstModules.GeneralModule;
using Common.WinformModule.Expand;

namespace M_RENDAVAN
{
    public partial class FYTJ_AMC : Form
    {
        public FYTJ_AMC()
        {
            InitializeComponent();
        }
        private void loaddata()
        {
            Expand.Bincmbbm(cmbBM, "Mc", "", null);
        }
        private void databin()
        {
            // Rows are kept only where Func_RightFydTb for the current user lists their DepID,
            // with a null DepID compared as '-1'. The Rq between test is inclusive at both ends. A
            // null Lx also drops out, because <> against NULL is not true. A null Dept becomes '',
            // so a pattern of '%' still matches it. The aliases Mc and Je are what the grid
            // columns mc and je refer to.
            myFlexCell1.MySql = string.Format(@"

exec sp_executesql N'Select Fyd.KmMc as Mc, Sum(Fyd.JeFy) as Je
from VD_Fyd AS Fyd
Inner Join [dbo].[Func_RightFydTb](@P1) as QxFyd On QxFyd.DepID = IsNull(Fyd.DepID, ''-1'')
Where Fyd.Cn = 1
  and Fyd.Lx <> ''分红'' 
  and (Fyd.Rq between @P2 and @P3)
  and IsNull(Dept,'''') like @P4
Group by Fyd.KmMc

',N'@P1 int,@P2 datetime,@P3 datetime,@P4 varchar(255)',{0},'{1}','{2}','{3}'
", CommonPara.UserInfo.UserID, Expand.CSqlString(dtKS), Expand.CSqlString(dtJZ), Expand.CSqlString(cmbBM));
        }

        private void databin2()
        {
            // The first delegate builds the detail query from the mc value of the row it is given,
            // and the second empties the detail grid.
            myFlexCell1.GetSelectionExec(
                a =>
                {
                    // The format slots are ordered to match @P1..@P5: user {0}, name {4},
                    // department {3}, start {1}, end {2}. Quotes in the name are doubled so it
                    // stays one string literal in the exec statement.
                    myFlexCell2.MySql = string.Format(@"
exec sp_executesql N'Select *
From VD_Fyd AS Fyd
Inner Join [dbo].[Func_RightFydTb](@P1) AS QxFyd On QxFyd.DepID = IsNull(Fyd.DepID, ''-1'')
Where Fyd.Cn = 1 
  and Fyd.Lx <> ''分红''
  and Fyd.KmMc = @P2
  and IsNull(Fyd.Dept,'''') like @P3
  and (Fyd.Rq between @P4 and @P5)
',N'@P1 int,@P2 varchar(24),@P3 varchar(50),@P4 datetime,@P5 datetime',{0},'{4}','{3}','{1}','{2}'
", CommonPara.UserInfo.UserID, Expand.CSqlString(dtKS), Expand.CSqlString(dtJZ), Expand.CSqlString(cmbBM), Convert.ToString(a["mc"]).Replace("'", "''"));
                },
                () =>
                {
                    myFlexCell2.Clear();
                }
                );
        }
        private void FYTJ_AMC_Load(object sender, EventArgs e)
        {
            Expand.MonthFirst(dtKS);
            // Assigning databin2 here ties the detail grid to the master grid before either grid
            // is configured.
            myFlexCell1.AutoLoadMX = databin2;
            loaddata();
            Expand.AttributeS(myFlexCell1);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new[]
            {
                new FlexCol
                {
                    Name = "费用名称",
                    Field = "mc",
                    Keytype = KeyType.Won,
                },
                new FlexCol
                {
                    Name = "费用金额",
                    Field = "je",
                },
            };
            myFlexCell1.CountMy(new[]
            {
                new ColCount
                {
                    Meth = Met.avg,
                    Name = "mc",
                },
                new ColCount
                {
                    Meth = Met.Sum,
                    Name = "je",
                },
            }, true);

            Expand.AttributeS(myFlexCell2);
            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell2.MyShowCol = new[]
            {
                new FlexCol
                {
                    Name = "费用单编号",
                    Field = "bh",
                    Keytype = KeyType.Won,
                },
                new FlexCol
                {
                    Name = "往来单位",
                    Field = "wldw",
                },
                new FlexCol
                {
                    Name = "类型",
                    Field = "lx",
                },
                new FlexCol
                {
                    Name = "金额",
                    Field = "jefy",
                },
                new FlexCol
                {
                    Name = "经手人",
                    Field = "jsr",
                },
                new FlexCol
                {
                    Name = "说明",
                    Field = "sm",
                },
            };
            myFlexCell2.CountMy(new[]
            {
                new ColCount
                {
                    Meth = Met.avg,
                    Name = "bh",
                },
                new ColCount
                {
                    Meth = Met.Sum,
                    Name = "jefy",
                },
            }, true);
        }

        private void btnCX_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Expand.ExportExcel(myFlexCell1, Text);
        }
    }
}
