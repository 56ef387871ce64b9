/*
 * Fuzzy product search. Load and each edit of the search box call Bind, which fills the grid from
 * a stored procedure or from the exec format string in mysql. A double-click or Enter calls Pick,
 * which gives mc, cpbh and the row to OnSelects and closes with OK. Set KF, KC and mysql before
 * the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 商品模糊查找
    /// </summary>
    public partial class SPMHCZ : Form
    {
        /// <summary>
        /// 库房
        /// </summary>
        public string KF = "%";
        /// <summary>
        /// 只查有库存的商品 (进货时为 false)
        /// </summary>
        public bool KC = true;
        /// <summary>
        /// 存储过程名, 或 exec 语句格式 ({0} 用户, {1} 查找文字, {2} 库房)
        /// </summary>
        public string mysql;
        public Selects OnSelects;
        /// <summary>
        /// Setting Key rebinds at once, so set KF, KC and mysql first.
        /// </summary>
        public string Key { set { txtKey.Text = value; } }

        public SPMHCZ()
        {
            InitializeComponent();
        }

        private void SPMHCZ_Load(object sender, EventArgs e)
        {
            Bind();
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            Bind();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) Pick();
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            Pick();
        }

        /// <summary>
        /// 按查找文字取数据
        /// </summary>
        private void Bind()
        {
            string key = txtKey.Text.Trim();
            // With no mysql, KC picks Q_GetCpFm (stock only) or Q_GetCpFmJH.
            string sql = mysql ?? (KC ? "Q_GetCpFm" : "Q_GetCpFmJH");
            // A name without '{' runs as a procedure with parameters: the key ab becomes %ab%, and
            // the warehouse is KF when KC is true, otherwise %.
            if (!sql.Contains("{"))
                dgv.DataSource = SQLHelp.Query("exec " + sql + ";1 @EmpID, @Key, @Kf", new { EmpID = CommonPara.UserInfo.UserID, Key = "%" + key + "%", Kf = KC ? KF : "%" }).Tables[0];
            else
                dgv.DataSource = SQLHelp.Query(string.Format(sql, CommonPara.UserInfo.UserID, key.Replace("'", "''"), (KC ? KF : "%").Replace("'", "''"))).Tables[0];
        }

        /// <summary>
        /// 选中当前行, 以 OK 关闭
        /// </summary>
        private void Pick()
        {
            // CurrentRow is null when the grid is empty; Enter then leaves the dialog open.
            if (dgv.CurrentRow == null) return;
            DataRow row = ((DataRowView)dgv.CurrentRow.DataBoundItem).Row;
            if (OnSelects != null) OnSelects(row["mc"].CString(), row["cpbh"].CString(), row);
            this.DialogResult = DialogResult.OK;
        }
    }
}
