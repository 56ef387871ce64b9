/*
 * Loads the opening-balance flags and dates from the single Sys row, shows them in disabled
 * panels, and lists active branch stores and sub-warehouses in the grid. The finish button is
 * enabled only when every step is done, and it opens JSCQ with the Sys end date.
 */
using CRM_Winform.CQ.Sub;
using FlexCell;
using System;
using System.Data;
using System.Windows.Forms;

namespace CRM_Winform.CQ
{
	public partial class JSQCYW : Form
	{
		DataTable cur;

		public JSQCYW()
		{
			InitializeComponent();
		}

		private void JSQCYW_Load(object sender, EventArgs e)
		{
			Expand.AttributeS(myFlexCell1);
			myFlexCell1.MyShowCol = new FlexCol[]
			{
				new FlexCol{ Name = "库房", Field = "mc", Width = 180, WidthBol = false, AutoWidth = false, Keytype= KeyType.Key},
				new FlexCol{ Name = "类型", Field = "lx", Width = 50, WidthBol = false, AutoWidth = false },
				new FlexCol{ Name = " 建账 ", Field = "jz", Width = 50, CellType = CellTypeEnum.CheckBox, WidthBol = false, AutoWidth = false },
			};
			myFlexCell1.MySql = @"
Select *
From Bas_Kf
Where TF = 1 
  and (IsNULL(Lx,'') = '分店' or IsNULL(Lx,'') = '分库') 
Order by Mc";

			// Only the first row is read, so an empty Sys table throws at the Rows[0] access
			// below.
			cur = SQLHelp.Query(@"Select qcacc,QcKc, QcFk, QcJc, QcFx, QcCb, QcYs, QcYf, QcWl, QcZj,
  RqKc, RqJc, RqFx, RqCb, RqYs, RqYf, RqWl, RqZj, RqE
From Sys").Tables[0];

			// Nys and Nyf count active units (TF = 1) whose receivable or payable opening flag is
			// still 0.
			var cur1 = SQLHelp.Query(@"Select (Select Count(*) From Bas_JxDw Where TF = 1 and QcYs = 0) as Nys
     , (Select Count(*) From Bas_JxDw Where TF = 1 and QcYf = 0) as Nyf").Tables[0];
			var row = cur.Rows[0];

			// Disabling both panels makes the checkboxes and dates display-only.
			panel2.Enabled = panel3.Enabled = false;
			DataBin.BinTableText(panel4, cur);
			DataBin.BinTableText(panel5, cur);
			DataBin.BinTableText(panel6, cur);
			DataBin.BinTableText(panel5, cur1);
			DataBin.BinTableText(panel3, cur);
			// For example, one unit with QcYf = 0 gives Nyf = 1, which keeps the button disabled.
			// A qcacc value of true also keeps it disabled.
			button1.Enabled =
			Expand.CBool(cur.Rows[0]["QcKc"]) &&
			Expand.CBool(cur.Rows[0]["QcJc"]) &&
			Expand.CBool(cur.Rows[0]["QcCb"]) &&
			Expand.CBool(cur.Rows[0]["QcYs"]) &&
			Expand.CBool(cur.Rows[0]["QcYf"]) &&
			Expand.CBool(cur.Rows[0]["QcZj"]) &&
			Expand.CBool(cur.Rows[0]["qcfk"]) &&
			Expand.CInt(cur1.Rows[0]["Nyf"]) == 0 &&
			Expand.CInt(cur1.Rows[0]["Nys"]) == 0 &&
			!Expand.CBool(cur.Rows[0]["qcacc"]);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The rqe column from the Sys row is passed to the dialog as its date.
			new JSCQ() { date = Convert.ToDateTime(cur.Rows[0]["rqe"]) }.ShowDialog();
		}
	}
}
