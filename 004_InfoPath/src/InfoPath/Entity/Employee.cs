using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using CrmWinWebLib.DAO;

namespace InfoPath.Entity
{
    /// <summary>
    /// 用户，AD_User 中以 UserName 为键的一行。开关字段在库里存 'Y'/'N'。
    /// RoleEmpLS 是用户所属的角色（AD_UsersInRoles），RoleAppsLS 是用户可登录的应用程序（AD_UsersInApplications）。
    /// </summary>
    public class Employee
    {
        private string _UserCode;
        private string _Name;
        private string _Password;
        private string _Sex;
        private string _Position;
        private string _Mobile;
        private string _Email;
        private string _PhoneBuz;
        private string _PhoneHome;
        private string _Manager;
        private string _CorpID;
        private string _BranchID;
        private string _DeptID;
        private string _Css;
        private int _PageSize = 18;
        private PagerButtons _PageButtons = PagerButtons.Numeric;
        private DateTime _BirthDay;
        private DateTime _JionDate;
        private bool _IsAdmin;
        private bool _IsBrachMNG;
        private bool _IsDetpMNG;
        private bool _chart;
        private bool _report;
        private bool _search;
        private bool _pic;
        private bool _picDel;
        private bool _fileUpload;
        private bool _fileDownload;
        private bool _fileDel;
        private bool _import;
        private bool _export;
        private bool _notes;
        private List<RoleEmpList> _RoleEmpLS = new List<RoleEmpList>();
        private List<RoleApps> _RoleAppsLS = new List<RoleApps>();

        /// <summary>
        /// 空用户：登录（Login）和 Excel 导入用。
        /// </summary>
        public Employee()
        {
        }

        /// <summary>
        /// 读取用户 userName；没有这个用户时各字段保持默认值（字符串为 null）。
        /// </summary>
        public Employee(string userName)
        {
            try
            {
                DataTable dt = ParamSql.Query("select * from [AD_User] where UserName=?", userName);
                if (dt.Rows.Count > 0)
                {
                    Fill(dt.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
            }
        }

        /// <summary>
        /// 只设键，不读数据库。
        /// </summary>
        public Employee(string userCode, string userName)
        {
            UserCode = userCode;
            Name = userName;
        }

        /// <summary>
        /// 登录：用户名和密码都对、且用户可使用应用程序 appId（AD_UsersInApplications）时，
        /// 读入这个用户的各字段并返回用户名（作为表单验证的名字）；否则返回空串。
        /// </summary>
        public string Login(string name, string pwd, string appId)
        {
            try
            {
                DataTable dt = ParamSql.Query("select u.* from [AD_User] u inner join [AD_UsersInApplications] a on a.UserID=u.UserName where u.UserName=? and u.Password=? and a.ApplicationID=?",
                    name, pwd, appId);
                if (dt.Rows.Count > 0)
                {
                    Fill(dt.Rows[0]);
                    return Name;
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), name);
            }
            return "";
        }

        private void Fill(DataRow dr)
        {
            EmployeeCode = Convert.ToInt32(dr["id"]);
            UserCode = dr["UserCode"].ToString();
            Name = dr["UserName"].ToString();
            Password = dr["Password"].ToString();
            Sex = dr["Sex"].ToString();
            Position = dr["Position"].ToString();
            Mobile = dr["Mobile"].ToString();
            Email = dr["Email"].ToString();
            PhoneBuz = dr["PhoneBuz"].ToString();
            PhoneHome = dr["PhoneHome"].ToString();
            Manager = dr["Manager"].ToString();
            CorpID = dr["CorpID"].ToString();
            BranchID = dr["BranchID"].ToString();
            DeptID = dr["DeptID"].ToString();
            _Css = dr["Css"].ToString();
            if (dr["PageSize"] != DBNull.Value && Convert.ToInt32(dr["PageSize"]) > 0)
            {
                _PageSize = Convert.ToInt32(dr["PageSize"]);
            }
            // UserConfig 存的是下拉框的值 1-4。
            switch (dr["PagerButtons"].ToString())
            {
                case "2": _PageButtons = PagerButtons.NumericFirstLast; break;
                case "3": _PageButtons = PagerButtons.NextPrevious; break;
                case "4": _PageButtons = PagerButtons.NextPreviousFirstLast; break;
                default: _PageButtons = PagerButtons.Numeric; break;
            }
            if (dr["BirthDay"] != DBNull.Value)
                BirthDay = Convert.ToDateTime(dr["BirthDay"]);
            if (dr["JionDate"] != DBNull.Value)
                JionDate = Convert.ToDateTime(dr["JionDate"]);
            IsAdmin = dr["IsAdmin"].ToString() == "Y";
            IsBrachMNG = dr["IsBrachMNG"].ToString() == "Y";
            IsDetpMNG = dr["IsDetpMNG"].ToString() == "Y";
            chart = dr["chart"].ToString() == "Y";
            report = dr["report"].ToString() == "Y";
            search = dr["search"].ToString() == "Y";
            pic = dr["pic"].ToString() == "Y";
            picDel = dr["picDel"].ToString() == "Y";
            fileUpload = dr["fileUpload"].ToString() == "Y";
            fileDownload = dr["fileDownload"].ToString() == "Y";
            fileDel = dr["fileDel"].ToString() == "Y";
            import = dr["import"].ToString() == "Y";
            export = dr["export"].ToString() == "Y";
            notes = dr["notes"].ToString() == "Y";
        }

        /// <summary>
        /// 用户选的样式表文件名（Inside/css/ 下）；没选过时为 Default.css。
        /// </summary>
        public string GetEmployeeCss()
        {
            return string.IsNullOrEmpty(_Css) ? "Default.css" : _Css;
        }

        #region 属性
        /// <summary>
        /// 用户编号（AD_User.id）：登录时存入 Session["EmployeeCode"]，getstring/getinclude 按它查。
        /// </summary>
        public int EmployeeCode { get; set; }

        public string UserCode
        {
            get { return _UserCode; }
            set { _UserCode = value; }
        }

        /// <summary>
        /// 用户名（AD_User.UserName）。
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 与 Name 相同，让 Excel 导入能按列名 UserName 填入。
        /// </summary>
        public string UserName
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 新增用户时存入的密码，未设时为空串；修改密码在 Inside/UserConfig 页。
        /// </summary>
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public string Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }

        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        public string PhoneBuz
        {
            get { return _PhoneBuz; }
            set { _PhoneBuz = value; }
        }

        public string PhoneHome
        {
            get { return _PhoneHome; }
            set { _PhoneHome = value; }
        }

        /// <summary>
        /// 直接上级的用户名。
        /// </summary>
        public string Manager
        {
            get { return _Manager; }
            set { _Manager = value; }
        }

        public string CorpID
        {
            get { return _CorpID; }
            set { _CorpID = value; }
        }

        public string BranchID
        {
            get { return _BranchID; }
            set { _BranchID = value; }
        }

        public string DeptID
        {
            get { return _DeptID; }
            set { _DeptID = value; }
        }

        /// <summary>
        /// 每页行数；库里没有或不大于 0 时为 18（UserConfig 的默认值）。
        /// </summary>
        public int PageSize
        {
            get { return _PageSize; }
        }

        public PagerButtons PageButtons
        {
            get { return _PageButtons; }
        }

        public DateTime BirthDay
        {
            get { return _BirthDay; }
            set { _BirthDay = value; }
        }

        public DateTime JionDate
        {
            get { return _JionDate; }
            set { _JionDate = value; }
        }

        public bool IsAdmin
        {
            get { return _IsAdmin; }
            set { _IsAdmin = value; }
        }

        public bool IsBrachMNG
        {
            get { return _IsBrachMNG; }
            set { _IsBrachMNG = value; }
        }

        public bool IsDetpMNG
        {
            get { return _IsDetpMNG; }
            set { _IsDetpMNG = value; }
        }

        public bool chart
        {
            get { return _chart; }
            set { _chart = value; }
        }

        public bool report
        {
            get { return _report; }
            set { _report = value; }
        }

        public bool search
        {
            get { return _search; }
            set { _search = value; }
        }

        public bool pic
        {
            get { return _pic; }
            set { _pic = value; }
        }

        public bool picDel
        {
            get { return _picDel; }
            set { _picDel = value; }
        }

        public bool fileUpload
        {
            get { return _fileUpload; }
            set { _fileUpload = value; }
        }

        public bool fileDownload
        {
            get { return _fileDownload; }
            set { _fileDownload = value; }
        }

        public bool fileDel
        {
            get { return _fileDel; }
            set { _fileDel = value; }
        }

        public bool import
        {
            get { return _import; }
            set { _import = value; }
        }

        public bool export
        {
            get { return _export; }
            set { _export = value; }
        }

        public bool notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        public List<RoleEmpList> RoleEmpLS
        {
            get { return _RoleEmpLS; }
        }

        public List<RoleApps> RoleAppsLS
        {
            get { return _RoleAppsLS; }
        }
        #endregion

        /// <summary>
        /// 读取用户 name 所属的角色到 RoleEmpLS。
        /// </summary>
        public void BindEmpTree(string name)
        {
            RoleEmpLS.Clear();
            foreach (DataRow dr in ParamSql.Query("select RoleID,UserID from [AD_UsersInRoles] where UserID=?", name).Rows)
            {
                RoleEmpList item = new RoleEmpList();
                item.RoleID = dr["RoleID"].ToString();
                item.TableID = dr["UserID"].ToString();
                RoleEmpLS.Add(item);
            }
        }

        /// <summary>
        /// 读取用户 name 可登录的应用程序到 RoleAppsLS。
        /// </summary>
        public void BindAppTree(string name)
        {
            RoleAppsLS.Clear();
            foreach (DataRow dr in ParamSql.Query("select ApplicationID,UserID from [AD_UsersInApplications] where UserID=?", name).Rows)
            {
                RoleApps item = new RoleApps();
                item.AppID = dr["ApplicationID"].ToString();
                item.UserID = dr["UserID"].ToString();
                RoleAppsLS.Add(item);
            }
        }

        /// <summary>
        /// 新增用户和他的角色、应用程序。用户名为空或出错时返回 0。
        /// </summary>
        public int Add()
        {
            try
            {
                if (string.IsNullOrEmpty(Name))
                {
                    return 0;
                }
                int result = ParamSql.Execute("insert into [AD_User] (UserName,UserCode,Password,CorpID,BranchID,DeptID,Sex,[Position],Mobile,Email,PhoneBuz,PhoneHome,Manager,BirthDay,JionDate,"
                    + "IsAdmin,IsBrachMNG,IsDetpMNG,chart,report,search,pic,picDel,fileUpload,fileDownload,fileDel,import,export,notes) "
                    + "values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    Name, UserCode, Password ?? "", CorpID, BranchID, DeptID, Sex, Position, Mobile, Email, PhoneBuz, PhoneHome, Manager, Date(BirthDay), Date(JionDate),
                    YN(IsAdmin), YN(IsBrachMNG), YN(IsDetpMNG), YN(chart), YN(report), YN(search), YN(pic), YN(picDel), YN(fileUpload), YN(fileDownload), YN(fileDel), YN(import), YN(export), YN(notes));
                SaveLists();
                return result;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        /// <summary>
        /// 按用户名修改用户（不改密码和个人设置），角色和应用程序整体换成当前列表。
        /// 返回改动的用户行数；用户名为空或出错时返回 0。
        /// </summary>
        public int Edit()
        {
            try
            {
                if (string.IsNullOrEmpty(Name))
                {
                    return 0;
                }
                int result = ParamSql.Execute("update [AD_User] set UserCode=?,CorpID=?,BranchID=?,DeptID=?,Sex=?,[Position]=?,Mobile=?,Email=?,PhoneBuz=?,PhoneHome=?,Manager=?,BirthDay=?,JionDate=?,"
                    + "IsAdmin=?,IsBrachMNG=?,IsDetpMNG=?,chart=?,report=?,search=?,pic=?,picDel=?,fileUpload=?,fileDownload=?,fileDel=?,import=?,export=?,notes=? where UserName=?",
                    UserCode, CorpID, BranchID, DeptID, Sex, Position, Mobile, Email, PhoneBuz, PhoneHome, Manager, Date(BirthDay), Date(JionDate),
                    YN(IsAdmin), YN(IsBrachMNG), YN(IsDetpMNG), YN(chart), YN(report), YN(search), YN(pic), YN(picDel), YN(fileUpload), YN(fileDownload), YN(fileDel), YN(import), YN(export), YN(notes),
                    Name);
                ParamSql.Execute("delete from [AD_UsersInRoles] where UserID=?", Name);
                ParamSql.Execute("delete from [AD_UsersInApplications] where UserID=?", Name);
                SaveLists();
                return result;
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", this.GetType().ToString(), "");
                return 0;
            }
        }

        private void SaveLists()
        {
            foreach (RoleEmpList item in RoleEmpLS)
            {
                ParamSql.Execute("insert into [AD_UsersInRoles] (RoleID,UserID) values (?,?)", item.RoleID, Name);
            }
            foreach (RoleApps item in RoleAppsLS)
            {
                ParamSql.Execute("insert into [AD_UsersInApplications] (UserID,ApplicationID) values (?,?)", Name, item.AppID);
            }
        }

        private static string YN(bool value)
        {
            return value ? "Y" : "N";
        }

        /// <summary>
        /// 未设的日期（DateTime.MinValue）存为 NULL。
        /// </summary>
        private static object Date(DateTime value)
        {
            return value == DateTime.MinValue ? (object)DBNull.Value : value;
        }

        /// <summary>
        /// 用户总数（免费版上限的检查用）。
        /// </summary>
        public static int getMAX()
        {
            return Convert.ToInt32(ParamSql.Scalar("select count(*) from [AD_User]"));
        }

        /// <summary>
        /// 编号为 employeeCode（AD_User.id）的用户的 column 字段值；没有这个用户或出错时返回空串。
        /// </summary>
        public static string getstring(string column, int employeeCode)
        {
            try
            {
                object value = ParamSql.Scalar("select [" + column.Replace("]", "]]") + "] from [AD_User] where id=?", employeeCode);
                return value == null ? "" : value.ToString();
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "InfoPath.Entity.Employee.getstring", "");
                return "";
            }
        }

        /// <summary>
        /// 编号为 employeeCode 的用户在 Melvovex_TalbeTra_Employee 中有几行的 column 字段含有表名 tname
        /// （与 infofoot 的授权查询一样按包含比较）；出错时返回 0。
        /// </summary>
        public static int getinclude(string column, string tname, int employeeCode)
        {
            try
            {
                return Convert.ToInt32(ParamSql.Scalar("select count(*) from [Melvovex_TalbeTra_Employee] e inner join [AD_User] u on e.Melvovex_TalbeTra_Name=u.UserName where u.id=? and e.[" + column.Replace("]", "]]") + "] like ?",
                    employeeCode, "%" + tname + "%"));
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", "InfoPath.Entity.Employee.getinclude", "");
                return 0;
            }
        }
    }
}
