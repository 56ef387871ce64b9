using System;
using System.Configuration;
using System.Windows.Forms;

namespace CRM_Winform
{
    /// <summary>
    /// Entry point. It runs the Login dialog, then the main window with a heartbeat timer, and logs
    /// the user out when the window ends.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 程序入口: 登录, 主窗体, 在线心跳, 退出时注销登录
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CommonPara.UserInfo.company = ConfigurationManager.AppSettings["company"];
            using (Login login = new Login())
            {
                // Any result other than OK, such as Cancel, ends the program before the timer or
                // main window start.
                if (login.ShowDialog() != DialogResult.OK) return;
            }
            // A Windows Forms timer raises Tick on the UI thread every 2000 ms, sending
            // UserLogin.XT for the logged-in user.
            Timer xt = new Timer { Interval = 2000 };
            xt.Tick += (s, e) => UserLogin.XT(CommonPara.UserInfo.UserID);
            xt.Start();
            // The finally block stops the heartbeat and calls LoginOut even if Application.Run
            // throws.
            try
            {
                Application.Run(new MainForm());
            }
            finally
            {
                xt.Stop();
                UserLogin.LoginOut(CommonPara.UserInfo.UserID);
            }
        }
    }
}
