/*
 * Edits one JfdT header and its JfdB lines. Load fills the pickers and, when Bin_Tid is positive,
 * reads the header into the fields and sets bh. It then binds the lines found by bh. btnadd_Click
 * appends rows to the grid's table. btnsave_Click first inserts or updates the header, then stamps
 * bh on every row and writes the rows. Closing the form in any way calls OnCloseMy.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.JRYW
{
    /// <summary>
    /// 还出单开单: 把借入的商品还给客商 (新单或修改 Bin_Tid 指定的单据)
    /// </summary>
    public partial class HCDKD : Form
    {
        /// <summary>
        /// 修改的还出单 (JfdT.ED), 0 为新单
        /// </summary>
        public int Bin_Tid;
        /// <summary>
        /// Called from HCDKD_FormClosed, both after a save and after a cancel.
        /// </summary>
        public CloseMy OnCloseMy;
        /// <summary>
        /// Stays null until a header is read or saved. While it is null, saving inserts a new
        /// header instead of updating one.
        /// </summary>
        private string bh;

        public HCDKD()
        {
            InitializeComponent();
        }

        private void HCDKD_Load(object sender, EventArgs e)
        {
            cmbdw.Wldw("客商");
            cmbkf.BinKF_fk("Mc", CommonPara.UserInfo.Store);
            // bh is set only inside the row callback. If it stays null, the form behaves as a new
            // document even when Bin_Tid is set.
            if (Bin_Tid > 0)
                SQLHelp.QueryExecRow("select * from VD_JfdT where ED = @ED", new { ED = Bin_Tid }, a =>
                {
                    bh = a["BH"].CString();
                    cmblx.Text = a["Lx"].CString();
                    cmbdw.Text = a["WlDw"].CString();
                    cmbkf.Text = a["Kf"].CString();
                    txtsm.Text = a["Sm"].CString();
                });
            myFlexCell1.SelectionMode = FlexCell.SelectionModeEnum.ByRow;
            myFlexCell1.AutoUpdate = false;
            myFlexCell1.MyShowCol = new FlexCol[]{
                new FlexCol{Name = "商品编码",Field = "CpBH",Keytype = KeyType.Main,Lock = true},
                new FlexCol{Name = "商品名称",Field = "cpmc",Width = 160,Lock = true},
                new FlexCol{Name = "数量",Field = "Nc"},
                new FlexCol{Name = "单价",Field = "DjRk"},
                new FlexCol{Name = "说明",Field = "Sm"},
            };
            // For a new document, BH = "" is queried, which still yields a table with the JfdB
            // columns plus cpmc. btnadd_Click depends on those columns to fill new rows.
            myFlexCell1.BinData(SQLHelp.Query("select B.*, CpBm.Mc as cpmc from JfdB as B left join Bas_CpBm as CpBm on CpBm.CpBH = B.CpBH where B.BH = @BH order by B.Num", new { BH = bh ?? "" }).Tables[0]);
        }

        /// <summary>
        /// 按编码添加一行商品 (数量 1, 单价为成本价)
        /// </summary>
        private void btnadd_Click(object sender, EventArgs e)
        {
            // A null result adds nothing. Otherwise only the first row returned is used.
            DataTable cp = KFGL.CpJH(txtcp.Text.Trim());
            if (cp == null) return;
            DataTable dt = myFlexCell1.MyDataTable;
            DataRow r = dt.NewRow();
            r["CpBH"] = cp.Rows[0]["CpBH"];
            r["cpmc"] = cp.Rows[0]["Mc"];
            // dt.Rows.Count also counts rows marked deleted, so with three rows present the new
            // row gets Num 4.
            r["Num"] = dt.Rows.Count + 1;
            r["Nc"] = 1m;
            r["DjRk"] = cp.Rows[0]["DjCb"];
            dt.Rows.Add(r);
            // The table is bound again so the grid shows the appended row.
            myFlexCell1.BinData(dt);
        }

        /// <summary>
        /// 保存单据后关闭
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its value is counted and saved.
            myFlexCell1.EndCurrentEdit();
            DataTable dt = myFlexCell1.MyDataTable;
            // Rows marked deleted are skipped, so a grid whose lines were all deleted is treated
            // as empty.
            if (dt.AsEnumerable().Count(a => a.RowState != DataRowState.Deleted) == 0)
            {
                MyMessageBox.Show("请添加商品");
                return;
            }
            using (IDbConnection conn = CommonPara.Conn)
            {
                // The unit is matched by the exact typed Jc. A null result means no match, and
                // nothing is written.
                object dw = conn.ExecuteScalar("select ID from Bas_JxDw where Jc = @Jc", new { Jc = cmbdw.Text.Trim() });
                if (dw == null)
                {
                    MyMessageBox.Show("请选择客商");
                    return;
                }
                // Because ?? skips its right side when bh is set, GetIdentity is called only for a
                // new document. For example, 42 gives HC000042.
                var p = new { BH = bh ?? "HC" + OperTable.GetIdentity("JfdT").ToString("000000"), Lx = cmblx.Text.Trim(), DwID = dw, Kf = cmbkf.Text.Trim(), Sm = txtsm.Text,
                    EmpID = CommonPara.UserInfo.UserID, SysEmp = CommonPara.UserInfo.Name, Rq = DateTime.Today, ED = Bin_Tid };
                // The update finds the header by ED = Bin_Tid and increments TP. It leaves Rq,
                // EmpID and SysEmp as they were.
                conn.Execute(bh == null
                    ? "insert into JfdT (BH, Lx, Rq, DwID, Kf, EmpID, SysEmp, Sm) values (@BH, @Lx, @Rq, @DwID, @Kf, @EmpID, @SysEmp, @Sm)"
                    : "update JfdT set Lx = @Lx, DwID = @DwID, Kf = @Kf, Sm = @Sm, TP = TP + 1 where ED = @ED", p);
                // bh is set here so the row loop below can stamp the new number onto every line.
                bh = p.BH;
            }
            // Deleted rows are skipped because ADO.NET throws when a field of a deleted row is
            // written.
            foreach (DataRow r in dt.Rows) if (r.RowState != DataRowState.Deleted) r["BH"] = bh;
            // The lines are written only after the header, so they carry its BH. Close then raises
            // FormClosed.
            dt.UpdateData();
            this.Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs for a save and for a cancel alike, so OnCloseMy must tolerate no change having been
        /// made.
        /// </summary>
        private void HCDKD_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (OnCloseMy != null) OnCloseMy();
        }
    }
}
