// Stand-in for SQL Server (part of stubs/SqlServer): T-SQL functions SQLite lacks, registered with Mono.Data.Sqlite.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace SqlServer
{
    static class Dates
    {
        public static DateTime? Parse(object o)
        {
            if (o == null || o == DBNull.Value) return null;
            if (o is DateTime) return (DateTime)o;
            if (o is long || o is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(o));
            DateTime d;
            string s = Convert.ToString(o, CultureInfo.InvariantCulture);
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        public static string Part(object o)
        {
            switch (Convert.ToString(o).ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dd": case "d": case "day": case "dy": case "y": case "dayofyear": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                // An unknown datepart name falls back to milliseconds here, whereas SQL Server
                // rejects an invalid datepart with an error.
                default: return "ms";
            }
        }
    }

    [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class GetDateFn : SqliteFunction
    {
        public override object Invoke(object[] args) { return Translator.Store(DateTime.Now); }
    }

    [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class DateDiffFn : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? a = Dates.Parse(args[1]), b = Dates.Parse(args[2]);
            if (a == null || b == null) return null;
            DateTime x = a.Value, y = b.Value;
            switch (Dates.Part(args[0]))
            {
                case "year": return (long)(y.Year - x.Year);
                case "quarter": return (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3);
                case "month": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                case "day": return (long)(y.Date - x.Date).TotalDays;
                case "week": return (long)Math.Floor(((y.Date.AddDays(-(int)y.DayOfWeek)) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7);
                case "hour": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)).TotalHours);
                case "minute": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)).TotalMinutes);
                case "second": return (long)Math.Floor((Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)).TotalSeconds);
                default: return (long)(y - x).TotalMilliseconds;
            }
        }

        static DateTime Trunc(DateTime d, long ticks) { return new DateTime(d.Ticks - d.Ticks % ticks); }
    }

    [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class DateAddFn : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? d = Dates.Parse(args[2]);
            if (d == null || args[1] == null || args[1] == DBNull.Value) return null;
            double n = Convert.ToDouble(args[1], CultureInfo.InvariantCulture);
            DateTime x = d.Value;
            switch (Dates.Part(args[0]))
            {
                case "year": x = x.AddYears((int)n); break;
                case "quarter": x = x.AddMonths(3 * (int)n); break;
                case "month": x = x.AddMonths((int)n); break;
                case "week": x = x.AddDays(7 * n); break;
                case "hour": x = x.AddHours(n); break;
                case "minute": x = x.AddMinutes(n); break;
                case "second": x = x.AddSeconds(n); break;
                case "ms": x = x.AddMilliseconds(n); break;
                default: x = x.AddDays(n); break;
            }
            return Translator.Store(x);
        }
    }

    [SqliteFunction(Name = "datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class DatePartFn : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime? d = Dates.Parse(args[1]);
            if (d == null) return null;
            DateTime x = d.Value;
            switch (Convert.ToString(args[0]).ToLowerInvariant())
            {
                case "dy": case "y": case "dayofyear": return (long)x.DayOfYear;
                // The weekday is fixed with Sunday as 1, matching SQL Server's default DATEFIRST
                // of 7 but ignoring any SET DATEFIRST.
                case "dw": case "weekday": return (long)x.DayOfWeek + 1;
            }
            // Week and millisecond parts reach the default and give the day of the month here,
            // whereas SQL Server's DATEPART returns the week number and the milliseconds.
            switch (Dates.Part(args[0]))
            {
                case "year": return (long)x.Year;
                case "quarter": return (long)((x.Month - 1) / 3 + 1);
                case "month": return (long)x.Month;
                case "hour": return (long)x.Hour;
                case "minute": return (long)x.Minute;
                case "second": return (long)x.Second;
                default: return (long)x.Day;
            }
        }
    }

    [SqliteFunction(Name = "sign", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class SignFn : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value) return null;
            return (long)Math.Sign(Convert.ToDouble(args[0], CultureInfo.InvariantCulture));
        }
    }

    /// <summary>CONVERT(varchar(n), x, style): dates by style (120, 23, 112, 108 ...), others as text; cut to n.</summary>
    [SqliteFunction(Name = "convstr", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class ConvStrFn : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object v = args[0];
            if (v == null || v == DBNull.Value) return null;
            long style = args[1] == null || args[1] == DBNull.Value ? 0 : Convert.ToInt64(args[1]);
            int n = Convert.ToInt32(args[2]);
            string s;
            DateTime? d = v is string && style != 0 ? Dates.Parse(v) : null;
            if (d != null)
            {
                string f = style == 112 ? "yyyyMMdd" : style == 108 ? "HH:mm:ss" : style == 102 ? "yyyy.MM.dd" : style == 111 ? "yyyy/MM/dd" : "yyyy-MM-dd HH:mm:ss";
                s = style < 0 ? Translator.Store(d.Value) : d.Value.ToString(f, CultureInfo.InvariantCulture);
            }
            else s = v is double ? ((double)v).ToString(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
            return s.Length > n ? s.Substring(0, n) : s;
        }
    }
}
