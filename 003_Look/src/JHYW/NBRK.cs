/*
 * Builds inbound-document commands from two stored procedures and a VD_RkdB query.
 */
namespace Look.JHYW
{
    public class NBRK:Base
    {
        public string Load1(int p1 = 0, string p2 = "%", string p3 = "%", string p4 = "%")
        {
            // The second and third procedure arguments are fixed to '%', so p3 and p4 fill the
            // fifth and sixth.
            return string.Format(
@"
exec Q_RkdNd;1 {0},'{1}','%','%','{2}','{3}'
", p1, SqlText.Escape(p2), SqlText.Escape(p3), SqlText.Escape(p4));
        }

        public string Load2(int p1 = 0, string p2= "%")
        {
            return string.Format(
@"
exec Q_RkdCx;1 {0},'{1}'
", p1, SqlText.Escape(p2));
        }

        public string Load3(string p1 = "%")
        {
            // Returns the rows of document p1, ordered by Num and then ED.
            return string.Format(
@"
exec sp_executesql N'Select *
From VD_RkdB
Where BH = @P1
Order by Num, ED
',N'@P1 varchar(10)','{0}'
", SqlText.Escape(p1));
        }
    }
}
