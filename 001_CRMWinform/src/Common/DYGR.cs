using System.Data;
using Look.Other;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 个人选择 (Bas_WlGr)
    /// </summary>
    public class DYGR : PickForm, SelectItem
    {
        public Selects OnSelect { get; set; }
        public string DM { set { txtKey.Text = value; } }
        public string LX { set { } }

        public DYGR()
        {
            Text = "个人选择";
        }

        protected override DataTable GetData(string key)
        {
            return SQLHelp.Query(new Oper().DYGR(key)).Tables[0];
        }

        protected override void OnPicked(DataRow row)
        {
            if (OnSelect != null) OnSelect(row["mc"].CString(), row["ID"].CString(), row);
        }
    }
}
