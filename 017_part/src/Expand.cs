/*
 * Extension methods for WinForms data-entry screens, most of which fill ComboBox controls from SQL
 * run through SQLHelp.Query, take the first result table as DataSource and set DisplayMember and
 * ValueMember. The product and region binders cascade: they read other combos through CSqlString,
 * which turns blank text into the '%' wildcard, so an unchosen parent matches every row. A set of
 * conversion helpers (CString, CInt, CDecimal, CBool, CStringInsert) turns control text, DBNull
 * and boxed values into display strings or values ready for SQL parameters, and the binders and
 * grid helpers rely on them. Other helpers fill report parameters and column visibility, attach
 * keystroke filters and an application-wide exception handler, build grid context menus, and call
 * Win32 for window animation and shadow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using grproLib;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Threading;

public static class Expand
{
    /// <summary>
    /// P/Invoke for AnimateWindow. It is private, so callers reach it through the AnimationWindow
    /// extension, which supplies the control's handle.
    /// </summary>
    [DllImport("User32")]
    private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

    /// <summary>
    /// 阴影  调用 this.SetClassLong();
    /// </summary>
    [DllImport("User32")]
    public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

    /// <summary>
    /// Reads the current class style so that SetClassLong(Control) can OR one bit into it without
    /// losing the bits already set.
    /// </summary>
    [DllImport("User32")]
    public static extern int GetClassLong(IntPtr hwnd, int nIndex);


    /// <summary>
    /// Class-style bit that SetClassLong(Control) ORs into the window class style to request a drop
    /// shadow.
    /// </summary>
    private const int CS_DropSHADOW = 0x20000;
    /// <summary>
    /// Index for GetClassLong/SetClassLong that selects the class style value.
    /// </summary>
    private const int GCL_STYLE = (-26);

    #region 文本框管理类

    /// <summary>
    /// Visits only the direct children of the panel, so controls inside a nested container are not
    /// reset. TextBox and ComboBox text is emptied and CheckBox is unchecked; other control types
    /// are left as they are.
    /// </summary>
    public static void ClearText(this Panel obj)
    {
        foreach(var a in obj.Controls)
        {
            if(a is TextBox)
            {
                ((TextBox)a).Text = "";
            }
            else if(a is ComboBox)
            {
                ((ComboBox)a).Text = "";
            }
            else if(a is CheckBox)
            {
                ((CheckBox)a).Checked = false; 
            }
        }

    }
    /// <summary>
    /// 绑定任一comb
    /// </summary>
    public static void Bin(this ComboBox obj, string sql, string name = "Mc", string text = null, string value = null)
    {
        // Display and value members are set before DataSource. If any step in this block throws,
        // the catch runs the same SQL a second time, binds the table and sets ValueMember again,
        // keeping whatever DisplayMember the try block had already set.
        try
        {
            // An empty or null value column falls back to the display column, so a combo bound
            // with the defaults returns the Mc text as its SelectedValue.
            value = string.IsNullOrEmpty(value) ? name : value;
            obj.DisplayMember = name;
            obj.ValueMember = value;
            // Only Tables[0] is used; a batch that returns several result sets shows just the
            // first.
            obj.DataSource = SQLHelp.Query(sql).Tables[0];
            // A null text leaves the item the binding selected. Any non-null text, including "",
            // replaces it.
            if(text != null)
            {
                obj.Text = text;
            }

        }
        catch
        {
            // Second attempt: the query runs again and ValueMember is applied after DataSource,
            // using the value already defaulted on the first line of the try.
            obj.DataSource = SQLHelp.Query(sql).Tables[0];
            obj.ValueMember = value;
            if(text != null)
            {
                obj.Text = text;
            }
        }
    }

    /// <summary>
    /// Returns true when some item's displayed text equals text exactly, with case and spaces
    /// significant. GetItemText compares DataRowView items through DisplayMember.
    /// </summary>
    public static bool FinItem(this ComboBox obj, string text)
    {
        bool flag = false;
        // && binds tighter than ||, so the test is "DataSource set" OR "items present and text
        // non-empty". With a DataSource set, an empty text is still searched and matches only an
        // item whose text is "".
        if(obj.DataSource != null || obj.Items.Count > 0 && !string.IsNullOrEmpty(text))
        {
            for(int i = 0; i < obj.Items.Count; i++)
            {
                if(obj.GetItemText(obj.Items[i]) == text)
                {
                    flag = true;
                    break;
                }
            }
        }
        // Stays false when the guard fails or no item matched.
        return flag;
    }

    public static void Bincmbsppp(this ComboBox obj, ComboBox cmbsplx)
    {

        // The @P1 argument is inserted as a literal by string.Format, so single quotes in the type
        // text are doubled to stay inside the quoted literal: O'K becomes O''K. A blank type
        // arrives as '%' from CSqlString and lists the Tm values of every active type.
        var sql = string.Format(@"
                    exec sp_executesql N'Select Distinct Tm as Mc
                    From VB_CpBm
                    Where LbMc like @P1
                    and TF = 1
                    Order by Tm
                    ',N'@P1 varchar(24)','{0}'
                    ", cmbsplx.CSqlString().Replace("'", "''"));
        // The binder clears ValueMember, so SelectedValue is the whole row item and not a column.
        // Readers use Text, not SelectedValue.
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
    }
    public static void Bincmbsppp(this ComboBox obj)
    {

        var sql = string.Format(@"
                    exec sp_executesql N'Select Distinct Tm as Mc
                    From VB_CpBm
                    Where LbMc like @P1
                    and TF = 1
                    Order by Tm
                    ',N'@P1 varchar(24)','%'
                    ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
    }
    /// <summary>
    /// 所有combobox商品编码绑定
    /// </summary>
    public static void Bincmbspbm(this ComboBox obj, ComboBox cmbsplx, ComboBox cmbsppp, ComboBox cmbspxl, ComboBox cmbspxh)
    {
        // Product codes for the four-level cascade. LbMc is compared with =, not LIKE, so a blank
        // category combo (sent as '%') matches only a category literally named '%'. Tm, XL and Xh
        // use LIKE on IsNULL(column, ''), so rows with NULL in those columns still match a blank
        // parent. Inside the N'...' literal, '''' becomes '' in the executed SQL, which is an
        // empty string.
        var sql = string.Format(@"
exec sp_executesql N'-- 查询所有商品编码
SELECT CpBH as MC
From VB_CpBm
Where TF = 1
  and LbMc = @P1
  and IsNULL(Tm,'''') like @P2
  and IsNULL(XL,'''') like @P3
  and IsNULL(Xh,'''') like @P4
Order by CpBH
',N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16),@P4 varchar(16)','{0}','{1}','{2}','{3}'
"
    , cmbsplx.CSqlString().Replace("'", "''")
    , cmbsppp.CSqlString().Replace("'", "''")
    , cmbspxl.CSqlString().Replace("'", "''")
    , cmbspxh.CSqlString().Replace("'", "''")
    );
        // Rows come back ordered by CpBH; the alias is MC and DisplayMember is Mc.
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
    }
    /// <summary>
    /// 所有combobox商品类型绑定
    /// </summary>
    public static void Bincmbsplx(this ComboBox obj, TextBox txtdm)
    {

        // The search box text is wrapped as %text% for both parameters, so it can match anywhere
        // in LbDm or LbMc. For example "ab" becomes '%ab%'. A blank box yields '%%%', which lists
        // every active type.
        var sql = string.Format(@"exec sp_executesql N'Select Distinct LbMc as Mc
From VB_CpBm
Where (LbDm like @P1 or LbMc like @P2)
  and TF = 1
Order by LbMc
',N'@P1 varchar(26),@P2 varchar(24)','%{0}%','%{0}%' 
", txtdm.CSqlString().Replace("'", "''"));
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
    }

    public static void Bincmbspxl(this ComboBox obj, ComboBox cmbsplx, ComboBox cmbsppp)
    {

        // Both parent values are wrapped in %, so they match as substrings. XL<>'' removes rows
        // with an empty XL, and rows whose XL is NULL drop out as well, because a comparison with
        // NULL is not true.
        var sql = string.Format(@"
exec sp_executesql N'Select Distinct XL as Mc
From VB_CpBm
Where  IsNULL(LbMc,'''') like @P1 
  and IsNULL(Tm,'''') like @P2 and XL<>''''
  and TF = 1
Order by XL
',N'@P1 varchar(24),@P2 varchar(12)','%{0}%','%{1}%'", cmbsplx.CSqlString().Replace("'", "''"), cmbsppp.CSqlString().Replace("'", "''"));
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
    }
    public static void Bincmbspxh(this ComboBox obj, ComboBox cmbsplx, ComboBox cmbsppp, ComboBox cmbspxl)
    {

        // Here the parent values get no surrounding %, so a chosen parent must match the whole
        // column value and only a blank parent (sent as '%') matches everything. LbMc has no
        // IsNULL, so rows with a NULL LbMc never match, not even the wildcard.
        var sql = string.Format(@"
exec sp_executesql N'Select Distinct Xh as Mc
From VB_CpBm
Where LbMc like @P1
  and IsNULL(Tm,'''') like @P2
  and IsNULL(XL,'''') like @P3
  and TF = 1
Order by Xh
',N'@P1 varchar(24),@P2 varchar(12),@P3 varchar(16)','{0}','{1}','{2}'
"
        , cmbsplx.CSqlString().Replace("'", "''")
, cmbsppp.CSqlString().Replace("'", "''")
, cmbspxl.CSqlString().Replace("'", "''"));
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
    }

    /// <summary>
    /// 所有combobox省份绑定
    /// </summary>
    public static void Bincmbsheng(this ComboBox obj)
    {
        // string.Format with no arguments just returns the text. Provinces are ordered by ID first
        // and then by name.
        var sql = string.Format(@"
                    Select Mc
From Bas_Prov
Where TF = 1
Order by ID, Mc
                    ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
        // Clearing Text after binding leaves no province shown, even though the binding moved to
        // the first row.
        obj.Text = "";
    }


    /// <summary>
    /// 所有combobox市绑定
    /// </summary>
    public static void Bincmbshi(this ComboBox obj, ComboBox cmbsheng, string name = "Mc", string text = "", string value = null)
    {
        // Same defaulting rule as Bin: value falls back to name.
        value = string.IsNullOrEmpty(value) ? name : value;
        // The province text is matched as a substring (%name%), and only active cities of active
        // provinces are returned. Rows are ordered by province, not by city name.
        var sql = string.Format(@"
                   exec sp_executesql N'Select City.Mc
From Bas_City as City
Inner Join Bas_Prov as Prov  on City.ProvID = Prov.ID and Prov.TF = 1
Where City.TF = 1
  and IsNULL(Prov.Mc, '''') Like @P1
Order by Prov.ID, Prov.Mc
',N'@P1 varchar(12)','%{0}%'
            ", cmbsheng.CSqlString().Replace("'", "''"));
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        // Unlike the fixed-province binder, the caller chooses the initial text; the default ""
        // shows no city.
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox地区绑定
    /// </summary>
    public static void Bincmbssqy(this ComboBox obj, ComboBox cmbshi)
    {
        // The city value gets no surrounding %, so it must match exactly unless it is blank ('%').
        // Only the city must be active (TF in the join condition); areas are not filtered on TF.
        var sql = string.Format(@"
                   exec sp_executesql N'Select Area.Mc
From Bas_Area as Area
Inner Join Bas_City as City on Area.CityID = City.ID and City.TF = 1
Where IsNULL(City.Mc, '''') Like @P1
Order By Area.Num, Area.Mc
',N'@P1 varchar(12)','{0}'
            ", cmbshi.CSqlString().Replace("'", "''"));
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
        obj.Text = "";
    }
    /// <summary>
    /// 所有combobox城市级别绑定
    /// </summary>
    public static void Bincmbcsjb(this ComboBox obj)
    {
        // Returns ID and Mc ordered by ID. Mc is displayed and Text is cleared so nothing is
        // preselected.
        var sql = string.Format(@"
                    Select ID, Mc From Bas_CityLev
Order By ID
                    ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
        obj.Text = "";
    }
    /// <summary>
    /// 所有combobox所在大区绑定
    /// </summary>
    public static void Bincmbssdq(this ComboBox obj)
    {
        // Same pattern as the city-level binder, over Bas_Region.
        var sql = string.Format(@"
                    Select ID, Mc From Bas_Region
Order By ID
                    ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "Mc";
        obj.ValueMember = null;
        obj.Text = "";
    }
    /// <summary>
    /// 所有combobox库房_门店绑定
    /// </summary>
    public static void Bincmbkf_md(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        // Requires a bas_emp row for the current UserID; with no row, Rows[0] throws. UserID is
        // inserted into the SQL text as-is.
        DataRow row = SQLHelp.Query(string.Format("select sup from bas_emp where id={0}", CommonPara.UserInfo.UserID)).Tables[0].Rows[0];
        // The fixed super-user name, or a sup value that CBool reads as true, gets the full store
        // list. CBool goes through CString, so a bit column (boxed bool, "True") counts but an
        // integer 1 does not. Every other user gets only the stores granted in VS_RightFd.
        if(CommonPara.UserInfo.Name == "超级用户" || row["sup"].CBool())
        {
            value = string.IsNullOrEmpty(value) ? name : value;
            // The {0} placeholder appears only on lines commented out with ---, so the Store
            // argument does not change the query. Stores of the four listed Lx kinds with TF = 1
            // are returned; a NULL BH is sorted as 'zzzz', which puts those rows after most
            // numbered ones.
            var sql = string.Format(@"
---select * from bas_kf where mc = '{0}'
---union
---select * from bas_kf where grp = '{0}'

Select [ID], [Mc], Jz
from Bas_Kf
Where (Lx = '分店' or Lx = '分库' or Lx = '总店' or Lx = '总库')
  and TF = 1
order by IsNULL(BH, 'zzzz'), Mc
            ", CommonPara.UserInfo.Store);
            obj.DataSource = SQLHelp.Query(sql).Tables[0];
            obj.DisplayMember = name;
            obj.ValueMember = value;
            obj.Text = text;
        }
        else
        {
            // The caller's name, text and value are not passed on; the fallback binds with its own
            // defaults (Mc, empty text).
            Bincmbkf_qxkf(obj);
        }
    }
    /// <summary>
    /// 所有combobox库房_分库绑定
    /// </summary>
    public static void Bincmbkf_qxkf(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        // The same defaulting rule applies even though this method is also reached through the
        // fallback path with defaults.
        value = string.IsNullOrEmpty(value) ? name : value;
        // Joins stores to VS_RightFd on store name = bm for the current user's empid and keeps
        // only active stores. Select * returns the columns of both tables.
        var sql = string.Format(@"
 Select *  from Bas_Kf  inner join VS_RightFd on Bas_Kf.mc=VS_RightFd.bm Where  VS_RightFd.empid={0} and Bas_Kf.TF = 1 
            ", CommonPara.UserInfo.UserID);
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    /// <summary>
    /// Here value is not defaulted to name, so ValueMember receives null when it is omitted. The
    /// list has no TF filter and excludes only one Lx value.
    /// </summary>
    public static void Binkf_all(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        var sql = string.Format(@"select * from bas_kf where lx <> '总库'");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    /// <summary>
    /// combobox分店绑定
    /// </summary>
    public static void BinKF_fd(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        // Runs the same query as Bincmbfd: every active Bas_Fd row in database order.
        value = string.IsNullOrEmpty(value) ? name : value;
        var sql = string.Format(@"Select [ID], [Mc]
From Bas_Fd
Where TF = 1");
        DataTable dt = SQLHelp.Query(sql).Tables[0];
        obj.DataSource = dt;
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox库房绑定
    /// </summary>
    public static void BinKF_fk(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        // Same permission split as Bincmbkf_md (fixed name or sup flag, otherwise the granted
        // stores), but one Lx kind fewer is listed.
        DataRow row = SQLHelp.Query(string.Format("select sup from bas_emp where id={0}", CommonPara.UserInfo.UserID)).Tables[0].Rows[0];
        if(CommonPara.UserInfo.Name == "超级用户" || row["sup"].CBool())
        {
            value = string.IsNullOrEmpty(value) ? name : value;
            var sql = string.Format(@"
---select * from bas_kf where mc = '{0}'
---union
---select * from bas_kf where grp = '{0}'

Select [ID], [Mc], Jz
from Bas_Kf
Where (Lx = '分店' or Lx = '分库' or Lx = '总店')
  and TF = 1
order by IsNULL(BH, 'zzzz'), Mc
            ", CommonPara.UserInfo.Store);
            obj.DataSource = SQLHelp.Query(sql).Tables[0];
            obj.DisplayMember = name;
            obj.ValueMember = value;
            obj.Text = text;
        }
        else
        {
            // As in Bincmbkf_md, the fallback ignores the name, text and value given here.
            Bincmbkf_qxkf(obj);
        }
    }

    /// <summary>
    /// combobox业务员绑定
    /// </summary>
    public static void BinKF_ywy(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        // @P1 is declared and given '%', but the query never refers to it. The result is every
        // active employee except the two fixed names.
        value = string.IsNullOrEmpty(value) ? name : value;
        var sql = string.Format(@"
exec sp_executesql N'Select [ID], Mc
From VB_Emp
Where TF = 1   and mc !=''管理员'' and  mc !=''超级用户''
order by Mc
',N'@P1 varchar(16)','{0}'
            ", "%");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
        // When the user right "OnlyMe" is set, the combo is set to the current user's name and
        // disabled, so it overrides the text argument and the user cannot pick anyone else.
        if(CommonPara.UserP("OnlyMe"))
        {
            obj.Text = CommonPara.UserInfo.Name;
            obj.Enabled = false;

        }
    }

    public static void BinKF_czy(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Operators: Bas_Emp rows with Worker = 1 and TF = 1, without the two fixed names, ordered
        // by name. Bincmbczy runs the same query.
        var sql = string.Format(@"
Select [ID], Mc
From Bas_Emp
Where Worker = 1   and mc != '管理员' and  mc !='超级用户' 
     and TF = 1
Order by Mc

            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox分店绑定
    /// </summary>
    public static void Bincmbfd_all(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Same table as Bincmbfd, but ordered by BH (NULL sorted as 'zzzz') and then by name.
        var sql = string.Format(@"
                    Select [ID], [Mc]
From Bas_Fd
Where TF = 1 
order by IsNULL(BH, 'zzzz'), Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;

    }
    public static void Bincmbfd(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        var sql = string.Format(@"Select [ID], [Mc]
From Bas_Fd
Where TF = 1");
        DataTable dt = SQLHelp.Query(sql).Tables[0];
        obj.DataSource = dt;
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox部门绑定
    /// </summary>
    public static void Bincmbbm(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        var sql = string.Format(@"
                   Select [ID], [Mc]
From Bas_Dept
Where TF = 1
order by IsNULL(BH, 'zzzz'), Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    /// <summary>
    /// 所有combobox部门绑定2
    /// </summary>
    public static void Bincmbbm2(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Lists only departments that have at least one employee with Worker = 1, Cw = 0 and Cx =
        // 0. IsNull(DepId, 0) <> 0 drops employees with a NULL or zero department.
        var sql = string.Format(@"

    Select [ID], [Mc]
From Bas_Dept
Where TF = 1
  and [ID] in 
     (Select Distinct DepID From Bas_Emp 
      Where IsNull(DepId, 0) <> 0 
        and Worker =1
        and Cw = 0
        and Cx = 0)
order by IsNULL(BH, 'zzzz'), Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    /// <summary>
    /// 所有combobox业务员绑定
    /// </summary>
    public static void Bincmbywy(this ComboBox obj, ComboBox cmbbm, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // The department text (blank becomes '%') is matched with LIKE against IsNULL(Dept, ''),
        // so employees without a department appear only while the department combo is blank.
        var sql = string.Format(@"
exec sp_executesql N'Select [ID], Mc
From VB_Emp
Where TF = 1   and mc !=''管理员'' and  mc !=''超级用户''
  and IsNULL(Dept, '''') like @P1
order by Mc
',N'@P1 varchar(16)','{0}'
            ", cmbbm.CSqlString().Replace("'", "''"));
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    /// <summary>
    /// 所有combobox业务员绑定
    /// </summary>
    public static void Bincmbywy(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Same list as BinKF_ywy but without the OnlyMe lock; @P1 is passed and not used.
        var sql = string.Format(@"
exec sp_executesql N'Select [ID], Mc
From VB_Emp
Where TF = 1   and mc !=''管理员'' and  mc !=''超级用户''
order by Mc
',N'@P1 varchar(16)','{0}'
            ", "%");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox绑定接收人
    /// </summary>
    public static void Bincmbjsr(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // The department filter is fixed to '%', so every active employee except the two fixed
        // names is listed, including those without a department.
        var sql = string.Format(@"
exec sp_executesql N'Select [ID], Mc
From VB_Emp
Where TF = 1  and mc !=''管理员'' and  mc !=''超级用户''
  and IsNULL(Dept, '''') like @P1
order by Mc
',N'@P1 varchar(16)','%'
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    /// <summary>
    /// 所有combobox操作员绑定
    /// </summary>
    public static void Bincmbczy(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Same query as BinKF_czy.
        var sql = string.Format(@"
Select [ID], Mc
From Bas_Emp
Where Worker = 1   and mc != '管理员' and  mc !='超级用户' 
     and TF = 1
Order by Mc

            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox服务类型绑定
    /// </summary>
    public static void Bincmbfwlx(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Select * returns every column; the list is ordered by Num and then Mc.
        var sql = string.Format(@"
                    Select *
From Bas_FwLx
Order by Num, Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox结算方式绑定
    /// </summary>
    public static void Bincmbskfs(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Matches every payment method through the '%' parameter. A NULL Num is sorted as the
        // string '999'.
        var sql = string.Format(@"
exec sp_executesql N'Select *
From Bas_WayPay
Where Mc like @P1
Order by IsNULL(Num, ''999''), Mc
',N'@P1 varchar(12)','%'
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox结算类型绑定
    /// </summary>
    public static void Bincmbsklx(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Distinct Lx values of payment documents dated on Sys.RqE with Cn = 1. The comma join
        // pairs each Fkd row with every Sys row, so the date filter applies against every row of
        // Sys.
        var sql = string.Format(@"
Select Distinct Fkd.Lx as Mc
from VD_Fkd as Fkd, Sys
Where Fkd.Rq = Sys.RqE
  and Fkd.Cn = 1
Order by Fkd.Lx
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 款单发票类型绑定
    /// </summary>
    public static void Binfplx(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // A NULL Num is ordered as 999, which places those rows after the ones with a number below
        // 999.
        var sql = string.Format(@"
Select Mc
From Bas_FpLx
Order by IsNULL(Num, 999), Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 收款类型绑定
    /// </summary>
    public static void Bincmbcwlx(this ComboBox obj, string name = "Type", string text = "", string value = null)
    {
        // DisplayMember defaults to the Type column, not Mc. Bincmbskcwlx runs the identical
        // query.
        value = string.IsNullOrEmpty(value) ? name : value;
        var sql = string.Format(@"
Select *
From Bas_SkType
Where TF = 1
Order by IsNULL(Num, 999), Type
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    public static void Bincmbskcwlx(this ComboBox obj, string name = "Type", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Same query and defaults as Bincmbcwlx.
        var sql = string.Format(@"
Select *
From Bas_SkType
Where TF = 1
Order by IsNULL(Num, 999), Type
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    public static void Bincmbfkcwlx(this ComboBox obj, string name = "Type", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Same pattern as Bincmbcwlx, reading Bas_FkType.
        var sql = string.Format(@"
Select *
From Bas_FkType
Where TF = 1
Order by IsNULL(Num, 999), Type
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }

    /// <summary>
    /// 所有combobox现钻科室绑定
    /// </summary>
    public static void Bincmbxzks(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Distinct WlDw values, aliased mc, ordered by WlDw. A NULL WlDw comes back as one
        // distinct row.
        var sql = string.Format(@"
Select Distinct WlDw as mc
from VA_CpJr
Order by WlDw
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox现钻科室绑定
    /// </summary>
    public static void Bincmbxzkh(this ComboBox obj, string name = "jc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Default member names use jc to match the Jc column. Rows need FlagJx = 1 and either the
        // fixed customer Lx or Wl = 1.
        var sql = string.Format(@"
Select Jc
From Bas_JxDw
Where FlagJx = 1
and (Lx = '客户' or Wl = 1)
Order by Jc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox单位类型绑定
    /// </summary>
    public static void Bincmbdwlx(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Select * from Bas_DwLx ordered by Num, then Mc.
        var sql = string.Format(@"
                    Select *
from Bas_DwLx
Order by Num, Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox出库类型绑定
    /// </summary>
    public static void Bincmbcklx(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Reads Bac_CkLx, ordered by Num and then Mc.
        var sql = string.Format(@"
                    Select Mc
From Bac_CkLx
Order by Num, Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox入库类型绑定
    /// </summary>
    public static void Bincmbrklx(this ComboBox obj, string name = "lx", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Distinct Lx values taken from the RkdT records, not from a lookup table; the default
        // member name is lx.
        var sql = string.Format(@" 
Select Distinct Lx
From RkdT
Order by Lx
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox商品大类绑定
    /// </summary>
    public static void Bincmbspdl(this ComboBox obj, string name = "Mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Active rows from Bas_CpDl, ordered by name.
        var sql = string.Format(@"Select Mc
From Bas_CpDl
Where TF = 1
Order by Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 所有combobox保修期绑定
    /// </summary>
    public static void Bincmbbzq(this ComboBox obj, string name = "mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // Num is compared with the string '999' when it is NULL, and the result is ordered by it
        // and then by Mc.
        var sql = string.Format(@"
            Select Mc
            From Bas_Bxq
            Order by IsNULL(Num, '999'), Mc
            ");
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }
    /// <summary>
    /// 出库类型绑定
    /// </summary>
    public static void Bincmbcklx3(this ComboBox obj)
    {

        // AddRange appends, so each call adds the four entries again. The Items collection cannot
        // be changed while a DataSource is set, so this works only on an unbound combo.
        obj.Items.AddRange(new string[] { "销售", "零售", "批发", "组装" });
    }
    /// <summary>
    /// 提货方式绑定
    /// </summary>
    public static void Bincmbthfs(this ComboBox obj)
    {

        // The leading "" entry gives a blank choice. Like Bincmbcklx3 it appends to Items.
        obj.Items.AddRange(new string[] { "", "自提", "送货", "发货" });
    }
    /// <summary>
    /// 其他出库类型绑定
    /// </summary>
    public static void Bincmbcklx2(this ComboBox obj)
    {
        // Assigning an array as DataSource replaces any earlier list; the leading "" gives a blank
        // choice.
        obj.DataSource = new string[] { "", "自用", "盘亏", "报损", "赠出", "材料" };
    }
    /// <summary>
    /// 出库类型绑定另一种
    /// </summary>
    public static void Bincmbcklx4(this ComboBox obj)
    {
        // Same DataSource approach with its own four entries, the first one blank.
        obj.DataSource = new string[] { "", "销售", "分销", "组装" };
    }
    /// <summary>
    /// 借货单类型绑定
    /// </summary>

    public static void Bincmbjhlx(this ComboBox obj, bool b = true)
    {
        // b = true binds the six-entry list; false binds a nine-entry list that adds three more
        // kinds. Neither has a blank entry.
        if(b)
        {
            obj.DataSource = new string[] { "借用", "代销", "维修", "样品", "演示", "备用机" };
        }
        else
        {
            obj.DataSource = new string[] { "借用", "代销", "维修", "返修", "代修", "样品", "演示", "备用机", "固定资产" };
        }
    }

    /// <summary>
    /// 商品价格绑定
    /// </summary>
    public static void Bincmbcpx(this ComboBox obj, string name = "mc", string text = "", string value = null)
    {
        value = string.IsNullOrEmpty(value) ? name : value;
        // A server-side batch: employees with Cx, Cw or CxCpJh set see every active price level.
        // All other employees see only the levels granted to them in RightCpLev with FlagJh = 1.
        // UserID is passed as the int literal for @P1, and both branches order by Num (NULL as
        // 999) and then by Mc.
        var sql = String.Format(@"exec sp_executesql N'Declare @EmpID int
Select @EmpID = @P1

if EXISTS (Select [ID] From Bas_Emp WITH(NOLOCK) Where [ID] = @EmpID and (Cx = 1 or Cw = 1 or CxCpJh = 1))
begin 
  Select Mc, [ID]
  From Bas_CpLev
  Where TF = 1
  Order By IsNULL(Num, 999), Mc
end 
else begin
  Select CpLev.Mc, CpLev.[ID]
  From Bas_CpLev as CpLev
  Inner Join RightCpLev as RightLev On CpLev.[ID] = RightLev.tID 
  Inner Join Bas_Emp On RightLev.EmpID = Bas_Emp.[ID]
  Where RightLev.EmpID = @EmpID
    and RightLev.FlagJh = 1
  Order By IsNULL(CpLev.Num, 999), CpLev.Mc
end
',N'@P1 int',{0}
            ", CommonPara.UserInfo.UserID);
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = name;
        obj.ValueMember = value;
        obj.Text = text;
    }


    /// <summary>
    /// 当点击下拉框箭头时绑定,如果需要按条件查询时不会丢失条件
    /// </summary>
    public static void BinChange(this ComboBox obj, string sql, string name = "Mc", string text = null, string value = null)
    {
        // Each time the list is opened, the query runs again through Bin, so the items reflect the
        // SQL at that moment. Every call to BinChange adds another handler, so calling it twice on
        // one combo runs the query twice per drop-down.
        obj.DropDown += (a, b) =>
        {
            obj.Bin(sql, name, text, value);
        };
    }

    /// <summary>
    /// Tries SelectedValue, then SelectedText (the highlighted part of the edit box), then Text.
    /// The first non-blank one is trimmed through string.CStringInsert; if all are blank,
    /// DBNull.Value is returned. A null SelectedValue becomes "" through CString and falls through.
    /// </summary>
    public static object CStringInsert(this ComboBox obj)
    {
        if(!string.IsNullOrEmpty(obj.SelectedValue.CString()))
        {
            return obj.SelectedValue.CString().CStringInsert();
        }
        else if(!string.IsNullOrEmpty(obj.SelectedText))
        {
            return obj.SelectedText.CStringInsert();
        }
        else if(!string.IsNullOrEmpty(obj.Text))
        {
            return obj.Text.CStringInsert();
        }
        return DBNull.Value;

    }

    /// <summary>
    /// Each item must be a DataRowView whose row has an Mc column; other item types make the cast
    /// throw. Text is set only on an exact match, otherwise it is left unchanged.
    /// </summary>
    public static void Binvalue(this ComboBox obj, string text)
    {
        foreach(object a in obj.Items)
        {
            if(((DataRowView)a).Row["Mc"].CString() == text)
            {
                obj.Text = text;
                return;
            }
        }
    }
    #endregion


    public static bool IsNull(this ComboBox obj)
    {
        // Whitespace-only text counts as empty.
        return string.IsNullOrEmpty(obj.Text.Trim());
    }

    /// <summary>
    /// 为combbox控件赋值
    /// </summary>
    public static string CSqlString(this ComboBox obj)
    {
        // Blank text becomes '%', which is how the cascading binders treat an unchosen parent as
        // "any".
        return obj.Text.CSqlString();
    }

    #region listbox管理类
    public static void Bin(this ListBox obj, string sql)
    {
        // DisplayMember is the lower-case mc; no ValueMember is set.
        obj.DataSource = SQLHelp.Query(sql).Tables[0];
        obj.DisplayMember = "mc";
    }
    #endregion

    #region 普通checkbox管理类

    /// <summary>
    /// 将checkbox控件的值转化成string类型
    /// </summary>
    public static object CStringInsert(this CheckBox obj)
    {
        // Returns the boxed bool, not a string; a bit parameter takes it directly.
        return obj.Checked;
    }
    /// <summary>
    /// 为checkbox控件赋值
    /// </summary>
    public static string CSqlString(this CheckBox obj)
    {
        // Returns the text "0" or "1" for splicing into SQL as a bit literal.
        if(!obj.Checked)
        {
            return "0";
        }
        return "1";
    }

    #endregion

    #region 文本框管理类

    /// <summary>
    /// 将textbox控件的值转化成string类型
    /// </summary>
    public static object CStringInsert(this MaskedTextBox obj)
    {
        // Trimmed text, or DBNull.Value when it is blank; the mask is not removed by this method.
        return obj.Text.CStringInsert();
    }

    #endregion

    #region checkbox绑定

    public static void BinTable(this MaskedTextBox obj, object res, string name)
    {
        // Existing bindings are cleared first. Adding a second binding for the same property would
        // throw, so repeated calls can point the box at a new source.
        obj.DataBindings.Clear();
        obj.DataBindings.Add(new Binding("text", res, name));
    }
    #endregion
    #region RadioButtton管理类
    #region 绑定
    /// <summary>
    /// 绑定模糊查询条件
    /// </summary>
    public static string GetRadioValue(this GroupBox obj, object keyvalue)
    {
        // Returns the value of the property of keyvalue whose name equals the checked radio's
        // Text; the first checked radio in the collection wins. Example: radio "Code" checked with
        // keyvalue new { Code = "%ab%" } gives "%ab%". keyvalue needs a public property with that
        // exact name. With no radio checked, the result is "%".
        foreach(object a in obj.Controls)
        {
            if(a is RadioButton)
            {
                if(((RadioButton)a).Checked)
                {
                    return Convert.ToString(keyvalue.GetType().GetProperty(((RadioButton)a).Text).GetValue(keyvalue, null));
                }
            }
        }
        return "%";

    }
    #endregion

    /// <summary>
    /// Checks each radio whose Text equals key; radios in the same container clear themselves
    /// automatically. The return value is always "%".
    /// </summary>
    public static string SetRadioValue(this GroupBox obj, string key)
    {
        foreach(object a in obj.Controls)
        {
            if(a is RadioButton && ((RadioButton)a).Text == key)
            {
                ((RadioButton)a).Checked = true;
            }
        }
        return "%";

    }
    #endregion



    #region Time管理类

    public static object CStringInsert(this DateTimePicker obj)
    {
        // Blank display text gives DBNull.Value. Otherwise only the date part is kept and
        // formatted in the current culture, with a midnight time.
        if(string.IsNullOrEmpty(obj.Text.Trim()))
        {
            return DBNull.Value;
        }
        return string.Format("{0}", obj.Value.Date.ToString());
    }
    #endregion

    #region checkbox绑定

    public static void BinTable(this CheckBox obj, object res, string name)
    {
        if(res is DataTable)
        {
            DataTable table = (DataTable)res;
            // For a DataTable source the binding is skipped, and old bindings kept, when the table
            // has rows and its last row holds DBNull in name. An empty table still binds, and a
            // missing column makes the row indexer throw.
            if((table.Rows.Count > 0) && (table.Rows[table.Rows.Count - 1][name] == DBNull.Value))
            {
                return;
            }
        }
        obj.DataBindings.Clear();
        // Binds Checked to the column, replacing any earlier binding.
        obj.DataBindings.Add(new Binding("Checked", res, name));

    }

    public static void BinTable(this DateTimePicker obj, object res, string name)
    {
        if(res is DataTable)
        {
            DataTable table = (DataTable)res;
            // Same DBNull check on the last row as the CheckBox overload, here before binding
            // value.
            if((table.Rows.Count > 0) && (table.Rows[table.Rows.Count - 1][name] == DBNull.Value))
            {
                return;
            }
        }
        obj.DataBindings.Clear();
        obj.DataBindings.Add(new Binding("value", res, name));
    }
    /// <summary>
    /// Not a live binding: the value of row 0 is copied once. res must be a DataTable, otherwise
    /// the cast fails; an empty table or a missing column returns without changing Text.
    /// </summary>
    public static void BinTable(this TextBox obj, object res, string name, string f = "F2")
    {
        if((res is DataTable) && (((DataTable)res).Rows.Count == 0))
        {
            return;
        }
        DataTable dt = ((DataTable)res);
        if(dt.Columns.IndexOf(name) == -1)
        {
            return;
        }

        if(dt.Columns[name].DataType == typeof(decimal))
        {

            // Decimal columns are formatted with f, default "F2": 12.5 becomes "12.50" and 3
            // becomes "3.00".
            obj.Text = dt.Rows[0][name].CDecimal().ToString(f);
        }
        else if(dt.Columns[name].DataType == typeof(string))
        {
            // Strings and every other type go through CString, so dates show as yyyy-MM-dd and
            // doubles without fixed decimals.
            obj.Text = dt.Rows[0][name].CString();
        }
        else
        {

            obj.Text = dt.Rows[0][name].CString();
        }
    }

    public static void BinTable(this ComboBox obj, object res, string name)
    {
        // Existing bindings are not cleared here, so calling it on a combo whose Text is already
        // bound throws.
        obj.DataBindings.Add(new Binding("text", res, name));
    }
    /// <summary>
    /// 返回datatimepicker的字符型
    /// </summary>
    public static string CSqlString(this DateTimePicker obj)
    {
        // The date part only, in the current culture's default format, so the time shows as
        // midnight.
        return obj.Value.Date.ToString();
    }

    public static void MonthFirst(this DateTimePicker obj)
    {
        // On the 17th, AddDays(-17 + 1) = AddDays(-16) gives the 1st. The time of day from
        // DateTime.Now is kept.
        obj.Value = DateTime.Now.AddDays(-(DateTime.Now.Day) + 1);
    }
    #endregion

    #region 文本框管理类

    /// <summary>
    /// 用正则表达式验证字符串
    /// </summary>
    public static bool IsMatch(this TextBox obj, string parn)
    {
        // A new Regex is built on every call and tested against the trimmed text. The pattern
        // matches anywhere in the text unless the caller anchors it.
        Regex regex = new Regex(parn);
        return regex.IsMatch(obj.Text.Trim());
    }
    /// <summary>
    /// 判断输入的是否为数字字符串
    /// </summary>
    public static bool IsNum(this TextBox obj)
    {
        // Anchored, so the trimmed text must be one or more digits only. \d also accepts other
        // Unicode decimal digits.
        string num = "^\\d+$";
        return obj.IsMatch(num);
    }
    /// <summary>
    /// 将输入的文本类型转化为Double类型
    /// </summary>
    public static decimal CDecimal(this TextBox obj)
    {
        // Parsing uses the current culture. Failure returns 0, so "abc" and "0" cannot be told
        // apart.
        decimal mone;
        if(decimal.TryParse(obj.Text, out mone))
        {
            return mone;
        }
        return 0;
    }
    /// <summary>
    /// 将textbox控件的字符串设置为sql语句中的值
    /// </summary>
    public static string CSqlString(this TextBox obj)
    {
        return obj.Text.CSqlString();
    }
    /// <summary>
    /// 将textbox控件的数据转化为对象类型(decimal,double,int,DBNUll)
    /// </summary>
    public static object CStringInsert(this TextBox obj)
    {
        decimal val = 0M;
        // Text is parsed as a zh-CN currency value first, so thousands separators and a sign are
        // accepted: "1,234.50" gives 1234.50. Text that is not a number falls back to the trimmed
        // string or DBNull, so the result can be a decimal, a string or DBNull.
        if(decimal.TryParse(obj.Text, NumberStyles.Currency, new CultureInfo("zh-CN"), out val))
        {
            return val;
        }
        else if(decimal.TryParse(obj.Text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, new CultureInfo("zh-CN"), out val))
        {
            return val;
        }
        else if(decimal.TryParse(obj.Text, NumberStyles.Integer, new CultureInfo("zh-CN"), out val))
        {
            return val;
        }

        return obj.Text.CStringInsert();
    }

    /// <summary>
    /// 为textbox文本框做美元显示格式
    /// </summary>
    public static void BinMoney(this TextBox obj)
    {
        //初始文本内容居左显示
        obj.Enter += (a, b) =>
        {
            // On entering the box, text is left-aligned for editing.
            obj.TextAlign = HorizontalAlignment.Left;
            
        };
        //当输入完成或点击其他地方自动转换成货币格式且内容居右显示
        obj.Leave += (a, b) =>
        {
            // On leaving, the text is parsed with CStringInsert, converted with CDecimal and shown
            // in the current culture's currency format. Blank or non-numeric text becomes the zero
            // amount, since DBNull and strings end up as 0 in CDecimal.
            obj.Text = obj.CStringInsert().CDecimal().ToString("c");
            obj.TextAlign = HorizontalAlignment.Right;
        };
    }

    #endregion


    #region Object管理类
    /// <summary>
    /// object类型总表
    /// </summary>
    public static string CString(this object obj, int len = 2)
    {

        // null and DBNull both give "". The len parameter does not affect the result.
        if(obj == null || obj == DBNull.Value)
        {
            return "";
        }
        // decimal, float and double go through double, so trailing zeros are dropped (12.50m
        // becomes "12.5") and decimals beyond double precision can change.
        if(obj.GetType() == typeof(decimal) || obj.GetType() == typeof(float) || obj.GetType() == typeof(double))
        {
            return Convert.ToDouble(obj).ToString();
        }
        // Only Int16 and Int32 take this path; long and other integers fall to Convert.ToString
        // further down.
        if(obj.GetType() == typeof(Int16) || obj.GetType() == typeof(int))
        {
            return Convert.ToInt32(obj).ToString();
        }
        if(obj.GetType() == typeof(DateTime))
        {
            // DateTime values keep only the date, as yyyy-MM-dd; this also decides what CDateTime
            // parses back.
            return Convert.ToDateTime(obj).ToString("yyyy-MM-dd");
        }
        if(obj != DBNull.Value)
        {
            return Convert.ToString(obj);
        }
        return "";
    }
    public static object NoDbNull(this object obj)
    {
        // DBNull becomes null for assignment to reference or nullable fields; any other value is
        // returned unchanged.
        if(obj == DBNull.Value)
        {
            return null;
        }
        return obj;
    }
    /// <summary>
    /// object型类型强转为bool值
    /// </summary>
    public static bool CBool(this object obj)
    {
        bool bol;
        // Goes through CString, so only "True" or "False" (case-insensitive) parse. A boxed bool
        // works, but an int 1 ("1"), null or DBNull give false.
        if(bool.TryParse(obj.CString(), out bol))
        {
            return bol;
        }
        return false;
    }
    /// <summary>
    /// 将时间格式化仅为日期类型
    /// </summary>
    public static string Cdate(this object obj)
    {
        // No fallback: DBNull throws InvalidCastException, text that does not parse throws
        // FormatException, and null gives DateTime.MinValue.
        return Convert.ToDateTime(obj).ToString("yyyy-MM-dd");
    }
    /// <summary>
    /// object转为DateTime类
    /// </summary>
    public static DateTime CDateTime(this object obj)
    {
        DateTime date;
        // Works through CString, so a DateTime loses its time part. Null, DBNull or text that does
        // not parse return today's date at midnight.
        if(DateTime.TryParse(obj.CString(), out date))
        {
            return date;
        }
        return DateTime.Now.Date;
    }
    /// <summary>
    /// object 类型转换为int
    /// </summary>
    public static int CInt(this object obj)
    {
        // bool maps to 1 or 0; everything else is parsed from CString as an int. 3.0m gives "3",
        // which is 3, but 3.5m gives "3.5", which fails and returns 0, so there is no rounding. A
        // value outside the int range also returns 0.
        if((obj == DBNull.Value) || (obj == null))
        {
            return 0;
        }
        else if(obj.GetType() == typeof(bool))
        {
            if(!obj.CBool())
            {
                return 0;
            }
            return 1;
        }
        else
        {
            int value;
            if(int.TryParse(obj.CString(), out value))
            {
                return value;
            }
        }
        return 0;

    }
    /// <summary>
    /// object 类型转换为decimal
    /// </summary>
    public static decimal CDecimal(this object obj)
    {
        decimal value;
        // Parsed from CString, so numbers pass through double first. DBNull, null or text that
        // does not parse give 0; "12.30" gives 12.30.
        if(decimal.TryParse(obj.CString(), out value))
        {
            return value;
        }
        return 0;
    }
    public static double CDouble(this object obj)
    {
        // Same path as CDecimal, ending in a double; failure gives 0.
        double value;
        if(double.TryParse(obj.CString(), out value))
        {
            return value;
        }
        return 0;
    }

    /// <summary>
    /// object类型转换为string类型判断正则表达式
    /// </summary>
    public static bool CheckByPar(this object obj, string par)
    {
        // Null and DBNull are tested as "". The pattern matches anywhere unless it is anchored.
        return Regex.IsMatch(obj.CString(), par);


    }

    #endregion
    #region DataRow类
    public static DataTable ToTable(this IEnumerable<DataRow> obj)
    {
        // CopyToDataTable throws on an empty sequence, so an empty input returns null instead and
        // callers must check for null. Count() enumerates the sequence an extra time.
        if(obj.Count() != 0)
        {
            return obj.CopyToDataTable();
        }
        return null;
    }
    #endregion
    #region string类

    /// <summary>
    /// 将string型转化为最初类型
    /// </summary>
    public static object CStringInsert(this string obj)
    {
        // null, empty or whitespace-only text becomes DBNull.Value, so a parameter gets SQL NULL;
        // other text is trimmed.
        if((obj == null) || string.IsNullOrEmpty(obj.Trim()))
        {
            return DBNull.Value;
        }
        return obj.Trim();
    }

    /// <summary>
    /// 返回SQL语句使用"'%string%'"的语句类型
    /// </summary>
    public static string CSqlString(this string obj)
    {
        // obj must not be null, since Trim is called on it. Blank text becomes "%". Other text is
        // returned trimmed without added %, so callers wrap it themselves where they want a
        // substring match.
        if(!string.IsNullOrEmpty(obj.Trim()))
        {
            return string.Format("{0}", obj.Trim());
        }
        return "%";
    }
    public static string MyToLower(this string obj)
    {
        // Null passes through unchanged; otherwise it lowercases in the current culture.
        if(obj == null)
        {
            return obj;
        }
        return obj.ToLower();
    }

    public static string MyToUpper(this string obj)
    {
        // Null-tolerant counterpart of MyToLower, using current-culture uppercase.
        if(obj == null)
        {
            return obj;
        }
        return obj.ToUpper();
    }
    /// <summary>
    /// string.Format 的简写
    /// </summary>
    public static string f(this string format, params object[] args)
    {
        // Lets callers write "{0}-{1}".f(a, b) in place of string.Format.
        return string.Format(format, args);
    }
    #endregion
    #region DataRow

    public static void SetValue(this GridppReport obj, object value)
    {
        // Each public property of value, usually an anonymous object, is matched by name to a
        // report parameter. SetObjcetValue skips a null parameter or a null value, so extra
        // properties and null values leave the report unchanged.
        var a = value.GetType().GetProperties();
        foreach(PropertyInfo p in a)
        {
            SetObjcetValue(obj.ParameterByName(p.Name), p.GetValue(value, null));
        }
    }

    public static void SetObjcetValue(IGRParameter G, object value)
    {
        // A null parameter or value returns early and leaves whatever the parameter held before.
        if(G == null || value == null)
        {
            return;
        }
        // Selects on the exact runtime type name; types not listed, such as long or float, are
        // skipped.
        switch(value.GetType().ToString())
        {
            case "System.Int32":
                G.AsInteger = value.CInt();
                break;
            case "System.String":
                G.AsString = value.CString();
                break;
            case "System.DateTime":
                G.AsDateTime = value.CDateTime();
                break;
            case "System.Boolean":
                G.AsBoolean = value.CBool();
                break;
            case "System.Double":
                G.AsFloat = value.CDouble();
                break;
            case "System.Decimal":
                // Decimal becomes a double through CDecimal, which itself goes through CString and
                // double.
                G.AsFloat = (double)value.CDecimal();
                break;
        }

    }

    /// <summary>
    /// Names and flags are paired by position. Names beyond b.Length are left unchanged and extra
    /// flags are ignored: for {"A","B","C"} with {true,false}, A is shown, B hidden and C
    /// untouched.
    /// </summary>
    public static void SetColunm(this GridppReport obj, string[] value, bool[] b)
    {
        {

            int i = 0;
            foreach(var a in value)
            {
                if(i < b.Length)
                {
                    if(b[i])
                    {
                        obj.ColumnByName(a).Visible = true;
                    }
                    else
                    {
                        obj.ColumnByName(a).Visible = false;
                    }
                    i++;
                }
            }

        }
    }


    #endregion

    /// <summary>
    /// Builds a comma-separated list of single-quoted items for an IN list: {"a","b"} gives
    /// 'a','b'. A null or empty sequence gives "".
    /// </summary>
    public static string MyContact(this IEnumerable<string> obj, string f)
    {
        StringBuilder str = new StringBuilder();
        if(obj == null)
        { return ""; }
        foreach(var a in obj)
        {
            str.AppendFormat(",'{0}'", a);
        }
        if(str.Length > 0)
        {
            // Drops the comma before the first item.
            str = str.Remove(0, 1);
        }
        return str.ToString();
    }
    #region 错误提示
    /// <summary>
    /// 判断数据是否错误
    /// </summary>
    private static bool Errors = true;
    /// <summary>
    /// Errors is static and shared by every control. It normally stays true; once the handler has
    /// set it to false, the next call shows this message, sets it back to true and returns false.
    /// The control argument is not used.
    /// </summary>
    public static bool isErrorDIY(this Control obj)
    {
        if(!Errors)
        {
            MyMessageBox.Show("数据含有敏感字符或有误");
            Errors = true;
            return false;
        }
        return Errors;

    }
    /// <summary>
    /// 数据错误提示
    /// </summary>
    public static void ErrorDIY(this Control obj)
    {
        // Subscribes to the static Application.ThreadException, so each call adds another handler
        // and the message appears once per subscription.
        Application.ThreadException += ErrorDIY;

    }
    private static void ErrorDIY(object sender, ThreadExceptionEventArgs e)
    {
        // The message text is fixed and does not include the exception's details.
        if(e.Exception != null)
        {
            String result = string.Format("提示：该数据含有敏感字符或操作有误,请联系技术人员");
            // Once an exception has been seen, the next isErrorDIY reports false and resets it.
            Errors = false;
            MyMessageBox.Show(result);
        }
        else
        {
            // With no exception, the shared flag is set back to true.
            Errors = true;
        }

    }

    /// <summary>
    /// 数据错误提示,专为gppreport设计
    /// </summary>
    public static void ErrorDIY2(this Control obj)
    {
        // Subscribes the detailed handler to the static Application.ThreadException; each call
        // adds another subscription, and this handler can run together with ErrorDIY's.
        Application.ThreadException += Application_ThreadException;

    }
    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
        string str = "";
        // Starts the message with the current time; the exception type, message and stack trace
        // are added below.
        string error = "出现应用程序未处理的异常：" + DateTime.Now.ToString() + "\r\n";
        //错误 哪段代码
        Exception ex = e.Exception;
        if(ex != null)
        {
            str = string.Format(error + "异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n", ex.GetType().Name, ex.Message, ex.StackTrace);
        }
        else
        {
            // Without an exception object, the event args are formatted into the text.
            str = string.Format("应用程序线程错误:{0}", e);
        }

        //1.创建一个目录
        if(!Directory.Exists("ErrLog"))
        {
            // ErrLog is created relative to the current working directory, not the executable's
            // folder.
            Directory.CreateDirectory("ErrLog");
        }

        //弹框
        MessageBox.Show(str, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

    }


    #endregion
    #region 表格类

    /// <summary>
    /// Same positional pairing as SetColunm, but by column index: indexes beyond b.Length are left
    /// unchanged.
    /// </summary>
    public static void MyFlexCell_Visible(this MyFlexCell obj, int[] value, bool[] b)
    {
        {

            int i = 0;
            foreach(var a in value)
            {
                if(i < b.Length)
                {
                    if(b[i])
                    {
                        obj.Column(a).Visible = true;
                    }
                    else
                    {
                        obj.Column(a).Visible = false;
                    }
                    i++;
                }
            }

        }
    }

    public static void CellVisible(this MyFlexCell obj, Dictionary<int, bool> d)
    {
        foreach(var a in d)
        {
            // Each key is a column index and each value its visibility; the order follows the
            // dictionary's enumeration.
            obj.Column(a.Key).Visible = a.Value;
        }
    }

    public static void ExportExcel(this MyFlexCell obj, string FormName)
    {
        // The file name is preset to FormName, and .xls is added when the user types no extension.
        // The sheet name passed on is the chosen file name with its extension.
        SaveFileDialog myset = new SaveFileDialog();
        myset.FileName = FormName;
        myset.DefaultExt = @".xls";
        if(myset.ShowDialog() == DialogResult.OK)
        {
            obj.ExportToExcel(myset.FileName, System.IO.Path.GetFileName(myset.FileName), true, false);
        }
    }

    /// <summary>
    /// 当表格行数为零时将按钮设置为不可操作
    /// </summary>
    public static void MyFlexCell_Btn(this MyFlexCell obj, Control[] b, params MyFlexCell[] mfc)
    {
        // Buttons are enabled when the grid's MyDataTable has rows. When the table is null or
        // empty, the buttons are disabled and each extra grid gets a query whose condition is
        // always false, so it yields no rows.
        if(obj.MyDataTable != null && obj.MyDataTable.Rows.Count > 0)
        {
            foreach(var a in b)
            {
                a.Enabled = true;
            }
        }
        else
        {
            foreach(var a in b)
            {
                a.Enabled = false;
            }
            foreach(var m in mfc)
            {
                m.MySql = "Select * From Bas_Region WHERE 1=2";
            }
        }

    }

    /// <summary>
    /// 表格属性设置
    /// </summary>
    public static void AttributeS(this MyFlexCell myFlexCell1)
    {
        // Applies fixed appearance settings: single selection, row height 23 and fixed background,
        // selection and border colours.
        if(myFlexCell1.ExtendLastCol)
        {
            myFlexCell1.ExtendLastCol = false;
        }
        myFlexCell1.MultiSelect = false;
        myFlexCell1.BackColor2 = System.Drawing.Color.FromArgb(233, 233, 233);
        myFlexCell1.DefaultRowHeight = 23;
        myFlexCell1.BackColorBkg = System.Drawing.Color.FromArgb(250, 250, 250);
        myFlexCell1.BackColorSel = System.Drawing.Color.FromArgb(85, 178, 229);
        myFlexCell1.SelectionBorderColor = System.Drawing.Color.FromArgb(0, 152, 204);

    }

    /// <summary>
    /// 表格绑定右键
    /// </summary>
    public static void RightMenu(this MyFlexCell myFlexCell, Dictionary<Button, EventHandler> btn, params int[] thread)
    {
        // Each menu item copies its button's text, Visible and Enabled at call time, so later
        // changes to the buttons are not reflected, and it raises the paired handler when clicked.
        ContextMenuStrip r = new ContextMenuStrip();
        int i = 0;
        foreach(var a in btn)
        {
            r.Items.Add(a.Key.Text.Trim()).Click += a.Value;
            r.Items[i].Visible = a.Key.Visible;
            r.Items[i].Enabled = a.Key.Enabled;

            i++;
            // thread holds menu positions that include earlier separators. When the running count
            // i equals one of them, a separator is added and i counts it too, so Items[i] still
            // points at the next button item. With three buttons and thread {1}, the items are
            // button, separator, button, button.
            foreach(var b in thread)
            {
                if(b == i)
                {
                    ToolStripSeparator tn = new ToolStripSeparator();
                    r.Items.Add(tn);
                    i++;
                }
            }
        }
        myFlexCell.ContextMenuStrip = r;
    }

    /// <summary>
    /// 优惠单，妥投单检查重复添加补充订单
    /// </summary>
    /// <param name="myFlexCell1">要检查的表格myflxcell名字</param>
    /// <param name="bin_id">订单的id用于查询订单的明细</param>
    /// <returns>返回bool值判断是否具有重复</returns>
    public static bool UpEchoData(this MyFlexCell myFlexCell1, int bin_id)
    {
        // An empty MyDataTable shows a prompt and returns true, as a duplicate does, so false
        // means "rows present and no duplicates".
        var dt = myFlexCell1.MyDataTable;
        if(dt.Rows.Count <= 0)
        {
            MyMessageBox.Show("请添加订单明细");
            return true;
        }
        // Only rows whose tID equals bin_id count (a NULL tID counts as 0). They are grouped by
        // cpbh, and codes that occur more than once are kept; rows cpbh A, A, B give A with zs =
        // 2. tID must be an int column for Field<int?>.
        var SfE_CP = (from t in dt.AsEnumerable() where t.Field<int?>("tID").GetValueOrDefault() == bin_id group t by t.Field<string>("cpbh") into g where g.Count() > 1 select new { cpbh = g.Key, zs = g.Count() }).ToList();

        if(SfE_CP.Count > 0)
        {

            string dd = "";
            for(int i = 0; i < SfE_CP.Count; i++)
            {
                // Each duplicated code goes on its own line in brackets.
                dd = dd + "\n [" + SfE_CP[i].cpbh + "]  ";
            }
            MyMessageBox.Show(" 商品（编码）：" + dd + "\n 有重复添加，请酌情删除！");
            return true;
        }
        return false;
    }




    //数字
    /// <summary>
    /// 数字文本框判断键入
    /// </summary>
    /// <param name="c">要设置的控件</param>
    public static void Number(this Control c)
    {
        c.KeyPress += (s, e) =>
        {
            // Backspace (8) and the listed control codes pass along with digits. Char.IsNumber
            // also accepts other Unicode numeric characters, while '-' and '.' are rejected. The
            // check applies to typed keys, so text pasted with ^V is not filtered.
            if(!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 3 && e.KeyChar != 22 && e.KeyChar != 24 && e.KeyChar != 26)//^c=03,^v=22,^x=24,^z=26
            {
                e.Handled = true;
            }
        };
    }

    //小数
    /// <summary>
    /// 小数文本框判断
    /// </summary>
    /// <param name="c">要设置的文本框</param>
    public static void XNumber(this Control c)
    {
        c.KeyPress += (s, e) =>
        {
            // Digits, Enter (13) and backspace are accepted, and so are '.' and '-'. The check is
            // per keystroke; the resulting text is not validated.
            if(!Char.IsNumber(e.KeyChar) && e.KeyChar != 13 && e.KeyChar != 8)
            {
                // CString on a boxed char returns the one-character string, so this compares with
                // ".".
                if(e.KeyChar.CString() == "." || e.KeyChar == '-')
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = false;
            }
        };
    }
    //最大长度
    /// <summary>
    /// 文本框输入最大长度
    /// </summary>
    public static void MaxLen(this Control c)
    {
        c.KeyPress += (s, e) =>
        {
            // Counts the trimmed text in Encoding.Default bytes, where one character can take more
            // than one byte. Once the count reaches MaxLen2 (MaxLength - 1), every key but
            // backspace is blocked: with MaxLength 10, typing stops at 9 bytes.
            if(Encoding.Default.GetBytes(c.Text.Trim()).Length >= MaxLen2(c) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        };
    }

    //最大长度
    /// <summary>
    ///  获取控件的最大长度
    /// </summary>
    public static int MaxLen2(Control c, int len = -1)
    {
        // Without len, the limit comes from TextBox or ComboBox MaxLength; another control type
        // keeps 0, so the method returns -1 and MaxLen blocks every key but backspace.
        int e = 0;
        if(len == -1)
        {
            if(c is TextBox)
            {
                e = (c as TextBox).MaxLength;
            }
            else if(c is ComboBox)
            {
                e = (c as ComboBox).MaxLength;
            }
        }
        else
        {
            e = len;
        }
        // One less than the limit: MaxLength 10 returns 9, and len 5 returns 4.
        return e - 1;
    }

    //键入
    /// <summary>
    /// 文本框等控件是否只能输入数字等
    /// </summary>
    /// <param name="c">窗体对象</param>
    public static void InputDIY(this Control c)
    {
        // Only direct children are visited. AccessibleName works as a marker: "xs" attaches the
        // decimal filter, "sz" the digit filter, "zjs" the byte-length limit, and other names are
        // ignored. Each call attaches the handlers again.
        foreach(Control i in c.Controls)
        {
            if(i.AccessibleName != null)
            {
                switch(i.AccessibleName)
                {
                    //小数  人民币单位
                    case "xs":
                        i.XNumber();
                        break;
                    //数字
                    case "sz":
                        i.Number();
                        break;
                    //最大长度
                    case "zjs":
                        i.MaxLen();
                        break;
                }
            }
        }
    }
    #endregion

    #region 商品合法性

    /// <summary>
    /// Returns false after a message when the trimmed text takes more than 550 bytes in
    /// Encoding.Default; exactly 550 bytes passes.
    /// </summary>
    public static bool McLen(this Control txtkmmc)
    {
        ///在商品名称里添加字符过多会报错获取不到id窗体不显示值，订单单号显示空所以添加此判断

        if(Encoding.Default.GetBytes(txtkmmc.Text.Trim()).Length > 550)
        {
            MyMessageBox.Show("商品名称过长无法保存请修改信息");
            return false;
        }
        return true;
    }
    #endregion
    #region 窗体动画

    /// <summary>
    /// 窗体动画
    /// </summary>
    /// <param name="handle">窗体击发的事件</param>
    /// <param name="dwtime">显示的时间</param>
    /// <param name="dwflags">动画的图标</param>
    public static void AnimationWindow(this Control handle, int dwtime = 700, int dwflags = 0xA0001)
    {
        // Reading Control.Handle creates the window handle if it does not exist yet. Duration
        // defaults to 700 ms, and AnimateWindow's result is ignored.
        AnimateWindow(handle.Handle, dwtime, dwflags);


    }

    /// <summary>
    /// 阴影
    /// </summary>
    public static void SetClassLong(this Control handle)
    {
        // The shadow bit is ORed into the existing class style. Class styles belong to the window
        // class, so the change affects every window of that class, not just this control.
        SetClassLong(handle.Handle, GCL_STYLE, GetClassLong(handle.Handle, GCL_STYLE) | CS_DropSHADOW);

    }
    #endregion

}
