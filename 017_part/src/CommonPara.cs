using System.Configuration;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 全局参数: 连接串, 登录用户, 权限
/// </summary>
public static class CommonPara
{
    /// <summary>
    /// 数据库连接串 (App.config 的 CRM)
    /// </summary>
    public static string ConnStr = ConfigurationManager.ConnectionStrings["CRM"] == null ? null : ConfigurationManager.ConnectionStrings["CRM"].ConnectionString;

    /// <summary>
    /// 报表数据集的连接串 (OLE DB)
    /// </summary>
    public static string PConnStr = "Provider=SQLOLEDB;" + ConnStr;

    /// <summary>
    /// 每次取一个新的连接
    /// </summary>
    public static IDbConnection Conn
    {
        get { return new SqlConnection(ConnStr); }
    }

    /// <summary>
    /// 当前登录用户
    /// </summary>
    public static UserInfo UserInfo = new UserInfo();

    /// <summary>
    /// 当前用户在当前门店的界面权限 (UserAur.Load)
    /// </summary>
    public static UserAur Aur;

    /// <summary>
    /// 界面权限, key 为对象 id 或类型全名
    /// </summary>
    public static ModelAur GetModelA(string key)
    {
        return Aur.GetOper(key);
    }

    /// <summary>
    /// 用户的功能权限 (Bas_Emp 中 AdpaterQX 的权限列)
    /// </summary>
    public static bool UserP(string key)
    {
        return UserInfo.Rights != null && UserInfo.Rights.Table.Columns.Contains(key) && UserInfo.Rights[key].CBool();
    }
}

/// <summary>
/// 登录用户
/// </summary>
public class UserInfo
{
    public int UserID;
    public string Name;
    public string company;
    public string Store;
    public string Department;
    public int DepartmentID;
    public bool IsAdmin;
    /// <summary>
    /// 用户的 Bas_Emp 行
    /// </summary>
    public DataRow Rights;
}
