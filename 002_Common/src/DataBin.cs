/*
 * Copies values between a DataTable's first row and the input controls of a WinForms form, panel
 * or group box, in both directions. BinTableText fills controls from the row and FromTableText
 * writes control values back into it. Both dispatch through the container's ControlCollection to
 * per-control overloads, chosen by the control's runtime type name. A control finds its column
 * through its name with a type prefix stripped (FName). TableHelper formats cell values as display
 * text and parses text back to the column's type using ConvertHelper's lenient conversions, while
 * FleidAppendCollection holds per-column handlers that run after a value is written back.
 */
using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// 数据绑定
/// </summary>
public static  class DataBin
{
    #region 数据表单
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="dt"></param>
    public static void BinTableText(this Panel obj, DataTable dt)
    {
        // A null or empty table is ignored, and only the first row is ever bound; the GroupBox and
        // Form overloads below follow the same pattern.
        if (dt!=null && dt.Rows.Count>0)
        {
            BinTableText(obj, dt.Rows[0]);
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this Panel obj, DataRow dt)
    {
        // The collection overload only visits the panel's direct children, so controls inside a
        // nested container are not bound by this call.
        BinTableText(obj.Controls, dt);
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="dt"></param>
    public static void BinTableText(this GroupBox obj, DataTable dt)
    {
        if (dt != null && dt.Rows.Count > 0)
        {
            BinTableText(obj, dt.Rows[0]);
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this GroupBox obj, DataRow dt)
    {
        BinTableText(obj.Controls, dt);
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="dt"></param>
    public static void BinTableText(this Form obj, DataTable dt)
    {
        if (dt != null && dt.Rows.Count > 0)
        {
            BinTableText(obj, dt.Rows[0]);
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this Form obj, DataRow dt)
    {
        BinTableText(obj.Controls, dt);
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this Control.ControlCollection obj, DataTable dt)
    {
        foreach (var item in obj)
        {
            // The exact runtime type name selects the overload, so a subclass whose name is not
            // listed is skipped. The empty name argument makes every control look up its column
            // from its own name.
            switch (item.GetType().Name)
            {
                case "CheckBox":
                    BinTableText((CheckBox)item, dt,"");
                    break;
                case "DateTimePicker":
                    BinTableText((DateTimePicker)item, dt, "");
                    break;
                case "TextBox":
                    BinTableText((TextBox)item, dt, "");
                    break;
                // AutoText is bound through the TextBox overload, so the cast needs it to be a
                // TextBox or derive from one.
                case "AutoText":
                    BinTableText((TextBox)item, dt, "");
                    break;
                case "ComboBox":
                    BinTableText((ComboBox)item, dt, "");
                    break;
                // AutoComboBox likewise goes through the ComboBox overload.
                case "AutoComboBox":
                    BinTableText((ComboBox)item, dt, "");
                    break;
                case "Label":
                    BinTableText((Label)item, dt, "");
                    break;
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this Control.ControlCollection obj, DataRow dt)
    {
        // Passes the row's table rather than the row, so the per-control overloads read the
        // table's first row, which is not necessarily dt.
        BinTableText(obj, dt.Table);
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this CheckBox obj, DataTable res, string name = "")
    {
        if (res != null && res.Rows.Count > 0)
        {
            BinTableText(obj, res.Rows[0], name);
        }
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this DateTimePicker obj, DataTable res, string name = "")
    {
        if (res != null && res.Rows.Count > 0)
        {
            BinTableText(obj, res.Rows[0], name);
        }
    }

    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this TextBox obj,DataTable res,string name="")
    {
        if (res != null && res.Rows.Count > 0)
        {
            BinTableText(obj, res.Rows[0], name);
        }
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this Label obj, DataTable res, string name = "")
    {
        if (res != null && res.Rows.Count > 0)
        {
            BinTableText(obj, res.Rows[0], name);
        }
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void BinTableText(this ComboBox obj, DataTable res, string name = "")
    {
        if (res != null && res.Rows.Count > 0)
        {
            BinTableText(obj, res.Rows[0], name);
        }
    }

    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void BinTableText(this CheckBox obj, DataRow res, string name="")
    {
        // The name is trimmed first, so a whitespace-only name counts as blank and the column is
        // looked up from the control instead.
        if (string.IsNullOrEmpty(name.Trim()))
        {
            string n = "";
            // Tries the prefix-stripped name first, then the full control name: for cbxActive that
            // is column Active, then cbxActive. If neither column exists, the box keeps its
            // current state.
            if (TableHelper.Exitis(res.Table, n = obj.FName()))
            {
                // A value that does not convert leaves the box unchecked rather than throwing.
                obj.Checked = ConvertHelper.ToBool(res[n]);
                return;
            }
            else if (TableHelper.Exitis(res.Table, n = string.Format("{0}", obj.Name)))
            {
                obj.Checked = ConvertHelper.ToBool(res[n]);
                return;
            }
        }
        else
        {
            // An explicit column name has no fallback, so a missing column leaves the control
            // unchanged.
            if (TableHelper.Exitis(res.Table, name))
            {
                obj.Checked = ConvertHelper.ToBool(res[name]);
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void BinTableText(this DateTimePicker obj, DataRow res, string name = "")
    {
        if (string.IsNullOrEmpty(name.Trim()))
        {
            string n = "";
            if (TableHelper.Exitis(res.Table, n = obj.FName()))
            {
                // ToDataTime gives 1990-01-01 for null or DBNull and DateTime.MinValue for text
                // that does not parse.
                obj.Value = ConvertHelper.ToDataTime(res[n]);
                return;
            }
            else if (TableHelper.Exitis(res.Table, n = string.Format("{0}", obj.Name)))
            {
                obj.Value = ConvertHelper.ToDataTime(res[n]);
                return;
            }
        }
        else
        {
            if (TableHelper.Exitis(res.Table, name))
            {
                obj.Value = ConvertHelper.ToDataTime(res[name]);
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void BinTableText(this TextBox obj,DataRow res,string name="")
    {
        if (string.IsNullOrEmpty(name.Trim()))
        {
            string n = "";
            if (TableHelper.Exitis(res.Table, n = obj.FName()))
            {
                // GetValue formats by column type and reads row 0 of the table, not necessarily
                // res; for example, a Decimal cell holding 12.5 appears as "12.50".
                obj.Text = TableHelper.GetValue(res.Table, n);
                return;
            }
            else if (TableHelper.Exitis(res.Table, n = string.Format("{0}", obj.Name)))
            {
                obj.Text = TableHelper.GetValue(res.Table, n);
                return;
            }
        }
        else
        {
            if (TableHelper.Exitis(res.Table, name))
            {
                obj.Text = TableHelper.GetValue(res.Table, name);
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void BinTableText(this Label obj, DataRow res, string name = "")
    {
        if (string.IsNullOrEmpty(name.Trim()))
        {
            string n = "";
            if (TableHelper.Exitis(res.Table, n = obj.FName()))
            {
                obj.Text = TableHelper.GetValue(res.Table, n);
                return;
            }
            else if (TableHelper.Exitis(res.Table, n = string.Format("{0}", obj.Name)))
            {
                obj.Text = TableHelper.GetValue(res.Table, n);
                return;
            }
        }
        else
        {
            if (TableHelper.Exitis(res.Table, name))
            {
                obj.Text = TableHelper.GetValue(res.Table, name);
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void BinTableText(this ComboBox obj, DataRow res, string name = "")
    {
        if (string.IsNullOrEmpty(name.Trim()))
        {
            string n = "";
            if (TableHelper.Exitis(res.Table, n = obj.FName()))
            {
                obj.Text = TableHelper.GetValue(res.Table, n);
                return;
            }
            else if (TableHelper.Exitis(res.Table, n = string.Format("{0}", obj.Name)))
            {
                obj.Text = TableHelper.GetValue(res.Table, n);
                return;
            }
        }
        else
        {
            if (TableHelper.Exitis(res.Table, name))
            {
                obj.Text = TableHelper.GetValue(res.Table, name);
            }
        }
    }
    #endregion

    #region 反绑定
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="dt"></param>
    public static void FromTableText(this Panel obj, DataTable dt,FleidAppendCollection exe=null)
    {
        // ExitisRow guards against null and empty tables, so nothing is written when there is no
        // row.
        if (TableHelper.ExitisRow(dt))
        {
            FromTableText(obj,dt.Rows[0],exe);
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this Panel obj, DataRow dt,FleidAppendCollection exe=null)
    {
        FromTableText(obj.Controls, dt,exe);
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="dt"></param>
    public static void FromTableText(this GroupBox obj, DataTable dt, FleidAppendCollection exe = null)
    {
        if (TableHelper.ExitisRow(dt))
        {
            FromTableText(obj, dt.Rows[0], exe);
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this GroupBox obj, DataRow dt, FleidAppendCollection exe = null)
    {
        FromTableText(obj.Controls, dt, exe);
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="dt"></param>
    public static void FromTableText(this Form obj, DataTable dt, FleidAppendCollection exe = null)
    {
        if (TableHelper.ExitisRow(dt))
        {
            FromTableText(obj, dt.Rows[0], exe);
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this Form obj, DataRow dt, FleidAppendCollection exe = null)
    {
        FromTableText(obj.Controls, dt, exe);
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this Control.ControlCollection obj, DataTable dt,FleidAppendCollection exe=null)
    {
        // Substitutes an empty handler collection when none is given, so every control in the loop
        // receives a non-null collection.
        exe = exe == null ? new FleidAppendCollection() : exe;
        foreach (var item in obj)
        {
            // Uses the same type-name dispatch as BinTableText: only direct children, only the
            // exact names listed, and AutoText and AutoComboBox are treated as TextBox and
            // ComboBox.
            switch (item.GetType().Name)
            {
                case "CheckBox":
                    FromTableText((CheckBox)item, dt,"",exe);
                    break;
                case "DateTimePicker":
                    FromTableText((DateTimePicker)item, dt, "", exe);
                    break;
                case "TextBox":
                    FromTableText((TextBox)item, dt, "", exe);
                    break;
                case "AutoText":
                    FromTableText((TextBox)item, dt, "", exe);
                    break;
                case "ComboBox":
                    FromTableText((ComboBox)item, dt, "", exe);
                    break;
                case "AutoComboBox":
                    FromTableText((ComboBox)item, dt, "", exe);
                    break;
                case "Label":
                    FromTableText((Label)item, dt, "", exe);
                    break;
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this Control.ControlCollection obj, DataRow dt, FleidAppendCollection exe = null)
    {
        // Goes through dt.Table, so values land in the table's first row rather than necessarily
        // in dt.
        FromTableText(obj, dt.Table, exe);
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this CheckBox obj, DataTable res, string name = "",FleidAppendCollection exe=null)
    {
        // The name argument is not passed on; the row overload always derives the column from the
        // control name.
        if (TableHelper.ExitisRow(res))
        {
            FromTableText(obj, res.Rows[0], exe);
        }
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this DateTimePicker obj, DataTable res, string name = "", FleidAppendCollection exe = null)
    {
        if (TableHelper.ExitisRow(res))
        {
            FromTableText(obj, res.Rows[0], exe);
        }
    }

    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this TextBox obj, DataTable res, string name = "", FleidAppendCollection exe = null)
    {
        if (TableHelper.ExitisRow(res))
        {
            FromTableText(obj, res.Rows[0], exe);
        }
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this Label obj, DataTable res, string name = "", FleidAppendCollection exe = null)
    {
        if (TableHelper.ExitisRow(res))
        {
            FromTableText(obj, res.Rows[0],exe);
        }
    }
    /// <summary>
    /// 绑定Table
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="dt"></param>
    public static void FromTableText(this ComboBox obj, DataTable res, string name = "", FleidAppendCollection exe = null)
    {
        if (TableHelper.ExitisRow(res))
        {
            FromTableText(obj, res.Rows[0],exe);
        }
    }

    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void FromTableText(this CheckBox obj, DataRow res, FleidAppendCollection exe = null)
    {
        string n = "";
        // Unlike BinTableText there is no fallback to the full control name, so cbxActive writes
        // only to a column named Active.
        if (TableHelper.Exitis(res.Table, n = obj.FName()))
        {
            // The bool is stored directly and the DataRow converts it to the column's type,
            // throwing if it cannot.
            res[n] = obj.Checked;
            // Looks up a handler by column name, case-insensitively. With no collection or no
            // matching key, no handler runs.
            var t = exe != null ? exe[n] : null;
            if(t!=null && t.Exec!=null)
            {
                // The handler runs after the value is stored, so it receives the row already
                // holding the new value, together with the key.
                t.Exec.Invoke(res,t.Key);
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void FromTableText(this DateTimePicker obj, DataRow res, FleidAppendCollection exe = null)
    {
        string n = "";
        if (TableHelper.Exitis(res.Table, n = obj.FName()))
        {
            // Only the date part is stored, so a picker showing 14:30 writes the same day at
            // 00:00.
            res[n] = obj.Value.Date;
            var t = exe != null ? exe[n] : null;
            if (t != null && t.Exec != null)
            {
                t.Exec.Invoke(res, t.Key);
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void FromTableText(this TextBox obj, DataRow res, FleidAppendCollection exe = null)
    {
        string n = "";
        if (TableHelper.Exitis(res.Table, n = obj.FName()))
        {
            // SetValue parses the text by column type. Blank text becomes DBNull for numeric and
            // date columns, and a decimal column gets the text rounded to two places, so "3.456"
            // stores 3.46.
            res[n] = TableHelper.SetValue(res.Table, n, obj.Text);
            var t = exe != null ? exe[n] : null;
            if (t != null && t.Exec != null)
            {
                t.Exec.Invoke(res, t.Key);
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void FromTableText(this Label obj, DataRow res, FleidAppendCollection exe = null)
    {
        string n = "";
        if (TableHelper.Exitis(res.Table, n = obj.FName()))
        {
            // Label text is written back as well, so a label named with the lab prefix both shows
            // and updates its column.
            res[n] = TableHelper.SetValue(res.Table, n, obj.Text);
            var t = exe != null ? exe[n] : null;
            if (t != null && t.Exec != null)
            {
                t.Exec.Invoke(res, t.Key);
            }
        }
    }
    /// <summary>
    /// 绑定Row
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="res"></param>
    public static void FromTableText(this ComboBox obj, DataRow res, FleidAppendCollection exe = null)
    {
        string n = "";
        if (TableHelper.Exitis(res.Table, n = obj.FName()))
        {
            res[n] = TableHelper.SetValue(res.Table, n, obj.Text);
            var t = exe != null ? exe[n] : null;
            if (t != null && t.Exec != null)
            {
                t.Exec.Invoke(res, t.Key);
            }
        }
    }
    #endregion

    #region 获取当前name
    /// <summary>
    /// 取字段名
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string FName(this CheckBox obj)
    {
        // Each control type has its own prefix: cbx for check boxes, and dt, lab, txt and cmb for
        // the pickers, labels, text boxes and combo boxes below.
        return FName(obj.Name, "cbx");
    }
    /// <summary>
    /// 取字段名
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string FName(this DateTimePicker obj)
    {
        return FName(obj.Name, "dt");
    }
    /// <summary>
    /// 取字段名
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string FName(this Label obj)
    {
        return FName(obj.Name, "lab");
    }
    /// <summary>
    /// 取字段名
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string FName(this TextBox obj)
    {
        return FName(obj.Name, "txt");
    }
    /// <summary>
    /// 取字段名
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string FName(this ComboBox obj)
    {
        return FName(obj.Name, "cmb");
    }

    /// <summary>
    /// Strips fix only when the name starts with it, and the comparison is case-sensitive. With
    /// "txt", the name "txtPrice" gives "Price", while "TxtPrice" is returned unchanged.
    /// </summary>
    private static string FName(string name, string fix)
    {
        if (!name.StartsWith(fix))
        {
            return name;
        }
        // A name equal to the prefix yields an empty string.
        return name.Substring(fix.Length, name.Length - fix.Length);

    }
    #endregion
}

/// <summary>
/// Pairs a column name with a handler that FromTableText and TableHelper.GetFleid call with the row
/// and that name.
/// </summary>
public class FleidAppend
{
    /// <summary>
    /// Backing field; the getter maps null or empty to "", so the collection indexer can upper-case
    /// Key without a null check.
    /// </summary>
    private string key = "";
    /// <summary>
    /// 对象编号应为自己的表头
    /// </summary>
    public string Key
    {
        get
        {
            if (!string.IsNullOrEmpty(key))
            {
                return key;
            }
            return "";
        }
        set { key = value; }
    }
    /// <summary>
    /// 字段值处理
    /// </summary>
    public MyExec Exec { get; set; }
}

/// <summary>
/// Ordered list of FleidAppend entries looked up by key, with Count and enumeration coming from
/// BaseCollection over the List property.
/// </summary>
public class FleidAppendCollection : System.Windows.Forms.BaseCollection
{
    /// <summary>
    /// Returned through List, so BaseCollection's members see the same entries that Add appends.
    /// </summary>
    private System.Collections.ArrayList list = new System.Collections.ArrayList();

    protected override System.Collections.ArrayList List
    {
        get { return list; }
    }

    /// <summary>
    /// Returns the first entry whose key matches with both sides upper-cased, or null. Add does not
    /// check for duplicates, so a later entry with the same key is never returned.
    /// </summary>
    public FleidAppend this[string index]
    {
        get
        {
            foreach (FleidAppend item in List)
            {
                if (index.ToUpper() == item.Key.ToUpper())
                {
                    return item;
                }
            }
            return null;
        }
    }

    public void Add(FleidAppend obj)
    {
        this.List.Add(obj);
    }
    /// <summary>
    /// The foreach casts every element to FleidAppend, so an element of any other type throws
    /// InvalidCastException.
    /// </summary>
    public void AddRang(System.Collections.ICollection objs)
    {
        foreach (FleidAppend item in objs)
        {
            Add(item);
        }
    }
}

/// <summary>
/// Column lookup and two-way conversion between cell values and display text, both driven by the
/// column's DataType.
/// </summary>
public static class TableHelper
{
    #region 公共
    /// <summary>
    /// 检查字段
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public static bool Exitis(DataTable dt, string name)
    {
        // True when the table has a column of this name.
        return !(dt.Columns.IndexOf(name) == -1);
    }
    /// <summary>
    /// 取出文本
    /// </summary>
    /// <param name="RowIndex"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    internal static string GetValue(DataTable dt, string name,int RowIndex=0)
    {
        // Picks a formatter by the CLR type name of the column; types not listed, such as Int64 or
        // Double, display as an empty string.
        switch (dt.Columns[name].DataType.Name)
        {
            case "String":
                return CString(dt.Rows[RowIndex][name]);
            case "Int":
                // Integer cells show as plain digits, and DBNull shows as "0".
                return CInt(dt.Rows[RowIndex][name]);
            case "Int16":
                return CInt(dt.Rows[RowIndex][name]);
            case "Int32":
                return CInt(dt.Rows[RowIndex][name]);
            case "Decimal":
                // Decimal cells show with two decimals, so 7 becomes "7.00" and DBNull "0.00".
                return CDecimal(dt.Rows[RowIndex][name]);
            case "Bool":
                return CBool(dt.Rows[RowIndex][name]);
            case "DateTime":
                return CDateTime(dt.Rows[RowIndex][name]);
            default:
                return string.Empty;
        }
    }
    /// <summary>
    /// 储存本文
    /// </summary>
    /// <param name="row"></param>
    /// <param name="name"></param>
    internal static object SetValue(DataTable dt, string name, string value, int RowIndex = 0)
    {
        // Mirrors GetValue: the column type picks the parser, and the result is an object ready to
        // assign to the cell.
        switch (dt.Columns[name].DataType.Name)
        {
            case "String":
                return FString(value);
            case "Int":
                return FInt(value);
            case "Int16":
                return FInt(value);
            case "Int32":
                return FInt(value);
            case "Decimal":
                return FDecimal(value);
            case "Bool":
                return FBool(value);
            case "DateTime":
                return FDateTime(value);
            default:
                // For any other column type the cell is cleared to DBNull, whatever the text.
                return DBNull.Value;
        }
    }

    /// <summary>
    /// 检查是否有行
    /// </summary>
    /// <param name="dt"></param>
    /// <returns></returns>
    internal static bool ExitisRow(this DataTable dt)
    {
        // False for a null table or one with no rows; used as the row guard throughout.
        return dt != null && dt.Rows.Count > 0;
    }
    #endregion

    #region 转成字符
    /// <summary>
    /// DBNull gives an empty string; otherwise the value's text is parsed as a bool and shown as 是
    /// or 否.
    /// </summary>
    private static string CBool(object d)
    {
        if (d == DBNull.Value)
        {
            return "";
        }
        if (ConvertHelper.ToBool(d))
        {
            return "是";
        }
        return "否";
    }
    private static string CInt(object d)
    {
        if (d == DBNull.Value)
        {
            return "0";
        }
        return ConvertHelper.ToInt(d).ToString();
    }
    private static string CDecimal(object d)
    {
        if (d == DBNull.Value)
        {
            return "0.00";
        }
        //否则転型
        return ConvertHelper.ToDecimal(d).ToString("F2");
    }
    /// <summary>
    /// DBNull shows as empty text, and other values go through Convert.ToString.
    /// </summary>
    private static string CString(object d)
    {
        if (d == DBNull.Value)
        {
            return "";
        }
        return ConvertHelper.ToString(d);
    }
    /// <summary>
    /// Dates show as yyyy-MM-dd with the time dropped; DBNull gives an empty string.
    /// </summary>
    private static string CDateTime(object d)
    {
        if (d == DBNull.Value)
        {
            return "";
        }
        return ConvertHelper.ToDateTime(d).ToString("yyyy-MM-dd");
    }
    #endregion

    #region 各种转
    /// <summary>
    /// In these parsers blank or whitespace-only text becomes DBNull, so clearing a field clears
    /// the cell rather than storing zero.
    /// </summary>
    private static object FBool(string d)
    {
        if (d == null || d.Trim() == "")
        {
            return DBNull.Value;
        }
        return ConvertHelper.ToBool(d);
    }
    /// <summary>
    /// Non-blank text that is not an integer becomes "0" rather than DBNull, because ToInt falls
    /// back to 0.
    /// </summary>
    private static object FInt(string d)
    {
        if (d == null || d.Trim() == "")
        {
            return DBNull.Value;
        }
        return ConvertHelper.ToInt(d).ToString();
    }
    /// <summary>
    /// Non-numeric text stores 0.00 rather than DBNull, because ToDecimal falls back to 0.
    /// </summary>
    private static object FDecimal(string d)
    {
        if (d == null || d.Trim()=="")
        {
            return DBNull.Value;
        }
        //否则転型
        return ConvertHelper.ToDecimal(d).ToString("F2");
    }
    /// <summary>
    /// Only null becomes DBNull here; an empty string is stored as an empty string.
    /// </summary>
    private static object FString(string d)
    {
        if (d == null)
        {
            return DBNull.Value;
        }
        return ConvertHelper.ToString(d);
    }
    /// <summary>
    /// Text that does not parse becomes DateTime.MinValue, which is ToDateTime's fallback.
    /// </summary>
    private static object FDateTime(string d)
    {
        if (d == null || d.Trim() == "")
        {
            return DBNull.Value;
        }
        return ConvertHelper.ToDateTime(d);
    }
    #endregion


    /// <summary>
    /// Runs each handler whose key names a column of the table, passing the first row; a table with
    /// no rows runs none of them.
    /// </summary>
    public static void GetFleid(DataTable dt, FleidAppendCollection exec)
    {
        if (dt == null || exec == null)
        {
            return;
        }
        foreach (FleidAppend item in exec)
        {
            if (Exitis(dt, item.Key) && ExitisRow(dt) && item.Exec != null)
            {
                item.Exec( dt.Rows[0], item.Key);
            }
        }
    }
    /// <summary>
    /// Same as the table version but for the given row, so the table does not need to be checked
    /// for rows.
    /// </summary>
    public static void GetFleid(DataRow dr, FleidAppendCollection exec)
    {
        if (dr == null || exec == null)
        {
            return;
        }
        foreach (FleidAppend item in exec)
        {
            if (Exitis(dr.Table, item.Key) && item.Exec != null)
            {
                item.Exec( dr, item.Key);
            }
        }
    }
}

/// <summary>
/// Conversions that never throw on bad input: null, DBNull and unparseable text all produce a
/// fallback value.
/// </summary>
public static class ConvertHelper
{
    #region 常见转行
    /// <summary>
    /// Parses the value's text with bool.TryParse, so only "true" or "false" in any letter case
    /// succeed; a number such as 1 gives false.
    /// </summary>
    public static bool ToBool(object data)
    {
        if (data == DBNull.Value || data == null)
        {
            return false;
        }
        bool reval = false;
        bool.TryParse(data.ToString(), out reval);
        return reval;
    }
    public static System.DateTime ToDataTime(object data)
    {
        // Fallback for null or DBNull only; a failed TryParse overwrites reval, so unparseable
        // text returns DateTime.MinValue instead.
        System.DateTime reval = System.Convert.ToDateTime("1990-01-01");
        if (data == DBNull.Value || data == null)
        {
            return reval;
        }
        System.DateTime.TryParse(data.ToString(), out reval);
        return reval;
    }
    /// <summary>
    /// Parses the value's text, so "3.7" or a number outside the int range returns 0.
    /// </summary>
    public static int ToInt(object data)
    {
        int reval = 0;
        if (data == DBNull.Value || data == null)
        {
            return reval;
        }
        int.TryParse(data.ToString(), out reval);
        return reval;
    }
    /// <summary>
    /// Same pattern as ToInt: 0 for null, DBNull or text that does not parse.
    /// </summary>
    public static float ToFloat(object data)
    {
        float reval = 0f;
        if (data == DBNull.Value || data == null)
        {
            return reval;
        }
        float.TryParse(data.ToString(), out reval);
        return reval;
    }
    public static double ToDouble(object data)
    {
        double reval = 0d;
        if (data == DBNull.Value || data == null)
        {
            return reval;
        }
        double.TryParse(data.ToString(), out reval);
        return reval;
    }
    /// <summary>
    /// Tries, in order, currency style, plain decimal, integer, and finally the current culture's
    /// default style, with zh-CN used for all but the last. For example, "¥1,234.50" succeeds on
    /// the first attempt as 1234.50. Each failed TryParse resets reval to 0, so text that no
    /// attempt accepts returns 0.
    /// </summary>
    public static decimal ToDecimal(object data)
    {
        decimal reval = new decimal();

        //处理空
        if (data == DBNull.Value || data == null)
        {
            return reval;
        }

        //优先处理货币字符
        if (decimal.TryParse(data.ToString(),
            System.Globalization.NumberStyles.Currency,
            new System.Globalization.CultureInfo("zh-cn"),
            out reval))
        {
            return reval;
        }
        //处理小数
        if (decimal.TryParse(data.ToString(),
            System.Globalization.NumberStyles.AllowLeadingWhite
            | System.Globalization.NumberStyles.AllowTrailingWhite
            | System.Globalization.NumberStyles.AllowLeadingSign
            | System.Globalization.NumberStyles.AllowDecimalPoint,
            new System.Globalization.CultureInfo("zh-cn"),
            out reval))
        {
            return reval;
        }
        //处理整数
        if (decimal.TryParse(data.ToString(),
            System.Globalization.NumberStyles.Integer,
            new System.Globalization.CultureInfo("zh-cn"),
            out reval))
        {
            return reval;
        }
        //否则最后转型
        decimal.TryParse(data.ToString(),
            out reval);
        return reval;
    }
    /// <summary>
    /// Convert.ToString formats numbers and dates with the current culture.
    /// </summary>
    public static string ToString(object data)
    {
        if (data == DBNull.Value || data == null)
        {
            return "";
        }
        return System.Convert.ToString(data);
    }
    public static System.DateTime ToDateTime(object data)
    {
        // Unlike ToDataTime, null, DBNull and unparseable text all give DateTime.MinValue.
        System.DateTime reval = System.DateTime.MinValue;
        if (data == DBNull.Value || data == null)
        {
            return reval;
        }
        System.DateTime.TryParse(data.ToString(), out reval);
        return reval;
    }
    #endregion
}
