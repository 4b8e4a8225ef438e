/*
 * Lets a user choose a grid column and type a search value. On first load, the dropdown is filled
 * with rows from GridTable for the Tname query string, and a blank "---None---" item is put first.
 * The two properties report the choice.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace InfoPath.DataGridTemplete
{
    public class ColumnSearch : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.TextBox tbxColumnSearch;
        protected System.Web.UI.WebControls.DropDownList ddlColumnSearch;

        #region 属性
        /// <summary>
        /// 选择的列，对应与数据库的名称
        /// </summary>
        public string ColumnSelected
        {
            get
            {
               // Index 0 is the "---None---" item, so choosing it yields an empty column name.
               if(ddlColumnSearch.SelectedIndex>0)
                   return ddlColumnSearch.SelectedValue;
               else
                   return "";
            }
        }
        /// <summary>
        /// 列的值
        /// </summary>
        public string ColumnValue 
        {
            get
            {
                if(tbxColumnSearch.Text!="")
                    return tbxColumnSearch.Text;
                else
                    return "" ;
            }
        }
        #endregion


        #region 事件
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on first load keeps the user's selection across postbacks.
            if (!IsPostBack)
            {
                if (Session["Lang"] == null)
                {
                    Session["Lang"] = "1";
                }
                BindList();
            }
        }
        #endregion


        #region 方法
        private void BindList()
        {
            // Doubling single quotes keeps Tname inside the SQL literal, and a missing Tname
            // becomes empty. ColumnName is the stored value and LabelMSG the shown text.
            CrmWinWebLib.DAO.BindList.BindDropDownList("ColumnName", "LabelMSG", "select ColumnName,LabelMSG from [GridTable] where Tname='" + (Request.QueryString["Tname"] ?? "").Replace("'", "''") + "'", ddlColumnSearch);

            //添加一个空项
            ListItem  li = new ListItem("---None---","");
            ddlColumnSearch.Items.Insert(0, li);
            // The None item sits at index 0, so it is the first match for an empty value.
            ddlColumnSearch.Items.FindByValue("").Selected = true;
        }
        
        #endregion
    }
}
