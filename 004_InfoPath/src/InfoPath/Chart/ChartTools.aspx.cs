/*
 * Lets a user build a chart from up to 16 label/value pairs and save it. On first load every
 * caption comes from the "Langs" dictionary in session. Generating reads the pairs, builds
 * Visifire chart XAML in GenChart, writes it to a GUID-named file under Xmls, records it through
 * AddChart, and asks the browser to call Finder with the file and its size. Session must hold
 * "Langs", "Name", "DeptID" and "BranchID" before these handlers run.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CrmWinWebLib.Constants;
using InfoPath.Entity;
using CrmWinLib.DataBases;
using CrmWinWebLib.DAO;
using CrmWinLib.Utils;
using InfoPath.Utils;
using CrmWinLib.Validates;

namespace InfoPath.Chart
{
    public partial class ChartTools : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // Captions are set only on the first request; on postbacks the labels keep their text
            // from view state.
            if (!IsPostBack)
            {
                InitLang();
            }
        }
        private void InitLang()
        {
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            Label1.Text = Langs.GetLang("Title", lang);
            Label2.Text = Langs.GetLang("Chartgen", lang);            
            
        //设置标签显示文字
            Label3.Text= Langs.GetLang("flabel", lang) +"1";
            Label4.Text = Langs.GetLang("data", lang) + "1";
            Label5.Text = Langs.GetLang("flabel", lang) + "2";
            Label6.Text = Langs.GetLang("data", lang) + "2";
            Label7.Text = Langs.GetLang("flabel", lang) + "3";
            Label8.Text = Langs.GetLang("data", lang) + "3";
            Label9.Text = Langs.GetLang("flabel", lang) + "4";
            Label10.Text = Langs.GetLang("data", lang) + "4";
            Label11.Text = Langs.GetLang("flabel", lang) + "5";
            Label12.Text = Langs.GetLang("data", lang) + "5";
            Label13.Text = Langs.GetLang("flabel", lang) + "6";
            Label14.Text = Langs.GetLang("data", lang) + "6";
            Label15.Text = Langs.GetLang("flabel", lang) + "7";
            Label16.Text = Langs.GetLang("data", lang) + "7";
            Label17.Text = Langs.GetLang("flabel", lang) + "8";
            Label18.Text = Langs.GetLang("data", lang) + "8";
            Label19.Text = Langs.GetLang("flabel", lang) + "9";
            Label20.Text = Langs.GetLang("data", lang) + "9";
            Label21.Text = Langs.GetLang("flabel", lang) + "10";
            Label22.Text = Langs.GetLang("data", lang) + "10";
            Label23.Text = Langs.GetLang("flabel", lang) + "11";
            Label24.Text = Langs.GetLang("data", lang) + "11";
            Label25.Text = Langs.GetLang("flabel", lang) + "12";
            Label26.Text = Langs.GetLang("data", lang) + "12";
            Label28.Text = Langs.GetLang("flabel", lang) + "13";
            Label30.Text = Langs.GetLang("data", lang) + "13";
            Label31.Text = Langs.GetLang("flabel", lang) + "14";
            Label32.Text = Langs.GetLang("data", lang) + "14";
            Label35.Text = Langs.GetLang("flabel", lang) + "15";
            Label36.Text = Langs.GetLang("data", lang) + "15";
            Label37.Text = Langs.GetLang("flabel", lang) + "16";
            Label38.Text = Langs.GetLang("data", lang) + "16";

            Label34.Text = Langs.GetLang("Skin", lang);
            lblConfig.Text = Langs.GetLang("configUser", lang);
            lblHeight.Text = Langs.GetLang("Height", lang);
            lblWidth.Text = Langs.GetLang("Width", lang);
            Button1.Text = Langs.GetLang("Chartgen", lang);
            Button2.Text = Langs.GetLang("dscTreeItem", lang);
            Button3.Text = Langs.GetLang("Clear", lang);

        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            string name = TextBox2.Text ;//ChartName
            string Type = ddlchartType.SelectedValue;//ChartType
            // Width and height must be integer text, because Convert.ToInt32 throws on anything
            // else, including an empty box.
            int Width = Convert.ToInt32(tbxwidth.Text) ;//width
            int Height = Convert.ToInt32(tbxheight.Text);//Height
            Dictionary<string, double> values = new Dictionary<string, double>();//DataPoint

            // i runs 3, 5, …, 33, pairing TextBox i (label) with TextBox i+1 (value), so
            // TextBox3/4 through TextBox33/34 give 16 pairs.
            for (int i = 3; i < 34; i += 2)
            {
                // A pair is used only if its label is non-empty and its value passes
                // PageValidate.IsNumber; otherwise it is skipped.
                if (((TextBox)this.Page.FindControl("TextBox" + i.ToString())).Text != "" && PageValidate.IsNumber(((TextBox)this.Page.FindControl("TextBox" + (i + 1).ToString())).Text))
                {
                    // The indexer overwrites, so a repeated label keeps the later value: "A"=5
                    // then "A"=7 yields one point A=7.
                    values[((TextBox)this.Page.FindControl("TextBox" + i.ToString())).Text] = Convert.ToDouble(((TextBox)this.Page.FindControl("TextBox" + (i + 1).ToString())).Text);

                }
            }
            string xml = GenChart(name, Type, Width, Height, values);
            string guid = Guid.NewGuid().ToString()+".xml";
            // With an empty chart name nothing is saved, no script is registered and the form
            // stays visible, although the XAML was still built.
            if (name != "")
            {
                StringToXML.SaveXML(this.Page.Server.MapPath("Xmls/" + guid), xml);
                AddChart(name, guid, Width, Height);
                string ccall;
                // For example, file "x.xml" at 400 by 300 gives
                // "Finder('Xmls/x.xml','400','300');".
                ccall = "Finder('Xmls/" + guid + "','" + Width + "','" + Height + "');";
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ChartTools", ccall, true);
                mainTable.Visible = false;
            }
        }

        /// <summary>
        /// Builds the markup by concatenation: title, series type and labels go through
        /// SecurityElement.Escape, and the "" + prefix turns null into an empty string. Width,
        /// height and Y values are numbers and are written directly.
        /// </summary>
        public string GenChart(string name, string type, int width, int height, Dictionary<string, double> values)//图表生成
        {

            string Cstr = "";
            Cstr += "<vc:Chart Width=\"" + width + "\" Height=\"" + height + "\" Theme=\"Theme1\" xmlns:vc=\"clr-namespace:Visifire.Charts;assembly=SLVisifire.Charts\">";
            Cstr += "<vc:Chart.Titles><vc:Title Text=\"" + SecurityElement.Escape("" + name) + "\"/></vc:Chart.Titles>";
            Cstr += "<vc:Chart.Series><vc:DataSeries RenderAs=\"" + SecurityElement.Escape("" + type) + "\"><vc:DataSeries.DataPoints>";
            foreach (string key in values.Keys)
            {
                Cstr += "<vc:DataPoint AxisXLabel=\"" + SecurityElement.Escape("" + key) + "\" YValue=\"" + values[key] + "\"/>";
            }
            Cstr += "</vc:DataSeries.DataPoints></vc:DataSeries></vc:Chart.Series></vc:Chart>";

            return Cstr;
        }


        protected void Button3_Click(object sender, EventArgs e)
        {
            // Empties TextBox2 through TextBox34, which are the chart name and all 16 label/value
            // boxes.
            for (int i = 2; i < 35; i++)
            {
                ((TextBox)this.Page.FindControl("TextBox" + i.ToString())).Text = "";
            }

        }

        protected void AddChart(string name,string filename,int w,int h)//保存图表
        {
            // Only the chart name has its single quotes doubled for the SQL literal. The session
            // values must be non-null, since ToString is called on each. CreateDate is
            // DateTime.Now turned into text with the server's current culture.
            string sql = "insert into TalbeTra_ChartStatic([UserName],[Dept],[Branch],[Name],[Filename],[width],[height],[CreateDate]) values ('" + Session["Name"].ToString() + "','" + Session["DeptID"].ToString() + "','" + Session["BranchID"].ToString() + "','" + ("" + name).Replace("'", "''") + "','" + filename + "'," + w + "," + h + ",'" + DateTime.Now + "')";
            OleDbHelper.ExecuteNonQuery(Db.Conn, sql);

        }



        /// <summary>
        /// Moves to the chart list page without saving anything.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)//渠道转向静态图表管理界面
        {
            Response.Redirect("ChartStatic.aspx");
        }


    }
}
