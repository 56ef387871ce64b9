using System.Windows.Forms;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 商品类别选择: 大类下的类别, 双击类别选中
    /// </summary>
    public class SPLB : Form
    {
        public delegate void Selects(string text);
        public Selects OnSelect;
        public TreeView tv = new TreeView { Dock = DockStyle.Fill, Name = "tv" };

        public SPLB()
        {
            Text = "商品类别";
            Size = new System.Drawing.Size(320, 460);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(tv);
            Load += (s, e) => tv.AddTree();
            tv.NodeMouseDoubleClick += (s, e) => Pick(e.Node);
        }

        /// <summary>
        /// 选中类别 (第三层的节点)
        /// </summary>
        public void Pick(TreeNode node)
        {
            if (node == null || node.Level < 2) return;
            if (OnSelect != null) OnSelect(node.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
