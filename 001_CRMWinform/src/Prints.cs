/*
 * Prints GridppReport templates from a RepData description. Print loads the template named by
 * RepFname and hooks the report's Initialize and PrintEnd events. The handlers read the report and
 * data from static fields, so they see the data of the latest Print call.
 */
using grproLib;
using Look.Tools;
using Look.Util;
using MyExpand;

namespace CRM_Winform
{
    public static class PrintRep
    {
        private static GridppReport report;
        private static RepData Data;
        /// <summary>
        /// 打印: 加载 rep 目录下的模板, 按 RepData 预览或直接打印; 空的 RepData 不打印
        /// </summary>
        public static void Print(RepData data)
        {
            if (data == null)
                return;
            Data = data;
            report = new GridppReport();
            report.LoadFromFile(MyFun.RepPath(data.RepFname));
            report.Initialize += report_Initialize;
            report.PrintEnd += report_PrintEnd;
            if (data.PrintPreview)
                report.PrintPreview(true);
            else
                report.Print(true);
        }
        private static void report_PrintEnd()
        {
            // EndExec is an optional callback run when printing ends.
            if (Data != null && Data.EndExec != null)
                Data.EndExec();

        }

        /// <summary>
        /// 加载模板数据
        /// </summary>
        private static void report_Initialize()
        {
            if (Data == null)
                return;
            //将打印的数据表赋值给报表控件的数据集
            if (Data.Sql != null)
            {
                report.DetailGrid.Recordset.ConnectionString = CommonPara.PConnStr;
                report.DetailGrid.Recordset.QuerySQL = Data.Sql;
            }
            Expand.SetValue(report, Data.Fied);
        }
    }
    public class RepData
    {
        public string Sql;
        public object Fied;
        public CloseMy EndExec;
        public string RepFname;
        public bool PrintPreview;

    }
}
