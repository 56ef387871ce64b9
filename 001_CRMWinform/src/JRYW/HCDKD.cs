using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dapper;

namespace CRM_Winform.JRYW
{
    /// <summary>
    /// 还出单开单: 把借入的商品还给客商 (新单或修改 Bin_Tid 指定的单据)
    /// </summary>
    public class HCDKD : Form
    {
        /// <summary>
        /// 修改的还出单 (JfdT.ED), 0 为新单
        /// </summary>
        public int Bin_Tid;
        public CloseMy OnCloseMy;
        public ComboBox cmblx = new ComboBox { Location = new Point(80, 12), Width = 140, Name = "cmblx", Text = "借入还出" };
        public AutoComboBox cmbdw = new AutoComboBox { Location = new Point(300, 12), Width = 160, Name = "cmbdw" };
        public ComboBox cmbkf = new ComboBox { Location = new Point(540, 12), Width = 120, Name = "cmbkf" };
        public TextBox txtsm = new TextBox { Location = new Point(80, 44), Width = 380, Name = "txtsm" };
        public TextBox txtcp = new TextBox { Location = new Point(540, 44), Width = 120, Name = "txtcp" };
        public Button btnadd = new Button { Text = "添加商品", Location = new Point(670, 42), Name = "btnadd" };
        public Button btnsave = new Button { Text = "保 存", Location = new Point(770, 10), Name = "btnsave" };
        public Button btnclose = new Button { Text = "关 闭", Location = new Point(770, 42), Name = "btnclose" };
        public MyFlexCell myFlexCell1 = new MyFlexCell { Dock = DockStyle.Fill, Name = "myFlexCell1" };
        private string bh;

        public HCDKD()
        {
            Text = "还出单";
            Size = new Size(880, 480);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 76 };
            string[] labels = { "类型", "客商", "库房" };
            for (int i = 0; i < labels.Length; i++) top.Controls.Add(new Label { Text = labels[i], Location = new Point(20 + 240 * i, 15), AutoSize = true });
            top.Controls.Add(new Label { Text = "说明", Location = new Point(20, 47), AutoSize = true });
            top.Controls.AddRange(new Control[] { cmblx, cmbdw, cmbkf, txtsm, txtcp, btnadd, btnsave, btnclose });
            Controls.Add(myFlexCell1);
            Controls.Add(top);
            Load += HCDKD_Load;
            btnadd.Click += (s, e) => Add(txtcp.Text.Trim());
            btnsave.Click += (s, e) =>
            {
                string msg = Save();
                if (msg != null) MyMessageBox.Show(msg);
                else Close();
            };
            btnclose.Click += (s, e) => Close();
            FormClosed += (s, e) => { if (OnCloseMy != null) OnCloseMy(); };
        }

        private void HCDKD_Load(object sender, EventArgs e)
        {
            cmbdw.Wldw("客商");
            cmbkf.BinKF_fk("Mc", CommonPara.UserInfo.Store);
            if (Bin_Tid > 0)
                SQLHelp.QueryExecRow("select * from VD_JfdT where ED = " + Bin_Tid, a =>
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
            myFlexCell1.BinData(SQLHelp.Query("select B.*, CpBm.Mc as cpmc from JfdB as B left join Bas_CpBm as CpBm on CpBm.CpBH = B.CpBH where B.BH = @BH order by B.Num", new { BH = bh ?? "" }).Tables[0]);
        }

        /// <summary>
        /// 按编码添加一行商品 (数量 1, 单价为成本价)
        /// </summary>
        public void Add(string code)
        {
            DataTable cp = KFGL.CpJH(code);
            if (cp == null) return;
            DataTable dt = myFlexCell1.MyDataTable;
            DataRow r = dt.NewRow();
            r["CpBH"] = cp.Rows[0]["CpBH"];
            r["cpmc"] = cp.Rows[0]["Mc"];
            r["Num"] = dt.Rows.Count + 1;
            r["Nc"] = 1m;
            r["DjRk"] = cp.Rows[0]["DjCb"];
            dt.Rows.Add(r);
            myFlexCell1.BinData(dt);
        }

        /// <summary>
        /// 保存单据; 返回拒绝的原因, 成功时返回 null
        /// </summary>
        public string Save()
        {
            myFlexCell1.EndCurrentEdit();
            DataTable dt = myFlexCell1.MyDataTable;
            if (dt.AsEnumerable().Count(a => a.RowState != DataRowState.Deleted) == 0) return "请添加商品";
            using (IDbConnection conn = CommonPara.Conn)
            {
                object dw = conn.ExecuteScalar("select ID from Bas_JxDw where Jc = @Jc", new { Jc = cmbdw.Text.Trim() });
                if (dw == null) return "请选择客商";
                var p = new { BH = bh ?? "HC" + OperTable.GetIdentity("JfdT").ToString("000000"), Lx = cmblx.Text.Trim(), DwID = dw, Kf = cmbkf.Text.Trim(), Sm = txtsm.Text,
                    EmpID = CommonPara.UserInfo.UserID, SysEmp = CommonPara.UserInfo.Name, Rq = DateTime.Today, ED = Bin_Tid };
                conn.Execute(bh == null
                    ? "insert into JfdT (BH, Lx, Rq, DwID, Kf, EmpID, SysEmp, Sm) values (@BH, @Lx, @Rq, @DwID, @Kf, @EmpID, @SysEmp, @Sm)"
                    : "update JfdT set Lx = @Lx, DwID = @DwID, Kf = @Kf, Sm = @Sm, TP = TP + 1 where ED = @ED", p);
                bh = p.BH;
            }
            foreach (DataRow r in dt.Rows) if (r.RowState != DataRowState.Deleted) r["BH"] = bh;
            dt.UpdateData();
            return null;
        }
    }
}
