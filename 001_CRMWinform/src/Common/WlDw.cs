/*
 * Trading-partner picker. Load and each edit of the search box call Bind, which fills the grid
 * from the query that Oper().KS builds for the current user, the type in lx and the trimmed text.
 * A double-click on a data row, or Enter, calls Pick. Pick gives jc, ID and the row to OnSelect
 * and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Look.Other;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 往来单位选择
    /// </summary>
    public partial class WlDw : Form, SelectItem
    {
        /// <summary>
        /// 类型: 客户 / 客商 / 往来
        /// </summary>
        public string lx = "客商";
        public Selects OnSelect { get; set; }
        public string DM { set { txtKey.Text = value; } }
        /// <summary>
        /// Set LX before DM, because setting DM rebinds with whatever lx holds at that moment.
        /// </summary>
        public string LX { set { lx = value; } }

        public WlDw()
        {
            InitializeComponent();
        }

        private void WlDw_Load(object sender, EventArgs e)
        {
            Bind();
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            Bind();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks have RowIndex -1 and are skipped.
            if (e.RowIndex >= 0) Pick();
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Enter is consumed here so it selects the row instead of reaching the grid.
            e.Handled = true;
            Pick();
        }

        /// <summary>
        /// 按查找文字取数据
        /// </summary>
        private void Bind()
        {
            dgv.DataSource = SQLHelp.Query(new Oper().KS(CommonPara.UserInfo.UserID, lx, txtKey.Text.Trim())).Tables[0];
        }

        /// <summary>
        /// 选中当前行, 以 OK 关闭
        /// </summary>
        private void Pick()
        {
            if (dgv.CurrentRow == null) return;
            // Bound items are DataRowViews of the DataTable; the query must return jc and ID.
            DataRow row = ((DataRowView)dgv.CurrentRow.DataBoundItem).Row;
            if (OnSelect != null) OnSelect(row["jc"].CString(), row["ID"].CString(), row);
            this.DialogResult = DialogResult.OK;
        }
    }
}
