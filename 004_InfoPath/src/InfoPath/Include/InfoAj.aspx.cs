using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using InfoPath.Common;
using InfoPath.Reports;
using CrmWinWebLib.JS;
using CrmWinLib.DataBases;
using System.Data.OleDb;

namespace InfoPath.Include
{
    public partial class InfoAj : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Script.ShowConfirm(btnDelete, "确认删除？");//在按钮上加确认删除对话框

            this.btPrint.Attributes["OnClick"] = "{return print();}";//打印按钮事件
            if (System.Configuration.ConfigurationManager.AppSettings.Get("SoftName") != "telnetix.亿方InfoPath智能平台软件")
            {
                Response.End();
            }
            if (System.Configuration.ConfigurationManager.AppSettings.Get("Copyright") != "昕友软件")
            {
                Response.End();
            }
            if (!IsPostBack)
            {
                titContent.Text = CrmWinWebLib.DAO.PageDBUtil.GetNameByID(Request.QueryString["FormName"], "ename", "name", "AD_TreeItem").ToString();
                InitLang();
                ShowGrid();
                ShowSearchList();
                //根据登陆账户设置界面显示
                string tname = CrmWinWebLib.DAO.PageDBUtil.GetNameByID(Request.QueryString["FormName"],"name", "id", "AD_TreeItem").ToString();
                int mode = InfoPath.Entity.Role.GetRole(Session["Name"].ToString(), tname);
                if (mode == 0)  //无权限时提示
                {
                    Script.Show("您在添加项目后，必须配置应用程序权限、用户的角色权限、数据权限，方能使用项目！");
                    Script.JavaScriptLocationHref("../Inside/Home.aspx"); 
                }
                if (mode == 1)  //只读取
                {
                    btnaddContent.Enabled = false;
                    btnDelete.Enabled = false;
                    btnExport.Enabled = false;
                    btnImport.Enabled = false;
                    GridView1.Columns[0].Visible = false;//设置第一列的"删"不显示
                }
                if (mode ==2)//可添加
                {
                    btnaddContent.Enabled = true;
                    btnDelete.Enabled = false;
                    btnExport.Enabled = false;
                    btnImport.Enabled = false;
                    GridView1.Columns[0].Visible = false;//设置第一列的"删"不显示
                }
                if (mode == 3)//可编辑
                {
                    btnaddContent.Enabled = true;
                    btnDelete.Enabled = false;
                    btnExport.Enabled = false;
                    btnImport.Enabled = false;
                    GridView1.Columns[0].Visible = true;//显示第一列
                }
                if (mode == 4)//可导入导出
                {
                    btnaddContent.Enabled = true;
                    btnDelete.Enabled = false;
                    btnExport.Enabled = true;
                    btnImport.Enabled = true;
                    GridView1.Columns[0].Visible = true;
                }
                if (mode == 5)   //删
                {
                    btnaddContent.Enabled = true;
                    btnDelete.Enabled = false;
                    btnExport.Enabled = true;
                    btnImport.Enabled = true;
                    GridView1.Columns[0].Visible = true;
                }
                if (mode >= 6)//管理
                {
                    btnaddContent.Enabled = true;
                    btnDelete.Enabled = true;
                    btnExport.Enabled = true;
                    btnImport.Enabled = true;
                    GridView1.Columns[0].Visible = true;
                }
                Session["AjFID"] = Request.QueryString["FormID"].Trim();
                Session["AjFormName"]= Request.QueryString["FormName"].Trim();
                titContent.Text = Request.QueryString["FormName"].Trim();
            }
            //当Excel导入和导出没有定形成报表数据的时候总是显示出来，以下两语句暂隐藏
            this.btnImport.Visible = false;
            this.btnExport.Visible = false;
        }
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        private void ShowGrid()
        {
            #region 控制标签显示语言
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            GridView1.Columns[0].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Title", Langs);
            GridView1.Columns[1].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Loginer", Langs);
            GridView1.Columns[2].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Date", Langs);
            GridView1.Columns[3].HeaderText = CrmWinWebLib.Constants.Langs.GetLang("Edit", Langs);
            #endregion

            string sql = "select * from [Aj_FormInstance] where FormID='" + SqlText(Request.QueryString["FormID"]) + "'";
            if (tbxSearch.Text != "")
            {
                sql = sql + " and (FormValues like '%" + SqlText(tbxSearch.Text) + "%' or UserID='" + SqlText(tbxSearch.Text) + "' or Title like '%"+SqlText(tbxSearch.Text)+"%') ";
            }
            sql =sql+ " order by id desc ";
            CrmWinWebLib.DAO.PageDBUtil.ShowGridSQL(GridView1, sql, "", Convert.ToInt32(Session["PageSize"].ToString()), (PagerButtons)Session["PagerButtons"]);
        }
        //列表中的分页功能
        protected void GridView1_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            ShowGrid();
        }
        public override void VerifyRenderingInServerForm(Control control)
        {
            //导出Excel必须导出一个服务器可执行的表单
        }
        protected void ddlReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            Script.Show("只有企业版才有此功能。");
        }
        //显示字符串
        private void InitLang()
        {
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            this.lbSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("lbSearch", Langs);
            this.btnSearch.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSearch", Langs);
            this.btnaddContent.Text = CrmWinWebLib.Constants.Langs.GetLang("Add", Langs);
            this.btnDelete.Text = CrmWinWebLib.Constants.Langs.GetLang("Delete", Langs);
            this.btPrint.Text = CrmWinWebLib.Constants.Langs.GetLang("Print", Langs);
            this.btnExport.Text = CrmWinWebLib.Constants.Langs.GetLang("export", Langs);
            this.btnImport.Text = CrmWinWebLib.Constants.Langs.GetLang("import", Langs);
            this.btnRefresh.Text = CrmWinWebLib.Constants.Langs.GetLang("Refresh", Langs);
            this.Bttime.Text = CrmWinWebLib.Constants.Langs.GetLang("S2", Langs);
            this.Lfrom.Text = CrmWinWebLib.Constants.Langs.GetLang("From", Langs);
            this.Lto.Text = CrmWinWebLib.Constants.Langs.GetLang("To", Langs);
        }
       
        protected void btnaddFormTemplete_Click(object sender, EventArgs e)
        {
        }
       
        protected void btnaddContent_Click(object sender, EventArgs e)
        {
            Response.Redirect("../VisualJS/editForm.aspx?editType=add");
        }

        protected void GridView1_DataBound(object sender, EventArgs e)
        {
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }
        protected void btnDelete_Click(object sender, EventArgs e)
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
        private void Del(string formname, string id)
        {
            string SQLString = "delete from [" + (formname == null ? "" : formname.Replace("]", "]]")) + "] where id='" + SqlText(id) + "'";
            OleDbHelper.ExecuteNonQuery(CrmWinWebLib.DAO.Db.Conn, SQLString);
        }
        protected void btnPrint_Click(object sender, EventArgs e)
        {
        }
        protected void btnExport_Click(object sender, EventArgs e)
        {
            //  控制导出Excel的列名为表单标题

            List<String> list = new List<String>();
            for (int i = 0; i < this.GridView1.Columns.Count; i++)
            {
                if (GridView1.Columns[i].Visible == true && GridView1.Columns[i].HeaderText != "")
                {
                    list.Add((GridView1.Columns[i] as BoundField).DataField);
                }
            }
            string filename = Request.QueryString["FormName"] + ".xls";
            ExcelExp.Export(GridView1, list, filename, this.Page, 0);
            Response.Redirect("../Reports/ExcelExport.aspx?url=" + this.Page.Request.RawUrl + "&filename=" + filename + "&displayName=File");
        }
        protected void btnImport_Click(object sender, EventArgs e)
        {
            Script.Show("只有企业版才有此功能。");
        }

        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            ShowGrid();
        }
        protected void FinishImport_Click(object sender, EventArgs e)
        {
        }
        protected void Bttime_Click(object sender, EventArgs e)
        {
            if (Tfrom.Visible == true)
            {
                Tfrom.Visible = false;
                Lfrom.Visible = false;
                Lto.Visible = false;
                Tto.Visible = false;
                Ddtime.Visible = false;
            }
            else
            {
                Tfrom.Visible = true;
                Lfrom.Visible = true;
                Lto.Visible = true;
                Tto.Visible = true;
                Ddtime.Visible = true;
            }
        }
        /// <summary>
        /// //初始化搜索下拉列表
        /// </summary>
        private void ShowSearchList()
        {
            string sql = "select * from FormTemplete_Controls where FormID='" + SqlText(Request.QueryString["FormID"]) + "'";
            try
            {
                OleDbDataReader dr = OleDbHelper.ExecuteReader(CrmWinWebLib.DAO.Db.Conn, sql);
                this.Ddtime.Items.Clear();
                this.Dsrh.Items.Clear();
                Ddtime.Items.Add(new ListItem("-----", ""));
                Dsrh.Items.Add(new ListItem("-----", ""));
                Ddtime.Items.Add(new ListItem("填写时间", "CreateDate"));
                while (dr.Read())
                {
                    if (dr["ControlType"].ToString() == "DateText")
                    {
                        Ddtime.Items.Add(new ListItem(dr["LableMessage"].ToString(), dr["ControlName"].ToString()));
                    }
                    else
                    {
                        Dsrh.Items.Add(new ListItem(dr["LableMessage"].ToString(), dr["ControlName"].ToString()));

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            ShowGrid();
        }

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
                string sql = "delete from [Aj_FormInstance]  where InstanceID='" + SqlText(id) + "'; ";
                if (OleDbHelper.ExecuteList(CrmWinWebLib.DAO.Db.Conn, sql) == 0)
                    Script.Show("删除失败！");
        }

    }
}
