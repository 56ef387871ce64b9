using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 选择窗体的公共部分: 查找框, 列表, 双击或回车选中一行, 以 OK 关闭
    /// </summary>
    public class PickForm : Form
    {
        protected TextBox txtKey = new TextBox { Dock = DockStyle.Top, Name = "txtKey" };
        protected DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill, Name = "dgv", ReadOnly = true, AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        /// <summary>
        /// 选中后回传的显示列与代码列
        /// </summary>
        protected string TextCol, KeyCol;

        public PickForm()
        {
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(dgv);
            Controls.Add(txtKey);
            txtKey.TextChanged += (s, e) => Bind();
            dgv.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            dgv.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Pick(); } };
            Load += (s, e) => Bind();
        }

        /// <summary>
        /// 按查找文字取数据
        /// </summary>
        protected virtual DataTable GetData(string key) { return null; }

        protected virtual void OnPicked(DataRow row) { }

        public void Bind()
        {
            dgv.DataSource = GetData(txtKey.Text.Trim());
        }

        public void Pick()
        {
            if (dgv.CurrentRow == null) return;
            DataRow row = ((DataRowView)dgv.CurrentRow.DataBoundItem).Row;
            OnPicked(row);
            DialogResult = DialogResult.OK;
        }
    }
}
