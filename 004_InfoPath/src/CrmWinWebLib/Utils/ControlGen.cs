/*
 * Builds ASP.NET web controls at run time, adds each one to the given PlaceHolder and returns it
 * so the caller can set more properties. Controls therefore appear in the PlaceHolder in the order
 * the methods are called. The list methods fill their control through BindList from a SQL query,
 * then append a "---None---" item. Config-driven lists first turn ItemConfigType into a type name
 * with PageDBUtil.GetNameByID and then read names from Wsdn_TalbeTra_Config. The "Default"
 * variants also pick a selected item after binding.
 */
#region Using Directives

using System;
using System.Drawing;
using CrmWinWebLib.DAO;

using CrmWinLib;
using CrmWinLib.General;
using CrmWinLib.Reflection;
using CrmWinLib.DataBases;
using CrmWinLib.ClientControl;

#endregion

namespace CrmWinWebLib.Utils
{
    /// <summary>
    /// Stateless: every member is static, and the only state each call touches is the PlaceHolder
    /// passed in and the database read through BindList and PageDBUtil.
    /// </summary>
    public class ControlGen
    {
        /// <summary>
        /// 生成 Label 控件
        /// </summary>
        public static System.Web.UI.WebControls.Label GenLabel(System.Web.UI.WebControls.PlaceHolder ListView1,string t)
        {
            // The label is added with no ID, so ASP.NET assigns one automatically when it builds
            // the control tree.
            System.Web.UI.WebControls.Label objTextBox = new System.Web.UI.WebControls.Label();
            objTextBox.Text = t;
            ListView1.Controls.Add(objTextBox);
            return objTextBox;
        }

        /// <summary>
        /// 生成日期控件
        /// </summary>
        public static  System.Web.UI.WebControls.TextBox GenDateTime(System.Web.UI.WebControls.PlaceHolder ListView1,string t)
        {
            System.Web.UI.WebControls.TextBox TextBoxD1 = new System.Web.UI.WebControls.TextBox();
            // The onclick script is rendered as written, so the hosting page must load client
            // script that defines a Calendar type; without it, clicking the box raises a script
            // error and no picker appears.
            TextBoxD1.Attributes["onclick"] = "new Calendar().show(this)";
            ListView1.Controls.Add(TextBoxD1);
            return TextBoxD1;
        }

        /// <summary>
        /// 生成 Button 按钮控件
        /// </summary>
        public static System.Web.UI.WebControls.Button GenTitleBtn(System.Web.UI.WebControls.PlaceHolder ListView1, string labelMSG, string columnName, string width)
        {
            System.Web.UI.WebControls.Button ColB = new System.Web.UI.WebControls.Button();
            ColB.Text = labelMSG;
            // SkinID, unlike ID, has no uniqueness rule inside a naming container, so several
            // title buttons can carry the same column name without a duplicate-ID exception.
            ColB.SkinID = columnName;
            // Convert.ToInt32 parses the text to a pixel width, so "120" gives 120 px. A null
            // string gives 0, and text that is not a whole number, such as "12.5" or "abc", throws
            // FormatException before the button is added.
            ColB.Width = Convert.ToInt32(width);
            // Removing the border and using a white background makes the button look like plain
            // header text while it still posts back when clicked.
            ColB.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            ColB.BackColor = System.Drawing.Color.White;
            ListView1.Controls.Add(ColB);
            return ColB;
        }

        /// <summary>
        /// 生成 Button 按钮控件
        /// </summary>
        public static System.Web.UI.WebControls.Button GenButton(System.Web.UI.WebControls.PlaceHolder  ListView1, string t)
        {
            System.Web.UI.WebControls.Button TextBoxB1 = new System.Web.UI.WebControls.Button();
            TextBoxB1.Text = t;
            // The button is created disabled, so it renders greyed out and cannot post back until
            // a caller sets Enabled to true.
            TextBoxB1.Enabled = false; ;
            ListView1.Controls.Add(TextBoxB1);
            return TextBoxB1;
        }

        /// <summary>
        ///带链接的静态图片
        /// </summary>
        public static System.Web.UI.WebControls.Image GenStaticIMG(System.Web.UI.WebControls.PlaceHolder ListView1, string url, string tip)
        {
            System.Web.UI.WebControls.Image _Image = new System.Web.UI.WebControls.Image();
            _Image.ImageUrl = url;
            _Image.ToolTip = tip;
            // Only the width is fixed at 20 px; the height is left unset, so the browser scales it
            // from the image's aspect ratio.
            _Image.Width = 20;
            ListView1.Controls.Add(_Image);
            return _Image;
        }

        /// <summary>
        ///建立查询或修改的ImageButton图片按钮
        /// </summary>
        public static System.Web.UI.WebControls.ImageButton GenIMG(System.Web.UI.WebControls.PlaceHolder ListView1, string id, string url, string tip, string columnName)
        {
            System.Web.UI.WebControls.ImageButton ImageButtonO = new System.Web.UI.WebControls.ImageButton();
            ImageButtonO.ImageUrl = url;
            ImageButtonO.Width = 20;
            // The id argument is stored in SkinID, not ID, so several image buttons may share it;
            // only the overload with controlID sets the real control ID.
            ImageButtonO.SkinID = id;
            ImageButtonO.ToolTip = tip;
            // The column name goes into CssClass and is rendered as the HTML class attribute, so
            // client script or styles can find the button by that name.
            ImageButtonO.CssClass = columnName;
            // Both GenIMG overloads return a disabled button; callers must enable it before a
            // click can raise a server event.
            ImageButtonO.Enabled = false;
            ListView1.Controls.Add(ImageButtonO);
            return ImageButtonO;
        }

        /// <summary>
        ///建立查询或修改的ImageButton图片按钮(自定义ID)
        /// </summary>
        public static System.Web.UI.WebControls.ImageButton GenIMG(System.Web.UI.WebControls.PlaceHolder ListView1, string id, string url, string tip, string columnName, string controlID)
        {
            System.Web.UI.WebControls.ImageButton ImageButtonO = new System.Web.UI.WebControls.ImageButton();
            ImageButtonO.ImageUrl = url;
            ImageButtonO.Width = 20;
            ImageButtonO.SkinID = id;
            ImageButtonO.ToolTip = tip;
            ImageButtonO.CssClass = columnName;
            ImageButtonO.Enabled = false;
            // Setting ID makes the button addressable with FindControl and gives it a stable
            // client name. Two controls with the same ID in one PlaceHolder cause an exception
            // when the page builds its control tree.
            ImageButtonO.ID = controlID;
            ListView1.Controls.Add(ImageButtonO);
            return ImageButtonO;
        }

        /// <summary>
        /// 生成 CheckBox 控件
        /// </summary>
        public static System.Web.UI.WebControls.CheckBox GenCKB(System.Web.UI.WebControls.PlaceHolder ListView1, string id, string tip, bool enabled)
        {
            System.Web.UI.WebControls.CheckBox CheckBoxCKB = new System.Web.UI.WebControls.CheckBox();
            CheckBoxCKB.Width = 20;
            CheckBoxCKB.SkinID = id;
            CheckBoxCKB.ToolTip = tip;
            // Unlike the button builders, the checkbox takes its enabled state from the caller.
            CheckBoxCKB.Enabled = enabled;
            ListView1.Controls.Add(CheckBoxCKB);
            return CheckBoxCKB;
        }

        /// <summary>
        ///建立下拉式选择控件
        /// </summary>
        public static System.Web.UI.WebControls.DropDownList GenDDL(System.Web.UI.WebControls.PlaceHolder ListView1, string name, string ItemConfigType)
        {
            System.Web.UI.WebControls.DropDownList objDropList = new System.Web.UI.WebControls.DropDownList();
            objDropList.ID = name;
            // The config type name is read first and placed inside quotes in the WHERE clause, so
            // the list holds only the Wsdn_TalbeTra_Name values whose Ctype equals that name. If
            // no name matches, the list ends up containing only the "---None---" item.
            BindList.BindDropDownList("Wsdn_TalbeTra_Name", "select Wsdn_TalbeTra_Name from [Wsdn_TalbeTra_Config] where Wsdn_TalbeTra_Ctype='" + PageDBUtil.GetNameByID(ItemConfigType, "Wsdn_TalbeTra_Ctype", "Wsdn_TalbeTra_Id", "Wsdn_TalbeTra_ConfigType") + "'", objDropList);
            // The "---None---" item is appended after binding, so it is last. Because nothing is
            // marked selected, a DropDownList shows its first bound item, not "---None---".
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            objDropList.Items.Add(objListItem);
            ListView1.Controls.Add(objDropList);
            return objDropList;
        }

        /// <summary>
        ///建立复数选择项控件
        /// </summary>
        public static System.Web.UI.WebControls.CheckBoxList GenCKBList(System.Web.UI.WebControls.PlaceHolder ListView1, string name, string ItemConfigType,int repeatColumns)
        {
            System.Web.UI.WebControls.CheckBoxList objCheckBoxGL = new System.Web.UI.WebControls.CheckBoxList();
            objCheckBoxGL.ID = name;
            // RepeatColumns sets how many columns the items are laid out in; with 3 columns, 7
            // items render as three rows of 3, 3 and 1.
            objCheckBoxGL.RepeatColumns = repeatColumns;
            // The same config query as the dropdown feeds the checkbox list, which takes the same
            // name field for both of the first two arguments. No "---None---" item is added here,
            // unlike in the Default variant.
            BindList.BindCheckBoxList("Wsdn_TalbeTra_Name", "Wsdn_TalbeTra_Name", "select Wsdn_TalbeTra_Name from [Wsdn_TalbeTra_Config] where Wsdn_TalbeTra_Ctype='" + PageDBUtil.GetNameByID(ItemConfigType, "Wsdn_TalbeTra_Ctype", "Wsdn_TalbeTra_Id", "Wsdn_TalbeTra_ConfigType") + "'", objCheckBoxGL);
            ListView1.Controls.Add(objCheckBoxGL);
            return objCheckBoxGL;
        }

        /// <summary>
        ///建立单选择项控件
        /// </summary>
        public static  System.Web.UI.WebControls.RadioButtonList GenRDBList(System.Web.UI.WebControls.PlaceHolder ListView1, string name, string ItemConfigType,int repeatColumns)
        {
            System.Web.UI.WebControls.RadioButtonList objRadioButtonGL = new System.Web.UI.WebControls.RadioButtonList();
            objRadioButtonGL.ID = name;
            objRadioButtonGL.RepeatColumns = repeatColumns;
            // Bound the same way as the checkbox list, and no item is preselected, so the radio
            // group renders with nothing chosen.
            BindList.BindRadioButtonList("Wsdn_TalbeTra_Name", "Wsdn_TalbeTra_Name", "select Wsdn_TalbeTra_Name from [Wsdn_TalbeTra_Config] where Wsdn_TalbeTra_Ctype='" + PageDBUtil.GetNameByID(ItemConfigType, "Wsdn_TalbeTra_Ctype", "Wsdn_TalbeTra_Id", "Wsdn_TalbeTra_ConfigType") + "'", objRadioButtonGL);
            ListView1.Controls.Add(objRadioButtonGL);
            return objRadioButtonGL;
        }

        /// <summary>
        ///建立下拉式选择控件(有默认值)
        /// </summary>
        public static System.Web.UI.WebControls.DropDownList GenDDLDefault(System.Web.UI.WebControls.PlaceHolder  ListView1, string name, string ItemConfigType)
        {
            System.Web.UI.WebControls.DropDownList objDropList = new System.Web.UI.WebControls.DropDownList();
            objDropList.ID = name;
            BindList.BindDropDownList("Wsdn_TalbeTra_Name", "select Wsdn_TalbeTra_Name from [Wsdn_TalbeTra_Config] where Wsdn_TalbeTra_Ctype='" + PageDBUtil.GetNameByID(ItemConfigType, "Wsdn_TalbeTra_Ctype", "Wsdn_TalbeTra_Id", "Wsdn_TalbeTra_ConfigType") + "'", objDropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            objDropList.Items.Add(objListItem);
            // The lookup cannot come back null here, because "---None---" was added just above;
            // this makes the placeholder the initial choice instead of the first bound item.
            objDropList.Items.FindByValue("---None---").Selected = true;
            ListView1.Controls.Add(objDropList);
            return objDropList;
        }

        /// <summary>
        ///建立复数选择项控件(有默认值)
        /// </summary>
        public static System.Web.UI.WebControls.CheckBoxList GenCKBListDefault(System.Web.UI.WebControls.PlaceHolder ListView1, string name, string ItemConfigType,int repeatColumns )
        {
            System.Web.UI.WebControls.CheckBoxList objCheckBoxGL = new System.Web.UI.WebControls.CheckBoxList();
            objCheckBoxGL.ID = name;
            objCheckBoxGL.RepeatColumns = repeatColumns;
            BindList.BindCheckBoxList("Wsdn_TalbeTra_Name", "Wsdn_TalbeTra_Name", "select Wsdn_TalbeTra_Name from [Wsdn_TalbeTra_Config] where Wsdn_TalbeTra_Ctype='" + PageDBUtil.GetNameByID(ItemConfigType, "Wsdn_TalbeTra_Ctype", "Wsdn_TalbeTra_Id", "Wsdn_TalbeTra_ConfigType") + "'", objCheckBoxGL);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            objCheckBoxGL.Items.Add(objListItem);
            // In a CheckBoxList, Selected on one item leaves the others unchanged, so "---None---"
            // starts checked next to whatever the binding left checked.
            objCheckBoxGL.Items.FindByValue("---None---").Selected = true;
            ListView1.Controls.Add(objCheckBoxGL);
            return objCheckBoxGL;
        }

        /// <summary>
        ///建立单选择项控件(有默认值)
        /// </summary>
        public static System.Web.UI.WebControls.RadioButtonList GenRDBListDefault(System.Web.UI.WebControls.PlaceHolder ListView1, string name, string ItemConfigType,int repeatColumns )
        {
            System.Web.UI.WebControls.RadioButtonList objRadioButtonGL = new System.Web.UI.WebControls.RadioButtonList();
            objRadioButtonGL.ID = name;
            objRadioButtonGL.RepeatColumns = repeatColumns;
            BindList.BindRadioButtonList("Wsdn_TalbeTra_Name", "Wsdn_TalbeTra_Name", "select Wsdn_TalbeTra_Name from [Wsdn_TalbeTra_Config] where Wsdn_TalbeTra_Ctype='" + PageDBUtil.GetNameByID(ItemConfigType, "Wsdn_TalbeTra_Ctype", "Wsdn_TalbeTra_Id", "Wsdn_TalbeTra_ConfigType") + "'", objRadioButtonGL);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            objRadioButtonGL.Items.Add(objListItem);
            // Marking "---None---" makes the radio group start with the placeholder chosen instead
            // of with nothing chosen.
            objRadioButtonGL.Items.FindByValue("---None---").Selected = true;
            ListView1.Controls.Add(objRadioButtonGL);
            return objRadioButtonGL;
        }

        /// <summary>
        ///建立下拉式选择员工控件
        /// </summary>
        public static System.Web.UI.WebControls.DropDownList GenEMP(System.Web.UI.WebControls.PlaceHolder  ListView1, string name, string CorpID)
        {
            System.Web.UI.WebControls.DropDownList DropList = new System.Web.UI.WebControls.DropDownList();
            DropList.ID = name;
            // The employee query filters by CorpID after SqlText doubles any single quotes in it,
            // so a value such as O'Neil becomes O''Neil and the string literal is not cut short.
            BindList.BindDropDownList("UserName", "select UserName,UserCode from [AD_User] where CorpID='" + SqlText(CorpID) + "'", DropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            DropList.Items.Add(objListItem);
            ListView1.Controls.Add(DropList);
            return DropList;
        }

        /// <summary>
        ///建立下拉式选择员工控件(自动选中)
        /// </summary>
        public static System.Web.UI.WebControls.DropDownList GenEMPDefault(System.Web.UI.WebControls.PlaceHolder ListView1, string name, string username, string CorpID)
        {
            System.Web.UI.WebControls.DropDownList DropList = new System.Web.UI.WebControls.DropDownList();
            DropList.ID = name;
            BindList.BindDropDownList("UserName", "select UserName,UserCode from [AD_User] where CorpID='" + SqlText(CorpID) + "'", DropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            DropList.Items.Add(objListItem);
            // FindByValue compares against each item's Value as BindList filled it. When nothing
            // matches, no item is marked, and the list falls back to showing its first item.
            System.Web.UI.WebControls.ListItem selItem = DropList.Items.FindByValue(username);
            if (selItem != null) selItem.Selected = true;
            ListView1.Controls.Add(DropList);
            return DropList;
        }

        /// <summary>
        ///建立下拉式选择部门控件
        /// </summary>
        internal static System.Web.UI.WebControls.DropDownList GenDEP(System.Web.UI.WebControls.PlaceHolder  ListView1, string name, string CorpID)
        {
            System.Web.UI.WebControls.DropDownList DropList = new System.Web.UI.WebControls.DropDownList();
            DropList.ID = name;
            // The department list passes two field names to BindList, unlike the one-field
            // overload used for employees; the DEPID match in the Default variant is compared
            // against whichever field ends up in the item values.
            BindList.BindDropDownList("DeptID", "DeptName", "select DeptName,DeptID from [AD_Dept] where CorpID='" + SqlText(CorpID) + "'", DropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            DropList.Items.Add(objListItem);
            ListView1.Controls.Add(DropList);
            return DropList;
        }

        /// <summary>
        ///建立下拉式选择公司控件
        /// </summary>
        internal static System.Web.UI.WebControls.DropDownList GenCOP(System.Web.UI.WebControls.PlaceHolder ListView1, string name)
        {
            System.Web.UI.WebControls.DropDownList DropList = new System.Web.UI.WebControls.DropDownList();
            DropList.ID = name;
            // The corporation list has no filter and reads every row of AD_Corporation.
            BindList.BindDropDownList("CorporationID", "CorporationName", "select CorporationName,CorporationID from [AD_Corporation] ", DropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            DropList.Items.Add(objListItem);
            ListView1.Controls.Add(DropList);
            return DropList;
        }


        /// <summary>
        ///建立下拉式选择数据源控件
        /// </summary>
        internal static System.Web.UI.WebControls.DropDownList GenDAT(System.Web.UI.WebControls.PlaceHolder ListView1, string name, string table, string column)
        {
            System.Web.UI.WebControls.DropDownList DropList = new System.Web.UI.WebControls.DropDownList();
            DropList.ID = name;
            // Table and column names are wrapped in square brackets so names with spaces or
            // reserved words still parse. The values are put into the SQL as given, without
            // passing through SqlText.
            BindList.BindDropDownList(column, "select [" + column + "] from [" + table + "] ", DropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            DropList.Items.Add(objListItem);
            ListView1.Controls.Add(DropList);
            return DropList;
        }

        /// <summary>
        ///建立查询数据源输入框控件 
        /// </summary>
        internal static System.Web.UI.WebControls.TextBox GenLookUpDAT(System.Web.UI.WebControls.PlaceHolder  ListView1, string name, string table, string column)
        {
            System.Web.UI.WebControls.TextBox textBox = new System.Web.UI.WebControls.TextBox();
            textBox.ID = name;
            textBox.Width = 200;
            // CssClass is rendered as the input's class attribute, so the built select text
            // travels to the browser there. With table "T" and column "C" the class reads "select
            // [C] from [T] ".
            textBox.CssClass = "select [" + column + "] from [" + table + "] ";
            // These three attributes are rendered as-is on the input element; the
            // SFDataSource.aspx path is only referenced, and nothing in this method requests it.
            textBox.Attributes["action"] = "../WebTools/SFDataSource.aspx";
            textBox.Attributes["columns"] = "1";
            textBox.Attributes["capture"] = "1";
            ListView1.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        ///建立下拉式选择部门控件（自动选中）
        /// </summary>
        internal static System.Web.UI.WebControls.DropDownList GenDEPDefault(System.Web.UI.WebControls.PlaceHolder ListView1, string name,string DEPID, string CorpID)
        {
            System.Web.UI.WebControls.DropDownList DropList = new System.Web.UI.WebControls.DropDownList();
            DropList.ID = name;
            BindList.BindDropDownList("DeptID", "DeptName", "select DeptName,DeptID from [AD_Dept] where CorpID='" + SqlText(CorpID) + "'", DropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            DropList.Items.Add(objListItem);
            // The department is chosen by matching DEPID against the item values; if DEPID matches
            // nothing, the list shows its first item.
            System.Web.UI.WebControls.ListItem selItem = DropList.Items.FindByValue(DEPID);
            if (selItem != null) selItem.Selected = true;
            ListView1.Controls.Add(DropList);
            return DropList;
        }

        /// <summary>
        ///建立下拉式选择公司控件(自动选中)
        /// </summary>
        internal static  System.Web.UI.WebControls.DropDownList GenCOPDefault(System.Web.UI.WebControls.PlaceHolder  ListView1, string name, string CorpID)
        {
            System.Web.UI.WebControls.DropDownList DropList = new System.Web.UI.WebControls.DropDownList();
            DropList.ID = name;
            BindList.BindDropDownList("CorporationID", "CorporationName", "select CorporationName,CorporationID from [AD_Corporation] ", DropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            DropList.Items.Add(objListItem);
            // The match uses CorpID against the item values filled from AD_Corporation; an unknown
            // CorpID leaves nothing marked.
            System.Web.UI.WebControls.ListItem selItem = DropList.Items.FindByValue(CorpID);
            if (selItem != null) selItem.Selected = true;
            ListView1.Controls.Add(DropList);
            return DropList;
        }

        /// <summary>
        ///建立下拉式选择数据源控件
        /// </summary>
        internal static System.Web.UI.WebControls.DropDownList GenDATDefault(System.Web.UI.WebControls.PlaceHolder  ListView1, string name, string table, string column)
        {
            System.Web.UI.WebControls.DropDownList DropList = new System.Web.UI.WebControls.DropDownList();
            DropList.ID = name;
            // The body is the same as GenDAT: it binds the column, appends "---None---" and marks
            // no item.
            BindList.BindDropDownList(column, "select [" + column + "] from [" + table + "] ", DropList);
            System.Web.UI.WebControls.ListItem objListItem = new System.Web.UI.WebControls.ListItem("---None---", "---None---");
            DropList.Items.Add(objListItem);
            ListView1.Controls.Add(DropList);
            return DropList;
        }

        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal by the employee and
        /// department queries; the config-type, corporation and data-source queries do not call it.
        /// </summary>
        private static string SqlText(string value)
        {
            // A null input returns null, so the concatenated query then reads CorpID='' because C#
            // concatenation treats null as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
