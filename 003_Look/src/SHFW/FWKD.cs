/*
 * Turns caller arguments into T-SQL text, passing them through SqlText.Escape so string values can
 * sit inside quoted literals.
 */
using System.Data.SqlClient;

namespace Look.SHFW
{
    public class FWKD
    {
        public string load1(params object[] obj)
        {
            return string.Format("exec Q_FwdDw;1 '%{0}%'", SqlText.Escape(obj));
        }
        public string load2(params object[] obj)
        {
            // Only the first argument reaches the query, as @P1; @P2 is fixed to '%', so rows
            // match whatever their SysEmp, NULL included.
            return string.Format(@" exec sp_executesql N'Select *
From VD_Fwd
Where Kd = 1
  and Cancel = 0
  and DwBH = @P1
  and IsNULL(SysEmp, '''') like @P2 
Order by BH Desc
',N'@P1 varchar(12),@P2 varchar(16)','{0}','%' ", SqlText.Escape(obj));
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd", obj);
        }
    }
}
