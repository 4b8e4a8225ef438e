/*
 * Code-behind declaring a form, a Css include, three labels, and paired add and list controls for
 * row keys and calculated columns. Its Page_Load is empty, so the page runs no logic of its own.
 */
using System;


namespace InfoPath.DataGridTemplete
{
    public class EXTemplete : System.Web.UI.Page
    {

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected InfoPath.Include.Css Css1;
        protected System.Web.UI.WebControls.Label addGridTableItem;
        protected System.Web.UI.WebControls.Label lblSub;
        protected AddTemplete_RowKeys AddTemplete_RowKeys1;

        protected ListTemplete_RowKeys ListTemplete_RowKeys1;
        protected System.Web.UI.WebControls.Label Label1;
        protected AddTemplete_CalColumns AddTemplete_CalColumns1;

        protected ListTemplete_CalColumns ListTemplete_CalColumns1;
        
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
