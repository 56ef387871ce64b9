/*
 * Builds an sp_executesql query over VA_WbKc from quote-escaped arguments.
 */
namespace Look.FXYW
{
    public class HaoJGL
    {
        public string load1(params object[] obj)
        {
            // Needs eight arguments. obj[7] is the WlDw pattern; obj[1], obj[2] and obj[3] go to
            // LbMc, Tm and XL, obj[5] to Xh, obj[4] to CpBH and obj[6] to Ph, all wrapped in %. N
            // comes back named Nwb.
            return string.Format(
@"exec sp_executesql N'Select ED, CpBH, CpMc, JlDw, Ph, N as Nwb, Sm, DwID, WlDw
From VA_WbKc
Where IsNULL(N, 0) <> 0
  and IsNULL(WlDw, '''') like @P1
  and IsNULL(LbMc, '''') like @P2
  and IsNULL(Tm, '''') like @P3
  and IsNULL(XL, '''') like @P4
  and IsNULL(Xh, '''') like @P5
  and IsNULL(CpBH, '''') like @P6
  and IsNULL(Ph, '''') like @P7
Order by LbMc, CpMc
',N'@P1 varchar(24),@P2 varchar(24),@P3 varchar(12),@P4 varchar(16),@P5 varchar(16),@P6 varchar(20),@P7 varchar(50)','%{7}%','%{1}%','%{2}%','%{3}%','%{5}%','%{4}%','%{6}%'", SqlText.EscapeAll(obj));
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
