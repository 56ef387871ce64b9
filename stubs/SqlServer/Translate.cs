// Stand-in for SQL Server (part of stubs/SqlServer): rewrites T-SQL expressions and statements into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    /// <summary>
    /// TOP n PERCENT still becomes LIMIT n, so n counts rows, not a percent of them as in SQL
    /// Server; WITH TIES is skipped, so rows tied with the last one are not added.
    /// </summary>
    public class Translator
    {
        public readonly HashSet<string> Vars = new HashSet<string>();
        readonly Catalog catalog;
        public Translator(Catalog catalog) { this.catalog = catalog; }

        public string Run(List<Tok> t) { return Run(t, 0, t.Count); }

        static int Match(List<Tok> t, int open, int end)
        {
            int d = 0;
            for (int i = open; i < end; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")") && --d == 0) return i;
            }
            throw new SqlError("Incorrect syntax: missing ')'");
        }

        static List<Tuple<int, int>> Split(List<Tok> t, int s, int e)
        {
            var r = new List<Tuple<int, int>>();
            int d = 0, st = s;
            for (int i = s; i < e; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")")) d--;
                else if (d == 0 && t[i].Is(",")) { r.Add(Tuple.Create(st, i)); st = i + 1; }
            }
            if (e > s) r.Add(Tuple.Create(st, e));
            return r;
        }

        static readonly HashSet<string> Hints = new HashSet<string> { "NOLOCK", "READPAST", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "NOWAIT", "TABLOCK", "READUNCOMMITTED" };

        public string Run(List<Tok> t, int s, int e)
        {
            var sb = new StringBuilder();
            string limit = null;
            bool sawSelect = false, prevString = false, prevDate = false;
            int lastStart = 0;
            for (int i = s; i < e; i++)
            {
                Tok k = t[i];
                bool isString = false;
                string piece;
                Tok next = i + 1 < e ? t[i + 1] : null;
                if (k.Kind == K.Word && k.Is("SELECT") && !sawSelect)
                {
                    sawSelect = true;
                    piece = "SELECT";
                    if (next != null && (next.Is("DISTINCT") || next.Is("ALL"))) { piece += " " + next.Text; i++; next = i + 1 < e ? t[i + 1] : null; }
                    if (next != null && next.Is("TOP"))
                    {
                        i += 2;
                        if (t[i].Is("(")) { int m = Match(t, i, e); limit = "(" + Run(t, i + 1, m) + ")"; i = m; }
                        else limit = t[i].Text;
                        if (i + 1 < e && t[i + 1].Is("PERCENT")) i++;
                        if (i + 2 < e && t[i + 1].Is("WITH") && t[i + 2].Is("TIES")) i += 2;
                    }
                }
                else if ((k.Is("dbo") || (k.Kind == K.Ident && k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase))) && next != null && next.Is("."))
                {
                    i++;
                    continue;
                }
                else if (k.Is("WITH") && next != null && next.Is("(") && i + 2 < e && Hints.Contains(t[i + 2].Up))
                {
                    // Table hints such as WITH (NOLOCK) are dropped along with their parentheses,
                    // so they change no locking, unlike in SQL Server.
                    i = Match(t, i + 1, e);
                    continue;
                }
                else if (k.Is("(") && next != null && Hints.Contains(next.Up) && i + 2 < e && t[i + 2].Is(")"))
                {
                    i += 2;
                    continue;
                }
                else if (k.Is("sys") && next != null && next.Is(".") && i + 2 < e && (t[i + 2].Is("views") || t[i + 2].Is("tables") || t[i + 2].Is("objects")))
                {
                    // These views become a query over sqlite_master with only object_id, which is
                    // the SQLite rowid, and name; unlike SQL Server, sys.objects lists only tables
                    // here, not views, procedures or other objects.
                    string what = t[i + 2].Up;
                    piece = "(select rowid as object_id, name from sqlite_master where type = '" + (what == "VIEWS" ? "view" : "table") + "')";
                    i += 2;
                }
                else if ((k.Kind == K.Word || (k.Kind == K.Ident && catalog.Function(k.Text) != null)) && next != null && next.Is("("))
                {
                    int m = Match(t, i + 1, e);
                    piece = Call(k, t, i + 2, m, ref isString);
                    i = m;
                }
                else if (k.Kind == K.Var)
                {
                    // @@error always gives 0 here, where SQL Server gives the error number of the
                    // last statement.
                    if (k.Text == "@@identity") piece = "last_insert_rowid()";
                    else if (k.Text == "@@rowcount") piece = "changes()";
                    else if (k.Text == "@@error") piece = "0";
                    else { Vars.Add(k.Text); piece = k.Text; }
                }
                else if (k.Kind == K.Str)
                {
                    // A string literal that parses as a date is rewritten to yyyy-MM-dd form, even
                    // where SQL Server would keep the text as written.
                    piece = Quote(DateText(k.Text));
                    isString = true;
                }
                else if (k.Kind == K.Ident) piece = "[" + k.Text + "]";
                else if (k.Is("+") && (prevString || (next != null && next.Kind == K.Str))) { piece = "||"; isString = true; }
                else if ((k.Is("-") || k.Is("+")) && prevDate && next != null && next.Kind == K.Num)
                {
                    // datetime plus or minus a number of days
                    string d = sb.ToString(lastStart, sb.Length - lastStart);
                    sb.Length = lastStart;
                    sb.Append("dateadd('day', " + k.Text + next.Text + ", " + d + ")");
                    i++;
                    continue;
                }
                else if (k.Is("("))
                {
                    int m = Match(t, i, e);
                    piece = "(" + Run(t, i + 1, m) + ")";
                    i = m;
                }
                else piece = k.Text;
                if (sb.Length > 0) sb.Append(' ');
                if (!k.Is(".") && !(i > s && t[i - 1].Is("."))) lastStart = sb.Length;
                sb.Append(piece);
                prevString = isString;
                // getdate(), dateadd() and the program's date columns (named Rq...) take days added or taken away
                prevDate = piece.StartsWith("getdate(") || piece.StartsWith("dateadd(") || (k.Kind == K.Word || k.Kind == K.Ident) && k.Text.StartsWith("Rq", StringComparison.OrdinalIgnoreCase);
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit);
            return sb.ToString();
        }

        string Arg(List<Tok> t, Tuple<int, int> a) { return Run(t, a.Item1, a.Item2); }

        static string Part(List<Tok> t, Tuple<int, int> a) { return "'" + t[a.Item1].Text.ToLowerInvariant() + "'"; }

        string Call(Tok name, List<Tok> t, int s, int e, ref bool isString)
        {
            var args = Split(t, s, e);
            string u = name.Up;
            switch (u)
            {
                case "ISNULL":
                    isString = args.Count > 1 && t[args[1].Item1].Kind == K.Str;
                    return "ifnull(" + Arg(t, args[0]) + ", " + Arg(t, args[1]) + ")";
                case "LEN": return "length(rtrim(" + Arg(t, args[0]) + "))";
                case "DATEDIFF": return "datediff(" + Part(t, args[0]) + ", " + Arg(t, args[1]) + ", " + Arg(t, args[2]) + ")";
                case "DATEADD": return "dateadd(" + Part(t, args[0]) + ", " + Arg(t, args[1]) + ", " + Arg(t, args[2]) + ")";
                case "DATEPART": return "datepart(" + Part(t, args[0]) + ", " + Arg(t, args[1]) + ")";
                case "YEAR": case "MONTH": case "DAY": return "datepart('" + u.ToLowerInvariant() + "', " + Arg(t, args[0]) + ")";
                case "SCOPE_IDENTITY": return "last_insert_rowid()";
                // CHARINDEX's optional third argument, the start position, is dropped, unlike SQL
                // Server, which begins the search there.
                case "CHARINDEX": return "instr(" + Arg(t, args[1]) + ", " + Arg(t, args[0]) + ")";
                case "SUBSTRING": return "substr(" + string.Join(", ", args.Select(a => Arg(t, a))) + ")";
                case "LEFT": isString = true; return "substr(" + Arg(t, args[0]) + ", 1, " + Arg(t, args[1]) + ")";
                case "RIGHT": isString = true; return "substr(" + Arg(t, args[0]) + ", -(" + Arg(t, args[1]) + "))";
                case "OBJECT_ID": return "(select rowid from sqlite_master where name = replace(replace(replace(" + Arg(t, args[0]) + ", 'dbo.', ''), '[', ''), ']', '') collate nocase)";
                case "IDENT_CURRENT": return "(select seq from sqlite_sequence where name = " + Arg(t, args[0]) + " collate nocase)";
                case "CAST":
                    {
                        int a = s, d = 0;
                        for (; a < e; a++) { if (t[a].Is("(")) d++; else if (t[a].Is(")")) d--; else if (d == 0 && t[a].Is("AS")) break; }
                        string type = string.Concat(t.GetRange(a + 1, e - a - 1).Select(x => x.Text)).ToLowerInvariant();
                        isString = IsText(type);
                        return CastTo(Run(t, s, a), type);
                    }
                case "CONVERT":
                    {
                        string type = string.Concat(t.GetRange(args[0].Item1, args[0].Item2 - args[0].Item1).Select(x => x.Text)).ToLowerInvariant();
                        if (IsText(type))
                        {
                            isString = true;
                            return "convstr(" + Arg(t, args[1]) + ", " + (args.Count > 2 ? Arg(t, args[2]) : "0") + ", " + Length(type) + ")";
                        }
                        return CastTo(Arg(t, args[1]), type);
                    }
            }
            FuncDef f = catalog.Function(name.Text);
            if (f != null)
            {
                // Table-valued and scalar functions are inlined with their arguments in place of the parameters.
                var body = new List<Tok>();
                foreach (Tok b in f.Body)
                {
                    int pi = f.Params.IndexOf(b.Kind == K.Var ? b.Text : null);
                    if (pi >= 0 && pi < args.Count)
                    {
                        body.Add(new Tok(K.Punct, "("));
                        body.AddRange(t.GetRange(args[pi].Item1, args[pi].Item2 - args[pi].Item1));
                        body.Add(new Tok(K.Punct, ")"));
                    }
                    else body.Add(b);
                }
                return "(" + Run(body) + ")";
            }
            string fn = u == "GETDATE" ? "getdate" : name.Text;
            return fn + "(" + Run(t, s, e) + ")";
        }

        static bool IsText(string type) { return type.Contains("char") || type.Contains("text"); }

        static int Length(string type)
        {
            Match m = Regex.Match(type, @"\((\d+)");
            return m.Success ? int.Parse(m.Groups[1].Value) : 30;
        }

        static string CastTo(string x, string type)
        {
            if (IsText(type)) return "substr(cast(" + x + " as text), 1, " + Length(type) + ")";
            if (type.Contains("int") || type.StartsWith("bit")) return "cast(" + x + " as integer)";
            if (type.StartsWith("date") || type.StartsWith("smalldatetime")) return "convstr(" + x + ", -1, 30)";
            Match m = Regex.Match(type, @"\(\d+,(\d+)\)");
            // Other numeric types become a floating real, rounded to the scale when one is given,
            // as decimal(10,2) to 2 places, where SQL Server keeps decimals exact.
            return m.Success ? "round(cast(" + x + " as real), " + m.Groups[1].Value + ")" : "cast(" + x + " as real)";
        }

        public static string Quote(string s) { return "'" + s.Replace("'", "''") + "'"; }

        static readonly Regex Iso = new Regex(@"^\d{4}-\d{1,2}-\d{1,2}( \d{1,2}:\d{2}(:\d{2}(\.\d+)?)?)?$");

        /// <summary>A date given as text (ISO, or DateTime.ToString() of this culture) in the form the stand-in stores.</summary>
        public static string DateText(string s)
        {
            if (s.Length < 8 || s.Length > 30 || !char.IsDigit(s[0])) return s;
            DateTime d;
            if (Iso.IsMatch(s) && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return Store(d);
            if ((s.Contains("/") || s.Contains(".")) && DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return Store(d);
            return s;
        }

        public static string Store(DateTime d)
        {
            if (d.TimeOfDay == TimeSpan.Zero) return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        /// <summary>CREATE TABLE: identity keys, case-insensitive text, defaults.</summary>
        public string CreateTable(List<Tok> t)
        {
            int open = t.FindIndex(a => a.Is("("));
            int close = Match(t, open, t.Count);
            var cols = new List<string>();
            foreach (var c in Split(t, open + 1, close))
            {
                var ct = t.GetRange(c.Item1, c.Item2 - c.Item1).Where(a => !a.Is("CLUSTERED") && !a.Is("NONCLUSTERED")).ToList();
                int mx = ct.FindIndex(a => a.Is("MAX"));
                if (mx > 0 && ct[mx - 1].Is("(")) ct.RemoveRange(mx - 1, 3);
                int id = ct.FindIndex(a => a.Is("IDENTITY"));
                // IDENTITY becomes INTEGER PRIMARY KEY AUTOINCREMENT whatever its seed and
                // increment, so numbering starts at 1 and steps by 1, unlike SQL Server's
                // IDENTITY(seed, increment); only the column name is kept.
                if (id >= 0) { cols.Add(Run(ct, 0, 1) + " INTEGER PRIMARY KEY AUTOINCREMENT"); continue; }
                int df = ct.FindIndex(a => a.Is("DEFAULT"));
                string def = "";
                if (df >= 0)
                {
                    var dv = ct.GetRange(df + 1, ct.Count - df - 1);
                    ct = ct.GetRange(0, df);
                    string v = Run(dv);
                    def = " DEFAULT " + (v.StartsWith("(") ? v : "(" + v + ")");
                    def = def.Replace("getdate()", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')");
                }
                // decimals get REAL affinity, so whole values are kept as reals and sums of them stay decimal
                if (ct.Count > 1 && ct[1].Kind == K.Word && Regex.IsMatch(ct[1].Text, "^(decimal|numeric|money)$", RegexOptions.IgnoreCase)) ct[1] = new Tok(K.Word, ct[1].Text + "_real");
                string col = Run(ct);
                if (ct.Count > 1 && ct[1].Kind == K.Word && IsText(ct[1].Text.ToLowerInvariant())) col += " COLLATE NOCASE";
                cols.Add(col + def);
            }
            return "CREATE TABLE " + Run(t, 2, open) + " (" + string.Join(", ", cols) + ")";
        }
    }
}
