/*
 * Static query helpers for the Bin tables, product codes, categories and banks. Each runs one SQL
 * statement through SQLHelp and returns a table, a scalar or a flag. Text values are quoted
 * through Esc; integer ids are embedded directly or passed as sp_executesql parameters.
 */
using Look.Other;
using MyExpand;
using System;
using System.Data;
using System.Linq;

namespace CRM_Winform
{
    /// <summary>
    /// 表操作工具类
    /// </summary>
    public static class OperTable
    {
        /// <summary>
        /// Doubles single quotes for SQL literals; null passes through.
        /// </summary>
        private static string Esc(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }
        public static DataTable Bin_T(int id)
        {
            return SQLHelp.Query($@"
exec sp_executesql N'Select *
From Bin_T
Where ID = @P1
',N'@P1 int',{id}
").Tables[0];
        }
        /// <summary>
        /// Rows of Bin_B with tID = Tid, ordered by Num and then tID.
        /// </summary>
        public static DataTable Bin_B(int Tid)
        {
            DataTable dt = SQLHelp.Query($@"
exec sp_executesql N'Select *
From  Bin_B
Where tID = @P1
Order By Num, tiD
',N'@P1 int',{Tid}
").Tables[0];
            // Making ed auto-increment lets rows added to this table locally get ed values without
            // the caller setting them.
            dt.Columns["ed"].AutoIncrement = true;
            dt.TableName = "Bin_B";
            return dt;
        }

        /// <summary>
        /// 获取表中某字段最大值
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="column">列名</param>
        /// <returns>最大值</returns>
        public static string MaxId(string tablename, string column, int len = 1)
        {
            // Only values made entirely of digits take part, because any character outside 0-9
            // excludes the row, so the cast to int is not attempted on codes like 'A12'.
            object obj = SQLHelp.GetOne($@"
 select max(cast({column} as int)) from {tablename} where {column} not  like '%[^0-9]%' 
");
            // Next number padded with zeros: a maximum of 41 with len 4 gives "0042", and an empty
            // result gives "0001".
            if (obj != null && !string.IsNullOrEmpty(obj.CString()))
                return (obj.CInt() + 1).ToString().PadLeft(len, '0');
            else return "1".PadLeft(len, '0');
        }
        /// <summary>
        /// 根据银行ID获取银行表
        /// </summary>
        /// <param name="id">银行ID</param>
        /// <returns>银行表</returns>
        public static DataTable Bank(int id)
        {
            return SQLHelp.Query(@"select * from bas_bank where id = " + id).Tables[0];
        }
        /// <summary>
        /// 是否存在商品
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public static bool CpbmExists(string bh)
        {
            return SQLHelp.Count($"select cpbh from bas_cpbm where cpbh = '{Esc(bh)}'") > 0;
        }
        /// <summary>
        /// 获取商品表
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public static DataTable getCpbm(string bh)
        {
            return SQLHelp.Query($"select * from bas_cpbm where cpbh = '{Esc(bh)}'").Tables[0];
        }
        /// <summary>
        /// 预计获取ID
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public static int GetIdentity(string tablename)
        {
            // The last identity value issued for the table plus one. This is only a prediction:
            // inserts by other sessions or an increment other than 1 change the real next id.
            return SQLHelp.GetOne($"SELECT IDENT_CURRENT('{Esc(tablename)}');").CInt() + 1;
        }

        public static int LbId(string name)
        {
            return SQLHelp.GetOne($"select id from bas_cplb where mc = '{Esc(name)}'").CInt();
        }
        /// <summary>
        /// 通过类别名获取类别表
        /// </summary>
        /// <param name="name">类别名</param>
        /// <returns>类别表</returns>
        public static DataTable GetLb(string name)
        {
            return SQLHelp.Query($"select * from bas_cplb where mc = '{Esc(name)}'").Tables[0];
        }
        /// <summary>
        /// 通过名获取大类id
        /// </summary>
        /// <param name="name">大类名</param>
        /// <returns>id</returns>
        public static int DlID(string name)
        {
            return SQLHelp.GetOne($"select id from bas_cpdl where mc = '{Esc(name)}'").CInt();
        }

        /// <summary>
        /// 通过名获取大类表
        /// </summary>
        /// <param name="name">大类名</param>
        /// <returns></returns>
        public static DataTable GetDL(string name)
        {
            return SQLHelp.Query($"select * from bas_cpdl where mc = '{Esc(name)}'").Tables[0];
        }
    }
}
