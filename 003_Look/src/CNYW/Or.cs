/*
 * Builds SQL Server command text for eight query builders: DDFK, FKAP, FKQR, FYFK, NBFY, NBSR,
 * SKAP and WLHX. Oper creates one instance of each and exposes them through properties. In each
 * builder, load1 passes its arguments through the class's private Lit and then fills a fixed
 * template with string.Format. Most templates wrap a SELECT in exec sp_executesql with typed @P
 * parameters whose values follow as literals, while FYFK and WLHX call numbered stored procedures
 * directly. No state is kept between calls, and every call returns a new string for the caller to
 * execute.
 */
using System;
using System.Globalization;

namespace Look.CNYW
{
/// <summary>
/// Holds one instance of each query builder so callers can reach all of them from a single object.
/// </summary>
public class Oper
{
    private DDFK _DDFK;

    private FKAP _FKAP;

    private FKQR _FKQR;

    private FYFK _FYFK;

    private NBFY _NBFY;

    private NBSR _NBSR;

    private SKAP _SKAP;

    private WLHX _WLHX;

    /// <summary>
    /// Every field gets a fresh builder here, so each getter returns a usable instance unless a
    /// setter has replaced it with null.
    /// </summary>
    public Oper()
    {
        _DDFK = new DDFK();
        _FKAP = new FKAP();
        _FKQR = new FKQR();
        _FYFK = new FYFK();
        _NBFY = new NBFY();
        _NBSR = new NBSR();
        _SKAP = new SKAP();
        _WLHX = new WLHX();
    }

    public DDFK DDFK
    {
        set { _DDFK = value; }
        get { return _DDFK; }
    }

    public FKAP FKAP
    {
        set { _FKAP = value; }
        get { return _FKAP; }
    }

    public FKQR FKQR
    {
        set { _FKQR = value; }
        get { return _FKQR; }
    }

    public FYFK FYFK
    {
        set { _FYFK = value; }
        get { return _FYFK; }
    }

    public NBFY NBFY
    {
        set { _NBFY = value; }
        get { return _NBFY; }
    }

    public NBSR NBSR
    {
        set { _NBSR = value; }
        get { return _NBSR; }
    }

    public SKAP SKAP
    {
        set { _SKAP = value; }
        get { return _SKAP; }
    }

    public WLHX WLHX
    {
        set { _WLHX = value; }
        get { return _WLHX; }
    }
}

public class DDFK
{
    /// <summary>
    /// Returns a copy of the arguments, leaving the caller's array unchanged. String elements at
    /// the indexes listed in num must parse as decimal (invariant culture, exponent allowed) and
    /// are replaced by the re-rendered number: "1e2" becomes "100", and "abc" throws
    /// FormatException. Every other string has each single quote doubled, so it's becomes it''s,
    /// which the server reads back as it's inside the quoted literal it is formatted into.
    /// Non-string elements pass through unchanged, and a null array comes back null.
    /// </summary>
    private static object[] Lit(object[] obj, params int[] num)
    {
        if (obj == null) return obj;
        object[] a = (object[])obj.Clone();
        for (int i = 0; i < a.Length; i++)
        {
            string s = a[i] as string;
            if (s != null)
                a[i] = Array.IndexOf(num, i) >= 0
                    ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                    : s.Replace("'", "''");
        }
        return a;
    }
    public string load1(params object[] obj)
    {
        //@P1 = EmpID
        //@P2 = Bm + '%'
        //@P3 = WlDw 
        string sql = "";

        sql = sql + "\r\n";
        sql = sql + "exec sp_executesql N'Declare @EmpID int\r\n";
        sql = sql + "Select @EmpID = @P1\r\n\r\n";
        sql = sql + "Declare @CxDwCn bit\r\n";
        // @CxDwCn is computed once per call. When it is 1, the OR below is true for every row;
        // otherwise each row needs Func_RightWlDwCn(@EmpID, DwID) = 1.
        sql = sql + "Set @CxDwCn = [dbo].[Func_CxDwCn] (@EmpID) \r\n\r\n";
        sql = sql + "Select *\r\n";
        sql = sql + "from VD_JhDdT\r\n";
        // The '''' is a doubled pair inside the outer N'...' literal, so the executed statement
        // sees ISNULL(VD_JhDdT.Bm, ''), and a null Bm joins on the empty code.
        sql = sql + "Inner Join [dbo].[Func_RightFdTb](@EmpID) AS QxFd On QxFd.Bm = ISNULL(VD_JhDdT.Bm, '''')\r\n";
        sql = sql + "Where VD_JhDdT.Bm like @P2\r\n";
        sql = sql + "  and WlDw like @P3\r\n";
        sql = sql + "  and Kd = 1 and Js = 0\r\n";
        // Drops rows that have Rk = 1 together with a null or zero JeRk. Rows with Rk other than 1
        // are kept whatever JeRk holds.
        sql = sql + "  and not (Rk = 1 and IsNULL(JeRk, 0) = 0)\r\n";
        sql = sql + "  and (@CxDwCn = 1 or [dbo].[Func_RightWlDwCn] (@EmpID, DwID) = 1)\r\n";
        sql = sql + " \r\n";
        sql = sql + "and Jeyf<>0\r\n";
        sql = sql + "Order by RqM,BH\r\n";
        // Parameter values follow in declaration order: obj[0] unquoted for @P1, the fixed '%' for
        // @P2, and obj[1] quoted for @P3.
        sql = sql + "'," + "N'@P1 int,@P2 varchar(24),@P3 varchar(24)',";
        sql = sql + "{0}," + "'%'," + "'{1}'";
        // Index 0 is forced numeric because {0} sits without quotes. For example, obj = {"15",
        // "A%"} ends the command with 15,'%','A%'.
        obj = Lit(obj, 0);

        return string.Format(sql, obj);
    }

    public string load2(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }

    public string load3(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }
}

public class FKAP
{
    /// <summary>
    /// Identical to DDFK.Lit: copies the array, converts the listed indexes to invariant decimal
    /// text and doubles quotes in all other strings.
    /// </summary>
    private static object[] Lit(object[] obj, params int[] num)
    {
        if (obj == null) return obj;
        object[] a = (object[])obj.Clone();
        for (int i = 0; i < a.Length; i++)
        {
            string s = a[i] as string;
            if (s != null)
                a[i] = Array.IndexOf(num, i) >= 0
                    ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                    : s.Replace("'", "''");
        }
        return a;
    }
    public string load1(params object[] obj)
    {
        //@P1 = EmpID
        //@P2 = Bm + '%'
        //@P3 = WlDw       
        string sql = "";

        sql = sql + "exec sp_executesql N'Declare @EmpID int\r\n";
        sql = sql + "Select @EmpID = @P1\r\n\r\n";
        sql = sql + "Declare @CxDwCn bit\r\n";
        sql = sql + "Set @CxDwCn = [dbo].[Func_CxDwCn] (@EmpID) \r\n \r\n";
        sql = sql + "Select *\r\n";
        sql = sql + "from VD_RkdT\r\n";
        sql = sql + "Inner Join [dbo].[Func_RightFdTb](@EmpID) AS QxFd On QxFd.Bm = ISNULL(VD_RkdT.Bm, '''')\r\n";
        sql = sql + "Where VD_RkdT.Bm like @P2\r\n";
        sql = sql + "  and WlDw like @P3\r\n";
        // Keeps only rows with Rk = 1 and a JeRk that is nonzero. A null JeRk also fails the <>
        // test.
        sql = sql + "  and Rk = 1 and Js = 0\r\n";
        sql = sql + "  and JeRk <> 0\r\n";
        sql = sql + "  and (@CxDwCn = 1 or [dbo].[Func_RightWlDwCn] (@EmpID, DwID) = 1)\r\n";
        sql = sql + "Order by RqM, BH\r\n";
        sql = sql + "'," + "N'@P1 int,@P2 varchar(24),@P3 varchar(24)',";
        // Same value layout as DDFK.load1: obj[0] bare for @P1, a literal '%' for @P2, and obj[1]
        // quoted for @P3.
        sql = sql + "{0}," + "'%'," + "'{1}'";
        obj = Lit(obj, 0);

        return string.Format(sql, obj);  
    }

    public string load2(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }

    public string load3(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }
}

public class FKQR
{
    private static object[] Lit(object[] obj, params int[] num)
    {
        if (obj == null) return obj;
        object[] a = (object[])obj.Clone();
        for (int i = 0; i < a.Length; i++)
        {
            string s = a[i] as string;
            if (s != null)
                a[i] = Array.IndexOf(num, i) >= 0
                    ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                    : s.Replace("'", "''");
        }
        return a;
    }
    public string load1(params object[] obj)
    {
        //@P1 = EmpID
        //@P2 = Bm
        string Sql = "";

        Sql = Sql + "exec sp_executesql N'Declare @EmpID int\r\n";
        Sql = Sql + "Select @EmpID = @P1\r\n\r\n";
        Sql = Sql + "Declare @CxDwCn bit\r\n";
        Sql = Sql + "Set @CxDwCn = [dbo].[Func_CxDwCn] (@EmpID) \r\n\r\n";
        // Lists the returned columns explicitly, so callers reading by column name depend on
        // exactly this set.
        Sql = Sql + "Select JsdID, Rq, RqM, BH, VD_Fkm.Bm, Lx, WayPay, WlDw, Dept, Jsr, JeFm, JeFk, Yfk, Chk, Sm, BankID, BankJc, BankMc, ED, TP ,DwID\r\n";
        Sql = Sql + "From VD_Fkm\r\n";
        Sql = Sql + "Inner Join [dbo].[Func_RightFdTb](@EmpID) AS QxFd On QxFd.Bm = ISNULL(VD_Fkm.Bm, '''')\r\n";
        Sql = Sql + "Where VD_Fkm.Bm like @P2\r\n";
        Sql = Sql + "  and Kd = 1\r\n";
        Sql = Sql + "  and Chk = 1\r\n";
        Sql = Sql + "  and Cn = 0\r\n";
        Sql = Sql + "  and (@CxDwCn = 1 or [dbo].[Func_RightWlDwCn] (@EmpID, DwID) = 1)\r\n";
        Sql = Sql + "Order by BH\r\n";

        // Only two parameters are declared. @P2 receives the fixed '%', so obj[0] is the only
        // argument substituted, and it must be numeric.
        Sql = Sql + "'," + "N'@P1 int,@P2 varchar(24)',";
        Sql = Sql + "{0}," + "'%'";
        obj = Lit(obj, 0);

        return string.Format(Sql, obj);
    }

    public string load2(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }

    public string load3(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }
}

public class FYFK
{
    private static object[] Lit(object[] obj, params int[] num)
    {
        if (obj == null) return obj;
        object[] a = (object[])obj.Clone();
        for (int i = 0; i < a.Length; i++)
        {
            string s = a[i] as string;
            if (s != null)
                a[i] = Array.IndexOf(num, i) >= 0
                    ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                    : s.Replace("'", "''");
        }
        return a;
    }
    public string load1(params object[] obj)
    {
        //@P1 = Year
        //@P2 = JsrBm
        //@P3 = Lx
        string Sql = "";

        // Positions are reordered and obj[1] is wrapped in % wildcards. For example, obj = {"7",
        // "ab", "3"} yields exec Q_FymCn;1 7,3,'%ab%'. The ;1 selects numbered procedure 1 of the
        // Q_FymCn group.
        Sql = Sql + "exec Q_FymCn;1 {0},{2},'%{1}%' ";
        // Indexes 0 and 2 sit unquoted in the template, so both must be numeric strings or
        // non-string values.
        obj = Lit(obj, 0, 2);
        
        return string.Format(Sql, obj);  
    }

    public string load2(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }

    public string load3(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }
}

public class NBFY
{
    private static object[] Lit(object[] obj, params int[] num)
    {
        if (obj == null) return obj;
        object[] a = (object[])obj.Clone();
        for (int i = 0; i < a.Length; i++)
        {
            string s = a[i] as string;
            if (s != null)
                a[i] = Array.IndexOf(num, i) >= 0
                    ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                    : s.Replace("'", "''");
        }
        return a;
    }
    public string load1(params object[] obj)
    {
        string sql = "";

        sql = sql + "exec sp_executesql N'";
        sql = sql + "Select Fyd.TP, Fyd.ED, Fyd.YdBH, Fyd.BH, Fyd.Lx, Fyd.WlDw, Fyd.KmID, Fyd.KmMc\r\n";
        sql = sql + "     , Fyd.JeFy, Fyd.JeFk, Fyd.Jsr, Fyd.Js, Fyd.Sm, Fyd.RqFh\r\n";
        // Sys is joined without an ON clause. Together with Fyd.Rq = Sys.RqE, this keeps only rows
        // dated at Sys.RqE.
        sql = sql + "from VD_Fyd as Fyd, Sys\r\n";
        sql = sql + "Where Fyd.Cn = 1\r\n";
        sql = sql + "  and Fyd.Rq = Sys.RqE\r\n";
        sql = sql + "  and Lx = @P1\r\n";
        // @P2 and @P3 both receive obj[2], so one pattern is tested against either Jsr or SysEmp.
        sql = sql + "  and (Fyd.Jsr like @P2 or Fyd.SysEmp like @P3)\r\n";
        sql = sql + "  and Fyd.WlDw like @P4\r\n";
        sql = sql + "  and [dbo].[Func_RightFdCx] (@P5, Fyd.Bm) = 1\r\n";
        sql = sql + "Order by Fyd.BH\r\n";
        sql = sql + "'," + "N'@P1 varchar(255),@P2 varchar(8),@P3 varchar(8),@P4 varchar(24),@P5 int',";
        // @P1 is a fixed text literal, not a caller argument. Then obj[2] fills @P2 and @P3,
        // obj[1] fills @P4, and obj[0] fills @P5 unquoted.
        sql = sql + "'内部费用'," + "'{2}'," + "'{2}',";
        sql = sql + "'{1}'," + "{0}";
        // For example, obj = {"9", "x", "y%"} ends the command with the fixed literal, then
        // 'y%','y%','x',9.
        obj = Lit(obj, 0);

        return  string.Format(sql, obj);
    }

    public string load2(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";


        return string.Format(Sql, obj);
    }

    public string load3(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }

}

public class NBSR
{
    private static object[] Lit(object[] obj, params int[] num)
    {
        if (obj == null) return obj;
        object[] a = (object[])obj.Clone();
        for (int i = 0; i < a.Length; i++)
        {
            string s = a[i] as string;
            if (s != null)
                a[i] = Array.IndexOf(num, i) >= 0
                    ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                    : s.Replace("'", "''");
        }
        return a;
    }
    public string load1(params object[] obj)
    {
        string Sql = "";

        // Same shape as NBFY.load1 but reads VD_Srd and its JeSr, JeSk and RqZz columns.
        Sql = Sql + "exec sp_executesql N'Select Srd.TP, Srd.ED, Srd.YdBH, Srd.BH, Srd.Lx, Srd.WlDw, Srd.KmID, Srd.KmMc\r\n";
        Sql = Sql + "     , Srd.JeSr, Srd.JeSk, Srd.Jsr, Srd.Js, Srd.Sm, Srd.RqZz\r\n";
        Sql = Sql + "from VD_Srd as Srd, Sys\r\n";
        Sql = Sql + "Where Srd.Cn = 1\r\n";
        Sql = Sql + "  and Srd.Rq = Sys.RqE\r\n";
        Sql = Sql + "  and Lx = @P1\r\n";
        Sql = Sql + "  and (Srd.Jsr like @P2 or Srd.SysEmp like @P3)\r\n";
        Sql = Sql + "  and Srd.WlDw like @P4\r\n";
        Sql = Sql + "  and [dbo].[Func_RightFdCx] (@P5, Bm) = 1 \r\n";
        Sql = Sql + "Order by Srd.BH\r\n";
        Sql = Sql + "'," + "N'@P1 varchar(255),@P2 varchar(8),@P3 varchar(8),@P4 varchar(24),@P5 int',";
        // Value layout matches NBFY: a fixed literal for @P1, obj[2] twice, obj[1], then obj[0]
        // bare for the integer @P5.
        Sql = Sql + "'内部收入'," + "'{2}'," + "'{2}',";
        Sql = Sql + "'{1}'," + "{0}";
        obj = Lit(obj, 0);

        return string.Format(Sql, obj);
    }

    public string load2(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }

    public string load3(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }
}

public class SKAP
{
    private static object[] Lit(object[] obj, params int[] num)
    {
        if (obj == null) return obj;
        object[] a = (object[])obj.Clone();
        for (int i = 0; i < a.Length; i++)
        {
            string s = a[i] as string;
            if (s != null)
                a[i] = Array.IndexOf(num, i) >= 0
                    ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                    : s.Replace("'", "''");
        }
        return a;
    }
    public string load1(params object[] obj)
    {
        //EmpID 
        //@P1 = EmpID
        //@P2 = WlDw
        //@P3 = Day
        string Sql = "";

        Sql = Sql + "\r\n";
        Sql = Sql + "exec sp_executesql N'Declare @EmpID int\r\n";
        Sql = Sql + "Select @EmpID = @P1\r\n\r\n";
        Sql = Sql + "Declare @CxDwCn bit\r\n";
        Sql = Sql + "Set @CxDwCn = [dbo].[Func_CxDwCn] (@EmpID) \r\n\r\n";
        // The two locals copy @P2 and @P3, so the query body below refers to them by name.
        Sql = Sql + "Declare @WlDw varchar(24)\r\n";
        Sql = Sql + "Declare @Day int\r\n\r\n";
        Sql = Sql + "Select @WlDw = @P2\r\n";
        Sql = Sql + "Select @Day = @P3\r\n\r\n";
        Sql = Sql + "Select JxDw.ID, JxDw.Jc, JxDw.Ysk, Ckd.JeWj\r\n";
        Sql = Sql + "From Bas_JxDw as JxDw  Inner Join\r\n";
        // Groups outstanding rows per DwID. N counts the rows, and JeWj sums JeXs minus JeJs, with
        // nulls read as 0.
        Sql = Sql + "   (Select DwID, Sum(1) as N, Sum(IsNULL(JeXs, 0) - IsNULL(JeJs,0)) as JeWj\r\n";
        Sql = Sql + "    From VD_CkdT as CkdT, Sys\r\n";
        Sql = Sql + "    Where CkdT.Ck = 1\r\n";
        Sql = Sql + "      and CkdT.Js = 0\r\n";
        Sql = Sql + "      and IsNULL(CkdT.JeXs, 0) <> 0\r\n";
        // The row date is RqP, falling back to RqM and then RqE. It must lie at least @Day days
        // before Sys.RqE, so with @Day = 30 a row dated 29 days back is excluded.
        Sql = Sql + "      and IsNULL(IsNULL(CkdT.RqP, CkdT.RqM), CkdT.RqE) <= dateadd(day,-@Day,Sys.RqE)\r\n";
        Sql = Sql + "    Group by CkdT.DwID\r\n";
        Sql = Sql + "    ) as Ckd on JxDw.ID = Ckd.DwID\r\n";
        // An entry matches when Jc is like @WlDw or Dm contains it. A quoted empty obj[1] arrives
        // as '' rather than NULL, so the '%' fallback of IsNULL does not apply to it.
        Sql = Sql + "Where (JxDw.Jc like IsNULL(@WlDw, ''%'') or\r\n";
        Sql = Sql + "       JxDw.Dm like ''%'' + IsNULL(@WlDw, ''%'') + ''%''\r\n";
        Sql = Sql + "      )\r\n";
        Sql = Sql + "  and Ckd.N <> 0\r\n";
        Sql = Sql + "  and (@CxDwCn = 1 or [dbo].[Func_RightWlDwCn] (@EmpID, JxDw.ID) = 1)\r\n";
        Sql = Sql + "'," + "N'@P1 int,@P2 varchar(24),@P3 int',";
        // For example, obj = {"4", "ab", "30"} ends the command with 4,'ab',30. Indexes 0 and 2
        // are unquoted and therefore parsed as numbers by Lit.
        Sql = Sql + "{0}," + "'{1}'," + "{2}\r\n";
        obj = Lit(obj, 0, 2);

        return string.Format(Sql, obj);
    }

    public string load2(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }

    public string load3(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }
}

public class WLHX
{
    private static object[] Lit(object[] obj, params int[] num)
    {
        if (obj == null) return obj;
        object[] a = (object[])obj.Clone();
        for (int i = 0; i < a.Length; i++)
        {
            string s = a[i] as string;
            if (s != null)
                a[i] = Array.IndexOf(num, i) >= 0
                    ? decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                    : s.Replace("'", "''");
        }
        return a;
    }
    public string load1(params object[] obj)
    {
        // @P1=Year,@P2=Mode,@P3=Lx,@P4=Emp,@P5=WlName，@P6=Day
        string Sql = "";

        // obj[0] and obj[1] are placed bare, obj[2] is wrapped in %, and obj[4] comes before
        // obj[3]. For example, {"7", "2", "ab", "c", "d"} yields exec Q_WjDw;1 7,2,'%ab%','d','c'.
        Sql = Sql + "exec Q_WjDw;1 {0},{1},'%{2}%','{4}','{3}'";
        obj = Lit(obj, 0, 1);

        return string.Format(Sql, obj);
    }

    public string load2(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }

    public string load3(params object[] obj)
    {
        string Sql = "ddddddddddddddddddd";

        return string.Format(Sql, obj);
    }
}
}
