using System.Data;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 商品模糊查找
    /// </summary>
    public class SPMHCZ : PickForm
    {
        /// <summary>
        /// 库房
        /// </summary>
        public string KF = "%";
        /// <summary>
        /// 只查有库存的商品 (进货时为 false)
        /// </summary>
        public bool KC = true;
        /// <summary>
        /// 存储过程名, 或 exec 语句格式 ({0} 用户, {1} 查找文字, {2} 库房)
        /// </summary>
        public string mysql;
        public Selects OnSelects;
        public string Key { set { txtKey.Text = value; } }

        public SPMHCZ()
        {
            Text = "商品模糊查找";
        }

        protected override DataTable GetData(string key)
        {
            string sql = mysql ?? (KC ? "Q_GetCpFm" : "Q_GetCpFmJH");
            if (!sql.Contains("{")) sql = "exec " + sql + ";1 {0},'%{1}%','{2}'";
            return SQLHelp.Query(string.Format(sql, CommonPara.UserInfo.UserID, key.Replace("'", "''"), (KC ? KF : "%").Replace("'", "''"))).Tables[0];
        }

        protected override void OnPicked(DataRow row)
        {
            if (OnSelects != null) OnSelects(row["mc"].CString(), row["cpbh"].CString(), row);
        }
    }
}
