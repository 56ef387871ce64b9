/*
 * Builds a Q_CkdCpXs call from at least 22 reordered arguments, several wrapped as %...% patterns,
 * and ends with a fixed %.
 */
using System.Data.SqlClient;

namespace Look.XSYW
{
    public class CXSSP
    {
        public string load1(params object[] objs)
        {
            return string.Format(@"
exec Q_CkdCpXs;1 {0},'{1}','{2}','%{12}%','{7}','%{16}%','%{20}%','{17}','{13}','{9}','{8}','{5}','{6}','%{11}%','{14}','%{15}%','%{19}%','{18}','{4}','{3}','{21}','%'
            ", SqlText.Escape(objs));
        }
    }
}
