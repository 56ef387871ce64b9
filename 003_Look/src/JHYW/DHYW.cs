/*
 * Builds T-SQL text for order screens: stored-procedure calls that open, list and query documents,
 * and sp_executesql queries for a document's lines and its partner list. String arguments are
 * quote-doubled by Esc before they are quoted into the command.
 */
using System;

namespace Look.JHYW
{
     public class DHYW
    {
        private static string Esc(string s)
        {
            return s == null ? s : s.Replace("'", "''");
        }
        //退单开单
        public string load1(int p1 = 0, string p2 = "%", string p3 = "%")
        {
            // The second and third procedure arguments are fixed to '%', so p2 and p3 fill the
            // fourth and fifth, and p1 goes in as an unquoted number.
            return string.Format(@"
           exec Q_JhDdKd;1 {0},'%','%','{1}','{2}'
            ",p1,Esc(p2),Esc(p3));
        }
        //查询
        public string load2(int p1 = 0, string p2 = "%")
        {
            return string.Format(@"
            exec Q_JhDdCx;1 {0},'{1}';
            ",p1,Esc(p2));
        }
        //单据体
        public string load3(string p1 = "%")
        {
            // Ny is the quantity still open: Nd minus Nr minus the quantity on open receipts (Kd =
            // 1, Rk = 0) for the same order and product, with nulls counted as 0. For example, Nd
            // 10, Nr 3 and receipts 4 gives Ny 3.
            return string.Format(@"
            exec sp_executesql N'Select JhDdB.ED, JhDdB.Num, JhDdB.BH, JhDdB.CpBH, JhDdB.CpMc, JhDdB.JlDw, 
       JhDdB.Bs, JhDdB.Nd, JhDdB.Nr, (JhDdB.Nd-IsNULL(JhDdB.Nr, 0)-IsNULL(Rkd.Nr, 0)) as Ny, 
       JhDdB.Np, JhDdB.DjRk, JhDdB.DjCp, JhDdB.DjCm, JhDdB.JeDd, JhDdB.JeRk, JhDdB.Sm, JhDdB.YdBH, 
       Rkd.Nr as Nk,  JhDdB.CpLev
From VD_JhDdB as JhDdB
Left Outer Join(Select RkdT.DdBH, RkdB.CpBH, Sum(RkdB.Nr) as Nr 
                From RkdT
                Inner Join RkdB On RkdT.BH = RkdB.BH 
                Where Kd = 1 and Rk = 0
                  and IsNULL(RkdT.DdBH, '''') <> ''''
                Group by RkdT.DdBH, RkdB.CpBH
                ) as Rkd On Rkd.DdBH = JhDdB.BH and Rkd.CpBH = JhDdB.CpBH
Where JhDdB.BH = @P1
Order by JhDdB.Num, JhDdB.ED
',N'@P1 varchar(10)','{0}'
            ",Esc(p1) );
        }
        //加载往来单位
        public string load4()
        {
            return string.Format(@"
               Select Distinct WlDw as Mc
From VD_JhDdT
Where Kd = 1 
  and Rk = 0
Order by WlDw
            ");
        }
        //单据查询
        public string load5(int p1, string p2 = "%", string p3 = "%")
        {
            // p2 and p3 are wrapped as %value%, so an empty value becomes %% and matches anything.
            return string.Format(@"
               exec Q_RkdDd;1 {0},'%','%{1}%','%','%{2}%'
            ", p1, Esc(p2), Esc(p3));
        }
        //单据体rgv
        public string load6(Object obj)
        {
            return string.Format(@"
exec sp_executesql N'Select *
From VD_RkdB
Where BH = @P1
Order by Num, ED
',N'@P1 varchar(10)','{0}'
            ",Esc(Convert.ToString(obj))); 
        }
    }
}
