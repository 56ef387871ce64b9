-- CRM database (SQL Server T-SQL). The SQL Server stand-in (stubs/SqlServer) loads this same file.
-- Objects are added as the program's screens need them; seed rows at the end of each part.

CREATE TABLE Bas_Dept (
  ID int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(10),
  Mc varchar(30) NOT NULL,
  TF bit NOT NULL DEFAULT 1
)
GO
-- Employees and users; the bit columns after QxMobile are the function rights (Common.AdpaterQX).
CREATE TABLE Bas_Emp (
  ID int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(10),
  Dm varchar(8),
  Mc varchar(10) NOT NULL,
  Pwd varchar(32),
  DepID int,
  TF bit NOT NULL DEFAULT 1,
  Worker bit NOT NULL DEFAULT 1,
  CxCpJh bit NOT NULL DEFAULT 0,
  QxMobile varchar(20),
  Sup bit NOT NULL DEFAULT 0,
  Org bit NOT NULL DEFAULT 0,
  Sys bit NOT NULL DEFAULT 0,
  PrnDes bit NOT NULL DEFAULT 0,
  Qc bit NOT NULL DEFAULT 0,
  CpDl bit NOT NULL DEFAULT 0,
  CpLb bit NOT NULL DEFAULT 0,
  CpBm bit NOT NULL DEFAULT 0,
  CwKm bit NOT NULL DEFAULT 0,
  SpWh bit NOT NULL DEFAULT 0,
  JhDw bit NOT NULL DEFAULT 0,
  XsDw bit NOT NULL DEFAULT 0,
  WlGr bit NOT NULL DEFAULT 0,
  WlWh bit NOT NULL DEFAULT 0,
  SF bit NOT NULL DEFAULT 0,
  NbSr bit NOT NULL DEFAULT 0,
  NbFy bit NOT NULL DEFAULT 0,
  Cn bit NOT NULL DEFAULT 0,
  Js bit NOT NULL DEFAULT 0,
  Cw bit NOT NULL DEFAULT 0,
  QxCwReport bit NOT NULL DEFAULT 0,
  FymKd bit NOT NULL DEFAULT 0,
  JhFp bit NOT NULL DEFAULT 0,
  XsFp bit NOT NULL DEFAULT 0,
  XsQeFp bit NOT NULL DEFAULT 0,
  Msg bit NOT NULL DEFAULT 0,
  Db bit NOT NULL DEFAULT 0,
  SwAcc bit NOT NULL DEFAULT 0,
  YwPs bit NOT NULL DEFAULT 0,
  YwCm bit NOT NULL DEFAULT 0,
  ChkFkd bit NOT NULL DEFAULT 0,
  ChkFyd bit NOT NULL DEFAULT 0,
  Fx bit NOT NULL DEFAULT 0,
  FxKf bit NOT NULL DEFAULT 0,
  Fw bit NOT NULL DEFAULT 0,
  FwEnd bit NOT NULL DEFAULT 0,
  FwAp bit NOT NULL DEFAULT 0,
  FwBk bit NOT NULL DEFAULT 0,
  FwCx bit NOT NULL DEFAULT 0,
  Jh bit NOT NULL DEFAULT 0,
  Dh bit NOT NULL DEFAULT 0,
  Jr bit NOT NULL DEFAULT 0,
  Nr bit NOT NULL DEFAULT 0,
  Login bit NOT NULL DEFAULT 0,
  Xs bit NOT NULL DEFAULT 0,
  Jc bit NOT NULL DEFAULT 0,
  Nc bit NOT NULL DEFAULT 0,
  Sk bit NOT NULL DEFAULT 0,
  Kf bit NOT NULL DEFAULT 0,
  DefaJg bit NOT NULL DEFAULT 0,
  DefaXsJg bit NOT NULL DEFAULT 0,
  Cm bit NOT NULL DEFAULT 0,
  Cb bit NOT NULL DEFAULT 0,
  QxDjPf bit NOT NULL DEFAULT 0,
  QxDjFd bit NOT NULL DEFAULT 0,
  QxDjCm bit NOT NULL DEFAULT 0,
  AllowAL bit NOT NULL DEFAULT 0,
  PhMan bit NOT NULL DEFAULT 0,
  PrnSp bit NOT NULL DEFAULT 0,
  PrnJh bit NOT NULL DEFAULT 0,
  PrnCust bit NOT NULL DEFAULT 0,
  PrnXs bit NOT NULL DEFAULT 0,
  PrnCkd bit NOT NULL DEFAULT 0,
  Excel bit NOT NULL DEFAULT 0,
  Cx bit NOT NULL DEFAULT 0,
  ShopMan bit NOT NULL DEFAULT 0,
  DeptManJh bit NOT NULL DEFAULT 0,
  DeptManXs bit NOT NULL DEFAULT 0,
  OnlyMe bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE Bas_Fd (
  ID int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(10),
  Mc varchar(30) NOT NULL,
  Lx varchar(10),
  addr varchar(100),
  tel varchar(30),
  TF bit NOT NULL DEFAULT 1
)
GO
CREATE TABLE Bas_Kf (
  ID int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(10),
  Mc varchar(30) NOT NULL,
  Jz bit NOT NULL DEFAULT 0,
  Lx varchar(10),
  TF bit NOT NULL DEFAULT 1
)
GO
CREATE TABLE UserLogin (
  EmpID int PRIMARY KEY,
  Mc varchar(10),
  HostName varchar(50),
  LoginTime datetime,
  IsLogin bit NOT NULL DEFAULT 0,
  LastUpdateTime datetime
)
GO
-- Screen rights of a user (isgroup = 0) for a store: Content is UserAur.DataToString of the rights.
CREATE TABLE User_Right (
  ID int IDENTITY(1,1) PRIMARY KEY,
  memberid int NOT NULL,
  isgroup bit NOT NULL DEFAULT 0,
  fd varchar(30) NOT NULL,
  Content varchar(max)
)
GO
CREATE TABLE Bas_JxDw (
  ID int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20),
  Dm varchar(20),
  Mc varchar(100),
  Jc varchar(50) NOT NULL,
  Lx varchar(10),
  Wl bit NOT NULL DEFAULT 0,
  FlagJx bit NOT NULL DEFAULT 0,
  FlagAL bit NOT NULL DEFAULT 0,
  Private bit NOT NULL DEFAULT 0,
  Jsr varchar(10),
  Fzr varchar(10),
  Lxr varchar(20),
  Tel varchar(30),
  Stel varchar(30),
  Fax varchar(30),
  Addr varchar(100),
  KpAddr varchar(100),
  Email varchar(50),
  Yb varchar(10),
  Khh varchar(50),
  Zh varchar(50),
  Tax varchar(30),
  ArtPerson varchar(20),
  CityID int,
  Hy varchar(20),
  Dq varchar(20),
  TP varchar(10),
  Grade varchar(10),
  Ysk decimal(18,2) NOT NULL DEFAULT 0,
  Yfk decimal(18,2) NOT NULL DEFAULT 0,
  QcYs decimal(18,2) NOT NULL DEFAULT 0,
  QcYf decimal(18,2) NOT NULL DEFAULT 0,
  Qe decimal(18,2) NOT NULL DEFAULT 0,
  Qday int NOT NULL DEFAULT 0,
  JhQe decimal(18,2) NOT NULL DEFAULT 0,
  JhQday int NOT NULL DEFAULT 0,
  YeSk decimal(18,2) NOT NULL DEFAULT 0,
  YeFk decimal(18,2) NOT NULL DEFAULT 0,
  JeRk decimal(18,2) NOT NULL DEFAULT 0,
  JeXs decimal(18,2) NOT NULL DEFAULT 0,
  JeSk decimal(18,2) NOT NULL DEFAULT 0,
  JeFk decimal(18,2) NOT NULL DEFAULT 0,
  JeFy decimal(18,2) NOT NULL DEFAULT 0,
  JeSr decimal(18,2) NOT NULL DEFAULT 0,
  JeCn decimal(18,2) NOT NULL DEFAULT 0,
  RqS datetime,
  RqE datetime,
  TranWay varchar(20),
  ForwarderID int,
  IsAgencyFund bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TF bit NOT NULL DEFAULT 1
)
GO
CREATE TABLE Bas_Member (
  ID int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20),
  DwID int,
  GrID int
)
GO
CREATE TABLE Bas_WlGr (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Dm varchar(20),
  Mc varchar(20) NOT NULL,
  Sex varchar(2),
  Dept varchar(30),
  WlDw varchar(50),
  Htel varchar(30),
  Otel varchar(30),
  Stel varchar(30),
  Addr varchar(100),
  sm varchar(200),
  jsr varchar(10),
  tranrq datetime
)
GO
CREATE TABLE Bas_CpDl (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Mc varchar(30) NOT NULL,
  TF bit NOT NULL DEFAULT 1
)
GO
CREATE TABLE Bas_CpLb (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Dm varchar(10),
  Mc varchar(30) NOT NULL,
  DLID int
)
GO
-- Products: Km = 1 for goods kept without stock (services, fees).
CREATE TABLE Bas_CpBm (
  CpBH varchar(20) PRIMARY KEY,
  DM varchar(20),
  Mc varchar(50) NOT NULL,
  Gg varchar(50),
  JlDw varchar(10),
  LbID int,
  XL varchar(30),
  Xh varchar(30),
  Tm varchar(30),
  cpph varchar(30),
  Km bit NOT NULL DEFAULT 0,
  Na decimal(18,4) NOT NULL DEFAULT 0,
  DjCb decimal(18,4) NOT NULL DEFAULT 0,
  Sm varchar(200),
  TF bit NOT NULL DEFAULT 1
)
GO
CREATE TABLE Sys (
  ID int IDENTITY(1,1) PRIMARY KEY,
  RqE datetime,
  qcacc bit NOT NULL DEFAULT 0,
  QcKc bit NOT NULL DEFAULT 0,
  QcFk bit NOT NULL DEFAULT 0,
  QcJc bit NOT NULL DEFAULT 0,
  QcFx bit NOT NULL DEFAULT 0,
  QcCb bit NOT NULL DEFAULT 0,
  QcYs bit NOT NULL DEFAULT 0,
  QcYf bit NOT NULL DEFAULT 0,
  QcWl bit NOT NULL DEFAULT 0,
  QcZj bit NOT NULL DEFAULT 0,
  RqKc datetime,
  RqJc datetime,
  RqFx datetime,
  RqCb datetime,
  RqYs datetime,
  RqYf datetime,
  RqWl datetime,
  RqZj datetime,
  Jc varchar(30)
)
GO
CREATE VIEW VB_Emp AS
SELECT Emp.ID, Emp.Mc, Emp.TF, Dept.Mc AS Dept
FROM Bas_Emp AS Emp LEFT OUTER JOIN Bas_Dept AS Dept ON Emp.DepID = Dept.ID
GO
-- Stores a user may work in: those with a rights row.
CREATE VIEW VS_RightFd AS
SELECT R.fd AS Bm, R.memberid AS empid, R.fd AS Kf, Emp.Mc AS EmpMc
FROM User_Right AS R INNER JOIN Bas_Emp AS Emp ON Emp.ID = R.memberid
WHERE R.isgroup = 0
GO
CREATE VIEW VB_CpBm AS
SELECT CpBm.CpBH, CpBm.DM, CpBm.Mc, CpBm.Gg, CpBm.JlDw, CpBm.LbID, Lb.Mc AS LbMc, Lb.Dm AS LbDm, Dl.Mc AS DlMc,
       CpBm.XL, CpBm.Xh, CpBm.Tm, CpBm.Km, CpBm.Na AS num, CpBm.DjCb, CpBm.TF
FROM Bas_CpBm AS CpBm
LEFT OUTER JOIN Bas_CpLb AS Lb ON CpBm.LbID = Lb.ID
LEFT OUTER JOIN Bas_CpDl AS Dl ON Lb.DLID = Dl.ID
GO
-- The super user may see every partner unit.
CREATE FUNCTION Func_CxDwWl (@EmpID int) RETURNS bit AS
BEGIN
  RETURN (SELECT ISNULL(MAX(CAST(Sup AS int)), 0) FROM Bas_Emp WHERE ID = @EmpID)
END
GO
-- A partner unit is visible when it is not private or the user handles it.
CREATE FUNCTION Func_RightWlDw (@EmpID int, @DwID int) RETURNS bit AS
BEGIN
  RETURN (SELECT COUNT(*) FROM Bas_JxDw WHERE ID = @DwID AND (Private = 0 OR Jsr = (SELECT Mc FROM Bas_Emp WHERE ID = @EmpID)))
END
GO
-- Stores whose figures a user may see: every store for the super user, else those with a rights row.
CREATE FUNCTION Func_RightFdTb (@EmpID int) RETURNS TABLE AS
RETURN (
  SELECT Mc AS Bm FROM Bas_Fd WHERE EXISTS (SELECT 1 FROM Bas_Emp WHERE ID = @EmpID AND Sup = 1)
  UNION
  SELECT Bm FROM VS_RightFd WHERE empid = @EmpID
)
GO
CREATE PROCEDURE SP_UserLogin @empid int, @hostname varchar(50) AS
BEGIN
  UPDATE UserLogin SET HostName = @hostname, LoginTime = GETDATE(), LastUpdateTime = GETDATE(), IsLogin = 1 WHERE EmpID = @empid
END
GO
CREATE PROCEDURE SP_UserLoginOut @empid int AS
BEGIN
  UPDATE UserLogin SET IsLogin = 0 WHERE EmpID = @empid
END
GO
CREATE PROCEDURE UpdateLogin @empid int AS
BEGIN
  UPDATE UserLogin SET LastUpdateTime = GETDATE() WHERE EmpID = @empid AND IsLogin = 1
END
GO
-- Product by exact code or model.
CREATE PROCEDURE Q_FindCpBmByBHorXH;1 @EmpID int, @BH varchar(30), @XH varchar(30) AS
BEGIN
  SELECT CpBH, Mc, Gg, Xh, JlDw, LbMc, DjCb, num, Km FROM VB_CpBm WHERE TF = 1 AND (CpBH = @BH OR Xh = @XH)
END
GO
-- Products matching a pattern, for purchasing.
CREATE PROCEDURE Q_GetCpFmJH;1 @EmpID int, @CpBH varchar(30), @Kf varchar(30) AS
BEGIN
  SELECT CpBH, Mc, Gg, Xh, JlDw, LbMc, num FROM VB_CpBm
  WHERE TF = 1 AND (CpBH LIKE @CpBH OR Mc LIKE @CpBH OR ISNULL(Xh, '') LIKE @CpBH OR ISNULL(DM, '') LIKE @CpBH)
  ORDER BY CpBH
END
GO
-- Serial numbers of products in stock, by the note they came with.
CREATE TABLE Acc_CpPh (
  ID int IDENTITY(1,1) PRIMARY KEY,
  bh varchar(20),
  cpbh varchar(20) NOT NULL,
  ph varchar(50) NOT NULL
)
GO
-- Serial numbers given out on outgoing notes.
CREATE TABLE CkdPh (
  ID int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  CpBH varchar(20) NOT NULL,
  Ph varchar(50) NOT NULL
)
GO
-- Template (bin) notes: head and lines.
CREATE TABLE Bin_T (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Lx varchar(20),
  Mc varchar(50),
  EmpID int,
  Rq datetime DEFAULT (GETDATE())
)
GO
CREATE TABLE Bin_B (
  ED int IDENTITY(1,1) PRIMARY KEY,
  tID int NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20),
  Mc varchar(50),
  N decimal(18,4) NOT NULL DEFAULT 0,
  Dj decimal(18,4) NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
-- Adds a serial number to an outgoing note; a serial already given out is refused.
CREATE PROCEDURE SP_CkdPhAdd @BH varchar(20), @CpBH varchar(20), @Ph varchar(50), @Rest varchar(80) OUTPUT AS
BEGIN
  IF EXISTS (SELECT 1 FROM CkdPh WHERE Ph = @Ph AND CpBH = @CpBH)
  BEGIN
    SET @Rest = N'序列号 ' + @Ph + N' 已出库'
    RETURN -1
  END
  INSERT INTO CkdPh (BH, CpBH, Ph) VALUES (@BH, @CpBH, @Ph)
  SET @Rest = N'已添加'
  RETURN 0
END
GO
-- ==== Sales: outgoing notes, settlements, expense and income notes ====
CREATE TABLE Bas_Prov (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Mc varchar(30) NOT NULL
)
GO
CREATE TABLE Bas_City (
  ID int IDENTITY(1,1) PRIMARY KEY,
  ProvID int,
  Mc varchar(30) NOT NULL
)
GO
CREATE TABLE Bac_CkLx (
  Mc varchar(20) PRIMARY KEY,
  Num int NOT NULL DEFAULT 0
)
GO
CREATE TABLE Bas_KfLbLocation (
  ID int IDENTITY(1,1) PRIMARY KEY,
  KfID int NOT NULL,
  LbID int NOT NULL,
  Location varchar(30)
)
GO
CREATE TABLE Bas_KfCpLocation (
  ID int IDENTITY(1,1) PRIMARY KEY,
  KfID int NOT NULL,
  CpBH varchar(20) NOT NULL,
  Location varchar(30)
)
GO
-- Outgoing note: Ck = 1 once the goods are out, Js = 1 once settled (JeJs the settled amount).
CREATE TABLE CkdT (
  BH varchar(20) PRIMARY KEY,
  Lx varchar(20) NOT NULL,
  Rq datetime DEFAULT (GETDATE()),
  RqE datetime,
  RqP datetime,
  RqM datetime,
  DwID int,
  Bm varchar(30),
  Kf varchar(30),
  KfID int,
  DepID int,
  EmpID int,
  Kd bit NOT NULL DEFAULT 1,
  Ck bit NOT NULL DEFAULT 0,
  Fp bit NOT NULL DEFAULT 0,
  Js bit NOT NULL DEFAULT 0,
  JsdID int,
  JeXs decimal(18,2) NOT NULL DEFAULT 0,
  JeSk decimal(18,2) NOT NULL DEFAULT 0,
  JeJs decimal(18,2) NOT NULL DEFAULT 0,
  Cn bit NOT NULL DEFAULT 0,
  RqCn datetime,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0,
  -- delivery (送货单)
  ED int,
  YdBH varchar(20),
  CustID int,
  WayPay varchar(20),
  WayTh varchar(20),
  Nsum decimal(18,4) NOT NULL DEFAULT 0,
  TranLxr varchar(20),
  TranTel varchar(30),
  TranAddr varchar(100),
  TranWay varchar(20),
  TranShr varchar(20),
  TranRq datetime,
  TranSm varchar(200),
  IsAgencyFund bit NOT NULL DEFAULT 0,
  ForwarderID int,
  PsdBH varchar(20),
  IsPsEnd bit NOT NULL DEFAULT 0,
  TranCardNum varchar(30),
  TranCardHolder varchar(20),
  TranPackages int NOT NULL DEFAULT 0,
  IsWePay bit NOT NULL DEFAULT 0,
  JeFreight decimal(18,2) NOT NULL DEFAULT 0,
  IsPsSMS bit NOT NULL DEFAULT 0,
  PrnTran bit NOT NULL DEFAULT 0
)
GO
-- Forwarders that deliver goods.
CREATE TABLE Bas_Forwarder (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Mc varchar(50) NOT NULL,
  Qe decimal(18,2) NOT NULL DEFAULT 0,
  Qday int NOT NULL DEFAULT 0,
  Tel varchar(30),
  Contact varchar(20),
  Addr varchar(100)
)
GO
-- Lines: sale price DjXs, cost DjCb, performance cost DjCm, estimated cost DjCp.
CREATE TABLE CkdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Nc decimal(18,4) NOT NULL DEFAULT 0,
  Nd decimal(18,4) NOT NULL DEFAULT 0,
  DjXs decimal(18,4) NOT NULL DEFAULT 0,
  DjCb decimal(18,4) NOT NULL DEFAULT 0,
  DjCm decimal(18,4) NOT NULL DEFAULT 0,
  DjCp decimal(18,4) NOT NULL DEFAULT 0,
  Fp bit NOT NULL DEFAULT 0,
  DayBx int NOT NULL DEFAULT 0,
  sm varchar(200)
)
GO
-- Settlement (write-off) notes: a head, and a line per settled document.
CREATE TABLE JsdT (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20),
  Rq datetime,
  DwID int,
  EmpID int,
  Ok bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE JsdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  tID int NOT NULL,
  bh varchar(20),
  Lx varchar(20),
  DjBH varchar(20),
  rq datetime,
  jerk decimal(18,2) NOT NULL DEFAULT 0,
  jesk decimal(18,2) NOT NULL DEFAULT 0,
  jeye decimal(18,2) NOT NULL DEFAULT 0,
  sm varchar(200)
)
GO
-- Cash and bank accounts, with their opening balance Je.
CREATE TABLE Bas_Bank (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Jc varchar(30) NOT NULL,
  Lx varchar(10),
  Khh varchar(50),
  Zh varchar(50),
  Bm varchar(30),
  Je decimal(18,2) NOT NULL DEFAULT 0,
  TF bit NOT NULL DEFAULT 1
)
GO
-- Finance subjects of expense and income notes.
CREATE TABLE Bas_CwKm (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Mc varchar(30) NOT NULL,
  Lx varchar(10)
)
GO
-- Expense notes (JeFy, paid JeFk) and income notes (JeSr, received JeSk), by store, department and handler.
CREATE TABLE Fyd (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  YdBH varchar(20),
  Lx varchar(20),
  Rq datetime,
  RqFh datetime,
  DwID int,
  KmID int,
  CwID int,
  Bm varchar(30),
  DepID int,
  EmpID int,
  SysEmp varchar(10),
  JeFy decimal(18,2) NOT NULL DEFAULT 0,
  JeFk decimal(18,2) NOT NULL DEFAULT 0,
  Chk bit NOT NULL DEFAULT 0,
  Js bit NOT NULL DEFAULT 0,
  Cn bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0
)
GO
CREATE TABLE Srd (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  YdBH varchar(20),
  Lx varchar(20),
  Rq datetime,
  RqZz datetime,
  DwID int,
  KmID int,
  CwID int,
  Bm varchar(30),
  DepID int,
  EmpID int,
  SysEmp varchar(10),
  JeSr decimal(18,2) NOT NULL DEFAULT 0,
  JeSk decimal(18,2) NOT NULL DEFAULT 0,
  WayPay varchar(20),
  BankID int,
  Js bit NOT NULL DEFAULT 0,
  Cn bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0
)
GO
CREATE VIEW VD_CkdT AS
SELECT T.BH, T.Lx, T.Rq, T.RqE, T.RqP, T.RqM, T.DwID, T.Bm, T.Kf, T.KfID, T.DepID, T.EmpID, T.Kd, T.Ck, T.Fp, T.Js,
       T.JsdID, T.JeXs, T.JeSk, T.JeJs, T.JeXs - T.JeSk AS Ysk, T.JeXs - T.JeJs AS JeWj, T.Cn, T.RqCn, T.prn, T.Sm, T.TP,
       T.ED, T.YdBH, T.CustID, T.WayPay, T.WayTh, T.Nsum, T.TranLxr, T.TranTel, T.TranAddr, T.TranWay, T.TranShr, T.TranRq,
       T.TranSm, T.IsAgencyFund, T.ForwarderID, T.PsdBH, T.IsPsEnd, T.TranCardNum, T.TranCardHolder, T.TranPackages,
       T.IsWePay, T.JeFreight, T.IsPsSMS, T.PrnTran,
       Dw.Jc AS WlDw, Dw.Mc AS DwMc, Dw.Tel AS DwTel, City.Mc AS CityMc, Prov.Mc AS ProvMc,
       Gr.Mc AS CustMc, Gr.Htel, Gr.Otel, Gr.Stel, Dept.Mc AS Dept, Emp.Mc AS Jsr
FROM CkdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_City AS City ON City.ID = Dw.CityID
LEFT OUTER JOIN Bas_Prov AS Prov ON Prov.ID = City.ProvID
LEFT OUTER JOIN Bas_WlGr AS Gr ON Gr.ID = T.CustID
LEFT OUTER JOIN Bas_Dept AS Dept ON Dept.ID = T.DepID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_CkdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH, CpBm.Mc AS cpmc, CpBm.JlDw AS jldw, CpBm.LbID, B.Nc AS nc, B.Nd AS nd, B.DjXs AS djxs,
       B.DjCb AS djcb, B.DjCm AS djcm, B.DjCp AS djcp, B.Fp AS fp, B.DayBx, B.sm,
       B.Nc * B.DjXs AS jexs, B.Nc * (B.DjXs - B.DjCb) AS jelr, B.Nc * (B.DjXs - B.DjCm) AS jelm,
       B.Nc * (B.DjXs - B.DjCp) AS jelp, B.Nc * (B.DjXs - B.DjCb) AS jelz
FROM CkdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
-- Lines of the outgoing notes with their head (sales query of the service desk).
CREATE VIEW VD_CkdS AS
SELECT T.BH, T.Lx, T.WlDw, T.CustID, T.CustMc, T.Jsr, T.Rq, T.RqE, B.CpBH, B.cpmc AS CpMc, B.jldw AS JlDw, B.nd AS Nd, B.nc AS Nc, T.DwID
FROM VD_CkdB AS B INNER JOIN VD_CkdT AS T ON T.BH = B.BH
GO
-- Outgoing notes of a day for the daily sales report: Rq is the note's date.
CREATE VIEW VP_RepCkd AS
SELECT T.BH, T.Lx, DATEADD(day, DATEDIFF(day, 0, T.RqE), 0) AS Rq, T.Bm, T.Kf, T.WayPay, T.WlDw, T.Jsr, T.JeXs, T.JeSk, T.Ck
FROM VD_CkdT AS T
GO
CREATE VIEW VD_Fyd AS
SELECT F.ED, F.BH, F.YdBH, F.Lx, F.Rq, F.RqFh, F.DwID, F.KmID, Km.Mc AS KmMc, F.CwID, Cw.Mc AS CwDw, F.Bm, F.DepID, F.JeFy, F.JeFk,
       F.Chk, F.Js, F.Cn, F.prn, F.Sm, F.TP, F.SysEmp, Dw.Jc AS WlDw, Dept.Mc AS Dept, Emp.Mc AS Jsr, F.EmpID
FROM Fyd AS F
LEFT OUTER JOIN Bas_CwKm AS Km ON Km.ID = F.KmID
LEFT OUTER JOIN Bas_Emp AS Cw ON Cw.ID = F.CwID
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = F.DwID
LEFT OUTER JOIN Bas_Dept AS Dept ON Dept.ID = F.DepID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = F.EmpID
GO
CREATE VIEW VD_Srd AS
SELECT S.ED, S.BH, S.YdBH, S.Lx, S.Rq, S.RqZz, S.DwID, S.KmID, Km.Mc AS KmMc, S.CwID, Cw.Mc AS CwDw, S.Bm, S.DepID, S.JeSr, S.JeSk,
       0 AS jefy, 0 AS jefk, S.WayPay AS waypay, S.BankID, Bank.Jc AS bankjc, Bank.Khh AS bankmc,
       S.Js, S.Cn, S.prn, S.Sm, S.TP, S.SysEmp, Dw.Jc AS WlDw, Dept.Mc AS Dept, Emp.Mc AS Jsr, S.EmpID
FROM Srd AS S
LEFT OUTER JOIN Bas_CwKm AS Km ON Km.ID = S.KmID
LEFT OUTER JOIN Bas_Emp AS Cw ON Cw.ID = S.CwID
LEFT OUTER JOIN Bas_Bank AS Bank ON Bank.ID = S.BankID
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = S.DwID
LEFT OUTER JOIN Bas_Dept AS Dept ON Dept.ID = S.DepID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = S.EmpID
GO
-- Lines of the outgoing notes a user may see (out between the dates, in his stores), with the note's keys.
CREATE FUNCTION Func_TjCkdB (@EmpID int, @RqC datetime, @RqD datetime) RETURNS TABLE AS
RETURN (
  SELECT T.BH, T.Lx, T.WlDw, T.Dept, T.Jsr, T.Bm, T.Kf, T.RqE, T.Fp, T.Js, T.JeJs, B.CpBH, B.cpmc, B.jldw, B.nc, B.jexs,
         B.nc * B.djcb AS jecb, B.nc * B.djcm AS jecm, B.nc * B.djcp AS jecp,
         CpBm.Tm AS Tm, CpBm.XL AS XL, CpBm.Xh AS Xh, CpBm.LbMc AS LbMc, CpBm.DlMc AS DlMc
  FROM VD_CkdT AS T
  INNER JOIN VD_CkdB AS B ON B.BH = T.BH
  LEFT OUTER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
  WHERE T.Ck = 1 AND T.RqE >= @RqC AND T.RqE < DATEADD(day, 1, @RqD)
    AND ISNULL(T.Bm, '') IN (SELECT Bm FROM Func_RightFdTb(@EmpID))
)
GO
-- Sales profit per outgoing note: revenue, cost, profit and margin (%), by cost, performance cost,
-- estimated cost, and converted on the settled amount.
CREATE PROCEDURE Q_TjXsLrCkd;1 @EmpID int, @RqC datetime, @RqD datetime, @CkLx varchar(20), @Kf varchar(30),
  @WlDw varchar(50), @Fd varchar(30), @Dept varchar(30), @Jsr varchar(10) AS
BEGIN
  SELECT bh, lx, wldw, dept, jsr, rqe, fp, js, jexs, jecb, jexs - jecb AS jelr,
         CASE WHEN jexs = 0 THEN 0 ELSE CAST((jexs - jecb) * 100 / jexs AS decimal(18,2)) END AS falr,
         jecm, jexs - jecm AS jelm, CASE WHEN jexs = 0 THEN 0 ELSE CAST((jexs - jecm) * 100 / jexs AS decimal(18,2)) END AS falm,
         jecp, jexs - jecp AS jelp, CASE WHEN jexs = 0 THEN 0 ELSE CAST((jexs - jecp) * 100 / jexs AS decimal(18,2)) END AS falp,
         jejs - jecb AS jezr, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecb) * 100 / jejs AS decimal(18,2)) END AS fazr
  FROM (
    SELECT BH AS bh, Lx AS lx, WlDw AS wldw, Dept AS dept, Jsr AS jsr, RqE AS rqe, Fp AS fp, Js AS js,
           CASE WHEN Js = 1 THEN JeJs ELSE SUM(jexs) END AS jejs,
           SUM(jexs) AS jexs, SUM(jecb) AS jecb, SUM(jecm) AS jecm, SUM(jecp) AS jecp
    FROM Func_TjCkdB(@EmpID, @RqC, @RqD)
    WHERE Lx LIKE @CkLx AND ISNULL(Kf, '') LIKE @Kf AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Bm, '') LIKE @Fd
      AND ISNULL(Dept, '') LIKE @Dept AND ISNULL(Jsr, '') LIKE @Jsr
    GROUP BY BH, Lx, WlDw, Dept, Jsr, RqE, Fp, Js, JeJs
  ) AS X
  ORDER BY rqe, bh
END
GO
-- Sales profit per product.
CREATE PROCEDURE Q_TjXsLrCpBH;1 @EmpID int, @RqC datetime, @RqD datetime, @CkLx varchar(20), @WlDw varchar(50), @Fd varchar(30),
  @Dept varchar(30), @Jsr varchar(10), @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT cpbh, cpmc, jldw, n, jexs, jecb, jexs - jecb AS jelr,
         CASE WHEN jexs = 0 THEN 0 ELSE CAST((jexs - jecb) * 100 / jexs AS decimal(18,2)) END AS falr
  FROM (
    SELECT CpBH AS cpbh, cpmc, jldw, SUM(nc) AS n, SUM(jexs) AS jexs, SUM(jecb) AS jecb
    FROM Func_TjCkdB(@EmpID, @RqC, @RqD)
    WHERE Lx LIKE @CkLx AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Bm, '') LIKE @Fd AND ISNULL(Dept, '') LIKE @Dept
      AND ISNULL(Jsr, '') LIKE @Jsr AND ISNULL(LbMc, '') LIKE @LbMc AND ISNULL(Tm, '') LIKE @Tm AND ISNULL(XL, '') LIKE @XL
      AND ISNULL(Xh, '') LIKE @Xh AND CpBH LIKE @CpBH
    GROUP BY CpBH, cpmc, jldw
  ) AS X
  ORDER BY cpbh
END
GO
-- Sales profit per brand and series.
CREATE PROCEDURE Q_TjXsLrXl;1 @EmpID int, @RqC datetime, @RqD datetime, @CkLx varchar(20), @WlDw varchar(50), @Fd varchar(30),
  @Dept varchar(30), @Jsr varchar(10), @LbMc varchar(30), @Tm varchar(30) AS
BEGIN
  SELECT tm, xl, n, jexs, jecb, jexs - jecb AS jelr,
         CASE WHEN jexs = 0 THEN 0 ELSE CAST((jexs - jecb) * 100 / jexs AS decimal(18,2)) END AS falr
  FROM (
    SELECT ISNULL(Tm, '') AS tm, ISNULL(XL, '') AS xl, SUM(nc) AS n, SUM(jexs) AS jexs, SUM(jecb) AS jecb
    FROM Func_TjCkdB(@EmpID, @RqC, @RqD)
    WHERE Lx LIKE @CkLx AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Bm, '') LIKE @Fd AND ISNULL(Dept, '') LIKE @Dept
      AND ISNULL(Jsr, '') LIKE @Jsr AND ISNULL(LbMc, '') LIKE @LbMc AND ISNULL(Tm, '') LIKE @Tm
    GROUP BY ISNULL(Tm, ''), ISNULL(XL, '')
  ) AS X
  ORDER BY tm, xl
END
GO
-- Sales and performance profit per major category.
CREATE PROCEDURE Q_TjXsLrDl;1 @EmpID int, @RqC datetime, @RqD datetime, @CkLx varchar(20), @Fd varchar(30), @WlDw varchar(50),
  @Dept varchar(30), @Jsr varchar(10) AS
BEGIN
  SELECT dl, n, jexs, jecb, jexs - jecb AS jelr,
         CASE WHEN jexs = 0 THEN 0 ELSE CAST((jexs - jecb) * 100 / jexs AS decimal(18,2)) END AS falr,
         jecm, jexs - jecm AS jelm, CASE WHEN jexs = 0 THEN 0 ELSE CAST((jexs - jecm) * 100 / jexs AS decimal(18,2)) END AS falm
  FROM (
    SELECT ISNULL(DlMc, '') AS dl, SUM(nc) AS n, SUM(jexs) AS jexs, SUM(jecb) AS jecb, SUM(jecm) AS jecm
    FROM Func_TjCkdB(@EmpID, @RqC, @RqD)
    WHERE Lx LIKE @CkLx AND ISNULL(Bm, '') LIKE @Fd AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Dept, '') LIKE @Dept
      AND ISNULL(Jsr, '') LIKE @Jsr
    GROUP BY ISNULL(DlMc, '')
  ) AS X
  ORDER BY dl
END
GO
-- Performance profit per model.
CREATE PROCEDURE Q_TjXsLrXh;1 @EmpID int, @RqC datetime, @RqD datetime, @CkLx varchar(20), @WlDw varchar(50), @Fd varchar(30),
  @Dept varchar(30), @Jsr varchar(10), @LbMc varchar(30), @Tm varchar(30), @XL varchar(30) AS
BEGIN
  SELECT xh, lb, tm, xl, n, jexs, jecm, jexs - jecm AS jelm,
         CASE WHEN jexs = 0 THEN 0 ELSE CAST((jexs - jecm) * 100 / jexs AS decimal(18,2)) END AS falm
  FROM (
    SELECT ISNULL(Xh, '') AS xh, ISNULL(LbMc, '') AS lb, ISNULL(Tm, '') AS tm, ISNULL(XL, '') AS xl,
           SUM(nc) AS n, SUM(jexs) AS jexs, SUM(jecm) AS jecm
    FROM Func_TjCkdB(@EmpID, @RqC, @RqD)
    WHERE Lx LIKE @CkLx AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Bm, '') LIKE @Fd AND ISNULL(Dept, '') LIKE @Dept
      AND ISNULL(Jsr, '') LIKE @Jsr AND ISNULL(LbMc, '') LIKE @LbMc AND ISNULL(Tm, '') LIKE @Tm AND ISNULL(XL, '') LIKE @XL
    GROUP BY ISNULL(Xh, ''), ISNULL(LbMc, ''), ISNULL(Tm, ''), ISNULL(XL, '')
  ) AS X
  ORDER BY xh
END
GO
-- Settled outgoing notes (settlement confirmed between the dates), a row per note, with the settled amount.
CREATE FUNCTION Func_TjJs (@EmpID int, @RqC datetime, @RqD datetime) RETURNS TABLE AS
RETURN (
  SELECT T.BH, T.Lx, T.Bm, T.Dept, T.DepID, T.Jsr, T.EmpID, T.Fp,
         (SELECT SUM(JsdB.jesk) FROM JsdB INNER JOIN JsdT ON JsdT.ED = JsdB.tID WHERE JsdB.DjBH = T.BH AND JsdT.Ok = 1) AS jejs,
         (SELECT SUM(jexs) FROM VD_CkdB WHERE BH = T.BH) AS jexs,
         (SELECT SUM(nc * djcb) FROM VD_CkdB WHERE BH = T.BH) AS jecb,
         (SELECT SUM(nc * djcm) FROM VD_CkdB WHERE BH = T.BH) AS jecm,
         (SELECT SUM(nc * djcp) FROM VD_CkdB WHERE BH = T.BH) AS jecp
  FROM VD_CkdT AS T
  WHERE T.Ck = 1 AND T.Js = 1
    AND EXISTS (SELECT 1 FROM JsdB INNER JOIN JsdT ON JsdT.ED = JsdB.tID
                WHERE JsdB.DjBH = T.BH AND JsdT.Ok = 1 AND JsdT.Rq >= @RqC AND JsdT.Rq < DATEADD(day, 1, @RqD))
    AND ISNULL(T.Bm, '') IN (SELECT Bm FROM Func_RightFdTb(@EmpID))
)
GO
-- Settled sales per branch store.
CREATE PROCEDURE Q_TjJsFd;1 @RqC datetime, @RqD datetime, @Fd varchar(30), @EmpID int AS
BEGIN
  SELECT fd, jexs, jejs, jecb, jejs - jecb AS jelr, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecb) * 100 / jejs AS decimal(18,2)) END AS falr,
         jecm, jejs - jecm AS jelm, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecm) * 100 / jejs AS decimal(18,2)) END AS falm,
         jecp, jejs - jecp AS jelp, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecp) * 100 / jejs AS decimal(18,2)) END AS falp
  FROM (
    SELECT ISNULL(Bm, '') AS fd, SUM(jexs) AS jexs, SUM(jejs) AS jejs, SUM(jecb) AS jecb, SUM(jecm) AS jecm, SUM(jecp) AS jecp
    FROM Func_TjJs(@EmpID, @RqC, @RqD)
    WHERE ISNULL(Bm, '') LIKE @Fd
    GROUP BY ISNULL(Bm, '')
  ) AS X
  ORDER BY fd
END
GO
-- Settled sales per department: profits by the three costs and converted, internal flows
-- (internal outgoing notes out, internal income in), account items bought (products with Km = 1 on
-- purchase receipts), returns, the loss of confirmed price adjustment notes, the department's and its
-- staff's expense and income notes, and the real profit after them.
CREATE PROCEDURE Q_TjJsDept;1 @EmpID int, @RqC datetime, @RqD datetime, @Dept varchar(30) AS
BEGIN
  SELECT dept, jexs, jejs, jecb, jejs - jecb AS jelr, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecb) * 100 / jejs AS decimal(18,2)) END AS falr,
         jecm, jejs - jecm AS jelm, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecm) * 100 / jejs AS decimal(18,2)) END AS falm,
         jecp, jejs - jecp AS jelp, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecp) * 100 / jejs AS decimal(18,2)) END AS falp,
         jejs - jecb AS jezr, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecb) * 100 / jejs AS decimal(18,2)) END AS fazr,
         jenc, jenr, jekm, jeth, jetax, jefydept, jefyemp, jesrdept, jesremp,
         jejs - jecb - jenc + jenr - jekm - jeth - jetax - jefydept - jefyemp + jesrdept + jesremp AS jela
  FROM (
    SELECT ISNULL(Dept, '') AS dept,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jexs END) AS jexs,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jejs END) AS jejs,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jecb END) AS jecb,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jecm END) AS jecm,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jecp END) AS jecp,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN jexs ELSE 0 END) AS jenc,
           (SELECT ISNULL(SUM(JeSr), 0) FROM Srd WHERE Srd.DepID = J.DepID AND Srd.Lx LIKE N'内部%' AND Srd.Rq >= @RqC AND Srd.Rq < DATEADD(day, 1, @RqD)) AS jenr,
           (SELECT ISNULL(SUM(B.Nr * B.DjRk), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH INNER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
            WHERE CpBm.Km = 1 AND T.Rk = 1 AND T.Cancel = 0 AND T.DepID = J.DepID AND T.RqE >= @RqC AND T.RqE < DATEADD(day, 1, @RqD)) AS jekm,
           SUM(CASE WHEN Lx LIKE N'%退%' THEN jexs - jecb ELSE 0 END) AS jeth,
           (SELECT ISNULL(SUM(B.N * (B.DjOld - B.DjNew)), 0) FROM TjdB AS B INNER JOIN TjdT AS T ON T.BH = B.BH
            WHERE T.Kd = 1 AND T.Cn = 1 AND T.DepID = J.DepID AND T.RqE >= @RqC AND T.RqE < DATEADD(day, 1, @RqD)) AS jetax,
           (SELECT ISNULL(SUM(JeFy), 0) FROM Fyd WHERE Fyd.DepID = J.DepID AND Fyd.EmpID IS NULL AND Fyd.Rq >= @RqC AND Fyd.Rq < DATEADD(day, 1, @RqD)) AS jefydept,
           (SELECT ISNULL(SUM(JeFy), 0) FROM Fyd WHERE Fyd.DepID = J.DepID AND Fyd.EmpID IS NOT NULL AND Fyd.Rq >= @RqC AND Fyd.Rq < DATEADD(day, 1, @RqD)) AS jefyemp,
           (SELECT ISNULL(SUM(JeSr), 0) FROM Srd WHERE Srd.DepID = J.DepID AND Srd.EmpID IS NULL AND ISNULL(Srd.Lx, '') NOT LIKE N'内部%' AND Srd.Rq >= @RqC AND Srd.Rq < DATEADD(day, 1, @RqD)) AS jesrdept,
           (SELECT ISNULL(SUM(JeSr), 0) FROM Srd WHERE Srd.DepID = J.DepID AND Srd.EmpID IS NOT NULL AND ISNULL(Srd.Lx, '') NOT LIKE N'内部%' AND Srd.Rq >= @RqC AND Srd.Rq < DATEADD(day, 1, @RqD)) AS jesremp
    FROM Func_TjJs(@EmpID, @RqC, @RqD) AS J
    WHERE ISNULL(Dept, '') LIKE @Dept
    GROUP BY ISNULL(Dept, ''), DepID
  ) AS X
  ORDER BY dept
END
GO
-- Settled sales per department and salesperson, with the salesperson's account items bought, price
-- adjustment loss, expense and income notes.
CREATE PROCEDURE Q_TjJsEmp;1 @EmpID int, @RqC datetime, @RqD datetime, @Dept varchar(30), @Jsr varchar(10) AS
BEGIN
  SELECT dept, jsr, jexs, jejs, jecp, jejs - jecp AS jelp, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecp) * 100 / jejs AS decimal(18,2)) END AS falp,
         jecb, jejs - jecb AS jelr, CASE WHEN jejs = 0 THEN 0 ELSE CAST((jejs - jecb) * 100 / jejs AS decimal(18,2)) END AS falr,
         jenc, jenr, jekm, jeth, jetax, jefy, jesr, jejs - jecp - jenc + jenr - jekm - jeth - jetax - jefy + jesr AS jezp,
         jejs - jecb - jenc + jenr - jekm - jeth - jetax - jefy + jesr AS jela
  FROM (
    SELECT ISNULL(Dept, '') AS dept, ISNULL(Jsr, '') AS jsr,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jexs END) AS jexs,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jejs END) AS jejs,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jecb END) AS jecb,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN 0 ELSE jecp END) AS jecp,
           SUM(CASE WHEN Lx LIKE N'内部%' THEN jexs ELSE 0 END) AS jenc,
           (SELECT ISNULL(SUM(JeSr), 0) FROM Srd WHERE Srd.EmpID = J.EmpID AND Srd.Lx LIKE N'内部%' AND Srd.Rq >= @RqC AND Srd.Rq < DATEADD(day, 1, @RqD)) AS jenr,
           (SELECT ISNULL(SUM(B.Nr * B.DjRk), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH INNER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
            WHERE CpBm.Km = 1 AND T.Rk = 1 AND T.Cancel = 0 AND T.EmpID = J.EmpID AND T.RqE >= @RqC AND T.RqE < DATEADD(day, 1, @RqD)) AS jekm,
           SUM(CASE WHEN Lx LIKE N'%退%' THEN jexs - jecb ELSE 0 END) AS jeth,
           (SELECT ISNULL(SUM(B.N * (B.DjOld - B.DjNew)), 0) FROM TjdB AS B INNER JOIN TjdT AS T ON T.BH = B.BH
            WHERE T.Kd = 1 AND T.Cn = 1 AND T.EmpID = J.EmpID AND T.RqE >= @RqC AND T.RqE < DATEADD(day, 1, @RqD)) AS jetax,
           (SELECT ISNULL(SUM(JeFy), 0) FROM Fyd WHERE Fyd.EmpID = J.EmpID AND Fyd.Rq >= @RqC AND Fyd.Rq < DATEADD(day, 1, @RqD)) AS jefy,
           (SELECT ISNULL(SUM(JeSr), 0) FROM Srd WHERE Srd.EmpID = J.EmpID AND ISNULL(Srd.Lx, '') NOT LIKE N'内部%' AND Srd.Rq >= @RqC AND Srd.Rq < DATEADD(day, 1, @RqD)) AS jesr
    FROM Func_TjJs(@EmpID, @RqC, @RqD) AS J
    WHERE ISNULL(Dept, '') LIKE @Dept AND ISNULL(Jsr, '') LIKE @Jsr
    GROUP BY ISNULL(Dept, ''), ISNULL(Jsr, ''), EmpID
  ) AS X
  ORDER BY dept, jsr
END
GO
-- ==== Cashier: receipts, payments, purchase receipts, accounts ====
CREATE TABLE Bas_DwLx (
  Mc varchar(20) PRIMARY KEY,
  Num int NOT NULL DEFAULT 0
)
GO
CREATE TABLE Bas_WayPay (
  Mc varchar(20) PRIMARY KEY,
  Num int NOT NULL DEFAULT 0
)
GO
-- Finance types of receipts and payments.
CREATE TABLE Bas_SkType (
  Type varchar(20) PRIMARY KEY,
  Num int NOT NULL DEFAULT 0,
  TF bit NOT NULL DEFAULT 1
)
GO
-- Receipt notes: Kd = 1 once made, Cn = 1 once confirmed by the cashier, Cancel = 1 when voided.
CREATE TABLE Skd (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  YdBH varchar(20),
  Lx varchar(20),
  Type varchar(20),
  Rq datetime,
  RqE datetime,
  DwID int,
  Bm varchar(30),
  DepID int,
  EmpID int,
  SysEmp varchar(10),
  JeSk decimal(18,2) NOT NULL DEFAULT 0,
  JeJs decimal(18,2) NOT NULL DEFAULT 0,
  WayPay varchar(20),
  BankID int,
  Kd bit NOT NULL DEFAULT 1,
  Cn bit NOT NULL DEFAULT 0,
  Js bit NOT NULL DEFAULT 0,
  Cancel bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0
)
GO
-- Payment notes.
CREATE TABLE Fkd (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  YdBH varchar(20),
  Lx varchar(20),
  Type varchar(20),
  Rq datetime,
  DwID int,
  Bm varchar(30),
  DepID int,
  EmpID int,
  SysEmp varchar(10),
  JeFk decimal(18,2) NOT NULL DEFAULT 0,
  JeJs decimal(18,2) NOT NULL DEFAULT 0,
  WayPay varchar(20),
  BankID int,
  RqM datetime,
  JsdID int,
  Kd bit NOT NULL DEFAULT 1,
  Chk bit NOT NULL DEFAULT 0,
  UnChk bit NOT NULL DEFAULT 0,
  Cn bit NOT NULL DEFAULT 0,
  Js bit NOT NULL DEFAULT 0,
  Cancel bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0
)
GO
-- Purchase and other receipt notes: Rk = 1 once the goods are in.
CREATE TABLE RkdT (
  BH varchar(20) PRIMARY KEY,
  Lx varchar(20) NOT NULL,
  DdBH varchar(20),
  Rq datetime DEFAULT (GETDATE()),
  RqE datetime,
  RqM datetime,
  DwID int,
  Bm varchar(30),
  Kf varchar(30),
  DepID int,
  EmpID int,
  Kd bit NOT NULL DEFAULT 1,
  Rk bit NOT NULL DEFAULT 0,
  Js bit NOT NULL DEFAULT 0,
  RqJs datetime,
  Kp bit NOT NULL DEFAULT 0,
  Cancel bit NOT NULL DEFAULT 0,
  Fp bit NOT NULL DEFAULT 0,
  WayPay varchar(20),
  JeRk decimal(18,2) NOT NULL DEFAULT 0,
  JeJs decimal(18,2) NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0
)
GO
CREATE TABLE RkdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Nr decimal(18,4) NOT NULL DEFAULT 0,
  Np decimal(18,4) NOT NULL DEFAULT 0,
  Bs decimal(18,4) NOT NULL DEFAULT 0,
  DjRk decimal(18,4) NOT NULL DEFAULT 0,
  DjCp decimal(18,4) NOT NULL DEFAULT 0,
  DjCm decimal(18,4) NOT NULL DEFAULT 0,
  YdBH varchar(20),
  CpLev varchar(10),
  Sm varchar(200)
)
GO
-- Each day's assets: stock, funds, receivables, payables and repair discounts.
CREATE TABLE DayRecAcc (
  Rq datetime PRIMARY KEY,
  JeAll decimal(18,2) NOT NULL DEFAULT 0,
  JeKc decimal(18,2) NOT NULL DEFAULT 0,
  JeZj decimal(18,2) NOT NULL DEFAULT 0,
  JeYs decimal(18,2) NOT NULL DEFAULT 0,
  JeYf decimal(18,2) NOT NULL DEFAULT 0,
  JeZk decimal(18,2) NOT NULL DEFAULT 0
)
GO
-- Writes (replaces) the DayRecAcc row of a day from the notes up to the end of that day, each figure as the
-- screen 每日资产查询 drills down to counts it: 每日库存 (JeKc), 每日资金 (JeZj), 每日应收应付 (JeYs, JeYf),
-- 返修折款 (JeZk); JeAll = JeKc + JeZj + JeYs. The database's daily job runs it for the current day.
CREATE PROCEDURE SP_DayRecAcc @Rq datetime AS
BEGIN
  DECLARE @Day datetime, @End datetime, @Kc decimal(18,2), @Zj decimal(18,2), @Ys decimal(18,2), @Yf decimal(18,2), @Zk decimal(18,2)
  SET @Day = DATEADD(day, DATEDIFF(day, 0, @Rq), 0)
  SET @End = DATEADD(day, 1, @Day)
  SELECT @Kc = ISNULL(SUM(n * djcb), 0) FROM (
    SELECT CpBm.DjCb AS djcb,
      ISNULL((SELECT SUM(N) FROM Acc_CpFk WHERE CpBH = CpBm.CpBH), 0)
      + ISNULL((SELECT SUM(B.Nr) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Rk = 1 AND T.Cancel = 0 AND T.RqE < @End), 0)
      - ISNULL((SELECT SUM(B.Nc) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Ck = 1 AND T.RqE < @End), 0) AS n
    FROM Bas_CpBm AS CpBm WHERE CpBm.Km = 0) AS X
  SELECT @Zj = ISNULL(SUM(je), 0) FROM (
    SELECT Bank.Je
      + ISNULL((SELECT SUM(JeSk) FROM Skd WHERE Skd.BankID = Bank.ID AND Skd.Cn = 1 AND Skd.Cancel = 0 AND Skd.Rq < @End), 0)
      + ISNULL((SELECT SUM(JeSr) FROM Srd WHERE Srd.BankID = Bank.ID AND Srd.Cn = 1 AND Srd.Rq < @End), 0)
      - ISNULL((SELECT SUM(JeFk) FROM Fkd WHERE Fkd.BankID = Bank.ID AND Fkd.Cn = 1 AND Fkd.Cancel = 0 AND Fkd.Rq < @End), 0) AS je
    FROM Bas_Bank AS Bank WHERE Bank.TF = 1) AS X
  SELECT @Ys = ISNULL(SUM(ysk), 0), @Yf = ISNULL(SUM(yfk), 0) FROM (
    SELECT Dw.QcYs
      + ISNULL((SELECT SUM(JeXs) FROM CkdT WHERE CkdT.DwID = Dw.ID AND CkdT.Ck = 1 AND CkdT.RqE < @End), 0)
      - ISNULL((SELECT SUM(JeSk) FROM Skd WHERE Skd.DwID = Dw.ID AND Skd.Cn = 1 AND Skd.Cancel = 0 AND Skd.Rq < @End), 0) AS ysk,
      Dw.QcYf
      + ISNULL((SELECT SUM(JeRk) FROM RkdT WHERE RkdT.DwID = Dw.ID AND RkdT.Rk = 1 AND RkdT.Cancel = 0 AND RkdT.RqE < @End), 0)
      - ISNULL((SELECT SUM(JeFk) FROM Fkd WHERE Fkd.DwID = Dw.ID AND Fkd.Cn = 1 AND Fkd.Cancel = 0 AND Fkd.Rq < @End), 0) AS yfk
    FROM Bas_JxDw AS Dw WHERE Dw.TF = 1) AS X
  SELECT @Zk = ISNULL(SUM(JeFy), 0) FROM VD_Fyd WHERE Lx LIKE N'%折款%' AND Rq < @End
  DELETE FROM DayRecAcc WHERE Rq = @Day
  INSERT INTO DayRecAcc (Rq, JeAll, JeKc, JeZj, JeYs, JeYf, JeZk) VALUES (@Day, @Kc + @Zj + @Ys, @Kc, @Zj, @Ys, @Yf, @Zk)
END
GO
CREATE VIEW VD_Skd AS
SELECT S.ED, S.BH, S.YdBH, S.Lx, S.Type, S.Rq, S.RqE, S.DwID, S.Bm, S.DepID, S.EmpID, S.SysEmp, S.JeSk, S.JeJs, S.JeSk - S.JeJs AS jewj,
       S.WayPay, S.BankID, Bank.Jc AS BankJc, S.Kd, S.Cn, S.Js, S.Cancel, S.prn, S.Sm, S.TP,
       Dw.Jc AS WlDw, Dept.Mc AS Dept, Emp.Mc AS Jsr
FROM Skd AS S
LEFT OUTER JOIN Bas_Bank AS Bank ON Bank.ID = S.BankID
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = S.DwID
LEFT OUTER JOIN Bas_Dept AS Dept ON Dept.ID = S.DepID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = S.EmpID
GO
CREATE VIEW VD_Fkd AS
SELECT F.ED, F.BH, F.YdBH, F.Lx, F.Type, F.Rq, F.DwID, F.Bm, F.DepID, F.EmpID, F.SysEmp, F.JeFk, F.JeJs, F.JeFk - F.JeJs AS jewj,
       F.WayPay, F.BankID, Bank.Jc AS BankJc, F.Cn, F.Js, F.Cancel, F.prn, F.Sm, F.TP,
       Dw.Jc AS WlDw, Dept.Mc AS Dept, Emp.Mc AS Jsr
FROM Fkd AS F
LEFT OUTER JOIN Bas_Bank AS Bank ON Bank.ID = F.BankID
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = F.DwID
LEFT OUTER JOIN Bas_Dept AS Dept ON Dept.ID = F.DepID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = F.EmpID
GO
CREATE VIEW VD_RkdT AS
SELECT T.BH, T.Lx, T.DdBH, T.Rq, T.RqE, T.RqM, T.DwID, T.Bm, T.Kf, T.DepID, T.EmpID, T.Kd, T.Rk, T.Js, T.JeRk, T.JeJs, T.prn, T.Sm, T.TP,
       T.RqJs, T.Kp, T.Cancel, T.Fp, T.WayPay, Dw.Jc AS WlDw, Dept.Mc AS Dept, Emp.Mc AS Jsr
FROM RkdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Dept AS Dept ON Dept.ID = T.DepID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_RkdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Bs, B.Nr, B.Np, B.DjRk, B.DjCp, B.DjCm, B.Nr * B.DjRk AS JeRk,
       B.YdBH, B.CpLev, B.Sm, CpBm.DjCb AS djcb
FROM RkdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
-- Departments whose expense and income notes a user may see: all for the super user, else his own.
CREATE FUNCTION Func_RightFydTb (@EmpID int) RETURNS TABLE AS
RETURN (
  SELECT ID AS DepID FROM Bas_Dept
  WHERE EXISTS (SELECT 1 FROM Bas_Emp WHERE Bas_Emp.ID = @EmpID AND (Bas_Emp.Sup = 1 OR Bas_Emp.DepID = Bas_Dept.ID))
)
GO
CREATE FUNCTION Func_RightSrdTb (@EmpID int) RETURNS TABLE AS
RETURN (
  SELECT ID AS DepID FROM Bas_Dept
  WHERE EXISTS (SELECT 1 FROM Bas_Emp WHERE Bas_Emp.ID = @EmpID AND (Bas_Emp.Sup = 1 OR Bas_Emp.DepID = Bas_Dept.ID))
)
GO
-- 1 when the user may see the store's figures.
CREATE FUNCTION Func_RightFdCx (@EmpID int, @Bm varchar(30)) RETURNS bit AS
BEGIN
  RETURN (SELECT COUNT(*) FROM Func_RightFdTb(@EmpID) WHERE Bm = @Bm)
END
GO
-- Suppliers with purchase, payment, payable and invoiced purchase totals (voided notes left out). Mode 0: needs clearing (unsettled receipts and
-- payments both), 1: has payables, 2: has unsettled business, 3: all.
CREATE PROCEDURE Q_WjDwJh;1 @EmpID int, @Mode int, @Dm varchar(30), @Lx varchar(20) AS
BEGIN
  SELECT ID, jc, lx, QcYf + jerk - jefk AS yfk, qcyf, jerk, jefk, wjjhfp, hy, wjrk, wjfk
  FROM (
    SELECT Dw.ID, Dw.Jc AS jc, Dw.Lx AS lx, Dw.Hy AS hy, Dw.QcYf, CASE WHEN Dw.QcYf <> 0 THEN 1 ELSE 0 END AS qcyf,
           (SELECT ISNULL(SUM(JeRk), 0) FROM RkdT WHERE RkdT.DwID = Dw.ID AND RkdT.Rk = 1 AND RkdT.Cancel = 0) AS jerk,
           (SELECT ISNULL(SUM(JeFk), 0) FROM Fkd WHERE Fkd.DwID = Dw.ID AND Fkd.Cn = 1 AND Fkd.Cancel = 0) AS jefk,
           (SELECT ISNULL(SUM(JeRk), 0) FROM RkdT WHERE RkdT.DwID = Dw.ID AND RkdT.Rk = 1 AND RkdT.Cancel = 0 AND RkdT.Kp = 1) AS wjjhfp,
           (SELECT COUNT(*) FROM RkdT WHERE RkdT.DwID = Dw.ID AND RkdT.Rk = 1 AND RkdT.Cancel = 0 AND RkdT.Js = 0) AS wjrk,
           (SELECT COUNT(*) FROM Fkd WHERE Fkd.DwID = Dw.ID AND Fkd.Cn = 1 AND Fkd.Cancel = 0 AND Fkd.Js = 0) AS wjfk
    FROM Bas_JxDw AS Dw
    WHERE Dw.TF = 1 AND (Dw.Dm LIKE @Dm OR Dw.Jc LIKE @Dm) AND ISNULL(Dw.Lx, '') LIKE @Lx
  ) AS X
  WHERE @Mode = 3 OR (@Mode = 0 AND wjrk > 0 AND wjfk > 0) OR (@Mode = 1 AND QcYf + jerk - jefk <> 0) OR (@Mode = 2 AND wjrk + wjfk > 0)
  ORDER BY jc
END
GO
-- Payment notes in a period (voided ones only when asked).
CREATE PROCEDURE Q_FkdBCd;1 @EmpID int, @RqS datetime, @RqE datetime, @Fd varchar(30), @FkLx varchar(20), @CwLx varchar(20),
  @WlDw varchar(50), @Bm varchar(30), @Ywy varchar(10), @Czy varchar(10), @FkFs varchar(20), @Zh varchar(30), @Cancel int AS
BEGIN
  SELECT F.Rq AS rq, F.BH, F.WlDw AS wldw, F.Lx AS lx, F.Type, F.WayPay AS waypay, F.BankJc AS bankjc, F.JeFk AS jefk, F.Js AS js,
         F.Bm AS bm, F.Jsr AS jsr, F.SysEmp, F.YdBH AS ydbh, F.Cancel AS cancel, F.JeJs AS jesk
  FROM VD_Fkd AS F
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(F.Bm, '')
  WHERE F.Rq >= @RqS AND F.Rq < DATEADD(day, 1, @RqE) AND ISNULL(F.Bm, '') LIKE @Fd AND ISNULL(F.Lx, '') LIKE @FkLx
    AND ISNULL(F.Type, '') LIKE @CwLx AND ISNULL(F.WlDw, '') LIKE @WlDw AND ISNULL(F.Dept, '') LIKE @Bm AND ISNULL(F.Jsr, '') LIKE @Ywy
    AND ISNULL(F.SysEmp, '') LIKE @Czy AND ISNULL(F.WayPay, '') LIKE @FkFs AND ISNULL(F.BankJc, '') LIKE @Zh
    AND (F.Cancel = 0 OR @Cancel = 1)
  ORDER BY F.Rq, F.BH
END
GO
-- Payment totals per payment way.
CREATE PROCEDURE Q_FkdTCd;1 @EmpID int, @RqS datetime, @RqE datetime, @Fd varchar(30), @FkLx varchar(20), @WlDw varchar(50),
  @Bm varchar(30), @Ywy varchar(10), @Czy varchar(10), @FkFs varchar(20) AS
BEGIN
  SELECT ISNULL(F.WayPay, '') AS waypay, SUM(F.JeFk) AS je
  FROM VD_Fkd AS F
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(F.Bm, '')
  WHERE F.Cancel = 0 AND F.Rq >= @RqS AND F.Rq < DATEADD(day, 1, @RqE) AND ISNULL(F.Bm, '') LIKE @Fd AND ISNULL(F.Lx, '') LIKE @FkLx
    AND ISNULL(F.WlDw, '') LIKE @WlDw AND ISNULL(F.Dept, '') LIKE @Bm AND ISNULL(F.Jsr, '') LIKE @Ywy
    AND ISNULL(F.SysEmp, '') LIKE @Czy AND ISNULL(F.WayPay, '') LIKE @FkFs
  GROUP BY ISNULL(F.WayPay, '')
  ORDER BY waypay
END
GO
-- Receipt notes in a period (voided ones only when asked).
CREATE PROCEDURE Q_SkdBCd;1 @EmpID int, @RqS datetime, @RqE datetime, @Fd varchar(30), @Dept varchar(30), @SkLx varchar(20),
  @CwLx varchar(20), @WlDw varchar(50), @Ywy varchar(10), @Czy varchar(10), @SkFs varchar(20), @Zh varchar(30), @Cancel int AS
BEGIN
  SELECT S.Rq AS rq, S.BH, S.WlDw AS wldw, S.Lx AS lx, S.Type, S.WayPay AS waypay, S.BankJc AS bankjc, S.JeSk AS jesk, S.Js AS js,
         S.Bm AS bm, S.Jsr AS jsr, S.SysEmp, S.YdBH AS ydbh, S.Cancel AS cancel
  FROM VD_Skd AS S
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(S.Bm, '')
  WHERE S.Rq >= @RqS AND S.Rq < DATEADD(day, 1, @RqE) AND ISNULL(S.Bm, '') LIKE @Fd AND ISNULL(S.Dept, '') LIKE @Dept
    AND ISNULL(S.Lx, '') LIKE @SkLx AND ISNULL(S.Type, '') LIKE @CwLx AND ISNULL(S.WlDw, '') LIKE @WlDw AND ISNULL(S.Jsr, '') LIKE @Ywy
    AND ISNULL(S.SysEmp, '') LIKE @Czy AND ISNULL(S.WayPay, '') LIKE @SkFs AND ISNULL(S.BankJc, '') LIKE @Zh
    AND (S.Cancel = 0 OR @Cancel = 1)
  ORDER BY S.Rq, S.BH
END
GO
-- Receipt totals per receipt way.
CREATE PROCEDURE Q_SkdTCd;1 @EmpID int, @RqS datetime, @RqE datetime, @Fd varchar(30), @SkLx varchar(20), @WlDw varchar(50),
  @Dept varchar(30), @Ywy varchar(10), @Czy varchar(10), @SkFs varchar(20) AS
BEGIN
  SELECT ISNULL(S.WayPay, '') AS waypay, SUM(S.JeSk) AS je
  FROM VD_Skd AS S
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(S.Bm, '')
  WHERE S.Cancel = 0 AND S.Rq >= @RqS AND S.Rq < DATEADD(day, 1, @RqE) AND ISNULL(S.Bm, '') LIKE @Fd AND ISNULL(S.Lx, '') LIKE @SkLx
    AND ISNULL(S.WlDw, '') LIKE @WlDw AND ISNULL(S.Dept, '') LIKE @Dept AND ISNULL(S.Jsr, '') LIKE @Ywy
    AND ISNULL(S.SysEmp, '') LIKE @Czy AND ISNULL(S.WayPay, '') LIKE @SkFs
  GROUP BY ISNULL(S.WayPay, '')
  ORDER BY waypay
END
GO
-- Stock movements of a store's products in a period: opening (the store's opening stock and the
-- notes before the period), purchase, sales, internal, transfer, lend and borrow, warranty out and
-- back, and closing, by quantity (amounts at cost). The price adjustment notes hold no store, so the
-- adjusted amount (jetj) is 0.
CREATE PROCEDURE Q_TjJxcFk;1 @EmpID int, @RqS datetime, @RqE datetime, @Kf varchar(30), @Dl varchar(30), @LbMc varchar(30),
  @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT cpbh, cpmc, mc, nqc, nqc * djcb AS jeqc, nr, jerk, nc, jeck, nnbr, nnbr * djcb AS jenbr, nnbc, nnbc * djcb AS jenbc,
         ndr, ndc, njc, njr, nbx, nbb, nqc + nr + nnbr + ndr + njr + nbb - nc - nnbc - ndc - njc - nbx AS nqm,
         (nqc + nr + nnbr + ndr + njr + nbb - nc - nnbc - ndc - njc - nbx) * djcb AS jeqm, 0 AS jetj
  FROM (
    SELECT CpBm.CpBH AS cpbh, CpBm.Mc AS cpmc, Kf.Mc AS mc, CpBm.DjCb AS djcb,
      (SELECT ISNULL(SUM(N), 0) FROM Acc_CpFk WHERE CpBH = CpBm.CpBH AND Bm = Kf.Mc)
      + (SELECT ISNULL(SUM(B.Nr), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Rk = 1 AND T.RqE < @RqS)
      - (SELECT ISNULL(SUM(B.Nc), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Ck = 1 AND T.RqE < @RqS) AS nqc,
      (SELECT ISNULL(SUM(B.Nr), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Rk = 1 AND T.Lx LIKE N'进货%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS nr,
      (SELECT ISNULL(SUM(B.Nr * B.DjRk), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Rk = 1 AND T.Lx LIKE N'进货%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS jerk,
      (SELECT ISNULL(SUM(B.Nr), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Rk = 1 AND T.Lx LIKE N'内部%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS nnbr,
      (SELECT ISNULL(SUM(B.Nr), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Rk = 1 AND T.Lx LIKE N'调%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS ndr,
      (SELECT ISNULL(SUM(B.Nr), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Rk = 1 AND T.Lx LIKE N'借入%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS njr,
      (SELECT ISNULL(SUM(B.Nc), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Ck = 1 AND T.Lx LIKE N'销售%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS nc,
      (SELECT ISNULL(SUM(B.Nc * B.DjCb), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Ck = 1 AND T.Lx LIKE N'销售%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS jeck,
      (SELECT ISNULL(SUM(B.Nc), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Ck = 1 AND T.Lx LIKE N'内部%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS nnbc,
      (SELECT ISNULL(SUM(B.Nc), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Ck = 1 AND T.Lx LIKE N'调%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS ndc,
      (SELECT ISNULL(SUM(B.Nc), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Ck = 1 AND T.Lx LIKE N'借出%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS njc,
      (SELECT ISNULL(SUM(B.Nc), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Ck = 1 AND T.Lx LIKE N'保修%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS nbx,
      (SELECT ISNULL(SUM(B.Nr), 0) FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf = Kf.Mc AND T.Rk = 1 AND T.Lx LIKE N'保修%' AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE)) AS nbb
    FROM VB_CpBm AS CpBm, Bas_Kf AS Kf
    WHERE CpBm.Km = 0 AND Kf.TF = 1 AND Kf.Mc LIKE @Kf AND ISNULL(CpBm.DlMc, '') LIKE @Dl AND ISNULL(CpBm.LbMc, '') LIKE @LbMc
      AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND CpBm.CpBH LIKE @CpBH
  ) AS X
  WHERE nqc <> 0 OR nr <> 0 OR nc <> 0 OR nnbr <> 0 OR nnbc <> 0 OR ndr <> 0 OR ndc <> 0 OR njc <> 0 OR njr <> 0 OR nbx <> 0 OR nbb <> 0
  ORDER BY mc, cpbh
END
GO
-- Voids an income note: refused when it was changed since it was read (TP) or is already settled.
CREATE PROCEDURE SP_SrdUd @EmpID int, @BH varchar(20), @TP int, @Rest varchar(80) OUTPUT AS
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Srd WHERE BH = @BH AND TP = @TP)
  BEGIN
    SET @Rest = N'收入单 ' + @BH + N' 已被修改, 请刷新后再操作'
    RETURN -1
  END
  IF EXISTS (SELECT 1 FROM Srd WHERE BH = @BH AND Js = 1)
  BEGIN
    SET @Rest = N'收入单 ' + @BH + N' 已结算, 不能作废'
    RETURN -2
  END
  UPDATE Srd SET Cn = 0, TP = TP + 1 WHERE BH = @BH
  SET @Rest = N'已作废'
  RETURN 0
END
GO
-- ==== Stock: opening stock, lend and borrow, transfers, orders, code tables ====
-- Opening stock of the branch stores, and goods borrowed in from partners (on hand until returned or bought).
CREATE TABLE Acc_CpFk (
  ED int IDENTITY(1,1) PRIMARY KEY,
  Bm varchar(30) NOT NULL,
  CpBH varchar(20) NOT NULL,
  N decimal(18,4) NOT NULL DEFAULT 0,
  RqE datetime
)
GO
CREATE TABLE Acc_CpJr (
  ED int IDENTITY(1,1) PRIMARY KEY,
  Bm varchar(30) NOT NULL,
  DwID int NOT NULL,
  CpBH varchar(20) NOT NULL,
  N decimal(18,4) NOT NULL DEFAULT 0,
  Ph varchar(50),
  Sm varchar(200)
)
GO
-- Lend-out notes (Nr: quantity returned) and return-out notes (borrowed goods given back).
CREATE TABLE JcdT (
  BH varchar(20) PRIMARY KEY,
  Lx varchar(20),
  Rq datetime,
  RqB datetime,
  DwID int,
  FdID int,
  Kf varchar(30),
  EmpID int,
  SysEmp varchar(10),
  Kd bit NOT NULL DEFAULT 1,
  Ck bit NOT NULL DEFAULT 0,
  Cancel bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0
)
GO
CREATE TABLE JcdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Nc decimal(18,4) NOT NULL DEFAULT 0,
  Nr decimal(18,4) NOT NULL DEFAULT 0,
  DjCb decimal(18,4) NOT NULL DEFAULT 0,
  DjXs decimal(18,4) NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE JfdT (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Lx varchar(20),
  Rq datetime,
  DwID int,
  Kf varchar(30),
  EmpID int,
  SysEmp varchar(10),
  Kd bit NOT NULL DEFAULT 1,
  Ck bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0
)
GO
CREATE TABLE JfdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20),
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Nc decimal(18,4) NOT NULL DEFAULT 0,
  DjRk decimal(18,4) NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
-- Transfer notes between stores (DcDw: the store sending).
CREATE TABLE DbdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  DcDw varchar(30),
  DrDw varchar(30),
  EmpID int,
  SysEmp varchar(10),
  prn bit NOT NULL DEFAULT 0,
  Kd bit NOT NULL DEFAULT 1,
  Ck bit NOT NULL DEFAULT 0,
  Cancel bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE DbdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Nd decimal(18,4) NOT NULL DEFAULT 0,
  DjCb decimal(18,4) NOT NULL DEFAULT 0,
  DjXs decimal(18,4) NOT NULL DEFAULT 0
)
GO
CREATE TABLE DbdD (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  CpBH varchar(20) NOT NULL,
  Ph varchar(50),
  N decimal(18,4) NOT NULL DEFAULT 1
)
GO
-- Purchase orders (Nr: quantity received so far).
-- Purchase orders: Rk = 1 once the goods are in, JeRk the amount received, Jeyf the amount paid ahead.
CREATE TABLE JhDdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  RqD datetime,
  RqM datetime,
  DwID int,
  Bm varchar(30),
  Kf varchar(30),
  EmpID int,
  SysEmp varchar(10),
  YdBH varchar(20),
  HtBH varchar(30),
  Kd bit NOT NULL DEFAULT 1,
  Rk bit NOT NULL DEFAULT 0,
  Chk bit NOT NULL DEFAULT 0,
  Cn bit NOT NULL DEFAULT 0,
  Js bit NOT NULL DEFAULT 0,
  Cancel bit NOT NULL DEFAULT 0,
  JeRk decimal(18,2) NOT NULL DEFAULT 0,
  Jeyf decimal(18,2) NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE VIEW VD_JhDdT AS
SELECT T.BH, T.Rq, T.RqD, T.RqM, T.DwID, T.Bm, T.Kf, T.YdBH, T.HtBH, T.Kd, T.Rk, T.Chk, T.Cn, T.Js, T.Cancel,
       T.JeRk, T.Jeyf, T.Sm, Dw.Jc AS WlDw, Emp.Mc AS Jsr
FROM JhDdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE TABLE JhDdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Bs decimal(18,4) NOT NULL DEFAULT 0,
  Nd decimal(18,4) NOT NULL DEFAULT 0,
  Nr decimal(18,4) NOT NULL DEFAULT 0,
  Np decimal(18,4) NOT NULL DEFAULT 0,
  DjRk decimal(18,4) NOT NULL DEFAULT 0,
  DjCp decimal(18,4) NOT NULL DEFAULT 0,
  DjCm decimal(18,4) NOT NULL DEFAULT 0,
  YdBH varchar(20),
  CpLev varchar(10),
  Sm varchar(200)
)
GO
-- Serial numbers given out on an outgoing note's lines.
CREATE TABLE CkdD (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  CpBH varchar(20) NOT NULL,
  Ph varchar(50),
  N decimal(18,4) NOT NULL DEFAULT 1
)
GO
-- Serial numbers received on a receipt note's lines.
CREATE TABLE RkdD (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  CpBH varchar(20) NOT NULL,
  Ph varchar(50),
  N decimal(18,4) NOT NULL DEFAULT 1
)
GO
-- Bad parts ledger: opening, in, out and balance per movement.
CREATE TABLE WlBad (
  ED int IDENTITY(1,1) PRIMARY KEY,
  CpBH varchar(20) NOT NULL,
  Rq datetime,
  lx varchar(20),
  bh varchar(20),
  nqc decimal(18,4) NOT NULL DEFAULT 0,
  nr decimal(18,4) NOT NULL DEFAULT 0,
  nc decimal(18,4) NOT NULL DEFAULT 0,
  ny decimal(18,4) NOT NULL DEFAULT 0
)
GO
-- Code tables: fault causes and repair results.
CREATE TABLE Bas_Err (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Num int,
  Dm varchar(10),
  Mc varchar(50)
)
GO
CREATE TABLE Bas_Result (
  ID int IDENTITY(1,1) PRIMARY KEY,
  Num int,
  Dm varchar(10),
  Mc varchar(50)
)
GO
-- Stock per store: opening stock, goods in, less goods out and lent out not yet returned.
CREATE VIEW VA_CpKc AS
SELECT Bm, CpBH, SUM(N) AS N FROM (
  SELECT Bm, CpBH, N FROM Acc_CpFk
  UNION ALL SELECT T.Kf, B.CpBH, B.Nr FROM RkdB AS B INNER JOIN RkdT AS T ON T.BH = B.BH WHERE T.Rk = 1
  UNION ALL SELECT T.Kf, B.CpBH, -B.Nc FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE T.Ck = 1
  UNION ALL SELECT T.Kf, B.CpBH, B.Nr - B.Nc FROM JcdB AS B INNER JOIN JcdT AS T ON T.BH = B.BH WHERE T.Ck = 1 AND T.Cancel = 0
  UNION ALL SELECT T.DcDw, B.CpBH, -B.Nd FROM DbdB AS B INNER JOIN DbdT AS T ON T.BH = B.BH WHERE T.Ck = 1 AND T.Cancel = 0
  UNION ALL SELECT T.DrDw, B.CpBH, B.Nd FROM DbdB AS B INNER JOIN DbdT AS T ON T.BH = B.BH WHERE T.Ck = 1 AND T.Cancel = 0
) AS X
GROUP BY Bm, CpBH
GO
CREATE VIEW VA_CpFk AS
SELECT Fk.ED, Fk.Bm, Fk.CpBH, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, CpBm.JlDw, CpBm.DjCb, CpBm.DM AS Dm, CpBm.Mc AS CpMc,
       Fk.N * CpBm.DjCb AS JeCb, CpBm.TF, CpBm.Km, Fk.N AS n
FROM Acc_CpFk AS Fk INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = Fk.CpBH
GO
CREATE VIEW VA_WbKc AS
SELECT Jr.ED, Jr.Bm, Jr.CpBH, CpBm.Mc AS CpMc, CpBm.LbID, CpBm.LbMc, CpBm.JlDw, CpBm.Tm, CpBm.XL, CpBm.Xh, CpBm.DjCb,
       Jr.N, Jr.Ph, Jr.DwID, Dw.Jc AS WlDw, Jr.Sm
FROM Acc_CpJr AS Jr
INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = Jr.CpBH
INNER JOIN Bas_JxDw AS Dw ON Dw.ID = Jr.DwID
GO
CREATE VIEW VA_CpBx AS
SELECT CpBH, SUM(nr - nc) AS NBad FROM WlBad GROUP BY CpBH
GO
CREATE VIEW VD_JcdT AS
SELECT T.BH, T.Lx AS lx, T.Rq AS rq, T.RqB AS rqb, T.DwID, T.FdID AS fdid, T.Kf AS kf, T.Kd, T.Ck, T.Cancel, T.prn, T.Sm AS sm, T.TP,
       T.SysEmp, Dw.Jc AS wldw, Emp.Mc AS jsr
FROM JcdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_JcdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH AS cpbh, CpBm.Mc AS cpmc, CpBm.JlDw AS jldw, B.Nc AS nc, B.Nr AS nr, B.DjCb AS djcb, B.Nc * B.DjXs AS jexs, B.Sm
FROM JcdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_JfdT AS
SELECT T.ED, T.BH, T.Lx, T.Rq, T.DwID, T.Kf, T.Kd, T.Ck, T.prn, T.Sm, T.TP, T.SysEmp, Dw.Jc AS WlDw, Emp.Mc AS Jsr
FROM JfdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_JfdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH AS cpbh, CpBm.Mc AS cpmc, CpBm.JlDw AS jldw, B.Nc AS nc, B.DjRk AS djrk, B.Sm AS sm
FROM JfdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_DbdT AS
SELECT T.BH, T.Rq AS rq, T.DcDw AS dcdw, T.DrDw AS drdw, Emp.Mc AS jsr, T.SysEmp AS sysemp, T.Kd, T.Ck, T.Cancel, T.prn, T.Sm AS sm
FROM DbdT AS T LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_DbdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Nd
FROM DbdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_JhDdB AS
SELECT B.ED, B.Num, B.BH, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Bs, B.Nd, B.Nr, B.Np, B.DjRk, B.DjCp, B.DjCm,
       B.Nd * B.DjRk AS JeDd, B.Nr * B.DjRk AS JeRk, B.Sm, B.YdBH, B.CpLev
FROM JhDdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
-- Products matching a code, name or model pattern, with their stock nfk in the given store.
CREATE PROCEDURE Q_GetCpFm;1 @EmpID int, @CpBH varchar(30), @Kf varchar(30) AS
BEGIN
  SELECT CpBm.CpBH, CpBm.Mc, CpBm.Gg, CpBm.Xh, CpBm.JlDw, CpBm.LbMc, CpBm.num, ISNULL(Kc.N, 0) AS nfk
  FROM VB_CpBm AS CpBm LEFT OUTER JOIN VA_CpKc AS Kc ON Kc.CpBH = CpBm.CpBH AND Kc.Bm = @Kf
  WHERE CpBm.TF = 1 AND (CpBm.CpBH LIKE @CpBH OR CpBm.Mc LIKE @CpBH OR ISNULL(CpBm.Xh, '') LIKE @CpBH OR ISNULL(CpBm.DM, '') LIKE @CpBH)
  ORDER BY CpBm.CpBH
END
GO
-- A receipt note's head.
CREATE PROCEDURE Q_RkdCx;1 @EmpID int, @BH varchar(20) AS
BEGIN
  SELECT T.BH, T.Lx AS lx, T.Rq AS rq, T.RqE AS rqe, T.RqM AS Rqm, T.DdBH AS ddbh, T.Kf AS kf, T.WlDw AS wldw, Dw.Mc AS dwmc,
         T.Jsr AS jsr, E.SysEmp AS sysemp, T.WayPay AS waypay, T.JeRk AS jerk, T.Rk AS rk, T.Js AS js, T.RqJs AS rqjs, T.Kp AS kp,
         T.Cancel AS cancel, T.Fp AS fp, T.prn, T.Sm AS sm
  FROM VD_RkdT AS T
  LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
  LEFT OUTER JOIN (SELECT ID, Mc AS SysEmp FROM Bas_Emp) AS E ON E.ID = T.EmpID
  WHERE T.BH = @BH
END
GO
-- A purchase order's head.
CREATE PROCEDURE Q_JhDdCx;1 @EmpID int, @BH varchar(20) AS
BEGIN
  SELECT T.BH, T.Rq AS rq, Dw.Jc AS wldw, T.Kf AS kf, Dw.Mc AS custmc, T.SysEmp AS sysemp, Emp.Mc AS jsr, T.Sm AS sm
  FROM JhDdT AS T
  LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
  LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
  WHERE T.BH = @BH
END
GO
-- An outgoing note's head.
CREATE PROCEDURE Q_CkdCx;1 @EmpID int, @BH varchar(20) AS
BEGIN
  SELECT T.BH AS bh, T.Lx AS lx, T.Rq AS rq, T.RqE AS rqe, T.WlDw AS wldw, T.DwMc AS dwmc, T.DwID AS dwid, T.Kf AS kf, T.KfID AS kfid,
         Fd.ID AS fdid, Fd.tel AS fdtel, Fd.addr AS fdaddr, T.WayPay AS waypay, T.Jsr AS jsr, Kd.Mc AS sysemp, T.JeXs AS jexs, T.prn, T.Sm AS sm
  FROM VD_CkdT AS T
  LEFT OUTER JOIN Bas_Fd AS Fd ON Fd.Mc = T.Bm
  LEFT OUTER JOIN Bas_Emp AS Kd ON Kd.ID = T.EmpID
  WHERE T.BH = @BH
END
GO
-- Stock of the products in a store: on hand, borrowed in, sales, lend and transfer notes made and not yet out,
-- what is left to sell, on order and at the repairer. Picking (nlk), pieces (ng) and the list prices have no notes
-- or columns in this database: they are 0.
CREATE PROCEDURE Q_KfFkKc;1 @EmpID int, @Kf varchar(30), @Dm varchar(30), @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT cpbh, cpmc, jidw, nkc + njr AS nt, nkc, njr, 0 AS nlk, nkc AS nky, nkd, ndb, nkc - nkd - njc - ndb AS nxs, nd, njc, nfx, 0 AS ng,
         cplev, 0 AS djfd, 0 AS djpf, 0 AS djls, 0 AS djcf, 0 AS djcm, djcb, nkc * djcb AS jecb
  FROM (
    SELECT CpBm.CpBH AS cpbh, CpBm.Mc AS cpmc, CpBm.JlDw AS jidw, NULL AS cplev, CpBm.DjCb AS djcb,
      (SELECT ISNULL(SUM(B.Nd - B.Nr), 0) FROM JhDdB AS B INNER JOIN JhDdT AS T ON T.BH = B.BH
        WHERE B.CpBH = CpBm.CpBH AND T.Kf LIKE @Kf AND T.Kd = 1 AND T.Rk = 0 AND T.Cancel = 0) AS nd,
      (SELECT ISNULL(SUM(Nx), 0) FROM VA_CpFxdV WHERE VA_CpFxdV.CpBH = CpBm.CpBH) AS nfx,
      (SELECT ISNULL(SUM(N), 0) FROM VA_CpKc WHERE VA_CpKc.CpBH = CpBm.CpBH AND VA_CpKc.Bm LIKE @Kf) AS nkc,
      (SELECT ISNULL(SUM(N), 0) FROM Acc_CpJr WHERE Acc_CpJr.CpBH = CpBm.CpBH AND Acc_CpJr.Bm LIKE @Kf) AS njr,
      (SELECT ISNULL(SUM(B.Nc), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf LIKE @Kf AND T.Kd = 1 AND T.Ck = 0) AS nkd,
      (SELECT ISNULL(SUM(B.Nc - B.Nr), 0) FROM JcdB AS B INNER JOIN JcdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf LIKE @Kf AND T.Kd = 1 AND T.Ck = 0 AND T.Cancel = 0) AS njc,
      (SELECT ISNULL(SUM(B.Nd), 0) FROM DbdB AS B INNER JOIN DbdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.DcDw LIKE @Kf AND T.Kd = 1 AND T.Ck = 0 AND T.Cancel = 0) AS ndb
    FROM VB_CpBm AS CpBm
    WHERE CpBm.TF = 1 AND CpBm.Km = 0 AND (ISNULL(CpBm.DM, '') LIKE @Dm OR CpBm.Mc LIKE @Dm) AND ISNULL(CpBm.LbMc, '') LIKE @LbMc
      AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND CpBm.CpBH LIKE @CpBH
  ) AS X
  WHERE nkc <> 0 OR njr <> 0 OR nkd <> 0 OR njc <> 0 OR ndb <> 0 OR nd <> 0 OR nfx <> 0
  ORDER BY cpbh
END
GO
-- Goods lent out and not yet returned, per line.
CREATE PROCEDURE Q_TjCpJcCm;1 @EmpID int, @JcLx varchar(20), @Kf varchar(30), @WlDw varchar(50), @Jsr varchar(10), @LbMc varchar(30),
  @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT T.BH AS bh, T.lx, T.rqb AS rq, T.rq AS rqe, T.wldw, B.cpbh, B.cpmc, B.jldw, B.nc - B.nr AS nc, (B.nc - B.nr) * B.djcb AS jecb, B.jexs, T.jsr
  FROM VD_JcdT AS T
  INNER JOIN VD_JcdB AS B ON B.BH = T.BH
  LEFT OUTER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.cpbh
  WHERE T.Ck = 1 AND T.Cancel = 0 AND B.nc > B.nr AND ISNULL(T.lx, '') LIKE @JcLx AND ISNULL(T.kf, '') LIKE @Kf
    AND ISNULL(T.wldw, '') LIKE @WlDw AND ISNULL(T.jsr, '') LIKE @Jsr AND ISNULL(CpBm.LbMc, '') LIKE @LbMc
    AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND B.cpbh LIKE @CpBH
  ORDER BY T.rq, T.BH
END
GO
-- Return-out notes made and not yet out.
CREATE PROCEDURE Q_JfdKd;1 @EmpID int, @Lx varchar(20), @WlDw varchar(50), @Jsr varchar(10) AS
BEGIN
  SELECT Rq AS rq, BH AS bh, Lx AS lx, Kf AS kf, WlDw AS wldw, Jsr AS jsr, SysEmp AS sysemp, prn, Sm AS sm, ED AS ed, TP AS tp
  FROM VD_JfdT
  WHERE Kd = 1 AND Ck = 0 AND ISNULL(Lx, '') LIKE @Lx AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Jsr, '') LIKE @Jsr
  ORDER BY Rq, BH
END
GO
-- Voids a return-out note: refused when changed since it was read, or already out.
CREATE PROCEDURE SP_JfdUd @EmpID int, @BH varchar(20), @TP int, @Rest varchar(80) OUTPUT AS
BEGIN
  IF NOT EXISTS (SELECT 1 FROM JfdT WHERE BH = @BH AND TP = @TP)
  BEGIN
    SET @Rest = N'还出单 ' + @BH + N' 已被修改, 请刷新后再操作'
    RETURN -1
  END
  IF EXISTS (SELECT 1 FROM JfdT WHERE BH = @BH AND Ck = 1)
  BEGIN
    SET @Rest = N'还出单 ' + @BH + N' 已出库, 不能作废'
    RETURN -2
  END
  UPDATE JfdT SET Kd = 0, TP = TP + 1 WHERE BH = @BH
  SET @Rest = N'已作废'
  RETURN 0
END
GO
-- Confirms a store's opening stock; when no store is left, the sub-warehouse set-up is done.
CREATE PROCEDURE SP_AccOkFk @EmpID int, @Kf varchar(30), @Rest varchar(80) OUTPUT AS
BEGIN
  IF NOT EXISTS (SELECT 1 FROM Bas_Kf WHERE Mc = @Kf AND Jz = 0)
  BEGIN
    SET @Rest = N'库房 ' + @Kf + N' 不需要建账'
    RETURN -1
  END
  UPDATE Bas_Kf SET Jz = 1 WHERE Mc = @Kf
  UPDATE Acc_CpFk SET RqE = (SELECT RqE FROM Sys) WHERE Bm = @Kf
  IF NOT EXISTS (SELECT 1 FROM Bas_Kf WHERE (Lx = N'分店' OR Lx = N'分库') AND Jz = 0 AND TF = 1)
    UPDATE Sys SET QcFk = 1
  SET @Rest = N'库房 ' + @Kf + N' 期初库存已设定'
  RETURN 0
END
GO
-- ==== Other documents: quotes, warranty, price adjustment, borrow-in, returns, repair, service, transfers ====
-- Quotes.
CREATE TABLE BjdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  DwID int,
  EmpID int,
  SysEmp varchar(10),
  WayPay varchar(20),
  WayTh varchar(20),
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE BjdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  N decimal(18,4) NOT NULL DEFAULT 0,
  Dj decimal(18,4) NOT NULL DEFAULT 0
)
GO
-- Warranty notes (goods taken in for warranty) and their return-out notes.
-- Stock: our own goods (not a customer's); Rk: taken in; Ck: given back; IsReplace: given back as other goods.
CREATE TABLE BxdT (
  BH varchar(20) PRIMARY KEY,
  ED int,
  Lx varchar(20),
  Rq datetime,
  RqE datetime,
  RqF datetime,
  DwID int,
  CustID int,
  CustMc varchar(50),
  EmpID int,
  SysEmp varchar(10),
  Stock bit NOT NULL DEFAULT 0,
  Bad bit NOT NULL DEFAULT 0,
  Qc bit NOT NULL DEFAULT 0,
  Kd bit NOT NULL DEFAULT 1,
  Rk bit NOT NULL DEFAULT 0,
  Ck bit NOT NULL DEFAULT 0,
  IsReplace bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200),
  TP int NOT NULL DEFAULT 0
)
GO
CREATE TABLE BxdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Ph varchar(50),
  N decimal(18,4) NOT NULL DEFAULT 1,
  Nr decimal(18,4) NOT NULL DEFAULT 0,
  Nc decimal(18,4) NOT NULL DEFAULT 0,
  RqB datetime,
  RqXs datetime,
  DwID int,
  EmpID int,
  CpCxd varchar(50),
  CpStatus varchar(50),
  IdeaCl varchar(50),
  IsCharge bit NOT NULL DEFAULT 0,
  JeCharge decimal(18,2) NOT NULL DEFAULT 0,
  TestInfo varchar(200),
  Sm varchar(200),
  Sm1 varchar(200),
  Sm2 varchar(200)
)
GO
CREATE TABLE BbdT (
  BH varchar(20) PRIMARY KEY,
  ED int,
  Rq datetime,
  RqE datetime,
  DwID int,
  CustID int,
  CustMc varchar(50),
  Stock bit NOT NULL DEFAULT 0,
  FlagBad bit NOT NULL DEFAULT 0,
  FlagTh bit NOT NULL DEFAULT 0,
  FlagXsTh bit NOT NULL DEFAULT 0,
  Kd bit NOT NULL DEFAULT 1,
  Ck bit NOT NULL DEFAULT 0,
  CustTel varchar(30),
  TranAddr varchar(100),
  TranTel varchar(30),
  EmpID int,
  SysEmp varchar(10),
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE BbdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  YdBH varchar(20),
  CpBH varchar(20) NOT NULL,
  Ph varchar(50),
  CpBH2 varchar(20),
  Ph2 varchar(50),
  Nc decimal(18,4) NOT NULL DEFAULT 1,
  DjCb decimal(18,4) NOT NULL DEFAULT 0,
  DjXs decimal(18,4) NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
-- Price adjustment notes.
CREATE TABLE TjdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  RqE datetime,
  DepID int,
  EmpID int,
  SysEmp varchar(10),
  Kd bit NOT NULL DEFAULT 1,
  Cn bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE TjdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  CpBH varchar(20) NOT NULL,
  N decimal(18,4) NOT NULL DEFAULT 0,
  DjOld decimal(18,4) NOT NULL DEFAULT 0,
  DjNew decimal(18,4) NOT NULL DEFAULT 0
)
GO
-- Borrow-in notes, and returned-goods notes (goods lent out coming back, YdBH the lend-out note).
CREATE TABLE JrdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  DwID int,
  Kf varchar(30),
  EmpID int,
  SysEmp varchar(10),
  Kd bit NOT NULL DEFAULT 1,
  Rk bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE JrdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Nr decimal(18,4) NOT NULL DEFAULT 0,
  DjRk decimal(18,4) NOT NULL DEFAULT 0
)
GO
CREATE TABLE JbdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  DwID int,
  Kf varchar(30),
  YdBH varchar(20),
  EmpID int,
  SysEmp varchar(10),
  Kd bit NOT NULL DEFAULT 1,
  Rk bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE JbdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  Num int NOT NULL DEFAULT 0,
  CpBH varchar(20) NOT NULL,
  Nr decimal(18,4) NOT NULL DEFAULT 0
)
GO
-- Repair-send notes (goods sent to a repairer).
CREATE TABLE FxdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  DwID int,
  EmpID int,
  SysEmp varchar(10),
  Kd bit NOT NULL DEFAULT 1,
  Ck bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE FxdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  VED int,
  CpBH varchar(20) NOT NULL,
  Ph varchar(50),
  N decimal(18,4) NOT NULL DEFAULT 1,
  Sm varchar(200)
)
GO
-- Repair service notes.
CREATE TABLE FwdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  Rq0 datetime,
  Rq1 datetime,
  RqB datetime,
  RqS0 datetime,
  RqS datetime,
  Lx varchar(20),
  DwID int,
  GrID int,
  CustMc varchar(50),
  AddrFw varchar(100),
  CpBH varchar(20),
  Ph varchar(50),
  Nf int NOT NULL DEFAULT 1,
  Describ varchar(200),
  Measure varchar(200),
  Result varchar(200),
  FlagSelf bit NOT NULL DEFAULT 0,
  FlagSolve bit NOT NULL DEFAULT 0,
  SysEmp varchar(10),
  Kd bit NOT NULL DEFAULT 1,
  Cancel bit NOT NULL DEFAULT 0,
  JeYj decimal(18,2) NOT NULL DEFAULT 0,
  JeWx decimal(18,2) NOT NULL DEFAULT 0,
  JeRj decimal(18,2) NOT NULL DEFAULT 0,
  JeJt decimal(18,2) NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
-- Transfers between cash and bank accounts.
CREATE TABLE Vire (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  Lx varchar(20),
  SourceID int,
  DestID int,
  Je decimal(18,2) NOT NULL DEFAULT 0,
  EmpID int,
  SysEmp varchar(10),
  Sm varchar(200)
)
GO
CREATE VIEW VD_BjdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.N, B.Dj, B.N * B.Dj AS Je
FROM BjdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_BxdT AS
SELECT T.BH, T.Rq AS rq, T.RqE, Dw.Jc AS wldw, Dw.Tel AS dwtel, Emp.Mc AS jsr, T.CustMc AS custmc, T.SysEmp AS sysemp, T.prn, T.Sm AS sm,
       T.TP, T.ED, T.Lx, T.DwID, T.CustID, T.EmpID, T.Stock, T.Bad, T.Qc, T.Kd, T.Rk, T.Ck, T.IsReplace, T.RqF
FROM BxdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW BxdV AS
SELECT ED, BH, Num, CpBH, Ph, N, Nr, Nc, RqB, RqXs, DwID, Sm, Sm1, Sm2 FROM BxdB
GO
CREATE VIEW VD_BxdV AS
SELECT B.ED, B.BH, B.Num, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Ph, B.N, B.Nr, B.Nc, B.RqB, B.RqXs, B.Sm, Emp.Mc AS EmpMc,
       B.CpCxd, B.CpStatus, B.IdeaCl, B.IsCharge, B.JeCharge, B.TestInfo
FROM BxdB AS B
LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = B.EmpID
GO
CREATE VIEW VD_BxdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Ph, B.N, B.Sm
FROM BxdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_BbdT AS
SELECT T.BH, T.Rq AS rq, Dw.Jc AS wldw, T.CustMc AS custmc, T.CustTel AS custtel, T.TranAddr AS tranaddr, T.TranTel AS trantel,
       Emp.Mc AS jsr, T.SysEmp AS sysemp, T.prn, T.Sm AS sm,
       T.ED, T.RqE, T.DwID, T.CustID, T.EmpID, T.Stock, T.FlagBad, T.FlagTh, T.FlagXsTh, T.Kd, T.Ck
FROM BbdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW BbdV AS
SELECT ED, BH, Num, YdBH, CpBH, Ph, CpBH2, Ph2, Nc, DjCb, DjXs, Sm FROM BbdB
GO
CREATE VIEW VD_TjdT AS
SELECT T.BH, T.Rq AS rq, T.RqE, Dept.Mc AS dept, Emp.Mc AS jsr, T.SysEmp AS sysemp, T.Kd, T.Cn, T.prn, T.Sm AS sm
FROM TjdT AS T
LEFT OUTER JOIN Bas_Dept AS Dept ON Dept.ID = T.DepID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_TjdB AS
SELECT B.ED, B.BH, B.CpBH, CpBm.Mc AS CpMc, B.N, B.DjOld, B.DjNew
FROM TjdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_JrdT AS
SELECT T.BH, T.Rq AS rq, Dw.Jc AS wldw, T.Kf AS kf, Emp.Mc AS jsr, T.SysEmp AS sysemp, T.Kd, T.Rk, T.prn, T.Sm AS sm
FROM JrdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_JrdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Nr, B.DjRk, B.Nr * B.DjRk AS JeRk
FROM JrdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_JbdT AS
SELECT T.BH, T.Rq AS rq, Dw.Jc AS wldw, T.Kf AS kf, T.YdBH AS ydbh, Emp.Mc AS jsr, T.SysEmp AS sysemp, T.Kd, T.Rk, T.prn, T.Sm AS sm
FROM JbdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_JbdB AS
SELECT B.ED, B.BH, B.Num, B.CpBH AS cpbh, CpBm.Mc AS cpmc, CpBm.JlDw AS jldw, B.Nr AS nr
FROM JbdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_FxdT AS
SELECT T.BH, T.Rq AS rq, T.DwID AS dwid, Dw.Jc AS wldw, Emp.Mc AS jsr, T.SysEmp AS sysemp, T.prn, T.Sm AS sm, T.Kd, T.Ck
FROM FxdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_FxdV AS
SELECT B.ED, B.BH, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Ph, B.N, B.Sm
FROM FxdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_Fwd AS
SELECT T.BH, T.Rq AS rq, T.Rq0 AS rq0, T.Rq1 AS rq1, T.RqB AS rqb, T.RqS0 AS rqs0, T.RqS AS rqs, T.Lx AS lx, Dw.Jc AS wldw, Dw.Addr AS addrdw, Dw.Tel AS tel, Gr.Mc AS wlgr, Gr.Htel AS grtel,
       T.CustMc AS custmc, T.AddrFw AS addrfw, T.CpBH AS cpbh, CpBm.Mc AS cpmc, T.Ph AS ph, T.Nf AS nf, T.Describ AS describ,
       T.Measure, T.Result, T.FlagSelf, T.FlagSolve, T.JeYj AS jeyj, T.JeWx AS jewx, T.JeRj AS jerj, T.JeJt AS jejt,
       T.JeWx + T.JeRj + T.JeJt AS jeall, T.prn, T.Sm AS sm, T.SysEmp, T.Kd, T.Cancel, Dw.BH AS DwBH
FROM FwdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_WlGr AS Gr ON Gr.ID = T.GrID
LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = T.CpBH
GO
CREATE VIEW VD_Vire AS
SELECT V.BH, V.Rq AS rq, V.Lx AS lx, S.Jc AS sourcejc, S.Khh AS sourcemc, D.Jc AS destjc, D.Khh AS destmc, V.Je AS je,
       Emp.Mc AS jsr, V.SysEmp AS sysemp, V.Sm AS sm
FROM Vire AS V
LEFT OUTER JOIN Bas_Bank AS S ON S.ID = V.SourceID
LEFT OUTER JOIN Bas_Bank AS D ON D.ID = V.DestID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = V.EmpID
GO
-- A quote's head.
CREATE PROCEDURE Q_BjdCx;1 @EmpID int, @BH varchar(20) AS
BEGIN
  SELECT T.BH AS bh, T.Rq AS rq, Dw.Jc AS wldw, Dw.Mc AS dwmc, Dw.Tel AS dwtel, Emp.Mc AS jsr, T.SysEmp AS sysemp,
         T.WayPay AS waypay, T.WayTh AS wayth, T.Sm AS sm
  FROM BjdT AS T
  LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
  LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
  WHERE T.BH = @BH
END
GO
-- ==== The store's work lists (003_Look KFYW): notes made and waiting for the goods to go out or come in ====
-- Outgoing notes of a store, out (@Ck = 1) or still to go out (@Ck = 0).
CREATE PROCEDURE Q_CkdCk;1 @EmpID int, @Ck bit, @WlDw varchar(50), @Kf varchar(30), @BH varchar(20) AS
BEGIN
  SELECT BH, Lx, Rq, WlDw, Kf, Jsr, JeXs, Sm, TP
  FROM VD_CkdT
  WHERE Kd = 1 AND Ck = @Ck AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Kf, '') LIKE @Kf AND BH LIKE @BH
  ORDER BY Rq, BH
END
GO
-- Transfer notes a store has to send.
CREATE PROCEDURE Q_DbdKf;1 @EmpID int, @DrDw varchar(30), @DcDw varchar(30), @BH varchar(20) AS
BEGIN
  SELECT BH, rq, dcdw, drdw, jsr, sysemp, sm
  FROM VD_DbdT
  WHERE Kd = 1 AND Ck = 0 AND Cancel = 0 AND ISNULL(drdw, '') LIKE @DrDw AND ISNULL(dcdw, '') LIKE @DcDw AND BH LIKE @BH
  ORDER BY rq, BH
END
GO
-- Return-out notes a store has to send.
CREATE PROCEDURE Q_JfdCk;1 @EmpID int, @WlDw varchar(50), @Kf varchar(30), @BH varchar(20) AS
BEGIN
  SELECT BH, Lx, Rq, WlDw, Kf, Jsr, SysEmp, Sm
  FROM VD_JfdT
  WHERE Kd = 1 AND Ck = 0 AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Kf, '') LIKE @Kf AND BH LIKE @BH
  ORDER BY Rq, BH
END
GO
-- Returned-goods notes a store has to take in.
CREATE PROCEDURE Q_JbdRk;1 @EmpID int, @WlDw varchar(50), @Kf varchar(30), @BH varchar(20) AS
BEGIN
  SELECT BH, rq, wldw, kf, ydbh, jsr, sysemp, sm
  FROM VD_JbdT
  WHERE Kd = 1 AND Rk = 0 AND ISNULL(wldw, '') LIKE @WlDw AND ISNULL(kf, '') LIKE @Kf AND BH LIKE @BH
  ORDER BY rq, BH
END
GO
-- Lend-out notes a store has to send.
CREATE PROCEDURE Q_JcdCk;1 @EmpID int, @WlDw varchar(50), @Kf varchar(30), @BH varchar(20) AS
BEGIN
  SELECT BH, lx, rq, rqb, wldw, kf, jsr, SysEmp, sm
  FROM VD_JcdT
  WHERE Kd = 1 AND Ck = 0 AND Cancel = 0 AND ISNULL(wldw, '') LIKE @WlDw AND ISNULL(kf, '') LIKE @Kf AND BH LIKE @BH
  ORDER BY rq, BH
END
GO
-- Borrow-in notes a store has to take in.
CREATE PROCEDURE Q_JrdRk;1 @EmpID int, @WlDw varchar(50), @Kf varchar(30), @BH varchar(20) AS
BEGIN
  SELECT BH, rq, wldw, kf, jsr, sysemp, sm
  FROM VD_JrdT
  WHERE Kd = 1 AND Rk = 0 AND ISNULL(wldw, '') LIKE @WlDw AND ISNULL(kf, '') LIKE @Kf AND BH LIKE @BH
  ORDER BY rq, BH
END
GO
-- Receipt notes a store has to take in.
CREATE PROCEDURE Q_RkdRk;1 @EmpID int, @WlDw varchar(50), @Kf varchar(30), @BH varchar(20) AS
BEGIN
  SELECT BH, Lx, DdBH, Rq, WlDw, Kf, Jsr, JeRk, Sm, TP
  FROM VD_RkdT
  WHERE Kd = 1 AND Rk = 0 AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Kf, '') LIKE @Kf AND BH LIKE @BH
  ORDER BY Rq, BH
END
GO
-- ==== Payment requests and their checking, and the cashier's lists (003_Look JHYW.FKSQ, YWSH, CNYW) ====
-- Payment notes as requests: JeFm the amount asked, Yfk what is owed to the unit.
CREATE VIEW VD_Fkm AS
SELECT F.DepID, F.TP, F.ED, F.BH, F.JsdID, F.DwID, Dw.Jc AS WlDw, F.Rq, F.JeFk AS JeFm, F.Chk, F.Kd, F.UnChk, F.Sm, F.Lx, F.Cn, F.Js,
       F.Cancel, F.Bm, F.RqM, F.WayPay, Dept.Mc AS Dept, Emp.Mc AS Jsr, F.JeFk,
       Dw.QcYf + (SELECT ISNULL(SUM(JeRk), 0) FROM RkdT WHERE RkdT.DwID = F.DwID AND RkdT.Rk = 1)
               - (SELECT ISNULL(SUM(P.JeFk), 0) FROM Fkd AS P WHERE P.DwID = F.DwID AND P.Cn = 1 AND P.Cancel = 0) AS Yfk,
       F.BankID, Bank.Jc AS BankJc, Bank.Khh AS BankMc
FROM Fkd AS F
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = F.DwID
LEFT OUTER JOIN Bas_Dept AS Dept ON Dept.ID = F.DepID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = F.EmpID
LEFT OUTER JOIN Bas_Bank AS Bank ON Bank.ID = F.BankID
GO
-- Departments whose purchase payment requests a user may see: all for the super user, else his own.
CREATE FUNCTION Func_RightRkdTb (@EmpID int) RETURNS TABLE AS
RETURN (SELECT DepID FROM Func_RightFydTb(@EmpID))
GO
-- The cashier sees the partner units as Func_CxDwWl and Func_RightWlDw allow.
CREATE FUNCTION Func_CxDwCn (@EmpID int) RETURNS bit AS
BEGIN
  RETURN dbo.Func_CxDwWl(@EmpID)
END
GO
CREATE FUNCTION Func_RightWlDwCn (@EmpID int, @DwID int) RETURNS bit AS
BEGIN
  RETURN dbo.Func_RightWlDw(@EmpID, @DwID)
END
GO
-- Receipt notes of a unit not yet paid in full, to ask payment for.
CREATE PROCEDURE Q_RkdFk;1 @EmpID int, @Lx varchar(20), @Kf varchar(30), @WlDw varchar(50), @BH varchar(20) AS
BEGIN
  SELECT T.BH, T.Lx, T.DdBH, T.Rq, T.RqM, T.WlDw, T.Kf, T.Jsr, T.JeRk, T.JeJs, T.JeRk - T.JeJs AS JeWj, T.Sm
  FROM VD_RkdT AS T
  INNER JOIN Func_RightRkdTb(@EmpID) AS QxDept ON QxDept.DepID = T.DepID
  WHERE T.Rk = 1 AND T.Js = 0 AND T.JeRk <> T.JeJs AND ISNULL(T.Lx, '') LIKE @Lx AND ISNULL(T.Kf, '') LIKE @Kf
    AND ISNULL(T.WlDw, '') LIKE @WlDw AND T.BH LIKE @BH
  ORDER BY T.RqM, T.BH
END
GO
-- Payment requests waiting for their check (@Chk = 0) or checked (@Chk = 1).
CREATE PROCEDURE Q_FkdChk;1 @EmpID int, @Chk bit, @Bm varchar(30), @WlDw varchar(50) AS
BEGIN
  SELECT TP, ED, BH, Rq, RqM, Bm, Lx, WayPay, WlDw, Dept, Jsr, JeFm, Yfk, Chk, UnChk, Sm
  FROM VD_Fkm
  WHERE Kd = 1 AND Cn = 0 AND Cancel = 0 AND Chk = @Chk AND ISNULL(Bm, '') LIKE @Bm AND ISNULL(WlDw, '') LIKE @WlDw
  ORDER BY BH
END
GO
-- Expense notes waiting for their check (@Chk = 0) or checked (@Chk = 1), not yet paid.
CREATE PROCEDURE Q_FymChk;1 @EmpID int, @Chk bit, @Bm varchar(30), @Lx varchar(20), @Dept varchar(30) AS
BEGIN
  SELECT TP, ED, BH, Rq, Bm, Lx, KmMc, WlDw, Dept, Jsr, JeFy, JeFk, Chk, Sm
  FROM VD_Fyd
  WHERE Cn = 0 AND Chk = @Chk AND ISNULL(Bm, '') LIKE @Bm AND ISNULL(Lx, '') LIKE @Lx AND ISNULL(Dept, '') LIKE @Dept
  ORDER BY BH
END
GO
-- Checked expense notes the cashier has to pay (@Cn = 0) or has paid (@Cn = 1).
CREATE PROCEDURE Q_FymCn;1 @EmpID int, @Cn bit, @Lx varchar(20) AS
BEGIN
  SELECT TP, ED, BH, Rq, Bm, Lx, KmMc, WlDw, Dept, Jsr, JeFy, JeFk, JeFy - JeFk AS JeWf, Sm
  FROM VD_Fyd
  WHERE Chk = 1 AND Cn = @Cn AND ISNULL(Lx, '') LIKE @Lx
  ORDER BY Rq, BH
END
GO
-- Partner units with receivables and payables. Mode 0: needs clearing (unsettled sales and receipts, or
-- purchases and payments), 1: has a balance, 2: has unsettled business, 3: all.
CREATE PROCEDURE Q_WjDw;1 @EmpID int, @Mode int, @Dm varchar(30), @Jsr varchar(10), @Lx varchar(20) AS
BEGIN
  SELECT ID, jc, lx, jsr, QcYs + jexs - jesk AS ysk, QcYf + jerk - jefk AS yfk, jexs, jesk, jerk, jefk, wjck, wjsk, wjrk, wjfk
  FROM (
    SELECT Dw.ID, Dw.Jc AS jc, Dw.Lx AS lx, Dw.Jsr AS jsr, Dw.QcYs, Dw.QcYf,
           (SELECT ISNULL(SUM(JeXs), 0) FROM CkdT WHERE CkdT.DwID = Dw.ID AND CkdT.Ck = 1) AS jexs,
           (SELECT ISNULL(SUM(JeSk), 0) FROM Skd WHERE Skd.DwID = Dw.ID AND Skd.Cn = 1 AND Skd.Cancel = 0) AS jesk,
           (SELECT ISNULL(SUM(JeRk), 0) FROM RkdT WHERE RkdT.DwID = Dw.ID AND RkdT.Rk = 1) AS jerk,
           (SELECT ISNULL(SUM(JeFk), 0) FROM Fkd WHERE Fkd.DwID = Dw.ID AND Fkd.Cn = 1 AND Fkd.Cancel = 0) AS jefk,
           (SELECT COUNT(*) FROM CkdT WHERE CkdT.DwID = Dw.ID AND CkdT.Ck = 1 AND CkdT.Js = 0) AS wjck,
           (SELECT COUNT(*) FROM Skd WHERE Skd.DwID = Dw.ID AND Skd.Cn = 1 AND Skd.Cancel = 0 AND Skd.Js = 0) AS wjsk,
           (SELECT COUNT(*) FROM RkdT WHERE RkdT.DwID = Dw.ID AND RkdT.Rk = 1 AND RkdT.Js = 0) AS wjrk,
           (SELECT COUNT(*) FROM Fkd WHERE Fkd.DwID = Dw.ID AND Fkd.Cn = 1 AND Fkd.Cancel = 0 AND Fkd.Js = 0) AS wjfk
    FROM Bas_JxDw AS Dw
    WHERE Dw.TF = 1 AND (Dw.Dm LIKE @Dm OR Dw.Jc LIKE @Dm) AND ISNULL(Dw.Jsr, '') LIKE @Jsr AND ISNULL(Dw.Lx, '') LIKE @Lx
      AND (dbo.Func_CxDwCn(@EmpID) = 1 OR dbo.Func_RightWlDwCn(@EmpID, Dw.ID) = 1)
  ) AS X
  WHERE @Mode = 3 OR (@Mode = 0 AND ((wjck > 0 AND wjsk > 0) OR (wjrk > 0 AND wjfk > 0)))
     OR (@Mode = 1 AND (QcYs + jexs - jesk <> 0 OR QcYf + jerk - jefk <> 0)) OR (@Mode = 2 AND wjck + wjsk + wjrk + wjfk > 0)
  ORDER BY jc
END
GO
-- ==== Purchase work lists (003_Look JHYW) ====
-- Stock against the lower limit (num) for buying: on hand, on order and still to buy; @Lx = 1 only those to buy.
CREATE PROCEDURE Q_KcZdJh;1 @EmpID int, @Kf varchar(30), @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30),
  @CpBH varchar(30), @CpMc varchar(50), @Lx int AS
BEGIN
  SELECT CpBH, CpMc, JlDw, LbMc, Tm, XL, Xh, num, nkc, nd, CASE WHEN num > nkc + nd THEN num - nkc - nd ELSE 0 END AS njh, DjCb
  FROM (
    SELECT CpBm.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, CpBm.num, CpBm.DjCb,
      (SELECT ISNULL(SUM(N), 0) FROM VA_CpKc WHERE VA_CpKc.CpBH = CpBm.CpBH AND VA_CpKc.Bm LIKE @Kf) AS nkc,
      (SELECT ISNULL(SUM(B.Nd - B.Nr), 0) FROM JhDdB AS B INNER JOIN JhDdT AS T ON T.BH = B.BH
        WHERE B.CpBH = CpBm.CpBH AND T.Kf LIKE @Kf AND T.Kd = 1 AND T.Rk = 0 AND T.Cancel = 0) AS nd
    FROM VB_CpBm AS CpBm
    WHERE CpBm.TF = 1 AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL
      AND ISNULL(CpBm.Xh, '') LIKE @Xh AND (CpBm.CpBH LIKE @CpBH OR CpBm.Mc LIKE @CpMc)
  ) AS X
  WHERE @Lx = 0 OR num > nkc + nd
  ORDER BY LbMc, CpBH
END
GO
-- Purchase orders made and waiting for their goods.
CREATE PROCEDURE Q_JhDdKd;1 @EmpID int, @Bm varchar(30), @Kf varchar(30), @WlDw varchar(50), @BH varchar(20) AS
BEGIN
  SELECT BH, Rq, RqD, WlDw, Kf, Jsr, YdBH, HtBH, Chk, Cn, Jeyf, Sm
  FROM VD_JhDdT
  WHERE Kd = 1 AND Rk = 0 AND Cancel = 0 AND ISNULL(Bm, '') LIKE @Bm AND ISNULL(Kf, '') LIKE @Kf AND ISNULL(WlDw, '') LIKE @WlDw AND BH LIKE @BH
  ORDER BY Rq, BH
END
GO
-- Receipt notes made from a purchase order.
CREATE PROCEDURE Q_RkdDd;1 @EmpID int, @Kf varchar(30), @WlDw varchar(50), @Jsr varchar(10), @DdBH varchar(20) AS
BEGIN
  SELECT BH, Lx, DdBH, Rq, WlDw, Kf, Jsr, Rk, JeRk, Sm
  FROM VD_RkdT
  WHERE Kd = 1 AND ISNULL(DdBH, '') <> '' AND ISNULL(Kf, '') LIKE @Kf AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Jsr, '') LIKE @Jsr
    AND DdBH LIKE @DdBH
  ORDER BY Rq, BH
END
GO
-- Receipt notes made and not yet in.
CREATE PROCEDURE Q_RkdKd;1 @EmpID int, @Lx varchar(20), @WlDw varchar(50), @Kf varchar(30), @BH varchar(20) AS
BEGIN
  SELECT BH, Lx, DdBH, Rq, WlDw, Kf, Jsr, JeRk, Sm, TP
  FROM VD_RkdT
  WHERE Kd = 1 AND Rk = 0 AND ISNULL(Lx, '') LIKE @Lx AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Kf, '') LIKE @Kf AND BH LIKE @BH
  ORDER BY Rq, BH
END
GO
-- Internal receipt notes (内部入库) made and not yet in.
CREATE PROCEDURE Q_RkdNd;1 @EmpID int, @Bm varchar(30), @Kf varchar(30), @Jsr varchar(10), @WlDw varchar(50), @BH varchar(20) AS
BEGIN
  SELECT BH, Lx, Rq, Bm, Kf, WlDw, Dept, Jsr, JeRk, Sm, TP
  FROM VD_RkdT
  WHERE Kd = 1 AND Rk = 0 AND Lx = N'内部入库' AND ISNULL(Bm, '') LIKE @Bm AND ISNULL(Kf, '') LIKE @Kf AND ISNULL(Jsr, '') LIKE @Jsr
    AND ISNULL(WlDw, '') LIKE @WlDw AND BH LIKE @BH
  ORDER BY Rq, BH
END
GO
-- ==== Sales work lists (003_Look XSYW, SKT, SHFW) ====
-- Products with their stock in a store (free: less what sales and transfers made still take).
CREATE PROCEDURE Q_GetCpBm;1 @EmpID int, @Kf varchar(30), @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30),
  @CpBH varchar(30), @CpMc varchar(50) AS
BEGIN
  SELECT CpBH, CpMc, Gg, JlDw, LbMc, Tm, XL, Xh, DjCb, nkc, nkc - nxs - ndb AS nky
  FROM (
    SELECT CpBm.CpBH, CpBm.Mc AS CpMc, CpBm.Gg, CpBm.JlDw, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, CpBm.DjCb,
      (SELECT ISNULL(SUM(N), 0) FROM VA_CpKc WHERE VA_CpKc.CpBH = CpBm.CpBH AND VA_CpKc.Bm LIKE @Kf) AS nkc,
      (SELECT ISNULL(SUM(B.Nc), 0) FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Kf LIKE @Kf AND T.Kd = 1 AND T.Ck = 0) AS nxs,
      (SELECT ISNULL(SUM(B.Nd), 0) FROM DbdB AS B INNER JOIN DbdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.DcDw LIKE @Kf AND T.Kd = 1 AND T.Ck = 0 AND T.Cancel = 0) AS ndb
    FROM VB_CpBm AS CpBm
    WHERE CpBm.TF = 1 AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL
      AND ISNULL(CpBm.Xh, '') LIKE @Xh AND (CpBm.CpBH LIKE @CpBH OR ISNULL(CpBm.DM, '') LIKE @CpBH) AND CpBm.Mc LIKE @CpMc
  ) AS X
  ORDER BY LbMc, CpBH
END
GO
-- Products to buy, with their stock and the last price paid to the supplier.
CREATE PROCEDURE Q_GetCpBmJh2;1 @EmpID int, @Kf varchar(30), @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30),
  @CpBH varchar(30), @CpMc varchar(50), @WlDw varchar(50) AS
BEGIN
  SELECT CpBm.CpBH, CpBm.Mc AS CpMc, CpBm.Gg, CpBm.JlDw, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, CpBm.DjCb,
    (SELECT ISNULL(SUM(N), 0) FROM VA_CpKc WHERE VA_CpKc.CpBH = CpBm.CpBH AND VA_CpKc.Bm LIKE @Kf) AS nkc,
    ISNULL((SELECT TOP 1 B.DjRk FROM RkdB AS B INNER JOIN VD_RkdT AS T ON T.BH = B.BH
            WHERE B.CpBH = CpBm.CpBH AND T.Rk = 1 AND ISNULL(T.WlDw, '') LIKE @WlDw ORDER BY T.Rq DESC), CpBm.DjCb) AS DjRk
  FROM VB_CpBm AS CpBm
  WHERE CpBm.TF = 1 AND CpBm.Km = 0 AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL
    AND ISNULL(CpBm.Xh, '') LIKE @Xh AND (CpBm.CpBH LIKE @CpBH OR ISNULL(CpBm.DM, '') LIKE @CpBH) AND CpBm.Mc LIKE @CpMc
  ORDER BY CpBm.LbMc, CpBm.CpBH
END
GO
-- Product prices: cost and the last sale price, with the stock in the stores asked.
CREATE PROCEDURE Q_CpBj2;1 @EmpID int, @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30),
  @CpMc varchar(50), @Kf varchar(30) AS
BEGIN
  SELECT CpBm.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, CpBm.DjCb,
    (SELECT TOP 1 B.DjXs FROM CkdB AS B INNER JOIN CkdT AS T ON T.BH = B.BH WHERE B.CpBH = CpBm.CpBH AND T.Ck = 1 ORDER BY T.Rq DESC) AS DjXs,
    (SELECT ISNULL(SUM(N), 0) FROM VA_CpKc WHERE VA_CpKc.CpBH = CpBm.CpBH AND VA_CpKc.Bm LIKE @Kf) AS nkc
  FROM VB_CpBm AS CpBm
  WHERE CpBm.TF = 1 AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL
    AND ISNULL(CpBm.Xh, '') LIKE @Xh AND (CpBm.CpBH LIKE @CpBH OR ISNULL(CpBm.DM, '') LIKE @CpBH) AND CpBm.Mc LIKE @CpMc
  ORDER BY CpBm.LbMc, CpBm.CpBH
END
GO
-- Quotes of a unit (@DwID NULL: any), with their amount.
CREATE PROCEDURE Q_BjdKd;1 @EmpID int, @DwID int, @WlDw varchar(50), @Jsr varchar(10), @BH varchar(20) AS
BEGIN
  SELECT T.BH, T.Rq, Dw.Jc AS WlDw, Emp.Mc AS Jsr, T.SysEmp, T.WayPay, T.WayTh,
         (SELECT ISNULL(SUM(B.N * B.Dj), 0) FROM BjdB AS B WHERE B.BH = T.BH) AS Je, T.Sm
  FROM BjdT AS T
  LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
  LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
  WHERE (@DwID IS NULL OR T.DwID = @DwID) AND ISNULL(Dw.Jc, '') LIKE @WlDw AND ISNULL(Emp.Mc, '') LIKE @Jsr AND T.BH LIKE @BH
  ORDER BY T.Rq, T.BH
END
GO
-- Sales notes made and not yet out.
CREATE PROCEDURE Q_CkdKd;1 @EmpID int, @Lx varchar(20), @Bm varchar(30), @Kf varchar(30), @WlDw varchar(50), @Jsr varchar(10) AS
BEGIN
  SELECT BH, Lx, Rq, Bm, Kf, WlDw, CustMc, Jsr, JeXs, JeSk, Sm, TP
  FROM VD_CkdT
  WHERE Kd = 1 AND Ck = 0 AND Lx <> N'内部出库' AND ISNULL(Lx, '') LIKE @Lx AND ISNULL(Bm, '') LIKE @Bm AND ISNULL(Kf, '') LIKE @Kf
    AND ISNULL(WlDw, '') LIKE @WlDw AND ISNULL(Jsr, '') LIKE @Jsr
  ORDER BY Rq, BH
END
GO
-- Internal outgoing notes (内部出库) made and not yet out.
CREATE PROCEDURE Q_CkdNd;1 @EmpID int, @Dept varchar(30), @Bm varchar(30), @Kf varchar(30), @Jsr varchar(10) AS
BEGIN
  SELECT BH, Lx, Rq, Bm, Kf, Dept, Jsr, JeXs, Sm, TP
  FROM VD_CkdT
  WHERE Kd = 1 AND Ck = 0 AND Lx = N'内部出库' AND ISNULL(Dept, '') LIKE @Dept AND ISNULL(Bm, '') LIKE @Bm AND ISNULL(Kf, '') LIKE @Kf
    AND ISNULL(Jsr, '') LIKE @Jsr
  ORDER BY Rq, BH
END
GO
-- Sales notes made between the dates.
CREATE PROCEDURE Q_CkdXsCd;1 @EmpID int, @RqS datetime, @RqE datetime, @Bm varchar(30), @Kf varchar(30), @Lx varchar(20),
  @WlDw varchar(50), @Jsr varchar(10), @BH varchar(20), @Sm varchar(200) AS
BEGIN
  SELECT T.BH, T.Lx, T.Rq, T.RqE, T.Bm, T.Kf, T.WlDw, T.CustMc, T.Jsr, T.Ck, T.Js, T.JeXs, T.JeSk, T.Ysk, T.Sm
  FROM VD_CkdT AS T
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(T.Bm, '')
  WHERE T.Kd = 1 AND T.Rq >= @RqS AND T.Rq < DATEADD(day, 1, @RqE) AND ISNULL(T.Bm, '') LIKE @Bm AND ISNULL(T.Kf, '') LIKE @Kf
    AND ISNULL(T.Lx, '') LIKE @Lx AND ISNULL(T.WlDw, '') LIKE @WlDw AND ISNULL(T.Jsr, '') LIKE @Jsr AND T.BH LIKE @BH AND ISNULL(T.Sm, '') LIKE @Sm
  ORDER BY T.Rq, T.BH
END
GO
-- Goods out per day between the dates: notes, sales and money taken.
CREATE PROCEDURE Q_DayRepCkd;1 @EmpID int, @RqS datetime, @RqE datetime, @Bm varchar(30), @Kf varchar(30), @Jsr varchar(10) AS
BEGIN
  SELECT R.Rq, R.Bm, COUNT(*) AS Nd, SUM(R.JeXs) AS JeXs, SUM(R.JeSk) AS JeSk, SUM(R.JeXs - R.JeSk) AS JeWs
  FROM VP_RepCkd AS R
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(R.Bm, '')
  WHERE R.Ck = 1 AND R.Rq >= @RqS AND R.Rq <= @RqE AND ISNULL(R.Bm, '') LIKE @Bm AND ISNULL(R.Kf, '') LIKE @Kf AND ISNULL(R.Jsr, '') LIKE @Jsr
  GROUP BY R.Rq, R.Bm
  ORDER BY R.Rq, R.Bm
END
GO
-- Sales notes of a store the cash desk has still to take the money for.
CREATE PROCEDURE Q_CkdCn;1 @EmpID int, @Bm varchar(30), @WlDw varchar(50) AS
BEGIN
  SELECT BH, Lx, Rq, Bm, WlDw, CustMc, Jsr, JeXs, JeSk, Ysk, Sm, TP
  FROM VD_CkdT
  WHERE Kd = 1 AND Cn = 0 AND Lx <> N'内部出库' AND ISNULL(Bm, '') LIKE @Bm AND ISNULL(WlDw, '') LIKE @WlDw
  ORDER BY Rq, BH
END
GO
-- Serial numbers sold: the note, its unit and the product.
CREATE PROCEDURE Q_CkdPh;1 @EmpID int, @Ph varchar(50) AS
BEGIN
  SELECT T.BH, T.Lx, T.Rq, T.WlDw, T.CustMc, T.Jsr, D.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, D.Ph, D.N
  FROM CkdD AS D
  INNER JOIN VD_CkdT AS T ON T.BH = D.BH
  LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = D.CpBH
  WHERE T.Ck = 1 AND ISNULL(D.Ph, '') LIKE @Ph
  ORDER BY T.Rq, T.BH
END
GO
-- Units a service note can be made for.
CREATE PROCEDURE Q_FwdDw;1 @Dm varchar(50) AS
BEGIN
  SELECT ID, BH, Dm, Jc, Mc, Lx, Lxr, Tel, Addr
  FROM Bas_JxDw
  WHERE TF = 1 AND (ISNULL(Dm, '') LIKE @Dm OR Jc LIKE @Dm OR ISNULL(Mc, '') LIKE @Dm OR ISNULL(Tel, '') LIKE @Dm)
  ORDER BY Jc
END
GO
-- ==== Transfers between stores (003_Look NBDB) ====
-- Transfer notes made between the dates (sent or not).
CREATE PROCEDURE Q_DbdCd;1 @BH varchar(20), @RqS datetime, @RqE datetime, @DcDw varchar(30), @DrDw varchar(30), @Jsr varchar(10), @EmpID int AS
BEGIN
  SELECT T.BH, T.rq, T.dcdw, T.drdw, T.jsr, T.sysemp, T.Ck, T.sm,
         (SELECT ISNULL(SUM(B.Nd), 0) FROM DbdB AS B WHERE B.BH = T.BH) AS Nd,
         (SELECT ISNULL(SUM(B.Nd * B.DjCb), 0) FROM DbdB AS B WHERE B.BH = T.BH) AS JeCb
  FROM VD_DbdT AS T
  WHERE T.Kd = 1 AND T.Cancel = 0 AND T.BH LIKE @BH AND T.rq >= @RqS AND T.rq < DATEADD(day, 1, @RqE) AND ISNULL(T.dcdw, '') LIKE @DcDw
    AND ISNULL(T.drdw, '') LIKE @DrDw AND ISNULL(T.jsr, '') LIKE @Jsr
  ORDER BY T.rq, T.BH
END
GO
-- Transfer notes made and not yet sent.
CREATE PROCEDURE Q_DbdKd;1 @EmpID int, @DcDw varchar(30), @DrDw varchar(30), @Jsr varchar(10) AS
BEGIN
  SELECT BH, rq, dcdw, drdw, jsr, sysemp, sm
  FROM VD_DbdT
  WHERE Kd = 1 AND Ck = 0 AND Cancel = 0 AND ISNULL(dcdw, '') LIKE @DcDw AND ISNULL(drdw, '') LIKE @DrDw AND ISNULL(jsr, '') LIKE @Jsr
  ORDER BY rq, BH
END
GO
-- Lines of the transfer notes between the dates (@Ck NULL: sent or not).
CREATE PROCEDURE Q_DbdCpDb1;1 @EmpID int, @RqS datetime, @RqE datetime, @DcDw varchar(30), @DrDw varchar(30), @BH varchar(20), @Ck bit,
  @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT T.BH, T.rq, T.dcdw, T.drdw, T.jsr, T.Ck, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Nd, B.DjCb, B.Nd * B.DjCb AS JeCb
  FROM DbdB AS B
  INNER JOIN VD_DbdT AS T ON T.BH = B.BH
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
  WHERE T.Kd = 1 AND T.Cancel = 0 AND (@Ck IS NULL OR T.Ck = @Ck) AND T.rq >= @RqS AND T.rq < DATEADD(day, 1, @RqE)
    AND ISNULL(T.dcdw, '') LIKE @DcDw AND ISNULL(T.drdw, '') LIKE @DrDw AND T.BH LIKE @BH AND ISNULL(CpBm.LbMc, '') LIKE @LbMc
    AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND B.CpBH LIKE @CpBH
  ORDER BY T.rq, T.BH, B.Num
END
GO
-- Serial numbers moved by the transfer notes between the dates (@Ck NULL: sent or not).
CREATE PROCEDURE Q_DbdCpPh;1 @EmpID int, @RqS datetime, @RqE datetime, @DcDw varchar(30), @DrDw varchar(30), @BH varchar(20), @Ck bit,
  @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30), @Ph varchar(50), @CpMc varchar(50) AS
BEGIN
  SELECT T.BH, T.rq, T.dcdw, T.drdw, T.jsr, T.Ck, D.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, D.Ph, D.N
  FROM DbdD AS D
  INNER JOIN VD_DbdT AS T ON T.BH = D.BH
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = D.CpBH
  WHERE T.Kd = 1 AND T.Cancel = 0 AND (@Ck IS NULL OR T.Ck = @Ck) AND T.rq >= @RqS AND T.rq < DATEADD(day, 1, @RqE)
    AND ISNULL(T.dcdw, '') LIKE @DcDw AND ISNULL(T.drdw, '') LIKE @DrDw AND T.BH LIKE @BH AND ISNULL(CpBm.LbMc, '') LIKE @LbMc
    AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND D.CpBH LIKE @CpBH
    AND ISNULL(D.Ph, '') LIKE @Ph AND CpBm.Mc LIKE @CpMc
  ORDER BY T.rq, T.BH, D.Ph
END
GO
-- Stock of the products in every store, to transfer from.
CREATE PROCEDURE Q_KcDb;1 @EmpID int, @CpBH varchar(30), @CpMc varchar(50), @LbMc varchar(30), @Tm varchar(30), @XL varchar(30),
  @Xh varchar(30), @Kf varchar(30) AS
BEGIN
  SELECT Kc.Bm AS Kf, CpBm.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, Kc.N, CpBm.DjCb
  FROM VA_CpKc AS Kc
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = Kc.CpBH
  WHERE Kc.N <> 0 AND (CpBm.CpBH LIKE @CpBH OR CpBm.Mc LIKE @CpMc) AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm
    AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND Kc.Bm LIKE @Kf
  ORDER BY CpBm.LbMc, CpBm.CpBH, Kc.Bm
END
GO
-- Products of the transfers made, per product: sent (@Ck = '1') or still to send.
CREATE PROCEDURE Q_DbdCpCm;1 @EmpID int, @Ck varchar(1), @DcDw varchar(30), @DrDw varchar(30), @Jsr varchar(10), @LbMc varchar(30),
  @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, SUM(B.Nd) AS Nd, SUM(B.Nd * B.DjCb) AS JeCb
  FROM DbdB AS B
  INNER JOIN VD_DbdT AS T ON T.BH = B.BH
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
  WHERE T.Kd = 1 AND T.Cancel = 0 AND T.Ck = CAST(@Ck AS int) AND ISNULL(T.dcdw, '') LIKE @DcDw AND ISNULL(T.drdw, '') LIKE @DrDw
    AND ISNULL(T.jsr, '') LIKE @Jsr AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL
    AND ISNULL(CpBm.Xh, '') LIKE @Xh AND B.CpBH LIKE @CpBH
  GROUP BY B.CpBH, CpBm.Mc, CpBm.JlDw, CpBm.LbMc
  ORDER BY CpBm.LbMc, B.CpBH
END
GO
-- ==== Cost of the goods (003_Look CWYW.SPCB): in stock, lent out, at the repairer, in transfers made ====
CREATE PROCEDURE Q_TjKcCb;1 @EmpID int, @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpMc varchar(50),
  @Bm varchar(30), @Kf varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT Kc.Bm, CpBm.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, Kc.N, CpBm.DjCb, Kc.N * CpBm.DjCb AS JeCb
  FROM VA_CpKc AS Kc
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = Kc.Bm
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = Kc.CpBH
  WHERE Kc.N <> 0 AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL
    AND ISNULL(CpBm.Xh, '') LIKE @Xh AND CpBm.Mc LIKE @CpMc AND Kc.Bm LIKE @Bm AND Kc.Bm LIKE @Kf AND CpBm.CpBH LIKE @CpBH
  ORDER BY Kc.Bm, CpBm.LbMc, CpBm.CpBH
END
GO
CREATE PROCEDURE Q_TjJcCb;1 @EmpID int, @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpMc varchar(50),
  @Bm varchar(30), @Kf varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT T.kf AS Bm, T.wldw, B.cpbh AS CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, SUM(B.nc - B.nr) AS N, B.djcb AS DjCb,
         SUM((B.nc - B.nr) * B.djcb) AS JeCb
  FROM VD_JcdB AS B
  INNER JOIN VD_JcdT AS T ON T.BH = B.BH
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(T.kf, '')
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.cpbh
  WHERE T.Ck = 1 AND T.Cancel = 0 AND B.nc > B.nr AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm
    AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND CpBm.Mc LIKE @CpMc AND T.kf LIKE @Bm AND T.kf LIKE @Kf
    AND B.cpbh LIKE @CpBH
  GROUP BY T.kf, T.wldw, B.cpbh, CpBm.Mc, CpBm.JlDw, CpBm.LbMc, B.djcb
  ORDER BY T.kf, T.wldw, B.cpbh
END
GO
CREATE PROCEDURE Q_TjFxCb;1 @EmpID int, @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpMc varchar(50),
  @Bm varchar(30), @Kf varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT V.WlDw, V.CpBH, V.CpMc, V.JlDw, V.LbMc, SUM(V.Nx) AS N, CpBm.DjCb, SUM(V.Nx * CpBm.DjCb) AS JeCb
  FROM VA_CpFxdV AS V
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = V.CpBH
  WHERE V.Nx <> 0 AND ISNULL(V.LbMc, '') LIKE @LbMc AND ISNULL(V.Tm, '') LIKE @Tm AND ISNULL(V.XL, '') LIKE @XL AND ISNULL(V.Xh, '') LIKE @Xh
    AND V.CpMc LIKE @CpMc AND V.CpBH LIKE @CpBH
  GROUP BY V.WlDw, V.CpBH, V.CpMc, V.JlDw, V.LbMc, CpBm.DjCb
  ORDER BY V.WlDw, V.CpBH
END
GO
CREATE PROCEDURE Q_TjDbCb;1 @EmpID int, @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpMc varchar(50),
  @Bm varchar(30), @Kf varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT T.dcdw AS Bm, T.drdw, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, SUM(B.Nd) AS N, B.DjCb, SUM(B.Nd * B.DjCb) AS JeCb
  FROM DbdB AS B
  INNER JOIN VD_DbdT AS T ON T.BH = B.BH
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(T.dcdw, '')
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
  WHERE T.Kd = 1 AND T.Ck = 0 AND T.Cancel = 0 AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm
    AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND CpBm.Mc LIKE @CpMc AND T.dcdw LIKE @Bm AND T.dcdw LIKE @Kf
    AND B.CpBH LIKE @CpBH
  GROUP BY T.dcdw, T.drdw, B.CpBH, CpBm.Mc, CpBm.JlDw, CpBm.LbMc, B.DjCb
  ORDER BY T.dcdw, B.CpBH
END
GO
-- All the cost per product: in stock, lent out, at the repairer and in transfers made; @Km = 1 takes the
-- products kept without stock (Km) too.
CREATE PROCEDURE Q_TjCwCb;1 @EmpID int, @LbMc varchar(30), @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpMc varchar(50),
  @Bm varchar(30), @Km int, @Kf varchar(30), @CpBH varchar(30) AS
BEGIN
  SELECT CpBH, CpMc, JlDw, LbMc, DjCb, nkc, njc, nfx, nkc + njc + nfx AS N, (nkc + njc + nfx) * DjCb AS JeCb
  FROM (
    SELECT CpBm.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, CpBm.DjCb,
      (SELECT ISNULL(SUM(Kc.N), 0) FROM VA_CpKc AS Kc INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = Kc.Bm
        WHERE Kc.CpBH = CpBm.CpBH AND Kc.Bm LIKE @Bm AND Kc.Bm LIKE @Kf) AS nkc,
      (SELECT ISNULL(SUM(B.Nc - B.Nr), 0) FROM JcdB AS B INNER JOIN JcdT AS T ON T.BH = B.BH
        WHERE B.CpBH = CpBm.CpBH AND T.Ck = 1 AND T.Cancel = 0 AND T.Kf LIKE @Bm AND T.Kf LIKE @Kf) AS njc,
      (SELECT ISNULL(SUM(V.Nx), 0) FROM VA_CpFxdV AS V WHERE V.CpBH = CpBm.CpBH) AS nfx
    FROM VB_CpBm AS CpBm
    WHERE (CpBm.Km = 0 OR @Km = 1) AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL
      AND ISNULL(CpBm.Xh, '') LIKE @Xh AND CpBm.Mc LIKE @CpMc AND CpBm.CpBH LIKE @CpBH
  ) AS X
  WHERE nkc <> 0 OR njc <> 0 OR nfx <> 0
  ORDER BY LbMc, CpBH
END
GO
-- ==== Warranty, repair and bad parts (003_Look FXYW) ====
-- Return notes from the repairer (goods sent for repair coming back; Rk: taken in). FbdB.VED: the repair-send line.
CREATE TABLE FbdT (
  BH varchar(20) PRIMARY KEY,
  Rq datetime,
  DwID int,
  EmpID int,
  SysEmp varchar(10),
  Kd bit NOT NULL DEFAULT 1,
  Rk bit NOT NULL DEFAULT 0,
  prn bit NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE TABLE FbdB (
  ED int IDENTITY(1,1) PRIMARY KEY,
  BH varchar(20) NOT NULL,
  VED int,
  CpBH varchar(20) NOT NULL,
  Ph varchar(50),
  N decimal(18,4) NOT NULL DEFAULT 1,
  DjCb decimal(18,4) NOT NULL DEFAULT 0,
  Sm varchar(200)
)
GO
CREATE VIEW VD_FbdT AS
SELECT T.BH, T.Rq, T.DwID, Dw.Jc AS WlDw, Emp.Mc AS Jsr, T.SysEmp, T.Kd, T.Rk, T.prn, T.Sm
FROM FbdT AS T
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN Bas_Emp AS Emp ON Emp.ID = T.EmpID
GO
CREATE VIEW VD_FbdB AS
SELECT B.ED, B.BH, B.VED, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, B.Ph, B.N, B.DjCb, B.Sm
FROM FbdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
GO
CREATE VIEW VD_FbdV AS
SELECT ED, BH, VED, CpBH, CpMc, JlDw, Ph, N, DjCb, N * DjCb AS JeCb, Sm FROM VD_FbdB
GO
-- Partner units with their city.
CREATE VIEW VB_JxDw AS
SELECT Dw.ID, Dw.BH, Dw.Dm, Dw.Mc, Dw.Jc, Dw.Lx, Dw.Hy, Dw.Dq, Dw.Jsr, Dw.Lxr, Dw.Tel, Dw.Addr, Dw.TF, City.Mc AS CityMc
FROM Bas_JxDw AS Dw LEFT OUTER JOIN Bas_City AS City ON City.ID = Dw.CityID
GO
-- Warranty lines taken in and not yet given back.
CREATE VIEW VA_CpBxdV AS
SELECT B.ED, T.BH, T.Rq, T.DwID, Dw.Jc AS WlDw, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, B.Ph,
       B.Nr - B.Nc AS N, B.Sm, T.IsReplace, CAST(T.Stock AS varchar(2)) AS Stock, BB.CpBH2, BB.Ph2
FROM BxdB AS B
INNER JOIN BxdT AS T ON T.BH = B.BH
INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
LEFT OUTER JOIN BbdB AS BB ON BB.YdBH = T.BH AND BB.CpBH = B.CpBH AND ISNULL(BB.Ph, '') = ISNULL(B.Ph, '')
WHERE T.Kd = 1 AND T.Rk = 1 AND B.Nr > B.Nc
GO
-- Good serial numbers in stock, to give in place of a faulty one.
CREATE VIEW VA_CpWk AS
SELECT Ph.cpbh AS CpBH, CpBm.LbID, CpBm.LbMc, CpBm.Mc AS CpMc, Ph.ph AS Ph
FROM Acc_CpPh AS Ph INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = Ph.cpbh
GO
-- Warranty goods taken in and waiting for repair (Nwx: not yet sent to the repairer, DwID: the repairer
-- chosen), with the bad parts of the product in the ledger (Nbad).
CREATE VIEW VA_CpDx AS
SELECT B.ED, T.TP, B.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, B.Ph,
       B.Nr - B.Nc - (SELECT ISNULL(SUM(F.N), 0) FROM FxdB AS F INNER JOIN FxdT AS FT ON FT.BH = F.BH WHERE F.VED = B.ED AND FT.Kd = 1) AS Nwx,
       Bx.NBad AS Nbad, B.DwID, Dw.Jc AS WlDw, B.Sm
FROM BxdB AS B
INNER JOIN BxdT AS T ON T.BH = B.BH
INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = B.DwID
LEFT OUTER JOIN VA_CpBx AS Bx ON Bx.CpBH = B.CpBH
WHERE T.Kd = 1 AND T.Rk = 1
GO
-- Goods sent to the repairer and not yet back (Nx); VED the warranty line, ED the repair-send line.
CREATE VIEW VA_CpFxdV AS
SELECT F.VED, F.ED, T.BH, F.CpBH, CpBm.Mc AS CpMc, CpBm.JlDw, CpBm.LbMc, CpBm.Tm, CpBm.XL, CpBm.Xh, F.Ph,
       F.N - (SELECT ISNULL(SUM(R.N), 0) FROM FbdB AS R INNER JOIN FbdT AS RT ON RT.BH = R.BH WHERE R.VED = F.ED AND RT.Kd = 1) AS Nx,
       T.Rq AS RqE, F.Sm, T.DwID, Dw.Jc AS WlDw
FROM FxdB AS F
INNER JOIN FxdT AS T ON T.BH = F.BH
INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = F.CpBH
LEFT OUTER JOIN Bas_JxDw AS Dw ON Dw.ID = T.DwID
WHERE T.Kd = 1 AND T.Ck = 1
GO
-- Warranty return-out lines, with the product given in place (CpMc2).
CREATE VIEW VD_BbdV AS
SELECT B.ED, B.BH, B.Num, B.YdBH, B.CpBH, B.Ph, B.Nc, B.CpBH2, CpBm2.Mc AS CpMc2, B.Ph2, B.DjCb, B.DjXs, B.Sm
FROM BbdB AS B LEFT OUTER JOIN Bas_CpBm AS CpBm2 ON CpBm2.CpBH = B.CpBH2
GO
-- Lines sold between the dates, filtered by the note, its unit and the product.
CREATE PROCEDURE Q_CkdCpXs;1 @EmpID int, @RqS datetime, @RqE datetime, @CpMc varchar(50), @Bm varchar(30), @WlDw varchar(50),
  @CustMc varchar(50), @Kf varchar(30), @Lx varchar(20), @Jsr varchar(10), @Dept varchar(30), @LbMc varchar(30), @DlMc varchar(30),
  @Tm varchar(30), @XL varchar(30), @Xh varchar(30), @CpBH varchar(30), @BH varchar(20), @CityMc varchar(30), @ProvMc varchar(30),
  @Sm varchar(200), @DwTel varchar(30) AS
BEGIN
  SELECT T.BH, T.Lx, T.Rq, T.RqE, T.Bm, T.Kf, T.WlDw, T.CustMc, T.Jsr, B.CpBH, B.cpmc AS CpMc, B.jldw AS JlDw, B.nc AS Nc,
         B.djxs AS DjXs, B.jexs AS JeXs, B.djcb AS DjCb, B.jelr AS JeLr, B.sm AS Sm
  FROM VD_CkdB AS B
  INNER JOIN VD_CkdT AS T ON T.BH = B.BH
  INNER JOIN Func_RightFdTb(@EmpID) AS QxFd ON QxFd.Bm = ISNULL(T.Bm, '')
  INNER JOIN VB_CpBm AS CpBm ON CpBm.CpBH = B.CpBH
  WHERE T.Ck = 1 AND T.RqE >= @RqS AND T.RqE < DATEADD(day, 1, @RqE) AND B.cpmc LIKE @CpMc AND ISNULL(T.Bm, '') LIKE @Bm
    AND ISNULL(T.WlDw, '') LIKE @WlDw AND ISNULL(T.CustMc, '') LIKE @CustMc AND ISNULL(T.Kf, '') LIKE @Kf AND ISNULL(T.Lx, '') LIKE @Lx
    AND ISNULL(T.Jsr, '') LIKE @Jsr AND ISNULL(T.Dept, '') LIKE @Dept AND ISNULL(CpBm.LbMc, '') LIKE @LbMc AND ISNULL(CpBm.DlMc, '') LIKE @DlMc
    AND ISNULL(CpBm.Tm, '') LIKE @Tm AND ISNULL(CpBm.XL, '') LIKE @XL AND ISNULL(CpBm.Xh, '') LIKE @Xh AND B.CpBH LIKE @CpBH
    AND T.BH LIKE @BH AND ISNULL(T.CityMc, '') LIKE @CityMc AND ISNULL(T.ProvMc, '') LIKE @ProvMc AND ISNULL(B.sm, '') LIKE @Sm
    AND ISNULL(T.DwTel, '') LIKE @DwTel
  ORDER BY T.RqE, T.BH, B.Num
END
GO
-- Seed: one store, one department, the administrator (login admin, password admin) holding every
-- function right but the two that narrow what he sees (DeptManXs, OnlyMe).
INSERT INTO Bas_Dept (BH, Mc) VALUES ('01', N'总经办')
INSERT INTO Bas_Fd (BH, Mc, Lx) VALUES ('01', N'总店', N'总店')
INSERT INTO Bas_Kf (BH, Mc, Lx) VALUES ('01', N'总店', N'总店')
INSERT INTO Bas_Emp (BH, Mc, Pwd, DepID, Sup, Org, Sys, PrnDes, Qc, CpDl, CpLb, CpBm, CwKm, SpWh, JhDw, XsDw, WlGr, WlWh, SF, NbSr, NbFy, Cn, Js, Cw, QxCwReport, FymKd, JhFp, XsFp, XsQeFp, Msg, Db, SwAcc, YwPs, YwCm, ChkFkd, ChkFyd, Fx, FxKf, Fw, FwEnd, FwAp, FwBk, FwCx, Jh, Dh, Jr, Nr, Login, Xs, Jc, Nc, Sk, Kf, DefaJg, DefaXsJg, Cm, Cb, QxDjPf, QxDjFd, QxDjCm, AllowAL, PhMan, PrnSp, PrnJh, PrnCust, PrnXs, PrnCkd, Excel, Cx, ShopMan)
  VALUES ('001', 'admin', '21232f297a57a5a743894a0e4a801fc3', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
INSERT INTO Sys (RqE, Jc) VALUES (CONVERT(varchar(10), GETDATE(), 120), N'总店')
INSERT INTO Bas_DwLx (Mc, Num) VALUES (N'客户', 1)
INSERT INTO Bas_DwLx (Mc, Num) VALUES (N'客商', 2)
INSERT INTO Bas_WayPay (Mc, Num) VALUES (N'现金', 1)
INSERT INTO Bas_WayPay (Mc, Num) VALUES (N'转账', 2)
INSERT INTO Bas_SkType (Type, Num) VALUES (N'货款', 1)
INSERT INTO Bas_Bank (Jc, Lx, Bm) VALUES (N'现金', N'现金', N'总店')
INSERT INTO Bac_CkLx (Mc, Num) VALUES (N'销售出库', 1)
INSERT INTO Bac_CkLx (Mc, Num) VALUES (N'销售退货', 2)
INSERT INTO Bac_CkLx (Mc, Num) VALUES (N'内部出库', 3)
GO
