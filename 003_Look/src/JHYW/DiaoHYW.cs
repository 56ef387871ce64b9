/*
 * Builds T-SQL text to open, list and read receipt documents, quote-doubling each string argument
 * before it is quoted into the command.
 */
namespace Look.JHYW
{
    public class DiaoHYW : Base
    {
        private static string Esc(string s)
        {
            return s == null ? s : s.Replace("'", "''");
        }
        //退单开单
        public string load1(int p1 = 0, string p2 = "%", string p3 = "%", string p4 = "%")
        {
            // {3} comes before {2}, so p4 fills the fourth procedure argument and p3 the fifth.
            return string.Format(@"
exec Q_RkdKd;1 {0},'%','{1}','{3}','{2}'
", p1, Esc(p2), Esc(p3), Esc(p4));
        }
        //查询
        public string load2(int p1 = 0, string p2 = "%")
        {
            return string.Format(@"
exec Q_RkdCx;1 {0},'{1}'
", p1, Esc(p2));
        }
        //单据体rgv
        public string load3(string p1 = "%")
        {
            return string.Format(@"
exec sp_executesql N'Select *
From VD_RkdB
Where BH = @P1
Order by Num, ED
',N'@P1 varchar(10)','{0}'
", Esc(p1));   
        }
    }
}
