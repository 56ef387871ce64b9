// Stand-in for grproLib, the Grid++Report COM renderer (a report designer and printing engine that can't be had here).
// It keeps the parameters and the detail recordset a program sets, raises Initialize before and PrintEnd after
// printing, and its preview is a plain window with the parameter values and the rows of QuerySQL. A template file
// is kept as its text, which the designer stand-in (GRDesigner) edits and SaveToFile writes back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace grproLib
{
    public interface IGRParameter
    {
        int AsInteger { set; }
        string AsString { get; set; }
        DateTime AsDateTime { set; }
        bool AsBoolean { set; }
        double AsFloat { set; }
    }
    public interface IGRColumn { bool Visible { get; set; } }
    public interface IGRRecordset { string ConnectionString { get; set; } string QuerySQL { get; set; } }
    public interface IGRDetailGrid { IGRRecordset Recordset { get; } }

    public delegate void _IGridppReportEvents_InitializeEventHandler();
    public delegate void _IGridppReportEvents_PrintEndEventHandler();

    public class GridppReport : IGRDetailGrid, IGRRecordset
    {
        private class Parameter : IGRParameter, IGRColumn
        {
            public int AsInteger { set { AsString = value.ToString(); } }
            public string AsString { get; set; }
            public DateTime AsDateTime { set { AsString = value.ToString("yyyy-MM-dd HH:mm:ss"); } }
            public bool AsBoolean { set { AsString = value.ToString(); } }
            public double AsFloat { set { AsString = value.ToString(); } }
            public bool Visible { get; set; } = true;
        }

        private readonly Dictionary<string, Parameter> parameters = new Dictionary<string, Parameter>();
        private readonly Dictionary<string, Parameter> columns = new Dictionary<string, Parameter>();

        public event _IGridppReportEvents_InitializeEventHandler Initialize;
        public event _IGridppReportEvents_PrintEndEventHandler PrintEnd;

        public string ConnectionString { get; set; }
        public string QuerySQL { get; set; }
        public string FileName { get; private set; }
        public IGRDetailGrid DetailGrid { get { return this; } }
        public IGRRecordset Recordset { get { return this; } }

        /// <summary>The template's text, as the designer shows it.</summary>
        internal string Template { get; set; }

        /// <summary>Reads the template's text where the file exists: the stand-in draws no layout from it.</summary>
        public void LoadFromFile(string path)
        {
            FileName = path;
            Template = File.Exists(LocalPath(path)) ? File.ReadAllText(LocalPath(path)) : "";
        }

        /// <summary>Writes the template's text, making the file (and its folder) where it doesn't exist yet.</summary>
        public void SaveToFile(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LocalPath(path)));
            File.WriteAllText(LocalPath(path), Template ?? "");
        }

        /// <summary>The program names files with backslashes, as on Windows.</summary>
        private static string LocalPath(string path) { return path.Replace('\\', Path.DirectorySeparatorChar); }

        public IGRParameter ParameterByName(string name) { return Get(parameters, name); }
        public IGRColumn ColumnByName(string name) { return Get(columns, name); }

        private static Parameter Get(Dictionary<string, Parameter> d, string name)
        {
            Parameter p;
            if (!d.TryGetValue(name, out p)) d[name] = p = new Parameter();
            return p;
        }

        /// <summary>Runs QuerySQL over the recordset's connection (an OLE DB string: its Provider part is dropped).</summary>
        public DataTable Rows()
        {
            DataTable dt = new DataTable("Detail");
            if (string.IsNullOrEmpty(QuerySQL)) return dt;
            string conn = string.Join(";", (ConnectionString ?? "").Split(';')
                .Where(p => !p.Trim().StartsWith("Provider", StringComparison.OrdinalIgnoreCase)));
            using (SqlDataAdapter da = new SqlDataAdapter(QuerySQL, conn)) da.Fill(dt);
            return dt;
        }

        /// <summary>Generated data: Initialize, then the rows; printing has no device here, so it ends at once.</summary>
        public void Print(bool showPrintDialog)
        {
            if (Initialize != null) Initialize();
            Rows();
            if (PrintEnd != null) PrintEnd();
        }

        public void PrintPreview(bool modal)
        {
            if (Initialize != null) Initialize();
            using (Form f = new Form { Text = "打印预览 " + Path.GetFileName(FileName ?? ""), Width = 800, Height = 600 })
            {
                ListBox fields = new ListBox { Dock = DockStyle.Top, Height = 150, Name = "fields" };
                foreach (var kv in parameters) fields.Items.Add(kv.Key + ": " + kv.Value.AsString);
                DataGridView rows = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, Name = "rows", DataSource = Rows() };
                f.Controls.Add(rows);
                f.Controls.Add(fields);
                f.ShowDialog();
            }
            if (PrintEnd != null) PrintEnd();
        }
    }
}
