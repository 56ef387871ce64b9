using System.Windows.Forms;

namespace CRM_Winform
{
    /// <summary>
    /// 选择窗体: AutoComboBox / AutoText 找不到唯一结果时打开
    /// </summary>
    public interface SelectItem
    {
        /// <summary>
        /// 已输入的查找文字
        /// </summary>
        string DM { set; }
        /// <summary>
        /// 类型
        /// </summary>
        string LX { set; }
        Selects OnSelect { set; }
        DialogResult ShowDialog();
    }
}
