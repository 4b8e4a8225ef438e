namespace InfoPath.SubTable
{
    public partial class SubContent
    {
        protected global::System.Web.UI.WebControls.Panel PanelSub;
        protected global::System.Web.UI.WebControls.Label lblSSSQ;
        protected global::System.Web.UI.WebControls.DropDownList ddlYear;
        protected global::System.Web.UI.WebControls.Label lbYear;
        protected global::System.Web.UI.WebControls.DropDownList ddlSqur;
        protected global::System.Web.UI.WebControls.Label lbSqur;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonth;
        protected global::System.Web.UI.WebControls.Label lbMonth;
        protected global::System.Web.UI.WebControls.DropDownList ddlDay;
        protected global::System.Web.UI.WebControls.Label lbDay;
        protected global::InfoPath.DataGridTemplete.TimeRange TimeRange1;
        protected global::InfoPath.DataGridTemplete.ColumnSearch ColumnSearch1;
        protected global::InfoPath.DataGridTemplete.UserRange UserRange1;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.CheckBox cbAllowPost;
        protected global::System.Web.UI.WebControls.Button CreateMore;
        protected global::System.Web.UI.WebControls.DropDownList CreateMoreNum;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.PlaceHolder ListView1;
    }
}
