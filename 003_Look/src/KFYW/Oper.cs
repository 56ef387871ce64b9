/*
 * Groups the builders of stored-procedure and query text for warehouse documents behind one Oper
 * object, whose constructor creates one builder of each kind and exposes it through a settable
 * property. Each builder takes its values as a params object array and copies it through its own
 * Esc. Esc turns every element into text with single quotes doubled, and string.Format then fills
 * placeholder {n} from element n. Callers must order their arguments by placeholder index, not by
 * where the placeholders appear in the text.
 */
using System.Linq;

namespace Look.KFYW
{
    /// <summary>
    /// Holds one builder per document type. Assigning a property replaces that builder for every
    /// later call through this Oper, and a property set to null returns null afterwards.
    /// </summary>
    public class Oper
    {
        private CKD _CKD;
        private DBD _DBD;
        private DD _DD;
        private HCD _HCD;
        private HHD _HHD;
        private JCD _JCD;
        private JRD _JRD;
        private RKD _RKD;

        public Oper()
        {
            _CKD = new CKD();
            _DBD = new DBD();
            _DD = new DD();
            _HCD = new HCD();
            _HHD = new HHD();
            _JCD = new JCD();
            _JRD = new JRD();
            _RKD = new RKD();
        }

        public CKD CKD
        {
            get { return _CKD; }
            set { _CKD = value; }
        }

        public DBD DBD
        {
            get { return _DBD; }
            set { _DBD = value; }
        }

        public DD DD
        {
            get { return _DD; }
            set { _DD = value; }
        }

        public HCD HCD
        {
            get { return _HCD; }
            set { _HCD = value; }
        }

        public HHD HHD
        {
            get { return _HHD; }
            set { _HHD = value; }
        }

        public JCD JCD
        {
            get { return _JCD; }
            set { _JCD = value; }
        }

        public JRD JRD
        {
            get { return _JRD; }
            set { _JRD = value; }
        }

        public RKD RKD
        {
            get { return _RKD; }
            set { _RKD = value; }
        }
    }
    public class CKD//出库单
    {
        /// <summary>
        /// Returns a new array and leaves the caller's array unchanged. Each element becomes its
        /// ToString text with ' doubled, so 5 becomes "5" and O'Neil becomes O''Neil; null elements
        /// stay null and format as empty text. A null array is returned as null, and string.Format
        /// then throws ArgumentNullException.
        /// </summary>
        private static object[] Esc(object[] obj)
        {
            if (obj == null) return obj;
            object[] r = new object[obj.Length];
            for (int i = 0; i < obj.Length; i++)
                r[i] = obj[i] == null ? null : obj[i].ToString().Replace("'", "''");
            return r;
        }
        /// <summary>
        /// obj[0] goes in unquoted, the second argument is fixed to 0, and elements 2, 1 and 3
        /// become %value% patterns in that order. For example, (7, "A", "B", "C") gives exec
        /// Q_CkdCk;1 7,0,'%B%','%A%','%C%'. Fewer than four elements make string.Format throw
        /// FormatException.
        /// </summary>
        public string ckd1(params object[] obj)
        {
            return string.Format(@"
                exec Q_CkdCk;1 {0},0,'%{2}%','%{1}%','%{3}%'
            ",Esc(obj));
        }
        public string load1(params object[] obj)
        { 
            // Unlike ckd1, obj[1] is the unquoted second argument, and obj[2] and obj[4] are
            // passed as exact text, so five elements are needed.
            return string.Format("exec Q_CkdCk;1 {0},{1},'%{3}%','{2}','{4}'",Esc(obj)); 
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
    public class DBD//调拨单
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
            // Reads only obj[0] and obj[1]; the second and fourth procedure arguments are fixed to
            // '%'.
            return string.Format("exec Q_DbdKf;1 {0},'%','{1}','%'",Esc(obj));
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
    public class DD//订单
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
            // Binds @P1 from obj[1] wrapped in %, @P2 from obj[2] and @P3 from obj[0]. @P1 is
            // tested against YdBH, HtBH and BH alike, with nulls read as empty text. Esc's quote
            // doubling applies to the outer literals, while '''' inside the N'' text is the inner
            // empty string.
            return string.Format(@"exec sp_executesql N'declare @YdBH varchar(24)
set @YdBH = @P1

Select BH,WlDw,Jsr,Rq,RqD,Cn,Chk, YdBH, HtBH, Sm
from VD_JhDdT
Where Kd = 1 and Rk = 0 and Cancel = 0
  and WlDw like @P2
  and Kf = @P3
  and (IsNULL(YdBH, '''') like @YdBH or IsNULL(HtBH, '''') like @YdBH or IsNULL(BH, '''') like @YdBH)
Order by WlDw,BH

 
',N'@P1 varchar(24),@P2 varchar(24),@P3 varchar(16)','%{1}%','{2}','{0}'",Esc(obj));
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
    public class HCD//还仓单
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
            // obj[0] goes in unquoted and obj[1] as exact text, with the second and fourth
            // arguments fixed to '%'; the loaders of HHD, JCD and JRD have the same shape.
            return string.Format("exec Q_JfdCk;1 {0},'%','{1}','%'",Esc(obj));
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
    public class HHD//还货单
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
            return string.Format("exec Q_JbdRk;1 {0},'%','{1}','%'",Esc(obj));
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
    public class JCD//借仓单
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
            return string.Format("exec Q_JcdCk;1 {0},'%','{1}','%'",Esc(obj));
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
   public class JRD//借入单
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
            return string.Format("exec Q_JrdRk;1 {0},'%','{1}','%'",Esc(obj));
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
   public class RKD//入库单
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
            // obj[2] becomes a %value% pattern in second position, and obj[1] and obj[3] go in as
            // exact text. For example, (3, "K1", "x", "y") gives exec Q_RkdRk;1 3,'%x%','K1','y'.
            return string.Format("exec Q_RkdRk;1 {0},'%{2}%','{1}','{3}'",Esc(obj));
        }
        public string load2(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd",obj);
        }
        public string load3(params object[] obj)
        {
            return string.Format("ddddddddddddddddddd", obj);
        }
   }
}
