/*
 * Builds sp_executesql queries over VA_CpDx that filter on the same six text patterns.
 */
namespace Look.FXYW
{
    public class HJGL
    {
        public string load1(params object[] obj)
        {
            // Needs at least seven arguments. obj[1], obj[3], obj[4], obj[6], obj[5] and obj[2]
            // fill @P1 through @P6, each wrapped in %. IsNULL(Nwx, 0) <> 0 also drops rows whose
            // Nwx is null.
            return string.Format(
@"exec sp_executesql N'Select TP, ED, CpBH, CpMc, JlDw, Ph, Nwx, DwID, WlDw, Sm
From VA_CpDx
Where IsNULL(Nwx, 0) <> 0
  and IsNULL(LbMc, '''') like @P1
  and IsNULL(Tm, '''') like @P2
  and IsNULL(XL, '''') like @P3 
  and IsNULL(Xh, '''') like @P4
  and IsNULL(CpBH, '''') like @P5
  and IsNULL(Ph, '''') like @P6
Order By LbMc, CpMc
',N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16),@P4 varchar(16),@P5 varchar(20),@P6 varchar(50)','%{1}%','%{3}%','%{4}%','%{6}%','%{5}%','%{2}%'", SqlText.EscapeAll(obj));
        }

        public string load2(params object[] obj)
        {
            return string.Format(
@"ddddddddddddddddddd", obj);
        }

        public string load3(params object[] obj)
        {
            // Uses the same filters and argument mapping as load1, but keeps rows with a positive
            // Nbad instead of a nonzero Nwx.
            return string.Format(
@"exec sp_executesql N'Select TP, ED, CpBH, CpMc, JlDw, Ph, Nbad, DwID, WlDw, Sm
From VA_CpDx
Where IsNULL(Nbad, 0) > 0
  and IsNULL(LbMc, '''') like @P1
  and IsNULL(Tm, '''') like @P2
  and IsNULL(XL, '''') like @P3
  and IsNULL(Xh, '''') like @P4
  and IsNULL(CpBH, '''') like @P5
  and IsNULL(Ph, '''') like @P6
Order By LbMc, CpMc

',N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16),@P4 varchar(16),@P5 varchar(20),@P6 varchar(50)','%{1}%','%{3}%','%{4}%','%{6}%','%{5}%','%{2}%'", SqlText.EscapeAll(obj));
        }
    }
}
