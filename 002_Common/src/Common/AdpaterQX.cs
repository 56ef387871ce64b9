/*
 * Maps permission labels to boolean columns of a DataRow and shows them as a two-level checkbox
 * tree. The static constructor fills one flat label-to-column dictionary and cuts it into named
 * groups by position. RowToTree builds one parent node per group, with a child per permission
 * checked from the row. TreeToRow writes each child's check state back to the column stored in its
 * Tag, and Clear unchecks every child. Both of those expect a tree in the shape RowToTree built.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Common
{
    public class AdpaterQX
    {
        /// <summary>
        /// Flat map from displayed label to DataRow column name; labels must be unique, since a
        /// duplicate Add throws and the type then fails to initialize.
        /// </summary>
        static readonly Dictionary<string, string> dic = new Dictionary<string, string>();
        /// <summary>
        /// Group name to its slice of dic; the slices are deferred Skip/Take queries, so they are
        /// read from dic each time RowToTree enumerates them.
        /// </summary>
        static readonly Dictionary<string, IEnumerable<KeyValuePair<string, string>>> tree = new Dictionary<string, IEnumerable<KeyValuePair<string, string>>>();

        /// <summary>
        /// Groups are cut by position: each Skip equals the number of entries added before that
        /// group and each Take its own count, e.g. 基本资料 skips the 5 系统管理 entries and takes the next
        /// 20. Inserting or removing an entry shifts every later group, so all later offsets must
        /// change with it.
        /// </summary>
        static AdpaterQX()
        {
            #region 系统管理

            dic.Add("超级用户", "Sup");
            dic.Add("组织机构", "Org");
            dic.Add("系统维护", "Sys");
            dic.Add("打印机格式设置", "PrnDes");
            dic.Add("初期设置", "Qc");
            tree.Add("系统管理", dic.Take(5));

            #endregion

            #region 基本资料

            dic.Add("商品大类", "CpDl");
            dic.Add("商品类别", "CpLb");
            dic.Add("商品编码", "CpBm");
            dic.Add("财务科目", "CwKm");
            dic.Add("商品维护", "SpWh");
            dic.Add("客商资料", "JhDw");
            dic.Add("客户资料", "XsDw");
            dic.Add("个人信息", "WlGr");
            dic.Add("往来维护", "WlWh");
            dic.Add("收款台支付费用", "SF");
            dic.Add("内部收入", "NbSr");
            dic.Add("内部费用", "NbFy");
            dic.Add("出纳业务", "Cn");
            dic.Add("往来核销", "Js");
            dic.Add("财务管理", "Cw");
            dic.Add("财务报表", "QxCwReport"); //财务报表
            dic.Add("费用保修申请开单", "FymKd");
            dic.Add("进货发票", "JhFp");
            dic.Add("销售发票", "XsFp");
            dic.Add("超额开票权限", "XsQeFp");
            tree.Add("基本资料", dic.Skip(5).Take(20));

            #endregion

            #region 消息管理

            dic.Add("使用消息功能", "Msg");
            dic.Add("内部调拨", "Db");
            dic.Add("商务对账", "SwAcc");
            dic.Add("配送业务", "YwPs");
            dic.Add("价格管理", "YwCm");
            dic.Add("付款审核", "ChkFkd"); //付款审核
            dic.Add("费用审核", "ChkFyd"); //费用审核
            dic.Add("返修业务", "Fx");
            dic.Add("返修库房", "FxKf");
            dic.Add("服务开单", "Fw");
            dic.Add("服务完成", "FwEnd");
            dic.Add("服务安排", "FwAp");
            dic.Add("服务回访", "FwBk");
            dic.Add("服务查询", "FwCx");

            tree.Add("消息管理", dic.Skip(25).Take(14));

            #endregion

            #region 总店业务权限

            dic.Add("订货业务", "Jh");
            dic.Add("调货业务", "Dh");
            dic.Add("借入业务", "Jr");
            dic.Add("内部入库", "Nr");
            dic.Add("登录总店", "Login");
            dic.Add("销售业务", "Xs");
            dic.Add("借出服务", "Jc");
            dic.Add("内部出库", "Nc");
            dic.Add("总店收款台", "Sk");
            dic.Add("总库库房", "Kf");
            tree.Add("总店业务权限", dic.Skip(39).Take(10));

            dic.Add("订单开货跟踪历史价格", "DefaJg");
            dic.Add("销售开货跟踪历史价格", "DefaXsJg");
            tree.Add("价格跟踪", dic.Skip(49).Take(2));

            #endregion

            #region 销售权限

            dic.Add("低于限价销售权", "Cm");
            dic.Add("成本权限", "Cb");
            dic.Add("查看批发价", "QxDjPf");
            dic.Add("查看代理价", "QxDjFd");
            dic.Add("查看限价", "QxDjCm");
            dic.Add("欠款超期权限", "AllowAL");
            tree.Add("销售权限", dic.Skip(51).Take(6));

            #endregion

            #region 商品序列号

            dic.Add("系列号设定管理", "PhMan");//商品序列号设定
            tree.Add("系列号", dic.Skip(57).Take(1));

            #endregion


            #region 打印权限

            dic.Add("打印商品资料", "PrnSp");
            dic.Add("打印进货报表", "PrnJh");
            dic.Add("打印客户资料", "PrnCust");
            dic.Add("打印销售报表", "PrnXs");
            dic.Add("业务打印出库单", "PrnCkd");
            tree.Add("打印权限", dic.Skip(58).Take(5));
            #endregion

            #region EXCEL单独权限

            dic.Add("导出excel权限", "Excel");
            tree.Add("权限导出", dic.Skip(63).Take(1));

            #endregion


            #region 查询权限

            dic.Add("总经理查询", "Cx");
            dic.Add("店面经理", "ShopMan");
            dic.Add("进货产品经理", "DeptManJh");
            dic.Add("销售部门经理", "DeptManXs");
            dic.Add("只查询自己", "OnlyMe");
            tree.Add("查询 权限", dic.Skip(64).Take(5));

            #endregion
        }

        /// <summary>
        /// Rebuilds root from scratch; every column named in dic must exist in dr and hold a value
        /// Convert.ToBoolean accepts.
        /// </summary>
        public static void RowToTree(DataRow dr, TreeNodeCollection root)
        {
            root.Clear();

            foreach (var item in tree)
            {
                TreeNode parentNode = new TreeNode();
                parentNode.Text = item.Key;

                int checkedCount = 0; //已经选中的个数
                foreach (var value in item.Value)
                {
                    TreeNode childNode = new TreeNode();
                    childNode.Text = value.Key;
                    // The Tag carries the column name that TreeToRow later writes back to.
                    childNode.Tag = value.Value;
                    childNode.Checked = Convert.ToBoolean(dr[value.Value]);
                    if (childNode.Checked) checkedCount++;
                    parentNode.Nodes.Add(childNode);

                }

                // A group shows checked only when all its children are, e.g. 4 of 5 checked leaves
                // the parent unchecked.
                parentNode.Checked = parentNode.Nodes.Count == checkedCount;

                // Adding the node first gives it a TreeView when root belongs to one, which the
                // BeforeCheck hookup below reads.
                root.Add(parentNode);

                //父节点勾选或取消时同步子节点
                parentNode.TreeView.BeforeCheck += (sender, e) =>
                {
                    foreach (TreeNode node in e.Node.Nodes)
                    {
                        // BeforeCheck fires before the clicked node flips, so e.Node.Checked still
                        // holds the old state and its negation is the new one the children take.
                        node.Checked = !e.Node.Checked;
                    }
                };

            }

        }

        /// <summary>
        /// Writes only child nodes, each into the column named by its Tag; parent check states are
        /// not stored anywhere.
        /// </summary>
        public static void TreeToRow(TreeNodeCollection root, ref DataRow dr)
        {
            foreach (TreeNode item in root)
            {
                foreach (TreeNode value in item.Nodes)
                {
                    dr[value.Tag.ToString()] = value.Checked;
                }
            }

        }

        /// <summary>
        /// Unchecks children only and leaves the parent nodes' Checked as it was; dr keeps its
        /// values until TreeToRow is called.
        /// </summary>
        public static void Clear(TreeNodeCollection root)
        {
            foreach (TreeNode item in root)
            {
                foreach (TreeNode value in item.Nodes)
                {
                    value.Checked = false;
                }
            }
        }



    }
}
