/*
 * Builds the same Q_CkdCn call as XSSK but keeps the argument order, so the third argument becomes
 * the %...% contains pattern.
 */
using System.Data.SqlClient;

namespace Look.SKT
{
    public class ZXYW
    {
        public string load1(params object[] obj)
        {
            return string.Format("exec Q_CkdCn;1 {0},'{1}','%{2}%'", SqlText.Escape(obj));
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
