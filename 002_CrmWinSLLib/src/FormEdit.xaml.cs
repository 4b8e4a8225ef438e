/*
 * Loads a form template and its filled-in content from the SOAP service, draws the template's
 * images, lines and input controls onto ContainerCanvas, and lets the user edit, check, print and
 * save the values. Loading is a chain of calls. The Loaded handler asks for the content, the
 * content callback asks for the template, and the template callback builds the canvas from the
 * content list, so FormContent must arrive first. Ctrls is filled in the same order as the
 * template's Controls list, and the save code later pairs the two by index. Clicking a control
 * stores its name in ControlName, which ViewParams and GetParams use to fill the property list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using CrmWinSLLib.Controls;
using System.Windows.Ink;
using System.Windows.Browser;
using CrmWinSLLib.SLService;
using System.Collections.ObjectModel;
using System.Reflection;
using CrmWinSLLib.Utils;

namespace CrmWinSLLib
{
    public partial class FormEdit : UserControl
    {
        /// <summary>
        /// Local model of the template; its Images, Lines and FormFields are set to the lists built
        /// while loading.
        /// </summary>
        FormTemplete formTemplete = new FormTemplete();
        List<Line> Lines = new List<Line>();
        List<LabelIMG> Images = new List<LabelIMG>();
        /// <summary>
        /// Created in LayoutRoot_Loaded; holds one entry per template control in the same order,
        /// with null for control types the loader does not build, so index i matches ControlsSL[i].
        /// </summary>
        List<IControl> Ctrls = null;
        FormTempleteSL formTempleteSL = new FormTempleteSL();
        ObservableCollection<ImageSL> ImagesSL = new ObservableCollection<ImageSL>();
        ObservableCollection<LineSL> LinesSL = new ObservableCollection<LineSL>();
        /// <summary>
        /// Replaced by the template's Controls list on load; SaveFormContent writes the edited
        /// values back into these objects and sends them.
        /// </summary>
        ObservableCollection<SLService.Controls> ControlsSL = new ObservableCollection<SLService.Controls>();
        /// <summary>
        /// Name of the last clicked control; the property panel looks the element up by this name
        /// with FindName.
        /// </summary>
        string ControlName = "";
        /// <summary>
        /// Validator delegates, four for each LabelText or DateText control; SaveFormContent treats
        /// a true result as a failure and stops.
        /// </summary>
        List<ValidateDelegate.VaDelegate> vdList = new List<ValidateDelegate.VaDelegate>();
        /// <summary>
        /// Values from GetFormContent; entry 0 is never read, and entries from 1 on are used one
        /// per built control in template order.
        /// </summary>
        List<string> FormContent = null;
        /// <summary>
        /// Taken from the id query parameter; when empty, the form is saved as new with
        /// SaveFormContent, otherwise the existing content is updated.
        /// </summary>
        string ContentID = "";
        /// <summary>
        /// Rebuilt on each ViewParams call.
        /// </summary>
        CBCollection cbc = null;
        public FormEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads FormID and the content id from the page query string and starts the load chain;
        /// both completion handlers are attached to the same client, so the template request made
        /// in the content callback is delivered to sls_GetFormTempleteCompleted.
        /// </summary>
        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            string FormID = HtmlPage.Document.QueryString["FormID"];
            ContentID = HtmlPage.Document.QueryString["id"];
            Ctrls = new List<IControl>();
            Service1SoapClient sls = new  Service1SoapClient();
             sls.GetFormContentAsync(ContentID, FormID);
             sls.GetFormContentCompleted += new EventHandler<GetFormContentCompletedEventArgs>(sls_GetFormContentCompleted);
            sls.GetFormTempleteCompleted += new EventHandler<GetFormTempleteCompletedEventArgs>(sls_GetFormTempleteCompleted);
        }

        void sls_GetFormContentCompleted(object sender, GetFormContentCompletedEventArgs e)
        {
            // Kept as a list so the template callback can index it by position.
            FormContent = e.Result.ToList();
            (sender as Service1SoapClient).GetFormTempleteAsync(HtmlPage.Document.QueryString["FormID"]);   // 模板在内容到达后再取，模板的处理要读 FormContent
        }

        /// <summary>
        /// Builds the canvas from the template in this order: background colour, images, lines and
        /// finally controls, then hides Init.
        /// </summary>
        void sls_GetFormTempleteCompleted(object sender, GetFormTempleteCompletedEventArgs e)
        {
            formTempleteSL = e.Result;
            formTemplete.FormID = formTempleteSL.FormID;
            // The template colour string is turned into a Color by RGButils.FormString and used as
            // a solid background.
            Color c = RGButils.FormString(formTempleteSL.BgColor);
             Brush Brsh = new SolidColorBrush(c);
            LayoutRoot.Background = Brsh;
            if (formTempleteSL.Images.Count > 0)
            {
                foreach (ImageSL it in formTempleteSL.Images)
                {
                    LabelIMG LabelIMG = new LabelIMG(it.ControlName, it.ImgSource, it.CanvasTop, it.CanvasLeft, it.ControlOpacity);
                    // Each image is wired to IResizeKeyDown, so clicking it selects it by name.
                    LabelIMG.MouseLeftButtonDown += new MouseButtonEventHandler(IResizeKeyDown);
                    ContainerCanvas.Children.Add(LabelIMG);
                    // The position is set after the image is added to the canvas, using the
                    // template's stored top and left.
                    LabelIMG.SetValue(Canvas.TopProperty, it.CanvasTop);
                    LabelIMG.SetValue(Canvas.LeftProperty, it.CanvasLeft);
                    Images.Add(LabelIMG);
                }
                formTemplete.Images = Images;
            }

            if (formTempleteSL.Lines.Count > 0)
            {

                foreach (LineSL it in formTempleteSL.Lines)
                {
                    // Each template line is copied field by field into a Line control, and its
                    // stroke colour string is converted to a brush.
                    Line Line = new Line();
                    Line.CanvasTop = it.CanvasTop;
                    Line.CanvasLeft = it.CanvasLeft;
                    Line.MyX1 = it.X1;
                    Line.MyX2 = it.X2;
                    Line.MyY1 = it.Y1;
                    Line.MyY2 = it.Y2;
                    Line.StringColor = it.StringColor;
                    Line.MyStroke = new SolidColorBrush(RGButils.FormString(Line.StringColor));
                    Line.MyStrokeThickness = it.StrokeThickness;
                    Line.MouseLeftButtonDown += new MouseButtonEventHandler(IResizeKeyDown);
                    ContainerCanvas.Children.Add(Line);
                    Line.SetValue(Canvas.TopProperty, Line.CanvasTop);
                    Line.SetValue(Canvas.LeftProperty, Line.CanvasLeft);
                    Lines.Add(Line);
                    formTemplete.Lines = Lines;
                }
                formTemplete.Lines = Lines;
            }
            if (formTempleteSL.Controls.Count > 0)
            {
                // i indexes FormContent; starting at 1 skips entry 0. It advances once for every
                // LabelText, LabelCheckBox, Label or DateText, even a Label, which reads no value,
                // so with controls LabelText, Label, DateText the values come from entries 1 and
                // 3.
                int i = 1;
                foreach (SLService.Controls it in formTempleteSL.Controls)
                {
                    // Stays null for any other ControlType, and that null is still added to Ctrls
                    // so the indices stay aligned with the template list.
                    IControl IC = null;
                    ValidateDelegate.VaDelegate VD = null;
                    if (it.ControlType == "LabelText")
                    {
                        // When FormContent has more than one entry the stored value is used;
                        // otherwise the template DefaultValue is used.
                        LabelText LabelText = new LabelText(it.ControlName, it.ControlName, "LabelText", it.LableMessage, it.CanvasTop, it.CanvasLeft, it.Width, it.Height, it.MsgHeight, FormContent.Count > 1 ? FormContent[i] : it.DefaultValue, RGButils.FormString(it.Color), it.ControlOpacity, it.FontSize,it.ColumnType,it.ColumnSize,it.IsNull,it.Expression,it.Validate1,it.Validate2,it.Validate3,it.Validate4);

                        // VD is passed as null; the delegate each Init call returns is what gets
                        // stored.
                        vdList.Add(Validate.InitValidate1(it, VD, LabelText));
                        vdList.Add(Validate.InitValidate2(it, VD, LabelText));
                        vdList.Add(Validate.InitValidate3(it, VD, LabelText));
                        vdList.Add(Validate.InitValidate4(it, VD, LabelText));
                        ControlUtils.GenLabelTextControl(LabelText,ContainerCanvas,new MouseButtonEventHandler(ControlKeyDown));
                        IC = LabelText;
                        i++;
                    }
                    if (it.ControlType == "LabelCheckBox")
                    {
                        // A checkbox with no stored content starts as "N".
                        LabelCheckBox LabelCheckBox = new LabelCheckBox(it.ControlName, "LabelCheckBox", it.LableMessage, it.CanvasTop, it.CanvasLeft, it.Width, it.Height, RGButils.FormString(it.Color), it.ControlOpacity, it.FontSize, FormContent.Count > 1 ? FormContent[i] : "N");
                        ControlUtils.GenLabelCheckBoxControl(LabelCheckBox, ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
                        IC = LabelCheckBox;
                        i++;
                    }
                    if (it.ControlType == "Label")
                    {
                        Label Label = new Label(it.ControlName, "Label", it.LableMessage, it.CanvasTop, it.CanvasLeft, it.Width, it.Height, RGButils.FormString(it.Color), it.ControlOpacity, it.FontSize);
                        ControlUtils.GenLabelControl(Label,ContainerCanvas,new MouseButtonEventHandler(ControlKeyDown));
                        IC = Label;
                        i++;
                    }
                    if (it.ControlType == "DateText")
                    {
                        DateText DateText = new DateText(it.ControlName, "DateText", it.LableMessage, it.CanvasTop, it.CanvasLeft, it.Width, it.Height,  FormContent.Count > 1 ? FormContent[i] : it.DefaultValue, RGButils.FormString(it.Color), it.ControlOpacity, it.FontSize, it.Expression,it.Validate1,it.Validate2,it.Validate3,it.Validate4);

                        vdList.Add(Validate.InitValidate1(it, VD, DateText));
                        vdList.Add(Validate.InitValidate2(it, VD, DateText));
                        vdList.Add(Validate.InitValidate3(it, VD, DateText));
                        vdList.Add(Validate.InitValidate4(it, VD, DateText));
                        ControlUtils.GenDateTextControl(DateText,ContainerCanvas, new MouseButtonEventHandler(ControlKeyDown));
                        IC = DateText;
                        i++;
                    }                   
                    // Added for every template entry, whether or not a control was built for it.
                    Ctrls.Add(IC);
                }
                ControlsSL = formTempleteSL.Controls;
                formTemplete.FormFields = Ctrls;
            }
            // Init is hidden only after all parts of the template are on the canvas.
            Init.Visibility = Visibility.Collapsed;
        }

        private void AddIMG(int i)
        {
      
        }


        /// <summary>
        /// Click on a form control: remembers its name and refreshes the property list for it.
        /// </summary>
        private void ControlKeyDown(object sender, MouseButtonEventArgs e)
        {
           
             ControlName = ((IResize)sender).getControlName();
             ViewParams();
        }
        /// <summary>
        /// Click on an image or line: updates ControlName only; unlike ControlKeyDown it does not
        /// call ViewParams.
        /// </summary>
        private void IResizeKeyDown(object sender, MouseButtonEventArgs e)
        {
            string traceinfo = "控件名 [ ";
             ControlName = ((IResize)sender).getControlName();
            traceinfo = traceinfo + ((IResize)sender).getControlName() + " ]~X：Y：";
            traceinfo = traceinfo + e.GetPosition(null).ToString() + "~";
            traceinfo = traceinfo + "源控件: " + (e.OriginalSource as FrameworkElement).GetType();
        }
        
        /// <summary>
        /// Shows the service's reply to a new-content save as text.
        /// </summary>
        void sls_SaveFormContentCompleted(object sender, SaveFormContentCompletedEventArgs e)
        {
            MessageBox.Show(e.Result.ToString());
        }

        /// <summary>
        /// Toggles the Tabc panel between hidden (width 0) and 185 wide.
        /// </summary>
        private void Zoom(object sender, RoutedEventArgs e)
        {
            if (Tabc.Width != 0)
            {
                Tabc.Width = 0;                
            }
            else {                
                Tabc.Width = 185;
            }
        }

        /// <summary>
        /// Saving runs in stages: validator delegates, then expression recalculation and copying of
        /// each control's state into ControlsSL, then column type checks, then the validators
        /// again, and only then the service call.
        /// </summary>
        private void SaveFormContent(object sender, RoutedEventArgs e)
        {
           // 判断表单校验是否有错误 
           for (int i = 0; i < vdList.Count; i++)
            {
                // Any validator that returns true ends the save before anything is sent.
                if (vdList[i]())
                {
                    return;
                }
            }

            string Alert = "";

            for (int i = 0; i < Ctrls.Count; i++)
            {
                // Null entries stand for control types that were not built.
                if (Ctrls[i] == null)
                    continue;
                // Checks whether the element with the control's name implements IExpression; if
                // its expression is not empty, its value is recomputed by CalcUtils.ExeCalc over
                // the canvas and written back before the copy below.
                if (this.FindName(Ctrls[i].getControlName()).GetType().GetInterface("IExpression", true) == typeof(IExpression))
                {
                    if (((IExpression)Ctrls[i]).getExpression() != "")
                    {
                        ((IControl)this.FindName(Ctrls[i].getControlName())).setDefaultValue(CalcUtils.ExeCalc(((IExpression)Ctrls[i]).getExpression(), ContainerCanvas));
                    }
                }

                // Copies the control's current position, size, style, value and column settings
                // into the matching template entry; this relies on Ctrls[i] and ControlsSL[i]
                // describing the same control.
                ControlsSL[i].CanvasLeft= Ctrls[i].getLeft();
                ControlsSL[i].CanvasTop = Ctrls[i].getTop();
                ControlsSL[i].Width = Ctrls[i].getWidth();
                ControlsSL[i].Height = Ctrls[i].getHeight();
                ControlsSL[i].FontSize = Ctrls[i].getFontSize();
                ControlsSL[i].Color = Ctrls[i].getColor();
                ControlsSL[i].LableMessage = Ctrls[i].getMessage();
                ControlsSL[i].DefaultValue = Ctrls[i].getDefaultValue();
                ControlsSL[i].ControlOpacity = Ctrls[i].getOpacity();
                ControlsSL[i].ColumnType = Ctrls[i].getColumnType();
                ControlsSL[i].ColumnSize = Ctrls[i].getColumnSize();
                ControlsSL[i].IsNull = Ctrls[i].getIsNull();

                // ValidateContent returns an empty string on success, so any message longer than
                // one character counts as an error and is added to Alert with the caption and the
                // current value.
                if (ValidateContent(ControlsSL[i], Ctrls[i]).Length>1) {
                    Alert += "元素：【" + ControlsSL[i].LableMessage + "】" + ValidateContent(ControlsSL[i], Ctrls[i]) + "，当前错误值：" + ControlsSL[i].DefaultValue + "\n";
                }
            }

            // If there are column errors, the user sees them all in one message and nothing is
            // saved.
            if (Alert.Length > 1) {

                MessageBox.Show(Alert, "重要提示：出错了!", MessageBoxButton.OK);

            } else
            {

                // The validators run again because expression results may have changed control
                // values since the first pass.
                for (int i = 0; i < vdList.Count; i++)
                {
                    if (vdList[i]())
                    {
                        return;
                    }
                }
Service1SoapClient sls = new Service1SoapClient();
                // An empty ContentID means new content: it is saved with the template name, the
                // controls and the App, CorpID, BranchID, DeptID and UserID query parameters;
                // otherwise the existing content is updated by id.
                if (ContentID == "")
                {
                    sls.SaveFormContentAsync(formTempleteSL.FormName, ControlsSL, HtmlPage.Document.QueryString["App"], HtmlPage.Document.QueryString["CorpID"], HtmlPage.Document.QueryString["BranchID"], HtmlPage.Document.QueryString["DeptID"], HtmlPage.Document.QueryString["UserID"]);
                    sls.SaveFormContentCompleted += new EventHandler<SaveFormContentCompletedEventArgs>(sls_SaveFormContentCompleted);
                }
                else
                {
                    sls.UpdateFormContentAsync(formTempleteSL.FormName, ContentID, ControlsSL);
                    sls.UpdateFormContentCompleted += new EventHandler<UpdateFormContentCompletedEventArgs>(sls_UpdateFormContentCompleted);
                }
            }
        }

        /// <summary>
        /// Shows the service's reply to an update as text.
        /// </summary>
        void sls_UpdateFormContentCompleted(object sender, UpdateFormContentCompletedEventArgs e)
        {
            MessageBox.Show(e.Result.ToString());
        }

    
        /// <summary>
        /// Checks a control's current value against its column type: int and decimal values must
        /// parse as such, nvarchar values must pass StaticValidate.regLength with ColumnSize as the
        /// limit, and every other type passes. For example, an nvarchar column with ColumnSize 50
        /// that fails returns AlertType.RegLenth followed by 50.
        /// </summary>
        public string ValidateContent(SLService.Controls controlSL,IControl ic)
        {
            if (controlSL.ColumnType == "int"){
                if (StaticValidate.isInt(ic.getDefaultValue()))
                {
                    return "";
                }
                else
                {
                    return AlertType.IsInt;
                }
            } else if (controlSL.ColumnType == "decimal") 
            {
                if (StaticValidate.isDecimal(ic.getDefaultValue()))
                {
                    return "";
                }
                else
                {
                    return AlertType.IsDecimal;
                }
            }
            else if (controlSL.ColumnType == "nvarchar")
            {
                if (StaticValidate.regLength(ic.getDefaultValue(),Convert.ToInt32(controlSL.ColumnSize)))
                {
                    return "";
                }
                else
                {
                    return AlertType.RegLenth + controlSL.ColumnSize;
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Hides the Tabc and zoom panels so they are left out of the printout, then calls the
        /// page's print() script; the panels stay at width 0 until LayoutRoot_MouseLeftButtonDown
        /// restores them.
        /// </summary>
        private void Print(object sender, RoutedEventArgs e)
        {
            HtmlWindow window = HtmlPage.Window;
            Tabc.Width = 0;
            zoom.Width = 0;
            window.Eval("print()");
        }

        /// <summary>
        /// Same as Print but calls the page's printPreview() script function.
        /// </summary>
        private void Preview(object sender, RoutedEventArgs e)
        {
            HtmlWindow window = HtmlPage.Window;
            Tabc.Width = 0;
            zoom.Width = 0;
            window.Eval("printPreview()");
        }

        private void ExportWord(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Calls the hosting page's pageSetup() script function.
        /// </summary>
        private void SetUP(object sender, RoutedEventArgs e)
        {
            HtmlWindow window = HtmlPage.Window;
            window.Eval("pageSetup()");
        }

        /// <summary>
        /// Any left click on the layout root sets both panels back to 185 wide, undoing Print and
        /// Preview.
        /// </summary>
        private void LayoutRoot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {       
            zoom.Width = 185;
            Tabc.Width = 185;         
        }

        /// <summary>
        /// Rebuilds the property list for the control named by ControlName and binds it to lb.
        /// Reflection walks the property names of the control's class, and each recognised name
        /// adds one caption and value item read from the live element, so the item order follows
        /// the reflected property order.
        /// </summary>
        public void ViewParams()
        {
            IDictionary<string, string> sss = new Dictionary<string, string>();
            
            cbc = new CBCollection();
            // The element is looked up by ControlName and cast to IControl, so ControlName must
            // name an IControl element in this page's name scope.
            string ControlType = ((IControl)this.FindName(ControlName)).getControlType();
            Type t = null;
            if(ControlType == "LabelText" || ControlType == "DateText"){
                 // DateText reuses LabelText's property list; the values still come from the
                 // actual element through IControl.
                 t = typeof(LabelText);
                PropertyInfo[] props = t.GetProperties();

                for (int i = 0; i < props.Length; i++)
                {
                    PropertyInfo mi = props[i];
                    // In this branch the common items come before the extra ones for the same
                    // property; the other branches add the control type item first.
                    GetParams(mi,cbc);
                    // DefaultText, MyTextHeight and controlType add extra items only for these two
                    // types; MyTextHeight shows getWidth() under the input-box width caption.
                    if(mi.Name == "DefaultText")
                    {
                        CBItem cbitem = new CBItem();
                        cbitem.CBID = "值";
                        cbitem.CBName = ((IControl)this.FindName(ControlName)).getDefaultValue().ToString();
                        cbc.AddList(cbitem);
                    }
                    if (mi.Name == "MyTextHeight")
                    {
                        CBItem cbitem = new CBItem();
                        cbitem.CBID = "输入框宽度";
                        cbitem.CBName = ((IControl)this.FindName(ControlName)).getWidth().ToString();
                        cbc.AddList(cbitem);
                    }
                    if (mi.Name == "controlType")
                    {
                        CBItem cbitem = new CBItem();
                        cbitem.CBID = "控件类型";
                        cbitem.CBName = ((IControl)this.FindName(ControlName)).getControlType().ToString();
                        cbc.AddList(cbitem);
                    }
                    
                        
                    
                }           
                
            }

            if (ControlType == "LabelComBox")
            {
                t = typeof(LabelComBox);
                PropertyInfo[] props = t.GetProperties();

                for (int i = 0; i < props.Length; i++)
                {
                    PropertyInfo mi = props[i];
                    if (mi.Name == "controlType")
                    {
                        CBItem cbitem = new CBItem();
                        cbitem.CBID = "控件类型";
                        cbitem.CBName = ((LabelComBox)this.FindName(ControlName)).ControlType.ToString();
                        cbc.AddList(cbitem);
                    }  
                    GetParams(mi,cbc);
                }              
            }
            if (ControlType == "LabelCheckBox")
            {
                t = typeof(LabelCheckBox);
                PropertyInfo[] props = t.GetProperties();
                for (int i = 0; i < props.Length; i++)
                {
                    PropertyInfo mi = props[i];
                    if (mi.Name == "controlType")
                    {
                        CBItem cbitem = new CBItem();
                        cbitem.CBID = "控件类型";
                        cbitem.CBName = ((LabelCheckBox)this.FindName(ControlName)).ControlType.ToString();
                        cbc.AddList(cbitem);
                    }
                    GetParams(mi,cbc);
                }            
            }
            if (ControlType == "Label")
            {
                t = typeof(Label);
                PropertyInfo[] props = t.GetProperties();
                for (int i = 0; i < props.Length; i++)
                {
                    PropertyInfo mi = props[i];
                    if (mi.Name == "controlType")
                    {
                        CBItem cbitem = new CBItem();
                        cbitem.CBID = "控件类型";
                        cbitem.CBName = ((Label)this.FindName(ControlName)).ControlType.ToString();
                        cbc.AddList(cbitem);
                    }
                    GetParams(mi,cbc);
                }
            }
            if (ControlType == "LabelInkPresenter")
            {
                
            }
            if (ControlType == "MediaControl")
            {
              
            }
             // Bound after the list is complete; a control type with no branch gives an empty
             // list.
             lb.DataContext = cbc.AllCBList;
        }
        /// <summary>
        /// Maps a reflected property name to one caption and the current value of the selected
        /// control; names it does not know add nothing. Values are read through IControl, IResize
        /// or, for Opacity, the UserControl base, so the element must support the cast used for
        /// that property.
        /// </summary>
        public void GetParams(PropertyInfo mi,CBCollection cbc)
        {
            if (mi.Name == "FontSize")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "字体大小";
                cbitem.CBName = ((IControl)this.FindName(ControlName)).getFontSize().ToString();
                cbc.AddList(cbitem);
            }
            if (mi.Name == "Opacity")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "透明度";
                cbitem.CBName = ((UserControl)this.FindName(ControlName)).Opacity.ToString();
                cbc.AddList(cbitem);
            }
            if (mi.Name == "Message")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "标题";
                cbitem.CBName = ((IControl)this.FindName(ControlName)).getMessage().ToString();
                cbc.AddList(cbitem);
            }
            if (mi.Name == "CanvasTop")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "垂直位置";
                cbitem.CBName = ((IControl)this.FindName(ControlName)).getTop().ToString();
                cbc.AddList(cbitem);
            }
            if (mi.Name == "CanvasLeft")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "水平位置";
                cbitem.CBName = ((IControl)this.FindName(ControlName)).getLeft().ToString();
                cbc.AddList(cbitem);
            }
            if (mi.Name == "MyWidth")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "宽度";
                cbitem.CBName = ((IResize)this.FindName(ControlName)).getWidth().ToString();
                cbc.AddList(cbitem);
            }
            if (mi.Name == "MyHeight")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "高度";
                cbitem.CBName = ((IResize)this.FindName(ControlName)).getHeight().ToString();
                cbc.AddList(cbitem);
            }
            if (mi.Name == "color")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "颜色";
                cbitem.CBName = ((IControl)this.FindName(ControlName)).getColor().ToString();
                cbc.AddList(cbitem);
            }
            if (mi.Name == "Name")
            {
                CBItem cbitem = new CBItem();
                cbitem.CBID = "控件ID";
                cbitem.CBName = ((IResize)this.FindName(ControlName)).getControlName().ToString();
                cbc.AddList(cbitem);
            }
        }

        /// <summary>
        /// Hands navigation back to the page's GoBack() script function.
        /// </summary>
        private void GoBack(object sender, RoutedEventArgs e)
        {
            HtmlWindow window = HtmlPage.Window;
            window.Eval("GoBack()");
        }

        /// <summary>
        /// Toggles Silverlight full-screen mode on the plugin host.
        /// </summary>
        private void FullScreen(object sender, RoutedEventArgs e)
        {
            Application.Current.Host.Content.IsFullScreen = !Application.Current.Host.Content.IsFullScreen;
        }
    }
}
