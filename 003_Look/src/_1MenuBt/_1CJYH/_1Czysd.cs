/*
 * Builds Bas_Emp listings filtered on Worker = 1 (load1) or Worker = 0 (load3), plus a Bas_Dept
 * list (load2); the employee queries match Dm against the first argument.
 */
namespace Look._1MenuBt._1CJYH
{
    public class _1Czysd
    {
        public string load1(params object[] obj)
        {
            // @P1 is fixed to '%', and IsNull maps a missing department name to an empty one, so
            // employees with no Bas_Dept row are still listed.
            return string.Format(@"
exec sp_executesql N'Select  Bas_Emp.[ID],  Bas_Emp.BH,  Bas_Emp.Mc,  Bas_Dept.Mc AS Dept,  Bas_Emp.Worker,  Bas_Emp.QxMobile 
From Bas_Emp 
LEFT OUTER JOIN Bas_Dept ON Bas_Emp.DepID = Bas_Dept.ID
Where Bas_Emp.TF = 1
  and Bas_Emp.Worker = 1
  and IsNull( Bas_Dept.Mc, '''') like @P1
  and (Bas_Emp.Dm like @P2)
Order by Bas_Emp.BH, Bas_Emp.Mc
',N'@P1 varchar(16),@P2 varchar(8)','%','%{0}%'
            ", SqlText.Escape(obj));
        }
        public string load2(params object[] obj)
        {
            // The text has no placeholders, so any arguments are ignored and the query is returned
            // as written.
            return string.Format(@"Select [ID], Mc
From Bas_Dept
Where [ID] > 0
Order by BH, Mc", obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format(@"
exec sp_executesql N'Select  Bas_Emp.[ID],  Bas_Emp.BH,  Bas_Emp.Mc,  Bas_Dept.Mc AS Dept,  Bas_Emp.Worker,  Bas_Emp.QxMobile 
From Bas_Emp 
LEFT OUTER JOIN Bas_Dept ON Bas_Emp.DepID = Bas_Dept.ID
Where Bas_Emp.TF = 1
  and Bas_Emp.Worker = 0
  and IsNull( Bas_Dept.Mc, '''') like @P1
  and (Bas_Emp.Dm like @P2)
Order by Bas_Emp.BH, Bas_Emp.Mc


',N'@P1 varchar(16),@P2 varchar(8)','%','%{0}%' 

", SqlText.Escape(obj));
        }
    }
}
