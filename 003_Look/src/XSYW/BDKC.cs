/*
 * Builds product lookup text: load1 and load123 call Q_GetCpBm, while load2 and load3 list
 * distinct Tm values for a LbMc pattern.
 */
using System;
using System.Data.SqlClient;

namespace Look.XSYW
{
    public class BDKC
    {
        public string load1(int p0 = 0, String p1 = "%", String p2 = "%", String p3 = "%", String p4 = "%", String p5 = "%", String p6 = "%")
        {
            // Each of p1 to p6 becomes a %...% pattern, with p6 placed ahead of p5; the % defaults
            // leave every filter open.
            return String.Format(@"
exec Q_GetCpBm;1 {0},'%','%{1}%','%{2}%','%{3}%','%{4}%','%{6}%','%{5}%'
            ", SqlText.Escape(p0, p1, p2, p3, p4, p5, p6));
        }
        public string load123(params object[] obj)
        {
            // Only {6} is wrapped in wildcards here, and {1} to {5} are passed as given, so
            // callers supply their own patterns.
            return string.Format(@"exec Q_GetCpBm;1 {0},'%','%{6}%','{1}','{2}','{3}','{5}','{4}' ", SqlText.Escape(obj));
        }



        public string load2(String p1 = "%")
        {
            return String.Format(@"
           exec sp_executesql N'Select Distinct Tm as Mc
From VB_CpBm
Where LbMc like @P1
  and TF = 1
Order by Tm
', N'@P1 varchar(24)', '{0}'
            ", SqlText.Escape(p1));
        }
        public string load3(String p1 = "%")
        {
            return String.Format(@"
           exec sp_executesql N'Select Distinct Tm as Mc
From VB_CpBm
Where LbMc like @P1
  and TF = 1
Order by Tm
', N'@P1 varchar(24)', '{0}'
            ", SqlText.Escape(p1));
        }
    }
}
