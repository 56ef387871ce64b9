/*
 * Product picker. Load and each edit of the search box call Bind, which queries through
 * Oper().XZSP2 with the trimmed text. A double-click on a data row, or Enter, calls Pick. Pick
 * passes Mc, CpBH and the row to OnSelects and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Look.Other;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 选择商品 (有库存的商品, 按编码或代码查找)
    /// </summary>
    public partial class XZSP2 : Form
    {
        public bool ALL;
        /// <summary>
        /// 只选一个
        /// </summary>
        public bool Sin;
        public Selects OnSelects;

        public XZSP2()
        {
            InitializeComponent();
        }

        private void XZSP2_Load(object sender, EventArgs e)
        {
            Bind();
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            Bind();
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so it is skipped.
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
            // Only the search text varies; the other five arguments are always empty strings here.
            dgv.DataSource = SQLHelp.Query(new Oper().XZSP2(txtKey.Text.Trim(), "", "", "", "", "")).Tables[0];
        }

        /// <summary>
        /// 选中当前行, 以 OK 关闭
        /// </summary>
        private void Pick()
        {
            // With no rows CurrentRow is null, so Enter on an empty result keeps the dialog open.
            if (dgv.CurrentRow == null) return;
            DataRow row = ((DataRowView)dgv.CurrentRow.DataBoundItem).Row;
            // When OnSelects is unset the dialog still closes with OK; the caller must then read
            // nothing from it.
            if (OnSelects != null) OnSelects(row["Mc"].CString(), row["CpBH"].CString(), row);
            this.DialogResult = DialogResult.OK;
        }
    }
}
