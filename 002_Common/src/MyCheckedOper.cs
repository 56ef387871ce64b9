/*
 * Runs a list of registered checks, each gated by a key, and combines their results with logical
 * AND. Callers register key and delegate pairs with Add, then call Check, optionally with a
 * DataRow whose columns, named by string keys, decide which checks run.
 */
using System.Collections.Generic;
using System.Data;

public class MyCheckedOper
{

    public List<OperCheck> OperArry
    {
        get;
        set;
    }

    public MyCheckedOper()
    {
        this.Init();
    }

    public bool FalseBreak
    {
        get;
        set;
    }

    /// <summary>
    /// Because of &amp;&amp; short-circuiting, once any check returns false no later delegate is
    /// invoked, even when FalseBreak is false; all delegates share msg.
    /// </summary>
    public bool Check(ref string msg, DataRow dr = null)
    {
        bool res = true;
        if (dr != null)
        {
            foreach (var item in this.OperArry)
            {
                // A string key names a column, and its check runs only if that column exists and
                // its value converts to true; keys of any type but string or bool are skipped.
                if (item.Key.GetType() == typeof(string))
                {
                    if (dr.Table.Columns[TEx.CString(item.Key, 2)] != null && TEx.CBool(dr[TEx.CString(item.Key, 2)]))
                    {
                        res = res && item.Value(ref msg);
                    }
                }
                else if (item.Key.GetType() == typeof(bool) && TEx.CBool(item.Key))
                {
                    res = res && item.Value(ref msg);
                }

                if (!res && this.FalseBreak)
                {
                    break;
                }
            }
        }
        else
        {
            // Without a row, every key is converted directly with TEx.CBool, whatever its type.
            foreach (var item in this.OperArry)
            {
                if (TEx.CBool(item.Key))
                {
                    res = res && item.Value(ref msg);
                }
                if (!res && this.FalseBreak)
                {
                    break;
                }
            }
        }

        return res;
    }

    /// <summary>
    /// Discards the message and returns only the result.
    /// </summary>
    public bool Check(DataRow dr = null)
    {
        string msg = "";
        return this.Check(ref msg, dr);
    }

    public void Clear()
    {
        if (this.OperArry != null)
        {
            this.OperArry.Clear();
        }
    }

    public void Init()
    {
        // A new list replaces the old one, so Init drops every check added earlier.
        this.OperArry = new List<OperCheck>();
        this.FalseBreak = true;
        this.Clear();
    }

    public void Add(object key, CheckMetoh value)
    {
        this.OperArry.Add(new OperCheck() { Key = key, Value = value });
    }
}
