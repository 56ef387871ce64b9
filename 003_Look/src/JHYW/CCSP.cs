/*
 * Builds T-SQL command text for choosing a product step by step: category, then brand, series and
 * model, then the matching product codes, plus a call to the stored procedure Q_KcZdJh. Each
 * method returns a string and does not run it. Every text argument goes through Esc before it is
 * placed inside the single-quoted literals that carry the sp_executesql values.
 */
using System.Linq;

namespace Look.JHYW
{
    public class CCSP:Base
    {
        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil and stays one literal in the
        /// generated SQL; null comes back as null and is formatted as empty text.
        /// </summary>
        private static string Esc(string s)
        {
            return s == null ? s : s.Replace("'", "''");
        }
        //引入材质、产品类别
        public string SPLb(string p1 = "%", string p2 = "%")
        {
            return string.Format(@"
            exec sp_executesql N'Select *
from Bas_CpLb
Where Dm like @P1 or
      Mc like @P2
Order by Mc
', N'@P1 varchar(26),@P2 varchar(24)', '{0}', '{1}'
            ", Esc(p1), Esc(p2));
        }
        //引入品牌
        public string SPPP(string p1 = "%")
        {
            return string.Format(@"
           exec sp_executesql N'Select Distinct Tm as Mc
From VB_CpBm
Where LbMc like @P1
  and TF = 1
Order by Tm
', N'@P1 varchar(24)', '{0}'
            ", Esc(p1));
        }
        //引入系列
        public string SPXL(string p1 = "%", string p2 = "%")
        {
            // LbMc is compared with = here, not LIKE, so the default "%" matches only a category
            // literally named %. Inside the N'' text, '''' is an empty-string literal, so IsNULL
            // lets brand-less rows match p2, and XL <> '' drops blank and null series.
            return string.Format(@"
          exec sp_executesql N'Select Distinct XL as Mc
From VB_CpBm
Where LbMc = @P1 
  and IsNULL(Tm,'''') like @P2 and XL<>''''
  and TF = 1
Order by XL
', N'@P1 varchar(24),@P2 varchar(12)', '{0}', '{1}'
            ", Esc(p1), Esc(p2));
        }
        //引入商品编码
        public string SPBM(string p1 = "%", string p2 = "%", string p3 = "%", string p4 = "%")
        {
            return string.Format(@"
          exec sp_executesql N'-- 查询所有商品编码
SELECT *
From VB_CpBm
Where TF = 1
  and LbMc = @P1
  and IsNULL(Tm,'''') like @P2
  and IsNULL(XL,'''') like @P3
  and IsNULL(Xh,'''') like @P4
Order by CpBH
', N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16),@P4 varchar(16)', '{0}', '{1}', '{2}', '{3}'
            ", Esc(p1), Esc(p2), Esc(p3), Esc(p4));
        }
        //引入型号
        public string SPXH(string p1 = "%", string p2 = "%", string p3 = "%")
        {
            return string.Format(@"
         exec sp_executesql N'Select Distinct Xh as Mc
From VB_CpBm
Where LbMc like @P1
  and IsNULL(Tm,'''') like @P2
  and IsNULL(XL,'''') like @P3
  and TF = 1
Order by Xh
', N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16)', '{0}', '{1}', '{2}'
            ", Esc(p1), Esc(p2), Esc(p3));
        }
        //查询
        public string SPCX(int p1 = 0, string p2 = "%", string p3 = "%", string p4 = "%", string p5 = "%", string p6 = "%", string p7 = "%", string p8 = "%", int p9 = 0)
        {
            // p1 and p9 go in unquoted as numbers, and the seven strings are quoted as given, with
            // no wildcards added.
            return string.Format(@"exec Q_KcZdJh {0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', {8}", p1, Esc(p2), Esc(p3), Esc(p4), Esc(p5), Esc(p6), Esc(p7), Esc(p8), p9);
        }
    }
}
