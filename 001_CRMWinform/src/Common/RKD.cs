/*
 * Displays one stock-receipt record read-only. On load it sets up two locked, row-select grids,
 * then either hands the form to the MyDataOnload callback or calls databin. databin fills the
 * header panel from a stored procedure and points the main grid at the lines for dataID. databin2
 * points the second grid at the detail rows matching the selected main-grid line, and its second
 * callback clears that grid. Refresh repeats the same load choice, and the print buttons print the
 * report for dataID.
 */
using System;
using System.Linq;
using CRM_Winform.Tool;
using CRM_Winform.Common;
using System.Data;
using CRM_Winform.Ides;
using System.Windows.Forms;

namespace CRM_Winform.Common
{
    public partial class RKD : Form
    {
        /// <summary>
        /// When set, this callback replaces databin both on load and on refresh, and receives this
        /// form so it can fill the controls itself.
        /// </summary>
        public DataOnload MyDataOnload;
        public bool EnableControl;
        /// <summary>
        /// Record number used in every query and in report lookup; it is escaped with SqlText
        /// before being placed in SQL text.
        /// </summary>
        public string dataID { get; set; }

        public RKD()
        {
            InitializeComponent();
        }

        private void JHD_Load(object sender, EventArgs e)
        {
            Expand.AttributeS(myFlexCell1);
            Expand.AttributeS(myFlexCell2);

            myFlexCell1.Locked = true;
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;

            myFlexCell2.Locked = true;
            myFlexCell2.SelectionMode = FlexCell.SelectionModeEnum.ByRow;

            myFlexCell1.MyShowCol = new FlexCol[] 
            {
                new FlexCol() { Name = "商品编码", Field = "cpbh", Width = 80, Keytype = KeyType.调用商品简码 },
                new FlexCol() { Name = "商品名称", Field = "cpmc", Width = 250 }, 
                new FlexCol() { Name = "单位", Field = "jldw", Width = 70},
                new FlexCol() { Name = "入库数", Field = "nr", Width = 85,Length = 0},
                new FlexCol() { Name = "进货价", Field = "djrk" , Width = 110},
                new FlexCol() { Name = "入库金额", Field = "jerk", Width = 110 },
                new FlexCol() { Name = "预计成本", Field = "djcb", Width = 110 },
                new FlexCol() { Name = "实际成本", Field = "djcp", Width = 110 }
            };

            // The names here are the Field values declared above: cpbh rows are merged and nr,
            // jerk, djcb and djcp are totalled.
            myFlexCell1.CountMy(new ColCount[] 
            { 
                new ColCount() { Meth = Met.合并行_同栏内容相同, Name = "cpbh" },
                new ColCount() { Meth = Met.合计, Name = "nr" },
                new ColCount() { Meth = Met.合计, Name = "jerk" },
                new ColCount() { Meth = Met.合计, Name = "djcb" },
                new ColCount() { Meth = Met.合计, Name = "djcp" },
            }, true);

            myFlexCell2.MyShowCol = new FlexCol[] 
            {
                new FlexCol() { Name = "系列号", Field = "ph", Width = 95},
                new FlexCol() { Name = "数量", Field = "num", Width = 60,Length = 0}
            };

            if (MyDataOnload != null) MyDataOnload(this);
            else databin();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a T-SQL string literal, e.g. O'Neil
        /// becomes O''Neil; a null value gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void databin()
        {
            // Passes the current user id and the record number to the procedure; the returned row
            // is handed to DataBin.BinTableText along with pbody1.
            SQLHelp.QueryExecRow(string.Format(@"
            exec Q_RkdCx;1 {0},'{1}'
            ", CommonPara.UserInfo.UserID, SqlText(dataID)), row =>
            {
                DataBin.BinTableText(pbody1, row);
            });

            // The value is bound to @P1 as varchar(10), so SQL Server cuts anything longer to its
            // first 10 characters.
            myFlexCell1.MySql = string.Format(@"exec sp_executesql N'Select *
From VD_RkdB
Where BH = @P1
Order by Num, ED
',N'@P1 varchar(10)','{0}'", SqlText(dataID));
        }

        private void databin2()
        {
            myFlexCell1.GetSelectionExec(delegate(DataRow row)
            {
                // Keys the detail query on both the line's bh and cpbh, since one record can hold
                // several products.
                myFlexCell2.MySql = string.Format(@"exec sp_executesql N'Select RkdD.*
from RkdD
Where RkdD.BH = @P1
  and RkdD.CpBH = @P2
',N'@P1 varchar(10),@P2 varchar(16)','{0}','{1}'", SqlText(row["bh"]), SqlText(row["cpbh"]));

            }, delegate { myFlexCell2.Clear(); });
        }

        private void Enaablec()
        {
            pbody1.Enabled = false;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {
            // There is nothing to open when the linked order number is blank.
            if (txtddbh.Text.CString(2) == "" || txtddbh.Text.CString(2) == string.Empty)
            {
                return;
            }
            new JHD() { DataID = txtddbh.Text.CString(2) } .ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btncwl_Click(object sender, EventArgs e)
        {
            // The three print buttons all print the same 入库单 report for dataID.
            PrintRep.Print(RepAll.GetRep("入库单", this.dataID));
        }

        private void btnswl_Click(object sender, EventArgs e)
        {
            PrintRep.Print(RepAll.GetRep("入库单", this.dataID));
        }

        private void btnkcl_Click(object sender, EventArgs e)
        {
            PrintRep.Print(RepAll.GetRep("入库单", this.dataID));
        }

        private void button13_Click(object sender, EventArgs e)
        {
            new Xsd() { FileName1 = "diaoHRKD.grf" }.ShowDialog();
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // Uses the same branch as the load handler, so a custom loader is honoured on refresh
            // too.
            if (MyDataOnload != null) MyDataOnload(this);
            else databin();
        }

    }
}
