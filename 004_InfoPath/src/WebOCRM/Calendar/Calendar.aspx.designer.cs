namespace WebOCRM.Calendar
{
    public partial class Calendar
    {
        protected global::System.Web.UI.WebControls.DropDownList MonthSelect;
        protected global::System.Web.UI.WebControls.DropDownList YearSelect;
        protected global::System.Web.UI.WebControls.Calendar Cal;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.Button OKButton;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden datechosen;
    }
}
