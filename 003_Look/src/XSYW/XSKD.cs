/*
 * Builds a Q_CkdKd call: p0 unquoted, a fixed % second, then p1, p2, p4 and p3 in that order.
 */
using System;
using System.Data.SqlClient;

namespace Look.XSYW
{
    public class XSKD
    {
        public string load1(int p0 = 0, String p1 = "%", String p2 = "%", String p3 = "%", String p4 = "%")
        {
            return String.Format(@"
    exec Q_CkdKd;1 {0},'%','{1}','{2}','{4}','{3}'
            ", SqlText.Escape(p0, p1, p2, p3, p4));
        }
    }
}
