/*
 * Builds the RepData print descriptions for business documents and query reports. GetRep maps a
 * document type label to a private builder, and the public builders wrap a query the caller
 * supplies. Each document builder reads a header row through SQLHelp.QueryExecRow and, inside its
 * callback, creates the RepData. It then fills Sql with a detail query, Fied with an anonymous
 * object of header values, RepFname with a template name and, in most builders, EndExec with a
 * delegate that sets prn=1 on the document's header table. Text values enter the SQL through
 * SqlText, which doubles apostrophes, while numeric ids from the header row are formatted in as
 * bare numbers. Every builder reads the shared CommonPara.UserInfo for the company prefix of each
 * title, and some also read the user id or store name.
 */
using CRM_Winform.Report;
using FlexCell;
using Look;
using MyExpand;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CRM_Winform
{
    /// <summary>
    /// Keeps no state of its own. The builders read CommonPara.UserInfo at call time, so titles,
    /// user ids and store lookups follow whoever is logged in when a report is requested, not
    /// whoever created the document.
    /// </summary>
    public static class RepAll
    {
        /// <summary>
        /// Matches name with an exact, case-sensitive comparison against the labels below. Any
        /// other label, and also null, falls through to default and returns null, so callers must
        /// check the result before use. Each builder can also return null on its own when its
        /// header callback never runs. bh is passed on unchanged, and each builder escapes it where
        /// it enters SQL.
        /// </summary>
        public static RepData GetRep(string name, string bh)
        {
            switch (name)
            {
                case "进货订单":
                    return JHDD(bh);
                case "进货退货单":
                    return JHTHD(bh);
                case "进货入库单":
                    return JHRKD(bh);
                // The plain "入库单" label routes to DiaoHRKD, not JHRKD. The two share their header
                // and detail queries and differ only in template and in JHRKD's extra ddbh value.
                case "入库单":
                    return DiaoHRKD(bh);
                case "销售出库单":
                    return XSCKD(bh);
                case "销售退货单":
                    return XSTHD(bh);
                case "付款单":
                    return JHFKD(bh);
                case "收款单":
                    return XSSKD(bh);
                case "报价单":
                    return BJD(bh);
                case "保修单":
                    return BXD(bh);
                case "明细保修单":
                    return MXBXD(bh);
                case "保修还出单":
                    return BXHCD(bh);
                case "调拨单":
                    return DBD(bh);
                // "调拨单" and "调拨单2" read the same VD_DbdT header. They differ in the detail query:
                // DBD selects from VD_DbdB, while DBD2 joins DbdB with DbdD so that each DbdD row
                // prints as its own line.
                case "调拨单2":
                    return DBD2(bh);
                case "调价单":
                    return TJD(bh);
                case "收入单":
                    return SRD(bh);
                case "费用单":
                    return FYD(bh);
                case "还回单":
                    return HHD(bh);
                case "借入单":
                    return JRD(bh);
                case "借入还出单":
                    return JRHCD(bh);
                case "借用借出单":
                    return JYJCD(bh);
                case "商品返修单":
                    return SPFXD(bh);
                case "维修服务单":
                    return WXFWD(bh);
                case "转账单":
                    return ZZD(bh);
               
                default:
                    return null;
            }
        }

        /// <summary>
        /// Doubles every apostrophe so the value can sit between single quotes in T-SQL text; for
        /// example a'b becomes a''b. A null value yields an empty string. Because the parameter is
        /// typed object, DataRow column values can be passed straight in.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region 进货订单
        /// <summary>
        /// Header row a comes from stored procedure Q_JhDdCx, group number 1, called with the user
        /// id and the escaped number. The detail query lists the lines of VD_JhDdB for the same
        /// number.
        /// </summary>
        private static RepData JHDD(string bh)
        {
            // Assigned only inside the QueryExecRow callback, so the method returns null when the
            // callback is not invoked. If the callback ran more than once, the RepData from the
            // last run would be returned.
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format("exec Q_JhDdCx;1 {0},'{1}'", CommonPara.UserInfo.UserID, SqlText(bh)), a =>
            {
                repData = new RepData();
                // Ny is ordered Nd minus Nr minus the Nr summed from RkdT/RkdB rows (Kd = 1, Rk =
                // 0) that link to this order and product through DdBH. IsNULL makes missing parts
                // count as 0: with Nd 10, Nr 3 and a linked sum of 2, Ny is 5; with Nr null and no
                // linked rows, Ny is 10. The number travels as the @P1 argument outside the N'...'
                // statement, so one SqlText pass is enough. The '''' inside the statement reaches
                // SQL Server as ''.
                repData.Sql = string.Format(@"
exec sp_executesql N'Select JhDdB.ED, JhDdB.Num, JhDdB.BH, JhDdB.CpBH, JhDdB.CpMc, JhDdB.JlDw, 
       JhDdB.Bs, JhDdB.Nd, JhDdB.Nr, (JhDdB.Nd-IsNULL(JhDdB.Nr, 0)-IsNULL(Rkd.Nr, 0)) as Ny, 
       JhDdB.Np, JhDdB.DjRk, JhDdB.DjCp, JhDdB.DjCm, JhDdB.JeDd, JhDdB.JeRk, JhDdB.Sm, JhDdB.YdBH, 
       Rkd.Nr as Nk,  JhDdB.CpLev
From VD_JhDdB as JhDdB
Left Outer Join(Select RkdT.DdBH, RkdB.CpBH, Sum(RkdB.Nr) as Nr 
                From RkdT
                Inner Join RkdB On RkdT.BH = RkdB.BH 
                Where Kd = 1 and Rk = 0
                  and IsNULL(RkdT.DdBH, '''') <> ''''
                Group by RkdT.DdBH, RkdB.CpBH
                ) as Rkd On Rkd.DdBH = JhDdB.BH and Rkd.CpBH = JhDdB.CpBH
Where JhDdB.BH = @P1
Order by JhDdB.Num, JhDdB.ED
',N'@P1 varchar(10)','{0}'", SqlText(bh));
                // The property names of this anonymous object are the header keys handed over in
                // RepData. Only rq is converted, to a yyyy-MM-dd date string; every other value
                // stays the raw column object from row a.
                repData.Fied = new
                {
                    title = CommonPara.UserInfo.company + " 进货订单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , kf = a["kf"]
                    , custmc = a["custmc"]
                    , sysemp = a["sysemp"]
                    , jsr = a["jsr"]
                    , sm = a["sm"]

                };
                repData.PrintPreview = true;

                // The update is deferred and only runs when whatever holds the RepData invokes
                // EndExec. Building the RepData changes nothing in the database. The lambda
                // captures bh, so the later update targets the same document number.
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
             update JhDdT set prn=1 where Bh='{0}'
            ", SqlText(bh)));
                    return;
                };
                repData.RepFname = "jhdd.grf";
                return;

            });

            return repData;
        }
        #endregion 
        #region  进货退货单
        /// <summary>
        /// Runs the same header procedure and detail query as JHDD and flags the same JhDdT table.
        /// Only the title suffix and the JHTHD.grf template differ, so any edit to JHDD's SQL
        /// should be mirrored here if both prints are to stay aligned.
        /// </summary>
        private static RepData JHTHD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format("exec Q_JhDdCx;1 {0},'{1}'", CommonPara.UserInfo.UserID, SqlText(bh)), a =>
            {
                repData = new RepData();
                repData.Sql = string.Format(@"
exec sp_executesql N'Select JhDdB.ED, JhDdB.Num, JhDdB.BH, JhDdB.CpBH, JhDdB.CpMc, JhDdB.JlDw, 
       JhDdB.Bs, JhDdB.Nd, JhDdB.Nr, (JhDdB.Nd-IsNULL(JhDdB.Nr, 0)-IsNULL(Rkd.Nr, 0)) as Ny, 
       JhDdB.Np, JhDdB.DjRk, JhDdB.DjCp, JhDdB.DjCm, JhDdB.JeDd, JhDdB.JeRk, JhDdB.Sm, JhDdB.YdBH, 
       Rkd.Nr as Nk,  JhDdB.CpLev
From VD_JhDdB as JhDdB
Left Outer Join(Select RkdT.DdBH, RkdB.CpBH, Sum(RkdB.Nr) as Nr 
                From RkdT
                Inner Join RkdB On RkdT.BH = RkdB.BH 
                Where Kd = 1 and Rk = 0
                  and IsNULL(RkdT.DdBH, '''') <> ''''
                Group by RkdT.DdBH, RkdB.CpBH
                ) as Rkd On Rkd.DdBH = JhDdB.BH and Rkd.CpBH = JhDdB.CpBH
Where JhDdB.BH = @P1
Order by JhDdB.Num, JhDdB.ED
',N'@P1 varchar(10)','{0}'", SqlText(bh));
                // The header keys match JHDD's exactly. Only the title text changes.
                repData.Fied = new
                {
                  title = CommonPara.UserInfo.company + " 退货订单"
                  , bh = bh
                  , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                  , wldw = a["wldw"]
                  , kf = a["kf"]
                  , custmc = a["custmc"]
                  , sysemp = a["sysemp"]
                  , jsr = a["jsr"]
                  , sm = a["sm"]

                };
                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
             update JhDdT set prn=1 where Bh='{0}'
            ", SqlText(bh)));
                    return;
                };
                repData.RepFname = "JHTHD.grf";
                return;

            });

            return repData;
        }
        #endregion 
        #region 销售出库单
        /// <summary>
        /// Combines three reads: Q_CkdCx group 1 for header row a, the bas_fd row whose id is
        /// a["fdid"], and the bas_jxdw row whose id is a["dwid"]. The bas_fd row supplies the fdtel
        /// line and the bas_jxdw row supplies the address and phone. The detail query itself is
        /// only stored as text in repData.Sql.
        /// </summary>
        private static RepData XSCKD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format("exec Q_CkdCx;1 {0},'{1}' ", CommonPara.UserInfo.UserID, SqlText(bh)), a =>
            {
                // a["fdid"] is written into the WHERE clause as an unquoted number. An empty
                // result only leaves fdtel blank further down.
                var dt1 = SQLHelp.Query(string.Format(@" 
select * from bas_fd where id={0}
", a["fdid"])).Tables[0];
                repData = new RepData();
                // The left join to CkdD gives one output line per matching CkdD row. Nd and Nc
                // then take that row's N with the sign of CkdB's own quantity, and without a CkdD
                // row they fall back to CkdB.Nd and CkdB.Nc. For example, CkdB.Nc -3 with a CkdD
                // row N 1 gives Nc -1, and at DjXs 50, JeXs is 50·1·Sign(-3) = -50. Location
                // prefers the per-product Bas_KfCpLocation entry and falls back to the
                // per-category Bas_KfLbLocation one. @KfID takes @P1, which here is
                // UserInfo.UserID.
                repData.Sql = string.Format(@"
exec sp_executesql N'Declare @KfID int
Select @KfID = @P1

Select CkdB.CpBH, CpBm.Mc, CkdD.Ph, CpBm.JlDw
     , Cast(Sign(CkdB.Nd) * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nd)) as int) as Nd
     , Cast(Sign(CkdB.Nc) * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nc)) as int) as Nc
     , CkdB.DjXs, CkdB.DjXs * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nd)) * Sign(CkdB.Nc) as JeXs
     , CkdB.Fp, CpBm.DlMc, CpBm.LbMc, CpBm.Tm, CpBm.Xl, CpBm.Xh, CpBm.Gg, CkdB.DayBx
     , isnull(KfCp.Location, KfLb.Location) as Location
From CkdB Inner Join
     VB_CpBm as CpBm On CkdB.CpBH = CpBm.CpBH Left Outer Join
     CkdD On CkdD.BH = CkdB.BH and CkdD.CpBH = CkdB.CpBH
Left Join Bas_KfLbLocation as KfLb on KfLb.KfID = @KfID and KfLb.LbID = CpBm.LbID
Left Join Bas_KfCpLocation as KfCp on KfCp.KfID = @KfID and KfCp.CpBH = CkdB.CpBH 
Where CkdB.BH = @P2
Order by CkdB.Num, CkdB.ED
',N'@P1 int,@P2 varchar(10)',{0},'{1}'
", CommonPara.UserInfo.UserID, SqlText(bh));

                // Both start empty, so the header still has values when no bas_jxdw row matches
                // the header's dwid.
                string addr = "";
                string tel = "";
                var dt2 = SQLHelp.Query(string.Format(@" 
select * from bas_jxdw where id={0}
", a["dwid"])).Tables[0];
                if (dt2.Rows.Count > 0)
                {
                    // Stel is preferred. The tel column is used only when Stel converts to a
                    // zero-length string.
                    addr = dt2.Rows[0]["addr"].CString();
                    tel = dt2.Rows[0]["Stel"].CString();
                    if (tel.Length < 1)
                        tel = dt2.Rows[0]["tel"].CString();
                }

                string fdtel = "";
                if (dt1.Rows.Count > 0)
                {
                    // Adding "" picks the string-concatenation overload for the two object values.
                    // The address and phone are joined with no separator, so addr "X" and tel "Y"
                    // give "XY".
                    fdtel = dt1.Rows[0]["addr"] + "" + dt1.Rows[0]["tel"];
                }

                // tel and addr come from bas_jxdw, fdtel comes from bas_fd, and the remaining
                // values come from header row a.
                repData.Fied = new { title = CommonPara.UserInfo.company + "出库单", bh = bh, rq = a["rq"].CDateTime().ToString("yyyy-MM-dd"), wldw = a["wldw"]
                    , kf = a["kf"], tel = tel, addr = addr, waypay = a["waypay"], jsr = a["jsr"], sysemp = a["sysemp"]
                    , fdtel = fdtel, sm = a["sm"]
                };
                repData.PrintPreview = true;
                // Flags ckdT, the table this builder shares with XSTHD and SHD's data source;
                // XSTHD's flag update targets the same table.
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update ckdT set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "XSCKD.grf";

                return;

            });
            return repData;
        }
        #endregion 
        #region 销售退货单
        /// <summary>
        /// Uses XSCKD's header procedure and detail query but skips the bas_jxdw lookup. tel and
        /// addr come from the header row's fdtel and fdaddr columns, the bas_fd text goes into
        /// htel, and the counterparty appears as dwmc instead of wldw.
        /// </summary>
        private static RepData XSTHD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format("exec Q_CkdCx;1 {0},'{1}' ", CommonPara.UserInfo.UserID, SqlText(bh)), a =>
            {
                var dt1 = SQLHelp.Query(string.Format(@" 
select * from bas_fd where id={0}
", a["fdid"])).Tables[0];
                repData = new RepData();
                // The text matches XSCKD's detail query, including the Location joins keyed on the
                // user id.
                repData.Sql = string.Format(@"
exec sp_executesql N'Declare @KfID int
Select @KfID = @P1

Select CkdB.CpBH, CpBm.Mc, CkdD.Ph, CpBm.JlDw
     , Cast(Sign(CkdB.Nd) * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nd)) as int) as Nd
     , Cast(Sign(CkdB.Nc) * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nc)) as int) as Nc
     , CkdB.DjXs, CkdB.DjXs * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nd)) * Sign(CkdB.Nc) as JeXs
     , CkdB.Fp, CpBm.DlMc, CpBm.LbMc, CpBm.Tm, CpBm.Xl, CpBm.Xh, CpBm.Gg, CkdB.DayBx
     , isnull(KfCp.Location, KfLb.Location) as Location
From CkdB Inner Join
     VB_CpBm as CpBm On CkdB.CpBH = CpBm.CpBH Left Outer Join
     CkdD On CkdD.BH = CkdB.BH and CkdD.CpBH = CkdB.CpBH
Left Join Bas_KfLbLocation as KfLb on KfLb.KfID = @KfID and KfLb.LbID = CpBm.LbID
Left Join Bas_KfCpLocation as KfCp on KfCp.KfID = @KfID and KfCp.CpBH = CkdB.CpBH 
Where CkdB.BH = @P2
Order by CkdB.Num, CkdB.ED
',N'@P1 int,@P2 varchar(10)',{0},'{1}'
", CommonPara.UserInfo.UserID, SqlText(bh));


                string fdtel = "";
                if (dt1.Rows.Count > 0)
                {
                    fdtel = dt1.Rows[0]["addr"] + "" + dt1.Rows[0]["tel"];
                }

                repData.Fied = new { title = CommonPara.UserInfo.company + "退货单", bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , dwmc = a["dwmc"]
                    , kf = a["kf"]
                    , tel = a["fdtel"]
                    , addr = a["fdaddr"]
                    , waypay = a["waypay"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , htel = fdtel
                    , sm = a["sm"]
                };
                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update ckdT set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "XSTHD.grf";
                
                return;

            });
            return repData;
        }
        #endregion
        #region 入库单(调拨入库)
        /// <summary>
        /// Header row from Q_RkdCx group 1 and detail lines from VD_RkdB, ordered by Num then ED.
        /// Besides rq, the header's Rqm column is also converted to a yyyy-MM-dd date as rqm.
        /// </summary>
        private static RepData DiaoHRKD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format("exec Q_RkdCx;1 {0},'{1}'", CommonPara.UserInfo.UserID, SqlText(bh)), a =>
            {
                repData = new RepData();
                repData.Sql = string.Format(@"
exec sp_executesql N'Select *
From VD_RkdB
Where BH = @P1
Order by Num, ED
',N'@P1 varchar(10)',
'{0}'", SqlText(bh));
                // Rqm is read with a capital R. DataRow column lookup by name is case-insensitive,
                // so it finds the same column as "rqm".
                repData.Fied = new { title = CommonPara.UserInfo.company + "入库单", bh = bh, rq = a["rq"].CDateTime().ToString("yyyy-MM-dd"), dwmc = a["dwmc"], kf = a["kf"], waypay = a["waypay"]
                    , jsr = a["jsr"], sysemp = a["sysemp"], rqm = a["Rqm"].CDateTime().ToString("yyyy-MM-dd"), sm = a["sm"]
                };
                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update rkdt set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "diaoHRKD.grf";
                return;

            });
           
            return repData;
        }
        #endregion 
        #region 进货入库单
        /// <summary>
        /// Same header procedure, detail query and rkdt flag as DiaoHRKD. It adds the header's ddbh
        /// to the header values and uses the JHRKD2.grf template.
        /// </summary>
        private static RepData JHRKD(string bh)
        {

            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format("exec Q_RkdCx;1 {0},'{1}'", CommonPara.UserInfo.UserID, SqlText(bh)), a =>
            {
                repData = new RepData();
                repData.Sql = string.Format(@"
exec sp_executesql N'Select *
From VD_RkdB
Where BH = @P1
Order by Num, ED
',N'@P1 varchar(10)',
'{0}'", SqlText(bh));
                repData.Fied = new { title = CommonPara.UserInfo.company + "入库单", bh = bh, ddbh = a["ddbh"], rq = a["rq"].CDateTime().ToString("yyyy-MM-dd"), dwmc = a["dwmc"], kf = a["kf"], waypay = a["waypay"]
                    , jsr = a["jsr"], sysemp = a["sysemp"], rqm = a["Rqm"].CDateTime().ToString("yyyy-MM-dd"), sm = a["sm"]
                };
                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update rkdt set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "JHRKD2.grf";
                return;

            });

            return repData;
        }
        #endregion
        #region 付款单
        /// <summary>
        /// The header row is read directly from view VD_Fkd by number, in a plain SELECT rather
        /// than through a procedure or sp_executesql.
        /// </summary>
        private static RepData JHFKD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(" select * from VD_Fkd where bh = '{0}' ", SqlText(bh)), a =>
            {
                rd = new RepData();
                // The detail lines belong to the document named in the header's ydbh column, not
                // to the payment itself. That number is escaped and bound as @P1 against VD_RKDB.
                // The column list omits the Nd, Ny and Nk columns of JHDD's query.
                string strSql = string.Format(@"
exec sp_executesql N'Select JhDdB.ED, JhDdB.Num, JhDdB.BH, JhDdB.CpBH, JhDdB.CpMc, JhDdB.JlDw, 
       JhDdB.Bs, JhDdB.Nr, 
       JhDdB.Np, JhDdB.DjRk, JhDdB.DjCp, JhDdB.DjCm,  JhDdB.JeRk, JhDdB.Sm, JhDdB.YdBH, 
          JhDdB.CpLev
From VD_RKDB as JhDdB
Where JhDdB.BH = @P1
Order by JhDdB.Num, JhDdB.ED
',N'@P1 varchar(10)','{0}'", SqlText(a["ydbh"]));
                rd.Sql = strSql;
                // The amounts jefk, jewj and jejs are handed over as raw column objects, with no
                // rounding or formatting applied here.
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + " 付款单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , bankjc = a["BankJc"]
                    , wldw = a["wldw"]
                    , sysemp = a["sysemp"]
                    , jefk = a["jefk"]
                    , jewj = a["jewj"]
                    , jejs = a["jejs"]
                    , sm = a["sm"]
                };

                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
             update fkd set prn=1 where Bh='{0}'
            ", SqlText(bh)));
                    return;
                };
                rd.RepFname = "fkd.grf";
                return;
                

            });
            return rd;
        }

        #endregion
        #region 收款单
        /// <summary>
        /// Counterpart of JHFKD on the VD_Skd view. The header comes by number, and the detail
        /// lines come from CkdB for the document named in ydbh. rq is passed unconverted here,
        /// whereas most builders cut it to yyyy-MM-dd.
        /// </summary>
        private static RepData XSSKD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@" select * from VD_Skd where bh = '{0}' ", SqlText(bh)), a =>
            {
                rd = new RepData();
                // Declares and uses only @P2. The name in the declaration string must match the
                // one in the statement, or sp_executesql fails. There are no Location joins,
                // unlike XSCKD's version of this query.
                string strSql = string.Format(@"
            exec sp_executesql N'
            Select CkdB.CpBH, CpBm.Mc, CkdD.Ph, CpBm.JlDw
            , Cast(Sign(CkdB.Nd) * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nd)) as int) as Nd
            , Cast(Sign(CkdB.Nc) * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nc)) as int) as Nc
            , CkdB.DjXs, CkdB.DjXs * abs(IsNULL(Cast(CkdD.N as int), CkdB.Nd)) * Sign(CkdB.Nc) as JeXs
            , CkdB.Fp, CpBm.DlMc, CpBm.LbMc, CpBm.Tm, CpBm.Xl, CpBm.Xh, CpBm.Gg, CkdB.DayBx
            From CkdB Inner Join
            VB_CpBm as CpBm On CkdB.CpBH = CpBm.CpBH Left Outer Join
            CkdD On CkdD.BH = CkdB.BH and CkdD.CpBH = CkdB.CpBH
            Where CkdB.BH = @P2
            Order by CkdB.Num, CkdB.ED
            ',N' @P2 varchar(10)','{0}'
            ", SqlText(a["ydbh"]));
                rd.Sql = strSql;
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + " 收款单"
                    , bh = bh
                    , rq = a["rq"]
                    , wldw = a["wldw"]
                    , sysemp = a["sysemp"]
                    , jesk = a["jesk"]
                    , jewj = a["jewj"]
                    , jejs = a["jejs"]
                    , bankjc = a["BankJc"]
                    , sm = a["sm"]
                };

                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
                   update skd set prn=1 where Bh='{0}'
            ", SqlText(bh)));
                    return;
                };
                rd.RepFname = "XSSKD.grf";
                return;

            });

            return rd;
        }

        #endregion
        #region 报价单
        /// <summary>
        /// The bas_fd row is looked up by name (mc equal to UserInfo.Store), not by an id stored on
        /// the document. The printed store details therefore follow the logged-in user's store.
        /// </summary>
        private static RepData BJD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format("exec Q_BjdCx;1 {0},'{1}'", CommonPara.UserInfo.UserID, SqlText(bh)), a =>
            {

                var dt1 = SQLHelp.Query(string.Format(@" 
select * from bas_fd where mc='{0}'
", SqlText(CommonPara.UserInfo.Store))).Tables[0];
                rd = new RepData();
                string strSql = string.Format(@"
exec sp_executesql N'Select *
From VD_BjdB
Where BH = @P1
Order by Num, ED
',N'@P1 varchar(10)',
'{0}'", SqlText(bh));
                rd.Sql = strSql;

                // tranaddr receives the store address alone, while htel receives address and phone
                // concatenated with no separator.
                string htel = "";
                string tranaddr = "";
                if (dt1.Rows.Count > 0)
                {
                    tranaddr = dt1.Rows[0]["addr"].CString();
                    htel = dt1.Rows[0]["addr"] + "" + dt1.Rows[0]["tel"];
                }
                // dwtel, wayth and waypay come from the Q_BjdCx header row; tranaddr and htel come
                // from the store lookup.
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "报价单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , dwmc = a["dwmc"]
                    , dwtel = a["dwtel"]
                    , tranaddr = tranaddr
                    , wayth = a["wayth"]
                    , waypay = a["waypay"]
                    , jsr = a["jsr"]
                    , htel = htel
                    , sm = a["sm"]
                };
                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update BjdT set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "BJD.grf";
                return;

            });

            return rd;
        }

        #endregion
        #region 保修单
        private static RepData BXD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Select *
From VD_BxdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                var dt1 = SQLHelp.Query(string.Format(@" 
select * from bas_fd where mc='{0}'
", SqlText(CommonPara.UserInfo.Store))).Tables[0];

                rd = new RepData();
                string strSql = string.Format(@"
exec sp_executesql N'Select *
From VD_BxdV
Where BH = @P1
Order By ED
',N'@P1 varchar(10)',
'{0}'", SqlText(bh));
                rd.Sql = strSql;

                // fdtel stays empty when no bas_fd row has the user's store name.
                string fdtel = "";
                if (dt1.Rows.Count > 0)
                {
                    var tranaddr = dt1.Rows[0]["addr"].CString();
                    fdtel = dt1.Rows[0]["addr"] + "" + dt1.Rows[0]["tel"];
                }
                // note is always an empty string here. The remaining keys mirror the header row,
                // plus the store line in fdtel.
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "保修单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , dwtel = a["dwtel"]
                    , jsr = a["jsr"]
                    , custmc = a["custmc"]
                    , sysemp = a["sysemp"]
                    , note = ""
                    , fdtel = fdtel
                    , sm = a["sm"]
                };

                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  BxdT   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "BXD.grf";
                return;

            });

            return rd;
        }
        #endregion
        #region 明细保修单
        /// <summary>
        /// Shares BXD's header query, store lookup, header values and BxdT flag. It differs in
        /// reading the detail from VD_BxdB with no ORDER BY, which leaves row order to the server,
        /// and in using the BXD_MX.grf template.
        /// </summary>
        private static RepData MXBXD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Select *
From VD_BxdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                var dt1 = SQLHelp.Query(string.Format(@" 
select * from bas_fd where mc='{0}'
", SqlText(CommonPara.UserInfo.Store))).Tables[0];

                rd = new RepData();
                string strSql = string.Format(@"
exec sp_executesql N'Select *
From VD_BxdB
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh));
                rd.Sql = strSql;

                string fdtel = "";
                if (dt1.Rows.Count > 0)
                {
                    var tranaddr = dt1.Rows[0]["addr"].CString();
                    fdtel = dt1.Rows[0]["addr"] + "" + dt1.Rows[0]["tel"];
                }
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "保修单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , dwtel = a["dwtel"]
                    , jsr = a["jsr"]
                    , custmc = a["custmc"]
                    , sysemp = a["sysemp"]
                    , note = ""
                    , fdtel = fdtel
                    , sm = a["sm"]
                };

                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  BxdT   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "BXD_MX.grf";
                return;

            });

            return rd;
        }
        #endregion
        #region  保修还出单
        private static RepData BXHCD(string bh)
        {
            RepData rd = null;
            // The header joins per-document totals from BbdB. SUM skips nulls, but JeLr treats a
            // null DjCb as 0. For example, lines (Nc 2, DjXs 100, DjCb 60) and (Nc 1, DjXs 50,
            // DjCb null) give JeCb 120, JeXs 250 and JeLr 2·40 + 1·50 = 130. @BH is copied from
            // @P1 so the subquery and the outer WHERE use the same value.
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Declare @BH varchar(20)
Select @BH = @P1

Select BbdT.*, BbdB.JeXs, BbdB.JeCb, BbdB.JeLr
From VD_BbdT as BbdT
Left Outer Join (Select BH, Sum(DjCb * Nc) as JeCb, Sum(DjXs * Nc) as JeXs, Sum(Nc * (DjXs - IsNULL(DjCb, 0))) as JeLr
                 From BbdB
                 Where BH = @BH
                 Group By BH) as BbdB on BbdT.BH = BbdB.BH
Where BbdT.BH = @BH
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                var dt1 = SQLHelp.Query(string.Format(@" 
select * from bas_fd where mc='{0}'
", SqlText(CommonPara.UserInfo.Store))).Tables[0];

                rd = new RepData();
                // Each BbdV line is joined back to its BxdV source on YdBH, CpBH and Ph, and then
                // to BxdT, to bring in RqB, RqXs, RqKd and RqRk. The per-line JeCb and JeLr use no
                // IsNULL, so a line with null DjCb prints null for both, unlike the header totals.
                string strSql = string.Format(@"
exec sp_executesql N'SELECT BbdV.Num, BbdV.ED, BbdV.YdBH, BbdV.BH, BbdV.CpBH,
      Bas_CpBm.Mc AS CpMc, Bas_CpBm.JlDw, BbdV.Ph, BbdV.CpBH2, 
      CpBm2.Mc AS CpMc2, BbdV.Ph2, BbdV.Nc, BbdV.DjCb, BbdV.DjXs, 
      BbdV.Nc * BbdV.DjCb as JeCb, BbdV.Nc * BbdV.DjXs as JeXs, 
      (BbdV.Nc * BbdV.DjXs - BbdV.Nc * BbdV.DjCb) as JeLr, BbdV.Sm, 
      BxdV.RqB, BxdV.RqXs, BxdT.Rq as RqKd, BxdT.RqE as RqRk 
FROM BbdV INNER JOIN Bas_CpBm ON BbdV.CpBH = Bas_CpBm.CpBH 
LEFT OUTER JOIN Bas_CpBm CpBm2 ON BbdV.CpBH2 = CpBm2.CpBH
Left Outer Join BxdV on BxdV.BH = BbdV.YdBH and BxdV.CpBH = BbdV.CpBH and BxdV.Ph = BbdV.Ph 
Left Outer Join BxdT on BxdV.BH = BxdT.BH 
Where BbdV.BH = @P1
Order By BbdV.ED
',N'@P1 varchar(10)','{0}'
", SqlText(bh));
                rd.Sql = strSql;

                string htel = "";
                string tranaddr = "";
                if (dt1.Rows.Count > 0)
                {
                    tranaddr = dt1.Rows[0]["addr"].CString();
                    htel = dt1.Rows[0]["addr"] + "" + dt1.Rows[0]["tel"];
                }
                // trantel and tranaddr here come from the header row a; the store lookup only
                // feeds htel.
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "保修还出单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , trantel = a["trantel"]
                    , tranaddr = a["tranaddr"]
                    , custmc = a["custmc"]
                    , sysemp = a["sysemp"]
                    , custtel = a["custtel"]
                    , note = ""
                    , htel = htel
                    , sm = a["sm"]
                };
                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  BbdT   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "BXHCD.grf";
                return;

            });

            return rd;
        }
        #endregion
        #region 调拨单
        /// <summary>
        /// Header from VD_DbdT and detail from VD_DbdB, ordered by Num then ED. The header values
        /// carry no date, only dcdw, drdw, jsr, sysemp and sm.
        /// </summary>
        private static RepData DBD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Select *
From VD_DbdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                rd = new RepData();
                string strSql = string.Format(@"
exec sp_executesql N'Select *
From VD_DbdB
Where BH = @P1
Order By Num, ED
',N'@P1 varchar(10)','{0}'
", SqlText(bh));
                rd.Sql = strSql;
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "调拨单"
                    , bh = bh
                    , dcdw = a["dcdw"]
                    , drdw = a["drdw"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]
                };
                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  DbdT   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "DBD.grf";
                return;

            });

            return rd;
        }

        #endregion
        #region 调拨单2
        private static RepData DBD2(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Select *
From VD_DbdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                rd = new RepData();
                // Each DbdD row for a product becomes its own line, with N signed like DbdB.Nd.
                // Without DbdD rows the line uses DbdB.Nd itself. For example, DbdB.Nd 4 with two
                // DbdD rows of N 1 prints two lines of Nd 1, and at DjCb 30 each line shows JeCb
                // 30. Prices are taken from Bas_CpBm directly rather than the VB_CpBm view used
                // for outbound documents.
                string strSql = string.Format(@"
exec sp_executesql N'Select DbdB.CpBH, CpBm.Mc, DbdD.Ph, CpBm.JlDw
     , Cast(Sign(DbdB.Nd) * abs(IsNULL(DbdD.N, DbdB.Nd)) as int) as Nd
     , DbdB.DjCb, DbdB.DjCb * abs(IsNULL(DbdD.N, DbdB.Nd)) * Sign(DbdB.Nd) as JeCb 
     , DbdB.DjXs, DbdB.DjXs * abs(IsNULL(DbdD.N, DbdB.Nd)) * Sign(DbdB.Nd) as JeXs
From DbdB Inner Join
     Bas_CpBm as CpBm On DbdB.CpBH = CpBm.CpBH Left Outer Join
     DbdD On DbdD.BH = DbdB.BH and DbdD.CpBH = DbdB.CpBH
Where DbdB.BH = @P1
Order By DbdB.Num, DbdB.ED 
',N'@P1 varchar(10)','{0}'
", SqlText(bh));
                rd.Sql = strSql;
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "调拨单"
                    , bh = bh
                    , dcdw = a["dcdw"]
                    , drdw = a["drdw"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]
                };
                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  DbdT   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "DBD2.grf";
                return;

            });

            return rd;
        }
        #endregion
        #region 调价单
        /// <summary>
        /// Header and detail come from VD_TjdT and VD_TjdB. The header values carry dept but no
        /// date. The detail has no ORDER BY, and the template file is DJD.grf.
        /// </summary>
        private static RepData TJD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@"
 exec sp_executesql N'Select *
From VD_TjdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                rd = new RepData();
                string strSql = string.Format(@"
 exec sp_executesql N'Select *
From VD_TjdB
Where BH = @P1
',N'@P1 varchar(10)','{0}' 
", SqlText(bh));
                rd.Sql = strSql;
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "调价单"
                    , bh = bh
                    , dept = a["dept"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]
                };
                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  TjdT   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "DJD.grf";
                return;

            });

            return rd;
        }

        #endregion
        #region 费用单
        /// <summary>
        /// Header-only print: Sql is never assigned, so everything shown comes from the header
        /// values. jefy and jefk go through CString(2), while the other values stay raw column
        /// objects.
        /// </summary>
        private static RepData FYD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Select *
from VD_Fyd
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                repData = new RepData();
                repData.Fied = new
                {
                    title = CommonPara.UserInfo.company + "费用单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , lx = a["lx"]
                    , cwdw = a["cwdw"]
                    , ydbh = a["ydbh"]
                    , kmmc = a["kmmc"]
                    , jefy = a["jefy"].CString(2)
                    , jefk = a["jefk"].CString(2)
                    , dept = a["dept"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]
                };

                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  Fyd   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "FYD.grf";
                return;

            });
            return repData;
        }
        #endregion
        #region 收入单
        /// <summary>
        /// Builds the same header keys as FYD, including jefy and jefk, but reads from VD_Srd and
        /// flags Srd. No detail query is set.
        /// </summary>
        private static RepData SRD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Select *
from VD_Srd
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                repData = new RepData();
                repData.Fied = new
                {
                    title = CommonPara.UserInfo.company + "收入单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , lx = a["lx"]
                    , cwdw = a["cwdw"]
                    , ydbh = a["ydbh"]
                    , kmmc = a["kmmc"]
                    , jefy = a["jefy"].CString(2)
                    , jefk = a["jefk"].CString(2)
                    , dept = a["dept"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]
                };
                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  Srd   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "SRD.grf";
                return;
            });
            return repData;
        }
        #endregion
        #region 还回单
        private static RepData HHD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Select *
from VD_JbdT
where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                repData = new RepData();
                // {1} sits inside the N'...' statement text between doubled quotes, so the value
                // needs two escaping passes. For example, a'b becomes a''b, then a''''b in the
                // format output. The N'' literal turns that back into a''b, and the inner ''...''
                // literal yields a'b. Each Jcdb row of that document whose cpbh matches adds its
                // own output row.
                string sqlstring = string.Format(@"
exec sp_executesql N'Select VD_JbdB.*,a.djxs
From VD_JbdB left join  (select * from Jcdb where bh = ''{1}'' ) a  on a.cpbh = VD_JbdB.cpbh
Where VD_JbdB.BH = @P1
Order by VD_JbdB.Num, VD_JbdB.ED
',N'@P1 varchar(10)','{0}'
", SqlText(bh), SqlText(SqlText(a["ydbh"])));
                repData.Sql = sqlstring;

                // ydbh is printed as the raw header value, while the query above used its escaped
                // form.
                repData.Fied = new
                {
                    title = CommonPara.UserInfo.company + "还回单"
                    , bh = bh
                    , ydbh = a["ydbh"]
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , kf = a["kf"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]
                };
                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  JbdT   set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "HHD.grf";
                return;
            });
            return repData;
        }
        #endregion
        #region 借入单
        /// <summary>
        /// Header from VD_JrdT and detail from VD_JrdB, with no ORDER BY. The header values carry
        /// only date, counterparty, jsr, sysemp and sm.
        /// </summary>
        private static RepData JRD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format(@"
 exec sp_executesql N'Select *
From VD_JrdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'

", SqlText(bh)), a =>
            {
                repData = new RepData();
                string sqlstring = string.Format(@"

exec sp_executesql N'Select *
From VD_JrdB
Where BH = @P1

',N'@P1 varchar(10)','{0}'
", SqlText(bh));
                repData.Sql = sqlstring;

                repData.Fied = new
                {
                    title = CommonPara.UserInfo.company + "借入单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]
                };
                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update JrdT set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "JRD.grf";
                return;
            });
            return repData;
        }

        #endregion
        #region 借入还出单
        /// <summary>
        /// Same shape as JRD over the VD_JfdT and VD_JfdB views, with the title suffix "还出单" and
        /// the flag on JfdT.
        /// </summary>
        private static RepData JRHCD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format(@"
 exec sp_executesql N'Select *
From VD_JfdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'

", SqlText(bh)), a =>
            {


                repData = new RepData();
                string sqlstring = string.Format(@"

exec sp_executesql N'Select *
From VD_JfdB
Where BH = @P1

',N'@P1 varchar(10)','{0}'
", SqlText(bh));
                repData.Sql = sqlstring;

                repData.Fied = new
                {
                    title = CommonPara.UserInfo.company + "还出单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]
                };
                repData.PrintPreview = true;
                repData.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update JfdT set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                repData.RepFname = "JRHCD.grf";
                return;

            });
            return repData;
        }
        #endregion
        #region 借用借出单
        /// <summary>
        /// Header from VD_JcdT and detail from VD_JcdB. The bas_fd lookup by a["fdid"] runs after
        /// Sql is set, and this order has no effect because Sql is only text at this point.
        /// </summary>
        private static RepData JYJCD(string bh)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format(@"
 exec sp_executesql N'Select *
From VD_JcdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'

", SqlText(bh)), a =>
        {
            repData = new RepData();
            string sqlstring = string.Format(@"

exec sp_executesql N'Select *
From VD_JcdB
Where BH = @P1

',N'@P1 varchar(10)','{0}'
", SqlText(bh));
            repData.Sql = sqlstring;

            var dt1 = SQLHelp.Query(string.Format(@" 
select * from bas_fd where id={0}
", a["fdid"])).Tables[0];

            // Empty when no bas_fd row matches; otherwise address and phone are joined with no
            // separator.
            string fdtel = "";
            if (dt1.Rows.Count > 0)
            {
                fdtel = dt1.Rows[0]["addr"] + "" + dt1.Rows[0]["tel"];
            }

            repData.Fied = new
            {
                title = CommonPara.UserInfo.company + "借出单"
                , bh = bh
                , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                , wldw = a["wldw"]
                , kf = a["kf"]
                , jsr = a["jsr"]
                , sysemp = a["sysemp"]
                , fdtel = fdtel
                , sm = a["sm"]
            };
            repData.PrintPreview = true;
            repData.EndExec = () =>
            {
                SQLHelp.Query(string.Format(@"
update JcdT set prn=1 where bh='{0}'
", SqlText(bh)));
                return;
            };
            repData.RepFname = "JYJCD.grf";
            return;
        });
            return repData;
        }
        #endregion
        #region 商品返修单
        /// <summary>
        /// The header comes from VD_FxdT and the detail from VD_FxdV ordered by ED. The bas_jxdw
        /// row for a["dwid"] supplies fax, contact and phone.
        /// </summary>
        private static RepData SPFXD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@"
 exec sp_executesql N'Select *
From VD_FxdT
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                rd = new RepData();
                string strSql = string.Format(@"
exec sp_executesql N'Select *
From VD_FxdV
Where BH = @P1
Order By ED
',N'@P1 varchar(10)','{0}'
", SqlText(bh));
                rd.Sql = strSql;

                // a["dwid"] is bound as an int argument placed outside the statement text. Only
                // fax, lxr and tel of the many selected columns are used below.
                var dt1 = SQLHelp.Query(string.Format(@"
exec sp_executesql N'SELECT Bas_JxDw.TP, Bas_JxDw.ID, Bas_JxDw.Jc, Bas_JxDw.BH, 
      Bas_JxDw.Wl, Bas_JxDw.Lx, Bas_JxDw.Dm, Bas_JxDw.CityID, 
      Bas_City.Mc AS CityMc, Bas_Prov.Mc AS ProvMc, Bas_JxDw.Hy, 
      Bas_JxDw.Dq, Bas_JxDw.Mc, Bas_JxDw.Yb, Bas_JxDw.Addr, Bas_JxDw.KpAddr, 
      Bas_JxDw.Email, Bas_JxDw.Stel, Bas_JxDw.Tel, Bas_JxDw.Fax, Bas_JxDw.Lxr, 
      Bas_JxDw.Khh, Bas_JxDw.Zh, Bas_JxDw.Tax, 
      Bas_JxDw.ArtPerson, Bas_JxDw.Ysk, Bas_JxDw.Yfk, 
      Bas_JxDw.YeSk, Bas_JxDw.YeFk, Bas_JxDw.JeRk, 
      Bas_JxDw.JeXs, Bas_JxDw.JeSk, Bas_JxDw.JeFk, Bas_JxDw.JeFy, 
      Bas_JxDw.JeSr, Bas_JxDw.JeCn, Bas_JxDw.RqS, Bas_JxDw.RqE, 
      Bas_JxDw.Qe, Bas_JxDw.Qday, Bas_JxDw.QcYs, Bas_JxDw.QcYf, 
      Bas_JxDw.Grade, Bas_JxDw.Jsr, Bas_JxDw.Fzr, Bas_JxDw.Private, 
      Bas_JxDw.FlagJx, Bas_JxDw.FlagAL, Bas_JxDw.Sm, Bas_JxDw.TF,
      Bas_JxDw.JhQe, Bas_JxDw.JhQday,Bas_JxDw.TranWay, Bas_JxDw.ForwarderID, Bas_JxDw.IsAgencyFund
FROM Bas_JxDw LEFT OUTER JOIN
      Bas_City ON Bas_JxDw.CityID = Bas_City.ID LEFT OUTER JOIN
      Bas_Prov ON Bas_City.ProvID = Bas_Prov.ID
Where Bas_JxDw.ID = @P1
',N'@P1 int',{0}
", a["dwid"])).Tables[0];
                // Two header shapes are possible. When the counterparty row exists, fax, lxr and
                // tel are added; otherwise the header carries only title, bh, wldw and sm, so
                // those three keys are absent rather than empty.
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    rd.Fied = new
                    {
                       title = CommonPara.UserInfo.company + "商品返修单"
                       , bh = bh
                       , wldw = a["wldw"]
                       , fax = dt1.Rows[0]["fax"]
                       , lxr = dt1.Rows[0]["lxr"]
                       , tel = dt1.Rows[0]["tel"]
                       , sm = a["sm"]
                    };
                }
                else
                {
                    rd.Fied = new
                    {
                       title = CommonPara.UserInfo.company + "商品返修单"
                       , bh = bh
                       , wldw = a["wldw"]
                       , sm = a["sm"]
                    };
                }
                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update  FxdT  set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "SPFXD.grf";
                return;

            });

            return rd;
        }

        #endregion
        #region 维修服务单
        /// <summary>
        /// Header-only print with no detail Sql: all values come from the single VD_Fwd row. Dates
        /// go through CDateTime and yyyy-MM-dd, nf through CInt, the two flags through CBool, and
        /// the five amounts through CDecimal. The remaining values stay raw.
        /// </summary>
        private static RepData WXFWD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@"
 exec sp_executesql N'Select *
From VD_Fwd
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)),
 a =>
            {
                rd = new RepData();

                // wldw is supplied under two keys, wldw and dwmc, with the same value.
                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "维修服务单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , wldw = a["wldw"]
                    , dwmc = a["wldw"]
                    , wlgr = a["wlgr"]
                    , tel = a["tel"]
                    , addrdw = a["addrdw"]
                    , custmc = a["custmc"]
                    , addrfw = a["addrfw"]
                    , grtel = a["grtel"]
                    , cpbh = a["cpbh"]
                    , cpmc = a["cpmc"]
                    , ph = a["ph"]
                    , rqb = a["rqb"].CDateTime().ToString("yyyy-MM-dd")
                    , lx = a["lx"]
                    , rq0 = a["rq0"].CDateTime().ToString("yyyy-MM-dd")
                    , rq1 = a["rq1"].CDateTime().ToString("yyyy-MM-dd")
                    , nf = a["nf"].CInt()
                    , rqs0 = a["rqs0"].CDateTime().ToString("yyyy-MM-dd")
                    , rqs = a["rqs"].CDateTime().ToString("yyyy-MM-dd")
                    , describ = a["describ"]
                    , measure = a["Measure"]
                    , result = a["Result"]
                    , flagself = a["FlagSelf"].CBool()
                    , flagsolve = a["FlagSolve"].CBool()
                    , jeyj = a["jeyj"].CDecimal()
                    , jewx = a["jewx"].CDecimal()
                    , jerj = a["jerj"].CDecimal()
                    , jejt = a["jejt"].CDecimal()
                    , jeall = a["jeall"].CDecimal()
                    , sm = a["sm"]

                };
                rd.PrintPreview = true;
                rd.EndExec = () =>
                {
                    SQLHelp.Query(string.Format(@"
update fwdt set prn=1 where bh='{0}'
", SqlText(bh)));
                    return;
                };
                rd.RepFname = "wxfwd.grf";
                return;

            });

            return rd;
        }
        #endregion
        #region 转账单
        /// <summary>
        /// Header-only print read from VD_Vire. No EndExec is assigned here, so nothing in this
        /// builder sets a prn flag.
        /// </summary>
        private static RepData ZZD(string bh)
        {
            RepData rd = null;
            SQLHelp.QueryExecRow(string.Format(@"
 exec sp_executesql N'Select *
From VD_Vire
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                rd = new RepData();

                rd.Fied = new
                {
                    title = CommonPara.UserInfo.company + "转账单"
                    , bh = bh
                    , rq = a["rq"].CDateTime().ToString("yyyy-MM-dd")
                    , lx = a["lx"]
                    , sourcejc = a["sourcejc"]
                    , sourcemc = a["sourcemc"]
                    , destjc = a["destjc"]
                    , destmc = a["destmc"]
                    , je = a["je"]
                    , jsr = a["jsr"]
                    , sysemp = a["sysemp"]
                    , sm = a["sm"]

                };
                rd.PrintPreview = true;
                rd.RepFname = "ZZD.grf";
                return;

            });

            return rd;
        }
        #endregion
        /// <summary>
        /// Template for the builders that follow. These builders do no database access themselves:
        /// the caller's SQL is stored verbatim in Sql, the title gets the company prefix, name
        /// carries the current user's name, and a new RepData is always returned, never null.
        /// </summary>
        public static RepData ZDKC(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "总店库存", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "ZDKC.grf";
            return repData;
        }
        /// <summary>
        /// Caller SQL verbatim. The template is NBSRDCX.grf and the title suffix is "收入单".
        /// </summary>
        public static RepData NBSRDCX(string sqlstring)
        { 
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "收入单", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "NBSRDCX.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern as ZDKC, with the MRZCCX.grf template.
        /// </summary>
        public static RepData MRZCCX(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "资产查询", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "MRZCCX.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the MRWLQR.grf template.
        /// </summary>
        public static RepData MRWLQR(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "往来（应收应付）确认", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "MRWLQR.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the KHXYPD.grf template.
        /// </summary>
        public static RepData KHXYPD(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "客户信用评定", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "KHXYPD.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the KHXX.grf template.
        /// </summary>
        public static RepData KHXX(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "客户信息", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "KHXX.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the KCSP.grf template.
        /// </summary>
        public static RepData KCSP(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "库存商品", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "KCSP.grf";
            return repData;
        }
        /// <summary>
        /// Builds its own SQL. VD_Fkd rows with lx '订货付款' are summed per (ydbh, rq) into 已付金额 and
        /// joined to RkdT by number, and 未付金额 = jerk - paid. For example, jerk 1000 and payments of
        /// 400 give 600. Payments on two different dates produce two rows for one ydbh. The BETWEEN
        /// filter includes both ends, and without a matching RkdT row, 总金额 and 未付金额 come out null.
        /// </summary>
        public static RepData JHFKD_Data(DateTime rqc, DateTime rqd)
        {
            RepData repData = new RepData();
            // The two dates enter the text through string.Format, so their form follows the
            // current culture's default DateTime format, and the server must be able to parse that
            // form.
            string sqlstring = string.Format(@" 
 select 
fkd.ydbh as 进货单号,
fkd.rq as 进货日期,
RkdT.jerk as 总金额,
fkd.已付金额,
RkdT.jerk-fkd.已付金额 as 未付金额
from 
 (select ydbh,rq,sum(jefk) as 已付金额  from VD_Fkd where  lx='订货付款' group by ydbh,rq) as fkd left join RkdT on RkdT.bh=fkd.ydbh
 where fkd.rq between '{0}' and '{1}'

",rqc.CDateTime(),rqd.CDateTime());
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "进货付款单", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "JHFKD.grf";
            return repData;
        }
        /// <summary>
        /// The date range only feeds the printed header, as rqc and rqd in yyyy-MM-dd. The caller's
        /// sqlstring must already apply the same range itself.
        /// </summary>
        public static RepData BMJYFX(DateTime rqc, DateTime rqd, string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { name = CommonPara.UserInfo.Name, title = CommonPara.UserInfo.company + "部门经营分析", rqc = rqc.CDateTime().ToString("yyyy-MM-dd"), rqd = rqd.CDateTime().ToString("yyyy-MM-dd") };
            repData.PrintPreview = true;
            repData.RepFname = "BMJYFX.grf";
            return repData;
        }
        /// <summary>
        /// Same as BMJYFX apart from the title and the CKDXSRB.grf template.
        /// </summary>
        public static RepData CKDXSRB(DateTime rqc, DateTime rqd, string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { name = CommonPara.UserInfo.Name, title = CommonPara.UserInfo.company + "出库单销售日报", rqc = rqc.CDateTime().ToString("yyyy-MM-dd"), rqd = rqd.CDateTime().ToString("yyyy-MM-dd") };
            repData.PrintPreview = true;
            repData.RepFname = "CKDXSRB.grf";
            return repData;
        }
        /// <summary>
        /// Formats the DateTime values directly, without the CDateTime step used by BMJYFX and
        /// CKDXSRB.
        /// </summary>
        public static RepData RKSPXLHCX(DateTime rqc, DateTime rqd, string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { name = CommonPara.UserInfo.Name, title = CommonPara.UserInfo.company + "入库商品序列号查询", rqc = rqc.ToString("yyyy-MM-dd"), rqd = rqd.ToString("yyyy-MM-dd") };
            repData.PrintPreview = true;
            repData.RepFname = "RKSPXLHCX.grf";
            return repData;
        }
        /// <summary>
        /// Carries store and a fixed "元" unit instead of the user name, plus the date range. The
        /// SQL comes from the caller.
        /// </summary>
        public static RepData SYB(DateTime rqc, DateTime rqd, string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "损益表", store = CommonPara.UserInfo.Store, unit = "元", rqc = rqc.ToString("yyyy-MM-dd"), rqd = rqd.ToString("yyyy-MM-dd") };
            repData.PrintPreview = true;
            repData.RepFname = "SYB.grf";
            return repData;
        }
        /// <summary>
        /// Like SYB, but also includes the user name under name.
        /// </summary>
        public static RepData ZCFZB(DateTime rqc, DateTime rqd, string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "资产负债表", name = CommonPara.UserInfo.Name, store = CommonPara.UserInfo.Store, unit = "元", rqc = rqc.ToString("yyyy-MM-dd"), rqd = rqd.ToString("yyyy-MM-dd") };
            repData.PrintPreview = true;
            repData.RepFname = "ZCFZB.grf";
            return repData;
        }
        /// <summary>
        /// Header from VD_CkdT with forwarder columns from Bas_Forwarder, customer details from the
        /// Bas_WlGr row whose ID is a["custid"], and lines from CkdB and CkdD. With shd true the
        /// SHD.grf template is used and contact fields come from Bas_WlGr. With shd false the
        /// JDDYXLH.grf template is used and the number goes under djbh. No EndExec is set in either
        /// case.
        /// </summary>
        public static RepData SHD(string bh, bool shd = true)
        {
            RepData repData = null;
            SQLHelp.QueryExecRow(string.Format(@"
exec sp_executesql N'Select ED, YdBH, BH, DwID, CustID, Bm, Kf, WayPay, WayTh, JeXs, Nsum, Fp, Rq, RqP, Sm,
       Jsr, WlDw, DwMc, DwTel, ProvMc, CityMc, CustMc, Htel, Otel, Stel, TranLxr,
       TranTel, TranAddr, TranWay, TranShr, TranRq, TranSm, 
       IsAgencyFund, ForwarderID, PsdBH, IsPsEnd, Ck, TranCardNum, TranCardHolder, 
       F.Mc as ForwarderMc, F.Qe as ForwarderQe, F.Qday as ForwarderQday,
       TranPackages, IsWePay, JeFreight, F.Tel as ForwarderTel, F.Contact as ForwarderContact, F.Addr as ForwarderAddr, IsPsSMS, PrnTran
From VD_CkdT
Left Outer Join Bas_Forwarder as F on VD_CkdT.ForwarderID = F.ID
Where BH = @P1
',N'@P1 varchar(10)','{0}'
", SqlText(bh)), a =>
            {
                // custid goes through CInt before formatting, so it enters the statement as an
                // integer argument.
                var dt1 = SQLHelp.Query(string.Format(@"
            exec sp_executesql N'Select *
From Bas_WlGr
Where ID = @P1
',N'@P1 int',{0}
", a["custid"].CInt())).Tables[0];

                repData = new RepData();
                // N is CkdD.N when a CkdD row exists, otherwise CkdB.Nc, multiplied by
                // Sign(CkdB.Nc). For example, Nc 2 with one CkdD row of N 1 prints 1, and Nc 2
                // with no CkdD row prints 2. There is no ORDER BY, so line order is left to the
                // server.
                repData.Sql = string.Format(@"
exec sp_executesql N'Select CkdB.CpBH, CpBm.Mc, CkdD.Ph, CpBm.JlDw ,CkdB.sm
     , Cast(Sign(CkdB.Nc) * IsNULL(CkdD.N, CkdB.Nc) as int) as N
From CkdB Inner Join
     Bas_CpBm as CpBm On CkdB.CpBH = CpBm.CpBH Left Outer Join
     CkdD On CkdD.BH = CkdB.BH and CkdD.CpBH = CkdB.CpBH
Where CkdB.BH = @P1

',N'@P1 varchar(10)','{0}'
", SqlText(bh));
                if (shd)
                {
                    // jsr, htel, addr, otel, tranrq and stel come from Bas_WlGr. When no row
                    // matches, those keys are left out of the header rather than set empty.
                    if (dt1.Rows.Count > 0)
                    {
                        repData.Fied = new { title = CommonPara.UserInfo.company + "销售出库单", bh = bh, jsr = dt1.Rows[0]["jsr"], custmc = a["custmc"], wldw = a["wldw"], htel = dt1.Rows[0]["htel"], addr = dt1.Rows[0]["addr"], otel = dt1.Rows[0]["otel"], tranrq = dt1.Rows[0]["tranrq"], stel = dt1.Rows[0]["stel"], sm = a["sm"] };
                    }
                    else
                    {
                        repData.Fied = new { title = CommonPara.UserInfo.company + "销售出库单", bh = bh, custmc = a["custmc"], wldw = a["wldw"], sm = a["sm"] };
                    }
                    repData.PrintPreview = true;
                    repData.RepFname = "SHD.grf";
                    return;
                } 
                // Reached only when shd is false. The number is exposed as djbh, not bh, and only
                // wldw and sm come with it.
                repData.Fied = new { title = CommonPara.UserInfo.company + "销售出库单", djbh = bh, wldw = a["wldw"], sm = a["sm"] };
                repData.PrintPreview = true;
                repData.RepFname = "JDDYXLH.grf";
                return;
            });
            return repData;
        }
        /// <summary>
        /// Same verbatim-SQL pattern, with the CQKCCBJZ.grf template.
        /// </summary>
        public static RepData CQKCCBJZ(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "期初库存成本建账", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "CQKCCBJZ.grf";
            return repData;
        }
        /// <summary>
        /// The title suffix is "服务单", but the template file is FWDWC.grf.
        /// </summary>
        public static RepData FWD(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "服务单", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "FWDWC.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the FWLTJKH.grf template.
        /// </summary>
        public static RepData FWLTJKH(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "服务量统计考核", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "FWLTJKH.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the NBFYDCX.grf template.
        /// </summary>
        public static RepData NBFYDCX(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "费用单查询", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "NBFYDCX.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the GRJBXX.grf template.
        /// </summary>
        public static RepData GRJBXX(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "个人基本信息", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "GRJBXX.grf";
            return repData;
        }
        /// <summary>
        /// The template is SPBJD2.grf, not SPBJD.grf.
        /// </summary>
        public static RepData SPBJD(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "商品报价单", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "SPBJD2.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the SPKCXLHGL.grf template.
        /// </summary>
        public static RepData SPKCXLHGL(string sqlstring)
        { 
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "商品库存系列号", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "SPKCXLHGL.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the WLCXJZ.grf template.
        /// </summary>
        public static RepData WLCXJZ(string sqlstring)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "往来重新建账", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "WLCXJZ.grf";
            return repData;
        }
        /// <summary>
        /// Same pattern, with the XSSPTJFX.grf template.
        /// </summary>
        public static RepData XSSPTJFX(string sqlstring)
        { 
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "滞销商品统计分析", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "XSSPTJFX.grf";
            return repData;
        }
        /// <summary>
        /// jsr is inserted into the title between full-width parentheses. Any text passed in,
        /// including an empty string, appears there as is.
        /// </summary>
        public static RepData YFBMDKEMX(string sqlstring, string jsr)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + "应付职员（" + jsr + "）的款额明细", name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = "YFBMDKEMX.grf";
            return repData;
        }
        /// <summary>
        /// Both the title suffix (gsmc) and the template name (grfmc) come from the caller, so one
        /// method serves many reports. A null grfmc leaves RepFname null.
        /// </summary>
        public static RepData ZNFX(string sqlstring, string gsmc, string grfmc)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + gsmc, name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = grfmc;
            return repData;
        }
        /// <summary>
        /// Body identical to ZNFX. Which of the two a caller uses makes no difference to the
        /// RepData produced.
        /// </summary>
        public static RepData YSYF(string sqlstring, string gsmc, string grfmc)
        {
            RepData repData = new RepData();
            repData.Sql = sqlstring;
            repData.Fied = new { title = CommonPara.UserInfo.company + gsmc, name = CommonPara.UserInfo.Name };
            repData.PrintPreview = true;
            repData.RepFname = grfmc;
            return repData;
        }
    }
}
