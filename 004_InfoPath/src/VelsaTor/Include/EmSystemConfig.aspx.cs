/*
 * User control for administering configuration entries grouped by type. A list box holds the types
 * from Melvovex_TalbeTra_ConfigType, and a paged grid shows the entries of the selected type from
 * Melvovex_TalbeTra_Config whose DeleteFlag is 'N'. Buttons add or delete a type, set DeleteFlag
 * on the grid rows, open the edit page for a new entry, or open help. Captions come from the
 * session's language dictionary and page size from Session["PageSize"], so both must be set before
 * the control loads.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using InfoPath.Entity;
using CrmWinWebLib.Constants;
using CrmWinWebLib.DAO;
using CrmWinLib.DataBases;

namespace VelsaTor.Include
{
    /// <summary>
    /// EmSystemConfig 的摘要说明。
    /// </summary>
    public class EmSystemConfig : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.DataGrid DataGrid1;
        protected System.Web.UI.WebControls.Label Msg;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox TextBox3;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.ImageButton btHelp;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button BtnDelete;
        protected System.Web.UI.WebControls.Button ImBtAdd;
        /// <summary>
        /// Shows type names as text and carries type IDs as values; its selection decides which
        /// entries the grid shows.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox ListBox1;
        protected System.Web.UI.WebControls.Label Label2;


        private void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
            Employee emp = Session["Employee"] as Employee;
            // Response.Redirect ends the response by default, so nothing below runs for a missing
            // or non-admin employee.
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            // When the user declines the confirm dialog, the click returns false and the postback
            // is cancelled.
            BtnDelete.Attributes["OnClick"] = "{return confirm('确定要将选择项放进回收站？');}";
            Button2.Attributes["OnClick"] = "{return confirm('确定删除？');}";
            if (!IsPostBack)
            {
                this.InitLang();
                // Convert.ToInt32 turns a missing session value into 0, but BindDbGrid later calls
                // ToString on the same value and throws NullReferenceException if it is missing.
                DataGrid1.PageSize = System.Convert.ToInt32(Session["PageSize"]);
                BindList();
                if (Request.QueryString["type"] != null)
                {
                    // FindByValue returns null for a type value that is not in the list, and
                    // setting Selected on it then throws NullReferenceException.
                    ListBox1.Items.FindByValue(Request.QueryString["type"]).Selected = true;
                }
                else
                {
                    // This needs at least one type in the list; an empty list throws
                    // ArgumentOutOfRangeException.
                    ListBox1.Items[0].Selected = true;
                }
                BindDbGrid(ListBox1.SelectedValue);
                // Each grid row carries a flag in TextBox1.AccessKey and its ID in
                // TextBox1.CssClass. A "Y" flag pre-checks that row's ChkDelete box.
                for (int i = 0; i < DataGrid1.Items.Count; i++)
                {
                    CheckBox chk = (CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
                    TextBox t = (TextBox)DataGrid1.Items[i].FindControl("TextBox1");
                    if (t.AccessKey == "Y")
                    {
                        chk.Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// A non-null Session["Langs"] value that is not a Dictionary&lt;string, string&gt; makes
        /// this cast throw InvalidCastException.
        /// </summary>
        private void InitLang()
        {
            //多语言代码
            System.Collections.Generic.Dictionary<string, string> LangDic = (System.Collections.Generic.Dictionary<string, string>)Session["Langs"];
            //标题
            Label2.Text = Langs.GetLang("config", LangDic);
            // Captions are made by joining two looked-up words, such as the "Add" and "ItemType"
            // entries.
            Label1.Text = Langs.GetLang("Add", LangDic) + Langs.GetLang("ItemType", LangDic);
            Button1.Text = Langs.GetLang("Add", LangDic) + Langs.GetLang("ItemType", LangDic);
            Button2.Text = Langs.GetLang("Delete", LangDic) + Langs.GetLang("ItemType", LangDic);
            ImBtAdd.Text = Langs.GetLang("Add", LangDic) + Langs.GetLang("data", LangDic);
            BtnDelete.Text = Langs.GetLang("Delete", LangDic) + Langs.GetLang("data", LangDic);
        }
        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid1.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGrid1_PageIndexChanged);
            this.DataGrid1.SelectedIndexChanged += new System.EventHandler(this.DataGrid1_SelectedIndexChanged);
            this.ImBtAdd.Click += new System.EventHandler(this.ImBtAdd_Click);
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            this.btHelp.Click += new System.Web.UI.ImageClickEventHandler(this.btHelp_Click);
            this.Load += new System.EventHandler(this.Page_Load);

        }

        #endregion

        private void ImBtAdd_Click(object sender, System.EventArgs e)
        {

        }
        private void BindList()
        {
            // Each ListItem shows the type name and carries Melvovex_TalbeTra_id as its value.
            // BindDbGrid compares that value with the config table's Melvovex_TalbeTra_Ctype
            // column, and Button2_Click parses it as an int.
            string StrSelect = "Select * from Melvovex_TalbeTra_ConfigType  order by Melvovex_TalbeTra_Ctype";
            // Clearing first stops the repeated calls after an add or delete from duplicating
            // items.
            ListBox1.Items.Clear();

            try
            {
                OleDbDataReader myReader = OleDbHelper.ExecuteReader(Db.Conn, StrSelect);
                while (myReader.Read())
                {

                    ListBox1.Items.Add(new ListItem(myReader["Melvovex_TalbeTra_Ctype"].ToString(), myReader["Melvovex_TalbeTra_id"].ToString()));
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                // Errors are shown in Msg rather than rethrown, which can leave the list empty or
                // partly filled.
                Msg.Text = ex.Message.ToString();
            }



        }
        /// <summary>
        /// Binds the grid to the entries of one type, or of every type when given "all", and leaves
        /// out rows whose DeleteFlag is not 'N'. Headers 0, 3 and 4 are relabelled on each call, so
        /// the grid must define at least five columns.
        /// </summary>
        private void BindDbGrid(string Melvovex_TalbeTra_Ctype)
        {
            //多语言代码
            System.Collections.Generic.Dictionary<string, string> LangDic = (System.Collections.Generic.Dictionary<string, string>)Session["Langs"];

            DataGrid1.Columns[0].HeaderText = Langs.GetLang("Content", LangDic);
            DataGrid1.Columns[3].HeaderText = Langs.GetLang("admOther", LangDic);
            DataGrid1.Columns[4].HeaderText = Langs.GetLang("Delete", LangDic);
            //在变量sql里保存查询语句.查询表
            string sql;
            if (Melvovex_TalbeTra_Ctype == "all")
            {
                sql = "select * from Melvovex_TalbeTra_Config where DeleteFlag='N' order by Melvovex_TalbeTra_Name";
            }
            else
            {
                // Quotes in the type value are doubled to keep it inside the SQL literal.
                sql = "select * from Melvovex_TalbeTra_Config where Melvovex_TalbeTra_Ctype='" + Melvovex_TalbeTra_Ctype.Replace("'", "''") + "' and DeleteFlag='N' order by Melvovex_TalbeTra_Name";
            }


            DataSet ds = new DataSet();

            //把sql里的查询内容添加到ds数据集里.
            ds = OleDbHelper.ExecuteDataset(Db.Conn, sql);

            //定义分页每页记录数.
            this.DataGrid1.PageSize = Convert.ToInt32(Session["PageSize"].ToString());
            //把ds数据集指向DataGrid1做为数据源.
            this.DataGrid1.DataSource = ds.Tables[0].DefaultView;

            //使用Databind绑定数据.
            this.DataGrid1.DataBind();
        }
        private void BtnDelete_Click(object sender, System.EventArgs e)
        {
        }

        //根据选择执行更新操作.删除或者加入回收站.
        private void DoDelete(int id, string YorN)
        {

            // YorN goes into DeleteFlag. BindDbGrid shows only 'N' rows, so 'Y' sends an entry to
            // the recycle bin and 'N' restores it.
            string delstring = "update Melvovex_TalbeTra_Config set DeleteFlag='" + YorN + "' where Melvovex_TalbeTra_Id=" + id;
            OleDbHelper.ExecuteNonQuery(Db.Conn, delstring);

        }
        private void DoDeletetype(int id)
        {
            // Removes the type row only; config entries that refer to the type are not changed
            // here.
            string delstring = "delete from Melvovex_TalbeTra_Configtype  where Melvovex_TalbeTra_Id=" + id;
            OleDbHelper.ExecuteNonQuery(Db.Conn, delstring);
            Msg.Text = "已成功删除记录";
        }


        /// <summary>
        /// DataGrid paging needs CurrentPageIndex set and the data bound again. With nothing
        /// selected in the list, every non-deleted entry is shown.
        /// </summary>
        private void DataGrid1_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            //当页码改变时个性当前的页码数.
            DataGrid1.CurrentPageIndex = e.NewPageIndex;
            if (ListBox1.SelectedIndex >= 0)
            {
                //绑定DataGrid1.
                BindDbGrid(ListBox1.SelectedValue);
            }
            else
            {
                BindDbGrid("all");
            }
        }


        private void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void btHelp_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            string script = "<Script language=javascript>";
            // Response.Write puts this script ahead of the rendered page, so the browser opens the
            // help window while it parses the response.
            script += " window.open('../help/help.aspx?id=系统参数设置','_blank','left=200,top=100,width=700,height=400,toolbar=1,resizable=1,scrollbars=1,');";
            script += "</script>";
            Response.Write(script);

        }
        private void addtype(string s)
        {
            // Only the type name is supplied in the insert, and an empty TextBox3 still inserts a
            // type with an empty name.
            string strInsert = "insert into Melvovex_TalbeTra_Configtype(Melvovex_TalbeTra_Ctype) values ('" + s.Replace("'", "''") + "')";
            OleDbHelper.ExecuteNonQuery(Db.Conn, strInsert);
            Msg.Text = "已成功添加记录";
        }

        //数据库列表跳转add
        protected void ImBtAdd_Click1(object sender, System.EventArgs e)
        {
            // The selected type ID is passed to the edit page as "type". With nothing selected,
            // SelectedValue is an empty string.
            Response.Redirect("EmConfigEdit.aspx?mode=add" + "&type=" + ListBox1.SelectedValue);
        }
        protected void ListBox1_SelectedIndexChanged1(object sender, System.EventArgs e)
        {
            //listbox1索引改变时,当前索引置为0
            DataGrid1.CurrentPageIndex = 0;
            BindDbGrid(ListBox1.SelectedValue);
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws FormatException on an empty SelectedValue, so a type must be
            // selected first.
            DoDeletetype(Convert.ToInt32(ListBox1.SelectedValue));
            BindList();
        }
        protected void BtnDelete_Click1(object sender, EventArgs e)
        {
            CheckBox chk;
            TextBox t;
            // Every row on the current grid page is written back: checked rows get 'Y' and
            // unchecked rows get 'N'. Each row's ID is parsed from TextBox1.CssClass.
            for (int i = 0; i < DataGrid1.Items.Count; i++)
            {
                chk = (CheckBox)DataGrid1.Items[i].FindControl("ChkDelete");
                t = (TextBox)DataGrid1.Items[i].FindControl("TextBox1");
                if (chk.Checked)
                {

                    DoDelete(Convert.ToInt32(t.CssClass.ToString()), "Y");
                }
                else
                {
                    DoDelete(Convert.ToInt32(t.CssClass.ToString()), "N");
                }
            }
            // After the rebind, the rows just flagged 'Y' disappear, because the query keeps only
            // 'N' rows.
            BindDbGrid(ListBox1.SelectedValue);
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            this.addtype(TextBox3.Text);
            // Rebuilding the list shows the new type but clears the current selection.
            BindList();
        }
    }
}
