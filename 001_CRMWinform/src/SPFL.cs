/*
 * Fills a TreeView with one new root node whose children are the bas_cpdl rows, each holding its
 * bas_cplb rows linked by DLID, then expands all nodes.
 */
using Dapper;
using Look.Tools;
using MyExpand;
using System.Data;
using System.Linq;
using System.Windows.Forms;

public static class SPFL
{
	private static DataTable cpdl()
	{
		return SQLHelp.Query($@"
                select * from bas_cpdl
            ").Tables[0];
	}

	private static DataTable cplb(int DLID = 0)
	{
		return SQLHelp.Query($@"
                select * from bas_cplb where DLID={DLID}
            ").Tables[0];
	}

	public static void AddTree(this TreeView tv, string key = "商品类别")
	{
		TreeNode treedl = new TreeNode();
		foreach (DataRow dl in cpdl().Rows)
		{
			treedl.Nodes.Add(dl["ID"].CString(), dl["MC"].CString());
			// One bas_cplb query runs per major category; child nodes are keyed by ID, so the
			// category node can be found again by its ID.
			foreach (DataRow lb in cplb(dl["ID"].CInt()).Rows)
				treedl.Nodes[dl["ID"].CString()].Nodes.Add(lb["ID"].CString(), lb["MC"].CString());
		}
		tv.Nodes.Add(treedl);
		tv.TopNode.Text = key;
		tv.ExpandAll();
	}
}
