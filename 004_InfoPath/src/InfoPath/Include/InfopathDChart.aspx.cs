/*
 * Builds a chart from an aggregate query on a database table and shows it in the browser.
 * Page_Load puts the encoded chart name from the query string into the label and title. On the
 * button click, the table permission is checked, label/value pairs are summed or counted, GenChart
 * turns them into Visifire XAML, and the XAML is saved as an XML file. A startup script then hands
 * the file path and the size to the client.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Data.OleDb;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using InfoPath.Utils;
namespace InfoPath.Include
{
    /// <summary>
    /// The field names match controls in the page markup, which ASP.NET assigns at run time.
    /// </summary>
    public class InfopathDChart : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label Label34;
        protected Css Css1;
        protected System.Web.UI.WebControls.DropDownList ddlchartType;
        protected System.Web.UI.WebControls.Label Label27;
        protected System.Web.UI.WebControls.TextBox tbxheight;
        protected System.Web.UI.WebControls.Label Label29;
        protected System.Web.UI.WebControls.TextBox tbxwidth;
        protected System.Web.UI.WebControls.Button Button1;

        protected void Page_Load(object sender, EventArgs e)
        {

            Label34.Text = HttpUtility.HtmlEncode(Request.QueryString["name"]);
            this.Page.Title = HttpUtility.HtmlEncode(Request.QueryString["name"]);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Dictionary<string, double> dic = new Dictionary<string, double>();
            string name = Request.QueryString["name"];
            string tablename = Request.QueryString["tname"];
            // 需有该数据表的权限 (访问级别 0 为无权限，同 pathedit)
            if (InfoPath.Entity.Role.GetRole(Convert.ToString(Session["Name"]), PageDBUtil.GetNameByID(tablename, "ename", "id", "AD_TreeItem").ToString()) == 0)
            {
                // Response.Redirect(string) ends the response, so no query runs for a user without
                // access.
                Response.Redirect("../Inside/Home.aspx");
            }
            string type = ddlchartType.SelectedValue;

            // The aggregate is sum unless the "ula" parameter asks for a row count.
            string idn = "sum";
            if (Request.QueryString["ula"] == "行数")
            {
                idn = "count";
            }
            OleDbDataReader dr = null;
            string fv = Request.QueryString["fv"];
            // "*" is left unbracketed so that count(*) stays valid; any other column name is
            // bracketed.
            string valueColumn = fv == "*" ? fv : QuoteName(fv);
            string labelColumn = QuoteName(Request.QueryString["fl"]);
            // For example, fv "*", ula for a row count, fl "Region" and tname "Orders" give:
            // select count(*) as value,[Region] as Text from [Orders] group by [Region].
            string sql = "select " + idn + "(" + valueColumn + ") as value," + labelColumn + " as Text from " + QuoteName(tablename) + " group by " + labelColumn;
            try
            {
                dr = OleDbHelper.ExecuteReader(Db.Conn, sql);
                while (dr.Read())
                {
                    // A NULL label gives an empty string from ToString, so rows with NULL or empty
                    // labels are left out of the chart.
                    if (dr["Text"].ToString() != ""&&dr["Text"].ToString()!=string.Empty )
                        dic.Add(dr["Text"].ToString(), Convert.ToDouble(dr["value"]));
                }
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
            // Convert.ToInt32 throws FormatException if a size box holds non-numeric text.
            int width = Convert.ToInt32(tbxwidth.Text);
            int height = Convert.ToInt32(tbxheight.Text);

            string xmlstr = GenChart(name, type, width, height, dic);

            // A new GUID name gives each click its own file under Xmls.
            string fname = Guid.NewGuid().ToString() + ".xml";
            StringToXML.SaveXML(this.Page.Server.MapPath("Xmls/" + fname), xmlstr);
             
            string script = "Finder('Xmls/" + fname + "','" + width + "','" + height + "');";
            
            // The true argument wraps the script in script tags, so Finder runs when the page
            // loads.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ChartTools", script, true);
        }

        /// <summary>
        /// Brackets the name and doubles any "]", so "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Emits one DataPoint for each dictionary entry, in enumeration order, inside a single
        /// series drawn as the chosen type.
        /// </summary>
        public string GenChart(string name, string type, int width, int height, Dictionary<string, double> values)
        {
            string str = "";
            str += "<vc:Chart Width=\"" + width + "\" Height=\"" + height + "\" Theme=\"Theme1\" xmlns:vc=\"clr-namespace:Visifire.Charts;assembly=SLVisifire.Charts\">";
            str += "<vc:Chart.Titles>";
            str += "<vc:Title Text=\"" + name + "\"/>";
            str += "</vc:Chart.Titles>";
            str += "<vc:Chart.Series><vc:DataSeries RenderAs=\"" + type + "\"><vc:DataSeries.DataPoints>";
            foreach (string key in values.Keys)
            {
                str += "<vc:DataPoint AxisXLabel=\"" + key + "\" YValue=\"" + values[key] + "\"/>";
            }

            str += "</vc:DataSeries.DataPoints></vc:DataSeries></vc:Chart.Series>";
            str += "</vc:Chart>";

            return str;
        }
    }
}
