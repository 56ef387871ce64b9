/*
 * Builds sp_executesql queries over VD_BxdT and VD_BxdV from quote-escaped arguments.
 */
namespace Look.FXYW
{
    public class BXQR
    {
        public string load1(params object[] obj)
        {
            // The arguments are swapped: obj[1] feeds @Jsr, which is matched against both Jsr and
            // SysEmp, and obj[0] feeds the WlDw pattern. No wildcards are added.
            return string.Format(
@"
exec sp_executesql N'Declare @Jsr varchar(30)
Set @Jsr = @P1
Select TP, ED, BH, DwID, WlDw, CustMc, EmpID, Jsr, Prn, Rq, SysEmp, Sm, Bad
From VD_BxdT
Where WlDw like @P2
  and (IsNull(Jsr, '''') like @Jsr Or IsNull(SysEmp, '''') like @Jsr)
--  and Stock = 1
  and Kd = 1
  and Rk = 0
Order by BH
',N'@P1 varchar(8),@P2 varchar(24)','{1}','{0}'
", SqlText.EscapeAll(obj));
        }

        public string load2(params object[] obj)
        {
            // Returns every line of the document whose number is obj[0], ordered by ED.
            return string.Format(
@"exec sp_executesql N'Select *
From VD_BxdV
Where BH = @P1
Order By ED
',N'@P1 varchar(10)','{0}'", SqlText.EscapeAll(obj));
        }

        public string load3(params object[] obj)
        {
            return string.Format(
@"ddddddddddddddddddd", obj);
        }
    }
}
