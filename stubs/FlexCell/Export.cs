// Stand-in for FlexCell: ExportToExcel writes the grid as an Excel 2003 XML workbook (SpreadsheetML).
using System.IO;
using System.Security;
using System.Text;

namespace FlexCell
{
    public partial class Grid
    {
        public void ExportToExcel(string fileName, string sheetName, bool exportFixedRows, bool exportFixedCols)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n")
              .Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\n")
              .AppendFormat("<Worksheet ss:Name=\"{0}\"><Table>\n", SecurityElement.Escape(Path.GetFileNameWithoutExtension(sheetName ?? "Sheet1")));
            for (int r = exportFixedRows ? 0 : FixedRows; r < Rows; r++)
            {
                sb.Append("<Row>");
                for (int c = exportFixedCols ? 0 : 1; c < Cols; c++)
                {
                    if (!Column(c).Visible) continue;
                    string t = GetText(r, c);
                    decimal d;
                    bool num = r >= FixedRows && decimal.TryParse(t, out d);
                    sb.AppendFormat("<Cell><Data ss:Type=\"{0}\">{1}</Data></Cell>", num ? "Number" : "String", SecurityElement.Escape(t));
                }
                sb.Append("</Row>\n");
            }
            sb.Append("</Table></Worksheet></Workbook>\n");
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }
    }
}
