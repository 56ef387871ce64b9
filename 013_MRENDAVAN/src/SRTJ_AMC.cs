/*
 * Shows a two-level income report: a left grid of totals per KmID and KmMc for a date range and
 * department, and a right grid listing the rows behind the selected total. The query button sets
 * the summary SQL on myFlexCell1. databin2 is handed to myFlexCell1 as AutoLoadMX, and through
 * GetSelectionExec it builds the detail SQL for myFlexCell2 from the selected row's kmid, or
 * clears myFlexCell2. Both queries use the same user, date, department and exclusion filters, so
 * the detail rows add up to the selected total.
 */
using Common;
using CRM_Winform;
using MyExpand;
using System;
using System.Data;
using System.Windows.Forms;

namespace M_RENDAVAN
{
    public partial class SRTJ_AMC : Form
    {
        public SRTJ_AMC()
        {
            this.InitializeComponent();
        }

        private void loaddata()
        {
            Expand.Bincmbbm(this.cmbBM, "Mc", "", null);
        }

        /// <summary>
        /// Groups VD_Srd rows by KmID and KmMc and sums JeSr. Rows with a null DepID are matched to
        /// the user's rights as '-1', and only rows with Cn = 1 inside the date range whose Dept is
        /// like the combo box text are kept.
        /// </summary>
        private void databin()
        {
            this.myFlexCell1.MySql = string.Format("\r\n\r\nexec sp_executesql N'Select Srd.KmID, Srd.KmMc, Sum(Srd.JeSr) as Je\r\nfrom VD_Srd AS Srd\r\nInner Join [dbo].[Func_RightSrdTb](@P1) AS QxSrd On QxSrd.DepID = IsNull(Srd.DepID, ''-1'')\r\nWhere Cn = 1\r\n  and Lx <> ''注资''\r\n  and (Rq Between @P2 and @P3)\r\n  and IsNull(Dept,'''') like @P4\r\nGroup by KmID, KmMc\r\n',N'@P1 int,@P2 datetime,@P3 datetime,@P4 varchar(255)',{0},'{1}','{2}','{3}'\r\n", new object[]
            {
            CommonPara.UserInfo.UserID,
            Expand.CSqlString(this.dtKS),
            Expand.CSqlString(this.dtJZ),
            Expand.CSqlString(this.cmbBM)
            });
        }

        private void databin2()
        {
            // The first delegate receives the selected summary row and the second clears
            // myFlexCell2.
            this.myFlexCell1.GetSelectionExec(delegate (DataRow a)
            {
                // Slots map as {0} user to @P1, {4} the row's kmid to @P2, {3} department to @P3,
                // then {1} and {2} as the date range. For a selected kmid of 7, this fetches every
                // row the summary summed for KmID 7.
                this.myFlexCell2.MySql = string.Format("\r\nexec sp_executesql N'Select *\r\nFrom VD_Srd AS Srd\r\nInner Join [dbo].[Func_RightSrdTb](@P1) AS QxSrd On QxSrd.DepID = IsNull(Srd.DepID, ''-1'')\r\nWhere Cn = 1\r\n  and Lx <> ''注资''\r\n  and KmID = @P2\r\n  and IsNull(Dept,'''') like @P3\r\n  and (Rq between @P4 and @P5)\r\n',N'@P1 int,@P2 int,@P3 varchar(50),@P4 datetime,@P5 datetime',{0},{4},'{3}','{1}','{2}'\r\n\r\n", new object[]
                {
                CommonPara.UserInfo.UserID,
                Expand.CSqlString(this.dtKS),
                Expand.CSqlString(this.dtJZ),
                Expand.CSqlString(this.cmbBM),
                a["kmid"]
                });
            },
            delegate ()
            {
                this.myFlexCell2.Clear();
            }
            );
        }

        private void SRTJ_AMC_Load(object sender, EventArgs e)
        {
            Expand.MonthFirst(this.dtKS);
            // Set before the grids are configured so the summary grid has its detail loader ready;
            // loading is left to myFlexCell1.
            this.myFlexCell1.AutoLoadMX = new ALoad(this.databin2);
            this.loaddata();
            Expand.AttributeS(this.myFlexCell1);
            this.myFlexCell1.Locked = true;
            this.myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // Field kmid is not shown, but databin2 reads a["kmid"], so the summary query must
            // keep returning KmID.
            this.myFlexCell1.MyShowCol = new FlexCol[]
            {
            new FlexCol
            {
                Name = "其他收入名称",
                Field = "kmmc",
                Keytype = KeyType.Text
            },
            new FlexCol
            {
                Name = "费用金额",
                Field = "je"
            }
            };
            this.myFlexCell1.CountMy(new ColCount[]
            {
            new ColCount
            {
                Meth = Met.暂无,
                Name = "kmmc"
            },
            new ColCount
            {
                Meth = Met.合计,
                Name = "je"
            }
            }, true);
            Expand.AttributeS(this.myFlexCell2);
            this.myFlexCell2.Locked = true;
            this.myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            // These fields come from VD_Srd through the Select * in databin2.
            this.myFlexCell2.MyShowCol = new FlexCol[]
            {
            new FlexCol
            {
                Name = "收入单编号",
                Field = "bh",
                Keytype = KeyType.Text
            },
            new FlexCol
            {
                Name = "往来单位",
                Field = "wldw"
            },
            new FlexCol
            {
                Name = "类型",
                Field = "lx"
            },
            new FlexCol
            {
                Name = "收入金额",
                Field = "jesr"
            },
            new FlexCol
            {
                Name = "经手人",
                Field = "jsr"
            },
            new FlexCol
            {
                Name = "说明",
                Field = "sm"
            }
            };
            this.myFlexCell2.CountMy(new ColCount[]
            {
            new ColCount
            {
                Meth = Met.暂无,
                Name = "bh"
            },
            new ColCount
            {
                Meth = Met.合计,
                Name = "jesr"
            }
            }, true);
        }

        private void btnCX_Click(object sender, EventArgs e)
        {
            this.databin();
        }

        /// <summary>
        /// Only the summary grid is exported; myFlexCell2 is not.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Expand.ExportExcel(this.myFlexCell1, this.Text);
        }
    }
}
