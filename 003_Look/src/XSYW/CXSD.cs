/*
 * Builds a Q_CkdXsCd call from optional values that default to %, which matches anything; p0 is
 * unquoted, p7 comes before p6, and p10 becomes a %...% contains pattern.
 */
using System;
using System.Data.SqlClient;

namespace Look.XSYW
{
    public class CXSD
    {
        public string load1(int p0 = 0, String p1 = "%", String p2 = "%", String p3 = "%",
            String p4 = "%", String p5 = "%", String p6 = "%", String p7 = "%", String p8 = "%", String p9 = "%", String p10 = "%"
            )
        {
            String v = String.Format(@"
 exec Q_CkdXsCd;1 {0},'{1}','{2}','{3}','{4}','{5}','{7}','{6}','{9}','%{10}%'
            ", SqlText.Escape(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10));
            return v;
        }
    }
}
