/*
 * Builds SQL command strings for a payment workflow: picking a trading unit, listing receipts
 * through the Q_RkdFk procedure, listing payment documents from VD_Fkm and reading settlement
 * lines from JsdB. Each string parameter is escaped with SqlText.Escape and defaults to '%', which
 * as a LIKE pattern matches any non-null value. Integer parameters are inserted unquoted. FKD and
 * load2 produce the same query, and load1 is a reduced form of JHRKD.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Look.JHYW
{
    public class FKSQ : Base
    {
        public string LWDW(int p1 = 0, string p2 = "%", string p3 = "%")
        {
            // p2 chooses one of three branches. The first Lx literal keeps units of that type or
            // with Wl = 1 and excludes the retail unit; the second literal does the same for its
            // own type; any other value, including the default '%', runs the branch over all
            // units. p3 is matched against code, short name, member number, contact and both phone
            // fields. A unit passes when Func_CxDwWl returns 1 for employee p1, or otherwise when
            // Func_RightWlDw allows that unit.
            return string.Format(
            @"exec sp_executesql N'Declare @EmpID int
Set @EmpID = @P1

Declare @Lx varchar(12)
Select @Lx = @P2

Declare @Dm varchar(16)
Select @Dm = @P3

Declare @CxDwWl bit
Set @CxDwWl = [dbo].[Func_CxDwWl] (@EmpID)

if @Lx=''客户'' begin
  Select JxDw.[ID], JxDw.Jc, JxDw.Dm, JxDw.Lx, JxDw.FlagAL
  from Bas_JxDw as JxDw
  Left Outer Join Bas_Member as Member On JxDw.ID = Member.DwID
  Where (JxDw.Dm like @Dm or JxDw.Jc like @Dm or IsNULL(Member.BH, '''') like @Dm or IsNULL(JxDw.Lxr,'''') like @Dm or IsNULL(JxDw.Tel,'''') like @Dm or IsNULL(JxDw.Stel,'''') like @Dm)
    and (JxDw.Jc <> ''零售'')
    and ((JxDw.Lx=''客户'') or (JxDw.Wl=1))
    and JxDw.TF = 1
    and (@CxDwWl = 1 or [dbo].[Func_RightWlDw] (@EmpID, JxDw.[ID]) = 1)
  
end else if @Lx=''客商'' begin
  Select JxDw.[ID], JxDw.Jc, JxDw.Dm, JxDw.Lx, JxDw.FlagAL
  from Bas_JxDw as JxDw
  Left Outer Join Bas_Member as Member On JxDw.ID = Member.DwID
  Where (JxDw.Dm like @Dm or JxDw.Jc like @Dm or IsNULL(Member.BH, '''') like @Dm or IsNULL(JxDw.Lxr,'''') like @Dm or IsNULL(JxDw.Tel,'''') like @Dm or IsNULL(JxDw.Stel,'''') like @Dm)
    and ((JxDw.Lx=''客商'') or (JxDw.Wl=1))
    and JxDw.TF = 1
    and (@CxDwWl = 1 or [dbo].[Func_RightWlDw] (@EmpID, JxDw.[ID]) = 1)

end else begin -- 往来（ALL）
  Select JxDw.[ID], JxDw.Jc, JxDw.Dm, JxDw.Lx, JxDw.FlagAL
  from Bas_JxDw as JxDw
  Left Outer Join Bas_Member as Member On JxDw.ID = Member.DwID
  Where (JxDw.Dm like @Dm or JxDw.Jc like @Dm or IsNULL(Member.BH, '''') like @Dm or IsNULL(JxDw.Lxr,'''') like @Dm or IsNULL(JxDw.Tel,'''') like @Dm or IsNULL(JxDw.Stel,'''') like @Dm)
    and JxDw.TF = 1
    and (@CxDwWl = 1 or [dbo].[Func_RightWlDw] (@EmpID, JxDw.[ID]) = 1)
end
', N'@P1 int,@P2 varchar(12),@P3 varchar(16)', {0}, '{1}', '{2}'
", p1, SqlText.Escape(p2), SqlText.Escape(p3));
        }

        public string JHRKD(int p1 = 0, string p2 = "%", string p3 = "%", string p4 = "%", string p5 = "%")
        {
            // Passes p1 unquoted and p2 to p5 as quoted literals, in that position order.
            return string.Format(
"exec Q_RkdFk {0}, '{1}', '{2}', '{3}', '{4}'", p1, SqlText.Escape(p2), SqlText.Escape(p3), SqlText.Escape(p4), SqlText.Escape(p5));
        }

        public string FKD(int p1 = 0, string p2 = "%")
        {
            // The join on Func_RightRkdTb(p1) keeps only documents whose DepID appears in that
            // function's result for p1. p2 is the WlDw pattern, sent as given.
            return string.Format(
@"exec sp_executesql N'Select TP, ED,  BH, JsdID, DwID, WlDw, Rq, JeFm, Chk, Kd, UnChk, Sm, Lx
From VD_Fkm
Inner Join [dbo].[Func_RightRkdTb](@P1) AS QxDept On QxDept.DepID = VD_Fkm.DepID
Where WlDw like @P2
  and Kd = 1
  and Cn = 0
  and Js = 0
  and Cancel = 0
Order by BH
',N'@P1 int,@P2 varchar(24)',{0},'{1}'", p1, SqlText.Escape(p2));
        }

        public string JSD(int p1 = 0)
        {
            // The type literal's quotes are doubled because it sits inside the N'...' statement
            // text.
            return string.Format(
"exec sp_executesql N'Select *\r\nFrom JsdB\r\nWhere tID = @P1 \r\n  and Lx = ''付款单''\r\nOrder by DjBH\r\n', N'@P1 int', {0}", p1);
        }

        public string load1(int p0 = 0, string p1 = "%", string p2 = "%")
        {
            // Q_RkdFk;1 is group number 1, the procedure an unnumbered call runs. The second and
            // third arguments are fixed to '%', so p1 and p2 fill the fourth and fifth arguments
            // of JHRKD.
            return string.Format(
@"
exec Q_RkdFk;1 {0},'%','%','{1}','{2}'
", p0, SqlText.Escape(p1), SqlText.Escape(p2));
        }

        public string load2(int p0 = 0, string p1 = "%")
        {
            // Produces the same query as FKD, apart from the surrounding line breaks.
            return string.Format(
@"
exec sp_executesql N'Select TP, ED,  BH, JsdID, DwID, WlDw, Rq, JeFm, Chk, Kd, UnChk, Sm, Lx
From VD_Fkm
Inner Join [dbo].[Func_RightRkdTb](@P1) AS QxDept On QxDept.DepID = VD_Fkm.DepID
Where WlDw like @P2
  and Kd = 1
  and Cn = 0
  and Js = 0
  and Cancel = 0
Order by BH
',N'@P1 int,@P2 varchar(24)',{0},'{1}'
", p0, SqlText.Escape(p1));
        }
    }
}
