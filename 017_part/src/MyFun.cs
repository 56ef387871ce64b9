using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

/// <summary>
/// 基础方法类
/// </summary>
public static partial class MyFun
{
    /// <summary>
    /// 获取Excel列: Sheet1 中 col 列的全部值 (与 AddExecl 同样经 Jet OLE DB 读取)
    /// </summary>
    public static List<string> GetExcelCol(this string path, string col)
    {
        List<string> re = new List<string>();
        DataTable data = new DataTable();
        string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties='Excel 8.0;HDR=No;IMEX=1'";
        using (OleDbConnection myConn = new OleDbConnection(strCon))
        using (OleDbDataAdapter da = new OleDbDataAdapter(string.Format("SELECT * FROM [Sheet1${0}:{0}]", col), myConn))
        {
            da.Fill(data);
        }
        foreach (DataRow dr in data.Rows)
        {
            re.Add(dr[0].CString());
        }
        return re;
    }
}
