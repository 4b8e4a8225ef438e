-- InfoPath 数据库结构 (MariaDB)：代码用到的表和字段。
SET NAMES utf8mb4;
-- 用户的记录表 (c1..c40 等) 由程序运行时创建 (DAO/CreateTable.cs, SubTable/AdminSubAdd.ascx.cs)，不在这里。

-- 菜单和元数据
CREATE TABLE AD_TreeItem (
  id int AUTO_INCREMENT PRIMARY KEY,
  name varchar(255),
  ename varchar(100),
  tname varchar(100),
  odr int DEFAULT 0,
  ctype int DEFAULT 0,
  fid int DEFAULT 0,
  url varchar(255),
  ImgUrl varchar(255),
  isCheck varchar(1),
  isWorkflow varchar(1),
  fvalue varchar(255),
  flabel varchar(255),
  ula varchar(255),
  info longtext,
  serachLabel varchar(255),
  serachCol varchar(255),
  havingCol varchar(255),
  orderCol varchar(255)
);

CREATE VIEW vAD_TreeItem AS SELECT * FROM AD_TreeItem;

CREATE TABLE AD_TreeInApplication (
  TreeID int,
  ApplicationID varchar(50)
);

CREATE TABLE TalbeTra_TreeItem (
  id int AUTO_INCREMENT PRIMARY KEY,
  ename varchar(100),
  ctype int
);

CREATE TABLE TalbeTra_Tabname (
  id int AUTO_INCREMENT PRIMARY KEY,
  tname varchar(100),
  htmtemp longtext,
  c1 varchar(100),
  c2 varchar(100),
  c3 varchar(100),
  c4 varchar(100),
  c5 varchar(100),
  c6 varchar(100),
  c7 varchar(100),
  c8 varchar(100),
  c9 varchar(100),
  c10 varchar(100),
  c11 varchar(100),
  c12 varchar(100),
  c13 varchar(100),
  c14 varchar(100),
  c15 varchar(100),
  c16 varchar(100),
  c17 varchar(100),
  c18 varchar(100),
  c19 varchar(100),
  c20 varchar(100),
  c21 varchar(100),
  c22 varchar(100),
  c23 varchar(100),
  c24 varchar(100),
  c25 varchar(100),
  c26 varchar(100),
  c27 varchar(100),
  c28 varchar(100),
  c29 varchar(100),
  c30 varchar(100),
  c31 varchar(100),
  c32 varchar(100),
  c33 varchar(100),
  c34 varchar(100),
  c35 varchar(100),
  c36 varchar(100),
  c37 varchar(100),
  c38 varchar(100),
  c39 varchar(100),
  c40 varchar(100),
  w1 varchar(10),
  w2 varchar(10),
  w3 varchar(10),
  w4 varchar(10),
  w5 varchar(10),
  w6 varchar(10),
  w7 varchar(10),
  w8 varchar(10),
  w9 varchar(10),
  w10 varchar(10),
  w11 varchar(10),
  w12 varchar(10),
  w13 varchar(10),
  w14 varchar(10),
  w15 varchar(10),
  w16 varchar(10),
  w17 varchar(10),
  w18 varchar(10),
  w19 varchar(10),
  w20 varchar(10),
  w21 varchar(10),
  w22 varchar(10),
  w23 varchar(10),
  w24 varchar(10),
  w25 varchar(10),
  w26 varchar(10),
  w27 varchar(10),
  w28 varchar(10),
  w29 varchar(10),
  w30 varchar(10),
  w31 varchar(10),
  w32 varchar(10),
  w33 varchar(10),
  w34 varchar(10),
  w35 varchar(10),
  w36 varchar(10),
  w37 varchar(10),
  w38 varchar(10),
  w39 varchar(10),
  w40 varchar(10),
  i1 varchar(10),
  i2 varchar(10),
  i3 varchar(10),
  i4 varchar(10),
  i5 varchar(10),
  i6 varchar(10),
  i7 varchar(10),
  i8 varchar(10),
  i9 varchar(10),
  i10 varchar(10),
  i11 varchar(10),
  i12 varchar(10),
  i13 varchar(10),
  i14 varchar(10),
  i15 varchar(10),
  i16 varchar(10),
  i17 varchar(10),
  i18 varchar(10),
  i19 varchar(10),
  i20 varchar(10),
  i21 varchar(10),
  i22 varchar(10),
  i23 varchar(10),
  i24 varchar(10),
  i25 varchar(10),
  i26 varchar(10),
  i27 varchar(10),
  i28 varchar(10),
  i29 varchar(10),
  i30 varchar(10),
  i31 varchar(10),
  i32 varchar(10),
  i33 varchar(10),
  i34 varchar(10),
  i35 varchar(10),
  i36 varchar(10),
  i37 varchar(10),
  i38 varchar(10),
  i39 varchar(10),
  i40 varchar(10),
  cb1 varchar(100),
  cb2 varchar(100),
  cb3 varchar(100),
  cb4 varchar(100),
  cb5 varchar(100),
  icb1 varchar(10),
  icb2 varchar(10),
  icb3 varchar(10),
  icb4 varchar(10),
  icb5 varchar(10),
  sw1 varchar(10),
  sw2 varchar(10),
  sw3 varchar(10),
  sw4 varchar(10),
  si1 varchar(10),
  si2 varchar(10),
  si3 varchar(10),
  si4 varchar(10),
  str1 varchar(100),
  str2 varchar(100),
  str3 varchar(100),
  str4 varchar(100),
  clu1 varchar(100),
  clu2 varchar(100),
  clu3 varchar(100),
  clu4 varchar(100),
  clu5 varchar(100),
  clu6 varchar(100),
  clu7 varchar(100),
  clu8 varchar(100),
  clu9 varchar(100),
  clu10 varchar(100),
  wlu1 varchar(10),
  wlu2 varchar(10),
  wlu3 varchar(10),
  wlu4 varchar(10),
  wlu5 varchar(10),
  wlu6 varchar(10),
  wlu7 varchar(10),
  wlu8 varchar(10),
  wlu9 varchar(10),
  wlu10 varchar(10),
  ilu1 varchar(10),
  ilu2 varchar(10),
  ilu3 varchar(10),
  ilu4 varchar(10),
  ilu5 varchar(10),
  ilu6 varchar(10),
  ilu7 varchar(10),
  ilu8 varchar(10),
  ilu9 varchar(10),
  ilu10 varchar(10),
  c31i varchar(100),
  c32i varchar(100),
  c33i varchar(100),
  c34i varchar(100),
  c35i varchar(100),
  c36i varchar(100),
  c37i varchar(100),
  c38i varchar(100),
  c39i varchar(100),
  c40i varchar(100)
);

CREATE TABLE TalbeTra_TabnameDetail (
  id int AUTO_INCREMENT PRIMARY KEY,
  tname varchar(100),
  D1 varchar(100),
  Di1 varchar(10),
  Dw1 varchar(10),
  D2 varchar(100),
  Di2 varchar(10),
  Dw2 varchar(10),
  D3 varchar(100),
  Di3 varchar(10),
  Dw3 varchar(10),
  D4 varchar(100),
  Di4 varchar(10),
  Dw4 varchar(10),
  D5 varchar(100),
  Di5 varchar(10),
  Dw5 varchar(10),
  D6 varchar(100),
  Di6 varchar(10),
  Dw6 varchar(10),
  D7 varchar(100),
  Di7 varchar(10),
  Dw7 varchar(10),
  D8 varchar(100),
  Di8 varchar(10),
  Dw8 varchar(10),
  D9 varchar(100),
  Di9 varchar(10),
  Dw9 varchar(10),
  D10 varchar(100),
  Di10 varchar(10),
  Dw10 varchar(10),
  D11 varchar(100),
  Di11 varchar(10),
  Dw11 varchar(10),
  D12 varchar(100),
  Di12 varchar(10),
  Dw12 varchar(10),
  D13 varchar(100),
  Di13 varchar(10),
  Dw13 varchar(10),
  D14 varchar(100),
  Di14 varchar(10),
  Dw14 varchar(10),
  D15 varchar(100),
  Di15 varchar(10),
  Dw15 varchar(10),
  D16 varchar(100),
  Di16 varchar(10),
  Dw16 varchar(10),
  D17 varchar(100),
  Di17 varchar(10),
  Dw17 varchar(10),
  D18 varchar(100),
  Di18 varchar(10),
  Dw18 varchar(10),
  D19 varchar(100),
  Di19 varchar(10),
  Dw19 varchar(10),
  D20 varchar(100),
  Di20 varchar(10),
  Dw20 varchar(10),
  D21 varchar(100),
  Di21 varchar(10),
  Dw21 varchar(10),
  D22 varchar(100),
  Di22 varchar(10),
  Dw22 varchar(10),
  D23 varchar(100),
  Di23 varchar(10),
  Dw23 varchar(10),
  D24 varchar(100),
  Di24 varchar(10),
  Dw24 varchar(10),
  D25 varchar(100),
  Di25 varchar(10),
  Dw25 varchar(10),
  D26 varchar(100),
  Di26 varchar(10),
  Dw26 varchar(10),
  D27 varchar(100),
  Di27 varchar(10),
  Dw27 varchar(10),
  D28 varchar(100),
  Di28 varchar(10),
  Dw28 varchar(10),
  D29 varchar(100),
  Di29 varchar(10),
  Dw29 varchar(10),
  D30 varchar(100),
  Di30 varchar(10),
  Dw30 varchar(10),
  D31 varchar(100),
  Di31 varchar(10),
  Dw31 varchar(10),
  D32 varchar(100),
  Di32 varchar(10),
  Dw32 varchar(10)
);

-- 组织和用户
CREATE TABLE AD_User (
  id int AUTO_INCREMENT PRIMARY KEY,
  UserName varchar(50),
  UserCode varchar(50),
  Password varchar(100),
  CorpID varchar(50),
  BranchID varchar(50),
  DeptID varchar(50),
  Css varchar(100),
  Lang varchar(10),
  PageSize int,
  PagerButtons varchar(10),
  Sex varchar(10),
  Position varchar(100),
  Mobile varchar(50),
  Email varchar(100),
  PhoneBuz varchar(50),
  PhoneHome varchar(50),
  Manager varchar(50),
  BirthDay datetime,
  JionDate datetime,
  IsAdmin varchar(1),
  IsBrachMNG varchar(1),
  IsDetpMNG varchar(1),
  chart varchar(1),
  report varchar(1),
  search varchar(1),
  pic varchar(1),
  picDel varchar(1),
  fileUpload varchar(1),
  fileDownload varchar(1),
  fileDel varchar(1),
  import varchar(1),
  export varchar(1),
  notes varchar(1),
  Wsdn_TalbeTra_IsPublic varchar(1)
);

CREATE TABLE AD_Corporation (
  CorporationID varchar(50) PRIMARY KEY,
  CorporationName varchar(255),
  Description varchar(255),
  CreateDate datetime,
  Manager varchar(50)
);

CREATE TABLE AD_Branch (
  BranchID varchar(50) PRIMARY KEY,
  BranchName varchar(255),
  CorpID varchar(50),
  Description varchar(255),
  Manager varchar(50),
  CreateDate datetime
);

CREATE TABLE AD_Dept (
  DeptID varchar(50) PRIMARY KEY,
  DeptName varchar(255),
  CorpID varchar(50),
  BranchID1 varchar(50),
  DeptFatherID varchar(50),
  Description varchar(255),
  Manager varchar(50),
  CreateDate datetime
);

CREATE TABLE AD_Application (
  ApplicationID varchar(50) PRIMARY KEY,
  ApplicationName varchar(255),
  Description varchar(255),
  CreateDate datetime
);

CREATE TABLE AD_Role (
  RoleID varchar(50) PRIMARY KEY,
  RoleName varchar(255),
  RoleLevel int,
  Description varchar(255)
);

CREATE TABLE AD_RoleLists (
  RoleID varchar(50),
  TableID int,
  AccessLevel int
);

CREATE TABLE AD_UsersInRoles (
  RoleID varchar(50),
  UserID varchar(50)
);

-- 用户可用的应用程序 (Employee.RoleAppsLS)；代码里没有表名，供实体使用
CREATE TABLE AD_UsersInApplications (
  UserID varchar(50),
  ApplicationID varchar(50)
);

CREATE TABLE RoleWFLists (
  RoleID varchar(50),
  WorkFlowID varchar(50)
);

-- 工作流
CREATE TABLE WorkFlow (
  WorkFlowID varchar(50) PRIMARY KEY,
  WorkFlowName varchar(255),
  BeginURL varchar(255)
);

CREATE TABLE WorkFlowDetail (
  WorkFlowID varchar(50),
  Position int,
  Auditor varchar(255),
  AuditorType varchar(50),
  NodeName varchar(255)
);

CREATE TABLE WorkFlowInstance (
  WFInstanceID varchar(50) PRIMARY KEY,
  WorkFlowID varchar(50),
  ContentID varchar(50),
  State varchar(50),
  Position int,
  PassNum int DEFAULT 0,
  NodeName varchar(255),
  NextMan1 varchar(50), NextMan2 varchar(50), NextMan3 varchar(50), NextMan4 varchar(50), NextMan5 varchar(50),
  NextMan6 varchar(50), NextMan7 varchar(50), NextMan8 varchar(50), NextMan9 varchar(50), NextMan10 varchar(50)
);

CREATE TABLE WorkFlowApprove (
  WorkFlowID varchar(50),
  WFInstanceID varchar(50),
  Auditor varchar(50),
  AuditDate varchar(50),
  IsPass varchar(10),
  AuditMemo text
);

-- 设计器
CREATE TABLE GridTable (
  ID int AUTO_INCREMENT PRIMARY KEY,
  Tname varchar(100),
  ColumnName varchar(100),
  ColumnType varchar(50),
  LabelMSG varchar(255),
  IsNull varchar(10),
  IsHide varchar(1),
  IsLookup varchar(10),
  ColumnSize varchar(20),
  ItemType varchar(50),
  ItemConfigType varchar(100),
  BindTable varchar(100),
  TextColumn varchar(100),
  ValueColumn varchar(100),
  Validate varchar(100),
  ValiValue varchar(255),
  Expression varchar(255),
  Width int,
  OrderNum int
);

CREATE TABLE GridTable_Templete (
  TempID int AUTO_INCREMENT PRIMARY KEY,
  Tname varchar(100)
);

CREATE TABLE GridTable_Templete_CalColumns (
  ID int AUTO_INCREMENT PRIMARY KEY,
  Temp_ID varchar(50),
  calColumn varchar(100)
);

CREATE TABLE GridTable_Templete_RowKeys (
  ID int AUTO_INCREMENT PRIMARY KEY,
  Temp_ID varchar(50),
  rowKey varchar(100),
  Ord int
);

-- 示例表格 (菜单项 60，ctype 21)：SubTable/AdminSubAdd.ascx.cs 建表时的标准列，加上 GridTable 中定义的四列
CREATE TABLE GridDemo (
  ID varchar(50), ApplicationID varchar(20), CorporationID varchar(20), BranchID varchar(20), DeptID varchar(20), UserID varchar(50),
  CreateDate datetime DEFAULT CURRENT_TIMESTAMP, IsPublic varchar(1) DEFAULT 'Y', TBQ_S datetime, TBQ_Z datetime,
  sYear int, sMonth int, sSqur int, sWeek int, sDay int, MasterID varchar(50),
  title varchar(50), qty int, price decimal(18,2), total float
);

CREATE TABLE FormTemplete (
  FormID varchar(50) PRIMARY KEY,
  FormName varchar(100),
  BgColor varchar(50),
  ImagesXml longtext,
  LinesXml longtext
);

CREATE TABLE FormTemplete_Controls (
  FormID varchar(50),
  Tname varchar(100),
  ControlName varchar(100),
  LableMessage varchar(255),
  ColumnSize varchar(20),
  ColumnType varchar(50),
  ControlType varchar(50),
  ItemConfigType varchar(100),
  IsNull varchar(10),
  IsHide varchar(1),
  Color varchar(50),
  DefaultValue varchar(255),
  Expression varchar(255),
  ControlOpacity decimal(18,2),
  CanvasTop decimal(18,2),
  CanvasLeft decimal(18,2),
  Width decimal(18,2),
  Height decimal(18,2),
  MsgHeight decimal(18,2),
  FontSize decimal(18,2),
  Validate1 varchar(255),
  Validate2 varchar(255),
  Validate3 varchar(255),
  Validate4 varchar(255)
);

CREATE TABLE Aj_Form (
  FormID varchar(50) PRIMARY KEY,
  FormName varchar(100),
  Tablename varchar(100),
  FormScript longtext
);

CREATE TABLE Aj_FormInstance (
  id int AUTO_INCREMENT PRIMARY KEY,
  InstanceID varchar(50),
  FormID varchar(50),
  FormValues longtext,
  Title varchar(255),
  CorporationID varchar(50),
  BranchID varchar(50),
  DeptID varchar(50),
  UserID varchar(50),
  CreateDate datetime,
  XmlValues longtext,
  ApplicationID varchar(255)
);

CREATE TABLE Report_Chart (
  ChartName varchar(255),
  PageType varchar(50),
  ChartType varchar(50),
  CreateDate datetime,
  ID int AUTO_INCREMENT PRIMARY KEY,
  DataType varchar(50),
  ChartTitle varchar(255),
  Palette varchar(50),
  BackGradient varchar(50),
  BackHatch varchar(50),
  BorderlineDash varchar(50),
  BackColor varchar(50),
  BackImage varchar(255),
  Width varchar(20),
  Height varchar(20),
  SQL1 text,
  SQL2 text,
  SQL3 text,
  DetailSQL1 text,
  Series1 varchar(100),
  Series2 varchar(100),
  Series3 varchar(100),
  SeriesType1 varchar(50),
  SeriesType2 varchar(50),
  SeriesType3 varchar(50),
  xField1 varchar(100),
  xField2 varchar(100),
  xField3 varchar(100),
  yFields1 varchar(255),
  yFields2 varchar(255),
  yFields3 varchar(255),
  seriesGroupByField1 varchar(100),
  otherFields1 varchar(255)
);

-- TalbeTra_* 配置
CREATE TABLE TalbeTra_code (
  id int AUTO_INCREMENT PRIMARY KEY,
  tname varchar(100), tc varchar(50), TTdisplay varchar(255), TCdisplay varchar(255), StartWith varchar(50)
);

CREATE TABLE TalbeTra_Default (
  id int AUTO_INCREMENT PRIMARY KEY,
  tname varchar(100), tc varchar(50), TTdisplay varchar(255), TCdisplay varchar(255), DefaultValue varchar(255)
);

CREATE TABLE TalbeTra_Calc (
  id int AUTO_INCREMENT PRIMARY KEY,
  tname varchar(100), cname varchar(50), TTdisplay varchar(255), TCdisplay varchar(255), seval varchar(255)
);

CREATE TABLE TalbeTra_LimitTime (
  id int AUTO_INCREMENT PRIMARY KEY,
  tname varchar(100), days int
);

CREATE TABLE TalbeTra_RepCHK (
  id int AUTO_INCREMENT PRIMARY KEY,
  tname varchar(100), tc varchar(50), TTdisplay varchar(255), TCdisplay varchar(255)
);

CREATE TABLE TalbeTra_sel (
  id int AUTO_INCREMENT PRIMARY KEY,
  fname varchar(100), fc varchar(50), FTdisplay varchar(255), FCdisplay varchar(255),
  tname varchar(100), tc varchar(50), TTdisplay varchar(255), TCdisplay varchar(255)
);

CREATE TABLE TalbeTra_Link (
  id int AUTO_INCREMENT PRIMARY KEY,
  dtitle varchar(255), mt varchar(100), dt varchar(100), mf varchar(50), df varchar(50),
  mtd varchar(255), dtd varchar(255), mfd varchar(255), dfd varchar(255), ord int
);

CREATE TABLE TalbeTra_RoleG (
  id int AUTO_INCREMENT PRIMARY KEY,
  gname varchar(255), ginfo text
);

CREATE TABLE TalbeTra_money (
  id int AUTO_INCREMENT PRIMARY KEY,
  mtype varchar(50)
);

CREATE TABLE TalbeTra_SMTP (
  id int AUTO_INCREMENT PRIMARY KEY,
  name varchar(255), pass varchar(255)
);

CREATE TABLE TalbeTra_limit (
  id int AUTO_INCREMENT PRIMARY KEY,
  Tname varchar(100), employee varchar(50), Tc varchar(50)
);

CREATE TABLE TalbeTra_limitEdit (
  id int AUTO_INCREMENT PRIMARY KEY,
  Tname varchar(100), employee varchar(50), Tc varchar(50)
);

CREATE TABLE TalbeTra_search (
  id int AUTO_INCREMENT PRIMARY KEY,
  script text
);

CREATE TABLE TalbeTra_Check (
  Id int AUTO_INCREMENT PRIMARY KEY,
  ctype varchar(50), name varchar(50), checktime datetime
);

CREATE TABLE TalbeTra_Chat (
  id int AUTO_INCREMENT PRIMARY KEY,
  UserName varchar(50), Dept varchar(50), Branch varchar(50), DeptPublic varchar(10), BranchPublic varchar(10), msg text
);

CREATE TABLE TalbeTra_ChartStatic (
  id int AUTO_INCREMENT PRIMARY KEY,
  UserName varchar(50), Dept varchar(50), Branch varchar(50), Name varchar(255), Filename varchar(255),
  width int, height int, CreateDate datetime
);

-- 其他
CREATE TABLE Melvovex_TalbeTra_Message (
  Melvovex_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Melvovex_TalbeTra_From varchar(50),
  Melvovex_TalbeTra_To varchar(50),
  Melvovex_TalbeTra_Status varchar(50),
  Melvovex_TalbeTra_Email varchar(100),
  Melvovex_TalbeTra_Title varchar(255),
  Melvovex_TalbeTra_Info longtext,
  Melvovex_TalbeTra_IsChecked varchar(1) DEFAULT 'N',
  Melvovex_TalbeTra_Time varchar(50),
  Melvovex_TalbeTra_Readtime varchar(50)
);

CREATE TABLE Melvovex_TalbeTra_help (
  Melvovex_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Melvovex_TalbeTra_title varchar(255),
  Melvovex_TalbeTra_sname varchar(100),
  Melvovex_TalbeTra_Info longtext,
  DeleteFlag varchar(1) DEFAULT 'N'
);

CREATE TABLE Melvovex_TalbeTra_Config (
  Melvovex_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Melvovex_TalbeTra_Name varchar(255),
  Melvovex_TalbeTra_Ctype varchar(100),
  Melvovex_TalbeTra_Num decimal(18,2),
  Melvovex_TalbeTra_Info varchar(255),
  DeleteFlag varchar(1) DEFAULT 'N'
);

CREATE TABLE Melvovex_TalbeTra_ConfigType (
  Melvovex_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Melvovex_TalbeTra_Ctype varchar(100)
);

CREATE TABLE Melvovex_TalbeTra_Province (
  ID int AUTO_INCREMENT PRIMARY KEY,
  Province varchar(50)
);

CREATE TABLE Melvovex_TalbeTra_City (
  id int AUTO_INCREMENT PRIMARY KEY,
  ProvinceID int,
  AreaCoding varchar(20),
  ZIP varchar(20),
  City varchar(50)
);

CREATE TABLE Melvovex_TalbeTra_Employee (
  id int AUTO_INCREMENT PRIMARY KEY,
  Tabname varchar(255),
  Melvovex_TalbeTra_Name varchar(50)
);

CREATE TABLE Melvovex_TalbeTra_Note (
  Melvovex_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Melvovex_TalbeTra_Name text,
  Melvovex_TalbeTra_URL varchar(255),
  Melvovex_TalbeTra_Type varchar(100),
  Melvovex_TalbeTra_ObjectId varchar(50),
  Melvovex_TalbeTra_Employee varchar(50),
  Melvovex_TalbeTra_Department varchar(50),
  Melvovex_TalbeTra_Time varchar(50),
  Melvovex_TalbeTra_Status varchar(50),
  DeleteFlag varchar(1) DEFAULT 'N'
);

CREATE TABLE Melvovex_TalbeTra_Url (
  Melvovex_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Melvovex_TalbeTra_Name varchar(255),
  Melvovex_TalbeTra_URL varchar(255),
  Melvovex_TalbeTra_Type varchar(100),
  Melvovex_TalbeTra_ObjectId varchar(50),
  Melvovex_TalbeTra_Employee varchar(50),
  Melvovex_TalbeTra_Department varchar(50),
  Melvovex_TalbeTra_Time varchar(50),
  Melvovex_TalbeTra_Status varchar(50),
  DeleteFlag varchar(1) DEFAULT 'N'
);

CREATE TABLE Wsdn_TalbeTra_ConfigType (
  Wsdn_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Wsdn_TalbeTra_Ctype varchar(100)
);

CREATE TABLE Wsdn_TalbeTra_Config (
  Wsdn_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Wsdn_TalbeTra_Name varchar(255),
  Wsdn_TalbeTra_Ctype varchar(100)
);

-- 日志
CREATE TABLE Log (
  ID int AUTO_INCREMENT PRIMARY KEY,
  LogKey varchar(100),
  Message longtext,
  Date varchar(50),
  Logger varchar(255),
  Module varchar(255)
);

CREATE TABLE Log_LogLogin (
  Wsdn_TalbeTra_Id int AUTO_INCREMENT PRIMARY KEY,
  Logger varchar(50),
  LogTime varchar(50),
  IP varchar(50)
);

CREATE TABLE Log_LogSQL (
  Id varchar(50),
  LogKey varchar(100),
  LogValue longtext,
  LogTime varchar(50),
  Logger varchar(50),
  Module varchar(255)
);

-- 多语言
CREATE TABLE Util_Lang (
  keyname varchar(100) COLLATE utf8mb4_bin PRIMARY KEY,
  Vdf varchar(255),
  Vcn varchar(255),
  Vtw varchar(255),
  Ven varchar(255),
  Vfn varchar(255),
  Vja varchar(255),
  Vot varchar(255)
);

-- 以下表只在 Admin.aspx.cs 的初始化批处理里出现 (delete from)
CREATE TABLE AD_TreeItemChart (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE AD_TreeItemSQL (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE TalbeTra_Chart (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE TalbeTra_files (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE TalbeTra_IMG (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE TalbeTra_Lookup (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE TalbeTra_Reminder (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE TalbeTra_Rept (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE WorkFlowRuleSL (id int AUTO_INCREMENT PRIMARY KEY);
CREATE TABLE Wsdn_TalbeTra_Message (id int AUTO_INCREMENT PRIMARY KEY);
