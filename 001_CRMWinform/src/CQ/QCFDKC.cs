/*
 * A form for entering opening stock for branch stores and branch warehouses, backed by the VA_CpFk
 * view and the Acc_CpFk and Bas_CpBm tables. Picking a warehouse in cmbkf first adds any missing
 * product rows for it, then databin builds a filtered query from the filter boxes and hands it to
 * the grid through MySql. The product filter boxes cascade: each one's dropdown list is narrowed
 * by the current text of the boxes before it. Edits in the quantity or cost-price column are
 * written straight back to the database, and the amount cell is recomputed.
 */
using CRM_Winform.Common;
using Dapper;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace CRM_Winform.CQ
{
    public partial class QCFDKC : Form
    {
        public QCFDKC()
        {
            InitializeComponent();
        }

        private void cmbsppp_DropDown(object sender, EventArgs e)
        {
            // Brands are limited to the current product-type text. A row only qualifies when its
            // TF is 1.
            Expand.Bin(cmbsppp, $@"
                    exec sp_executesql N'Select Distinct Tm as Mc
                    From VB_CpBm
                    Where LbMc like @P1
                    and TF = 1
                    Order by Tm
                    ',N'@P1 varchar(24)','{Expand.CSqlString(cmbsplx)}'
                    ", "Mc");
        }

        private void cmbspxl_DropDown(object sender, EventArgs e)
        {
            // Series lists need an exact type match, filter on brand, and leave out empty XL
            // values.
            Expand.Bin(cmbspxl, $@"exec sp_executesql N'Select Distinct XL as Mc
From VB_CpBm
Where LbMc = @P1 
  and IsNULL(Tm,'''') like @P2 and XL<>''''
  and TF = 1
Order by XL
',N'@P1 varchar(24),@P2 varchar(12)','{Expand.CSqlString(cmbsplx)}','{Expand.CSqlString(cmbsppp)}'", "Mc");
        }

        private void cmbspbm_DropDown(object sender, EventArgs e)
        {
            // Product codes are filtered on type, brand, series and model together. This makes it
            // the narrowest of the cascading lists.
            Expand.Bin(cmbspbm, $@"
exec sp_executesql N'-- 查询所有商品编码
SELECT CpBH as MC
From VB_CpBm
Where TF = 1
  and LbMc = @P1
  and IsNULL(Tm,'''') like @P2
  and IsNULL(XL,'''') like @P3
  and IsNULL(Xh,'''') like @P4
Order by CpBH
',N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16),@P4 varchar(16)','{Expand.CSqlString(cmbsplx)}','{Expand.CSqlString(cmbsppp)}','{Expand.CSqlString(cmbspxl)}','{Expand.CSqlString(cmbspxh)}'
", "Mc");
        }

        private void cmbspxh_DropDown(object sender, EventArgs e)
        {
            Expand.Bin(cmbspxh, $@"
exec sp_executesql N'Select Distinct Xh as Mc
From VB_CpBm
Where LbMc like @P1
  and IsNULL(Tm,'''') like @P2
  and IsNULL(XL,'''') like @P3
  and TF = 1
Order by Xh
',N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16)','{Expand.CSqlString(cmbsplx)}','{Expand.CSqlString(cmbsppp)}','{Expand.CSqlString(cmbspxl)}'
", "Mc");
        }

        private void cmbsplx_DropDown(object sender, EventArgs e)
        {
            // The short-code text in txtdm is compared against both the type code LbDm and the
            // type name LbMc.
            Expand.Bin(cmbsplx, $@"exec sp_executesql N'Select Distinct LbMc as Mc
From VB_CpBm
Where (LbDm like @P1 or LbMc like @P2)
  and TF = 1
Order by LbMc
',N'@P1 varchar(26),@P2 varchar(24)','{Expand.CSqlString(txtdm)}','{Expand.CSqlString(txtdm)}'", "Mc");
        }

        private void QCFDKC_Load(object sender, EventArgs e)
        {
            // The settle button's visibility is read from a per-form setting, keyed by this form's
            // full type name.
            button1.Visible = CommonPara.GetModelA(this.GetType().ToString()).A;
            Expand.AttributeS(myFlexCell1);
            // Columns have to be defined before databin assigns MySql, because the grid reads its
            // field mapping from them.
            myFlexCell1.MyShowCol = new FlexCol[] {
                new FlexCol() { Name="标识",Field="ED",Width=70,Visiable=false,Keytype=KeyType.System},
                new FlexCol() { Name="库房",Field="bm",Width=115,Lock=true},
                new FlexCol() { Name="商品编码",Field="cpbh",Width=115,Lock=true},
                new FlexCol() { Name="商品名称",Field="cpmc",Width=335,Lock=true},
                new FlexCol() { Name="单位",Field="jldw",Width=115,Lock=true},
                new FlexCol() { Name="数量",Field="n",Width=115,Length=0},
                new FlexCol() { Name="成本单价",Field="djcb",Width=115,Length=4},
                new FlexCol() { Name="成本单价",Field="jecb",Width=115,Length=4,Lock=true},
            };
            // The footer counts product codes and sums the quantity and amount fields.
            myFlexCell1.CountMy(new ColCount[] {
            new ColCount() { Meth=Met.Count,Name="cpbh"},
                new ColCount() { Meth=Met.Sum,Name="n"},
                new ColCount() { Meth=Met.Sum,Name="jecb"},
            },true);
            bincontrol();
            databin();
        }
        /// <summary>
        /// The list only holds warehouses whose Lx is one of the two branch kinds, with Jz = 0 and
        /// TF = 1.
        /// </summary>
        void bincontrol()
        {
            Expand.Bin(cmbkf, @"Select Mc
From Bas_Kf
Where (Lx = '分店' or Lx = '分库')
  and Jz = 0 and TF = 1", "Mc");
            // The count is shown next to the button, and the button is disabled when no warehouse
            // qualifies.
            labc.Text = cmbkf.Items.Count+"";
            button1.Enabled = cmbkf.Items.Count != 0;
        }
        void databin()
        {
            // When @P1 is 1 (the checkbox is ticked), zero-quantity rows are dropped. The
            // warehouse is matched on its exact text. Every other filter is wrapped in % so it
            // matches anywhere in the field, and the short-code text is tried against both Dm and
            // CpMc.
            string str = $@"exec sp_executesql N'SELECT ed, Bm, CpBH, LbMc, Tm, Xl, Xh, JlDw, N, DjCb, Dm, CpMc,JeCb
            From VA_CpFk
            Where TF = 1
            and Km = 0
            and (@P1 = 0 or N <> 0)
            and Bm like @P2
            and (IsNull(Dm,'''') like @P3 or IsNull(CpMc,'''') like @P4)
            and IsNULL(LbMc,'''') like @P5
            and IsNULL(Tm,'''') like @P6
            and IsNULL(XL,'''') like @P7
            and IsNULL(Xh,'''') like @P8
            and CpBH Like @P9
            Order by LbMc, CpMc
            ',N'@P1 int,@P2 varchar(24),@P3 varchar(80),@P4 varchar(80),@P5 varchar(24),@P6 varchar(12),@P7 varchar(16),@P8 varchar(32),@P9 varchar(20)',{(checkBox1.Checked?1:0)},'{cmbkf.Text.Replace("'", "''")}','%{Expand.CSqlString(txtdm)}%','%{Expand.CSqlString(txtdm)}%','%{Expand.CSqlString(cmbsplx)}%','%{Expand.CSqlString(cmbsppp)}%','%{Expand.CSqlString(cmbspxl)}%','%{Expand.CSqlString(cmbspxh)}%','%{Expand.CSqlString(cmbspbm)}%'";
            myFlexCell1.MySql = str;
        }



        /// <summary>
        /// Runs SP_AccOkFk for the chosen warehouse and the current user.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DynamicParameters dy = new DynamicParameters();
            dy.Add("@EmpID", CommonPara.UserInfo.UserID);
            dy.Add("@Kf", cmbkf.Text);
            MyFun.ExecPro_Cke(dy, "[SP_AccOkFk]");
            // With only one warehouse in the list, the form closes. Otherwise the list is
            // reloaded, since it only holds warehouses with Jz = 0.
            if (cmbkf.Items.Count==1)
            {
                this.Close();
            }
            else{
                bincontrol();
            }
            
        }

        private void button7_Click(object sender, EventArgs e)
        {
            databin();
        }

        private void cmbkf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Inserts an Acc_CpFk row for every active product (TF = 1, Km = 0) that has no row
            // yet for this warehouse. This gives the grid a line to edit for each product.
            SQLHelp.ExecuteSql(string.Format(@"exec sp_executesql N'Declare @Kf varchar(30)
Select @Kf = @P1
Insert Acc_CpFk(Bm, CpBH)
Select @Kf, Bas_CpBm.CpBH
From Bas_CpBm Left outer Join
     Acc_CpFk on Bas_CpBm.CpBH = Acc_CpFk.CpBH and Acc_CpFk.Bm = @Kf
Where Bas_CpBm.TF = 1
  and Bas_CpBm.Km = 0
  and Acc_CpFk.CpBH Is NULL
',N'@P1 varchar(30)','{0}'", cmbkf.Text.Replace("'", "''")));

            databin();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            databin();
        }

        private void cmbkf_DropDown(object sender, EventArgs e)
        {
            bincontrol();
        }

        private void btnLX_Click(object sender, EventArgs e)
        {
            new Common.SPLB()
            {
                OnSelect = new Common.SPLB.Selects(a => { cmbsplx.Text = a; })
            }.ShowDialog();
        }

        private void myFlexCell1_RowChange(object sender, RowCell e)
        {
            // Column 6 edits are written to the n field of the matching Acc_CpFk row, looked up by
            // warehouse and product code.
            if (e.Cell.Col == 6)
            {
                SQLHelp.QueryExecRow( $@"select * from Acc_CpFk where bm = '{Convert.ToString(e.TableRow["bm"]).Replace("'", "''")}' and cpbh = '{Convert.ToString(e.TableRow["cpbh"]).Replace("'", "''")}'",delegate (DataRow row) {  row["n"] = e.TableRow["n"] ; row.UpdateData(); });
            }
            else if (e.Cell.Col == 7)
            {
                // A cost-price edit is stored on the product itself in Bas_CpBm, not per
                // warehouse.
                SQLHelp.QueryExecRow($@"select * from Bas_CpBm where  cpbh = '{Convert.ToString(e.TableRow["cpbh"]).Replace("'", "''")}'", delegate (DataRow row2) { row2["DjCb"] = e.TableRow["DjCb"]; row2.UpdateData(); });
            }
            // Column 8 is set to column 7 × column 6, for example 12.5 × 3 = 37.5. This runs after
            // any edit, not only price or quantity edits.
            myFlexCell1.Cell(e.Cell.Row, 8).Text = (myFlexCell1.Cell(e.Cell.Row, 7).Text.CDecimal() * myFlexCell1.Cell(e.Cell.Row, 6).Text.CDecimal()).CString(2);
        }
    }
}
