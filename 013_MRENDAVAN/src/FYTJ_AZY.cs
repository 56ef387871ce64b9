/*
 * Totals expenses per person, naming each row by CwDw when it is set and by WlDw otherwise, over a
 * date range and department pattern chosen on the form. The load handler sets the start date,
 * fills cmbBM, and configures the grid's columns and footer counts. The query button then calls
 * databin to rebuild the query, and the export button sends the grid to Excel.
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
    public partial class FYTJ_AZY : Form
    {
        public FYTJ_AZY()
        {
            InitializeComponent();
        }

        private void loaddata()
        {
            Expand.Bincmbbm(cmbBM, "Mc", "", null);
        }
        private void databin()
        {
            // Only rows whose IsNULL(CwID, DwID) matches a Bas_Emp ID are counted. Rows are
            // grouped and sorted by the matching IsNULL(CwDw, WlDw) name. The IsNULL around the
            // sum yields 0 when every JeFy in a group is null. The rights, date and Dept filters
            // work as in the FYTJ_AMC queries.
            myFlexCell1.MySql = string.Format(@"
exec sp_executesql N'Select IsNULL(Fyd.CwDw, Fyd.WlDw) as Jsr,
       IsNULL(Sum(Fyd.JeFy),0) as JeFy
From VD_Fyd as Fyd Inner Join
     Bas_Emp as Emp on IsNULL(Fyd.CwID, Fyd.DwID) = Emp.[ID]
Inner Join [dbo].[Func_RightFydTb](@P1) AS QxFyd On QxFyd.DepID = IsNull(Fyd.DepID, ''-1'')
Where Fyd.Cn = 1
  and Fyd.Lx <> ''分红''
  and (Fyd.Rq Between @P2 and @P3)
  and IsNull(Dept,'''') like @P4
Group by IsNULL(Fyd.CwDw, Fyd.WlDw)
Order by IsNULL(Fyd.CwDw, Fyd.WlDw)
',N'@P1 int,@P2 datetime,@P3 datetime,@P4 varchar(255)',{0},'{1}','{2}','{3}'


", CommonPara.UserInfo.UserID, Expand.CSqlString(dtKS), Expand.CSqlString(dtJZ), Expand.CSqlString(cmbBM));
        }
        private void FYTJ_AZY_Load(object sender, EventArgs e)
        {
            Expand.MonthFirst(dtKS);
            loaddata();
            Expand.AttributeS(myFlexCell1);
            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.MyShowCol = new[]
            {
                new FlexCol
                {
                    Name = "业务员",
                    Field = "jsr",
                    Keytype = KeyType.Won,
                },
                new FlexCol
                {
                    Name = "收入金额",
                    Field = "jefy",
                },
            };
            myFlexCell1.CountMy(new[]
            {
                new ColCount
                {
                    Meth = Met.avg,
                    Name = "jsr",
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
