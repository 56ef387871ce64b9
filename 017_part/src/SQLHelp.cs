/*
 * Thin ADO.NET layer over SQL Server using CommonPara.ConnStr: every method opens its own
 * connection for one call and disposes it, and the query overloads funnel into Query(sql, param),
 * which fills a DataSet and names its first table from the SQL text.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

/// <summary>
/// 数据库访问 (SQL Server, 连接串 CommonPara.ConnStr)
/// </summary>
public static class SQLHelp
{
    /// <summary>
    /// 查询; 结果表以 FROM 后的第一个表命名, ExtendDataTable.UpdateData 按表名保存
    /// </summary>
    public static DataSet Query(string sql)
    {
        return Query(sql, null);
    }

    /// <summary>
    /// 带参数的查询: param 的每个属性作为同名参数 (@属性名) 传入
    /// </summary>
    public static DataSet Query(string sql, object param)
    {
        DataSet ds = new DataSet("ds");
        using (SqlConnection conn = new SqlConnection(CommonPara.ConnStr))
        using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
        {
            da.SelectCommand.CommandTimeout = 300;
            if (param != null)
                foreach (var p in param.GetType().GetProperties())
                    da.SelectCommand.Parameters.AddWithValue("@" + p.Name, p.GetValue(param, null) ?? System.DBNull.Value);
            da.Fill(ds);
        }
        // Takes the first word after FROM, skipping a dbo. prefix and brackets; for the union in
        // FKJSDRR this is RkdT. Only the first table is renamed, and with no match it keeps the
        // name Fill gave it.
        Match m = Regex.Match(sql, @"\bfrom\s+(?:dbo\.|\[dbo\]\.)?\[?(\w+)\]?", RegexOptions.IgnoreCase);
        if (ds.Tables.Count > 0 && m.Success)
        {
            ds.Tables[0].TableName = m.Groups[1].Value;
        }
        return ds;
    }

    /// <summary>
    /// 查询并对每一行执行 exec
    /// </summary>
    public static void QueryExecRow(string sql, ExecDataRow exec)
    {
        QueryExecRow(sql, null, exec);
    }

    /// <summary>
    /// 带参数查询并对每一行执行 exec
    /// </summary>
    public static void QueryExecRow(string sql, object param, ExecDataRow exec)
    {
        // Tables[0] is read directly, so a statement that returns no result set throws here.
        foreach (DataRow dr in Query(sql, param).Tables[0].Rows)
        {
            exec(dr);
        }
    }

    /// <summary>
    /// 执行语句, 返回影响的行数
    /// </summary>
    public static int ExecuteSql(string sql)
    {
        using (SqlConnection conn = new SqlConnection(CommonPara.ConnStr))
        using (SqlCommand cmd = new SqlCommand(sql, conn))
        {
            conn.Open();
            return cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// 查询结果的行数
    /// </summary>
    public static int Count(string sql)
    {
        DataSet ds = Query(sql);
        // Counts rows by loading the whole result; a statement without a result set counts as 0.
        return ds.Tables.Count == 0 ? 0 : ds.Tables[0].Rows.Count;
    }

    /// <summary>
    /// 第一行第一列的值
    /// </summary>
    public static object GetOne(string sql)
    {
        using (SqlConnection conn = new SqlConnection(CommonPara.ConnStr))
        using (SqlCommand cmd = new SqlCommand(sql, conn))
        {
            conn.Open();
            return cmd.ExecuteScalar();
        }
    }

    public static bool Exists(string sql)
    {
        return Count(sql) > 0;
    }
}
