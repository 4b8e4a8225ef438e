using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using InfoPath.Common;
using CrmWinLib.DataBases;
using CrmWinWebLib.JS;
using InfoPath.Entity;

namespace InfoPath.FormTemplete
{
    public partial class TempleteEdit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Employee m_e = Session["Employee"] as Employee;
            if (m_e == null || !m_e.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!IsPostBack)
            {
                Script.ShowConfirm(btnDelAll, "确认删除？");//在按钮上加确认删除对话框

                InitLang();
                ShowGrid();
            }
        }
        /// <summary>
        /// 绑定主题数据
        /// </summary>
        private void ShowGrid()
        {
            #region 控制标签显示语言
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            GridView1.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("LabelMSG", Langs);
            GridView1.Columns[2].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ControlType", Langs);
            GridView1.Columns[3].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ColumnType", Langs);
            GridView1.Columns[4].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("ColumnSize", Langs);
            #endregion

            HyperLinkField ln = new HyperLinkField();
            ln.DataNavigateUrlFields = new String[] { "ControlName" };
            ln.DataNavigateUrlFormatString = "FormTempleteEdit.aspx?mode=edit&ControlName={0}&FormName="+Request.QueryString["FormName"]+"&FormID="+Request.QueryString["FormID"];
            ln.Text = "Edit";
            GridView1.Columns.Add(ln);
            CrmWinWebLib.DAO.PageDBUtil.ShowGrid(GridView1, "FormTemplete_Controls", "FormID", Request.QueryString["FormID"], Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
        }
        //列表中的分页功能
        protected void GridView1_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }


        /// <summary>
        /// 初始化显示语言
        /// </summary>
        private void InitLang()
        {
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            this.lbSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("lbSearch", Langs);
            this.btnSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSearch", Langs);
            this.titFormTemplete.Text = CrmWinWebLib.Constants.Langs.GetLang("titFormTemplete", Langs);
            this.dscFormTemplete.Text = CrmWinWebLib.Constants.Langs.GetLang("dscFormTemplete", Langs);
            this.btnaddFormTemplete.Text = CrmWinWebLib.Constants.Langs.GetLang("Add", Langs);

        }

        protected void btnaddFormTemplete_Click(object sender, EventArgs e)
        {
            Response.Redirect("FormTempleteEdit.aspx?mode=add&FormName=" + Request.QueryString["FormName"] + "&FormID=" + Request.QueryString["FormID"]);
        }

        protected void btnAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < GridView1.Rows.Count; i++)
            {
                CheckBox CKB = (CheckBox)GridView1.Rows[i].FindControl("CKB");
                if (CKB != null)
                {
                    
                    if (CKB.Checked == false)
                    {
                        CKB.Checked = true;
                    }
                    else
                    {
                        CKB.Checked = false;
                    }
                }
            }

        }
        //全都删除
        protected void btnDelAll_Click(object sender, EventArgs e)
        {
            
                for (int i = 0; i < GridView1.Rows.Count; i++)
                {
                    CheckBox CKB = (CheckBox)GridView1.Rows[i].FindControl("CKB");
                    if (CKB != null)
                    {

                        if (CKB.Checked == true)
                        {

                            Delete(GridView1.DataKeys[i][0].ToString());

                        }
                    }
                }

                ShowGrid();
        }
        protected void Delete(string id)
        {
            String sql="delete from FormTemplete_Controls where ControlName='"+SqlText(id)+"' ";
            if(OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn,sql) == 0)
                Script.Show("删除失败！");

        }

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("TempleteList.aspx");
        }
        

       
    }
}
