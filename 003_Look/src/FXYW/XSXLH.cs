/*
 * Builds SQL Server command text for searches on Ph, formatting each method's arguments after
 * SqlText.EscapeAll. The two sp_executesql queries use only the first argument, wrapped as a
 * '%value%' LIKE pattern.
 */
using System.Linq;

namespace Look.FXYW
{
    public class XSXLH
    {
        /// <summary>
        /// The first argument is placed unquoted and the second inside a '%...%' pattern, so (5,
        /// "A1") yields exec Q_CkdPh;1 5,'%A1%' if EscapeAll leaves them unchanged.
        /// </summary>
        public string load1(params object[] obj)
        {
            return string.Format(
@"exec Q_CkdPh;1 {0},'%{1}%'", SqlText.EscapeAll(obj));
        }
        
        public string load2(params object[] obj)
        {
            // Quotes inside the N'...' literal are doubled, so '''' reaches the server as an empty
            // string; a null Ph then matches only an empty argument.
            return string.Format(
@"exec sp_executesql N'select BxdT.ED, BxdT.Rq, BxdT.BH, BxdT.Lx, BxdT.DwID, BxdT.WlDw, BxdT.CustID, BxdT.CustMc, BxdT.EmpID, BxdT.Jsr,
       BxdV.CpBH, CpBm.Mc as CpMc, CpBm.JlDw, BxdV.Ph, BxdV.Nr, BxdV.Nc, BxdV.Nr - IsNULL(BxdV.Nc, 0) as Ny, 
       BxdV.RqB, BxdV.RqXs, BxdV.Sm, BxdV.Sm1, BxdV.Sm2,
       BxdT.Stock, BxdT.Bad, BxdT.Qc, BxdT.Kd, BxdT.Rk, BxdT.RqE, BxdT.Ck, BxdT.RqF, BxdT.SysEmp, 
       DATEDIFF(day, BxdT.RqE, BxdT.RqF) AS ZDays, DATEDIFF(day, BxdV.RqB, BxdT.RqF) AS CDays
from VD_BxdT as BxdT
inner join BxdV on BxdT.BH = BxdV.BH
inner join VB_CpBm as CpBm on BxdV.CpBH = CpBm.CpBH

where  BxdT.Kd = 1
  and  BxdT.Rk = 1
  and  IsNULL(BxdV.Ph, '''') like @P1
order by BxdT.Rq
',N'@P1 varchar(50)','%{0}%'", SqlText.EscapeAll(obj));
        }

        public string load3(params object[] obj)
        {
            // {0} fills both @P1 and @P2, so a row matches when Ph or Ph2 contains the argument;
            // missing BbdV prices fall back to BbdB.
            return string.Format(
@"exec sp_executesql N'select BbdT.ED, BbdT.Rq, BbdT.BH, BbdT.DwID, BbdT.WlDw, BbdT.CustID, BbdT.CustMc, BbdT.EmpID, BbdT.Jsr,
       BbdV.YdBH, BbdV.CpBH, CpBm.Mc as CpMc, CpBm.JlDw, BbdV.Ph, BbdV.Nc, BbdV.CpBH2, BbdV.CpMc2, BbdV.Ph2, BbdV.Sm,
       IsNULL(BbdV.DjCb, BbdB.DjCb) as DjCb, IsNULL(BbdV.DjXs, BbdB.DjXs) as DjXs,  BxdT.Rq AS RqBx,
       BbdV.Nc*IsNULL(BbdV.DjCb, BbdB.DjCb) as JeCb, BbdV.Nc*IsNULL(BbdV.DjXs, BbdB.DjXs) as JeXs, 
      (BbdV.Nc*IsNULL(BbdV.DjCb, BbdB.DjCb) - BbdV.Nc*IsNULL(BbdV.DjXs, BbdB.DjXs)) as JeLr,  
       BbdT.Stock, BbdT.FlagBad, BbdT.FlagTh, BbdT.FlagXsTh, BbdT.Kd, BbdT.Ck, BbdT.RqE, BbdT.SysEmp
from VD_BbdT as BbdT
inner join VD_BbdV as BbdV on BbdT.BH = BbdV.BH
inner join VB_CpBm as CpBm on BbdV.CpBH = CpBm.CpBH
left outer join BxdT On BxdT.BH = BbdV.YdBH
left outer join BbdB on BbdT.BH = BbdB.BH and BbdV.CpBH = BbdB.CpBH
where BbdT.Kd = 1
  and BbdT.Ck = 1
  and (IsNULL(BbdV.Ph, '''') like @P1 or IsNULL(BbdV.Ph2, '''') like @P2)
order by BbdT.Rq
',N'@P1 varchar(50),@P2 varchar(50)','%{0}%','%{0}%'
", SqlText.EscapeAll(obj));
        }
    }
}
