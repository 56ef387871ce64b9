using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CRM.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a fresh data file made from db/CRM.sql,
    /// and points CommonPara at it; logged in as the seeded administrator.
    /// </summary>
    public class Db : IDisposable
    {
        static readonly string Root = FindRoot();
        static readonly string Server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
        static readonly Lazy<string> Template = new Lazy<string>(() =>
        {
            string f = Path.Combine(Path.GetTempPath(), "crm-template-" + Guid.NewGuid() + ".db");
            Run("-1", f).WaitForExit();
            return f;
        });

        readonly Process server;
        readonly string data;

        public Db()
        {
            data = Path.Combine(Path.GetTempPath(), "crm-test-" + Guid.NewGuid() + ".db");
            File.Copy(Template.Value, data);
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // Binding port 0 makes the system pick a free port, which is released again for the
            // server to take.
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = Run(port.ToString(), data);
            // A test class whose constructor fails is not disposed: its server ends with the run.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
            // Polls up to 300 times at 100 ms, about 30 seconds, until the server accepts a
            // connection; if it never does, the constructor goes on without an error.
            for (int i = 0; i < 300; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            CommonPara.ConnStr = "Data Source=127.0.0.1," + port + ";Initial Catalog=CRM;User ID=sa;Password=crm;Pooling=false";
            CommonPara.PConnStr = "Provider=SQLOLEDB;" + CommonPara.ConnStr;
            CommonPara.UserInfo = new UserInfo { UserID = 1, Name = "admin", IsAdmin = true, Store = "总店", company = "测试公司" };
            CommonPara.Aur = UserAur.Load(1, "总店");
        }

        static Process Run(string port, string file)
        {
            return Process.Start(new ProcessStartInfo("mono", $"\"{Server}\" {port} \"{file}\" \"{Path.Combine(Root, "db", "CRM.sql")}\"") { UseShellExecute = false });
        }

        static string FindRoot()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "db", "CRM.sql"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
            return d;
        }

        public void Dispose()
        {
            try { server.Kill(); server.WaitForExit(); } catch (InvalidOperationException) { }
            File.Delete(data);
        }
    }
}
