/*
 * Builds a Q_BjdKd call that passes NULL second and places {3} before {2}.
 */
using System.Data.SqlClient;

namespace Look.XSYW
{
    public class XSBJ
    {
        public string load1(params object[] objs)
        {
            return string.Format(@"
  exec Q_BjdKd;1 {0},NULL,'{1}','{3}','{2}'
            ", SqlText.Escape(objs));
        }
    }
}
