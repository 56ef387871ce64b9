/*
 * Builds SQL Server command text for report queries. Oper creates one instance of each builder
 * type it holds and exposes it through a property. In CKRB, DJKD, SKRB, SPCB and YSYF, each load
 * method passes its arguments through the class's private Lit, which doubles single quotes and
 * forces chosen positions to numbers, and then fills a fixed template with string.Format. CKRB,
 * DJKD, SKRB and YSYF wrap a SELECT in exec sp_executesql with typed parameters. SPCB calls five
 * numbered stored procedures with arguments wrapped in % wildcards.
 */
using System;
using System.Globalization;

namespace Look.CWYW
{
public class Oper
{
    private CDJD _CDJD;

    private CKRB _CKRB;

    private DJKD _DJKD;

    private SKRB _SKRB;

    private SPCB _SPCB;

    private YSYF _YSYF;

    /// <summary>
    /// Each field starts with a fresh instance, and a setter may later replace it, including with
    /// null.
    /// </summary>
    public Oper()
    {
        _CDJD = new CDJD();
        _CKRB = new CKRB();
        _DJKD = new DJKD();
        _SKRB = new SKRB();
        _SPCB = new SPCB();
        _YSYF = new YSYF();
    }

    public CDJD CDJD
    {
        set { _CDJD = value; }
        get { return _CDJD; }
    }

    public CKRB CKRB
    {
        set { _CKRB = value; }
        get { return _CKRB; }
    }

    public DJKD DJKD
    {
        set { _DJKD = value; }
        get { return _DJKD; }
    }

    public SKRB SKRB
    {
        set { _SKRB = value; }
        get { return _SKRB; }
    }

    public SPCB SPCB
    {
        set { _SPCB = value; }
        get { return _SPCB; }
    }

    public YSYF YSYF
    {
        set { _YSYF = value; }
        get { return _YSYF; }
    }
}

public class CKRB
{
    /// <summary>
    /// Same conversion as every Lit in these builders: a copied array, listed indexes re-rendered
    /// as invariant decimals, and quotes doubled in every other string.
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
        //@P1 = Rq, @P2 = Bm + '%', @P3 = WayPay, @P4 = Lx
        string Sql = "";

        Sql = Sql + "exec sp_executesql N'Select *\r\n";
        Sql = Sql + "From VP_RepCkd\r\n";
        Sql = Sql + "Where Rq = @P1\r\n";
        Sql = Sql + "  and Bm like @P2\r\n";
        // IsNULL maps a missing WayPay to 0 and a missing Lx to the empty string, so rows with
        // null values can still match a '%' pattern.
        Sql = Sql + "  and IsNULL(WayPay, 0) like @P3\r\n";
        Sql = Sql + "  and IsNULL(Lx, '''') like @P4\r\n";
        Sql = Sql + "Order By BH\r\n\r\n";
        Sql = Sql + "',";
        Sql = Sql + "N'@P1 datetime,@P2 varchar(80),@P3 varchar(80),@P4 varchar(80)',";
        // The order is swapped: obj[3] goes to @P3 (WayPay) and obj[2] goes to @P4 (Lx). Since all
        // four values are quoted, obj[0] must be text the server can convert to datetime.
        Sql = Sql + "'{0}'," + "'{1}'," + "'{3}'," + "'{2}'";
        // With no numeric indexes, every string is only quote-doubled. A non-string such as a
        // DateTime is untouched here and is rendered by string.Format using the current culture.
        obj = Lit(obj);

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

public class DJKD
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
        //@P1 = Dept + '%'
        string Sql = "";
        
        Sql = Sql + "exec sp_executesql N'Select VD_TjdT.*\r\n";
        Sql = Sql + "From VD_TjdT, Sys\r\n";
        // Restricts rows to Kd = 1 on the date held in Sys.RqE, with Dept matched as a pattern
        // from obj[0].
        Sql = Sql + "Where VD_TjdT.Rq = Sys.RqE\r\n";
        Sql = Sql + "  and VD_TjdT.Kd = 1\r\n";
        Sql = Sql + "  and VD_TjdT.Dept like @P1\r\n";
        Sql = Sql + "Order By VD_TjdT.BH\r\n" + "'," + "N'@P1 varchar(16)',";
        Sql = Sql + "'{0}'";
        obj = Lit(obj);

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

public class SKRB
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
        //@P1 = RqS, @P2 = RqE, @P3 = Bm, @P4 = EmpID
        string Sql = "";
        
        Sql = Sql + "\r\n";
        // Copies the four parameters into named locals so both halves of the UNION share the same
        // date range, Bm pattern and EmpID.
        Sql = Sql + "exec sp_executesql N'Declare @RqS DateTime\r\n";
        Sql = Sql + "Declare @RqE DateTime\r\n";
        Sql = Sql + "Declare @Bm varchar(50)\r\n";
        Sql = Sql + "Declare @EmpID Int\r\n";
        Sql = Sql + "\r\n";
        Sql = Sql + "Set @RqS = @P1\r\n";
        Sql = Sql + "Set @RqE = @P2\r\n";
        Sql = Sql + "\r\n";
        Sql = Sql + "Set @Bm = @P3\r\n";
        Sql = Sql + "Set @EmpID = @P4\r\n";
        Sql = Sql + "\r\n";
        Sql = Sql + "Select Skd.Bm, Skd.BankJc as Bank, Skd.WayPay as Mc, Sum(Skd.JeSk) as Je\r\n";
        Sql = Sql + "From VD_Skd as Skd\r\n";
        Sql = Sql + "Inner Join [dbo].[Func_RightFdTb](@EmpID) AS QxFd ON QxFd.Bm = IsNull(Skd.Bm, '''')\r\n";
        // The first half sums JeSk per Bm, bank and payment method for two fixed Lx values,
        // limited to Kd = 1, Cn = 1 and RqE within the range.
        Sql = Sql + "Where ((Skd.Lx = ''销售收款'') or (Skd.Lx = ''隔日收款''))\r\n";
        Sql = Sql + "  and Skd.Kd = 1\r\n";
        Sql = Sql + "  and Skd.Cn = 1\r\n";
        Sql = Sql + "  and Skd.RqE Between @RqS and @RqE\r\n";
        Sql = Sql + "  and Skd.Bm like @Bm\r\n";
        Sql = Sql + "Group By Skd.Bm, Skd.BankJc, Skd.WayPay\r\n\r\n";

        // UNION, unlike UNION ALL, also removes duplicate rows across the two halves.
        Sql = Sql + "Union\r\n\r\n";

        Sql = Sql + "-- 隔日收款不影响欠款\r\n";
        Sql = Sql + "-- By QTM 2008-6\r\n";
        // The second half reports, per Bm, sales JeXs minus matched JeSk under a fixed label used
        // for both Bank and Mc.
        Sql = Sql + "Select Ckd.Bm, ''欠款'' as Bank, ''欠款'' as Mc\r\n";
        Sql = Sql + "  , Sum(Ckd.JeXs) - IsNULL(Sum(Skd.JeSk), 0) as Je\r\n";
        Sql = Sql + "From VD_CkdT as Ckd\r\n";
        Sql = Sql + "Inner Join [dbo].[Func_RightFdTb](@EmpID) AS QxFd ON QxFd.Bm = IsNull(Ckd.Bm, '''') \r\n";
        Sql = Sql + "Left Outer Join\r\n";
        Sql = Sql + "  (Select RqE, YdBH, Sum(JeSk) as JeSk\r\n";
        Sql = Sql + "   From Skd\r\n";
        Sql = Sql + "   Group by RqE, YdBH\r\n";
        // The left join matches receipts by YdBH = BH on the same date, RqE = RqCn. With no match,
        // IsNULL treats the receipt as 0.
        Sql = Sql + "  ) as Skd on Skd.YdBH = Ckd.BH and Skd.RqE = Ckd.RqCn  \r\n";
        Sql = Sql + "Where (Ckd.Lx = ''零售'' or Ckd.Lx = ''销售'' or Ckd.Lx = ''借转销售'' or Ckd.Lx = ''批发'' or Ckd.Lx = ''组装'')\r\n";
        Sql = Sql + "  and Ckd.Cn = 1\r\n";
        Sql = Sql + "  and Ckd.RqCn Between @RqS and @RqE\r\n";
        Sql = Sql + "  and Ckd.Bm like @Bm\r\n";
        // Drops documents whose sales amount has been fully received, for example JeXs 100 with
        // JeSk 100.
        Sql = Sql + "  and Ckd.JeXs <> IsNULL(Skd.JeSk, 0)\r\n";
        Sql = Sql + "Group By Ckd.Bm\r\n" + "'," + "N'@P1 datetime,@P2 datetime,@P3 varchar(50),@P4 int',";
        Sql = Sql + "'{0}'," + "'{1}'," + "'{2}'," + "{3}" + "\r\n";
        // Only index 3 (EmpID) is numeric. For example, obj = {"d1", "d2", "A%", "12"} ends with
        // 'd1','d2','A%',12.
        obj = Lit(obj, 3);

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

public class SPCB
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
        // @P1=Year,@P2=Mode,@P3=Km,@P4=KmOut,@P5=Lx,@P6=Emp,@P7=Bm,@P8=Wl
        string Sql = "";

        // Argument order sent to the procedure: obj[0], obj[3], obj[4], obj[5], obj[7], obj[6],
        // obj[1], obj[8], a literal '%', then obj[2]. Text arguments are wrapped in % wildcards,
        // and nine arguments are needed or string.Format throws FormatException.
        Sql = Sql + "exec Q_TjCwCb;1 {0},'%{3}%','%{4}%','%{5}%','%{7}%','%{6}%','%{1}%',{8},'%','%{2}%'";
        // Indexes 0 and 8 are unquoted, so they must be numeric.
        obj = Lit(obj, 0, 8);
        
        return string.Format(Sql, obj);  
    }
    
    /// <summary>
    /// Same argument layout as load1 without {8}, so eight arguments suffice. The slot taken by
    /// obj[8] in load1 is absent, and a literal '%' comes before obj[2].
    /// </summary>
    public string load2(params object[] obj)
    {
        string Sql = "";

        //@P1=Year,@P2=Mode,@P3=impLx,@P4=Lx,@P5=Emp,@P6=Bm,@P7=Wl
        Sql = Sql + "exec Q_TjKcCb;1 {0},'%{3}%','%{4}%','%{5}%','%{7}%','%{6}%','%{1}%','%','%{2}%'";
        // Only index 0 is unquoted, so only it is parsed as a number.
        obj = Lit(obj, 0);
        
        return string.Format(Sql, obj);
    }
    /// <summary>
    /// Identical in layout to load2 but calls Q_TjJcCb.
    /// </summary>
    public string load3(params object[] obj)
    {
        string Sql = "";

        //@P1=Year,@P2=Mode,@P3=impLx,@P4=Lx,@P5=Emp,@P6=Bm,@P7=Wl
        Sql = Sql + "exec Q_TjJcCb;1 {0},'%{3}%','%{4}%','%{5}%','%{7}%','%{6}%','%{1}%','%','%{2}%'";
        obj = Lit(obj, 0);

        return string.Format(Sql, obj);
    }

    /// <summary>
    /// Identical in layout to load2 but calls Q_TjFxCb.
    /// </summary>
    public string load4(params object[] obj)
    {
        string Sql = "";

        //@P1=Year,@P2=Mode,@P3=impLx,@P4=Lx,@P5=Emp,@P6=Bm,@P7=Wl
        Sql = Sql + "exec Q_TjFxCb;1 {0},'%{3}%','%{4}%','%{5}%','%{7}%','%{6}%','%{1}%','%','%{2}%'";
        obj = Lit(obj, 0);

        return string.Format(Sql, obj);
    }
    
    /// <summary>
    /// Identical in layout to load2 but calls Q_TjDbCb, converting only index 0 to a number.
    /// </summary>
    public string load5(params object[] obj)
    {
        string Sql = "";
        Sql = Sql + "exec Q_TjDbCb;1 {0},'%{3}%','%{4}%','%{5}%','%{7}%','%{6}%','%{1}%','%','%{2}%'";
        obj = Lit(obj, 0);

        return string.Format(Sql, obj);
    }
}

public class YSYF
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
        //@P1 = Dm, @P2 = Hy
        string Sql = "";

        // @Dm copies @P1 so the outer filter can test it against both Dm and WlDw.
        Sql = Sql + "exec sp_executesql N'Declare @Dm varchar(20)\r\n";
        Sql = Sql + "Set @Dm = @P1\r\n\r\n";
        Sql = Sql + "Select * From \r\n";
        Sql = Sql + "(\r\n";
        // The first branch takes Wl = 0 entries of a fixed Lx value whose Ysk minus Yfk is
        // positive. The second branch takes Wl = 1 entries by positive Ysk alone. Both require
        // QcYs = 1.
        Sql = Sql + "Select ID, Dm, Jc as WlDw, Lx, Wl, Hy, (IsNULL(Ysk, 0) - IsNULL(Yfk, 0)) as Je\r\n";
        Sql = Sql + "from Bas_JxDw\r\n";
        Sql = Sql + "Where Wl = 0\r\n";
        Sql = Sql + "  and Lx = ''客户''\r\n";
        Sql = Sql + "  and IsNULL(Ysk, 0) - IsNULL(Yfk, 0) > 0\r\n";
        Sql = Sql + "  and IsNULL(QcYs, 0) = 1\r\n";
        // UNION ALL keeps both branches' rows without a duplicate check. They cannot overlap
        // anyway, since Wl differs between them.
        Sql = Sql + "UNION All\r\n";
        Sql = Sql + "Select ID, Dm, Jc as WlDw, Lx, Wl, Hy, Ysk as Je\r\n";
        Sql = Sql + "from Bas_JxDw\r\n";
        Sql = Sql + "Where Wl = 1\r\n";
        Sql = Sql + "  and IsNULL(Ysk, 0) > 0\r\n";
        Sql = Sql + "  and IsNULL(QcYs, 0) = 1\r\n";
        Sql = Sql + ") as Ysk\r\n";
        Sql = Sql + "Where IsNULL(Hy, '''') like @P2\r\n";
        Sql = Sql + "  and (IsNull(Dm, '''') like @Dm Or IsNull(WlDw, '''') like @Dm)\r\n";
        Sql = Sql + "Order By WlDw\r\n";
        Sql = Sql + "'," + "N'@P1 varchar(20),@P2 varchar(16)',";
        // obj[1] is wrapped in % and fills @P1 (the Dm pattern), while obj[0] fills @P2 (the Hy
        // pattern). For example, {"A%", "ab"} sends '%ab%','A%'.
        Sql = Sql + "'%{1}%'," + "'{0}'";
        obj = Lit(obj);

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
