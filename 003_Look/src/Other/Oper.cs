/*
 * Builds sp_executesql and stored-procedure text for shared lookups: business partners filtered by
 * type, search text and the employee's rights, product selection, and personal contacts. The typed
 * methods quote-double each string with the string Esc. The params-array methods use the array
 * Esc, which copies every element to text with ' doubled. Search text is wrapped as %value% before
 * binding, so the inner queries match substrings with LIKE.
 */
using System.Linq;

namespace Look.Other
{
    public class Oper: Base
    {
        private static string Esc(string s)
        {
            return s == null ? s : s.Replace("'", "''");
        }
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        /// <summary>
        /// p1 is the employee ID, written unquoted. p2 picks the branch: '客户' excludes Jc '零售' and
        /// keeps rows with Lx '客户' or Wl = 1, '客商' keeps rows with Lx '客商' or Wl = 1, and any other
        /// value keeps every row with TF = 1. An empty p3 becomes %% and matches every partner. A
        /// row passes the rights test when Func_CxDwWl returns 1 for the employee, or otherwise
        /// when Func_RightWlDw returns 1 for that employee and row.
        /// </summary>
        public string KS(int p1 = 0, string p2 = "客商", string p3 = "" ,string p4 = "")
        {
            return string.Format(@"
                   
exec sp_executesql N'Declare @EmpID int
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
',N'@P1 int,@P2 varchar(80),@P3 varchar(80)',{0},'{1}','%{2}%'

",p1,Esc(p2),Esc(p3),Esc(p4));
        }
        /// <summary>
        /// Differs from KS in its branches: '客商' matches only Lx '客商', with no Wl = 1 case, and
        /// '往来' returns every row with TF = 1. Any other p2 keeps only rows whose Lx equals p2
        /// itself, so p2 'X' lists rows with Lx 'X'.
        /// </summary>
        public string KS2(int p1 = 0, string p2 = "客商", string p3 = "")
        {
            return string.Format(@"
exec sp_executesql N'Declare @EmpID int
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
                    and ((JxDw.Lx=''客商''))
                    and JxDw.TF = 1
                    and (@CxDwWl = 1 or [dbo].[Func_RightWlDw] (@EmpID, JxDw.[ID]) = 1)
                    end  else if @Lx=''往来'' begin
                    Select JxDw.[ID], JxDw.Jc, JxDw.Dm, JxDw.Lx, JxDw.FlagAL
                    from Bas_JxDw as JxDw
                    Left Outer Join Bas_Member as Member On JxDw.ID = Member.DwID
                    Where (JxDw.Dm like @Dm or JxDw.Jc like @Dm or IsNULL(Member.BH, '''') like @Dm or IsNULL(JxDw.Lxr,'''') like @Dm or IsNULL(JxDw.Tel,'''') like @Dm or IsNULL(JxDw.Stel,'''') like @Dm)
                    and JxDw.TF = 1
                    and (@CxDwWl = 1 or [dbo].[Func_RightWlDw] (@EmpID, JxDw.[ID]) = 1)
                    end else begin -- 往来（ALL）
                    Select JxDw.[ID], JxDw.Jc, JxDw.Dm, JxDw.Lx, JxDw.FlagAL
                    from Bas_JxDw as JxDw
                    Left Outer Join Bas_Member as Member On JxDw.ID = Member.DwID
                    Where (JxDw.Dm like @Dm or JxDw.Jc like @Dm or IsNULL(Member.BH, '''') like @Dm or IsNULL(JxDw.Lxr,'''') like @Dm or IsNULL(JxDw.Tel,'''') like @Dm or IsNULL(JxDw.Stel,'''') like @Dm)
                    and ((JxDw.Lx=@P2))
                    and JxDw.TF = 1
                    and (@CxDwWl = 1 or [dbo].[Func_RightWlDw] (@EmpID, JxDw.[ID]) = 1)
                    end
                    ',N'@P1 int,@P2 varchar(12),@P3 varchar(16)',{0},'{1}','%{2}%'
", p1, Esc(p2), Esc(p3));
        }
        public string XZSP(int p0 = 0 , string p1 = "%", string p2 = "%", string p3 = "%", string p4 = "%", string p5 = "%",string p6="%",string p7 = "%")
        {
            // p0 goes in unquoted and the second argument is fixed to '%'. p1 to p6 become %value%
            // patterns, with p6 placed before p5, and p7 is passed as exact text.
            return string.Format(@"
exec Q_GetCpBmJh2;1 {0},'%','%{1}%','%{2}%','%{3}%','%{4}%','%{6}%','%{5}%','{7}'
",p0,Esc(p1),Esc(p2),Esc(p3),Esc(p4),Esc(p5),Esc(p6),Esc(p7));
        }
        public string XZSP2(params object[] objs)
        {
            // Lists products with TF = 1, Km = 0 and Na > 0, joined to their category. objs[1],
            // objs[2], objs[3] and objs[5] filter category name, Tm, XL and Xh, and objs[0] is
            // matched against either CpBH or DM. Fewer than six elements make string.Format throw
            // FormatException.
            return string.Format(@"
exec sp_executesql N'SELECT *
From Bas_CpBm as CpBm Inner Join
     Bas_CpLb as CpLb on CpBm.LbID = CpLb.ID
Where CpBm.TF = 1
  and CpBm.Km = 0
  and CpBm.Na > 0
  and IsNULL(CpLb.Mc, '''') like @P1
  and IsNULL(CpBm.Tm, '''') like @P2
  and IsNULL(CpBm.XL, '''') like @P3
  and IsNULL(CpBm.Xh, '''') like @P4
  and (CpBm.CpBH like @P5 OR CpBm.DM like @P5 )
Order by CpLb.Mc, CpBm.Mc
 

',N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16),@P4 varchar(16),@P5 varchar(20)','%{1}%','%{2}%','%{3}%','%{5}%','%{0}%'
",Esc(objs));
        }
        public string DYGR(params object[] objs)
        {
            // Reads only objs[0], as the %value% search text. @P2 is fixed to 1, so the first
            // branch always runs and returns at most 50 contacts in no set order. 电话 joins the
            // three phone columns with commas: a null home phone, office 123 and mobile 456 give
            // ,123,456.
            return string.Format(@"exec sp_executesql N'Declare @Dm varchar(80)
Declare @Flag bit
Select @Dm =@P1
Select @Flag = @P2

if (@Flag = 1) begin 
  Select top 50 Gr.ID, Gr.Mc, Gr.Sex, Gr.Dept, Gr.WlDw
       ,IsNULL(Gr.Htel, '''')+'',''+IsNULL(Gr.Otel, '''')+'',''+IsNULL(Gr.Stel, '''') as 电话
       ,Gr.Addr,sm
  From Bas_WlGr as Gr
  Left Outer Join Bas_Member as Member On Gr.ID = Member.GrID
  Where Gr.ID like @Dm
     Or IsNULL(Gr.WlDw, '''') like @Dm
     Or IsNULL(Gr.Dm, '''') like @Dm
     Or IsNULL(Gr.Mc, '''') like @Dm
     Or IsNULL(Gr.Htel, '''') like @Dm
     Or IsNULL(Gr.Otel, '''') like @Dm
     Or IsNULL(Gr.Stel, '''') like @Dm
     Or IsNULL(Member.BH, '''') like @Dm

end else begin 

  Select Gr.ID, Gr.Mc, Gr.Sex, Gr.Dept, Gr.WlDw
        ,IsNULL(Gr.Htel, '''')+'',''+IsNULL(Gr.Otel, '''')+'',''+IsNULL(Gr.Stel, '''') as 电话
        ,Gr.Addr,sm
  From Bas_WlGr as Gr
  Left Outer Join Bas_Member as Member On Gr.ID = Member.GrID
  Where Gr.ID like @Dm
     Or IsNULL(Gr.WlDw, '''') like @Dm
     Or IsNULL(Gr.Dm, '''') like @Dm
     Or IsNULL(Gr.Mc, '''') like @Dm
     Or IsNULL(Gr.Htel, '''') like @Dm
     Or IsNULL(Gr.Otel, '''') like @Dm
     Or IsNULL(Gr.Stel, '''') like @Dm
     Or IsNULL(Member.BH, '''') like @Dm
end
',N'@P1 varchar(80),@P2 bit','%{0}%',1",Esc(objs));
        }
    }
}
