/*
 * Builds sp_executesql command strings for queries on repair-related views and the VA_WbKc and
 * VA_CpWk data. Each method quote-escapes its arguments with SqlText.EscapeAll and places them as
 * literal values after the parameter declaration list, so the SQL body never changes with input.
 * In load2 and load3, @P3 chooses between two branches, but both methods pass 0 for it, so only
 * the @NotCp = 0 branch runs.
 */
namespace Look.FXYW
{
    public class BXHC
    {
        public string load1(params object[] obj)
        {
            // Needs at least 14 arguments, since the highest placeholder is 13. obj[0] matches
            // WlDw, and obj[2] to obj[4] match the unit's Hy, CityMc and Dq, all as given; @P5 is
            // fixed to '%'. obj[6] to obj[13] are wrapped in % for contains-matching, with obj[10]
            // going to CpBH and obj[9] to BH. Example: obj[7] = "A1" sends '%A1%' to @P7.
            return string.Format(@"exec sp_executesql N'Select Bxd.*, WbKc.CpMc as CpMc2, WbKc.N as Ne, CpDx.WlDw as JhDw, 
BxdV.EmpMc, BxdV.CpCxd, BxdV.CpStatus, BxdV.IdeaCl, BxdV.IsCharge,
BxdV.JeCharge, BxdV.TestInfo
From VA_CpBxdV as Bxd 
Inner Join VB_JxDw On Bxd.WlDw = VB_JxDw.Jc
Left Outer Join VA_WbKc as WbKc on Bxd.CpBH2 = WbKc.CpBH and Bxd.Ph2 = WbKc.Ph
Left Outer Join VA_CpDx as CpDx on Bxd.CpBH = CpDx.CpBH and Bxd.Ph = CpDx.Ph
Left Outer Join VD_BxdV as BxdV on Bxd.BH = BxdV.BH and Bxd.CpBH = BxdV.CpBH and Bxd.Ph = BxdV.Ph
Where Bxd.IsReplace = 0
  and Bxd.WlDw like @P1
  and IsNULL(VB_JxDw.Hy, '''')  like @P2
  and IsNULL(VB_JxDw.CityMc, '''')  like @P3
  and IsNULL(VB_JxDw.Dq, '''')  like @P4
  and Bxd.Stock like @P5

  and IsNULL(Bxd.LbMc, '''')  like @P6
  and IsNULL(Bxd.Tm, '''')  like @P7
  and IsNULL(Bxd.XL, '''')  like @P8
  and IsNULL(Bxd.Xh, '''')  like @P9
  and IsNULL(Bxd.CpBH, '''')  like @P10
  and IsNULL(Bxd.BH, '''')  like @P11
  and IsNULL(Bxd.Ph, '''')  like @P12
  and IsNULL(Bxd.Sm, '''')  like @P13
Order by Bxd.WlDw, Bxd.CpBH, Bxd.CpMc
',N'@P1 varchar(24),@P2 varchar(16),@P3 varchar(12),@P4 varchar(16),@P5 varchar(2),@P6 varchar(24),@P7 varchar(12),@P8 varchar(16),@P9 varchar(32),@P10 varchar(20),@P11 varchar(10),@P12 varchar(50),@P13 
varchar(50)','{0}','{2}','{3}','{4}','%','%{6}%','%{7}%','%{8}%','%{10}%','%{9}%','%{11}%','%{12}%','%{13}%'", SqlText.EscapeAll(obj));
        }

        public string load2(params object[] obj)
        {
            // obj[0] is placed unquoted as the int @ED, so it must format as a number; obj[1] is
            // the product code. Rows for that code get Num = 1 and other products of the same
            // category get Num = 2, so ordering by Num lists the exact product first. The category
            // subquery must yield at most one row, or SQL Server raises an error.
            return string.Format(
@"
exec sp_executesql N'Declare @ED Int
Declare @CpBH Varchar(30)
Declare @NotCp Bit

Select @ED = @P1
Select @CpBH = @P2
Select @NotCp = @P3

if (@NotCp = 0)
Begin 
        Select LbMc, CpBH, CpMc, N, DwID, WlDw
        From
        (Select 1 as Num, LbMc, CpBH, CpMc, Sum(N) as N, DwID, WlDw
	From VA_WbKc as WbKc
	Where WbKc.CpBH = @CpBH 
	Group By CpBH, LbMc, CpMc, DwID, WlDw

        Union All
  
	Select 2 as Num, LbMc, CpBH, CpMc, Sum(N) as N, DwID, WlDw
	From VA_WbKc as WbKc
	Where WbKc.CpBH <> @CpBH 
          and LbID = (Select CpBm.LbID From BxdV Inner Join
	              Bas_CpBm as CpBm on BxdV.CpBH = CpBm.CpBH
	              Where BxdV.ED = @ED
	             )
	Group By CpBH, LbMc, CpMc, DwID, WlDw) as Wb
        Order by Wb.Num, Wb.LbMc, Wb.CpMc 
End
Else Begin
	Select LbMc, CpBH, CpMc, Sum(N) as N, DwID, WlDw
	From VA_WbKc as WbKc
	Where WbKc.CpBH = @CpBH 
	Group By CpBH, LbMc, CpMc, DwID, WlDw
        Order by LbMc, CpMc 
End
',N'@P1 int,@P2 varchar(30),@P3 bit',{0},'{1}',0", SqlText.EscapeAll(obj));
        }

        public string load3(params object[] obj)
        {
            // With @NotCp fixed to 0, the result is the VA_CpWk rows in the same category as the
            // BxdV entry whose ED is obj[0]; obj[1] is read only by the other branch.
            return string.Format(
@"
exec sp_executesql N'Declare @ED Int
Declare @CpBH Varchar(30)
Declare @NotCp Bit

Select @ED = @P1
Select @CpBH = @P2
Select @NotCp = @P3

if (@NotCp = 0)
Begin 
	Select *
	From VA_CpWk as CpWk
	Where LbID = (Select CpBm.LbID From BxdV Inner Join
	              Bas_CpBm as CpBm on BxdV.CpBH = CpBm.CpBH
	              Where BxdV.ED = @ED )
	Order By CpBH, CpMc, Ph
End
Else Begin
	Select *
	From VA_CpWk as CpWk
	Where CpWk.CpBH = @CpBH
	Order By CpBH, CpMc, Ph
End
',N'@P1 int,@P2 varchar(30),@P3 bit',{0},'{1}',0", SqlText.EscapeAll(obj));
        }
    }
}
