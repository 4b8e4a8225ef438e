namespace InfoPath.DataGridTemplete
{
    public partial class GridTableList
    {
        protected global::System.Web.UI.WebControls.Label titDataGridTemplete;
        protected global::System.Web.UI.WebControls.Label lblTit;
        protected global::System.Web.UI.WebControls.Label lbSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnaddGridTable;
        protected global::System.Web.UI.WebControls.Button btnDelAll;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::InfoPath.DataGridTemplete.AddTemplete AddTemplete1;
        protected global::InfoPath.DataGridTemplete.ListTemplete ListTemplete1;
        protected global::System.Web.UI.WebControls.Label lblSub;
        protected global::InfoPath.SubTable.AdminList AdminList1;
        protected global::InfoPath.SubTable.AdminSubAdd AdminSubAdd1;
    }
}
