/*
 * Builds a Q_CkdNd call with p0 unquoted, a fixed % as the second argument, then p1 to p3 as
 * quoted strings.
 */
using System;
using System.Data.SqlClient;

namespace Look.XSYW
{
    public class NBCK
    {
        public string load1(int p0 = 0, String p1 = "%", String p2 = "%", String p3 = "%")
        {
            return String.Format(@"
             exec Q_CkdNd;1 {0},'%','{1}','{2}','{3}'
                        ", SqlText.Escape(p0, p1, p2, p3));
        }
    }
}
