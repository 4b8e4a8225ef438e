namespace InfoPath.SLService
{
    // Silverlight 表单设计器 (002) 的服务 Service1 收发的数据：与 002 的代理 (CrmWinSLLib.SLService) 的数据契约同名。
    // 002 按 DataContractSerializer 读取，成员须按字母顺序输出，所以属性按字母顺序声明。

    /// <summary>
    /// 表单模板：背景色、控件、图片和线条。
    /// </summary>
    public class FormTempleteSL
    {
        public string BgColor { get; set; }
        public Controls[] Controls { get; set; }
        public string FormID { get; set; }
        public string FormName { get; set; }
        public ImageSL[] Images { get; set; }
        public LineSL[] Lines { get; set; }
    }

    /// <summary>
    /// 表单中的一个控件 (FormTemplete_Controls 的一行)；填写表单时 DefaultValue 是所填的值。
    /// </summary>
    public class Controls
    {
        public double CanvasLeft { get; set; }
        public double CanvasTop { get; set; }
        public string Color { get; set; }
        public string ColumnSize { get; set; }
        public string ColumnType { get; set; }
        public string ControlName { get; set; }
        public double ControlOpacity { get; set; }
        public string ControlType { get; set; }
        public string DefaultValue { get; set; }
        public string Expression { get; set; }
        public double FontSize { get; set; }
        public double Height { get; set; }
        public bool IsNull { get; set; }
        public string LableMessage { get; set; }
        public double Left { get; set; }
        public string Message { get; set; }
        public double MsgHeight { get; set; }
        public double Opacity { get; set; }
        public double PartID { get; set; }
        public int Top { get; set; }
        public string Validate1 { get; set; }
        public string Validate2 { get; set; }
        public string Validate3 { get; set; }
        public string Validate4 { get; set; }
        public int Version { get; set; }
        public double Width { get; set; }
    }

    public class ImageSL
    {
        public double CanvasLeft { get; set; }
        public double CanvasTop { get; set; }
        public string ControlName { get; set; }
        public double ControlOpacity { get; set; }
        public string ImgSource { get; set; }
    }

    public class LineSL
    {
        public double CanvasLeft { get; set; }
        public double CanvasTop { get; set; }
        public string ControlName { get; set; }
        public double ControlOpacity { get; set; }
        public string StringColor { get; set; }
        public int StrokeThickness { get; set; }
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
    }

    /// <summary>
    /// AddTable 要建的表：表名和各列。
    /// </summary>
    public class TableForGen
    {
        public string TableName { get; set; }
        public ColumnInfo[] Columns { get; set; }
    }

    public class ColumnInfo
    {
        public string ColumnName { get; set; }
        public string ColumnSize { get; set; }
        public string ColumnType { get; set; }
        public bool IsNull { get; set; }
    }
}
