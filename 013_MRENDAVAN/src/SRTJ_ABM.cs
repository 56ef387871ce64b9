/*
 * Reports income totals per department over a date range in one grid, with an option to add
 * indirect income. On load the department combo box is filled and the grid's columns and footer
 * are set up. The query button rebuilds the grid's SQL from the date pickers, the department box,
 * the current user and the check box, and the export button sends the grid to Excel under the
 * form's caption.
 */
using Common;
using CRM_Winform;
using MyExpand;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace M_RENDAVAN
{
	public partial class SRTJ_ABM : Form
	{
	 private System.ComponentModel.IContainer components; 
		public SRTJ_ABM()
		{
			this.InitializeComponent();
		}

		private void loaddata()
		{
			Expand.Bincmbbm(this.cmbBM, "Mc", "", null);
		}

		private void databin()
		{
			this.myFlexCell1.MySql = string.Format("\r\nexec sp_executesql N'declare @EmpID int\r\ndeclare @RqS DateTime\r\ndeclare @RqE DateTime\r\ndeclare @Flag bit\r\n\r\nselect @EmpID = @P1\r\nselect @RqS = @P2\r\nselect @RqE = @P3\r\nselect @Flag = @P4\r\n\r\nselect Dept.[ID] as DepID, Dept.Mc as Dept, \r\n       (Case When @Flag = 0 Then IsNULL(Srd.JeSr, 0)\r\n             When @Flag = 1 Then IsNULL(Srd.JeSr, 0) + IsNULL(Emp.Je, 0)\r\n        End) as JeSr\r\nfrom Bas_Dept as Dept\r\nInner Join [dbo].[Func_RightSrdTb](@EmpID) AS QxSrd On QxSrd.DepID = Dept.[ID]\r\nleft outer join \r\n  (Select Dept.[ID] as DepID, IsNULL(Sum(Srd.JeSr), 0) as JeSr\r\n  From Srd Inner Join   -- 修改为内连接\r\n       Bas_Dept as Dept on IsNULL(Srd.CwID, Srd.DwID) = Dept.[ID]\r\n  Where Cn = 1\r\n    and Srd.Lx <> ''注资''\r\n    and (Rq Between @RqS and @RqE)\r\n  Group by Dept.[ID]) as Srd on Dept.[ID] = Srd.DepID\r\nleft outer join \r\n  --收入(间接的)\r\n  (Select Srd.DepID, Sum(Srd.JeSr) as Je\r\n  From Srd \r\n  Where Srd.Cn = 1\r\n    and Srd.Lx <> ''注资''\r\n    and Srd.Rq Between @RqS and @RqE\r\n    and Exists (Select Emp.[ID] From Bas_Emp as Emp Where Srd.CwID = Emp.[ID])\r\n  Group By Srd.DepID\r\n  ) as Emp on Dept.[ID] = Emp.DepID\r\nwhere (Case When @Flag = 0 Then IsNULL(Srd.JeSr, 0)\r\n            When @Flag = 1 Then IsNULL(Srd.JeSr, 0) + IsNULL(Emp.Je, 0)\r\n       End) <> 0\r\n and IsNull(Mc,'''') like @P5\r\norder by Dept.Mc\r\n',N'@P1 int,@P2 datetime,@P3 datetime,@P4 bit,@P5 varchar(255)',{0},'{1}','{2}',{4},'{3}'\r\n\r\n", new object[]
			{
				CommonPara.UserInfo.UserID,
				Expand.CSqlString(this.dtKS),
				Expand.CSqlString(this.dtJZ),
				Expand.CSqlString(this.cmbBM),
				this.checkBox1.Checked ? 1 : 0
			});
		}

		private void SRTJ_ABM_Load(object sender, EventArgs e)
		{
			Expand.MonthFirst(this.dtKS);
			this.loaddata();
			Expand.AttributeS(this.myFlexCell1);
			this.myFlexCell1.Locked = true;
			this.myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
			// Field names must match the query's Dept and JeSr aliases.
			this.myFlexCell1.MyShowCol = new FlexCol[]
			{
				new FlexCol
				{
					Name = "部门",
					Field = "dept",
					Keytype = KeyType.Text
				},
				new FlexCol
				{
					Name = "收入金额",
					Field = "jesr"
				}
			};
			// Only the jesr column gets a Met.合计 footer; dept is set to Met.暂无.
			this.myFlexCell1.CountMy(new ColCount[]
			{
				new ColCount
				{
					Meth = Met.暂无,
					Name = "dept"
				},
				new ColCount
				{
					Meth = Met.合计,
					Name = "jesr"
				}
			}, true);
		}

		/// <summary>
		/// Nothing is queried on load; the grid gets its SQL only here.
		/// </summary>
		private void btnCX_Click(object sender, EventArgs e)
		{
			this.databin();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			Expand.ExportExcel(this.myFlexCell1, this.Text);
		}
	}
}
