/*
 * Builds a Q_KcZdJh;1 call that needs eight arguments; objs[1] is wrapped in % and passed twice.
 */
namespace Look.JHYW
{
    public class KCSP : Base
    {

        public string load1(params object[] objs)
        {
            return string.Format(
@"exec Q_KcZdJh;1 {0},'{2}','{3}','{4}','{6}','{5}','%{1}%','%{1}%',{7}", SqlText.EscapeAll(objs));
        }

        

    }
}
