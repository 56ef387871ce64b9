/*
 * Records user sessions in the UserLogin table through SQLHelp. Login inserts a row for a new
 * employee ID and otherwise passes the ID and host name to SP_UserLogin, while LoginOut and XT
 * each run a procedure keyed by ID. CanLogin treats a name as active only while its row has
 * IsLogin = 1 and a LastUpdateTime under five seconds old.
 */
using System;
using System.Linq;
using System.Data;

public class UserLogin
{
    public int EmpID { get; set; }
    public string Mc { get; set; }
    public string HostName { get; set; }
    public DateTime LoginTime { get; set; }
    public DateTime LastUpdateTime { get; set; }
    public bool IsLogin { get; set; }
    public static void Login(UserLogin obj)
    {
        // Zero rows for this employee ID means a first login, so a row is inserted instead of
        // calling the stored procedure.
        if (SQLHelp.Count(string.Format("select * from UserLogin where empid = {0}", obj.EmpID)) == 0)
        {
            Add(obj);
        }
        else
        {
            Login(obj.EmpID, obj.HostName);
        }
    }
    private static void Add(UserLogin obj)
    {
        // Both time columns take the database server's getdate(), IsLogin is written as 1 through
        // {4}, and single quotes are doubled so names stay inside their string literals.
        SQLHelp.ExecuteSql(string.Format(@"INSERT INTO [UserLogin]
           ([EmpID]
           ,[Mc]
           ,[HostName]
           ,[LoginTime]
           ,[IsLogin]
           ,[LastUpdateTime])
     VALUES
           ({0}
           ,'{1}'
           ,'{2}'
           ,getdate()
           ,{4}
           ,getdate())", obj.EmpID, (obj.Mc ?? string.Empty).Replace("'", "''"), (obj.HostName ?? string.Empty).Replace("'", "''"), obj.LoginTime, 1, obj.LastUpdateTime));
    }
    private static void Login(int empid, string hostname)
    {
        SQLHelp.ExecuteSql(string.Format("exec SP_UserLogin {0},'{1}'", empid, (hostname ?? string.Empty).Replace("'", "''")));
    }
    public static void LoginOut(UserLogin obj)
    {
        LoginOut(obj.EmpID);
    }
    public static void LoginOut(int empid)
    {
        SQLHelp.ExecuteSql(string.Format("exec SP_UserLoginOut {0}", empid));
    }
    public static void XT(UserLogin obj)
    {
        XT(obj.EmpID);
    }
    public static void XT(int empid)
    {
        SQLHelp.ExecuteSql(string.Format("exec UpdateLogin {0}", empid));
    }
    public static bool CanLogin(string name)
    {
        // A row last updated 3 seconds ago blocks the name; at 5 seconds or more it no longer
        // matches, and login is allowed.
        DataTable dt = SQLHelp.Query(string.Format(@"select  * from  userlogin  where  datediff(s,lastupdatetime,getdate() )<5  and  islogin = 1 and  mc = '{0}'", (name ?? string.Empty).Replace("'", "''"))).Tables[0];
        if (dt.Rows.Count == 0)
        {
            return true;
        }
        else
        {
            MyMessageBox.Show(string.Format("对不起 当前用户已经在{0}计算机上登入, 请退出登入", dt.Rows[0]["hostname"]));
            return false;
        }

    }
}
