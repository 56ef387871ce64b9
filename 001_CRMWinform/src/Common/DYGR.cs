/*
 * Person picker over a searchable grid. Load and each edit of the search box call Bind, which
 * fills the grid from the query that Oper().DYGR builds from the trimmed text. A double-click on a
 * data row, or Enter, calls Pick. Pick hands the row's mc, its ID and the whole row to OnSelect,
 * then closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Look.Other;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 个人选择 (Bas_WlGr)
    /// </summary>
    public partial class DYGR : Form, SelectItem
    {
        public Selects OnSelect { get; set; }
        /// <summary>
        /// Setting DM writes the search box, which fires TextChanged and rebinds at once.
        /// </summary>
        public string DM { set { txtKey.Text = value; } }
        /// <summary>
        /// LX is accepted for SelectItem and ignored.
        /// </summary>
        public string LX { set { } }

        public DYGR()
        {
            InitializeComponent();
        }

        private void DYGR_Load(object sender, EventArgs e)
        {
            Bind();
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            Bind();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header row, so header double-clicks do nothing.
            if (e.RowIndex >= 0) Pick();
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Marking Enter handled keeps the grid from also acting on the key.
            e.Handled = true;
            Pick();
        }

        /// <summary>
        /// 按查找文字取数据
        /// </summary>
        private void Bind()
        {
            dgv.DataSource = SQLHelp.Query(new Oper().DYGR(txtKey.Text.Trim())).Tables[0];
        }

        /// <summary>
        /// 选中当前行, 以 OK 关闭
        /// </summary>
        private void Pick()
        {
            if (dgv.CurrentRow == null) return;
            // The grid is bound to a DataTable, so each bound item is a DataRowView; the query
            // must return mc and ID columns.
            DataRow row = ((DataRowView)dgv.CurrentRow.DataBoundItem).Row;
            if (OnSelect != null) OnSelect(row["mc"].CString(), row["ID"].CString(), row);
            this.DialogResult = DialogResult.OK;
        }
    }
}
