using System;
using System.Data;
using System.Web.UI.WebControls;
using CrmWinLib.DataBases;

namespace CrmWinWebLib.DAO
{
    /// <summary>
    /// 用 SQL 查询结果绑定列表控件。绑定会替换控件原有的项；出错时写日志，控件保持原样。
    /// </summary>
    public class BindList
    {
        public static void BindDropDownList(string valueField, string textField, string sql, DropDownList ddl)
        {
            Bind(valueField, textField, sql, ddl);
        }

        /// <summary>
        /// 值和显示文本都用同一个字段。
        /// </summary>
        public static void BindDropDownList(string field, string sql, DropDownList ddl)
        {
            Bind(field, field, sql, ddl);
        }

        public static void BindCheckBoxList(string valueField, string textField, string sql, CheckBoxList cbl)
        {
            Bind(valueField, textField, sql, cbl);
        }

        public static void BindRadioButtonList(string valueField, string textField, string sql, RadioButtonList rbl)
        {
            Bind(valueField, textField, sql, rbl);
        }

        private static void Bind(string valueField, string textField, string sql, ListControl list)
        {
            try
            {
                DataSet ds = OleDbHelper.ExecuteDataset(Db.Conn, sql);
                list.DataSource = ds.Tables[0].DefaultView;
                list.DataValueField = valueField;
                list.DataTextField = textField;
                list.DataBind();
            }
            catch (Exception ex)
            {
                LogDB.WriteDBLog(sql + "----" + ex.ToString(), "Exception", "CrmWinWebLib.DAO.BindList", "");
            }
        }
    }
}
