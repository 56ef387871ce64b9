/*
 * Builds T-SQL command text as strings; load1 wraps a fixed query over VD_TjdT in sp_executesql
 * and splices its quote-escaped arguments in as literal parameter values.
 */
namespace Look.CWYW
{
    public class CDJD
    {
        public string load1(params object[] obj)
        {
            // Needs at least four arguments: obj[0] and obj[1] bound RqE inclusively through
            // between, and obj[2] and obj[3] are LIKE patterns sent as given, so callers add their
            // own wildcards.
            return string.Format(
@"exec sp_executesql N'Select *
From VD_TjdT
Where Cn = 1
  and (RqE between @P1 and @P2)
  and IsNULL(Dept, '''') like @P3
  and IsNULL(Jsr, '''') like @P4
Order by BH
',N'@P1 datetime,@P2 datetime,@P3 varchar(80),@P4 varchar(80)','{0}','{1}','{2}','{3}'", SqlText.EscapeAll(obj));
        }

        public string load2(params object[] obj)
        {
            return string.Format(
@"ddddddddddddddddddd", obj);
        }

        public string load3(params object[] obj)
        {
            return string.Format(
@"ddddddddddddddddddd", obj);
        }
    }
}
