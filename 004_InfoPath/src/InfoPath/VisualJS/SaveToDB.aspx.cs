/*
 * Receives a form post that saves an Aj_FormInstance record and then sends the browser back to the
 * InfoAj page of the current form. The "__EditType" form field selects Add, which inserts a row
 * under a new GUID, or Edit, which updates the row named by "__InstanceID". Both methods take the
 * form, user and organisation values from session, log the SQL before running it, and return the
 * affected-row count. They return 0 when their conditions fail or an exception is caught.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.DAO;
using CrmWinWebLib.JS;

namespace InfoPath.VisualJS
{
    public partial class SaveToDB : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // An "__EditType" that is neither "add" nor "edit" skips both writes but still
                // reaches the redirect.
                if (Request.Form["__EditType"] == "add")
                {
                    if (Add() > 0)
                        Script.Show("已添加成功。");
                }
                if (Request.Form["__EditType"] == "edit")
                {
                    if (Edit() > 0)
                        Script.Show("已修改成功。");
                    
                }
                // The redirect happens whether or not the save succeeded. Convert.ToString turns
                // missing session values into empty strings.
                Response.Redirect("../include/InfoAj.aspx?FormName=" + Convert.ToString(Session["AjFormName"]) + "&FormID=" + Convert.ToString(Session["AjFID"]));
            }
        }
        protected int Add()
        {
            try
            {
                // An insert needs the current form id in session. Without it, nothing is written
                // and the method returns 0.
                if (Session["AjFID"] != null)
                {
                    // The new GUID becomes the InstanceID and is also used as the key of the SQL
                    // log entry.
                    string guid = Guid.NewGuid().ToString();
                    string strSql = "INSERT INTO [Aj_FormInstance] ";
                    strSql += " (InstanceID,[FormID]";
                    strSql += ",[FormValues]";
                    strSql += ",[Title]";
                    strSql += ",[CorporationID]";
                    strSql += ",[BranchID]";
                    strSql += ",[DeptID]";
                    strSql += ",[UserID]";
                    strSql += ",[CreateDate]";
                    strSql += ",[XmlValues]";
                    strSql += " ,[ApplicationID])";
                    strSql += "  VALUES ";
                    strSql = strSql + " ('" + guid + "','" + Session["AjFID"].ToString().Replace("'", "''") + "'";
                    // If the posted field is missing, ToString throws a NullReferenceException.
                    // The catch below logs it and returns 0.
                    strSql = strSql + ",'" + Request.Form["__FormValues"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",'" + Request.Form["TextBox1"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",'" + Session["CorpID"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",'" + Session["BranchID"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",'" + Session["DeptID"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",'" + Session["Name"].ToString().Replace("'", "''") + "'";
                    // CreateDate is written as DateTime.Now formatted in the server's current
                    // culture.
                    strSql = strSql + ",'" + System.DateTime.Now.ToString() + "'";
                    strSql += ",''";
                    strSql = strSql + " ,'" + Session["App"].ToString().Replace("'", "''") + "')";
                    // The statement is logged before it runs, so a failed execute still leaves a
                    // log entry.
                    LogDB.SqlLog(guid, strSql, "添加", Session["AjFID"].ToString(), Session["Name"].ToString());
                    return CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(Db.Conn, strSql);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged and turned into 0, so Page_Load shows no success
                // message and goes on to redirect.
                LogDB.WriteDBLog(ex.ToString(), "Exception", (GetType().MemberType).ToString(), "");
                return 0;
            }

        }
        protected int Edit()
        {
            try
            {
                // 需有该表单的编辑权限 (访问级别 3 以上，同 InfoAj)，且只能改该表单的记录
                string tname = PageDBUtil.GetNameByID(Convert.ToString(Session["AjFormName"]), "name", "id", "AD_TreeItem").ToString();
                // The conditions are checked in order and stop at the first false one. The session
                // form id is checked for null before ToString is called on it. The role level is
                // taken for the tree item name found from AjFormName. The parameterised count
                // binds "__InstanceID" and the form id to the two "?" marks in order. For example,
                // a role level of 2 returns 0 and writes nothing.
                if (Session["AjFID"] != null && InfoPath.Entity.Role.GetRole(Session["Name"].ToString(), tname) >= 3
                    && Convert.ToInt32(InfoPath.Entity.ParamSql.Scalar("select count(*) from [Aj_FormInstance] where InstanceID=? and FormID=?", Request.Form["__InstanceID"], Session["AjFID"].ToString())) > 0)
                {
                    // The update is keyed on InstanceID alone, so the FormID match is enforced
                    // only by the count check above. CreateDate and ApplicationID are left
                    // unchanged.
                    string strSql = "update [Aj_FormInstance] ";
                    strSql = strSql + " set [FormValues] ='" + Request.Form["__FormValues"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",[Title]='" + Request.Form["TextBox1"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",[UserID]='" + Session["Name"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",[CorporationID]='" + Session["CorpID"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",[BranchID]='" + Session["BranchID"].ToString().Replace("'", "''") + "'";
                    strSql = strSql + ",[DeptID]='" + Session["DeptID"].ToString().Replace("'", "''") + "'";
                    strSql += ",[XmlValues]=''";
                    strSql = strSql + " where [InstanceID]='" + Request.Form["__InstanceID"].ToString().Replace("'", "''") + "'";
                    LogDB.SqlLog(Request.Form["__InstanceID"].ToString(), strSql, "修改", Session["AjFID"].ToString(), Session["Name"].ToString());
                    return CrmWinLib.DataBases.OleDbHelper.ExecuteNonQuery(Db.Conn, strSql);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(ex.ToString(), "Exception", (GetType().MemberType).ToString(), "");
                return 0;
            }
        }
    }
}
