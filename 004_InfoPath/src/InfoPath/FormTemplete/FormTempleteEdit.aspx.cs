/*
 * Lets an administrator add or edit one control definition of a form template: its column type and
 * size, position, dimensions, colour, default value and display options. Page_Load turns away
 * sessions without an admin Employee, then on the first request localizes the labels from the
 * session "Langs" dictionary, fills the item-config list and assigns a fresh GUID as the control
 * name; in edit mode BindEdit then loads the stored record. Either submit button runs ValidatePass
 * and then Saved, which calls SubmitData to build the entity from the fields and the query string,
 * write a log entry and call Add or Edit depending on the query string "mode". Both back buttons
 * return to TempleteEdit.aspx with the same FormName and FormID.
 */
namespace InfoPath.FormTemplete
{
    using InfoPath.Entity;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class FormTempleteEdit : Page
    {
        protected Button btnBack;
        protected Button btnBack1;
        protected Button btnSubmit;
        protected Button btnSubmit1;
        protected TextBox CanvasLeft;
        protected TextBox CanvasTop;
        protected TextBox Color;
        protected TextBox ColumnSize;
        protected RadioButtonList ColumnType;
        protected Label lblColumnName;
        protected Label lblColumnSize;
        protected Label lblColumnType;
        protected Label lblColor;
        protected Label lblControlType;
        protected Label lblDefaultValue;
        protected Label lblExpression;
        protected Label lblIsHide;
        protected Label lblItemConfigType;
        protected Label lblLabelMSG;
        protected Label lblMsg;
        protected Label lblCanvasLeft;
        protected Label lblCanvasTop;
        protected Label lblFontSize;
        protected Label lblHeight;
        protected Label lblMsgHeight;
        protected Label lblWidth;
        protected DropDownList ItemConfigType;
        protected TextBox DefaultValue;
        protected TextBox Height;
        protected TextBox ControlOpacity;
        protected TextBox ControlName;
        protected TextBox FontSize;
        protected TextBox IsNull;
        protected CheckBox IsHide;
        protected TextBox Expression;
        protected TextBox LableMessage;
        protected TextBox MsgHeight;
        protected TextBox Width;
        protected InfoPath.Include.Css Css1;
        protected Label titAddGridTable;
        protected RadioButtonList ControlType;
        protected HtmlForm form1;
        protected Label textboxtype;
        /// <summary>
        /// Preset choice for the text box, handled by rblTextBox_SelectedIndexChanged, which fixes
        /// the height fields for each preset.
        /// </summary>
        protected RadioButtonList rblTextBox;

        /// <summary>
        /// Copies the stored template, found by control name and form name, into the form fields,
        /// turning numeric properties into text with ToString. It must run after
        /// CreateItemConfigType, because the stored ItemConfigType can only be reselected if it is
        /// already among the list items.
        /// </summary>
        private void BindEdit(string controlName, string formName)
        {
            InfoPath.Entity.FormTemplete templete = new InfoPath.Entity.FormTemplete(controlName, formName);
            this.ControlName.Text = templete.ControlName;
            this.LableMessage.Text = templete.LableMessage;
            this.ColumnSize.Text = templete.ColumnSize;
            this.ControlOpacity.Text = templete.ControlOpacity.ToString();
            this.CanvasTop.Text = templete.CanvasTop.ToString();
            this.CanvasLeft.Text = templete.CanvasLeft.ToString();
            this.Width.Text = templete.Width.ToString();
            this.Height.Text = templete.Height.ToString();
            this.MsgHeight.Text = templete.MsgHeight.ToString();
            this.FontSize.Text = templete.FontSize.ToString();
            this.Color.Text = templete.Color;
            this.DefaultValue.Text = templete.DefaultValue;
            this.ColumnSize.Text = templete.ColumnSize;
            this.ColumnType.Text = templete.ColumnType;
            this.IsNull.Text = templete.IsNull;
            this.Expression.Text = templete.Expression;
            // When the stored value is not in the list, the "---None---" item chosen by
            // CreateItemConfigType stays selected.
            if (this.ItemConfigType.Items.FindByValue(templete.ItemConfigType) != null)
            {
                this.ItemConfigType.ClearSelection();
                this.ItemConfigType.Items.FindByValue(templete.ItemConfigType).Selected = true;
            }
            // An unknown stored control type leaves the radio list with whatever selection it
            // already had.
            if (this.ControlType.Items.FindByValue(templete.ControlType) != null)
            {
                this.ControlType.Items.FindByValue(templete.ControlType).Selected = true;
            }
            // Only the exact string "Y" checks the box; "N", null or any other value leaves it
            // unchecked. SubmitData writes the value back as "Y" or "N".
            if (templete.IsHide == "Y")
            {
                this.IsHide.Checked = true;
            }
            else
            {
                this.IsHide.Checked = false;
            }
        }

        /// <summary>
        /// Both submit buttons take the same path. If validation fails nothing is saved and lblMsg
        /// is left unchanged.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if(ValidatePass())
                Saved();
        }

        protected void btnSubmit1_Click(object sender, EventArgs e)
        {
            if(ValidatePass())
                Saved();
        }

        /// <summary>
        /// Fills the list from the config-type table and then appends a "---None---" entry. That
        /// entry is selected so a new record starts with no config type.
        /// </summary>
        private void CreateItemConfigType()
        {
            CrmWinWebLib.DAO.BindList.BindDropDownList("Melvovex_TalbeTra_Ctype", "select Melvovex_TalbeTra_Ctype from [Melvovex_TalbeTra_ConfigType]", this.ItemConfigType);
            ListItem item = new ListItem("---None---", "---None---");
            this.ItemConfigType.Items.Add(item);
            this.ItemConfigType.Items.FindByValue("---None---").Selected = true;
        }

        private void InitLang()
        {
            // The language dictionary is read once from the session, and every label text is
            // looked up in it by key.
            Dictionary<string, string> Langs = (Dictionary<string, string>)Session["Langs"];
            this.btnSubmit.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Langs);
            this.btnSubmit1.Text = CrmWinWebLib.Constants.Langs.GetLang("btnSubmit", Langs);
            // Shows the add title by default; Page_Load replaces it with the edit title in edit
            // mode.
            this.titAddGridTable.Text = CrmWinWebLib.Constants.Langs.GetLang("Add", Langs);
            this.lblColumnName.Text = CrmWinWebLib.Constants.Langs.GetLang("ColumnName", Langs);
            this.lblLabelMSG.Text = CrmWinWebLib.Constants.Langs.GetLang("LabelMSG", Langs);
            this.lblColumnType.Text = CrmWinWebLib.Constants.Langs.GetLang("ColumnType", Langs);
            this.lblColumnSize.Text = CrmWinWebLib.Constants.Langs.GetLang("ColumnSize", Langs);

            this.lblCanvasTop.Text = CrmWinWebLib.Constants.Langs.GetLang("CanvasTop", Langs);
            this.lblCanvasLeft.Text = CrmWinWebLib.Constants.Langs.GetLang("CanvasLeft", Langs);
            this.lblWidth.Text = CrmWinWebLib.Constants.Langs.GetLang("Width", Langs);
            this.lblHeight.Text = CrmWinWebLib.Constants.Langs.GetLang("Height", Langs);
            this.lblMsgHeight.Text = CrmWinWebLib.Constants.Langs.GetLang("MsgHeight", Langs);
            this.lblFontSize.Text = CrmWinWebLib.Constants.Langs.GetLang("FontSize", Langs);
            this.lblColor.Text = CrmWinWebLib.Constants.Langs.GetLang("Color", Langs);
            this.lblDefaultValue.Text = CrmWinWebLib.Constants.Langs.GetLang("DefaultValue", Langs);
            this.lblWidth.Text = CrmWinWebLib.Constants.Langs.GetLang("Width", Langs);
            this.lblIsHide.Text = CrmWinWebLib.Constants.Langs.GetLang("IsListHide", Langs);
            this.lblItemConfigType.Text = CrmWinWebLib.Constants.Langs.GetLang("ItemConfigType", Langs);

            this.lblControlType.Text = CrmWinWebLib.Constants.Langs.GetLang("ControlType", Langs);
            this.lblExpression.Text = CrmWinWebLib.Constants.Langs.GetLang("Expression", Langs);
            this.textboxtype.Text = CrmWinWebLib.Constants.Langs.GetLang("textboxtype", Langs);
            this.btnBack.Text = CrmWinWebLib.Constants.Langs.GetLang("Back", Langs);
            // The second back button reuses the first one's text instead of looking it up again.
            this.btnBack1.Text = this.btnBack.Text;


        }

        private void Page_Load(object sender, EventArgs e)
        {
            InfoPath.Entity.Employee Info = this.Session["Employee"] as InfoPath.Entity.Employee;
            // A missing session Employee or a non-admin one is sent home. Response.Redirect(url)
            // ends the response, so the code below does not run for them.
            if (Info == null || !Info.IsAdmin)
            {
                Response.Redirect("../Inside/Home.aspx");
            }
            // Setup runs only on the first request. On postbacks the fields keep the values the
            // user entered, and running this again would overwrite them.
            if (!this.IsPostBack)
            {
                this.InitLang();
                this.CreateItemConfigType();
                this.ControlName.Enabled = false;
                // A new record gets a generated GUID name that the user cannot edit; in edit mode
                // BindEdit replaces it with the stored name.
                this.ControlName.Text = Guid.NewGuid().ToString();
                // Edit mode needs mode=edit and an id that is not the empty string. The record
                // itself is then looked up by the ControlName and FormName query values, not by
                // id.
                if ((this.Page.Request.QueryString["mode"] == "edit") && ((this.Page.Request.QueryString["id"] != "") && (this.Page.Request.QueryString["id"] != string.Empty)))
                {
                    this.titAddGridTable.Text = CrmWinWebLib.Constants.Langs.GetLang("Edit", (Dictionary<string, string>)base.Session["Langs"]) + CrmWinWebLib.Constants.Langs.GetLang("titEditGridTable", (Dictionary<string, string>)base.Session["Langs"]);
                    this.BindEdit(this.Page.Request.QueryString["ControlName"], this.Request.QueryString["FormName"]);
                }
            }
        }

        /// <summary>
        /// Runs every check rather than stopping at the first failure. The result is false when no
        /// column type is chosen or when any of the seven numeric boxes fails IsNumber; these are
        /// the same seven boxes SubmitData passes to Convert.ToDecimal.
        /// </summary>
        private bool ValidatePass()
        {
            bool result = true;
            if (this.ColumnType.SelectedIndex < 0)
                result = false;
            if (!CrmWinLib.Validates.PageValidate.IsNumber(this.ControlOpacity.Text))
                result = false;
            if (!CrmWinLib.Validates.PageValidate.IsNumber(this.CanvasTop.Text))
                result = false;
            if (!CrmWinLib.Validates.PageValidate.IsNumber(this.CanvasLeft.Text))
                result = false;
            if (!CrmWinLib.Validates.PageValidate.IsNumber(this.Width.Text))
                result = false;
            if (!CrmWinLib.Validates.PageValidate.IsNumber(this.Height.Text))
                result = false;
            if (!CrmWinLib.Validates.PageValidate.IsNumber(this.MsgHeight.Text))
                result = false;
            if (!CrmWinLib.Validates.PageValidate.IsNumber(this.FontSize.Text))
                result = false;
            return result;
        }

        /// <summary>
        /// Only mode "add" inserts. Any other mode, including a missing one, goes through Edit. A
        /// success message is shown only when SubmitData returns a count greater than zero.
        /// </summary>
        private void Saved()
        {
            if (this.Page.Request.QueryString["mode"] == "add")
            {
                if (this.SubmitData() > 0)
                {
                    this.lblMsg.Text = CrmWinWebLib.Constants.Langs.GetLang("Added", (Dictionary<string, string>)Session["Langs"]) + CrmWinWebLib.Constants.Langs.GetLang("titDataGridItem", (Dictionary<string, string>)Session["Langs"]);
                }
            }
            else if (this.SubmitData() > 0)
            {
                this.lblMsg.Text = CrmWinWebLib.Constants.Langs.GetLang("Edited", (Dictionary<string, string>)Session["Langs"]) + CrmWinWebLib.Constants.Langs.GetLang("titDataGridItem", (Dictionary<string, string>)Session["Langs"]);
            }
        }

        /// <summary>
        /// Builds the entity from the fields plus the query string. FormName is used both in the
        /// constructor and as Tname, and FormID is taken straight from the query.
        /// </summary>
        private int SubmitData()
        {
            InfoPath.Entity.FormTemplete templete = new InfoPath.Entity.FormTemplete(this.ControlName.Text, this.LableMessage.Text, this.Request.QueryString["FormName"]);
            templete.FormID = this.Request.QueryString["FormID"];
            templete.Tname = this.Request.QueryString["FormName"];
            templete.ColumnType = this.ColumnType.SelectedValue;
            templete.ControlType = this.ControlType.SelectedValue;
            templete.ItemConfigType = this.ItemConfigType.SelectedValue;
            templete.IsNull = this.IsNull.Text;
            // Stores the checkbox as "Y" or "N", the same form BindEdit reads back.
            templete.IsHide = this.IsHide.Checked ? "Y" : "N";
            templete.ColumnSize = this.ColumnSize.Text;
            templete.Color = this.Color.Text;
            templete.DefaultValue = this.DefaultValue.Text;
            templete.Expression = this.Expression.Text;
            // Convert.ToDecimal parses with the current culture and throws on text it cannot read,
            // so it relies on ValidatePass having run first.
            templete.Width = Convert.ToDecimal(this.Width.Text);
            templete.Height = Convert.ToDecimal(this.Height.Text);
            templete.ControlOpacity = Convert.ToDecimal(this.ControlOpacity.Text);
            templete.CanvasTop = Convert.ToDecimal(this.CanvasTop.Text);
            templete.CanvasLeft = Convert.ToDecimal(this.CanvasLeft.Text);

            templete.MsgHeight = Convert.ToDecimal(this.MsgHeight.Text);
            templete.FontSize = Convert.ToDecimal(this.FontSize.Text);
            if (this.Page.Request.QueryString["mode"] == "add")
            {
                // Logs the table name, label text and control name joined by "----" before
                // inserting. Session["Name"] must be set, because ToString is called on it
                // directly.
                CrmWinWebLib.DAO.LogDB.WriteDBLog(templete.Tname + "----" + this.LableMessage.Text + "----" + this.ControlName.Text, "CrmWin$Add Data", this.GetType().ToString(), Session["Name"].ToString());
                return templete.Add();
            }
            // The edit path writes the same log entry with an edit action and then returns the
            // result of Edit.
            CrmWinWebLib.DAO.LogDB.WriteDBLog(templete.Tname + "----" + this.LableMessage.Text + "----" + this.ControlName.Text, "CrmWin$Edit Data", this.GetType().ToString(), Session["Name"].ToString());
            return templete.Edit();
        }

        /// <summary>
        /// Sets a default size for each column type. nvarchar gets "20" and varchar gets "60".
        /// decimal gets "18,2", a precision and scale pair. int and ntext get an empty, disabled
        /// size box. Any other type falls back to an editable "20".
        /// </summary>
        protected void ColumnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ColumnType.SelectedValue == "nvarchar")
            {
                this.ColumnSize.Text = "20";
                this.ColumnSize.Enabled = true;
            }
            else if (ColumnType.SelectedValue == "int")
            {
                this.ColumnSize.Text = "";
                this.ColumnSize.Enabled = false;
            }
            else if (ColumnType.SelectedValue == "ntext")
            {
                this.ColumnSize.Text = "";
                this.ColumnSize.Enabled = false;
            }
            else if (ColumnType.SelectedValue == "decimal")
            {
                this.ColumnSize.Text = "18,2";
                this.ColumnSize.Enabled = true;
            }
            else if (ColumnType.SelectedValue == "varchar")
            {
                this.ColumnSize.Text = "60";
                this.ColumnSize.Enabled = true;
            }
            else
            {
                this.ColumnSize.Text = "20";
                this.ColumnSize.Enabled = true;
            }
        }

        /// <summary>
        /// Whichever preset is chosen, the control type is forced to its second item. Preset 0 sets
        /// Height 26 and MsgHeight 1, and preset 1 sets Height 38 and MsgHeight 15; both lock the
        /// two boxes. Preset 2 sets Height 150 and a default value of seven newlines, but leaves
        /// MsgHeight untouched. Nothing here re-enables a box, so a MsgHeight locked by an earlier
        /// preset stays locked after switching to preset 2.
        /// </summary>
        protected void rblTextBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ControlType.SelectedIndex = 1;
            if (rblTextBox.SelectedIndex==0)
            {
                this.Height.Text = "26";
                this.Height.Enabled = false;
                this.MsgHeight.Text = "1";
                this.MsgHeight.Enabled = false;
            }
            else if (rblTextBox.SelectedIndex == 1)
            {
                this.Height.Text = "38";
                this.Height.Enabled = false;
                this.MsgHeight.Text = "15";
                this.MsgHeight.Enabled = false;
            }
            else if (rblTextBox.SelectedIndex == 2)
            {
                this.Height.Text = "150";
                this.DefaultValue.Text = "\n\n\n\n\n\n\n";
                this.Height.Enabled = false;
            }
        }

        /// <summary>
        /// Goes back to the template editor, passing FormName and FormID on unchanged.
        /// </summary>
        protected void btnBack1_Click(object sender, EventArgs e)
        {
            Response.Redirect("TempleteEdit.aspx?FormName=" + this.Page.Request.QueryString["FormName"] + "&FormID=" + this.Page.Request.QueryString["FormID"]);

        }

        /// <summary>
        /// Same target and query string as btnBack1_Click.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("TempleteEdit.aspx?FormName=" + this.Page.Request.QueryString["FormName"] + "&FormID=" + this.Page.Request.QueryString["FormID"]);

        }

       
    }
}
