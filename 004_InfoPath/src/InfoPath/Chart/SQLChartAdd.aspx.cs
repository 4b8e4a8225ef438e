using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using InfoPath.Entity;
using ReportChart.Model;

namespace InfoPath.Chart
{
    /// <summary>
    /// 添加 (mode=add) 或编辑 (mode=edit&amp;ID=图表 ID) Report_Chart 的一行，完成后回到 SQLChart。
    /// </summary>
    public class SQLChartAdd : Page
    {
        protected HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected Label titAddChart;
        protected Button btnSubmit;
        protected Button btnBack;

        protected void Page_Load(object sender, EventArgs e)
        {
            Employee Emp = Session["Employee"] as Employee;
            if (Emp == null || !Emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!IsPostBack)
            {
                Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
                titAddChart.Text = CrmWinWebLib.Constants.Langs.GetLang(Request.QueryString["mode"] == "edit" ? "Edit" : "Add", Langs) + CrmWinWebLib.Constants.Langs.GetLang("chart", Langs);
                btnSubmit.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Langs);
                btnBack.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", Langs);
                if (Request.QueryString["mode"] == "edit")
                {
                    Report_Chart chart = new Report_Chart(Request.QueryString["ID"]);
                    foreach (PropertyInfo field in Fields())
                    {
                        ((TextBox)FindControl(field.Name)).Text = (string)field.GetValue(chart, null);
                    }
                }
            }
        }

        /// <summary>
        /// Report_Chart 的各字段（ID 除外），页面上各有一个同名的 TextBox。
        /// </summary>
        private static IEnumerable<PropertyInfo> Fields()
        {
            return typeof(Report_Chart).GetProperties().Where(p => p.GetSetMethod() != null);
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            bool edit = Request.QueryString["mode"] == "edit";
            Report_Chart chart = edit ? new Report_Chart(Request.QueryString["ID"]) : new Report_Chart();
            foreach (PropertyInfo field in Fields())
            {
                field.SetValue(chart, ((TextBox)FindControl(field.Name)).Text, null);
            }
            if (edit)
            {
                chart.Edit();
            }
            else
            {
                chart.Add();
            }
            Response.Redirect("SQLChart.aspx");
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("SQLChart.aspx");
        }
    }
}
