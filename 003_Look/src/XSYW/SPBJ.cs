/*
 * Builds a Q_CpBj2 call with {1} to {6} as %...% patterns and {6} placed ahead of {5}.
 */
using System;
using System.Data.SqlClient;

namespace Look.XSYW
{
    public class SPBJ
    {
        public string load1(params object[] obj)
        {
            return String.Format(@"
exec Q_CpBj2;1 {0},'%{1}%','%{2}%','%{3}%','%{4}%','%{6}%','%{5}%','%'
            ", SqlText.Escape(obj));
        }
    }
}
