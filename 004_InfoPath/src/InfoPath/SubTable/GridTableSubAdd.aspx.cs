/*
 * Page with an empty Load handler and no server logic of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace InfoPath.SubTable
{
    public partial class GridTableSubAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
