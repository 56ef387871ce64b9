/*
 * Extends strings with helpers that trim text and turn it into SQL literal fragments, and gives
 * MyFun helpers that run SQL Server statements and stored procedures and read Excel and text files
 * into DataTables. The ExecPro_Cke overloads all end in the one that adds an output parameter and
 * a return value and reports failure. ExecData is the core for UpdateData, AddData and DeleteData:
 * each builds a SELECT, ExecData loads it, hands the table to a callback for in-memory edits, then
 * writes the changed rows back through a command builder. Report and file paths are resolved under
 * the application startup folder.
 */
using System;
using System.Windows.Forms;
using Dapper;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

/// <summary>
/// 数据类型扩展
/// </summary>
public static class E_String
{
    /// <summary>
    /// 外部调用数据返回方法
    /// </summary>
    public static string cSqlString(this string obj)
    {
        // Blank or whitespace-only input becomes "%", the SQL LIKE wildcard; otherwise the trimmed
        // text is returned, e.g. "  ab " gives "ab".
        return obj.Trim() == "" ? "%" : obj.Trim();
    }

    /// <summary>
    /// 修改数据保存方法
    /// </summary>
    public static string cStringSqlInsert(this string obj)
    {
        // Text that is empty after trimming yields null rather than a quoted empty string.
        if (obj.Trim() == "")
        {
            return null;
        }
        else
        {
            // Single quotes are doubled so the value stays one SQL string literal, e.g. " O'Neil "
            // becomes 'O''Neil'.
            return string.Format("'{0}'", obj.Trim().Replace("'", "''"));
        }
    }

    /// <summary>
    /// 修改日期保存格式方法
    /// </summary>
    public static string cStringSqlInsert(this DateTime obj)
    {
        // The date is written with ToString(), so the literal follows the current culture's date
        // format.
        return string.Format("'{0}'", obj.ToString());
    }

    /// <summary>
    /// 修改数据保存方法
    /// </summary>
    public static string cIntSqlInsert(this string obj)
    {
        // Numeric values are returned trimmed and unquoted; blank input yields null.
        if (obj.Trim() == "")
        {
            return null;
        }
        else
        {
            return obj.Trim();
        }
    }

}

/// <summary>
/// 基础方法类
/// </summary>
public static partial class MyFun
{
    public static string GetComboxValue(ComboBox obj, string tname, string vname)
    {
        // The combo's DataSource must be a DataTable; the first row whose tname column equals the
        // displayed text supplies the vname value.
        var data = ((DataTable)obj.DataSource).AsEnumerable().FirstOrDefault(a => a.Field<String>(tname) == obj.Text);
        if (data == null)
        {
            // No row matches the displayed text, so an empty string is returned.
            return "";
        }
        else
        {
            return data.Field<object>(vname).CString(2);
        }
    }
    /// <summary>
    /// 执行Sql语句
    /// </summary>
    public static void ClearBin_B(object ED)
    {
        using (IDbConnection conn = CommonPara.Conn)
        {
            conn.Execute("DELETE FROM Bin_B WHERE ED=@P1", new { P1 = ED });
        }
    }


    /// <summary>
    /// 执行存储过程，无输出参数，返回执行成功
    /// </summary>
    public static int ExecPro(DynamicParameters p, string pro)
    {
        using (IDbConnection conn = CommonPara.Conn)
        {           
            // The procedure's return value is read back under this same name, so the spelling must
            // match in Get.
            p.Add("@Retrun", null, DbType.Int32, ParameterDirection.ReturnValue);
            conn.Execute(pro, p, null, null, CommandType.StoredProcedure);
            return p.Get<int>("@Retrun");
        }
    }

    /// <summary>
    /// 执行存储过程，无输出参数，返回执行成功
    /// </summary>
    public static bool ExecPro_Cke(DynamicParameters p, string pro, out int returnid, out string Rest)
    {
        using (IDbConnection conn = CommonPara.Conn)
        {
            // The procedure must declare @Rest as an output parameter; its text is read as an ANSI
            // string of up to 80 characters.
            p.Add("@Rest", null, DbType.AnsiString, ParameterDirection.Output, 80);            
            p.Add("@Retrun", null, DbType.Int32, ParameterDirection.ReturnValue);
            conn.Execute(pro, p, null, null, CommandType.StoredProcedure);
            returnid = p.Get<int>("@Retrun");
            Rest = p.Get<string>("@Rest");
            // A negative return value counts as failure: the @Rest text is shown and false
            // returned, while zero or positive is success. Both out values are set either way.
            if (p.Get<int>("@Retrun") < 0)
            {
                MyMessageBox.Show(p.Get<string>("@Rest"));
                return false;
            }
            else
            {
                return true;
            }
        }
    }
       
    /// <summary>
    /// 执行存储过程，无输出参数，返回执行成功
    /// </summary>
    public static bool ExecPro_Cke(DynamicParameters p, string pro)
    {
        // Only this overload catches exceptions from the connection or procedure; the overloads
        // with out parameters let them propagate to the caller.
        try
        {
            int a;
            string b;
            return ExecPro_Cke(p, pro, out a, out b);
        }
        catch (Exception ex)
        {
            MyMessageBox.Show(ex.Message);
            return false;
        }
    }
    
    /// <summary>
    /// 执行存储过程，无输出参数，返回执行成功
    /// </summary>
    public static bool ExecPro_Cke(DynamicParameters p, string pro, out int id)
    {
        string rest;
        return ExecPro_Cke(p, pro, out id, out rest);
    }

    /// <summary>
    /// 执行存储过程，无输出参数，返回执行成功
    /// </summary>
    public static bool ExecPro_Cke(DynamicParameters p, string pro, out string rest)
    {
        int id;
        return ExecPro_Cke(p, pro, out id, out rest);
    }


    /// <summary>
    /// 清除单据
    /// </summary>
    public static void ClearAll(int id)
    {
        // The id is written into the sp_executesql call as @P1, and one batch deletes the Bin_T
        // header row and every Bin_B line whose tID matches.
        string sql = @"
        exec sp_executesql N'Declare @BinID int
        Select @BinID = @P1
        Delete Bin_T
        Where ID = @BinID
        Delete Bin_B
        Where tID = @BinID
        ',N'@P1 int',{0}
        ";
        SQLHelp.ExecuteSql(string.Format(sql, id));
    }

    /// <summary>
    /// 执行data处理
    /// </summary>
    /// <param name="Exec">执行方法</param>
    public static void ExecData(string sql, ExecDataTable Exec)
    {
        using (SqlConnection conn = new SqlConnection(CommonPara.ConnStr))
        {
            conn.Open();
            SqlDataAdapter sda = new SqlDataAdapter(sql, conn);
            DataSet ds = new DataSet();
            // The first name after a lowercase "from" names the filled table, e.g. "select * from
            // dbo.Items where x=1" gives "dbo.Items"; an uppercase "FROM" does not match, and the
            // table keeps the adapter's default name.
            string pattern = @"from\s+([a-z|0-9|A-Z|.|_]+)";
            if (Regex.IsMatch(sql, pattern))
            {
                sda.Fill(ds, Regex.Match(sql, pattern).Groups[1].Value);
            }
            else
            {
                sda.Fill(ds);
            }
            // The builder derives insert, update and delete commands from the SELECT;
            // OverwriteChanges makes updates and deletes locate rows by key only, not by all
            // original values.
            SqlCommandBuilder sqlComm = new SqlCommandBuilder(sda);
            sqlComm.ConflictOption = ConflictOption.OverwriteChanges;
            sda.InsertCommand = sqlComm.GetInsertCommand();
            sda.UpdateCommand = sqlComm.GetUpdateCommand();
            sda.DeleteCommand = sqlComm.GetDeleteCommand();
            // The callback edits the table in memory; Update then sends only the added, changed or
            // deleted rows.
            Exec(ds.Tables[0]);
            try { sda.Update(ds.Tables[0]); }
            catch (Exception ex)
            {
                // On a failed update the message is shown and the method returns; the using block
                // still disposes the connection.
                MyMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                return;
            }
            conn.Close();
            sda.Dispose();
        }
    }

    /// <summary>
    /// 执行数据
    /// </summary>
    public static void ExecData(DataTable data, ExecDataTable Exec)
    {
        // Only the table's name is used: the whole database table is reloaded, not the rows held
        // in data.
        ExecData("select * from " + data.TableName, Exec);
    }

    /// <summary>
    /// 更新数据库中对应的值
    /// </summary>
    public static void UpdateData(string sql, ExecDataRow Exec)
    {
        // Exec is called once per loaded row, and ExecData saves whatever it changed.
        ExecData(sql, ds =>
        {
            foreach (DataRow item in ds.Rows)
            {
                Exec(item);
            }
        });
    }

    /// <summary>
    /// 向数据表中添加记录
    /// </summary>
    public static void AddData(string TableName, ExecDataRow Exec, int? Count = 1)
    {
        // "where 1=2" loads no rows but gives the schema; Count new rows are each filled by Exec
        // before being added. A null Count makes i < Count false, so no rows are added.
        ExecData("select * from " + TableName + " where 1=2", ds =>
        {
            for (int i = 0; i < Count; i++)
            {
                DataRow item = ds.NewRow();
                Exec(item);
                ds.Rows.Add(item);
            }
        });
    }

    /// <summary>
    /// 移除数据表中的记录 多个键用“,”分隔开
    /// </summary>
    public static void DeleteData(string TableName, string Keys, params object[] obj)
    {
        string sql = @"select * from " + TableName + " ";
        // Key names are split on commas or pipes with blanks dropped, e.g. "A|B" gives columns A
        // and B.
        string[] colarg = Keys.Trim().Split(new char[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
        ExecData(sql, ds =>
        {

            List<DataColumn> cols = new List<DataColumn>();
            foreach (string keyCol in colarg)
            {
                cols.Add(ds.Columns[keyCol]);
            }
            // Setting the primary key lets Rows.Find look rows up; each item in obj is passed to
            // Find as one key value.
            ds.PrimaryKey = cols.ToArray();
            foreach (var item in obj)
            {
                DataRow row = ds.Rows.Find(item);
                // Values with no matching row are ignored; found rows are marked deleted and
                // removed when ExecData runs Update.
                if (row != null) row.Delete();
            }
        });
    }

    public static void DeleteData(DataTable Data, string Keys, params object[] obj)
    {
        DeleteData(Data.TableName, Keys, obj);
    }

    /// <summary>
    /// 返回一个打印对象
    /// </summary>
    public static grproLib.GridppReport CreateReport(string sql = "", string filename = "")
    {

        grproLib.GridppReport GRReport = new grproLib.GridppReport();
        // An OLE DB provider prefix is put in front of the shared SQL connection string for the
        // report engine.
        GRReport.ConnectionString = string.Format(@"Provider=SQLNCLI.1;
{0}", CommonPara.ConnStr);
        GRReport.LoadFromFile(RepPath(filename));
        return GRReport;
    }



    /// <summary>
    /// 返回报表所在的路径
    /// </summary>
    public static string RepPath(string name)
    {
        // A name such as "a.grf" resolves to the startup folder followed by \rep\a.grf.
        return Application.StartupPath + string.Format(@"\rep\{0}", name);
    }
    /// <summary>
    /// 导入Execl数据
    /// </summary>
    public static DataSet AddExecl(this OpenFileDialog ofd)
    {

        DataSet data = new DataSet();
        // Jet reads the chosen file as an Excel 8.0 workbook; HDR=Yes takes the first row as
        // column names, and only Sheet1 is queried.
        string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ofd.FileName.CString(2) + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=2'";
        OleDbConnection myConn = new OleDbConnection(strCon);
        string strCom = " SELECT * FROM [Sheet1$]";
        myConn.Open();
        OleDbDataAdapter myCommand = new OleDbDataAdapter(strCom, myConn);
        // The filled table is named "[Sheet1$]", brackets included.
        myCommand.Fill(data, "[Sheet1$]");
        myConn.Close();
        return data;


    }

    /// <summary>
    /// 导入文件数据
    /// </summary>
    public static DataTable AddText(this OpenFileDialog ofd)
    {
        DataTable data = new DataTable();
        // One string column with an empty name; each non-empty line of the file becomes one row.
        data.Columns.Add("", typeof(string));
        FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read);
        StreamReader sr = new StreamReader(fs, Encoding.Default);
        string newLine;
        while (true)
        {
            newLine = sr.ReadLine();
            // Blank lines are skipped; ReadLine returns null at end of file, where the reader is
            // closed and the table returned.
            if (newLine == "")
            {
                continue;
            }
            else if (newLine == null)
            {
                sr.Close();
                return data;
            }
            else
            {
                data.Rows.Add(new object[] { newLine });
            }

        }
    }

    /// <summary>
    /// 获取Excel列
    /// </summary>
    public static List<string> GetExcelCol(this string path) { return path.GetExcelCol("A"); }
}
