using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using InfoPath.Entity;

namespace InfoPath.DataGridTemplete
{
    /// <summary>
    /// 数据范围：公司、分公司、部门、用户四个联动的下拉列表，第一项都是"无"（不限）。
    /// Dis* 锁定一级：选中当前用户自己的那一项并禁用，供按访问级别限制范围（SubContent）。
    /// </summary>
    public class UserRange : System.Web.UI.UserControl
    {
        protected DropDownList ddlCorp;
        protected DropDownList ddlBranch;
        protected DropDownList ddlDept;
        protected DropDownList ddlUser;

        public string CorpID { get { return Selected(ddlCorp); } }
        public string BranchID { get { return Selected(ddlBranch); } }
        public string DeptID { get { return Selected(ddlDept); } }
        public string UserID { get { return Selected(ddlUser); } }

        public bool DisCorp { set { Lock(ddlCorp, value, Session["CorpID"]); } }
        public bool DisBranch { set { Lock(ddlBranch, value, Session["BranchID"]); } }
        public bool DisDept { set { Lock(ddlDept, value, Session["DeptID"]); } }
        public bool DisUser { set { Lock(ddlUser, value, Session["Name"]); } }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                EnsureBound();
            }
        }

        protected void ddlCorp_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindBelow(ddlCorp);
        }

        protected void ddlBranch_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindBelow(ddlBranch);
        }

        protected void ddlDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindBelow(ddlDept);
        }

        private static string Selected(DropDownList ddl)
        {
            return ddl.SelectedIndex > 0 ? ddl.SelectedValue : "无";
        }

        private void EnsureBound()
        {
            if (ddlCorp.Items.Count == 0)
            {
                Fill(ddlCorp, ParamSql.Query("select CorporationID,CorporationName from [AD_Corporation]"));
                BindBelow(ddlCorp);
            }
        }

        //锁定时选中自己的一项，再重新绑定下一级（已选中时不动，保留下级回发的选择）
        private void Lock(DropDownList ddl, bool locked, object own)
        {
            EnsureBound();
            if (locked && own != null && ddl.Items.FindByValue(own.ToString()) != null && ddl.SelectedValue != own.ToString())
            {
                ddl.ClearSelection();
                ddl.Items.FindByValue(own.ToString()).Selected = true;
                BindBelow(ddl);
            }
            ddl.Enabled = !locked;
        }

        private void BindBelow(DropDownList ddl)
        {
            if (ddl == ddlCorp)
            {
                Fill(ddlBranch, ParamSql.Query("select BranchID,BranchName from [AD_Branch] where CorpID=?", CorpID));
                BindBelow(ddlBranch);
            }
            else if (ddl == ddlBranch)
            {
                Fill(ddlDept, ParamSql.Query("select DeptID,DeptName from [AD_Dept] where BranchID1=?", BranchID));
                BindBelow(ddlDept);
            }
            else if (ddl == ddlDept)
            {
                Fill(ddlUser, ParamSql.Query("select UserName,UserName from [AD_User] where DeptID=?", DeptID));
            }
        }

        private static void Fill(DropDownList ddl, DataTable dt)
        {
            ddl.Items.Clear();
            ddl.Items.Add(new ListItem("无", "无"));
            foreach (DataRow dr in dt.Rows)
            {
                ddl.Items.Add(new ListItem(dr[1].ToString(), dr[0].ToString()));
            }
        }
    }
}
