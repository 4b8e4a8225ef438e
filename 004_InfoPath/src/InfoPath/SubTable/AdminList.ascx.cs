namespace InfoPath.SubTable
{
    /// <summary>
    /// 从表列表（GridTableList 的 AdminList1）。页面只设置它的 Visible。
    /// </summary>
    public class AdminList : System.Web.UI.UserControl
    {
    }
}
