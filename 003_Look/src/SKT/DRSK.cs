/*
 * Formats an sp_executesql select over VD_Skd, joined to Func_RightFdTb so that only rows whose Bm
 * appears in that function's result for @P1 are returned.
 */
using System;
using System.Data.SqlClient;

namespace Look.SKT
{
    public class DRSK
    {
        public string load1(params object[] obj)
        {
            // {0} feeds the int @P1 unquoted and {5} the date @P2, while {1} to {4} and {6} fill
            // the LIKE filters @P3 to @P7; fewer than seven values throw FormatException.
            return string.Format(@"exec sp_executesql N'Select Skd.TP, Skd.ED, Skd.BH, Skd.Lx, Skd.DwID, Skd.WlDw, Skd.WayPay, Skd.BankID, Skd.BankJc, 
       Skd.Jsr, Skd.JeSk, Skd.JeJs, Skd.Js, Skd.SysEmp, Skd.Sm, Skd.Type
from VD_Skd as Skd
Inner Join [dbo].[Func_RightFdTb](@P1) AS QxFd ON QxFd.Bm = IsNull(Skd.Bm, '''')
Where Skd.Cn = 1
  and Skd.Rq = @P2
  and Skd.Lx like @P3
  and Skd.WayPay like @P4
  and IsNULL(Skd.BankJc, '''') like @P5
  and Skd.WlDw like @P6
  and Skd.SysEmp like @P7
Order by Skd.BH
',N'@P1 int,@P2 datetime,@P3 varchar(12),@P4 varchar(12),@P5 varchar(8),@P6 varchar(24),@P7 varchar(8)',{0},'{5}','{1}','{2}','{3}','{4}','{6}'", SqlText.Escape(obj));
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
