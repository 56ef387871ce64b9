/*
 * Formats a VD_CkdS date-range query for sp_executesql, where Nday counts days from each row's RqE
 * to the single RqE read from Sys.
 */
using System;
using System.Data.SqlClient;

namespace Look.SHFW
{
    public class XSCX
    {
        public string load1(params object[] obj)
        {
            // Uses {0}, {1}, {3} and {6} for @P1, @P2, @P4 and @P5, with @P3 fixed to '%'; fewer
            // than seven values makes string.Format throw FormatException.
            return string.Format(@"exec sp_executesql N'Declare @SysRqE DateTime

Select @SysRqE = RqE
From Sys

SELECT BH, Lx, WlDw, CustID, CustMc, Jsr, Rq, RqE, CpBH, CpMc, JlDw, Nd, Nc, datediff(day, RqE, @SysRqE) as Nday,DwID
From  VD_CkdS
Where  (RqE between @P1 and @P2)
  and CpBH like @P3
  and WlDw like @P4 
  and IsNULL(CustID, 0) like @P5
Order by BH
',N'@P1 datetime,@P2 datetime,@P3 varchar(80),@P4 varchar(80),@P5 varchar(80)','{0}','{1}','%','{3}','{6}'", SqlText.Escape(obj));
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
