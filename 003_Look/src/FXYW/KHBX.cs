/*
 * Builds an sp_executesql query over VD_BxdT from quote-escaped arguments.
 */
namespace Look.FXYW
{
    public class KHBX
    {
        public string load1(params object[] obj)
        {
            // obj[1] is the handler pattern and obj[0] the unit pattern, both sent as given. Rows
            // with Rk = 1 are kept only when IsReplace = 1.
            return string.Format(
@"exec sp_executesql N'Declare @Jsr varchar(30)
Set @Jsr = @P1 
Select *
From VD_BxdT
Where Stock = 0
  and Kd = 1
  and Ck = 0
  and Qc = 0
  and (Rk = 0 or (Rk = 1 and IsReplace = 1))
  and WlDw like @P2
  and (IsNull(Jsr, '''') like @Jsr Or IsNull(SysEmp, '''') like @Jsr)
Order By BH
',N'@P1 varchar(8),@P2 varchar(24)','{1}','{0}'", SqlText.EscapeAll(obj));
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
