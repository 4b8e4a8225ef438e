/*
 * Drives a Silverlight form designer: the user places labels, text boxes, date boxes, check boxes,
 * combo boxes, lines and images on ContainerCanvas, edits their layout, colour, opacity, database
 * column settings, formulas and validation rules from side panels, and sends the layout to a SOAP
 * service. Lines, images and form controls exist twice, as live UI objects in Lines, Images or
 * Ctrls and as service records in LinesSL, ImagesSL or ControlsSL. The adding handlers append to
 * both lists of a pair together, and Save_FormTemplete copies live values into the records by
 * position, so the two lists of a pair must stay in the same order. LayoutRoot_Loaded either
 * starts a new form with a fresh GUID or requests the stored template, whose completion handler
 * rebuilds the canvas from it. The name of the element clicked last is kept in ControlName, and
 * most editing handlers look that element up again with FindName before acting on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Collections.Generic;
using CrmWinSLLib.Utils;
using System.Reflection;
using System.Collections;
using System.Windows.Browser;
using CrmWinSLLib.SLService;
using System.Collections.ObjectModel;
using System.Text;
using CrmWinSLLib.Controls;

namespace CrmWinSLLib
{
    public partial class FormBuilder : UserControl
    {
        /// <summary>
        /// Template built from live UI objects (Lines, Images, FormFields) plus the background
        /// colour; formTempleteSL is the record actually sent to and loaded from the service, and
        /// the two are updated side by side.
        /// </summary>
        FormTemplete formTemplete = new FormTemplete();
        /// <summary>
        /// Live line elements on the canvas, in the same order as LinesSL.
        /// </summary>
        List<Line> Lines = new List<Line>();
        /// <summary>
        /// Live image elements, in the same order as ImagesSL.
        /// </summary>
        List<LabelIMG> Images = new List<LabelIMG>();
        /// <summary>
        /// Service records for images; after a load this is the collection returned by the service,
        /// so AddImgSL appends straight into the template record.
        /// </summary>
        ObservableCollection<ImageSL> ImagesSL = new ObservableCollection<ImageSL>();
        /// <summary>
        /// Service records for lines, kept in step with Lines for the index-based copy in
        /// Save_FormTemplete.
        /// </summary>
        ObservableCollection<LineSL> LinesSL = new ObservableCollection<LineSL>();
        /// <summary>
        /// Name of the element clicked last, set by IResizeKeyDown and ControlKeyDown; it stays
        /// empty until the first click, and the editing handlers pass it to FindName to reach the
        /// element.
        /// </summary>
        string ControlName = "";
        /// <summary>
        /// Stays null until LayoutRoot_Loaded creates it, so adding or saving controls depends on
        /// the page having loaded first; entries line up with ControlsSL by index and may be null
        /// for stored types that are not rebuilt.
        /// </summary>
        List<IControl> Ctrls = null;
        /// <summary>
        /// Service records for form controls, appended by the Add_ControlSL_* methods or taken over
        /// from the loaded template.
        /// </summary>
        ObservableCollection<SLService.Controls> ControlsSL = new ObservableCollection<SLService.Controls>();
        FormTempleteSL formTempleteSL = new FormTempleteSL();
        /// <summary>
        /// True when the page opened without a FormID; Save_FormTemplete skips its table-rebuild
        /// warning in that case.
        /// </summary>
        bool firstCreate;
        /// <summary>
        /// Validation delegates run in order by Button_Click_Check_validate; in this class only
        /// Button_Click_add1 registers one.
        /// </summary>
        List<ValidateDelegate.VaDelegate> vdList = new List<ValidateDelegate.VaDelegate>();

        /// <summary>
        /// Offset added to the start position of each newly placed control and raised by 5 before
        /// every placement by the control-adding handlers, so successive controls cascade
        /// diagonally: the first text box lands at top 105, left 150, the next at 110, 155,
        /// whichever of those handlers runs.
        /// </summary>
        double tempPosition = 0.0;

        /// <summary>
        /// Property rows for the property panel, replaced with a fresh collection on each
        /// ViewParams call and bound to lb.
        /// </summary>
        CBCollection cbc = null;

        /// <summary>
        /// Source of the image last picked in SelectIMG; AddIMG does nothing while it is empty.
        /// </summary>
        private string imgSource = "";

        /// <summary>
        /// Colour given to newly created controls; Set_FontColor and FontRGBchange overwrite it, so
        /// later controls take the last chosen font colour.
        /// </summary>
        Color fontColor = Colors.Black;

        /// <summary>
        /// Column type waiting to be written to the selected control by SetDataColumn;
        /// HandleColumnType sets it from the chosen radio button.
        /// </summary>
        private string DateColumnType = "nvarchar";
        /// <summary>
        /// Nullability waiting to be written by SetDataColumn, set by the cbIsNull check and
        /// uncheck handlers.
        /// </summary>
        private bool DataIsNull = true;
        /// <summary>
        /// Besides loading the XAML, hooks the browser document's context-menu event so a right
        /// click inside the page reaches OnContextMenu.
        /// </summary>
        public FormBuilder()
        {     
            InitializeComponent();
            HtmlPage.Document.AttachEvent("oncontextmenu", OnContextMenu);
        }
        /// <summary>
        /// Cancelling the browser event keeps the browser's own menu from opening; the visible
        /// effect is that the side panel Tabc moves to its second tab.
        /// </summary>
        void OnContextMenu(object sender, HtmlEventArgs e)
        {
            e.PreventDefault();
            HtmlPopupWindowOptions options = new HtmlPopupWindowOptions();
            Uri uri = new Uri("http://163.com");
            HtmlWindow window = HtmlPage.Window;
            Tabc.SelectedIndex = 1;
        }
        /// <summary>
        /// The form name and FormID come from the page's query string. With no FormID a new
        /// template is started locally; otherwise the stored one is fetched asynchronously and the
        /// canvas is rebuilt in sls_GetFormTempleteCompleted. The validation rule lists are filled
        /// in both cases.
        /// </summary>
        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            FormName.Text = HtmlPage.Document.QueryString["FormName"];
            FormName.IsReadOnly = true;
            string formid = HtmlPage.Document.QueryString["FormID"];

            // Created before either branch so later handlers and the load callback can append to
            // it.
            Ctrls = new List<IControl>();
            if (formid == string.Empty || formid == "")
            {
                // Nothing needs loading for a new form, so the Init element is hidden at once; for
                // a stored form it is hidden at the end of the load callback.
                Init.Visibility = System.Windows.Visibility.Collapsed;
                firstCreate = true;
                // The same fresh GUID identifies both template objects.
                formTemplete.FormID = Guid.NewGuid().ToString();
                formTempleteSL.FormID = formTemplete.FormID;
                // Only the record gets this starting colour; LayoutRoot's background stays as the
                // XAML sets it until a colour is picked.
                formTempleteSL.BgColor = "#FF356AA0";
            }
            else
            {
                firstCreate = false;
                //load data
                Service1SoapClient sls = new Service1SoapClient();
                // The request returns at once; the result arrives through the Completed event
                // subscribed on the next line.
                sls.GetFormTempleteAsync(formid);
                sls.GetFormTempleteCompleted += new EventHandler<GetFormTempleteCompletedEventArgs>(sls_GetFormTempleteCompleted);
            }

            // Fills the four validation rule drop-downs whether or not a template is loading.
            valiList();
        }

        /// <summary>
        /// Rebuilds the canvas from the loaded template. Images and lines become selectable through
        /// IResizeKeyDown, form controls through ControlKeyDown. Once rebuilt, the service
        /// collections themselves become ImagesSL, LinesSL and ControlsSL, so later additions and
        /// the save step write into the objects that came from the service, and their order matches
        /// Images, Lines and Ctrls because each pair is filled in one pass over the same
        /// collection.
        /// </summary>
        void sls_GetFormTempleteCompleted(object sender, GetFormTempleteCompletedEventArgs e)
        {
            formTempleteSL = e.Result;

            formTemplete.FormID = formTempleteSL.FormID;
            // BgColor is stored as colour text such as "#FF356AA0" and parsed back with
            // RGButils.FormString.
            Color c = RGButils.FormString(formTempleteSL.BgColor);
            Brush bg = new SolidColorBrush(c);
            LayoutRoot.Background = bg;
            // A template without images, lines or controls skips the matching block, leaving the
            // empty lists created with the fields.
            if (formTempleteSL.Images.Count > 0)
            {
                foreach (ImageSL im in formTempleteSL.Images)
                {
                    LabelIMG img = new LabelIMG(im.ControlName, im.ImgSource, im.CanvasTop, im.CanvasLeft, im.ControlOpacity);
                    img.MouseLeftButtonDown += new MouseButtonEventHandler(IResizeKeyDown);
                    ContainerCanvas.Children.Add(img);
                    // The Canvas attached properties place the element on ContainerCanvas at the
                    // stored position.
                    img.SetValue(Canvas.TopProperty, im.CanvasTop);
                    img.SetValue(Canvas.LeftProperty, im.CanvasLeft);
                    Images.Add(img);
                }
                ImagesSL = formTempleteSL.Images;
                formTemplete.Images = Images;
            }
            if (formTempleteSL.Lines.Count > 0)
            {
                foreach (LineSL l in formTempleteSL.Lines)
                {
                    Line line = new Line(l.ControlName, l.StringColor, l.CanvasTop, l.CanvasLeft, l.ControlOpacity, l.X1, l.X2, l.Y1, l.Y2, l.StrokeThickness);
                    line.MouseLeftButtonDown += new MouseButtonEventHandler(IResizeKeyDown);
                    ContainerCanvas.Children.Add(line);
                    // Line positions are taken from the constructed line rather than from the
                    // record, unlike the image loop above.
                    line.SetValue(Canvas.TopProperty, line.CanvasTop);
                    line.SetValue(Canvas.LeftProperty, line.CanvasLeft);
                    Lines.Add(line);
                    formTemplete.Lines = Lines;
                }
                LinesSL = formTempleteSL.Lines;
                formTemplete.Lines = Lines;
            }
            if (formTempleteSL.Controls.Count > 0)
            {
                foreach (SLService.Controls c1 in formTempleteSL.Controls)
                {
                    IControl ctrl = null;

                    // Only the four types below are rebuilt. Any other ControlType adds a null
                    // entry to Ctrls, which the save loop passes over, keeping the stored record.
                    if (c1.ControlType == "LabelText")
                    {
                        LabelText lt = new LabelText(c1.ControlName, c1.ControlName, c1.ControlType, c1.LableMessage, c1.CanvasTop, c1.CanvasLeft, c1.Width, c1.Height, c1.MsgHeight, c1.DefaultValue, RGButils.FormString(c1.Color), c1.ControlOpacity, c1.FontSize, c1.ColumnType, c1.ColumnSize, c1.IsNull, c1.Expression, c1.Validate1, c1.Validate2, c1.Validate3, c1.Validate4);
                        ControlUtils.GenLabelTextControl(lt, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
                        ctrl = lt;
                    }
                    if (c1.ControlType == "LabelCheckBox")
                    {
                        // Check boxes are rebuilt with the fixed last argument "N", the same value
                        // Add_CheckBox uses, and without column, default or validation settings.
                        LabelCheckBox lt = new LabelCheckBox(c1.ControlName, "LabelCheckBox", c1.LableMessage, c1.CanvasTop, c1.CanvasLeft, c1.Width, c1.Height, RGButils.FormString(c1.Color), c1.ControlOpacity, c1.FontSize, "N");
                        ControlUtils.GenLabelCheckBoxControl(lt, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
                        ctrl = lt;
                    }
                    if (c1.ControlType == "Label")
                    {
                        // Labels are rebuilt from layout and text settings alone.
                        Label lt = new Label(c1.ControlName, "Label", c1.LableMessage, c1.CanvasTop, c1.CanvasLeft, c1.Width, c1.Height, RGButils.FormString(c1.Color), c1.ControlOpacity, c1.FontSize);
                        ControlUtils.GenLabelControl(lt, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
                        ctrl = lt;
                    }
                    if (c1.ControlType == "DateText")
                    {
                        // Date boxes keep their formula and four validation strings; the column
                        // settings in the record are not passed in.
                        CrmWinSLLib.Controls.DateText lt = new CrmWinSLLib.Controls.DateText(c1.ControlName, "DateText", c1.LableMessage, c1.CanvasTop, c1.CanvasLeft, c1.Width, c1.Height, c1.DefaultValue, RGButils.FormString(c1.Color), c1.ControlOpacity, c1.FontSize,c1.Expression,c1.Validate1,c1.Validate2,c1.Validate3,c1.Validate4);
                        ControlUtils.GenDateTextControl(lt, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
                        ctrl = lt;
                    }
                    // Adding even a null keeps Ctrls the same length and order as ControlsSL,
                    // which the index-based copy in Save_FormTemplete depends on.
                    Ctrls.Add(ctrl);
                }
                ControlsSL = formTempleteSL.Controls;
                formTemplete.FormFields = Ctrls;

                // Lists the loaded controls in the formula element drop-down; it is not called for
                // a new form or when the template has no controls.
                elementsOpened();
            }
            Init.Visibility = System.Windows.Visibility.Collapsed;
        }
        /// <summary>
        /// 容器中按下鼠标
        /// </summary>
        private void LayoutRoot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
        /// <summary>
        /// 点击按钮获得内存中所有控件的信息
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Writes the number of entries in Ctrls, nulls for unrebuilt types included, to the
            // traceMsg text block.
            String ctop = "控件数量: " + Ctrls.Count.ToString() + "\n";
            int i = 0;
            for (; i < Ctrls.Count; i++)
            {
            }
            (FindName("traceMsg") as TextBlock).Text = ctop;
        }
        /// <summary>
        /// 窗口中央菜单增加下拉列表
        /// </summary>
        private void Button_Click_add(object sender, RoutedEventArgs e)
        {
            // Builds a combo box with a fixed five-entry item list; the local cbc hides the field
            // of the same name, so the property panel's collection is untouched.
            CBItem item = new CBItem("001", "地税");
            CBItem item1 = new CBItem("002", "国税");
            CBItem item2 = new CBItem("003", "地税1");
            CBItem item3 = new CBItem("004", "国税2");
            CBItem item4 = new CBItem("005", "地税3");
            CBCollection cbc = new CBCollection();
            cbc.AddList(item);
            cbc.AddList(item1);
            cbc.AddList(item2);
            cbc.AddList(item3);
            cbc.AddList(item4);
            tempPosition += 5;
            // Placed at top 150 and left 185 plus the cascade offset, with width 150 and height
            // 37.
            LabelComBox c = new LabelComBox(Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), "LabelComBox", "动态产生", 150 + tempPosition, 185 + tempPosition, 150, 37, cbc);
            ControlUtils.GenControl(c, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
            Ctrls.Add(c);
            // The record keeps layout and default column settings only; the item list is not
            // copied into it.
            Add_ControlSL_ComBox(c);
        }

        /// <summary>
        /// Maps a combo box onto a new service record, applies the default column settings and
        /// appends it; assigning ControlsSL to formTempleteSL.Controls makes the template sent on
        /// save hold the new record.
        /// </summary>
        private void Add_ControlSL_ComBox(LabelComBox lt)
        {
            SLService.Controls control = new SLService.Controls();
            control.ControlName = lt.Name;
            control.ControlOpacity = lt.ControlOpacity;
            control.ControlType = lt.ControlType;
            control.Color = lt.getColor();
            control.LableMessage = lt.Message;
            control.CanvasTop = lt.CanvasTop;
            control.CanvasLeft = lt.CanvasLeft;
            control.Width = lt.MyWidth;
            control.Height = lt.MyHeight;
            control.FontSize = lt.MyFontSize;
            NewNvcharSL(control);
            ControlsSL.Add(control);
            formTempleteSL.Controls = ControlsSL;
        }
        /// <summary>
        /// 查看属性
        /// </summary>
        public void ViewParams()
        {
            // Rebuilds the property panel for the selected control. Reflection over the control's
            // class only decides which rows appear: for each public property whose name GetParams
            // recognises, one row is added, with its value read from the live element found by
            // FindName through IControl or IResize. The rows are bound to lb, where SaveParams
            // later reads them back.
            IDictionary<string, string> dic = new Dictionary<string, string>();
            cbc = new CBCollection();

            // FindName returns null for a name not on the page, and the call on it then throws, so
            // ControlName must name an existing element.
            string type = (FindName(ControlName) as IControl).getControlType();
            Type t = null;

            if (type == "LabelText" || type == "DateText")
            {
                // Date boxes are listed with the LabelText property set, so they show the same
                // rows as text boxes.
                t = typeof(LabelText);
                PropertyInfo[] p = t.GetProperties();
                foreach (PropertyInfo pi in p)
                {
                    GetParams( pi,cbc);

                    // These three extra rows, default value, input width and control type, exist
                    // only for text and date boxes.
                    if (pi.Name == "DefaultText")
                    {
                        CBItem item = new CBItem();
                        item.CBID = "值";
                        item.CBName = (FindName(ControlName) as IControl).getDefaultValue().ToString();
                        cbc.AddList(item);
                    }
                    if (pi.Name == "MyTextHeight")
                    {
                        CBItem item = new CBItem();
                        item.CBID = "输入框宽度";
                        item.CBName = (FindName(ControlName) as IControl).getWidth().ToString();
                        cbc.AddList(item);
                    }
                    if (pi.Name == "controlType")
                    {
                        CBItem item = new CBItem();
                        item.CBID = "控件类型";
                        item.CBName = (FindName(ControlName) as IControl).getControlType().ToString();
                        cbc.AddList(item);
                    }
                }
            }

            if (type == "LabelComBox")
            {
                t = typeof(LabelComBox);
                PropertyInfo[] p = t.GetProperties();
                foreach (PropertyInfo pi in p)
                {
                    if (pi.Name == "controlType")
                    {
                        CBItem item = new CBItem();
                        item.CBID = "控件类型";
                        item.CBName = (FindName(ControlName) as LabelComBox).ControlType.ToString();
                        cbc.AddList(item);
                    }
                    GetParams( pi,cbc);
                }
            }

            if (type == "LabelCheckBox")
            {
                t = typeof(LabelCheckBox);
                PropertyInfo[] p = t.GetProperties();
                foreach (PropertyInfo pi in p)
                {
                    if (pi.Name == "controlType")
                    {
                        CBItem item = new CBItem();
                        item.CBID = "控件类型";
                        item.CBName = (FindName(ControlName) as LabelCheckBox).ControlType.ToString();
                        cbc.AddList(item);
                    }
                    GetParams( pi,cbc);
                }
            }

            if (type == "Label")
            {
                t = typeof(Label);
                PropertyInfo[] p = t.GetProperties();
                foreach (PropertyInfo pi in p)
                {
                    if (pi.Name == "controlType")
                    {
                        CBItem item = new CBItem();
                        item.CBID = "控件类型";
                        item.CBName = (FindName(ControlName) as LabelComBox).ControlType.ToString();
                        cbc.AddList(item);
                    }
                    GetParams( pi,cbc);
                }
            }

            // No rows are produced for these two types, so the panel ends up empty.
            if (type == "LabelInkPresenter")
            {
            }

            if (type == "MediaControl")
            {
            }

            // Binding the new list replaces what lb showed for the previous selection.
            lb.DataContext = cbc.AllCBList;
        }

        /// <summary>
        /// Adds at most one row per call: the property name picks a caption, which SaveParams later
        /// uses as the row key, and the current value read from the selected element. A property
        /// named CanvasTop, for example, yields the row "垂直位置" holding getTop() as text. Names that
        /// match nothing add no row.
        /// </summary>
        public void GetParams( PropertyInfo mi,CBCollection cbc)
        {
            if (mi.Name == "FontSize")
            {
                CBItem item = new CBItem();
                item.CBID = "字体大小";
                item.CBName = (FindName(ControlName) as IControl).getFontSize().ToString();
                cbc.AddList(item);
            }
            if (mi.Name == "Opacity")
            {
                CBItem item = new CBItem();
                item.CBID = "透明度";
                // Opacity is read from the element as a UserControl, not through IControl.
                item.CBName = (FindName(ControlName) as UserControl).Opacity.ToString();
                cbc.AddList(item);
            }
            if (mi.Name == "Message")
            {
                CBItem item = new CBItem();
                item.CBID = "标题";
                item.CBName = (FindName(ControlName) as IControl).getMessage().ToString();
                cbc.AddList(item);
            }
            if (mi.Name == "CanvasTop")
            {
                CBItem item = new CBItem();
                item.CBID = "垂直位置";
                item.CBName = (FindName(ControlName) as IControl).getTop().ToString();
                cbc.AddList(item);
            }
            if (mi.Name == "CanvasLeft")
            {
                CBItem item = new CBItem();
                item.CBID = "水平位置";
                item.CBName = (FindName(ControlName) as IControl).getLeft().ToString();
                cbc.AddList(item);
            }
            if (mi.Name == "MyWidth")
            {
                CBItem item = new CBItem();
                item.CBID = "宽度";
                // Width and height rows go through IResize, the interface the resize buttons use.
                item.CBName = (FindName(ControlName) as IResize).getWidth().ToString();
                cbc.AddList(item);
            }
            if (mi.Name == "MyHeight")
            {
                CBItem item = new CBItem();
                item.CBID = "高度";
                item.CBName = (FindName(ControlName) as IResize).getHeight().ToString();
                cbc.AddList(item);
            }
            if (mi.Name == "color")
            {
                CBItem item = new CBItem();
                item.CBID = "颜色";
                item.CBName = (FindName(ControlName) as IControl).getColor().ToString();
                cbc.AddList(item);
            }
            if (mi.Name == "Name")
            {
                CBItem item = new CBItem();
                item.CBID = "控件ID";
                item.CBName = (FindName(ControlName) as IResize).getControlName().ToString();
                cbc.AddList(item);
            }
        }
        /// <summary>
        /// 保存修改后的属性
        /// </summary>
        public void SaveParams()
        {
            for (int i = 0; i < lb.Items.Count; i++)
            {
                //判断标签
                if ((lb.Items[i] as CBItem).CBID == "垂直位置")
                {
                    (FindName(ControlName) as IControl).setTop(Convert.ToDouble((lb.Items[i] as CBItem).CBName));
                }
                if ((lb.Items[i] as CBItem).CBID == "宽度")
                {
                    (FindName(ControlName) as IResize).setWidth(Convert.ToDouble((lb.Items[i] as CBItem).CBName));
                }
                if ((lb.Items[i] as CBItem).CBID == "高度")
                {
                    (FindName(ControlName) as IResize).setHeight(Convert.ToDouble((lb.Items[i] as CBItem).CBName));
                }
            }
        }
        /// <summary>
        /// Invokes a public method by type and method name. The instance comes from a constructor
        /// taking one bool, given true. The first N entries of parame are passed, N being the
        /// method's parameter count, so extra entries are ignored and too few throw. A missing
        /// method, or a method returning null, yields a new plain object instead of null.
        /// </summary>
        public static object SysRun(string type_, string meth, object[] parame)
        {
            Type t = Type.GetType(type_);
            MethodInfo mi = t.GetMethod(meth);

            if (mi != null)
            {
                ParameterInfo[] param = mi.GetParameters();
                object[] _param = new object[param.Length];
                for (int i = 0; i < _param.Length; i++)
                {
                    _param[i] = parame[i];
                }
                object result = mi.Invoke(Activator.CreateInstance(t, new object[] { true }), _param);
                if (result != null) return result;
                else return new object();
            }
            else
                return new object();
        }
        /// <summary>
        /// 提交信息到 调用描画中的属性
        /// </summary>
        private void Button_Click_saveView(object sender, RoutedEventArgs e)
        {
            // Applies the property panel's edits through SaveParams.
            SaveParams();
        }
        /// <summary>
        /// 背景颜色
        /// </summary>
        private void Set_BgColor(object sender, RoutedEventArgs e)
        {
            // The clicked swatch button carries its colour text in Tag. The parsed colour is shown
            // in RGB, painted on LayoutRoot and stored in both template objects as Color.ToString
            // text, the form sls_GetFormTempleteCompleted parses again on load.
            Color c = new Color();
            c = RGButils.FormString((sender as Button).Tag.ToString());
            RGB.Text = c.ToString();
            SolidColorBrush br = new SolidColorBrush(c);
            LayoutRoot.Background = br;

            formTemplete.BgColor = c.ToString();
            formTempleteSL.BgColor = c.ToString();
        }
        /// <summary>
        /// 背景颜色滚动条滚动后颜色值改变
        /// </summary>
        private void RGBchange(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Builds an opaque colour from the three sliders; the casts drop fractions, so a
            // slider at 127.9 gives 127. The result goes to the same places as in Set_BgColor.
            Color c = new Color();
            c.A = Convert.ToByte(255);
            c.R = (byte)Rcolor.Value;
            c.G = (byte)Gcolor.Value;
            c.B = (byte)Bcolor.Value;
            RGB.Text = c.ToString();
            SolidColorBrush br = new SolidColorBrush(c);
            LayoutRoot.Background = br;

            formTemplete.BgColor = c.ToString();
            formTempleteSL.BgColor = c.ToString();
        }
        private void Button_Click_line(object sender, RoutedEventArgs e)
        {
        }
        private void Button_Click_line1(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// 添加水平线
        /// </summary>
        private void Add_hLine(object sender, RoutedEventArgs e)
        {
            // Creates a horizontal line from (10, 300) to (500, 300) in the colour typed in
            // LineRGB and the thickness set on LineThickness. The colour is kept both as a brush
            // for drawing and as the text AddLineSL stores.
            Line l = new Line();
            l.MyX1 = 10;
            l.MyX2 = 500;
            l.MyY1 = 300;
            l.MyY2 = 300;
            l.StringColor = LineRGB.Text;
            l.MyStroke = new SolidColorBrush(RGButils.FormString(LineRGB.Text));
            l.MyStrokeThickness = LineThickness.Value;
            // Lines are selected through IResizeKeyDown, which hides the formula, validation and
            // data tabs.
            l.MouseLeftButtonDown += new MouseButtonEventHandler(IResizeKeyDown);
            ContainerCanvas.Children.Add(l);
            Lines.Add(l);
            formTemplete.Lines = Lines;

            AddLineSL(l);

        }
        /// <summary>
        /// 添加垂直线
        /// </summary>
        private void Add_vLine(object sender, RoutedEventArgs e)
        {
            // Same as Add_hLine but vertical, from (10, 10) to (10, 500).
            Line l = new Line();
            l.MyX1 = 10;
            l.MyX2 = 10;
            l.MyY1 = 10;
            l.MyY2 = 500;
            l.MyStroke = new SolidColorBrush(RGButils.FormString(LineRGB.Text));
            l.StringColor = LineRGB.Text;
            l.MyStrokeThickness = LineThickness.Value;
            ContainerCanvas.Children.Add(l);
            l.MouseLeftButtonDown += new MouseButtonEventHandler(IResizeKeyDown);
            Lines.Add(l);
            formTemplete.Lines = Lines;

            AddLineSL(l);
        }
        /// <summary>
        /// Copies a new line into a service record. The canvas position is left to
        /// Save_FormTemplete, which fills it from the live line; colour and thickness are set only
        /// here, as the save loop does not copy them again.
        /// </summary>
        private void AddLineSL(Line line1)
        {
            LineSL line = new LineSL();
            line.ControlName = line1.Name;
            line.ControlOpacity = line1.ControlOpacity;
            line.StringColor = line1.StringColor;
            // Convert.ToInt32 rounds to the nearest integer with halves going to even: 2.5 becomes
            // 2 and 3.5 becomes 4.
            line.StrokeThickness = Convert.ToInt32(line1.MyStrokeThickness);
            line.X1 = line1.MyX1;
            line.X2 = line1.MyX2;
            line.Y1 = line1.MyY1;
            line.Y2 = line1.MyY2;
            LinesSL.Add(line);
            formTempleteSL.Lines = LinesSL;

        }
        /// <summary>
        /// 设置线条颜色
        /// </summary>
        private void Set_LineColor(object sender, RoutedEventArgs e)
        {
            // Changes only the LineRGB text, so the colour applies to lines added afterwards, not
            // to lines already drawn.
            Color c = new Color();
            c = RGButils.FormString((sender as Button).Tag.ToString());
            LineRGB.Text = c.ToString();
            cbSelLineColor.Focus();
        }
        /// <summary>
        /// 宽度加大
        /// </summary>
        private void Add_Line_Width(object sender, RoutedEventArgs e)
        {
            // Widens the selected element by 10 when it implements IResize, the interface being
            // looked up by name with case ignored. Add_Line_Height, Decrease_Line_Width and
            // Decrease_Line_Height repeat this for height and with -10.
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                    (FindName(ControlName) as IResize).addWidth(10);
        }
        /// <summary>
        /// 高度加大
        /// </summary>
        private void Add_Line_Height(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                    (FindName(ControlName) as IResize).addHeight(10);
        }
        /// <summary>
        /// 宽度缩小
        /// </summary>
        private void Decrease_Line_Width(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                    (FindName(ControlName) as IResize).addWidth(-10);
        }
        /// <summary>
        /// 高度缩小
        /// </summary>
        private void Decrease_Line_Height(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                    (FindName(ControlName) as IResize).addHeight(-10);
        }
        /// <summary>
        /// layout的控件的mousedown
        /// </summary>
        private void IResizeKeyDown(object sender, MouseButtonEventArgs e)
        {
            // Selection handler for lines and images. Sets ControlName, writes the element name,
            // the click position relative to the plug-in root and the type of the element actually
            // hit to traceMsg, and hides the formula, validation and data tabs, which apply to
            // form controls. The property panel is not refreshed here.
            string relust = "控件名 [ ";
            ControlName = (sender as IResize).getControlName();

            relust += (sender as IResize).getControlName() + " ]~X：Y：";
            relust += e.GetPosition(null).ToString() + "~";
            relust += "源控件: " + (e.OriginalSource as FrameworkElement).GetType().ToString();
            (FindName("traceMsg") as TextBlock).Text = relust;
            tabCala.Visibility = System.Windows.Visibility.Collapsed;
            tabVali.Visibility = System.Windows.Visibility.Collapsed;
            tabData.Visibility = System.Windows.Visibility.Collapsed;
        }
        /// <summary>
        /// Selection handler for form controls. ControlName has to be set before ViewParams and
        /// SetColumnData because both look the element up by that name. The column panel is then
        /// filled from the stored record in ControlsSL, not from the live control.
        /// </summary>
        private void ControlKeyDown(object sender, MouseButtonEventArgs e)
        {
            tabCala.Visibility = System.Windows.Visibility.Visible;
            tabVali.Visibility = System.Windows.Visibility.Visible;
            tabData.Visibility = System.Windows.Visibility.Visible;

            ControlName = (sender as IResize).getControlName();
            string type = (sender as IControl).getControlType();
            ViewParams();
            ControlTitle.Text = (FindName(ControlName) as IControl).getMessage();
            SetColumnData(ControlName);
        }

        /// <summary>
        /// 显示属性面板里的值
        /// </summary>
        /// <param name="name"></param>
        private void SetColumnData(string name)
        {
            // Linear search of ControlsSL by control name. The matching record's column type
            // checks the radio button of that type, its size goes to tbColumnSize and its IsNull
            // flag sets cbIsNull. Records hold their values from load, creation or the last save,
            // so changes made through SetDataColumn since then are not shown. A type outside the
            // four listed leaves the radio buttons as they were.
            for (int i = 0; i < ControlsSL.Count; i++)
            {
                if (ControlsSL[i].ControlName == name)
                {
                    if (ControlsSL[i].ColumnType == "int")
                    {
                        intButton.IsChecked = true;
                    }
                    if (ControlsSL[i].ColumnType == "ntext")
                    {
                        ntextButton.IsChecked = true;
                    }
                    if (ControlsSL[i].ColumnType == "decimal")
                    {
                        decimalButton.IsChecked = true;
                    }
                    if (ControlsSL[i].ColumnType == "nvarchar")
                    {
                        nvarcharButton.IsChecked = true;
                    }
                    if (ControlsSL[i].ColumnSize != null || ControlsSL[i].ColumnSize != "")                    
                    {
                        tbColumnSize.Text = ControlsSL[i].ColumnSize;
                    }
                    if (ControlsSL[i].IsNull == true)
                    {
                        cbIsNull.IsChecked = true;
                    }
                else
                    {
                        cbIsNull.IsChecked = false;
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes formTemplete's line and field lists from the live lists, then shows the field
        /// count and the service record's image count in two message boxes.
        /// </summary>
        private void Button_Click_FormTemplete(object sender, RoutedEventArgs e)
        {
            formTemplete.Lines = Lines;
            formTemplete.FormFields = Ctrls;
            
            MessageBox.Show(formTemplete.FormFields.Count.ToString());
            MessageBox.Show(formTempleteSL.Images.Count.ToString());
        }
        /// <summary>
        /// 删除该控件
        /// </summary>
        private void Del_Control(object sender, RoutedEventArgs e)
        {
            // After confirmation, removes the selected element from the pair of lists matching its
            // runtime type, then hides it through IResize.setVisiable(false); the element itself
            // stays among ContainerCanvas's children.
            if (ControlName != string.Empty || ControlName != "")
            {
                if (MessageBox.Show("您确认要删除元素吗?", "元素删除", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    if ((FindName(ControlName)).GetType() == typeof(Line))
                    {
                        Lines.Remove(FindName(ControlName) as Line);//line

                        // RemoveLineSL returns the collection that LinesSL holds from here on.
                        LinesSL = ControlUtils.RemoveLineSL(LinesSL, ControlName);
                    }
                    if ((FindName(ControlName)).GetType() == typeof(LabelIMG))
                    {
                        Images.Remove(FindName(ControlName) as LabelIMG);//img
                        ImagesSL = ControlUtils.RemoveImageSL(ImagesSL, ControlName);
                    }
                    if ((FindName(ControlName)).GetType().GetInterface("IControl", true) == typeof(IControl))
                    {
                        Ctrls.Remove(FindName(ControlName) as IControl);
                        formTemplete.FormFields = Ctrls;
                        formTempleteSL.Controls = ControlUtils.RemoveControlsSL(ControlsSL, ControlName);
                    }
                    (FindName(ControlName) as IResize).setVisiable(false);
                }
            }
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        private void Add_Img(object sender, RoutedEventArgs e)
        {
            AddIMG();
        }
        /// <summary>
        /// Places the picked image at LabelIMG's default position and registers it in Images,
        /// formTemplete and, through AddImgSL, in ImagesSL.
        /// </summary>
        private void AddIMG()
        {
            // Nothing is added until SelectIMG has stored a source.
            if (imgSource != "")
            {
                LabelIMG im = new LabelIMG();
                im.ImgSource = imgSource;
                im.MouseLeftButtonDown += new MouseButtonEventHandler(IResizeKeyDown);
                Images.Add(im);
                ContainerCanvas.Children.Add(im);
                formTemplete.Images = Images;

                AddImgSL(im);
            }
        }

        /// <summary>
        /// Copies the image's position, name, opacity and source into a new record;
        /// Save_FormTemplete refreshes position and opacity before sending.
        /// </summary>
        private void AddImgSL(LabelIMG img1)
        {
            ImageSL img = new ImageSL();
            img.CanvasLeft = img1.CanvasLeft;
            img.CanvasTop = img1.CanvasTop;
            img.ControlName = img1.ControlName;
            img.ControlOpacity = img1.ControlOpacity;
            img.ImgSource = img1.ImgSource;
            ImagesSL.Add(img);
            formTempleteSL.Images = ImagesSL;
        }

        /// <summary>
        /// A thumbnail click both remembers its Tag as the source and adds the image at once;
        /// Add_Img then adds further copies of the same picture.
        /// </summary>
        private void SelectIMG(object sender, MouseButtonEventArgs e)
        {
            imgSource = (sender as Image).Tag.ToString();
            AddIMG();
        }
        /// <summary>
        /// 设置透明度
        /// </summary>
        private void Set_Visiable(object sender, RoutedEventArgs e)
        {
            // Calls setOpacity(false) here and setOpacity(true) in Cancel_Visiable; both act only
            // on elements implementing IResize.
            if (ControlName != "" && (FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                (FindName(ControlName) as IResize).setOpacity(false);
        }
        /// <summary>
        /// 取消透明
        /// </summary>
        private void Cancel_Visiable(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" && (FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                (FindName(ControlName) as IResize).setOpacity(true);
        }

        /// <summary>
        /// Lowers the selected element's opacity by 0.1 per click; Button_Click_TM1 raises it by
        /// 0.1.
        /// </summary>
        private void Button_Click_TM(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" && (FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                (FindName(ControlName) as IResize).addOpacity(-0.1);
        }

        private void Button_Click_TM1(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" && (FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                (FindName(ControlName) as IResize).addOpacity(0.1);
        }

        /// <summary>
        /// Toggles full screen; Silverlight accepts the change only from a user-initiated event
        /// such as this click.
        /// </summary>
        private void Full_Screen(object sender, RoutedEventArgs e)
        {
            Application.Current.Host.Content.IsFullScreen = !Application.Current.Host.Content.IsFullScreen;
        }
        /// <summary>
        /// 添加一个单行文本框
        /// </summary>
        private void Add_TextBox(object sender, RoutedEventArgs e)
        {
            // Adds a single-line text box: message height 15, height 38, starting column nvarchar
            // of size 50 allowing nulls, the same defaults NewNvcharSL writes into the record.
            tempPosition += 5;
            LabelText t = new LabelText(Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), "LabelText", "文本框", 100 + tempPosition, 145 + tempPosition, 200, 38, 15, "文本", fontColor, 1, 11, "nvarchar", "50", true, "", "", "", "", "");
            //控件名，标题，类型，y，x，宽，高，输入框宽，初始值，颜色，透明度，字体，列的类型，列的长度，是否可空
            ControlUtils.GenControl(t, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
            Ctrls.Add(t);
            Add_ControlSL_LabelText(t);
        }
        /// <summary>
        /// 添0行文本框
        /// </summary>
        private void Add_BlankTextBox(object sender, RoutedEventArgs e)
        {
            // Differs from Add_TextBox only in height 26 and message height 1.
            tempPosition += 5;
            LabelText t = new LabelText(Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), "LabelText", "文本框", 100 + tempPosition, 145 + tempPosition, 200, 26, 1, "文本", fontColor, 1, 11,"nvarchar","50",true,"","","","","");
            //控件名，标题，类型，y，x，宽，高，输入框宽，初始值，颜色，透明度，字体,列的类型，列的长度，是否可空
            ControlUtils.GenControl(t, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
            Ctrls.Add(t);
            Add_ControlSL_LabelText(t);
        }

        /// <summary>
        /// Copies layout fields of a new text box into a record with default column settings.
        /// Default value, message height, formula and validation strings are not set here;
        /// Save_FormTemplete fills them from the control before sending.
        /// </summary>
        private void Add_ControlSL_LabelText(LabelText lt)
        {
            SLService.Controls control = new SLService.Controls();
            control.ControlName = lt.Name;
            control.ControlOpacity = lt.ControlOpacity;
            control.ControlType = lt.ControlType;
            control.Color = lt.color;
            control.LableMessage = lt.Message;
            control.CanvasTop = lt.CanvasTop;
            control.CanvasLeft = lt.CanvasLeft;
            control.Width = lt.MyWidth;
            control.Height = lt.MyHeight;
            control.FontSize = lt.MyFontSize;
            NewNvcharSL(control);
            ControlsSL.Add(control);
            formTempleteSL.Controls = ControlsSL;
        }

        /// <summary>
        /// Default database column settings for a new record: nvarchar, size "50", nulls allowed.
        /// </summary>
        private static void NewNvcharSL(SLService.Controls Controlssl)
        {
            Controlssl.ColumnSize = "50";
            Controlssl.ColumnType = "nvarchar";
            Controlssl.IsNull = true;
        }
        /// <summary>
        /// 添加label
        /// 分别+5
        /// </summary>
        private void Add_Label(object sender, RoutedEventArgs e)
        {
            // Places a label at top 50 and left 100 plus the cascade offset, size 200 by 40.
            tempPosition += 5;
            Label t = new Label(Guid.NewGuid().ToString(), "Label", "这里是标题", 50 + tempPosition, 100 + tempPosition, 200, 40, fontColor, 1, 11);
            //控件名，标题，y，x，宽，高，字体颜色，透明度，字体大小
            ControlUtils.GenControl(t, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
            Ctrls.Add(t);
            Add_ControlSL_Label(t);
        }

        /// <summary>
        /// Same mapping as Add_ControlSL_LabelText, for labels.
        /// </summary>
        private void Add_ControlSL_Label(Label lt)
        {
            SLService.Controls control = new SLService.Controls();
            control.ControlName = lt.Name;
            control.ControlOpacity = lt.ControlOpacity;
            control.ControlType = lt.ControlType;
            control.Color = lt.color;
            control.LableMessage = lt.Message;
            control.CanvasTop = lt.CanvasTop;
            control.CanvasLeft = lt.CanvasLeft;
            control.Width = lt.MyWidth;
            control.Height = lt.MyHeight;
            control.FontSize = lt.MyFontSize;
            NewNvcharSL(control);
            ControlsSL.Add(control);
            formTempleteSL.Controls = ControlsSL;
        }
        /// <summary>
        /// 添加一个多行文本框
        /// 分别+5
        /// </summary>
        private void Add_RowsTextBox(object sender, RoutedEventArgs e)
        {
            // Multi-line box of 300 by 150 whose default value is seven newline characters.
            tempPosition += 5;
            LabelText t = new LabelText(Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), "LabelText", "多行文本框", 150 + tempPosition, 185 + tempPosition, 300, 150, 15, "\n\n\n\n\n\n\n", fontColor, 1, 11, "nvarchar", "50", true, "", "", "", "", "");
            //控件名，标题，类型，y，x，宽，高，输入框宽，初始值，颜色，透明度，字体，列的类型，列的长度，是否可空
            ControlUtils.GenControl(t, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
            Ctrls.Add(t);
            Add_ControlSL_LabelText(t);
        }
        /// <summary>
        /// 添加一个选择框
        /// </summary>
        private void Add_CheckBox(object sender, RoutedEventArgs e)
        {
            // Places a check box at top 200 and left 50 plus the cascade offset; its last argument
            // "N" is the same value used when a stored check box is rebuilt.
            tempPosition += 5;
            LabelCheckBox t = new LabelCheckBox(Guid.NewGuid().ToString(), "LabelCheckBox", "是否审核？", 200 + tempPosition, 50 + tempPosition, 200, 40, fontColor, 1, 11, "N");
            //控件名，标题，y，x，宽，高，字体颜色，透明度，字体大小
            ControlUtils.GenControl(t, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
            Ctrls.Add(t);
            Add_ControlSL_CheckBox(t);
        }

        /// <summary>
        /// Same mapping as Add_ControlSL_LabelText, for check boxes.
        /// </summary>
        private void Add_ControlSL_CheckBox(LabelCheckBox lt)
        {
            SLService.Controls control = new SLService.Controls();
            control.ControlName = lt.Name;
            control.ControlOpacity = lt.ControlOpacity;
            control.ControlType = lt.ControlType;
            control.Color = lt.color;
            control.LableMessage = lt.Message;
            control.CanvasTop = lt.CanvasTop;
            control.CanvasLeft = lt.CanvasLeft;
            control.Width = lt.MyWidth;
            control.Height = lt.MyHeight;
            control.FontSize = lt.MyFontSize;
            NewNvcharSL(control);
            ControlsSL.Add(control);
            formTempleteSL.Controls = ControlsSL;
        }
        /// <summary>
        /// 设置字体颜色
        /// </summary>
        private void Set_FontColor(object sender, RoutedEventArgs e)
        {
            // The clicked button's Tag colour becomes both the selected control's colour and
            // fontColor, so controls added later start with it.
            if (ControlName != "" || ControlName != string.Empty)
            {
                if ((FindName(ControlName)).GetType().GetInterface("IControl", true) == typeof(IControl))
                {
                    fontColor = RGButils.FormString((sender as Button).Tag.ToString());
                    (FindName(ControlName) as IControl).setColor(fontColor);
                }
            }
        }
        /// <summary>
        /// 设置字体颜色RGB值变化
        /// </summary>
        private void FontRGBchange(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Changes fontColor in place from three sliders, fully opaque; the field is updated
            // even when the selected element is not an IControl, while only IControl elements are
            // recoloured.
            if (ControlName != "" || ControlName != string.Empty)
            {
                fontColor.A = Convert.ToByte(255);
                fontColor.R = (byte)FontRcolor.Value;
                fontColor.G = (byte)FontGcolor.Value;
                fontColor.B = (byte)FontBcolor.Value;

                if ((FindName(ControlName)).GetType().GetInterface("IControl", true) == typeof(IControl))
                    (FindName(ControlName) as IControl).setColor(fontColor);
            }
        }
        /// <summary>
        /// 字体变大
        /// </summary>
        private void Font_Add(object sender, RoutedEventArgs e)
        {
            // Passes 1 to setFontSize; Font_Decrease passes -1.
            if (ControlName != "" || ControlName != string.Empty)
            {
                if ((FindName(ControlName)).GetType().GetInterface("IControl", true) == typeof(IControl))
                    (FindName(ControlName) as IControl).setFontSize(1);
            }
        }
        /// <summary>
        /// 字体变小
        /// </summary>
        private void Font_Decrease(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IControl", true) == typeof(IControl))
                    (FindName(ControlName) as IControl).setFontSize(-1);
        }

        private void Title_change(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 缩放标签
        /// </summary>
        private void Zoom(object sender, RoutedEventArgs e)
        {
            // Collapses the Tabc side panel to 0 by 0 or restores it to 200 by 700; the height
            // alone decides which.
            if (Tabc.Height != 0)
            {
                Tabc.Width = 0;
                Tabc.Height = 0;
            }
            else
            {
                Tabc.Width = 200;
                Tabc.Height = 700;
            }
        }
        /// <summary>
        /// Adds a date box at top 100 and left 145 plus the cascade offset, whose default value is
        /// today's date at midnight as DateTime.ToString formats it in the current culture, with no
        /// formula or validation strings.
        /// </summary>
        private void Add_DateText(object sender, RoutedEventArgs e)
        {
            tempPosition += 5;
            CrmWinSLLib.Controls.DateText t = new CrmWinSLLib.Controls.DateText(Guid.NewGuid().ToString(), "DateText", "日期框", 100 + tempPosition, 145 + tempPosition, 200, 40, DateTime.Now.Date.ToString(), fontColor, 1, 11
                    ,"","","","","");
            ControlUtils.GenControl(t, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
            Ctrls.Add(t);
            Add_ControlSL_DateText(t);
        }

        /// <summary>
        /// Same mapping as Add_ControlSL_LabelText, for date boxes.
        /// </summary>
        private void Add_ControlSL_DateText(CrmWinSLLib.Controls.DateText lt)
        {
            SLService.Controls control = new SLService.Controls();
            control.ControlName = lt.Name;
            control.ControlOpacity = lt.ControlOpacity;
            control.ControlType = lt.ControlType;
            control.Color = lt.color;
            control.LableMessage = lt.Message;
            control.CanvasTop = lt.CanvasTop;
            control.CanvasLeft = lt.CanvasLeft;
            control.Width = lt.MyWidth;
            control.Height = lt.MyHeight;
            control.FontSize = lt.MyFontSize;
            NewNvcharSL(control);
            ControlsSL.Add(control);
            formTempleteSL.Controls = ControlsSL;
        }
        /// <summary>
        /// Replaces everything on ContainerCanvas with a FormEdit; Lines, Images and Ctrls keep
        /// their entries.
        /// </summary>
        private void Go_edit(object sender, MouseButtonEventArgs e)
        {
            FormEdit fe = new FormEdit();
            ContainerCanvas.Children.Clear();
            ContainerCanvas.Children.Add(fe);
        }
        /// <summary>
        /// 上移控件
        /// </summary>
        private void GetUP(object sender, RoutedEventArgs e)
        {
            // Moves the selected element up by 1 through IResize.addTop; GetDown, TrunLeft and
            // TrunRight move it down, left and right the same way.
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                    (FindName(ControlName) as IResize).addTop(-1);
        }
        /// <summary>
        /// 下移控件
        /// </summary>
        private void GetDown(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                    (FindName(ControlName) as IResize).addTop(1);
        }
        /// <summary>
        /// 向左移动控件
        /// </summary>
        private void TrunLeft(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                    (FindName(ControlName) as IResize).addLeft(-1);
        }
        /// <summary>
        /// 向右移动控件
        /// </summary>
        private void TrunRight(object sender, RoutedEventArgs e)
        {
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IResize", true) == typeof(IResize))
                    (FindName(ControlName) as IResize).addLeft(1);
        }
        /// <summary>
        /// 控件标题文本框修改实时预览
        /// </summary>
        private void ControlTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Live preview: each edit of the title box is written to the selected control's
            // message.
            if (ControlName != "" || ControlName != string.Empty)
                if ((FindName(ControlName)).GetType().GetInterface("IControl", true) == typeof(IControl))
                    (FindName(ControlName) as IControl).setMessage(ControlTitle.Text);
        }
        /// <summary>
        /// 提交信息到 调用描画中的属性
        /// </summary>
        private void Save_FormTemplete(object sender, RoutedEventArgs e)
        {
            // Copies live state into the service records and sends them. Each loop pairs entry i
            // of a live list with entry i of its record list, so an entry added, removed or
            // reordered on only one side moves every later record onto the wrong element. The copy
            // runs before the confirmation below, so it takes effect even when the user cancels.
            formTempleteSL.FormName = FormName.Text;

            // Images send only position and opacity; the source stays as recorded.
            for (int i = 0; i < Images.Count; i++)
            {
                ImagesSL[i].CanvasLeft = Images[i].CanvasLeft;
                ImagesSL[i].CanvasTop = Images[i].CanvasTop;
                ImagesSL[i].ControlOpacity = Images[i].ControlOpacity;
            }
            formTempleteSL.Images = ImagesSL;
            // Lines send position, opacity and both end points.
            for (int i = 0; i < Lines.Count; i++)
            {
                LinesSL[i].CanvasLeft = Lines[i].CanvasLeft;
                LinesSL[i].CanvasTop = Lines[i].CanvasTop;
                LinesSL[i].ControlOpacity = Lines[i].ControlOpacity;
                LinesSL[i].X1 = Lines[i].MyX1;
                LinesSL[i].X2 = Lines[i].MyX2;
                LinesSL[i].Y1 = Lines[i].MyY1;
                LinesSL[i].Y2 = Lines[i].MyY2;
            }
            // Controls send their full state through IControl, plus formula and validation strings
            // when the control also implements IExpression or IValidate.
            for (int i = 0; i < Ctrls.Count; i++)
            {
                if (Ctrls[i] == null)
                    continue;
                ControlsSL[i].CanvasLeft = Ctrls[i].getLeft();
                ControlsSL[i].CanvasTop = Ctrls[i].getTop();
                ControlsSL[i].Width = Ctrls[i].getWidth();
                ControlsSL[i].Height = Ctrls[i].getHeight();
                ControlsSL[i].MsgHeight = Ctrls[i].getMsgHeight();
                ControlsSL[i].FontSize = Ctrls[i].getFontSize();
                ControlsSL[i].Color = Ctrls[i].getColor();
                ControlsSL[i].LableMessage = Ctrls[i].getMessage();
                ControlsSL[i].DefaultValue = Ctrls[i].getDefaultValue();
                ControlsSL[i].ControlOpacity = Ctrls[i].getOpacity();
                ControlsSL[i].ColumnType = Ctrls[i].getColumnType();
                ControlsSL[i].ColumnSize = Ctrls[i].getColumnSize();
                ControlsSL[i].IsNull = Ctrls[i].getIsNull();
                if (Ctrls[i].GetType().GetInterface("IExpression", true) == typeof(IExpression))
                {

                    ControlsSL[i].Expression = (Ctrls[i] as IExpression).getExpression();
                }
                if (Ctrls[i].GetType().GetInterface("IValidate", true) == typeof(IValidate))
                {
                    ControlsSL[i].Validate1 = (Ctrls[i] as IValidate).getValidate1();
                    ControlsSL[i].Validate2 = (Ctrls[i] as IValidate).getValidate2();
                    ControlsSL[i].Validate3 = (Ctrls[i] as IValidate).getValidate3();
                    ControlsSL[i].Validate4 = (Ctrls[i] as IValidate).getValidate4();
                }
            }
            formTempleteSL.Lines = LinesSL;
            // A stored form raises a warning that its data table will be rebuilt and existing data
            // may be lost, and saving goes ahead only on OK; a new form is saved directly.
            if (!firstCreate)
            {
                if (MessageBox.Show("特别注意！您准备重构数据表 [" + formTempleteSL.FormName + "] 的结构，如果该表中有数据，请务必将该表的全部数据导出或备份，修改表后再将数据导入，否则将造成该表数据的丢失！", "修改表单数据表", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    SaveFormTemplete();
                }
            }
            else
            {
                SaveFormTemplete();
            }
        }

        /// <summary>
        /// Fires the save request with a new client; sls_SaveFormTempleteCompleted shows the
        /// service's reply text.
        /// </summary>
        private void SaveFormTemplete()
        {
            //save data
            Service1SoapClient sls = new Service1SoapClient();
            sls.SaveFormTempleteAsync(formTempleteSL);
            sls.SaveFormTempleteCompleted += new EventHandler<SaveFormTempleteCompletedEventArgs>(sls_SaveFormTempleteCompleted);
        }

        void sls_SaveFormTempleteCompleted(object sender, SaveFormTempleteCompletedEventArgs e)
        {
            MessageBox.Show(e.Result);
        }
        /// <summary>
        /// 开始媒体视频插入
        /// </summary>
        private void Add_Media(object sender, RoutedEventArgs e)
        {
            // Shows the media panel and starts playback of MControl.
            MPanel.Visibility = System.Windows.Visibility.Visible;
            MControl.Play();
        }
        /// <summary>
        /// 添加媒体插件
        /// </summary>
        private void AddMedia()
        {
            // Adds a MediaControl to the canvas when MediaUrl holds text; the element is not
            // recorded in any list, so it is not part of the saved template.
            if (MediaUrl.Text != "")
            {
                MediaControl media = new MediaControl();
                ContainerCanvas.Children.Add(media);
            }
        }
        /// <summary>
        /// 调节声音大小
        /// </summary>
        private void ChangeMediaVolume(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            // Volume follows the slider value directly.
            MControl.Volume = (double)volumeSlider.Value;
        }
        private void ChangeMediaSpeedRatio(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
        }
        /// <summary>
        /// 设置滚动条最大值
        /// </summary>
        private void Element_MediaOpened(object sender, EventArgs e)
        {
            // The timeline slider runs in milliseconds, up to the clip's full length once it has
            // opened.
            timelineSlider.Maximum = MControl.NaturalDuration.TimeSpan.TotalMilliseconds;
        }
        /// <summary>
        /// 停止观看影片
        /// </summary>
        private void Element_MediaEnded(object sender, EventArgs e)
        {
            // Stops playback when the clip ends, which returns the position to the start.
            MControl.Stop();
        }
        /// <summary>
        /// 播放到哪儿
        /// </summary>
        private void SeekToMediaPosition(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            // The slider value is read as milliseconds with the fraction dropped: 90500.7 seeks to
            // 1 min 30.5 s.
            int i = (int)((Slider)timelineSlider).Value;
            TimeSpan p = new TimeSpan(0, 0, 0, 0, i);
            MControl.Position = p;
        }
        /// <summary>
        /// 初始几个参数
        /// </summary>
        private void InitializePropertyValues()
        {
            MControl.Volume = (double)volumeSlider.Value;//设置palyer控件的初始音量
        }
        /// <summary>
        /// 开始播放影片
        /// </summary>
        private void play(object sender, RoutedEventArgs e)
        {
            // Starts playback, then applies the current slider volume through
            // InitializePropertyValues.
            MControl.Play();
            InitializePropertyValues();
        }
        /// <summary>
        /// 暂停播放影片
        /// </summary>
        private void pause(object sender, RoutedEventArgs e)
        {
            MControl.Pause();
        }
        /// <summary>
        /// 停止播放影片
        /// </summary>
        private void stop(object sender, RoutedEventArgs e)
        {
            MControl.Stop();
        }
        /// <summary>
        /// Pointer position from the previous mouse event of a drag, in plug-in root coordinates;
        /// set to -1 when the drag ends.
        /// </summary>
        double mouseVerticalPosition;
        double mouseHorizontalPosition;
        /// <summary>
        /// True between button down and button up on the media panel; mpanel_MouseMove moves the
        /// panel only while it is set.
        /// </summary>
        bool isMouseCaptured = false;
        /// <summary>
        /// 捕获鼠标
        /// </summary>
        private void mpanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Starts dragging the panel: records where the press happened and captures the mouse
            // so moves keep arriving while the pointer is outside the panel.
            Panel r = sender as Panel;

            mouseVerticalPosition = e.GetPosition(null).Y;
            mouseHorizontalPosition = e.GetPosition(null).X;
            isMouseCaptured = true;
            r.CaptureMouse();
        }
        /// <summary>
        /// 释放鼠标
        /// </summary>
        private void mpanel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Ends the drag and releases the capture.
            Panel r = sender as Panel;

            isMouseCaptured = false;
            r.ReleaseMouseCapture();
            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }
        /// <summary>
        /// 鼠标移动后
        /// </summary>
        private void mpanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the panel by the distance since the last event, then stores the new pointer
            // position so each step adds only its own delta: a move from (100, 200) to (104, 195)
            // shifts the panel 4 right and 5 up.
            Panel r = sender as Panel;

            if (isMouseCaptured)
            {
                double deltaV = e.GetPosition(null).Y - mouseVerticalPosition;
                double deltaH = e.GetPosition(null).X - mouseHorizontalPosition;
                double newTop = deltaV + (double)r.GetValue(Canvas.TopProperty);
                double newLeft = deltaH + (double)r.GetValue(Canvas.LeftProperty);
                r.SetValue(Canvas.TopProperty, newTop);
                r.SetValue(Canvas.LeftProperty, newLeft);

                mouseVerticalPosition = e.GetPosition(null).Y;
                mouseHorizontalPosition = e.GetPosition(null).X;
            }
        }
        /// <summary>
        /// Handles the column type radio buttons by their Tag. nvarchar and decimal leave the size
        /// editable, starting at "50" and "18,2"; int and ntext clear and lock it. Any other Tag
        /// falls back to nvarchar. Each branch ends in SetDataColumn, which writes type,
        /// nullability and the size text to the selected control.
        /// </summary>
        private void HandleColumnType(object sender, RoutedEventArgs e)
        {
            RadioButton r = sender as RadioButton;
            if (r.Tag.ToString() == "nvarchar")
            {
                DateColumnType = "nvarchar";
                tbColumnSize.Text = "50";
                tbColumnSize.IsReadOnly = false;

                this.SetDataColumn();
            }
            else if (r.Tag.ToString() == "int")
            {
                tbColumnSize.Text = "";
                tbColumnSize.IsReadOnly = true;
                DateColumnType = "int";
                this.SetDataColumn();
                // An int column needs a numeric default, so a selected control's value that is not
                // a whole number is reset to "0"; selecting an int control keeps its stored default.
                int number;
                if (ControlName != "" && (FindName(ControlName)).GetType().GetInterface("IControl", true) == typeof(IControl) && !int.TryParse((FindName(ControlName) as IControl).getDefaultValue(), out number))
                    (FindName(ControlName) as IControl).setDefaultValue("0");
            }
            else if (r.Tag.ToString() == "ntext")
            {
                tbColumnSize.Text = "";
                tbColumnSize.IsReadOnly = true;
                DateColumnType = "ntext";
                this.SetDataColumn();
            }
            else if (r.Tag.ToString() == "decimal")
            {
                tbColumnSize.Text = "18,2";
                tbColumnSize.IsReadOnly = false;
                DateColumnType = "decimal";
                this.SetDataColumn();
            }

            else
            {
                DateColumnType = "nvarchar";
                tbColumnSize.Text = "50";
                tbColumnSize.IsReadOnly = false;
                this.SetDataColumn();
            }

        }
        /// <summary>
        /// Reacts only when the sender is cbIsNull; records that nulls are allowed and writes it to
        /// the selected control.
        /// </summary>
        private void HandleIsNullTrue(object sender, RoutedEventArgs e)
        {
            CheckBox s = sender as CheckBox;
            if (s.Name == "cbIsNull")
            {
                DataIsNull = true;
                SetDataColumn();
            }
        }
        /// <summary>
        /// 经ColumType，ColumSisze，IsNull的数据设置到控件的属性中
        /// </summary>
        private void SetDataColumn()
        {
            // Writes the pending type, nullability and the current size text to the selected
            // control when it implements IControl; the records in ControlsSL take these values at
            // the next save.
            if (ControlName != string.Empty || ControlName != "")
            {
                if ((FindName(ControlName)).GetType().GetInterface("IControl", true) == typeof(IControl))
                {
                    (FindName(ControlName) as IControl).setColumnType(DateColumnType);
                    (FindName(ControlName) as IControl).setIsNull(DataIsNull);
                    (FindName(ControlName) as IControl).setColumnSize(tbColumnSize.Text);
                }
            }
        }
        /// <summary>
        /// Counterpart of HandleIsNullTrue for unchecking.
        /// </summary>
        private void HandleIsNullFasle(object sender, RoutedEventArgs e)
        {
            CheckBox s = sender as CheckBox;
            if (s.Name == "cbIsNull")
            {
                DataIsNull = false;
                SetDataColumn();
            }
        }
        /// <summary>
        /// Each size edit is written to the selected control immediately.
        /// </summary>
        private void tbColumnSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetDataColumn();
        }

        /// <summary>
        /// Fills the formula element drop-down with one item per stored control: CBID holds the
        /// control's message and CBName its name, which elements_DropDownClosed puts into formulas.
        /// Controls added after load are not listed until this runs again.
        /// </summary>
        private void elementsOpened()
        {
            CBCollection cbc = new CBCollection();
            for (int i = 0; i < ControlsSL.Count; i++)
            {
                CBItem item = new CBItem(ControlsSL[i].LableMessage, ControlsSL[i].ControlName);
                cbc.AllCBList.Add(item);
            }
            elements.DataContext = cbc.AllCBList;
            elements.SelectedIndex = 0;
        }
        private void elements_DropDownOpened(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 下拉菜单关闭后显示下拉菜单的值到公式里
        /// </summary>
        private void elements_DropDownClosed(object sender, EventArgs e)
        {
            // Appends the selected control's name in brackets, such as "[name]", to the formula,
            // where ExeCalc resolves it with FindName; it appends on every close of the list, even
            // without a new choice.
            if (elements.Items.Count > 0)
                expressions.Text += "[" + (elements.SelectedItem as CBItem).CBName + "]";
        }
        /// <summary>
        /// 测试计算控件公式并将计算结果显示的控件内
        /// </summary>
        private void expTestMe(object sender, RoutedEventArgs e)
        {
            // Evaluates the formula with CalcUtils.ExeCalc against ContainerCanvas and stores the
            // result as the selected control's default value; the element must implement
            // IExpression.
            if (ControlName != "" && (FindName(ControlName)).GetType().GetInterface("IExpression", true) == typeof(IExpression))
            {
                (FindName(ControlName) as IControl).setDefaultValue(CalcUtils.ExeCalc(expressions.Text, ContainerCanvas));
            }
            else
            {
                MessageBox.Show("请选择要计算的元素。");
            }
        }

        /// <summary>
        /// Evaluates a formula against controls on the page. "$name(" starts a function and "[x]"
        /// is replaced by x's default value found through FindName. When a function wrote text into
        /// sb, that text is returned; otherwise the substituted formula goes to CalcUtils.Neu and
        /// its number is returned as text, or the empty string if Neu reports failure. For
        /// "[a]+[b]" with values 2 and 3, Neu receives "2+3".
        /// </summary>
        public string ExeCalc(string exp)
        {
            string result = "";
            double MY;
            string elementName = "";
            string ControlValue = "";
            string e = exp;
            string Method = "";
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < exp.Length; i++)
            {
                int j = 0;

                if (exp[i] == '$')
                {
                    // i jumps past the name and its '(' to the first character inside: in
                    // "$string([a])" the '$' is at 0, the name spans 1 to 6, '(' is at 7, so i
                    // becomes 8, the '['.
                    j = exp.Substring(i + 1).IndexOf('(');//存储'('位置
                    Method = exp.Substring(i + 1, j);
                    i = i + j + 2;//标记位置加括号长度和公式标识'$'跳过
                }
                // now and today take no bracketed argument and append the current date and time,
                // or the short date.
                if (Method == "now")
                {
                    sb.Append(DateTime.Now.ToString());
                }
                if (Method == "today")
                {
                    sb.Append(DateTime.Now.ToShortDateString().ToString());
                }
                if (exp[i] == '[')
                {

                    // j counts from the character after '[', so for "[a]" it is 1 and the name is
                    // "a". An unknown name makes FindName return null, and getDefaultValue then
                    // throws.
                    j = exp.Substring(i + 1).IndexOf(']');//存储']'位置
                    elementName = exp.Substring(i + 1, j);
                    ControlValue = (FindName(elementName) as IControl).getDefaultValue();
                    if (Method == "string")
                    {
                        sb.Append(ControlValue);
                        Method = "";
                    }
                    else if (Method == "SubString")
                    {
                        // Appends the first character of the value; an empty value throws
                        // ArgumentOutOfRangeException.
                        sb.Append(ControlValue.Substring(0, 1));
                        Method = "";
                    }
                    else if (Method == "StringLength")
                    {
                        sb.Append(ControlValue.Length.ToString());
                        Method = "";
                    }
                    else if (Method == "DateDiff")
                    {
                        DateTime d1 = Convert.ToDateTime(ControlValue);
                        
                        // Expects exactly "[first],[second]" with no spaces: for
                        // "$DateDiff([a],[b])" the first '[' is at 10, j is 1, and i + j + 4 = 15
                        // lands on 'b', the first character of the second name. After the second
                        // name, i is moved onto its ']'.
                        i = i + j+4;//(跳过',)'
                        j = exp.Substring(i ).IndexOf(']');//存储']'位置
                        elementName = exp.Substring(i,j);
                        ControlValue = (FindName(elementName) as IControl).getDefaultValue();

                        DateTime d2 = Convert.ToDateTime(ControlValue);
                        long days = CalcUtils.DateDiff("D", d1, d2);
                        sb.Append(days.ToString());
                        i += j;
                        Method = "";
                    }

                    // Substitutes the value of the bracketed name just read, so a plain arithmetic
                    // formula reaches CalcUtils.Neu with numbers in place of names.
                    e = e.Replace("[" + elementName + "]", ControlValue);
                }
            }
            // A function result takes priority: once sb holds text, the arithmetic path is not
            // tried.
            if (sb.Length > 0)
            {
                return sb.ToString();
            }
            else if (CalcUtils.Neu(e, out MY))
            {
                return MY.ToString();
            }
            return result;
        }
        /// <summary>
        /// 公式改变的时候判断一下如 果是公式就计算并将信息保存到IExpression接口
        /// </summary>
        private void expressions_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Stores each edit of the formula box in the selected element when it implements
            // IExpression; with no selection a message box appears on each change.
            if (ControlName == string.Empty || ControlName == "" || ControlName == null)
            {
                MessageBox.Show("请选择一个元素。");
            }
            else if ((FindName(ControlName)).GetType().GetInterface("IExpression", true) == typeof(IExpression))
                (FindName(ControlName) as IExpression).setExpression(expressions.Text);
        }
        /// <summary>
        /// 鼠标碰触后输入框变长
        /// </summary>
        private void expressions_MouseEnter(object sender, MouseEventArgs e)
        {
            // Widens the formula box to 300 while the pointer is over it; expressions_MouseLeave
            // restores 150.
            expressions.Width = 300;
        }
        /// <summary>
        /// 鼠标碰触后输入框变短
        /// </summary>
        private void expressions_MouseLeave(object sender, MouseEventArgs e)
        {
            expressions.Width = 150;
        }
        private void expPI(object sender, RoutedEventArgs e)
        {
            InsertMethod("PI");
        }
        /// <summary>
        /// Inserts a token at the caret and selects it: with "1+" and the caret at 2, "sin()" gives
        /// "1+sin()" with characters 2 to 6 selected. Handlers that insert text directly, such as
        /// expC, leave focus and selection unchanged.
        /// </summary>
        private void InsertMethod(string method)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, method);
            this.expressions.Focus();
            this.expressions.SelectionStart = c;
            this.expressions.SelectionLength = method.Length;
        }
        /// <summary>
        /// Operator and function buttons from here on each insert one token at the caret of the
        /// formula box.
        /// </summary>
        private void expA(object sender, RoutedEventArgs e)
        {
            InsertMethod("+");
        }
        private void expR(object sender, RoutedEventArgs e)
        {
            InsertMethod("-");
        }
        private void expC(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "*");
        }
        private void expD(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "/");
        }
        private void expMo(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "%");
        }
        private void expSqr(object sender, RoutedEventArgs e)
        {
            InsertMethod("sqr()");
        }
        private void expsin(object sender, RoutedEventArgs e)
        {
            InsertMethod("sin()");

        }
        private void expcos(object sender, RoutedEventArgs e)
        {
            InsertMethod("cos()");
        }
        private void exptan(object sender, RoutedEventArgs e)
        {
            InsertMethod("tan()");
        }
        private void explog(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "log()");

        }
        private void expabs(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "abs()");

        }
        private void expfac(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "fac()");

        }
        private void Acos(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "aco()");
        }
        private void Asin(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "asi()");
        }
        private void Atan(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "ata()");
        }
        private void Cosh(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "coh()");
        }
        private void Round(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "rou()");
        }
        private void expC1(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "(");

        }
        private void expC2(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, ")");
        }
        /// <summary>
        /// Tokens starting with '$' are the functions ExeCalc in this class handles itself; the
        /// bracketed control name goes between the parentheses.
        /// </summary>
        private void expString(object sender, RoutedEventArgs e)
        {
            InsertMethod("$string()");
        }
        private void expConcat(object sender, RoutedEventArgs e)
        {
            int c = expressions.SelectionStart;
            this.expressions.Text = this.expressions.Text.Insert(c, "&");
        }
        private void expSubstring(object sender, RoutedEventArgs e)
        {
            InsertMethod("$SubString()");
        }
        private void expStrLength(object sender, RoutedEventArgs e)
        {
            InsertMethod("$StringLength()");
        }
        /// <summary>
        /// Inserts $DateDiff, which ExeCalc turns into a day difference between two bracketed date
        /// controls.
        /// </summary>
        private void expaddDays(object sender, RoutedEventArgs e)
        {
            InsertMethod("$DateDiff()");
        }
        private void exptoday(object sender, RoutedEventArgs e)
        {
            InsertMethod("$today()");
        }
        private void expnow(object sender, RoutedEventArgs e)
        {
            InsertMethod("$now()");
        }

        /// <summary>
        /// Fills validation row index (1 to 4) of the panel with rule code, comparison value and
        /// message, sets whether the value box is read-only, and stores the row in the selected
        /// IValidate element as "code;value;message", for example "&gt;;100;(必须)大于100". Other index
        /// values change nothing; with no selection only a message box appears.
        /// </summary>
        private void addValiDate(int index, string valitext, string valivalue, string msg, bool isReadOnly)
        {
            if (ControlName == string.Empty || ControlName == "" || ControlName == null)
            {
                MessageBox.Show("请选择一个元素。");
            }
            else
            {
                if (index == 1)
                {
                    vali1.Text = valitext;
                    validate1.IsReadOnly = isReadOnly;
                    validate1.Text = valivalue;
                    valiMsg1.Text = msg;

                    if ((FindName(ControlName)).GetType().GetInterface("IValidate", true) == typeof(IValidate))
                        (FindName(ControlName) as IValidate).setValidate1(valitext + ";" + valivalue + ";" + msg);
                }
                if (index == 2)
                {
                    vali2.Text = valitext;
                    validate2.IsReadOnly = isReadOnly;
                    validate2.Text = valivalue;
                    valiMsg2.Text = msg;

                    if ((FindName(ControlName)).GetType().GetInterface("IValidate", true) == typeof(IValidate))
                        (FindName(ControlName) as IValidate).setValidate2(valitext + ";" + valivalue + ";" + msg);
                }
                if (index == 3)
                {
                    vali3.Text = valitext;
                    validate3.IsReadOnly = isReadOnly;
                    validate3.Text = valivalue;
                    valiMsg3.Text = msg;

                    if ((FindName(ControlName)).GetType().GetInterface("IValidate", true) == typeof(IValidate))
                        (FindName(ControlName) as IValidate).setValidate3(valitext + ";" + valivalue + ";" + msg);
                }
                if (index == 4)
                {
                    vali4.Text = valitext;
                    validate4.IsReadOnly = isReadOnly;
                    validate4.Text = valivalue;
                    valiMsg4.Text = msg;

                    if ((FindName(ControlName)).GetType().GetInterface("IValidate", true) == typeof(IValidate))
                        (FindName(ControlName) as IValidate).setValidate4(valitext + ";" + valivalue + ";" + msg);
                }
            }
        }

        /// <summary>
        /// Turns each panel row that has a rule code into a rule on the selected control through
        /// StomValidate, rows 1 to 4 in order.
        /// </summary>
        private void BindValidate()
        {
            if (vali1.Text != "")
            {
                StomValidate(vali1.Text, valiMsg1.Text, validate1.Text);
            }
            if (vali2.Text != "")
            {
                StomValidate(vali2.Text, valiMsg2.Text, validate2.Text);
            }
            if (vali3.Text != "")
            {
                StomValidate(vali3.Text, valiMsg3.Text, validate3.Text);
            }
            if (vali4.Text != "")
            {
                StomValidate(vali4.Text, valiMsg4.Text, validate4.Text);
            }
        }
        /// <summary>
        /// Runs the registered validation delegates in the order they were added.
        /// </summary>
        private void Button_Click_Check_validate(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < vdList.Count; i++)
            {
                vdList[i]();
            }
        }

        /// <summary>
        /// Builds the rule list shared by all four rule drop-downs, which bind to the same
        /// collection. CBID is the rule code StomValidate matches and CBName the caption that
        /// becomes the starting message. The two heading entries carry an empty code, which
        /// StomValidate ignores.
        /// </summary>
        public void valiList()
        {
            CBCollection cbc = new CBCollection();
            cbc.AddList(new CBItem("", "----常用验证----"));
            cbc.AddList(new CBItem("NotEmpty", "不能为空"));
            cbc.AddList(new CBItem("IsNumeric", "必须是数字"));
            cbc.AddList(new CBItem("IsDateTime", "必须是日期"));
            cbc.AddList(new CBItem("IsEmail", "必须是Email"));
            cbc.AddList(new CBItem("IsURL", "必须是URl"));
            cbc.AddList(new CBItem("IsMobile", "必须是手机号"));
            cbc.AddList(new CBItem("IsPostNum", "必须是邮政编码"));
            cbc.AddList(new CBItem("CheckIDCard", "必须是身份证号"));
            cbc.AddList(new CBItem("", "----逻辑判断----"));
            cbc.AddList(new CBItem("=", "(必须)等于"));
            cbc.AddList(new CBItem("!=", "(必须)不等于"));
            cbc.AddList(new CBItem("<", "(必须)小于"));
            cbc.AddList(new CBItem("<=", "(必须)小于等于"));
            cbc.AddList(new CBItem(">", "(必须)大于"));
            cbc.AddList(new CBItem(">=", "(必须)大于等于"));
            cbc.AddList(new CBItem("Contain", "(必须)包含"));
            cbc.AddList(new CBItem("StartsWith", "(必须)始于"));
            cbc.AddList(new CBItem("EndsWith", "(必须)止于"));
            cbc.AddList(new CBItem("MatchRegex", "(必须)匹配正则表达式"));
            cbc.AddList(new CBItem("NotMatchRegex", "(必须)不匹配正则表达式"));
            valiexpres1.DataContext = cbc.AllCBList;
            valiexpres2.DataContext = cbc.AllCBList;
            valiexpres3.DataContext = cbc.AllCBList;
            valiexpres4.DataContext = cbc.AllCBList;
        }

        private void valiexpres4_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The chosen rule's code and caption go into row 4, then the resulting message is kept
            // in staticV4 as the base text that validate4_TextChanged extends.
            addValiDate(4, (valiexpres4.SelectedItem as CBItem).CBID, validate4.Text, (valiexpres4.SelectedItem as CBItem).CBName, false);
            staticV4 = valiMsg4.Text;
        }

        /// <summary>
        /// Base message for row 4; null before any rule is chosen, which string concatenation
        /// treats as empty.
        /// </summary>
        string staticV4;
        private void validate4_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Rebuilds the message as base text plus the typed value: caption "(必须)大于" and value
            // "100" give "(必须)大于100".
            addValiDate(4, vali4.Text, validate4.Text, staticV4 + validate4.Text, false);
        }

        private void valiMsg4_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Stores a hand-edited message for row 4 as typed.
            addValiDate(4, vali4.Text, validate4.Text, valiMsg4.Text, false);
        }

        /// <summary>
        /// Rows 3, 2 and 1 below repeat the row 4 handlers with their own boxes and staticV fields.
        /// </summary>
        private void valiexpres3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            addValiDate(3, (valiexpres3.SelectedItem as CBItem).CBID, validate3.Text, (valiexpres3.SelectedItem as CBItem).CBName, false);
            staticV3 = valiMsg3.Text;
        }

        string staticV3;
        private void validate3_TextChanged(object sender, TextChangedEventArgs e)
        {
            addValiDate(3, vali3.Text, validate3.Text, staticV3 + validate3.Text, false);
        }

        private void valiMsg3_TextChanged(object sender, TextChangedEventArgs e)
        {
            addValiDate(3, vali3.Text, validate3.Text, valiMsg3.Text, false);
        }

        private void valiexpres2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            addValiDate(2, (valiexpres2.SelectedItem as CBItem).CBID, validate2.Text, (valiexpres2.SelectedItem as CBItem).CBName, false);
            staticV2 = valiMsg2.Text;
        }
        string staticV2;
        private void validate2_TextChanged(object sender, TextChangedEventArgs e)
        {
            addValiDate(2, vali2.Text, validate2.Text, staticV2 + validate2.Text, false);
        }

        private void valiMsg2_TextChanged(object sender, TextChangedEventArgs e)
        {
            addValiDate(2, vali2.Text, validate2.Text, valiMsg2.Text, false);
        }

        private void valiexpres1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            addValiDate(1, (valiexpres1.SelectedItem as CBItem).CBID, validate1.Text, (valiexpres1.SelectedItem as CBItem).CBName, false);
            staticV1 = valiMsg1.Text;
        }

        string staticV1;
        private void validate1_TextChanged(object sender, TextChangedEventArgs e)
        {
            addValiDate(1, vali1.Text, validate1.Text, staticV1 + validate1.Text, false);
        }

        private void valiMsg1_TextChanged(object sender, TextChangedEventArgs e)
        {
            addValiDate(1, vali1.Text, validate1.Text, valiMsg1.Text, false);
        }

        /// <summary>
        /// Translates a rule code into a ValiDateType and adds it to the selected control when it
        /// implements IValidate. Format checks such as NotEmpty or IsEmail pass no value;
        /// comparisons, text tests and regex rules pass the row's value. "=" maps to isEquals. An
        /// empty or unknown code adds nothing.
        /// </summary>
        private void StomValidate(string type, string msg, string value)
        {
            if ((FindName(ControlName)).GetType().GetInterface("IValidate", true) == typeof(IValidate))
            {
                if (type == "NotEmpty")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.NotEmpty, null, msg);
                }
                if (type == "IsEmail")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.IsEmail, null, msg);
                }
                if (type == "IsNumeric")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.IsNumeric, null, msg);
                }
                if (type == "IsDateTime")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.IsDateTime, null, msg);
                }
                if (type == "IsURL")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.IsURL, null, msg);
                }
                if (type == "IsMobile")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.IsMobile, null, msg);
                }
                if (type == "IsPostNum")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.IsPostNum, null, msg);
                }
                if (type == "CheckIDCard")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.CheckIDCard, null, msg);
                }

                if (type == "=")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.isEquals, value, msg);
                }
                if (type == "!=")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.NotEquals, value, msg);
                }
                if (type == "<")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.LessThan, value, msg);
                }
                if (type == "<=")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.LessEqualThan, value, msg);
                }
                if (type == ">")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.MoreThan, value, msg);
                }
                if (type == ">=")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.MoreEqualThan, value, msg);
                }
                if (type == "MatchRegex")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.MatchRegex, value, msg);
                }
                if (type == "NotMatchRegex")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.NotMatchRegex, value, msg);
                }
                if (type == "Contain")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.Contain, value, msg);
                }
                if (type == "StartsWith")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.StartsWith, value, msg);
                }
                if (type == "EndsWith")
                {
                    (FindName(ControlName) as IValidate).AddValiDate(ValiDateType.EndsWith, value, msg);
                }
            }
        }

        /// <summary>
        /// Adds a demonstration text box, width 150, with four rules set in code and registers its
        /// DoValiDate as a delegate in vdList, so Button_Click_Check_validate runs those rules. It
        /// is placed and recorded like Add_TextBox.
        /// </summary>
        private void Button_Click_add1(object sender, RoutedEventArgs e)
        {
            tempPosition += 5;
            LabelText t = new LabelText(Guid.NewGuid().ToString(), Guid.NewGuid().ToString(), "LabelText", "动态动态产生", 100 + tempPosition, 145 + tempPosition, 150, 38, 15, "默认值", fontColor, 1, 11, "nvarchar", "50", true, "", "", "", "", "");
            //添加邮箱验证
            t.AddValiDate(ValiDateType.MatchRegex, @"[a-zA-Z0-9_\-\.]+@[a-zA-Z0-9\-]+\.[a-zA-Z]{2,4}", "请输入电邮地址");
            t.AddValiDate(ValiDateType.LessThan,10000, AlertType.LessThan+"100000");
            //添加判断是否数字验证
            t.AddValiDate(ValiDateType.IsNumeric, null, AlertType.IsNumeric);
            t.AddValiDate(ValiDateType.LargeThanTen, null, AlertType.LargeThanTen);
            //添加委托
            ValidateDelegate.VaDelegate v = new ValidateDelegate.VaDelegate(t.DoValiDate);
            vdList.Add(v);

            ControlUtils.GenControl(t, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
            Ctrls.Add(t);
            Add_ControlSL_LabelText(t);
        }

        /// <summary>
        /// Clears the text of all twelve validation row boxes in the panel.
        /// </summary>
        private void ClearThisValidate(object sender, RoutedEventArgs e)
        {
            vali1.Text = "";
            validate1.Text = "";
            valiMsg1.Text = "";
            vali2.Text = "";
            validate2.Text = "";
            valiMsg2.Text = "";
            vali3.Text = "";
            validate3.Text = "";
            valiMsg3.Text = "";
            vali4.Text = "";
            validate4.Text = "";
            valiMsg4.Text = "";
        }
    }
}
