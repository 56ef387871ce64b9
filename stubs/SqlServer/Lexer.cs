// Stand-in for SQL Server (part of stubs/SqlServer): the T-SQL tokenizer.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServer
{
    public enum K { Word, Var, Str, Num, Punct, Ident }

    public class Tok
    {
        public K Kind;
        public string Text;
        public Tok(K kind, string text) { Kind = kind; Text = text; }
        public string Up { get { return Kind == K.Word ? Text.ToUpperInvariant() : Text; } }
        public bool Is(string word) { return (Kind == K.Word || Kind == K.Punct) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public override string ToString() { return Text; }
    }

    public static class Lexer
    {
        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(K.Str, sb.ToString()));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    // A bracketed name ends at the first closing bracket, so the ]] escape that
                    // SQL Server reads as a literal ] is not handled.
                    int e = s.IndexOf(close, i + 1);
                    if (e < 0) e = n;
                    r.Add(new Tok(K.Ident, s.Substring(i + 1, e - i - 1)));
                    i = e + 1;
                    continue;
                }
                if (c == '@')
                {
                    int st = i++;
                    while (i < n && (s[i] == '@' || IsWordChar(s[i]))) i++;
                    r.Add(new Tok(K.Var, s.Substring(st, i - st).ToLowerInvariant()));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok(K.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (IsWordChar(c))
                {
                    int st = i;
                    while (i < n && IsWordChar(s[i])) i++;
                    r.Add(new Tok(K.Word, s.Substring(st, i - st)));
                    continue;
                }
                if (i + 1 < n)
                {
                    string two = s.Substring(i, 2);
                    if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||" || two == "+=" || two == "-=")
                    {
                        r.Add(new Tok(K.Punct, two));
                        i += 2;
                        continue;
                    }
                }
                r.Add(new Tok(K.Punct, c.ToString()));
                i++;
            }
            return r;
        }

        static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$'; }
    }
}
