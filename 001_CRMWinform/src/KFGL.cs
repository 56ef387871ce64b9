/*
 * Product lookup and stock checks for document entry grids. Lookups first try an exact match by
 * code. The sales and purchase variants then try a wildcard search. Finally the SPMHCZ search
 * dialog opens, and its OnSelects callback captures the chosen code for one more exact query; a
 * table is returned only when that yields exactly one row. XZSPJH and XZSPXS wrap those lookups
 * for a grid row: they reject codes already used in the row's table, copy the found product in
 * through the supplied callback, then call ExtendDataTable.UpdateData. Values embedded in query
 * text are quoted after passing through Esc.
 */
using Dapper;
using Look.Other;
using MyExpand;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CRM_Winform
{
    // 库存管理
    /// <summary>
    /// 库存处理
    /// </summary>
    public static class KFGL
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal; null stays null
        /// and interpolates as empty text.
        /// </summary>
        private static string Esc(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }
        public static bool KCJC(string kf, string cpbh, decimal N, out decimal min, string bh)
        {
            // min stays 0 on the early-return paths; it is only computed when both queries return
            // rows.
            min = default(decimal);
            // When this count finds exactly one row with km=1 and tf=1 for the product, no
            // quantity check is made and the check passes.
            if (SQLHelp.Count($"select num from VB_CpBm where km=1 and tf =1 and cpbh ='{Esc(cpbh)}'") == 1) return true;
            DataTable dt = SQLHelp.Query($"exec Q_GetCpFm;1 {CommonPara.UserInfo.UserID},'{Esc(cpbh)}','{Esc(kf)}'").Tables[0];   //获取带库存的商品表
            // Available quantity in warehouse kf. It is the on-hand N from VA_CpKc minus three
            // sums: Ckd lines, Jcd lines where Nc exceeds Nr, and Dbd lines whose DcDw is kf. Each
            // sum is limited to Kd=1 and Ck=0 and excludes document bh. Missing values count as 0,
            // so on-hand 100, Ckd 20, Jcd 10 and Dbd 5 give 65.
            DataTable dt2 = SQLHelp.Query($@"exec sp_executesql N'Declare @Bm varchar(30)
Declare @BH varchar(10)
Declare @CpBH varchar(20)
Declare @Nkc Decimal(18,4)
Declare @Nxs Decimal(18,4)
Declare @Njc Decimal(18,4)
Declare @Ndb Decimal(18,4)
Declare @Ny Decimal(18,4)

Select @Bm = @P1
Select @BH = @P2
Select @CpBH = @P3

Select @Nkc = N
From VA_CpKc
Where Bm = @Bm
  and CpBH = @CpBH


Select @Nxs =
  (Select Sum(CkdB.Nc)
   From CkdT Inner Join
        CkdB on CkdT.BH = CkdB.BH
   Where CkdT.Kd = 1
     and CkdT.Ck = 0
     and CkdT.BH <> IsNULL(@BH, '''')
     and CkdT.Kf = @Bm
     and CkdB.CpBH = @CpBH
     and CkdB.Nc > 0
   )

Select @Njc =
 (Select Sum(JcdB.Nc)  as N
  From JcdT, JcdB
  Where JcdT.BH = JcdB.BH
    and JcdT.Kf = @Bm
    and JcdB.CpBH = @CpBH
    and JcdB.BH <> IsNULL(@BH, '''')
    and JcdT.Kd = 1
    and JcdT.Ck = 0
    and JcdT.Cancel = 0
    and JcdB.Nc > IsNULL(JcdB.Nr, 0)
  )



Select @Ndb =
 (Select Sum(DbdB.Nd)  as N
  From DbdT, DbdB
  Where DbdT.BH = DbdB.BH
    and DbdT.DcDw = @Bm
    and DbdT.BH <> IsNULL(@BH, '''')
    and DbdB.CpBH = @CpBH
    and DbdT.Kd = 1
    and DbdT.Ck = 0
    and DbdT.Cancel = 0
    and DbdB.Nd > 0
  )

Select @Ny = IsNULL(@Nkc, 0) - IsNULL(@Nxs, 0) - IsNULL(@Njc, 0) - IsNULL(@Ndb, 0)

Select @Ny as Ny

',N'@P1 varchar(30),@P2 varchar(30),@P3 varchar(30)','{Esc(kf)}','{Esc(bh)}','{Esc(cpbh)}'").Tables[0];   // 计算可用库存
            if (dt == null || dt.Rows.Count == 0 || dt2 == null || dt2.Rows.Count == 0) return false;
            decimal num = dt.Rows[0]["nfk"].CDecimal();
            decimal num2 = dt2.Rows[0]["ny"].CDecimal();
            // Both quantities must cover N, and min reports the smaller one: nfk 50 and ny 65 give
            // min 50, and N = 60 fails.
            min = Math.Min(num, num2);
            return num >= N && num2 >= N;
        }
        /// <summary>
        /// 商品查找
        /// </summary>
        /// <param name="bh">商品编号</param>
        /// <returns>商品表</returns>
        public static DataTable Cp(string bh, string kf)
        {
            string mybh = bh;

            // The code is passed as both procedure arguments; exactly one row ends the lookup
            // here.
            DataTable tt = SQLHelp.Query($"exec Q_FindCpBmByBHorXH;1 {CommonPara.UserInfo.UserID},'{Esc(mybh)}','{Esc(mybh)}' ").Tables[0];
            if (tt.Rows.Count == 1) return tt;

            // Otherwise the search dialog opens, preloaded with the warehouse and text. Its
            // OnSelects callback overwrites mybh with the chosen code (the second argument), which
            // is re-queried only if the dialog closes with OK.
            if (new Common.SPMHCZ()
            {
                KF = kf,
                Key = mybh,
                mysql = "Q_GetCpFm",
                OnSelects = delegate (string aa, string bb, DataRow cc)
                {
                    mybh = bb;
                }
            }.ShowDialog() == DialogResult.OK)
            {
                tt = SQLHelp.Query($"exec Q_FindCpBmByBHorXH;1 {CommonPara.UserInfo.UserID},'{Esc(mybh)}','{Esc(mybh)}' ").Tables[0];
                if (tt.Rows.Count == 1)
                    return tt;
                // A chosen code that does not resolve to exactly one row yields null, as does
                // cancelling the dialog.
                return null;
            }
            else return null;
        }

        /// <summary>
        /// 销售 货号查找
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="kf"></param>
        /// <returns></returns>
        public static DataTable CpXS(string bh, string kf)
        {
            string sql = "exec Q_FindCpBmByBHorXH;1 {0},'{1}','{1}'";
            string mybh = bh;
            DataTable tt = SQLHelp.Query(string.Format(sql, CommonPara.UserInfo.UserID, Esc(mybh))).Tables[0];
            if (tt.Rows.Count == 1) return tt;
            // Second step: a wildcard search %bh% in warehouse kf. A single hit is re-queried by
            // its cpbh, so the returned table has the same columns as the exact lookup.
            tt = SQLHelp.Query($"exec Q_GetCpFm;1 {CommonPara.UserInfo.UserID},'%{Esc(bh)}%','{Esc(kf)}'").Tables[0];
            if (tt.Rows.Count == 1) return SQLHelp.Query(string.Format(sql, CommonPara.UserInfo.UserID, Esc(tt.Rows[0]["cpbh"].CString()))).Tables[0];
            if (new Common.SPMHCZ()
            {
                KF = kf,
                Key = mybh,
                mysql = "exec Q_GetCpFm;1 {0},'%{1}%','{2}'",
                OnSelects = delegate (string aa, string bb, DataRow cc)
                {
                    mybh = bb;
                }
            }.ShowDialog() == DialogResult.OK)
            {
                tt = SQLHelp.Query(string.Format(sql, CommonPara.UserInfo.UserID, Esc(mybh))).Tables[0];
                if (tt.Rows.Count == 1)
                    return tt;
                else return null;
            }
            return null;
        }
        public static DataTable CpJH(string bh)
        {
            string sql = "exec Q_FindCpBmByBHorXH;1 {0},'{1}','{1}'";
            string mybh = bh;
            DataTable tt = SQLHelp.Query(string.Format(sql, CommonPara.UserInfo.UserID, Esc(mybh))).Tables[0];
            if (tt.Rows.Count == 1) return tt;
            // Purchase variant: the wildcard search passes '%' as the warehouse argument, and the
            // dialog below gets KC = false and no warehouse.
            tt = SQLHelp.Query($"exec Q_GetCpFmJH;1 {CommonPara.UserInfo.UserID},'%{Esc(bh)}%','%'").Tables[0];
            if (tt.Rows.Count == 1) return SQLHelp.Query(string.Format(sql, CommonPara.UserInfo.UserID, Esc(tt.Rows[0]["cpbh"].CString()))).Tables[0];
            if (new Common.SPMHCZ()
            {
                Key = mybh,
                KC = false,
                OnSelects = delegate (string aa, string bb, DataRow cc)
                {
                    mybh = bb;
                }
            }.ShowDialog() == DialogResult.OK)
            {
                tt = SQLHelp.Query(string.Format(sql, CommonPara.UserInfo.UserID, Esc(mybh))).Tables[0];
                if (tt.Rows.Count == 1)
                    return tt;
                else return null;
            }
            return null;
        }
        /// <summary>
        /// 进货选择商品
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static bool XZSPJH(DataRow a, ExecDataRowCopy fun = null)
        {
            // A null row or an empty code fails without any query.
            if (a == null || string.IsNullOrEmpty(a["CpBH"].CString())) return false;   // 没有选择商品，条件不满足直接返回
            string bh = a["CpBH"].CString().MyToUpper();
            // The row itself holds bh, so a count above 1 means another row in the same table
            // already has this code, compared upper-cased.
            if (a.Table.AsEnumerable().Count(tdr => tdr.Field<string>("cpbh").MyToUpper() == bh) > 1)   // 判断商品编号是否已经存在
            {
                MyMessageBox.Show("商品已存在!");
                return false;
            }
            DataTable tab;
            if ((tab = CpJH(bh)) != null)
            {
                int num = 0;
                // The code is counted again after the lookup, because the wildcard step or the
                // dialog can resolve to a different code than the one typed.
                if ((num = a.Table.AsEnumerable().Count(tdr => tdr.Field<string>("cpbh").MyToUpper() == tab.Rows[0]["cpbh"].CString().MyToUpper())) <= 1)  //如果只有一条或没有选择了自已返回成功
                {   // 将数据给新行
                    DataRow mydr = tab.Rows[0];
                    // fun receives the grid row and the found product row; UpdateData is then
                    // applied to the grid row.
                    if (fun != null) fun(a, mydr);
                    ExtendDataTable.UpdateData(a);
                    return true;
                }
                else if (num == 1) return true;
                else MyMessageBox.Show("商品已存在");

            }
            return false;
        }

        /// <summary>
        /// 销售增加商品
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static bool XZSPXS(DataRow a, string kf, ExecDataRowCopy fun = null)
        {
            // Unlike XZSPJH, only a null row is rejected here; an empty code still goes through
            // CpXS.
            if (a == null)
                return false;
            string bh = a["CpBH"].CString().MyToUpper();
            if (a.Table.AsEnumerable().Count(tdr => tdr.Field<string>("cpbh").MyToUpper() == bh) > 1)      //判断商品编号是否存在
            {
                MyMessageBox.Show("商品已存在!");
                return false;
            }
            DataTable tab;
            if ((tab = CpXS(bh, kf)) != null)
            {
                int num = 0;
                if ((num = a.Table.AsEnumerable().Count(tdr => tdr.Field<string>("cpbh").MyToUpper() == tab.Rows[0]["cpbh"].CString().MyToUpper())) <= 1)  //如果只有一条或没有选择了自已返回成功
                {   // 将数据给新行
                    DataRow mydr = tab.Rows[0];
                    if (fun != null) fun(a, mydr);
                    ExtendDataTable.UpdateData(a);
                    return true;
                }
                else if (num == 1) return true;
                else MyMessageBox.Show("商品已存在");
            }
            return false;
        }
        /// <summary>
        /// 通过媒介质代码或序列号查找对上下文商品
        /// </summary>
        /// <param name="Code">媒介质代码及序列号</param>
        /// <returns></returns>
        public static DataRow GetProductByBarCode(string Code)
        {

            // Returns a bas_cpbm row whose cpph equals the code, or null when there is none.
            DataTable dt = SQLHelp.Query($"select * from bas_cpbm where  cpph = '{Esc(Code)}'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        public static DataRow GetProductByBarSerics(string Code)
        {
            // Looks the serial up in Acc_CpPh by Ph = @P3.
            DataTable dt1 = SQLHelp.Query($@"exec sp_executesql N'
Select  *
From Acc_CpPh
Where  Ph = @P3
',N'@P1 varchar(24),@P2 varchar(20),@P3 varchar(50)','{""}','{""}','{Esc(Code)}'").Tables[0];
            if (dt1.Rows.Count == 1)
            {
                DataRow dr = dt1.Rows[0];
                DynamicParameters dp = new DynamicParameters();
                dp.Add("@BH", dr["bh"]);
                dp.Add("@CpBH", dr["cpbh"]);
                dp.Add("@Ph", dr["ph"]);
                string msg;
                // The product row is returned only when exactly one serial record exists and
                // SP_CkdPhAdd succeeds with its BH, CpBH and Ph. Any other outcome gives null, and
                // msg is not shown.
                if (MyFun.ExecPro_Cke(dp, "SP_CkdPhAdd", out msg))
                {
                    DataTable dt = SQLHelp.Query($"select * from bas_cpbm where  cpbh = '{Esc(dr["cpbh"].CString())}'").Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        return dt.Rows[0];
                    }
                }
            }
            return null;
        }
        public static bool JGJC(DataRow a)
        {
            // A djxs of 0 skips the check. Otherwise djxs below djcm is rejected: djxs 8 against
            // djcm 10 shows the message and returns false, while 10 against 10 passes.
            if (a["djxs"].CDouble() != 0 && a["djxs"].CDouble() < a["djcm"].CDouble())
            {
                MyMessageBox.Show("单价低于限额"); 
                return false;
            }
            return true;
        }
    }
}
