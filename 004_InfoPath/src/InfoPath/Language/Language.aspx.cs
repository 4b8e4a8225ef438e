namespace InfoPath.Language
{
    using CrmWinLib.DataBases;
    using CrmWinWebLib.Constants;
    using CrmWinWebLib.DAO;
    using InfoPath.Include;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class Language : Page
    {
        protected Button btnBackAdmin;
        protected Css Css1;
        protected Label Msg;
        protected GridView GridView1;
        protected HtmlForm form1;
        protected void btnBackAdmin_Click(object sender, EventArgs e)
        {
            Response.Redirect("../admin/admin.aspx");
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.GridView1.PageIndex = e.NewPageIndex;
            this.showlist();
        }

        protected void GridView1_PageIndexChanged(object sender, EventArgs e)
        {
        }

        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            this.GridView1.EditIndex = -1;
            this.showlist();
        }

        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
        }

        protected void GridView1_RowDeleted(object sender, GridViewDeletedEventArgs e)
        {
        }

        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            string sql = "delete from [Util_Lang]  where keyname ='" + this.GridView1.DataKeys[e.RowIndex][0].ToString().Replace("'", "''") + "'";
            if (OleDbHelper.ExecuteNonQuery(Db.Conn, sql) > 0)
            {
                this.Msg.Text = "Delete: " + this.GridView1.DataKeys[e.RowIndex][0].ToString();
            }
            e.Cancel = true;
            this.showlist();
        }

        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.GridView1.EditIndex = e.NewEditIndex;
            this.showlist();
        }

        protected void GridView1_RowUpdated(object sender, GridViewUpdatedEventArgs e)
        {
        }

        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            string str = ((TextBox)this.GridView1.Rows[e.RowIndex].Cells[1].Controls[1]).Text;
            string str2 = ((TextBox)this.GridView1.Rows[e.RowIndex].Cells[2].Controls[1]).Text;
            string str3 = ((TextBox)this.GridView1.Rows[e.RowIndex].Cells[3].Controls[1]).Text;
            string str4 = ((TextBox)this.GridView1.Rows[e.RowIndex].Cells[4].Controls[1]).Text;
            string str5 = ((TextBox)this.GridView1.Rows[e.RowIndex].Cells[5].Controls[1]).Text;
            string str6 = ((TextBox)this.GridView1.Rows[e.RowIndex].Cells[7].Controls[1]).Text;
            string str7 = ((TextBox)this.GridView1.Rows[e.RowIndex].Cells[6].Controls[1]).Text;
            string str8 = "update [Util_Lang]  set ";
            string str9 = str8 + "Vcn='" + str.Replace("'", "''") + "',";
            str8 = str9 + "Vtw='" + str2.Replace("'", "''") + "',";
            str9 = str8 + "Ven='" + str3.Replace("'", "''") + "',";
            str8 = str9 + "Vfn='" + str4.Replace("'", "''") + "',";
            str9 = str8 + "Vja='" + str5.Replace("'", "''") + "',";
            str8 = str9 + "Vdf='" + str6.Replace("'", "''") + "',";
            str9 = str8 + "Vot='" + str7.Replace("'", "''") + "'";
            str8 = str9 + " where keyname ='" + this.GridView1.DataKeys[e.RowIndex][0].ToString().Replace("'", "''") + "'";

            if (OleDbHelper.ExecuteNonQuery(Db.Conn, str8) > 0)
            {
                this.Msg.Text = "Update: " + this.GridView1.DataKeys[e.RowIndex][0].ToString();
            }
            e.Cancel = true;
            this.GridView1.EditIndex = -1;
            this.showlist();
        }

        protected void GridView_RowDataBound(object sender, GridViewRowEventArgs e)
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!base.IsPostBack)
            {
                this.btnBackAdmin.Text = Langs.GetLang("Back", (Dictionary<string, string>)base.Session["Langs"]) + Langs.GetLang("controlpanel", (Dictionary<string, string>)base.Session["Langs"]);
                this.showlist();
            }
        }

        private void showlist()
        {
            string cmdText = "Select * from Util_Lang where keyname<>'t' order by keyname desc";
            Dictionary<string, string> gdictionary = (Dictionary<string, string>)base.Session["Langs"];
            this.GridView1.Columns[1].HeaderText = Langs.GetLang("Vcn", gdictionary);
            this.GridView1.Columns[2].HeaderText = Langs.GetLang("Vtw", gdictionary);
            this.GridView1.Columns[3].HeaderText = Langs.GetLang("Ven", gdictionary);
            this.GridView1.Columns[4].HeaderText = Langs.GetLang("Vfn", gdictionary);
            this.GridView1.Columns[5].HeaderText = Langs.GetLang("Vja", gdictionary);
            this.GridView1.Columns[6].HeaderText = Langs.GetLang("Vot", gdictionary);
            this.GridView1.Columns[7].HeaderText = Langs.GetLang("Vdf", gdictionary);
            PageDBUtil.ShowGridSQL(this.GridView1, cmdText, "", Convert.ToInt32(base.Session["PageSize"].ToString()), (PagerButtons)base.Session["PagerButtons"]);
        }
    }
}
