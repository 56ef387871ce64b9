// Stand-in for SQL Server (part of stubs/SqlServer): runs parsed T-SQL on SQLite (Mono.Data.Sqlite):
// variables, IF/WHILE, procedures and functions from db/CRM.sql, sp_executesql; results keep the declared column types.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class ProcDef
    {
        public List<Tuple<string, string, List<Tok>, bool>> Params = new List<Tuple<string, string, List<Tok>, bool>>();
        public List<Stmt> Body;
    }

    public class FuncDef
    {
        public List<string> Params = new List<string>();
        public List<Tok> Body;
    }

    /// <summary>Procedures and functions, kept as their CREATE text in the table __proc.</summary>
    public class Catalog
    {
        readonly Dictionary<string, string> text = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, object> parsed = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Catalog(SqliteConnection db)
        {
            using (var cmd = new SqliteCommand("select name, body from __proc", db))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) text[r.GetString(0)] = r.GetString(1);
        }

        public static string Key(string name)
        {
            name = Regex.Replace(name, @"^(\[?dbo\]?\.)", "", RegexOptions.IgnoreCase).Replace("[", "").Replace("]", "");
            return name.EndsWith(";1") ? name.Substring(0, name.Length - 2) : name;
        }

        /// <summary>Name of the object a CREATE PROCEDURE/FUNCTION text defines.</summary>
        public static string NameOf(List<Tok> t)
        {
            int i = 2;
            string n = t[i].Text;
            while (i + 2 < t.Count && t[i + 1].Is(".")) { n = t[i + 2].Text; i += 2; }
            if (i + 2 < t.Count && t[i + 1].Is(";") && t[i + 2].Kind == K.Num) n += ";" + t[i + 2].Text;
            return Key(n);
        }

        static int Closes(List<Tok> t)
        {
            int d = 0;
            for (int i = 0; i < t.Count; i++) { if (t[i].Is("(")) d++; else if (t[i].Is(")") && --d == 0) return i; }
            return -1;
        }

        public ProcDef Proc(string name)
        {
            return Get(name, false) as ProcDef;
        }

        public FuncDef Function(string name)
        {
            return text.ContainsKey(Key(name)) ? Get(name, true) as FuncDef : null;
        }

        object Get(string name, bool func)
        {
            string key = Key(name);
            object o;
            if (parsed.TryGetValue(key, out o)) return o;
            string body;
            if (!text.TryGetValue(key, out body)) throw new SqlError("Could not find stored procedure '" + name + "'.", 2812);
            var t = Lexer.Lex(body);
            bool isFunc = t[1].Is("FUNCTION");
            int i = 3;
            while (i < t.Count && (t[i].Is(".") || t[i].Is(";") || t[i - 1].Is(".") || t[i - 1].Is(";")) && !t[i].Is("(") && t[i].Kind != K.Var) i++;
            var pars = new List<Tuple<string, string, List<Tok>, bool>>();
            while (i < t.Count && !t[i].Is("AS") && !t[i].Is("RETURNS"))
            {
                if (t[i].Kind != K.Var) { i++; continue; }
                string pn = t[i++].Text, type = t[i++].Text;
                if (i < t.Count && t[i].Is("(")) { while (!t[i].Is(")")) type += t[i++].Text; type += t[i++].Text; }
                List<Tok> def = null;
                bool output = false;
                if (i < t.Count && t[i].Is("=")) { def = new List<Tok> { t[i + 1] }; if (t[i + 1].Is("-")) def.Add(t[i + 2]); i += def.Count + 1; }
                if (i < t.Count && (t[i].Is("OUTPUT") || t[i].Is("OUT"))) { output = true; i++; }
                pars.Add(Tuple.Create(pn, type.ToLowerInvariant(), def, output));
            }
            if (isFunc)
            {
                // RETURNS TABLE AS RETURN (select ...), or RETURNS type AS BEGIN RETURN (expr) END
                int r = t.FindIndex(i, a => a.Is("RETURN"));
                int end = t.Count;
                if (t[t.Count - 1].Is("END")) end--;
                var f = new FuncDef { Params = pars.Select(a => a.Item1).ToList(), Body = t.GetRange(r + 1, end - r - 1) };
                if (f.Body.Count > 1 && f.Body[0].Is("(") && Closes(f.Body) == f.Body.Count - 1) f.Body = f.Body.GetRange(1, f.Body.Count - 2);
                o = f;
            }
            else
            {
                int a = t.FindIndex(i, x => x.Is("AS"));
                o = new ProcDef { Params = pars, Body = new Parser(t.GetRange(a + 1, t.Count - a - 1)).ParseBlock() };
            }
            parsed[key] = o;
            return o;
        }
    }

    public class Var { public string Type; public object Value; }

    public class ResultSet
    {
        public string[] Names;
        public string[] Types;
        public int[] Scales;
        public List<object[]> Rows = new List<object[]>();
        public string Table;
        public HashSet<string> Keys;
    }

    public class Engine
    {
        public readonly SqliteConnection Db;
        public Catalog Catalog;
        public Action<ResultSet> OnResult = r => { };
        public Action<string, int> OnCount = (k, n) => { };
        public bool FmtOnly, Browse;
        bool returned;
        object returnValue;

        public Engine(SqliteConnection db) { Db = db; Catalog = new Catalog(db); }

        public void Batch(string sql)
        {
            returned = false;
            Run(Parser.ParseAll(sql), new Dictionary<string, Var>());
        }

        public object Run(List<Stmt> body, Dictionary<string, Var> scope)
        {
            foreach (Stmt s in body)
            {
                Exec(s, scope);
                if (returned) break;
            }
            return returnValue;
        }

        void Exec(Stmt s, Dictionary<string, Var> scope)
        {
            if (s is BlockStmt) { foreach (Stmt x in ((BlockStmt)s).Body) { Exec(x, scope); if (returned) return; } }
            else if (s is SqlStmt) Sql((SqlStmt)s, scope);
            else if (s is DeclareStmt)
            {
                foreach (var v in ((DeclareStmt)s).Vars)
                    scope[v.Item1] = new Var { Type = v.Item2, Value = v.Item3 == null ? null : Convert(Eval(v.Item3, scope), v.Item2) };
            }
            else if (s is SetVarStmt)
            {
                var sv = (SetVarStmt)s;
                Var v = Lookup(sv.Var, scope);
                object val = Eval(sv.Expr, scope);
                if (sv.Op == "+=") val = v.Value is string ? (string)v.Value + val : (object)(ToDouble(v.Value) + ToDouble(val));
                if (sv.Op == "-=") val = ToDouble(v.Value) - ToDouble(val);
                v.Value = Convert(val, v.Type);
            }
            else if (s is SetOptStmt)
            {
                var o = ((SetOptStmt)s).Toks;
                if (o.Count == 2 && o[0].Is("FMTONLY")) FmtOnly = o[1].Is("ON");
                if (o.Count == 2 && o[0].Is("NO_BROWSETABLE")) Browse = o[1].Is("ON");
            }
            else if (s is SelectAssignStmt)
            {
                var sa = (SelectAssignStmt)s;
                var tr = new Translator(Catalog);
                string sql = "SELECT " + string.Join(", ", sa.Items.Select(a => tr.Run(a.Item2))) + " " + tr.Run(sa.Rest);
                using (var cmd = Command(sql, tr, scope))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        for (int i = 0; i < sa.Items.Count; i++) { Var v = Lookup(sa.Items[i].Item1, scope); v.Value = Convert(r.GetValue(i), v.Type); }
            }
            else if (s is IfStmt)
            {
                var f = (IfStmt)s;
                // A WHILE loop stops after 100000 passes with no error here, whereas SQL Server
                // keeps looping until the condition is false.
                if (!f.Loop) { if (Cond(f.Cond, scope)) Exec(f.Then, scope); else if (f.Else != null) Exec(f.Else, scope); }
                else for (int n = 0; n < 100000 && !returned && Cond(f.Cond, scope); n++) Exec(f.Then, scope);
            }
            else if (s is ReturnStmt)
            {
                var r = (ReturnStmt)s;
                returnValue = r.Expr == null ? (object)0 : Eval(r.Expr, scope);
                returned = true;
            }
            else if (s is ExecStmt) ExecProc((ExecStmt)s, scope);
        }

        static double ToDouble(object o) { return o == null ? 0 : System.Convert.ToDouble(o, CultureInfo.InvariantCulture); }

        Var Lookup(string name, Dictionary<string, Var> scope)
        {
            Var v;
            if (!scope.TryGetValue(name, out v)) throw new SqlError("Must declare the scalar variable \"" + name + "\".", 137);
            return v;
        }

        SqliteCommand Command(string sql, Translator tr, Dictionary<string, Var> scope)
        {
            var cmd = new SqliteCommand(sql, Db);
            foreach (string v in tr.Vars) cmd.Parameters.Add(new SqliteParameter(v, Bind(Lookup(v, scope).Value)));
            return cmd;
        }

        public static object Bind(object v)
        {
            if (v == null || v == DBNull.Value) return DBNull.Value;
            if (v is decimal) return (double)(decimal)v;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return Translator.Store((DateTime)v);
            if (v is string) return Translator.DateText((string)v);
            return v;
        }

        public object Eval(List<Tok> expr, Dictionary<string, Var> scope)
        {
            if (expr.Count == 1 && expr[0].Kind == K.Str) return expr[0].Text;
            var tr = new Translator(Catalog);
            using (var cmd = Command("SELECT " + tr.Run(expr), tr, scope))
            {
                object o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        bool Cond(List<Tok> cond, Dictionary<string, Var> scope)
        {
            var tr = new Translator(Catalog);
            using (var cmd = Command("SELECT CASE WHEN " + tr.Run(cond) + " THEN 1 ELSE 0 END", tr, scope))
                return System.Convert.ToInt64(cmd.ExecuteScalar()) == 1;
        }

        /// <summary>A value in the form a variable of the given T-SQL type holds.</summary>
        public static object Convert(object v, string type)
        {
            if (v == null || v == DBNull.Value) return null;
            type = type ?? "";
            try
            {
                // A string other than "1" or "true" becomes 0 for a bit here, where SQL Server
                // raises a conversion error for text such as 'abc'.
                if (type.StartsWith("bit")) return v is string ? ((string)v == "1" || ((string)v).Equals("true", StringComparison.OrdinalIgnoreCase) ? 1L : 0L) : System.Convert.ToInt64(v) != 0 ? 1L : 0L;
                // Unlike SQL Server, which truncates the fraction when converting to an integer
                // type, this stub rounds, so 2.7 becomes 3.
                if (type.Contains("int")) return System.Convert.ToInt64(Math.Round(System.Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                // Decimal, numeric and money values are held as double here, so they lack the
                // exact decimal precision SQL Server keeps for these types.
                if (type.StartsWith("dec") || type.StartsWith("num") || type.Contains("money") || type.StartsWith("float") || type.StartsWith("real"))
                    return System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (type.Contains("date")) return v is DateTime ? Translator.Store((DateTime)v) : Translator.DateText(System.Convert.ToString(v, CultureInfo.InvariantCulture));
                if (type.Contains("char") || type.Contains("text"))
                {
                    string s = v is double ? ((double)v).ToString(CultureInfo.InvariantCulture) : v is DateTime ? Translator.Store((DateTime)v) : System.Convert.ToString(v, CultureInfo.InvariantCulture);
                    Match m = Regex.Match(type, @"\((\d+)\)");
                    return m.Success && s.Length > int.Parse(m.Groups[1].Value) ? s.Substring(0, int.Parse(m.Groups[1].Value)) : s;
                }
            }
            catch (FormatException) { throw new SqlError("Conversion failed when converting '" + v + "' to " + type + ".", 245); }
            return v;
        }

        void Sql(SqlStmt s, Dictionary<string, Var> scope)
        {
            var tr = new Translator(Catalog);
            string kind = s.Kind;
            string sql;
            if (kind == "CREATE" && s.Toks.Count > 1 && s.Toks[1].Is("TABLE")) sql = tr.CreateTable(s.Toks);
            else if (kind == "TRUNCATE") sql = "DELETE FROM " + tr.Run(s.Toks, 2, s.Toks.Count);
            else if (kind == "INSERT" && !s.Toks[1].Is("INTO")) sql = "INSERT INTO " + tr.Run(s.Toks, 1, s.Toks.Count);
            else sql = tr.Run(s.Toks);
            using (var cmd = Command(sql, tr, scope))
            {
                if (kind == "SELECT" || kind == "WITH") { OnResult(Read(cmd, sql)); return; }
                int n = cmd.ExecuteNonQuery();
                if (kind == "INSERT" || kind == "UPDATE" || kind == "DELETE") OnCount(kind, n);
            }
        }

        // getdate() and dateadd() results: text in the stored datetime form, with a time of day
        static readonly Regex Stamp = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}(\.\d+)?$");

        static readonly Regex FromTable = new Regex(@"\bfrom\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);

        ResultSet Read(SqliteCommand cmd, string sql)
        {
            var rs = new ResultSet();
            using (var r = cmd.ExecuteReader())
            {
                int n = r.FieldCount;
                rs.Names = new string[n];
                rs.Types = new string[n];
                rs.Scales = new int[n];
                for (int i = 0; i < n; i++) { rs.Names[i] = r.GetName(i); rs.Types[i] = Decl(r, i); }
                while (!FmtOnly && r.Read())
                {
                    var row = new object[n];
                    r.GetValues(row);
                    rs.Rows.Add(row);
                }
            }
            for (int i = 0; i < rs.Names.Length; i++) Settle(rs, i);
            if (Browse)
            {
                Match m = FromTable.Match(sql);
                if (m.Success)
                {
                    rs.Table = m.Groups[1].Value;
                    rs.Keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    using (var c = new SqliteCommand("PRAGMA table_info([" + rs.Table + "])", Db))
                    using (var r = c.ExecuteReader())
                        while (r.Read()) if (System.Convert.ToInt64(r["pk"]) > 0) rs.Keys.Add((string)r["name"]);
                }
            }
            return rs;
        }

        static string Decl(SqliteDataReader r, int i)
        {
            try { return (r.GetDataTypeName(i) ?? "").ToLowerInvariant(); } catch { return ""; }
        }

        /// <summary>Fixes a column's TDS type from its declared type, or from its values, and converts the values.</summary>
        static void Settle(ResultSet rs, int i)
        {
            string d = rs.Types[i];
            string type;
            int scale = 0;
            if (d.StartsWith("bit") || d.StartsWith("bool")) type = "bit";
            else if (d.Contains("bigint")) type = "bigint";
            else if (d.Contains("int")) type = "int";
            else if (d.StartsWith("dec") || d.StartsWith("num") || d.Contains("money"))
            {
                type = "dec";
                Match m = Regex.Match(d, @"\(\s*\d+\s*,\s*(\d+)\s*\)");
                scale = m.Success ? int.Parse(m.Groups[1].Value) : d.Contains("money") ? 4 : 0;
            }
            else if (d.StartsWith("float") || d.StartsWith("real") || d.StartsWith("double")) type = "float";
            else if (d.Contains("date") || d.Contains("time")) type = "date";
            else if (d.Contains("char") || d.Contains("text")) type = "str";
            else if (d.Contains("blob") || d.Contains("binary")) type = "bin";
            else
            {
                object first = rs.Rows.Select(a => a[i]).FirstOrDefault(a => a != null && a != DBNull.Value);
                if (first is long || first is int) type = rs.Rows.All(a => !(a[i] is long) || ((long)a[i] >= int.MinValue && (long)a[i] <= int.MaxValue)) ? "int" : "bigint";
                else if (first is double || first is decimal) { type = "dec"; scale = 4; }
                else if (first is byte[]) type = "bin";
                else if (first is string && rs.Rows.All(a => a[i] == null || a[i] == DBNull.Value || (a[i] is string && Stamp.IsMatch((string)a[i])))) type = "date";
                else type = "str";
                if (type == "int" && rs.Rows.Any(a => a[i] is double)) { type = "dec"; scale = 4; }
            }
            rs.Types[i] = type;
            rs.Scales[i] = scale;
            foreach (object[] row in rs.Rows) row[i] = Value(row[i], type, scale);
        }

        static object Value(object v, string type, int scale)
        {
            if (v == null || v == DBNull.Value) return null;
            try
            {
                switch (type)
                {
                    case "bit": return v is string ? (object)((string)v == "1" || ((string)v).Equals("true", StringComparison.OrdinalIgnoreCase)) : System.Convert.ToInt64(v) != 0;
                    case "int": return System.Convert.ToInt32(Math.Round(System.Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                    case "bigint": return System.Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    case "dec": return Math.Round(System.Convert.ToDecimal(v, CultureInfo.InvariantCulture), scale);
                    case "float": return System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    case "date":
                        DateTime dt;
                        return DateTime.TryParse(System.Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? (object)dt : null;
                    case "bin": return v as byte[];
                    default: return v is double ? ((double)v).ToString(CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return null; }
        }

        /// <summary>EXEC of a procedure from the catalog, or of sp_executesql.</summary>
        void ExecProc(ExecStmt x, Dictionary<string, Var> scope)
        {
            var args = x.Args.Select(a => Tuple.Create(a.Name, Eval(a.Expr, scope), a.Output)).ToList();
            var outs = new Dictionary<string, object>();
            object ret = Call(x.Name, args, outs);
            for (int i = 0; i < x.Args.Count; i++)
                if (x.Args[i].Output && x.Args[i].Expr.Count == 1 && x.Args[i].Expr[0].Kind == K.Var)
                {
                    Var v = Lookup(x.Args[i].Expr[0].Text, scope);
                    object o;
                    if (outs.TryGetValue(x.Args[i].Name ?? "#" + i, out o)) v.Value = Convert(o, v.Type);
                }
            if (x.RetVar != null) Lookup(x.RetVar, scope).Value = Convert(ret, "int");
        }

        /// <summary>
        /// Calls a procedure with (name or null, value, output) arguments; outs gets the output values by
        /// parameter name (or "#position" for positional ones). Returns the return status.
        /// </summary>
        public object Call(string name, List<Tuple<string, object, bool>> args, Dictionary<string, object> outs)
        {
            var scope = new Dictionary<string, Var>();
            List<Stmt> body;
            var binding = new List<Tuple<string, int>>();
            if (Catalog.Key(name).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                body = Parser.ParseAll((string)args[0].Item2);
                if (args.Count > 1 && args[1].Item2 != null)
                {
                    var decl = Lexer.Lex((string)args[1].Item2);
                    int pos = 2;
                    for (int i = 0; i < decl.Count; i++)
                    {
                        if (decl[i].Kind != K.Var) continue;
                        string type = decl[i + 1].Text;
                        int j = i + 2;
                        if (j < decl.Count && decl[j].Is("(")) { while (!decl[j].Is(")")) type += decl[j++].Text; type += ")"; }
                        int ai = args.FindIndex(a => a.Item1 == decl[i].Text);
                        if (ai < 0 && pos < args.Count && args[pos].Item1 == null) ai = pos;
                        pos++;
                        // A declared parameter with no matching argument is bound to NULL here,
                        // where SQL Server rejects the call because an expected parameter was not
                        // supplied.
                        scope[decl[i].Text] = new Var { Type = type.ToLowerInvariant(), Value = ai < 0 ? null : Convert(args[ai].Item2, type.ToLowerInvariant()) };
                        if (ai >= 0) binding.Add(Tuple.Create(decl[i].Text, ai));
                    }
                }
            }
            else
            {
                ProcDef p = Catalog.Proc(name);
                body = p.Body;
                for (int i = 0; i < p.Params.Count; i++)
                {
                    var pd = p.Params[i];
                    int ai = args.FindIndex(a => a.Item1 != null && a.Item1.Equals(pd.Item1, StringComparison.OrdinalIgnoreCase));
                    if (ai < 0 && i < args.Count && args[i].Item1 == null) ai = i;
                    // A parameter with neither an argument nor a default gets NULL here, while SQL
                    // Server fails the call with error 201.
                    object v = ai >= 0 ? args[ai].Item2 : pd.Item3 != null ? Eval(pd.Item3, scope) : null;
                    scope[pd.Item1] = new Var { Type = pd.Item2, Value = Convert(v, pd.Item2) };
                    if (ai >= 0) binding.Add(Tuple.Create(pd.Item1, ai));
                }
            }
            bool wasReturned = returned;
            object wasValue = returnValue;
            returned = false;
            returnValue = 0;
            object ret;
            try { ret = Run(body, scope); }
            finally { returned = wasReturned; }
            returnValue = wasValue;
            foreach (var b in binding)
                if (args[b.Item2].Item3) outs[args[b.Item2].Item1 ?? "#" + b.Item2] = scope[b.Item1].Value;
            return ret ?? 0;
        }
    }
}
