// Stand-in for SQL Server (part of stubs/SqlServer): parses the T-SQL subset the program sends into statements.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServer
{
    public abstract class Stmt { }
    public class SqlStmt : Stmt { public string Kind; public List<Tok> Toks; }
    public class DeclareStmt : Stmt { public List<Tuple<string, string, List<Tok>>> Vars = new List<Tuple<string, string, List<Tok>>>(); }
    public class SetVarStmt : Stmt { public string Var, Op; public List<Tok> Expr; }
    public class SetOptStmt : Stmt { public List<Tok> Toks; }
    public class SelectAssignStmt : Stmt { public List<Tuple<string, List<Tok>>> Items = new List<Tuple<string, List<Tok>>>(); public List<Tok> Rest; }
    public class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; public bool Loop; }
    public class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public class ExecStmt : Stmt { public string RetVar, Name; public List<Arg> Args = new List<Arg>(); }
    public class ReturnStmt : Stmt { public List<Tok> Expr; }
    public class NoopStmt : Stmt { }
    public class Arg { public string Name; public List<Tok> Expr; public bool Output; }

    public class Parser
    {
        static readonly HashSet<string> Starts = new HashSet<string> {
            "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "EXEC", "EXECUTE",
            "RETURN", "WHILE", "PRINT", "CREATE", "DROP", "ALTER", "TRUNCATE", "COMMIT", "ROLLBACK" };

        readonly List<Tok> t;
        int p;
        public Parser(List<Tok> toks) { t = toks; }

        Tok Peek(int o = 0) { return p + o < t.Count ? t[p + o] : null; }
        bool AtEnd { get { return p >= t.Count; } }

        public static List<Stmt> ParseAll(string sql)
        {
            return new Parser(Lexer.Lex(sql)).ParseBlock();
        }

        public List<Stmt> ParseBlock()
        {
            var r = new List<Stmt>();
            while (!AtEnd)
            {
                if (Peek().Is(";")) { p++; continue; }
                r.Add(Statement());
            }
            return r;
        }

        public Stmt Statement()
        {
            while (Peek() != null && Peek().Is(";")) p++;
            Tok k = Peek();
            if (k == null) return new NoopStmt();
            string u = k.Kind == K.Word ? k.Up : "";
            switch (u)
            {
                case "BEGIN":
                    p++;
                    // BEGIN TRAN, and COMMIT or ROLLBACK below, parse to a NoopStmt carrying no
                    // transaction request. Any name after TRAN is skipped without a check. SQL
                    // Server instead starts, commits or rolls back a transaction for these
                    // statements.
                    if (Peek() != null && (Peek().Is("TRAN") || Peek().Is("TRANSACTION"))) { p++; SkipName(); return new NoopStmt(); }
                    var b = new BlockStmt();
                    while (!AtEnd && !Peek().Is("END"))
                    {
                        if (Peek().Is(";")) { p++; continue; }
                        b.Body.Add(Statement());
                    }
                    p++;
                    return b;
                case "COMMIT":
                case "ROLLBACK":
                    p++;
                    if (Peek() != null && (Peek().Is("TRAN") || Peek().Is("TRANSACTION"))) { p++; SkipName(); }
                    return new NoopStmt();
                case "IF":
                case "WHILE":
                    {
                        p++;
                        var s = new IfStmt { Cond = Expr(false), Loop = u == "WHILE" };
                        s.Then = Statement();
                        while (Peek() != null && Peek().Is(";")) p++;
                        if (!s.Loop && Peek() != null && Peek().Is("ELSE")) { p++; s.Else = Statement(); }
                        return s;
                    }
                case "DECLARE":
                    {
                        p++;
                        var d = new DeclareStmt();
                        while (true)
                        {
                            string v = t[p++].Text;
                            if (Peek().Is("AS")) p++;
                            string type = t[p++].Text;
                            if (Peek() != null && Peek().Is("(")) { int e = Match(p); type += string.Concat(t.GetRange(p, e - p + 1).Select(a => a.Text)); p = e + 1; }
                            List<Tok> init = null;
                            if (Peek() != null && Peek().Is("=")) { p++; init = Expr(true); }
                            d.Vars.Add(Tuple.Create(v, type.ToLowerInvariant(), init));
                            if (Peek() != null && Peek().Is(",")) { p++; continue; }
                            break;
                        }
                        return d;
                    }
                case "SET":
                    p++;
                    if (Peek().Kind == K.Var)
                    {
                        var s = new SetVarStmt { Var = t[p++].Text, Op = t[p++].Text };
                        s.Expr = Expr(false);
                        return s;
                    }
                    else
                    {
                        var s = new SetOptStmt { Toks = new List<Tok>() };
                        while (!AtEnd && !Peek().Is(";") && !(Peek().Kind == K.Word && Starts.Contains(Peek().Up))) s.Toks.Add(t[p++]);
                        return s;
                    }
                case "EXEC":
                case "EXECUTE":
                    {
                        p++;
                        var x = new ExecStmt();
                        if (Peek().Kind == K.Var && Peek(1) != null && Peek(1).Is("=")) { x.RetVar = Peek().Text; p += 2; }
                        string name = t[p++].Text;
                        while (Peek() != null && Peek().Is(".") && Peek(1) != null) { name += "." + Peek(1).Text; p += 2; }
                        if (Peek() != null && Peek().Is(";") && Peek(1) != null && Peek(1).Kind == K.Num) { name += ";" + Peek(1).Text; p += 2; }
                        x.Name = name;
                        while (!AtEnd && !EndOfStatement())
                        {
                            var a = new Arg();
                            if (Peek().Kind == K.Var && Peek(1) != null && Peek(1).Is("=")) { a.Name = Peek().Text; p += 2; }
                            a.Expr = Expr(true);
                            if (a.Expr.Count > 1 && (a.Expr.Last().Is("OUTPUT") || a.Expr.Last().Is("OUT"))) { a.Output = true; a.Expr.RemoveAt(a.Expr.Count - 1); }
                            x.Args.Add(a);
                            if (Peek() != null && Peek().Is(",")) p++; else break;
                        }
                        return x;
                    }
                case "RETURN":
                    p++;
                    return new ReturnStmt { Expr = AtEnd || EndOfStatement() ? null : Expr(false) };
                case "PRINT":
                    // PRINT consumes its expression and drops it, where SQL Server sends the
                    // printed text to the client as an informational message.
                    p++;
                    Expr(false);
                    return new NoopStmt();
                case "SELECT":
                    {
                        var toks = Collect("SELECT");
                        if (toks.Count > 2 && toks[1].Kind == K.Var && toks[2].Is("=")) return SelectAssign(toks);
                        return new SqlStmt { Kind = "SELECT", Toks = toks };
                    }
                default:
                    if (k.Is("(")) return new SqlStmt { Kind = "SELECT", Toks = Collect("SELECT") };
                    return new SqlStmt { Kind = u, Toks = Collect(u) };
            }
        }

        void SkipName() { if (Peek() != null && (Peek().Kind == K.Word && !Starts.Contains(Peek().Up))) p++; }

        bool EndOfStatement()
        {
            Tok k = Peek();
            return k == null || k.Is(";") || (k.Kind == K.Word && Starts.Contains(k.Up));
        }

        int Match(int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")") && --d == 0) return i;
            }
            // An unmatched parenthesis raises a SqlError with the default number 50000. SQL
            // Server's syntax errors carry their own error numbers and name the token they fail
            // near.
            throw new SqlError("Incorrect syntax: missing ')'");
        }

        /// <summary>An expression: up to a statement keyword, ';', END or ELSE outside CASE, or ',' when asked.</summary>
        List<Tok> Expr(bool stopAtComma)
        {
            var r = new List<Tok>();
            int depth = 0, cases = 0;
            while (!AtEnd)
            {
                Tok k = Peek();
                if (k.Is("(")) depth++;
                else if (k.Is(")")) { if (depth == 0) break; depth--; }
                else if (depth == 0)
                {
                    if (k.Is(";") || (stopAtComma && k.Is(","))) break;
                    if (k.Kind == K.Word)
                    {
                        string u = k.Up;
                        if (u == "CASE") cases++;
                        else if (u == "END") { if (cases > 0) cases--; else break; }
                        else if (cases == 0 && Starts.Contains(u)) break;
                    }
                }
                r.Add(k);
                p++;
            }
            return r;
        }

        List<Tok> Collect(string kind)
        {
            var r = new List<Tok> { t[p++] };
            int depth = 0, cases = 0;
            bool seenSet = false, seenSelect = kind == "SELECT";
            while (!AtEnd)
            {
                Tok k = Peek();
                if (k.Is("(")) depth++;
                else if (k.Is(")")) { if (depth == 0) break; depth--; }
                else if (depth == 0)
                {
                    if (k.Is(";")) break;
                    if (k.Kind == K.Word)
                    {
                        string u = k.Up;
                        if (u == "CASE") cases++;
                        else if (u == "END") { if (cases > 0) cases--; else break; }
                        else if (cases == 0 && Starts.Contains(u))
                        {
                            Tok prev = r[r.Count - 1];
                            bool cont = false;
                            if (u == "SELECT")
                            {
                                if (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")) cont = true;
                                else if ((kind == "INSERT" || kind == "CREATE" || kind == "WITH" || kind == "ALTER") && !seenSelect) cont = true;
                                if (cont) seenSelect = true;
                            }
                            else if (u == "SET" && kind == "UPDATE" && !seenSet) { cont = true; seenSet = true; }
                            else if ((u == "EXEC" || u == "EXECUTE") && kind == "INSERT" && !seenSelect) cont = true;
                            if (!cont) break;
                        }
                    }
                }
                r.Add(k);
                p++;
            }
            return r;
        }

        SelectAssignStmt SelectAssign(List<Tok> toks)
        {
            var s = new SelectAssignStmt();
            int i = 1, depth = 0, cases = 0;
            while (i < toks.Count)
            {
                string v = toks[i].Text;
                i += 2;
                var e = new List<Tok>();
                for (; i < toks.Count; i++)
                {
                    Tok k = toks[i];
                    if (k.Is("(")) depth++;
                    else if (k.Is(")")) depth--;
                    else if (depth == 0 && k.Is("CASE")) cases++;
                    else if (depth == 0 && k.Is("END")) cases--;
                    else if (depth == 0 && cases == 0 && (k.Is(",") || k.Is("FROM") || k.Is("WHERE") || k.Is("ORDER") || k.Is("GROUP"))) break;
                    e.Add(k);
                }
                s.Items.Add(Tuple.Create(v, e));
                if (i < toks.Count && toks[i].Is(",")) { i++; continue; }
                break;
            }
            s.Rest = toks.GetRange(i, toks.Count - i);
            return s;
        }
    }

    public class SqlError : Exception
    {
        public int Number;
        public SqlError(string msg, int number = 50000) : base(msg) { Number = number; }
    }
}
