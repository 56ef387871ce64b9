/*
 * Formats an sp_executesql select of VD_CkdT rows with Ck = 1, Js = 0 and JeXs differing from
 * JeSk, where a NULL JeSk counts as 0.
 */
using System.Data.SqlClient;

namespace Look.SKT
{
    public class GRSK
    {
        public string load1(params object[] obj)
        {
            // Dates {1} and {2} bound RqE, {3} and {4} are Bm and WlDw patterns, and {0} goes
            // unquoted into the int @P5 that Func_RightFdCx receives for each row.
            return string.Format(@"exec sp_executesql N'Select TP, ED, BH, Lx, Bm, Dept, DwID, WlDw, CustID, CustMc, Jsr,
       Rq, RqE, RqM, Fp, JeXs, JeSk, Ysk, JeWj, Sm
From VD_CkdT
Where Ck = 1
  and Js = 0
  and JeXs <> IsNULL(JeSk, 0)
  and RqE Between @P1 and @P2
  and IsNULL(Bm, '''') like @P3
  and IsNULL(WlDw,'''') like @P4
  and [dbo].[Func_RightFdCx] (@P5, Bm) = 1 
Order by BH
',N'@P1 datetime,@P2 datetime,@P3 varchar(24),@P4 varchar(24),@P5 int','{1}','{2}','{3}','{4}',{0}", SqlText.Escape(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd", obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd", obj);
        }
    }
}
