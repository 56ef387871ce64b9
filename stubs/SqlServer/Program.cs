// Stand-in for SQL Server: a TDS 7.4 listener on 127.0.0.1 that runs the program's T-SQL on SQLite.
// Usage: mono SqlServer.exe <port> [data file] [db/CRM.sql]. A missing data file is made from the script;
// a negative port only makes the data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string data = args.Length > 1 ? args[1] : Path.Combine(here, "CRM.db");
            string script = args.Length > 2 ? args[2] : Path.Combine(here, "CRM.sql");
            foreach (Type t in typeof(Program).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SqliteFunction)))) SqliteFunction.RegisterFunction(t);
            if (!File.Exists(data)) Create(data, script);
            if (port < 0) return;
            // Binds to the loopback address alone, so only clients on the same machine can
            // connect, unlike SQL Server, which accepts connections from other hosts once TCP is
            // enabled.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", data " + data);
            object gate = new object();
            // SQL Server Agent's daily job: the current day's assets row (SP_DayRecAcc), at the start and then once a minute.
            new Thread(() =>
            {
                while (true)
                {
                    lock (gate)
                        try { using (var db = Open(data)) new Engine(db).Call("SP_DayRecAcc", new List<Tuple<string, object, bool>> { Tuple.Create("@Rq", (object)DateTime.Today, false) }, new Dictionary<string, object>()); }
                        catch (Exception e) { Console.Error.WriteLine(e); }
                    Thread.Sleep(60000);
                }
            }) { IsBackground = true }.Start();
            while (true)
            {
                TcpClient c = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    using (c)
                    using (var db = Open(data))
                    {
                        try { new Session(c, db, gate).Run(); }
                        catch (Exception e) { Console.Error.WriteLine(e); }
                    }
                }) { IsBackground = true }.Start();
            }
        }

        static SqliteConnection Open(string data)
        {
            var db = new SqliteConnection("Data Source=" + data + ";Version=3;");
            db.Open();
            using (var c = new SqliteCommand("PRAGMA busy_timeout = 5000", db)) c.ExecuteNonQuery();
            return db;
        }

        /// <summary>Makes the data file from the T-SQL script: tables, views and seed rows are run; procedures and functions are kept.</summary>
        public static void Create(string data, string script)
        {
            string tmp = data + ".new";
            File.Delete(tmp);
            using (var db = Open(tmp))
            {
                using (var c = new SqliteCommand("CREATE TABLE __proc (name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)", db)) c.ExecuteNonQuery();
                // The script is cut into batches at GO lines here, as the sqlcmd and SSMS tools
                // do; SQL Server itself rejects a batch that still contains GO.
                foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    var toks = Lexer.Lex(batch);
                    if (toks.Count == 0) continue;
                    if (toks.Count > 2 && toks[0].Is("CREATE") && (toks[1].Is("PROCEDURE") || toks[1].Is("PROC") || toks[1].Is("FUNCTION")))
                    {
                        using (var c = new SqliteCommand("INSERT INTO __proc VALUES (@n, @b)", db))
                        {
                            c.Parameters.Add(new SqliteParameter("@n", Catalog.NameOf(toks)));
                            c.Parameters.Add(new SqliteParameter("@b", batch.Trim()));
                            c.ExecuteNonQuery();
                        }
                        continue;
                    }
                    try { new Engine(db).Batch(batch); }
                    catch (Exception e) { throw new Exception("db script: " + e.Message + "\n" + batch.Trim(), e); }
                }
            }
            File.Move(tmp, data);
        }
    }
}
