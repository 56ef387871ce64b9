/*
 * Builds a Q_SkdBCd call from thirteen arguments placed in the procedure's own order; {0} and {12}
 * go unquoted and the others as quoted, escaped strings.
 */
using System.Data.SqlClient;

namespace Look.SKT
{
    public class CSKD
    {
        public string load1(params object[] obj)
        {
            return string.Format(@"exec Q_SkdBCd;1 {0},'{10}','{11}','{2}','{5}','{3}','{4}','{1}','{8}','{7}','{6}','{9}',{12}", SqlText.Escape(obj));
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
