/*
 * Builds a Q_FkdChk call with the first two arguments unquoted and the next two as quoted, escaped
 * strings; fewer than four throw FormatException.
 */
namespace Look.YWSH
{
    public class FKSH
    {
        public string load1(params object[] obj)
        {
            return string.Format("exec Q_FkdChk;1 {0},{1},'{2}','{3}'", SqlText.Escape(obj));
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
