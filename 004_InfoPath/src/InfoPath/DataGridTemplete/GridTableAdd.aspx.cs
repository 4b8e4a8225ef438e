using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using CrmWinWebLib.Constants;
using CrmWinWebLib.DAO;
using CrmWinWebLib.JS;
using CrmWinLib.Validates;
using InfoPath.Entity;

namespace InfoPath.DataGridTemplete
{
    /// <summary>
    /// 添加 (mode=add&amp;FormName=表名) 或编辑 (mode=edit&amp;id=GridTable.ID&amp;FormName=表名) 表格的一个字段，完成后回到 GridTableList。
    /// </summary>
    public class GridTableAdd : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Label titAddGridTable;
        protected Label lblMsg;
        protected Label lblLabelMSG;
        protected TextBox LabelMSG;
        protected Label lblColumnName;
        protected TextBox ColumnName;
        protected Label lblColumnType;
        protected DropDownList ColumnType;
        protected Label lblColumnSize;
        protected TextBox ColumnSize;
        protected Label lblIsNull;
        protected CheckBox IsNull;
        protected Label lblValidate;
        protected TextBox ValidateRule;
        protected Label lblValiValue;
        protected TextBox ValiValue;
        protected Label lblExpression;
        protected TextBox Expression;
        protected Label lblItemType;
        protected DropDownList ItemType;
        protected Label lblItemConfigType;
        protected DropDownList ItemConfigType;
        protected Label lblBindTable;
        protected TextBox BindTable;
        protected Label lblTextColumn;
        protected TextBox TextColumn;
        protected Label lblValueColumn;
        protected TextBox ValueColumn;
        protected Label lblIsLookup;
        protected CheckBox IsLookup;
        protected Label lblIsHide;
        protected CheckBox IsHide;
        protected Label lblWidth;
        protected TextBox Width;
        protected Label lblOrderNum;
        protected TextBox OrderNum;
        protected Button btnSubmit;
        protected Button btnBack;

        protected void Page_Load(object sender, EventArgs e)
        {
            Employee emp = Session["Employee"] as Employee;
            if (emp == null || !emp.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            if (!IsPostBack)
            {
                InitLang();
                BindList.BindDropDownList("Wsdn_TalbeTra_Ctype", "select Wsdn_TalbeTra_Ctype from [Wsdn_TalbeTra_ConfigType]", ItemConfigType);
                ItemConfigType.Items.Insert(0, new ListItem("---None---", ""));
                if (Request.QueryString["mode"] == "edit")
                {
                    BindEdit(Request.QueryString["id"]);
                }
            }
        }

        private void InitLang()
        {
            Dictionary<string, string> lang = (Dictionary<string, string>)Session["Langs"];
            titAddGridTable.Text = Langs.GetLang(Request.QueryString["mode"] == "edit" ? "Edit" : "Add", lang) + Langs.GetLang("titEditGridTable", lang);
            foreach (Label label in new Label[] { lblLabelMSG, lblColumnName, lblColumnType, lblColumnSize, lblIsNull, lblValidate, lblValiValue, lblExpression, lblItemType,
                lblItemConfigType, lblBindTable, lblTextColumn, lblValueColumn, lblIsLookup, lblWidth, lblOrderNum })
            {
                label.Text = Langs.GetLang(label.ID.Substring(3), lang);
            }
            lblIsHide.Text = Langs.GetLang("IsListHide", lang);
            btnSubmit.Text = Langs.GetLang("btnSubmit", lang);
            btnBack.Text = Langs.GetLang("Back", lang);
        }

        /// <summary>
        /// 编辑时只改 GridTable 的设置 (GridTable.Edit 不改数据表)，所以列名、类型和长度不能再改。
        /// </summary>
        private void BindEdit(string id)
        {
            GridTable column = new GridTable(id);
            LabelMSG.Text = column.LabelMSG;
            ColumnName.Text = column.ColumnName;
            ColumnType.SelectedValue = column.ColumnType;
            ColumnSize.Text = column.ColumnSize;
            IsNull.Checked = column.IsNull == "Y";
            ValidateRule.Text = column.Validate;
            ValiValue.Text = column.ValiValue;
            Expression.Text = column.Expression;
            ItemType.SelectedValue = column.ItemType;
            if (ItemConfigType.Items.FindByValue(column.ItemConfigType) != null)
            {
                ItemConfigType.SelectedValue = column.ItemConfigType;
            }
            BindTable.Text = column.BindTable;
            TextColumn.Text = column.TextColumn;
            ValueColumn.Text = column.ValueColumn;
            IsLookup.Checked = column.IsLookup == "Y";
            IsHide.Checked = column.IsHide == "Y";
            Width.Text = column.Width.ToString();
            OrderNum.Text = column.OrderNum.ToString();
            ColumnName.Enabled = ColumnType.Enabled = ColumnSize.Enabled = false;
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!PageValidate.IsInt(Width.Text) || !PageValidate.IsInt(OrderNum.Text))
            {
                lblMsg.Text = Langs.GetLang("mustInt", (Dictionary<string, string>)Session["Langs"]);
                return;
            }
            bool edit = Request.QueryString["mode"] == "edit";
            GridTable column;
            if (edit)
            {
                column = new GridTable(Request.QueryString["id"]);
            }
            else
            {
                column = new GridTable("", ColumnName.Text);
                column.Tname = Request.QueryString["FormName"];
                column.ColumnType = ColumnType.SelectedValue;
                column.ColumnSize = ColumnSize.Text;
            }
            column.LabelMSG = LabelMSG.Text;
            column.IsNull = IsNull.Checked ? "Y" : "N";
            column.Validate = ValidateRule.Text;
            column.ValiValue = ValiValue.Text;
            column.Expression = Expression.Text;
            column.ItemType = ItemType.SelectedValue;
            column.ItemConfigType = ItemConfigType.SelectedValue;
            column.BindTable = BindTable.Text;
            column.TextColumn = TextColumn.Text;
            column.ValueColumn = ValueColumn.Text;
            column.IsLookup = IsLookup.Checked ? "Y" : "N";
            column.IsHide = IsHide.Checked ? "Y" : "N";
            column.Width = Convert.ToInt32(Width.Text);
            column.OrderNum = Convert.ToInt32(OrderNum.Text);
            if ((edit ? column.Edit() : column.Add()) > 0)
            {
                Response.Redirect("GridTableList.aspx?Tname=" + Request.QueryString["FormName"]);
            }
            else
            {
                Script.Show("保存失败！");
            }
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("GridTableList.aspx?Tname=" + Request.QueryString["FormName"]);
        }
    }
}
