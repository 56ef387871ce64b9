/*
 * Builds sp_executesql queries over VA_CpDx and the VD_FxdT and VD_FxdV views, with arguments
 * quote-escaped by SqlText.EscapeAll.
 */
namespace Look.FXYW
{
    public class HJFX
    {
        public string load1(params object[] obj)
        {
            // A null WlDw is compared as the fixed unit label, so obj[0] must equal either a real
            // unit name or that label, which are the Mc values load2 returns. obj[2], obj[4],
            // obj[5], obj[7] and obj[6] go to @P2 through @P6 without wildcards, and only obj[3]
            // is wrapped in % for Ph.
            return string.Format(
@"
exec sp_executesql N'Select ED, CpBH, CpMc, JlDw, Ph, Nwx, DwID, WlDw, Sm
From VA_CpDx
Where Nwx > 0
  and IsNULL(WlDw, ''未指定单位'') = @P1
  and IsNULL(LbMc, '''') like @P2
  and IsNULL(Tm, '''') like @P3
  and IsNULL(XL, '''') like @P4
  and IsNULL(Xh, '''') like @P5
  and IsNULL(CpBH, '''') like @P6
  and IsNULL(Ph, '''') like @P7

',N'@P1 varchar(24),@P2 varchar(24),@P3 varchar(12),@P4 varchar(16),@P5 varchar(16),@P6 varchar(20),@P7 varchar(50)','{0}','{2}','{4}','{5}','{7}','{6}','%{3}%'

", SqlText.EscapeAll(obj));
        }

        public string load2(params object[] obj)
        {
            // Uses the same argument mapping as load1, but every pattern is wrapped in %. Units
            // with an FxdT row where Kd = 1 and Ck = 0 are excluded.
            return string.Format(
@"

exec sp_executesql N'Select Distinct IsNULL(WlDw, ''未指定单位'') as Mc
From VA_CpDx
Where Nwx > 0
  and IsNULL(WlDw, ''未指定单位'') like @P1
  and IsNULL(LbMc, '''') like @P2
  and IsNULL(Tm, '''') like @P3
  and IsNULL(XL, '''') like @P4
  and IsNULL(Xh, '''') like @P5
  and IsNULL(CpBH, '''') like @P6

  and DwID not in 
   (Select Distinct DwID
    From FxdT
    Where Kd = 1 and Ck = 0
   )
',N'@P1 varchar(24),@P2 varchar(24),@P3 varchar(12),@P4 varchar(16),@P5 varchar(16),@P6 varchar(20)','%{0}%','%{2}%','%{4}%','%{5}%','%{7}%','%{6}%'
", SqlText.EscapeAll(obj));
        }

        public string load3(params object[] obj)
        {
            // obj[1] is the handler pattern and obj[0] the unit pattern, and both are wrapped in
            // %.
            return string.Format(
@"
exec sp_executesql N'Declare @Jsr varchar(30)
Set @Jsr = @P1
Select *
From VD_FxdT
Where WlDw like @P2 
  and (IsNull(Jsr, '''') like @Jsr Or IsNull(SysEmp, '''') like @Jsr)
  and Kd = 1
  and Ck = 0
Order by BH
',N'@P1 varchar(8),@P2 varchar(24)','%{1}%','%{0}%'
", SqlText.EscapeAll(obj));
        }

        public string load4(params object[] obj)
        {
            // Returns the lines of the document numbered obj[0], ordered by ED.
            return string.Format(
@"
exec sp_executesql N'Select *
From VD_FxdV
Where BH = @P1
Order By ED
',N'@P1 varchar(10)','{0}'
", SqlText.EscapeAll(obj));
        }
    }
}
