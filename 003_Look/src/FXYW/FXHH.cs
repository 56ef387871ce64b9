/*
 * Builds sp_executesql queries over the VA_CpFxdV, VD_FbdT, VD_FbdB and VD_FbdV data. Every method
 * escapes its arguments through SqlText.EscapeAll and puts them in as literals.
 */
namespace Look.FXYW
{
    public class FXHH
    {
        public string load1(params object[] obj)
        {
            // Needs at least eight arguments. obj[0] must equal WlDw exactly, while the other
            // patterns are wrapped in % and mapped out of order: obj[2] to LbMc, obj[4] to Tm,
            // obj[5] to XL, obj[7] to Xh, obj[6] to CpBH and obj[3] to Ph.
            return string.Format(
@"exec sp_executesql N'Select VED, ED, BH, CpBH, CpMc, Ph, JlDw, Nx, RqE, Sm, WlDw
From VA_CpFxdV
Where Nx <> 0
  and WlDw = @P1
  and IsNULL(LbMc, '''') like @P2
  and IsNULL(Tm, '''') like @P3
  and IsNULL(XL, '''') like @P4
  and IsNULL(Xh, '''') like @P5
  and IsNULL(CpBH, '''') like @P6
  and IsNULL(Ph, '''') like @P7
',N'@P1 varchar(24),@P2 varchar(24),@P3 varchar(12),@P4 varchar(16),@P5 varchar(32),@P6 varchar(20),@P7 varchar(50)','{0}','%{2}%','%{4}%','%{5}%','%{7}%','%{6}%','%{3}%'", SqlText.EscapeAll(obj));
        }

        public string load2(params object[] obj)
        {
            // obj[1] becomes '%value%' for the handler match on Jsr or SysEmp, and obj[0] becomes
            // the WlDw pattern.
            return string.Format(
@"
exec sp_executesql N'Declare @Jsr varchar(30)
Set @Jsr = @P1
Select *
From VD_FbdT
Where WlDw like @P2
  and (IsNull(Jsr, '''') like @Jsr Or IsNull(SysEmp, '''') like @Jsr) 
  and Kd = 1
  and Rk = 0
Order by BH
',N'@P1 varchar(8),@P2 varchar(24)','%{1}%','%{0}%'
", SqlText.EscapeAll(obj));
        }

        public string load3(params object[] obj)
        {
            // Leaves out every DwID that has an FbdT row with Kd = 1 and Rk = 0, the same
            // conditions load2 applies to VD_FbdT.
            return string.Format(
@"exec sp_executesql N'Select Distinct WlDw as Mc
From VA_CpFxdV
Where Nx <> 0
  and WlDw like @P1
  and DwID not in 
   (Select Distinct DwID
    From FbdT
    Where Kd = 1 and Rk = 0
   )
Order By WlDw
',N'@P1 varchar(24)','%{0}%'", SqlText.EscapeAll(obj));
        }

        public string load4(params object[] obj)
        {
            // Reads the header of the document numbered obj[0]; load6 and load5 read that
            // document's FbdB and FbdV rows.
            return string.Format(
@"
exec sp_executesql N'Select *
From VD_FbdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText.EscapeAll(obj));
        }

        public string load6(params object[] obj)
        {
            return string.Format(
@"
exec sp_executesql N'Select *
From VD_FbdB
Where BH = @P1

',N'@P1 varchar(10)','{0}'
", SqlText.EscapeAll(obj));
        }

        public string load5(params object[] obj)
        {
            // DjCb and JeCb are returned a second time under the names DjRk and JeRk.
            return string.Format(
@"
exec sp_executesql N'Select FbdV.*, FbdV.DjCb as DjRk, FbdV.JeCb as JeRk
From VD_FbdV as FbdV
--Left Outer Join FbdB as FbdB on FbdV.BH = FbdB.BH and FbdV.CpBH = FbdB.CpBH
Where FbdV.BH = @P1
Order By FbdV.ED
',N'@P1 varchar(10)','{0}'
", SqlText.EscapeAll(obj));
        }
    }
}
