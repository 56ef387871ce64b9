/*
 * Builds a per-warehouse stock movement report in a FlexCell grid: opening, receipts, issues,
 * internal in/out, transfers, loans, warranty moves and closing. On load it fills the warehouse
 * and category lists and lays out a two-row grouped header bound to result fields, with column
 * totals. The query button first asks the database whether the current user may view the chosen
 * warehouse, and only then hands the grid a stored-procedure call built from the filters. The
 * other filter combos fill when opened, each using the combos passed with it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CRM_Winform.Common;
using FlexCell;
using System.Data.SqlClient;
 
using MyExpand;
namespace M_ZCFX
{
    public partial class FKJXCTJ : Form
    { 
        public FKJXCTJ()
        {
            InitializeComponent();
        }
        private void loaddata()
        {Expand.BinKF_fk(cmbkf, "Mc", "", null);
        Expand.Bincmbspdl(cmbspdl, "Mc", "", null);
        }
        private void databin()
        {
            // Placeholders are not in argument order. The warehouse ({4}) goes in the fourth
            // string slot and the category ({3}) in the fifth. The model ({10}) precedes the code
            // ({9}). Each value is wrapped in % signs. Reordering the arguments must keep these
            // indexes in step, or filters land in the wrong parameter.
            myFlexCell1.MySql = string.Format(@"
exec Q_TjJxcFk;1 {0},'{1}','{2}','%{4}%','%{3}%','%{6}%','%{7}%','%{8}%','%{10}%','%{9}%'
", CommonPara.UserInfo.UserID, Expand.CSqlString(dtks), Expand.CSqlString(dtjs), Expand.CSqlString(cmbspdl), Expand.CSqlString(cmbkf), Expand.CSqlString(txtdm),
                  Expand.CSqlString(cmbsplx), Expand.CSqlString(cmbsppp), Expand.CSqlString(cmbspxl), Expand.CSqlString(cmbspbm), Expand.CSqlString(cmbspxh));
        }

        private void FKJXCTJ_Load(object sender, EventArgs e)
        {Expand.MonthFirst(dtks);
        loaddata();
        Expand.AttributeS(myFlexCell1);
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow; 
            // Two fixed rows form the header: row 0 carries group captions, and row 1 sits under
            // them. Column 0 plus the 20 MyShowCol entries gives the 21 columns.
            myFlexCell1.Rows = 2;
            myFlexCell1.FixedRows = 2;
            myFlexCell1.Cols = 21; 
                // Columns 0–2 merge down both header rows. Groups that carry both quantity and
                // amount merge across their pair (3–4, 5–6, 7–8, 9–10, 11–12, 19–20), so "期初"
                // spans nqc and jeqc. Columns 13–18 hold a quantity only and stay single.
                myFlexCell1.Range(0, 0, 1, 0).Merge();
                myFlexCell1.Range(0, 1, 1, 1).Merge();
                myFlexCell1.Range(0, 2, 1, 2).Merge();
                myFlexCell1.Range(0, 3, 0, 4).Merge();
                myFlexCell1.Range(0, 5, 0, 6).Merge();
                myFlexCell1.Range(0, 7, 0, 8).Merge();
                myFlexCell1.Range(0, 9, 0, 10).Merge();
                myFlexCell1.Range(0, 11, 0, 12).Merge();
                myFlexCell1.Range(0, 19, 0, 20).Merge();
                myFlexCell1.Cell(0, 1).Text = "商品编号";
                myFlexCell1.Cell(0, 2).Text = "商品名称";
                myFlexCell1.Cell(0, 3).Text = "期初";
                myFlexCell1.Cell(0, 5).Text = "本期入库";
                myFlexCell1.Cell(0, 7).Text = "本期出库";
                myFlexCell1.Cell(0, 9).Text = "内部入库";
                myFlexCell1.Cell(0, 11).Text = "内部出库";
                myFlexCell1.Cell(0, 13).Text = "调入";
                myFlexCell1.Cell(0, 14).Text = "调出";
                myFlexCell1.Cell(0, 15).Text = "借出";
                myFlexCell1.Cell(0, 16).Text = "还回";
                myFlexCell1.Cell(0, 17).Text = "保修出库";
                myFlexCell1.Cell(0, 18).Text = "保修还回";
                myFlexCell1.Cell(0, 19).Text = "期末"; 
            myFlexCell1.Locked = true;
            // Entries map to grid columns 1–20 in order, so the third entry (nqc) lands in column
            // 3 under "期初". Inserting or removing one shifts every later column away from its
            // header group.
            myFlexCell1.MyShowCol = new FlexCol[]{
             new FlexCol( ) { Name="商品编号",Field="cpbh",Keytype=KeyType.SpAll},
                new FlexCol() { Name="商品名称",Field="cpmc"},
                new FlexCol() { Name="数量",Field="nqc",Length=0},
                new FlexCol() { Name="金额",Field="jeqc"},
                new FlexCol() { Name="数量",Field="nr",Length=0},
                new FlexCol() { Name="金额",Field="jerk"},
                new FlexCol() { Name="数量",Field="nc",Length=0},
                new FlexCol() { Name="金额",Field="jeck"},
                new FlexCol() { Name="数量",Field="nnbr",Length=0},
                new FlexCol() { Name="金额",Field="jenbr"},
                new FlexCol() { Name="数量",Field="nnbc",Length=0},
                new FlexCol() { Name="金额",Field="jenbc"},
                new FlexCol() {Name ="数量",Field="ndr", Length=0},
                new FlexCol(){Name="数量",Field="ndc",Length=0},
                new FlexCol(){Name="数量",Field="njc",Length=0},
                new FlexCol(){Name="数量",Field="njr",Length=0},
                new FlexCol(){Name="数量",Field="nbx",Length=0},
                new FlexCol(){Name="数量",Field="nbb",Length=0},
                new FlexCol() { Name="数量",Field="nqm",Length=0},
                new FlexCol() { Name="金额",Field="jeqm"}
            }; 
            //统计数据
            //开始统计,参数: 控件,统计列和方式
            myFlexCell1.CountMy(
                new ColCount[]{new ColCount(){ Meth=Met.recount,Name="cpbh"},
                new ColCount() { Meth=Met.total, Name="mc"}
                ,                 
                new ColCount() {Meth=Met.sum,Name="nqc"},
                new ColCount() {Meth=Met.sum,Name="jeqc"},
                new ColCount() {Meth=Met.sum,Name="nr"},
                new ColCount() {Meth=Met.sum,Name="jerk"},
                new ColCount() {Meth=Met.sum,Name="nc"},
                new ColCount() {Meth=Met.sum,Name="jeck"},
                new ColCount() {Meth=Met.sum,Name="nnbr"},
                new ColCount(){Meth=Met.sum,Name="jetj"},
                new ColCount(){Meth=Met.sum,Name="jenbr"},
                new ColCount(){Meth=Met.sum,Name="jenbc"},
                new ColCount(){Meth=Met.sum,Name="ndr"},
                new ColCount(){Meth=Met.sum,Name="ndc"},
                new ColCount(){Meth=Met.sum,Name="njc"},
                new ColCount(){Meth=Met.sum,Name="njr"},
                new ColCount(){Meth=Met.sum,Name="nbx"},
                new ColCount(){Meth=Met.sum,Name="nbb"},
                new ColCount() {Meth=Met.sum,Name="nqm"},
                new ColCount() {Meth=Met.sum,Name="jeqm"}}, true);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Expand.ClearText(panel4);
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // The callback is attached before ShowDialog so that a selection made inside the modal
            // dialog writes straight into the type combo.
            SPLB sb = new SPLB();
            sb.OnSelect = value => {
                cmbsplx.Text = value;
            };
            sb.ShowDialog();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // If the chosen warehouse equals Sys.Jc, rights come from Bas_Emp by employee name;
            // otherwise they come from VS_RightFd by warehouse and employee. Values enter as
            // @P1/@P2, but they are first spliced into the outer literal. For that reason quotes
            // in the user name are doubled, and a null name becomes an empty string. Any returned
            // row counts as permission.
            if (SQLHelp.Count(string.Format(@"
            exec sp_executesql N'-- 查询授权库房 (指定操作员)
Declare @EmpMc varchar(10)
Declare @KfMc varchar(30)

Select @EmpMc = @P1
Select @KfMc = @P2

If (Select Jc From Sys) = @KfMc
Begin -- 总店
  Select Kf as FlagOk
  From Bas_Emp
  Where Bas_Emp.Mc = @EmpMc

End Else Begin -- 分店库房

  Select Kf as FlagOk
  From VS_RightFd
  Where [Bm] = @KfMc
    and EmpMc = @EmpMc
End
',N'@P1 varchar(10),@P2 varchar(30)','{0}','{1}'
", (CommonPara.UserInfo.Name ?? "").Replace("'", "''"), Expand.CSqlString(cmbkf))) > 0)
                databin();
            else
                MyMessageBox.Show("您没有库房【" + cmbkf.Text.Trim() + "】的查询权限");
        }

        /// <summary>
        /// Each list is bound when its dropdown opens, using the current text of the combos passed
        /// in, so it follows whatever upstream filters are set at that moment.
        /// </summary>
        private void cmbsppp_DropDown(object sender, EventArgs e)
        {Expand.Bincmbsppp(cmbsppp, cmbsplx);
        }

        private void cmbspxl_DropDown(object sender, EventArgs e)
        {Expand.Bincmbspxl(cmbspxl, cmbsplx, cmbsppp);
        }

        private void cmbspbm_DropDown(object sender, EventArgs e)
        {Expand.Bincmbspbm(cmbspbm, cmbsplx, cmbsppp, cmbspxl, cmbspxh);
        }

        private void cmbspxh_DropDown(object sender, EventArgs e)
        {Expand.Bincmbspxh(cmbspxh, cmbsplx, cmbsppp, cmbspxl);
        }

        private void cmbsplx_DropDown(object sender, EventArgs e)
        {Expand.Bincmbsplx(cmbsplx, txtdm);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The window title is passed along with the grid for the export.
            Expand.ExportExcel(myFlexCell1, this.Text);
        }

         
    }
}
