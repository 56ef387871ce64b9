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
  Jz varchar(30),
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
  Jc bit NOT NULL DEFAULT 0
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
-- Products matching a code, name or model pattern (sales: in the given store's stock).
CREATE PROCEDURE Q_GetCpFm;1 @EmpID int, @CpBH varchar(30), @Kf varchar(30) AS
BEGIN
  SELECT CpBH, Mc, Gg, Xh, JlDw, LbMc, num FROM VB_CpBm
  WHERE TF = 1 AND (CpBH LIKE @CpBH OR Mc LIKE @CpBH OR ISNULL(Xh, '') LIKE @CpBH OR ISNULL(DM, '') LIKE @CpBH)
  ORDER BY CpBH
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
-- Seed: one store, one department, the administrator (login admin, password admin).
INSERT INTO Bas_Dept (BH, Mc) VALUES ('01', N'总经办')
INSERT INTO Bas_Fd (BH, Mc, Lx) VALUES ('01', N'总店', N'总店')
INSERT INTO Bas_Kf (BH, Mc, Lx) VALUES ('01', N'总店', N'总店')
INSERT INTO Bas_Emp (BH, Mc, Pwd, DepID, Sup) VALUES ('001', 'admin', '21232f297a57a5a743894a0e4a801fc3', 1, 1)
INSERT INTO Sys (RqE) VALUES ('2026-01-01')
GO
