using System.Data;
using Look.Other;

namespace CRM_Winform.Common
{
    /// <summary>
    /// 选择商品 (有库存的商品, 按编码或代码查找)
    /// </summary>
    public class XZSP2 : PickForm
    {
        public bool ALL;
        /// <summary>
        /// 只选一个
        /// </summary>
        public bool Sin;
        public Selects OnSelects;

        public XZSP2()
        {
            Text = "选择商品";
        }

        protected override DataTable GetData(string key)
        {
            return SQLHelp.Query(new Oper().XZSP2(key, "", "", "", "", "")).Tables[0];
        }

        protected override void OnPicked(DataRow row)
        {
            if (OnSelects != null) OnSelects(row["Mc"].CString(), row["CpBH"].CString(), row);
        }
    }
}
