/*
 * Loads a report template into a GridppReport designer when the form opens and writes it back to
 * the same path when the form closes. FileName1 must be set before the form is shown, because Load
 * reads it to build both the title and the file path.
 */
using System;
using System.Windows.Forms;
using grproLib;

namespace CRM_Winform.Ides
{
    /// <summary>
    /// 报表模板设计: 在设计器中打开 rep 目录下的模板 (FileName1), 关闭时保存
    /// </summary>
    public partial class Xsd : Form
    {
        /// <summary>
        /// 模板文件名
        /// </summary>
        public string FileName1;
        private GridppReport report;

        public Xsd()
        {
            InitializeComponent();
        }

        private void Xsd_Load(object sender, EventArgs e)
        {
            this.Text = "报表设计 - " + FileName1;
            report = new GridppReport();
            report.LoadFromFile(MyFun.RepPath(FileName1));
            designer1.Report = report;
        }

        private void Xsd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Post is called before SaveToFile so that edits still held in the designer reach the
            // report object that gets saved.
            designer1.Post();
            report.SaveToFile(MyFun.RepPath(FileName1));
        }
    }
}
