/*
 * Formats a two-part report query: JeSk totals per Bm, BankJc and WayPay from VD_Skd, joined by
 * Union with a per-Bm outstanding amount from VD_CkdT.
 */
using System;
using System.Data.SqlClient;

namespace Look.SKT
{
    public class SKRB
    {
        public string load1(params object[] obj)
        {
            // Both parts limit Bm through Func_RightFdTb(@EmpID) and the same RqS to RqE range.
            // The second part subtracts the JeSk summed per RqE and YdBH on the matching RqCn,
            // e.g. JeXs 500 with 300 collected leaves 200, and drops rows where the two amounts
            // are equal. {3} is unquoted for the int @P4.
            return string.Format(@"
exec sp_executesql N'Declare @RqS DateTime
Declare @RqE DateTime
Declare @Bm varchar(50)
Declare @EmpID Int

Set @RqS = @P1
Set @RqE = @P2

Set @Bm = @P3
Set @EmpID = @P4

Select Skd.Bm, Skd.BankJc as Bank, Skd.WayPay as Mc, Sum(Skd.JeSk) as Je
From VD_Skd as Skd
Inner Join [dbo].[Func_RightFdTb](@EmpID) AS QxFd ON QxFd.Bm = IsNull(Skd.Bm, '''')
Where ((Skd.Lx = ''销售收款'') or (Skd.Lx = ''隔日收款''))
  and Skd.Kd = 1
  and Skd.Cn = 1
  and Skd.RqE Between @RqS and @RqE
  and Skd.Bm like @Bm
Group By Skd.Bm, Skd.BankJc, Skd.WayPay

Union

-- 隔日收款不影响欠款
-- By QRS 2008-6
Select Ckd.Bm, ''欠款'' as Bank, ''欠款'' as Mc
  , Sum(Ckd.JeXs) - IsNULL(Sum(Skd.JeSk), 0) as Je
From VD_CkdT as Ckd
Inner Join [dbo].[Func_RightFdTb](@EmpID) AS QxFd ON QxFd.Bm = IsNull(Ckd.Bm, '''') 
Left Outer Join
  (Select RqE, YdBH, Sum(JeSk) as JeSk
   From Skd
   Group by RqE, YdBH
  ) as Skd on Skd.YdBH = Ckd.BH and Skd.RqE = Ckd.RqCn  
Where (Ckd.Lx = ''零售'' or Ckd.Lx = ''销售'' or Ckd.Lx = ''借转销售'' or Ckd.Lx = ''批发'' or Ckd.Lx = ''组装'')
  and Ckd.Cn = 1
  and Ckd.RqCn Between @RqS and @RqE
  and Ckd.Bm like @Bm
  and Ckd.JeXs <> IsNULL(Skd.JeSk, 0)
Group By Ckd.Bm
',N'@P1 datetime,@P2 datetime,@P3 varchar(50),@P4 int','{0}','{1}','{2}',{3}
", SqlText.Escape(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd", obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd", obj);
        }
    }
}
