namespace InfoPath.DataGridTemplete
{
    /// <summary>
    /// 添加 Excel 模板（GridTableList 的 AddTemplete1）。页面只设置它的 Visible。
    /// </summary>
    public class AddTemplete : System.Web.UI.UserControl
    {
    }
}
