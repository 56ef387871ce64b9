using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CRM_Winform.Ides
{
    /// <summary>
    /// 报表模板设计: 打开 rep 目录下的模板 (FileName1)
    /// </summary>
    public class Xsd : Form
    {
        /// <summary>
        /// 模板文件名
        /// </summary>
        public string FileName1;
        public Label labFile = new Label { Dock = DockStyle.Fill, Name = "labFile", TextAlign = ContentAlignment.MiddleCenter };

        public Xsd()
        {
            Size = new Size(600, 200);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(labFile);
            Load += (s, e) =>
            {
                string path = MyFun.RepPath(FileName1);
                Text = "报表设计 - " + FileName1;
                labFile.Text = "模板: " + path + (File.Exists(path) ? "" : "\r\n(模板不存在, 保存后新建)");
            };
        }
    }
}
