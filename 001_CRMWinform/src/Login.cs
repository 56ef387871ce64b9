/*
 * Login dialog. Load fills the store list from Bas_Fd rows with TF = 1. The button passes the
 * inputs to the static Enter method. Enter returns null on success, an empty string for a refusal
 * that shows nothing here, or a message. On success Enter fills the shared CommonPara.UserInfo and
 * CommonPara.Aur and records the login. Program proceeds only when DialogResult is OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CRM_Winform
{
    /// <summary>
    /// 登录
    /// </summary>
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            this.Text = CommonPara.UserInfo.company + " 登录";
            cmbFd.DataSource = SQLHelp.Query("select Mc from Bas_Fd where TF = 1 order by ID").Tables[0];
            cmbFd.DisplayMember = "Mc";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is passed as typed.
            string msg = Enter(txtName.Text.Trim(), txtPwd.Text, cmbFd.Text);
            // An empty-string result keeps the dialog open without showing a message.
            if (msg == null) this.DialogResult = DialogResult.OK;
            else if (msg != "") MyMessageBox.Show(msg);
        }

        /// <summary>
        /// 检查用户和密码, 登记登录, 设置当前用户和权限; 返回拒绝的原因, 成功时返回 null
        /// </summary>
        public static string Enter(string name, string pwd, string fd)
        {
            if (string.IsNullOrEmpty(name)) return "请输入用户名";
            DataTable dt = new DataTable();
            // The left join still finds an employee with no department, and DeptMc is then null.
            // Only employees with TF = 1 match.
            using (SqlDataAdapter da = new SqlDataAdapter("select Emp.*, Dept.Mc as DeptMc from Bas_Emp as Emp left join Bas_Dept as Dept on Emp.DepID = Dept.ID where Emp.Mc = @mc and Emp.TF = 1", CommonPara.ConnStr))
            {
                da.SelectCommand.Parameters.AddWithValue("@mc", name);
                da.Fill(dt);
            }
            // If several active employees share the name, only the first row is checked. The
            // stored Pwd is compared with the MD5 of the typed password.
            if (dt.Rows.Count == 0 || dt.Rows[0]["Pwd"].CString() != FormHelp.MD5(pwd)) return "用户名或密码错误";
            if (!UserLogin.CanLogin(name)) return "";
            DataRow emp = dt.Rows[0];
            UserInfo u = CommonPara.UserInfo;
            u.UserID = emp["ID"].CInt();
            u.Name = emp["Mc"].CString();
            u.Store = fd;
            u.DepartmentID = emp["DepID"].CInt();
            u.Department = emp["DeptMc"].CString();
            u.Rights = emp;
            u.IsAdmin = CommonPara.UserP("Sup");
            try
            {
                // A failure while loading rights becomes the refusal message. UserInfo is already
                // filled by then, but no login is recorded.
                CommonPara.Aur = UserAur.Load(u.UserID, fd);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            // The login is recorded only after every check has passed.
            UserLogin.Login(new UserLogin { EmpID = u.UserID, Mc = u.Name, HostName = Environment.MachineName, LoginTime = DateTime.Now, LastUpdateTime = DateTime.Now, IsLogin = true });
            return null;
        }
    }
}
