// Stand-in for the Grid++Report designer control (the COM report designer that can't be had here): it shows
// the text of the report's template for editing, and Post puts the edited text back into the report.
using System.Windows.Forms;

namespace grproLib
{
    public class GRDesigner : UserControl
    {
        private readonly TextBox text = new TextBox { Multiline = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Name = "text" };
        private GridppReport report;

        public GRDesigner()
        {
            Controls.Add(text);
        }

        /// <summary>The report whose template is edited.</summary>
        public GridppReport Report
        {
            set { report = value; text.Text = value == null ? "" : value.Template; }
        }

        /// <summary>Puts the edited text into the report.</summary>
        public void Post()
        {
            if (report != null) report.Template = text.Text;
        }
    }
}
