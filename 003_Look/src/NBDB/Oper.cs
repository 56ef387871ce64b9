/*
 * Builds stored-procedure and query text for internal transfers, stock lookup and stock locking,
 * in the same pattern as the warehouse builders. An Oper container creates one instance of each
 * builder, and every builder copies its params object array through Esc, which doubles single
 * quotes, before string.Format fills the placeholders. Many formats skip or reorder indexes, so
 * each array must be long enough for the highest index, with values placed by index.
 */
namespace Look.NBDB
{
    /// <summary>
    /// Creates every builder in the constructor; assigning a property replaces that builder for
    /// every later call through this Oper.
    /// </summary>
    public class Oper
    {
        private BDKC _BDKC;
        private CDBSP _CDBSP;
        private CDBXLH _CDBXLH;
        private DBDCX _DBDCX;
        private DBKD _DBKD;
        private KCSP _KCSP;
        private ZTSP _ZTSP;
        public Oper()
        {
            _BDKC = new BDKC();
            _CDBSP = new CDBSP();
            _CDBXLH = new CDBXLH();
            _DBDCX = new DBDCX();
            _DBKD = new DBKD();
            _KCSP = new KCSP();
            _ZTSP = new ZTSP();
        }

        public BDKC BDKC
        {
            get { return _BDKC; }
            set { _BDKC = value; }
        }

        public CDBSP CDBSP
        {
            get { return _CDBSP; }
            set { _CDBSP = value; }
        }

        public CDBXLH CDBXLH
        {
            get { return _CDBXLH; }
            set { _CDBXLH = value; }
        }

        public DBDCX DBDCX
        {
            get { return _DBDCX; }
            set { _DBDCX = value; }
        }

        public DBKD DBKD
        {
            get { return _DBKD; }
            set { _DBKD = value; }
        }

        public KCSP KCSP
        {
            get { return _KCSP; }
            set { _KCSP = value; }
        }

        public ZTSP ZTSP
        {
            get { return _ZTSP; }
            set { _ZTSP = value; }
        }
    }
    public class BDKC//库存锁定
    {
        /// <summary>
        /// Copies the array and turns each element into its text with ' doubled; null elements stay
        /// null and print as empty text.
        /// </summary>
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        public string load1(params object[] obj)
        {
            // obj[0] goes in unquoted, and obj[1] to obj[4] become %value% patterns. {6} is
            // written before {5}, so the last two procedure arguments take obj[6] and then obj[5];
            // seven elements are needed.
            return string.Format("exec Q_GetCpBm;1 {0},'%','%{1}%','%{2}%','%{3}%','%{4}%','%{6}%','%{5}%'",Esc(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
    }
    public class CDBSP//出调拨商品
    {
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        public string load1(params object[] obj)
        {         
            // Needs at least twelve elements. The seventh procedure argument is a literal NULL,
            // and indexes 4, 7, 8, 11 and 10 are wrapped as %value% in that order after it.
            return string.Format(@"exec Q_DbdCpDb1;1 {0},'{1}','{2}','{6}','{9}','{5}',NULL,'%{4}%','%{7}%','%{8}%','%{11}%','%{10}%'", Esc(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd", obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd", obj);
        }
    }
    public class CDBXLH//出调拨序列号
    {
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        public string load1(params object[] obj)
        {
            // Follows the same layout as CDBSP's load1: the exact-text slots take indexes 1, 2, 6,
            // 10 and 3, followed by a literal NULL. It then passes the %value% patterns of indexes
            // 5, 8, 9, 12, 11 and 7, and a fixed '%', so it needs thirteen elements.
            return string.Format(@"exec Q_DbdCpPh;1 {0},'{1}','{2}','{6}','{10}','{3}',NULL,'%{5}%','%{8}%','%{9}%','%{12}%','%{11}%','%{7}%','%'",Esc(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
    }
    public class DBDCX//调拨单查询
    {
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        public string load1(params object[] obj)
        {
            // obj[3] leads as text and the numeric obj[0] goes last, unquoted. For example, (9, a,
            // b, c, d, e, f) gives exec Q_DbdCd;1 'c','a','b','d','f','e',9.
            return string.Format("exec Q_DbdCd;1 '{3}','{1}','{2}','{4}','{6}','{5}',{0}",Esc(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
    }
    public class DBKD//调拨开单
    {
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        public string load1(params object[] obj)
        {
            // Uses exactly the first four elements in order, with obj[0] unquoted.
            return string.Format("exec Q_DbdKd;1 {0},'{1}','{2}','{3}'",Esc(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
    }
    public class KCSP//库存商品
    {
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        public string load1(params object[] obj)
        {
            
            // obj[1] fills both the second and the third argument with the same %value% pattern,
            // and obj[6] is placed before obj[5].
            return string.Format("exec Q_KcDb;1 {0},'%{1}%','%{1}%','%{2}%','%{3}%','%{4}%','%{6}%','%{5}%' ",Esc(obj));
        }
        public string load2(params object[] obj)
        {
            // Lists the Bm rows of one product (obj[0] as @P1) whose N is above 0, next to Njr,
            // the sum of N per Bm and product in Acc_CpJr. Njr is null where no matching Acc_CpJr
            // rows exist.
            return string.Format(@"exec sp_executesql N'Select CpFk.Bm, CpFk.N, CpJr.Njr, CpFk.RqE
From Acc_CpFk as CpFk  Full Outer Join
  (Select Bm, CpBH, Sum(N) as Njr
   From Acc_CpJr
   Group By Bm, CpBH
  ) as CpJr On CpFk.Bm = CpJr.Bm and CpFk.CpBH = CpJr.CpBH
Where CpFk.CpBH = @P1
  and CpFk.N > 0
Order By CpFk.Bm
',N'@P1 varchar(20)','{0}'",Esc(obj));
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
    }
    public class ZTSP//主体商品
    {
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        public string load1(params object[] obj)
        {
            // The second argument is fixed to '1'. The last two patterns are one-sided: obj[9]
            // gets only a leading %, so it matches text ending with it, and obj[8] gets only a
            // trailing %, so it matches text starting with it.
            return string.Format("exec Q_DbdCpCm;1 {0},'1','{1}','{4}','{7}','%{3}%','%{5}%','%{6}%','%{9}','{8}%'",Esc(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
    }
}
