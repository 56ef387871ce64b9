/*
 * Category picker. Load fills the tree through AddTree. Double-clicking a node passes its text to
 * OnSelect and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 商品类别选择: 大类下的类别, 双击类别选中
    /// </summary>
    public partial class SPLB : Form
    {
        public delegate void Selects(string text);
        public Selects OnSelect;

        public SPLB()
        {
            InitializeComponent();
        }

        private void SPLB_Load(object sender, EventArgs e)
        {
            tv.AddTree();
        }

        /// <summary>
        /// 选中类别 (第三层的节点)
        /// </summary>
        private void tv_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Level starts at 0 for roots, so roots and their children are skipped; only nodes at
            // the third level or deeper are picked.
            if (e.Node == null || e.Node.Level < 2) return;
            if (OnSelect != null) OnSelect(e.Node.Text);
            this.DialogResult = DialogResult.OK;
        }
    }
}
