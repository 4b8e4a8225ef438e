namespace InfoPath.DataGridTemplete
{
    /// <summary>
    /// 关联表（GridContentAdd 的 LinkTable1）。页面只声明它，没有调用它的成员。
    /// </summary>
    public class LinkTable : System.Web.UI.UserControl
    {
    }
}
