/*
 * Holds one user's per-screen permissions as a dictionary of ModelAur keyed by id. It converts
 * that dictionary to and from a Base64 string of BinaryFormatter output, the form kept in the
 * Content column, and to and from a DataTable. Load builds an instance for a user and store code,
 * either from the User_Right row or, for an admin, with an empty map. GetOper and Exitis then
 * answer queries against that map, with admins always granted. AllFoms separately builds, once, a
 * catalogue of every form from the SModel.xml resources with all rights set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using FlexCell;
using Common;
using System.Windows.Forms;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;

/// <summary>
///UserAur 的摘要说明
/// </summary>
public class UserAur
{
    /// <summary>
    /// Built on the first AllFoms read and then shared by every caller; keyed by the object id from
    /// the XML.
    /// </summary>
    private static Dictionary<string, ModelAur> allFoms;//全部的功能大全
    /// <summary>
    /// Rights of this instance, keyed by id; Load replaces it, and GetOper matches a name against
    /// either a key or an entry's Path.
    /// </summary>
    Dictionary<string, ModelAur> obj = new Dictionary<string, ModelAur>();
    private UserAur t;

    /// <summary>
    /// Private, so instances come only from Load.
    /// </summary>
    private UserAur()
    {
    }
    /// <summary>
    /// 将字符串转化成Dictionary<string, ModelAur>
    /// </summary>
    /// <param name="data">字符串,一般从数据库的权限表里面取出Content字段的值</param>
    /// <returns></returns>
    public static Dictionary<string, ModelAur> FromString(string data)
    {
        Dictionary<string, ModelAur> re = null;
        if (data == null) { return re; }
        // A string that is not valid Base64 throws FormatException here, before any deserializing.
        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(data)))
        {
            BinaryFormatter bf = new BinaryFormatter();
            re = (Dictionary<string, ModelAur>)bf.Deserialize(ms);
            ms.Close();
        }
        return re;
    }
    /// <summary>
    /// 将Dictionary<string, ModelAur>转化为string类型的数据存储到数据库的Content字段中
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string DataToString(Dictionary<string, ModelAur> data)
    {
        if (data == null) { return null; }
        string re = null;
        BinaryFormatter bf = new BinaryFormatter();
        using (MemoryStream ms = new MemoryStream())
        {
            bf.Serialize(ms, data);
            byte[] bt = new byte[ms.Length];
            // Rewinds after Serialize so the whole stream, from position zero, is copied into a
            // buffer sized to its length.
            ms.Seek(0, SeekOrigin.Begin);
            ms.Read(bt, 0, bt.Length);
            ms.Close();
            re = Convert.ToBase64String(bt);
        }
        return re;
    }
    public static DataTable ToTable(Dictionary<string, ModelAur> data)
    {
        if (data == null)
        {
            return null;
        }
        DataTable re = new DataTable();
        DataColumn mid = new DataColumn("Id", typeof(string));
        DataColumn mpath = new DataColumn("Path", typeof(string));
        DataColumn mName = new DataColumn("Mname", typeof(string));
        DataColumn Cname = new DataColumn("CName", typeof(string));
        DataColumn bname = new DataColumn("BName", typeof(string));
        DataColumn A = new DataColumn("A", typeof(bool));
        DataColumn R = new DataColumn("R", typeof(bool));
        DataColumn P = new DataColumn("P", typeof(bool));
        re.Columns.Add(mid);
        re.Columns.Add(mpath);
        re.Columns.Add(mName);
        re.Columns.Add(Cname);
        re.Columns.Add(bname);
        re.Columns.Add(A);
        re.Columns.Add(R);
        re.Columns.Add(P);
        // Values are written by index, so they must follow the column order added above: Id, Path,
        // Mname, CName, BName, A, R, P.
        foreach (KeyValuePair<string, ModelAur> kv in data)
        {
            DataRow drnew = re.NewRow();
            drnew[0] = kv.Key;
            drnew[1] = kv.Value.Path;
            drnew[2] = kv.Value.Mname;
            drnew[3] = kv.Value.CName;
            drnew[4] = kv.Value.BName;
            drnew[5] = kv.Value.A;
            drnew[6] = kv.Value.R;
            drnew[7] = kv.Value.P;
            re.Rows.Add(drnew);
        }
        return re;

    }
    public static Dictionary<string, ModelAur> FromTable(DataTable data)
    {
        Dictionary<string, ModelAur> re = null;
        // A null table and an empty table both give null, not an empty dictionary.
        if (data == null || data.Rows.Count == 0)
        {
            return re;
        }
        re = new Dictionary<string, ModelAur>();
        foreach (DataRow item in data.Rows)
        {
            // The lookups "id" and "Bname" still find ToTable's "Id" and "BName" because DataTable
            // falls back to a case-insensitive name match; a repeated id makes Add throw.
            re.Add(item["id"].CString(),
                new ModelAur()
                {
                    Path = item["Path"].CString(),
                    CName = item["CName"].CString(),
                    Mname = item["Mname"].CString(),
                    A = item["A"].CBool(),
                    P = item["P"].CBool(),
                    R = item["R"].CBool(),
                    BName = item["Bname"].CString(),
                });
        }
        return re;
    }
    /// <summary>
    /// 根据用户的id获得对应的权限
    /// </summary>
    /// <param name="userid"></param>
    /// <returns></returns>
    public static UserAur Load(int userid, string fd)
    {
        UserAur re = null;
        // Admins get an empty map without any query, since GetOper and Exitis grant them
        // everything regardless of the map.
        if (CommonPara.UserInfo.IsAdmin)//超级用户，你懂的
        {
            re = new UserAur();
            re.obj = new Dictionary<string, ModelAur>();
        }
        else
        {
            // userid is an int and single quotes in fd are doubled, so fd stays one string
            // literal; a null fd is queried as an empty one.
            DataTable han = SQLHelp.Query(string.Format("select  * from User_Right where memberid = {0}  and isgroup = 0 and fd = '{1}'", userid, (fd ?? string.Empty).Replace("'", "''"))).Tables[0];
            if (han.Rows.Count == 0)
            {
                throw new System.Exception("用户没有当前门店权限");
            }
            re = new UserAur();
            // Only the first matching row is used; a null Content makes FromString return null,
            // which the next check turns into an exception.
            re.obj = FromString(han.Rows[0]["Content"].CString());
            if (re.obj == null)
            {
                throw new System.Exception("权限加载失败");
            }
        }
        return re;
    }
    public static Dictionary<string, ModelAur> AllFoms
    {
        get
        {
            if (allFoms == null)
            {
                allFoms = new Dictionary<string, ModelAur>();
                // Each MyModel value is read as [0] CName, [1] the resource path of a Main.xml,
                // and [2] BName; the sibling SModel.xml is loaded instead.
                foreach (KeyValuePair<int, string[]> k in MyAPP.MyModel)
                {
                    Spring.Core.IO.IResource sso =Common.MyAPP.APP.GetResource(k.Value[1].Replace("Main.xml", "SModel.xml"));
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(sso.InputStream);
                    foreach (System.Xml.XmlElement p in doc.SelectNodes("objects/object"))
                    {
                        // Path keeps the type attribute up to its last comma, so "Ns.FormA, Lib"
                        // becomes "Ns.FormA"; an attribute with no comma makes Remove throw.
                        ModelAur newaur = new ModelAur() { A = true, Mname = p.InnerText, BName = k.Value[2], CName = k.Value[0], P = true, R = true, Path = p.GetAttribute("type").Remove(p.GetAttribute("type").LastIndexOf(',')) };
                        // An id repeated anywhere across the models makes Add throw
                        // ArgumentException.
                        allFoms.Add(p.GetAttribute("id"), newaur);
                    }
                }
            }
            return allFoms;
        }
    }
    /// <summary>
    /// 判断是否已经存在
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    private bool Contains(string model)
    {
        // Scans by Path rather than by key and stops at the first match.
        foreach (KeyValuePair<string, ModelAur> k in obj)
        {
            if (k.Value.Path == model)
            {
                return true;
            }
        }
        return false;
    }

    private ModelAur Getobj(string model)
    {
        foreach (KeyValuePair<string, ModelAur> k in obj)
        {
            // If several entries share a Path, the first one in dictionary enumeration order is
            // returned.
            if (k.Value.Path == model)
            {
                return k.Value;
            }
        }
        return null;
    }
    /// <summary>
    ///  获得用户对相应界面的操作权限
    /// </summary>
    /// <param name="name">操作名称</param>
    /// <returns></returns>
    public ModelAur GetOper(string name)
    {
        //检测如果是超级管理员直接返回最大权限就好了
        // 超级用户（你懂的），不检测任何权限
        if (CommonPara.UserInfo.IsAdmin)
        {
            return new ModelAur() { A = true, R = true, P = true };
        }
        if (name != null)
        {
            // Tries the id key first and falls back to matching Path, so "Ns.FormA" finds the
            // entry whose key is its XML id.
            if (obj.ContainsKey(name) || Contains(name))
            {
                if (!obj.ContainsKey(name))
                {
                    return Getobj(name);
                }
                else
                {
                    return obj[name];
                }
            }
        }
        // A null or unmatched name gets a ModelAur with A, R and P all false, never null.
        return new ModelAur() { A = false, R = false, P = false };
    }
    public bool Exitis(string name)
    {
        if (CommonPara.UserInfo.IsAdmin) { return true; }
        // Checks keys only, unlike GetOper, which also matches Path; for non-admins a null name
        // makes ContainsKey throw.
        return obj.ContainsKey(name);
    }
    public void Clear()
    {
        // Empties this instance's map, so afterwards every non-admin query is denied until a new
        // instance is loaded.
        obj.Clear();
       
    }
}
