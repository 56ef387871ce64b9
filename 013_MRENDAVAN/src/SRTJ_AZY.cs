/*
 * Shows income totals per salesperson for a date range and department in a locked, row-select
 * grid, with an Excel export. Load sets the start date, fills the department list and defines the
 * grid columns and totals. The query button builds SQL from the current control values and hands
 * it to the grid through MySql.
 */
using System;
using System.Windows.Forms;
using FlexCell;
using Look;
using CRM_Winform;
using MyExpand;

namespace M_RENDAVAN
{
    public partial class SRTJ_AZY : Form
    {
        public SRTJ_AZY()
        {
            InitializeComponent();
        }
        //载入部门对应名称
        private void loaddata()
        {
            Expand.Bincmbbm(cmbBM, "Mc", "", null);
        }
        //收入统计_按业务员
        private void databin()
        {
            // Quotes inside the N'' text are doubled. The user ID and the three control values
            // fill @P1 to @P4. Rows are grouped on CwDw, or WlDw when it is null, matching the
            // join on CwID, or DwID when it is null.
            myFlexCell1.MySql = string.Format(@"
exec sp_executesql N'Select IsNULL(Srd.CwDw, Srd.WlDw) as Jsr,
       IsNULL(Sum(Srd.JeSr),0) as JeSr
from VD_Srd as Srd Inner Join
     Bas_Emp as Emp on IsNULL(Srd.CwID, Srd.DwID) = Emp.[ID]
Inner Join [dbo].[Func_RightSrdTb](@P1) AS QxSrd On QxSrd.DepID = IsNull(Srd.DepID, ''-1'')
where Srd.Cn = 1
  and Srd.Lx <> ''注资''
  and (Srd.Rq Between @P2 and @P3)
  and IsNull(Dept,'''') like @P4
Group by IsNULL(Srd.CwDw, Srd.WlDw)
Order by IsNULL(Srd.CwDw, Srd.WlDw)
',N'@P1 int,@P2 datetime,@P3 datetime,@P4 varchar(255)',{0},'{1}','{2}','{3}'


",CommonPara.UserInfo.UserID, Expand.CSqlString(dtKS),Expand.CSqlString(dtJZ), Expand.CSqlString(cmbBM));
        }
        //初始化
        private void SRTJ_AZY_Load(object sender, EventArgs e)
        {
            //第一天
            Expand.MonthFirst(dtKS);
            loaddata();
            Expand.AttributeS(myFlexCell1);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = SelectionModeEnum.ByRow;
            // The fields jsr and jesr match the query's Jsr and JeSr aliases apart from case.
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol{Name ="业务员",Field = "jsr",Keytype = KeyType.Key},
                new FlexCol{Name ="费用金额",Field="jesr"},
            };
            myFlexCell1.CountMy(new ColCount[] { 
                                new ColCount{Meth=Met.Count,Name="jsr"},
                                new ColCount{Meth=Met.Sum,Name="jesr"}

                }, true);
        }

        //查询
        private void btnCX_Click(object sender, EventArgs e)
        {
            databin();
        }
        //excel导出
        private void button3_Click(object sender, EventArgs e)
        {
            // The form's Text is passed to the export together with the grid.
            Expand.ExportExcel(myFlexCell1, this.Text);
        }
    }
}
