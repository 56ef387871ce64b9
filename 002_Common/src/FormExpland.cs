/*
 * Helpers for WinForms screens: showing a tab page only when a table has rows, and hooking a
 * TextChanged handler onto text inputs. Others embed a form in a container so that it covers its
 * siblings while open, and select child controls by exact type. FormHelp also computes the hex MD5
 * of a string, and TEx converts loosely between values and text. The methods do not depend on one
 * another, apart from several TEx conversions that parse a value's string form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;

/// <summary>
/// 扩展
/// </summary>
public static class ControlExpand
{
    #region tab检查
    /// <summary>
    /// 检查调用
    /// </summary>
    /// <param name="par"></param>
    /// <param name="dt"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    public static bool ShowByData(this TabPage obj, TabControl par,DataTable dt, ExecDataTable data=null)
    {
        // A table with rows attaches the page to par and runs the callback with that table.
        // Otherwise the page is detached, which removes its tab, and false is returned.
        if (dt != null && dt.Rows.Count > 0)
        {
            obj.Parent = par;
            if(data!=null)
            {
                data(dt);
            }
            return true;
        }
        else
        {
            obj.Parent = null;
            return false;
        }
    }
    #endregion

    #region 文本检查
    /// <summary>
    /// Only direct TextBox and ComboBox children receive the handler. A null handler subscribes
    /// nothing, and calling this twice subscribes it twice.
    /// </summary>
    public static void BinTextChange(this Panel obj,System.EventHandler exec=null)
    {
        foreach (Control item in obj.Controls)
        {
            if (item is TextBox || item is ComboBox)
            {
                if (exec!=null)
                {
                    item.TextChanged+=exec;
                }
            }
        }
    }
    #endregion
}

public class OperCheck
{
    public object Key { get; set; }
    public CheckMetoh Value { get; set; }
}

/// <summary>
/// 加载窗体数据
/// </summary>
public static class FormHelp
{
    /// <summary>
    /// 加载窗体
    /// </summary>
    /// <param name="par"></param>
    /// <param name="chile"></param>
    public static void BinFrom(System.Windows.Forms.Control par, System.Windows.Forms.Form chile)
    {
        // The handlers are attached before Show so that Load runs: loading hides every other
        // control in the parent, and closing makes all of them visible again.
        chile.Load += (s, e) =>
        {
            HidBrothers((Form)s);
        };
        chile.FormClosing+=(s,e)=>
        {
            ShowBrothers((Form)s);
        };
        chile.FormBorderStyle = FormBorderStyle.None;
        // A Form must stop being top-level before it can be added to another control's Controls
        // collection; WinForms throws otherwise.
        chile.TopLevel = false;
        chile.Dock = DockStyle.Fill;
        par.Controls.Add(chile);
        chile.BringToFront();
        chile.Show();
    }
    /// <summary>
    /// 将当前窗体的兄弟隐藏
    /// </summary>
    /// <param name="my"></param>
    public static void HidBrothers(Form my)
    {
        if (my.Parent != null)
        {
            foreach (Control item in my.Parent.Controls)
            {
                if (item != my)
                {
                    item.Visible = false;
                }
            }
        }
    }
    /// <summary>
    /// 显示解除依赖窗体
    /// </summary>
    /// <param name="my"></param>
    public static void ShowBrothers(Form my)
    {
        if (my.Parent != null)
        {
            foreach (Control item in my.Parent.Controls)
            {
                // Every control in the parent is made visible, including any that were hidden
                // before the child form opened.
                item.Visible = true;
            }
        }
    }
    
    /// <summary>
    /// 取自 控件容器 中的所有控件
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="ds"></param>
    /// <param name="exec"></param>
    public static void GetControl(this System.Windows.Forms.Control.ControlCollection obj, System.Type ds, ControlExec exec)
    {
        foreach (Control item in obj)
        {
            // The type comparison is exact, so subclasses of ds are not passed, and only direct
            // children are visited.
            if (item.GetType() == ds)
            {
                if (exec != null)
                {
                    exec(item);
                }
            }
        }
    }

    public static string MD5(string str)
    {
        str = str == null ? "" : str;
        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        // Characters outside ASCII are encoded as '?' before hashing; the result is the
        // 32-character lowercase hex form of the 16-byte digest.
        byte[] t = md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(str));
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < t.Length; i++)
        {
            sb.AppendFormat("{0:x2}", t[i]);
        }
        return sb.ToString();
    }
}

internal static class TEx
{
    public static string CString(object obj, int len = 2)
    {
        // Null and DBNull give an empty string; Int16 and Int32 print as integers and DateTime as
        // yyyy-MM-dd.
        if (obj == null || obj == DBNull.Value)
        {
            return "";
        }
        if (obj.GetType() == typeof(System.Decimal)
            || obj.GetType() == typeof(System.Single)
            || obj.GetType() == typeof(System.Double))
        {
            // Decimal, Single and Double all go through double before they are turned into text.
            return System.Convert.ToDouble(obj).ToString();
        }
        else if (obj.GetType() == typeof(System.Int16)
            || obj.GetType() == typeof(System.Int32))
        {
            return System.Convert.ToInt32(obj).ToString();
        }
        else if (obj.GetType() == typeof(System.DateTime))
        {
            return System.Convert.ToDateTime(obj).ToString("yyyy-MM-dd");
        }
        else if (obj!=DBNull.Value)
        {
            return System.Convert.ToString(obj);
        }
        return "";
    }

    /// <summary>
    /// Returns false whenever the string form does not parse as a bool.
    /// </summary>
    public static bool CBool(object obj)
    {
        bool temp;
        if (bool.TryParse(obj.CString(), out temp) == true)
        {
            return temp;
        }
        return false;
    }

    public static string Cdate(object obj)
    {
        // Has no fallback: text that Convert.ToDateTime cannot read throws FormatException.
        return System.Convert.ToDateTime(obj).ToString("yyyy-MM-dd");
    }
    public static System.DateTime CDateTime(object obj)
    {
        System.DateTime temp;
        if (System.DateTime.TryParse(obj.CString(), out temp) == true)
        {
            return temp;
        }
        // Unparseable input gives today's date at midnight rather than a fixed default.
        return System.DateTime.Now.Date;
    }
    public static int CInt(object obj)
    {
        if (obj == DBNull.Value || obj == null)
        {
            return 0;
        }
        // A Boolean becomes 1 or 0 before any text parsing is tried.
        if (obj.GetType() == typeof(System.Boolean))
        {
            if (CBool(obj) == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        int temp;
        if (int.TryParse(obj.CString(), out temp) == true)
        {
            return temp;
        }
        return 0;
    }
    public static decimal CDecimal(object obj)
    {
        // Text that does not parse gives 0.
        decimal temp;
        if (decimal.TryParse(obj.CString(), out temp) == true)
        {
            return temp;
        }
        return 0m;
    }
    public static double CDouble(object obj)
    {
        double temp;
        if (double.TryParse(obj.CString(), out temp) == true)
        {
            return temp;
        }
        return 0.00d;
    }
}
