using System.Data;
using Look.Other;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 往来单位选择
    /// </summary>
    public class WlDw : PickForm, SelectItem
    {
        /// <summary>
        /// 类型: 客户 / 客商 / 往来
        /// </summary>
        public string lx = "客商";
        public Selects OnSelect { get; set; }
        public string DM { set { txtKey.Text = value; } }
        public string LX { set { lx = value; } }

        public WlDw()
        {
            Text = "往来单位选择";
        }

        protected override DataTable GetData(string key)
        {
            return SQLHelp.Query(new Oper().KS(CommonPara.UserInfo.UserID, lx, key)).Tables[0];
        }

        protected override void OnPicked(DataRow row)
        {
            if (OnSelect != null) OnSelect(row["jc"].CString(), row["ID"].CString(), row);
        }
    }
}
