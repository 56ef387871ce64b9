using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CRM_Winform
{
    /// <summary>
    /// 登录
    /// </summary>
    public class Login : Form
    {
        public TextBox txtName = new TextBox { Location = new Point(90, 20), Width = 180, Name = "txtName" };
        public TextBox txtPwd = new TextBox { Location = new Point(90, 55), Width = 180, Name = "txtPwd", PasswordChar = '*' };
        public ComboBox cmbFd = new ComboBox { Location = new Point(90, 90), Width = 180, Name = "cmbFd", DropDownStyle = ComboBoxStyle.DropDownList };
        private Button btnOk = new Button { Text = "登录", Location = new Point(90, 130), Name = "btnOk" };
        private Button btnCancel = new Button { Text = "退出", Location = new Point(195, 130), DialogResult = DialogResult.Cancel };

        public Login()
        {
            Text = CommonPara.UserInfo.company + " 登录";
            ClientSize = new Size(300, 175);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "用户名", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "密码", Location = new Point(20, 58), AutoSize = true });
            Controls.Add(new Label { Text = "门店", Location = new Point(20, 93), AutoSize = true });
            Controls.AddRange(new Control[] { txtName, txtPwd, cmbFd, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += (s, e) =>
            {
                string msg = Enter(txtName.Text.Trim(), txtPwd.Text, cmbFd.Text);
                if (msg == null) DialogResult = DialogResult.OK;
                else if (msg != "") MyMessageBox.Show(msg);
            };
            Load += (s, e) =>
            {
                cmbFd.DataSource = SQLHelp.Query("select Mc from Bas_Fd where TF = 1 order by ID").Tables[0];
                cmbFd.DisplayMember = "Mc";
            };
        }

        /// <summary>
        /// 检查用户和密码, 登记登录, 设置当前用户和权限; 返回拒绝的原因, 成功时返回 null
        /// </summary>
        public static string Enter(string name, string pwd, string fd)
        {
            if (string.IsNullOrEmpty(name)) return "请输入用户名";
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("select Emp.*, Dept.Mc as DeptMc from Bas_Emp as Emp left join Bas_Dept as Dept on Emp.DepID = Dept.ID where Emp.Mc = @mc and Emp.TF = 1", CommonPara.ConnStr))
            {
                da.SelectCommand.Parameters.AddWithValue("@mc", name);
                da.Fill(dt);
            }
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
                CommonPara.Aur = UserAur.Load(u.UserID, fd);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            UserLogin.Login(new UserLogin { EmpID = u.UserID, Mc = u.Name, HostName = Environment.MachineName, LoginTime = DateTime.Now, LastUpdateTime = DateTime.Now, IsLogin = true });
            return null;
        }
    }
}
