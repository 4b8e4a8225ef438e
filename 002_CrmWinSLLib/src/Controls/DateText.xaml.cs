/*
 * A date entry control for the form designer. It is a panel on a canvas that holds a caption
 * (MainMessage) and an input (MainControl). Position, size, font, color and opacity live in those
 * elements rather than in fields, so each get/set pair reads or writes an element property. The
 * constructors run InitializeComponent, pass their arguments through the setters, and keep the
 * starting top and left as the base for dragging. Mouse handlers on the panel drag it and update
 * both the panel offset and the canvas position. Validation rules are kept in three parallel lists
 * that DoValiDate walks, showing a message box for each failure, and Dispose drops those lists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Reflection;
using System.Xml.Linq;
using System.Collections.Generic;

using System.ServiceModel;

namespace CrmWinSLLib.Controls
{
    /// <summary>
    /// 日期控件
    /// </summary>
    public partial class DateText : UserControl, IControl, IDisposable, IResize,IExpression,IValidate
    {

        //拖动控件逻辑开始
        private bool isMouseCaptured;
        /// <summary>
        /// Mouse position relative to the root (GetPosition(null)) at the last press or move. It is
        /// set to -1 on release, and the next press overwrites it before any move can read it.
        /// </summary>
        private double mouseVerticalPosition;
        private double mouseHorizontalPosition;
        /// <summary>
        /// 坐标的偏离是从某点开始的
        /// </summary>
        private double sourceTop;
        /// <summary>
        /// Together with sourceTop, this is the canvas position given at construction. Each drag
        /// move sets CanvasTop and CanvasLeft to these values plus the panel's accumulated drag
        /// offset, and no other member changes them. After the parameterless constructor both are
        /// 0.
        /// </summary>
        private double sourceLeft;
        /// <summary>
        /// Backs both the ControlType property and get/setControlType, so either route sees the
        /// same value.
        /// </summary>
        private string controlType;
        /// <summary>
        /// Text returned by GetPosition. It keeps this initial text until the first press on the
        /// panel replaces it with the panel's Canvas.Top and Canvas.Left joined by a colon.
        /// </summary>
        private string traceMsg = "x:y = ";
        //拖动控件逻辑结束

        /// <summary>
        /// 设置成公共字段，暂时如此
        /// </summary>
        public string color;

        /// <summary>
        /// 根据传入的参数，构造控件。
        /// </summary>
        public DateText()
        {        
            // Leaves name, position and validation strings unset, so sourceTop and sourceLeft stay
            // 0 and drag moves are measured from the canvas origin.
            InitializeComponent();
        }
        /// <summary>
        /// 根据传入的参数，构造控件。
        /// </summary>
         public DateText(string name, string controlType, string message
             , double top, double left, double width, double height, string defaultText, Color colr, double opacity, double fontsize,string exp,string vali1, string vali2, string vali3, string vali4)
        {

            // InitializeComponent must run first because every setter below writes to the named
            // elements it creates.
            InitializeComponent(); 
            // setControlID and setControlName both write Name, so the ID and the name of this
            // control are always the same string.
            this.setControlID(name);
            
            this.setControlName(name);
            this.setControlType(controlType);
            this.setMessage(message);
            this.setTop(top);
            this.setLeft(left);
            // Width and height go to MainPanel, not to the user control itself.
            this.MyWidth = width;
            this.MyHeight = height;
            // DefaultText writes MainControl.Text, so the default is simply the input's initial
            // text.
            this.DefaultText = defaultText;
            
            // Drag baseline, read on every move in panel_MouseMove.
            this.sourceTop = top;
            this.sourceLeft = left;
            // This constructor records the value only in ControlOpacity and does not set
            // MainPanel.Opacity, whereas the other constructor sets both.
            this.ControlOpacity = opacity;
            this.setColor(colr);
            // FontSizer assigns the size outright; setFontSize would add to it and also grow the
            // height.
            this.FontSizer(fontsize);
            
            // The expression and the four validation strings are stored exactly as passed, nulls
            // included.
            this.setExpression(exp);
            this.setValidate1(vali1);
            this.setValidate2(vali2);
            this.setValidate3(vali3);
            this.setValidate4(vali4);
        }

         /// <summary>
         /// 根据传入的参数，构造控件。
         /// </summary>
         public DateText(string name, string controlType, string message
            , double top, double left, double width, double height, string defaultText, double textHeight, Color colr, double opacity, double fontsize)
         {

             // Same setup as the constructor above, but it also sets the input's own height and
             // the panel opacity, and it leaves the expression and validation strings null.
             InitializeComponent();
             this.setControlID(name);

             this.setControlName(name);
             this.setControlType(controlType);
             this.setMessage(message);
             this.setTop(top);
             this.setLeft(left);
             this.MyWidth = width;
             this.MyHeight = height;
             this.DefaultText = defaultText;
             // Sets MainControl.Height, the input's own height, separately from the panel height
             // set just above.
             this.MyTextHeight = textHeight;

             this.sourceTop = top;
             this.sourceLeft = left;
             this.ControlOpacity = opacity;
             // The panel takes the given opacity directly, so it matches ControlOpacity.
             this.MainPanel.Opacity = opacity;
             this.setColor(colr);
             this.FontSizer(fontsize);

         }

        /// <summary>
        /// 用于null判断的信息
        /// </summary>

        public string ColumnType { get; set; }
        public string ColumnSize { get; set; }
        /// <summary>
        /// False until setIsNull is called. Like ColumnType and ColumnSize, it is only stored and
        /// returned.
        /// </summary>
        public bool IsNull { get; set; }

        /// <summary>
        /// 获取控件名称，不能重复
        /// </summary>
        /// <returns></returns>
        public string getControlName()
        {
            // Name is the single store behind both the control name and the control ID.
            return this.Name;
        }
        /// <summary>
        /// 设置控件名称。
        /// </summary>
        /// <param name="value"></param>
        public void setControlName(string value)
        {
            this.Name = value;
        }
        /// <summary>
        /// 获取控件ID，可以和名称相同。
        /// </summary>
        /// <returns></returns>
        public string getControlID()
        {
            return this.Name;
        }
        /// <summary>
        /// 设置控件ID。
        /// </summary>
        /// <param name="value"></param>
        public void setControlID(string value)
        {
            this.Name = value;
        }
        /// <summary>
        /// 获得当前控件的类型。
        /// </summary>
        /// <returns></returns>
        public string getControlType()
        {
            return this.controlType;
        }
        /// <summary>
        /// 设置当前控件的类型。
        /// </summary>
        /// <param name="value"></param>
        public void setControlType(string value)
        {
            this.controlType = value;
        }
        /// <summary>
        /// 获得当前控件的信息。
        /// </summary>
        /// <returns></returns>
        public string getMessage()
        {
            return this.Message;
        }
        /// <summary>
        /// 设置当前控件的信息。
        /// </summary>
        /// <param name="value"></param>
        public void setMessage(string value)
        {
            this.Message = value;
        }
        /// <summary>
        /// 设置当前控件的宽度。
        /// </summary>
        /// <param name="value"></param>
        public void setWidth(double value)
        {
            this.MyWidth = value;
        }
        /// <summary>
        /// 获得当前控件的宽度。
        /// </summary>
        /// <returns></returns>
        public double getWidth()
        {
            return this.MyWidth;
        }
        /// <summary>
        /// 设置当前控件的高度。
        /// </summary>
        /// <param name="value"></param>
        public void setHeight(double value)
        {
            this.MyHeight = value;
        }
        /// <summary>
        /// 修改当前控件的宽度。
        /// </summary>
        /// <param name="value"></param>
        public void addWidth(double value)
        {
            // MyWidth reads MainPanel.Width. If that width was never set it is NaN, and adding to
            // NaN still gives NaN.
            this.MyWidth = this.MyWidth + value;
        }
        /// <summary>
        /// 修改当前控件的高度。(注：会影响文本框高度)
        /// </summary>
        /// <param name="value"></param>
        public void addHeight(double value)
        {
            // Grows the panel and the input by the same amount: +10 turns a 30 panel holding a 20
            // input into 40 and 30. Width changes touch only the panel.
            this.MyHeight = this.MyHeight + value;
            this.MainControl.Height = this.MainControl.Height + value;
        }
        /// <summary>
        /// 得到当前控件的高度。
        /// </summary>
        /// <returns></returns>
        public double getHeight()
        {
            return this.MyHeight;
        }
        /// <summary>
        /// 获得当前表单信息的高度(为兼容open控件)。
        /// </summary>
        /// <returns></returns>
        public double getMsgHeight()
        {
            // Always 0, because this control reports no separate caption height.
            return 0;
        }
        /// <summary>
        /// 设置当前控件的顶端位置。
        /// </summary>
        /// <param name="value"></param>
        public void setTop(double value)
        {
            // The position is stored on MainCanvas as its attached Canvas.Top, which reads 0
            // before any set. It does not touch sourceTop, the drag baseline.
            this.CanvasTop = value;
        }
        /// <summary>
        /// 得到当前控件的顶端位置。
        /// </summary>
        /// <returns></returns>
        public double getTop()
        {
            return this.CanvasTop;
        }
        /// <summary>
        /// 设置当前控件的左端位置。
        /// </summary>
        /// <param name="value"></param>
        public void setLeft(double value)
        {
            this.CanvasLeft = value;
        }
        /// <summary>
        /// 得到当前控件的左端位置。
        /// </summary>
        /// <returns></returns>
        public double getLeft()
        {
            return this.CanvasLeft;
        }
        /// <summary>
        /// 增加当前控件文本字体的大小。
        /// </summary>
        /// <param name="value"></param>
        public void setFontSize(double value)
        {
            // Adds to the font size rather than setting it, and grows the panel height by 1.6
            // times the same amount. For example, 5 turns a 12 font and a 30 height into 17 and
            // 38. A negative value shrinks both.
            this.MyFontSize += value;
            this.MyHeight += value * 1.6;
        }
        /// <summary>
        /// 设置当前控件文本字体的大小。
        /// </summary>
        /// <param name="value"></param>
        public void FontSizer(double value)
        {
            this.MyFontSize = value;
        }

        /// <summary>
        /// 得到当前控件文本字体的大小。
        /// </summary>
        /// <returns></returns>
        public double getFontSize()
        {
            return this.MyFontSize;
        }

        /// <summary>
        /// 设置当前控件的显示状态。
        /// </summary>
        /// <param name="value"></param>
        public void setVisiable(Boolean value)
        {
            // Shows or hides the whole panel, and Collapsed also removes it from layout. The
            // caption click, by contrast, toggles only the input.
            if (value)
            {
                this.MainPanel.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.MainPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
       
        /// <summary>
        /// 控件可视范围.
        /// </summary>
        public double ControlOpacity { get; set; }

        /// <summary>
        /// 设置当前表单信息的透明度。(为兼容open控件)
        /// </summary>
        /// <param name="value"></param>
        public void setOpacity(bool value)
        {
            // false fades the panel to 0.03 rather than 0, just above fully transparent, and true
            // restores 1. ControlOpacity is kept equal to the panel value.
            if (!value)
            {
                this.MainPanel.Opacity = 0.03;
                this.ControlOpacity = 0.03;
            }
            else
            {
                this.MainPanel.Opacity = 1;
                this.ControlOpacity = 1;
            }

        }
        /// <summary>
        /// 获得当前表单信息的透明度。(为兼容open控件)
        /// </summary>
        /// <returns></returns>
        public double getOpacity()
        {

            return this.ControlOpacity;
        }
        /// <summary>
        /// 根据当前值，改变透明度。
        /// </summary>
        /// <param name="value"></param>
        public void addOpacity(double value)
        {
            // The change applies only if the result stays above 0.03; otherwise it is ignored
            // entirely. From 0.1, a step of -0.05 gives 0.05, but -0.08 would give 0.02 and leaves
            // 0.1 in place. ControlOpacity is then read back from the panel.
            if ((this.MainPanel.Opacity + value) > 0.03)
            {
                this.MainPanel.Opacity = this.MainPanel.Opacity + value;
                this.ControlOpacity = this.MainPanel.Opacity;
            }


        }

        /// <summary>
        /// 设置当前控件文本颜色。
        /// </summary>
        /// <param name="value"></param>
        public void setColor(Color value)
        {

            // The brush colors only the input text. The stored string is the Color's #AARRGGBB
            // text, so opaque black becomes #FF000000.
            this.MainControl.Foreground = new SolidColorBrush(value);
            this.color = value.ToString();
        }
        /// <summary>
        /// 获得当前控件文本颜色。
        /// </summary>
        /// <returns></returns>
        public string getColor()
        {
            return this.color;
        }
        /// <summary>
        /// 得到当前对象的值。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public Object getValue(String value)
        {
            // Reads public properties of DateText, inherited ones included, by exact
            // case-sensitive name. An unknown or null name returns an empty string. A matching
            // property whose value is null also returns an empty string, as ColumnType does
            // before it is set.
            Type objectType = typeof(DateText);

            String result = "";
            foreach (System.Reflection.PropertyInfo pi in objectType.GetProperties())
            {
                // Every property is checked, even after a match. Convert.ToString formats numbers
                // with the current culture, so getValue("MyFontSize") for a 12 font returns "12".
                if (value == pi.Name) result = Convert.ToString(pi.GetValue(this, null));
            }

            return result;

        }
         
        //////////////////////////////////
        ////IControl的接口实现方式。
        ////
        public string TraceMsg
        {
            get { return traceMsg; }
            set { traceMsg = value; }
        }
        public string ControlType
        {
            get { return controlType; }
            set { controlType = value; }
        }
        public string Message
        {
            // Message is the caption's text; the input's text is DefaultText.
            get { return this.MainMessage.Text; }
            set { this.MainMessage.Text = value; }
        }
        /// <summary>
        /// 获得默认值
        /// </summary>
        /// <returns></returns>
        public string getDefaultValue()
        {
            return this.DefaultText;
        }
        public string DefaultText
        {
            // Reads back whatever is in the input now, so after the user types, getDefaultValue
            // returns the typed text rather than the initial one.
            get { return this.MainControl.Text; }
            set { this.MainControl.Text = value; }
        }

        public double MyFontSize
        {
            // Font size is applied to the input only; the caption keeps its own size.
            get { return this.MainControl.FontSize; }
            set { this.MainControl.FontSize = value; }
        }
        public double CanvasTop
        {
            get { return Convert.ToDouble(this.MainCanvas.GetValue(Canvas.TopProperty)); }
            set { this.MainCanvas.SetValue(Canvas.TopProperty, value); }
        }
        public double CanvasLeft
        {
            get { return Convert.ToDouble(this.MainCanvas.GetValue(Canvas.LeftProperty)); }
            set { this.MainCanvas.SetValue(Canvas.LeftProperty, value); }
        }
        public double MyWidth
        {
            // Width and height belong to MainPanel; the input's height is MyTextHeight.
            get { return Convert.ToDouble(this.MainPanel.Width); }
            set { this.MainPanel.Width = value; }
        }
        public double MyHeight
        {
            get { return Convert.ToDouble(this.MainPanel.Height); }
            set { this.MainPanel.Height = value; }
        }
        public void setMyTextHeight(double value)
        {
            // Has the same effect as assigning MyTextHeight.
            this.MainControl.Height = value;
        }
        public double MyTextHeight
        {
            get { return this.MainControl.Height; }
            set { this.MainControl.Height = value; }
        }
        /// <summary>
        /// 得到当前位置信息。
        /// </summary>
        /// <returns></returns>
        public string GetPosition()
        {
            // Returns the position captured at the last press as text. It is not the live
            // position, because drag moves do not refresh it.
            return this.traceMsg;
        }
        /// <summary>
        /// DataGetterDelegate
        /// </summary>
        /// <returns></returns>
        public delegate string GetPositionMethodDelegate();
        //////////////////////////////////

        #region 编辑拖拽逻辑
        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Expects the sender to be the panel being dragged. Capturing the mouse keeps move and
            // release events arriving even when the pointer leaves the panel.
            Panel panel = sender as Panel;
            //lacation for move
            mouseVerticalPosition = e.GetPosition(null).Y;
            mouseHorizontalPosition = e.GetPosition(null).X;

            isMouseCaptured = true;
            panel.CaptureMouse();

            // Records MainPanel's "top:left" at the start of a drag for GetPosition, for example
            // "0:0" for a panel that has never been dragged.
            this.traceMsg = this.MainPanel.GetValue(Canvas.TopProperty).ToString() + ":" + this.MainPanel.GetValue(Canvas.LeftProperty).ToString();

        }
        private void panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;

            isMouseCaptured = false;
            // Release ends the drag. The -1 values are overwritten at the next press, before any
            // move can use them.
            panel.ReleaseMouseCapture();

            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            Panel panel = sender as Panel;

            // Moves made without a prior press on the panel are ignored.
            if (isMouseCaptured)
            {
                // The step since the previous event, measured from the root so the panel's own
                // movement does not skew it.
                double height = e.GetPosition(null).Y - mouseVerticalPosition;
                double width = e.GetPosition(null).X - mouseHorizontalPosition;
                // The new panel offset is its current attached offset plus the step.
                double relativeTop = height + Convert.ToDouble(panel.GetValue(Canvas.TopProperty));
                double relativeLeft = width + Convert.ToDouble(panel.GetValue(Canvas.LeftProperty));

                // CanvasTop is rebuilt from the construction baseline plus the panel's whole
                // offset, not incremented. With sourceTop 100, panel top 0 and the mouse moving
                // from y 50 to 60, relativeTop is 10 and CanvasTop becomes 110. A further move to
                // 65 gives 15 and 115. A top set later with setTop or addTop is therefore replaced
                // on the next drag move.
                this.CanvasTop = this.sourceTop + relativeTop;
                this.CanvasLeft = this.sourceLeft + relativeLeft;

                // Updates the panel's own offset as well, so the next move adds to it.
                panel.SetValue(Canvas.TopProperty, relativeTop);
                panel.SetValue(Canvas.LeftProperty, relativeLeft);

                // Makes the next step relative to this event rather than to the press point, so no
                // distance is counted twice.
                mouseVerticalPosition = e.GetPosition(null).Y;
                mouseHorizontalPosition = e.GetPosition(null).X;



            }
        }
        #endregion
        /// <summary>
        /// 点击label时，切换日期控件的显示状态。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainMessage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the caption shows or hides only the input; the caption and the panel stay
            // as they are.
            if (this.MainControl.Visibility == System.Windows.Visibility.Visible)
            {
                this.MainControl.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.MainControl.Visibility = System.Windows.Visibility.Visible;
            }

        }
        /// <summary>
        /// 销毁数据
        /// </summary>
        public void Dispose()
        {
            // Once this runs, AddValiDate must not be called, because it adds to these lists.
            // DoValiDate checks ValiDateList for null and then returns false.
            this.ValiDateList = null;
            this.Params = null;
            this.Output = null;
        }
        /// <summary>
        /// 设置数据类型，用来建表。
        /// </summary>
        /// <param name="value"></param>
        public void setColumnType(string value)
        {
            this.ColumnType = value;
        }
        /// <summary>
        /// 设置数据长度，用来建表。
        /// </summary>
        /// <param name="value"></param>
        public void setColumnSize(string value)
        {
            this.ColumnSize = value;
        }

        /// <summary>
        /// 设置数据是否可以为null(不能为null就设为true)，用来建表。
        /// </summary>
        /// <param name="value"></param>
        public void setIsNull(Boolean value)
        {
            this.IsNull = value;
        }
        /// <summary>
        /// 获取数据类型，用来建表。
        /// </summary>
        /// <returns></returns>
        public string getColumnType()
        {
            return this.ColumnType;
        }
        /// <summary>
        /// 获取数据长度，用来建表。
        /// </summary>
        /// <returns></returns>
        public string getColumnSize()
        {
            return this.ColumnSize;
        }
        /// <summary>
        /// 获取数据是否可以为null(不能为null就设为true)，用来建表。
        /// </summary>
        /// <returns></returns>
        public bool getIsNull()
        {
            return this.IsNull;
        }
        /// <summary>
        /// 移动控件的顶端位置。
        /// </summary>
        /// <param name="value"></param>
        public void addTop(double value)
        {
            // Moves relative to the current canvas position and leaves sourceTop, the drag
            // baseline, unchanged.
            this.CanvasTop = this.CanvasTop + value;
        }
        /// <summary>
        /// 移动控件的左端位置。
        /// </summary>
        /// <param name="value"></param>
        public void addLeft(double value)
        {
            this.CanvasLeft = this.CanvasLeft + value;
        }
        public void setDefaultValue(string value)
        {
            // Replaces the input's current text.
            this.DefaultText = value;
        }



        /// <summary>
        /// 控件验证功能
        /// </summary>

        private string validate1;
        /// <summary>
        /// The four validation strings and the expression are plain storage: their setters and
        /// getters pass the string through unchanged, null included.
        /// </summary>
        private string validate2;
        private string validate3;
        private string validate4;
        private string expression;

        public string Validate1
        {
            get { return validate1; }
            set { validate1 = value; }
        }
        public string Validate2
        {
            get { return validate2; }
            set { validate2 = value; }
        }
        public string Validate3
        {
            get { return validate3; }
            set { validate3 = value; }
        }
        public string Validate4
        {
            get { return validate4; }
            set { validate4 = value; }
        }

        public string getValidate1()
        {
            return this.Validate1;
        }
        public void setValidate1(string exp)
        {
            this.Validate1 = exp;
        }

        public string getValidate2()
        {
            return this.Validate2;
        }

        public void setValidate2(string exp)
        {
            this.Validate2 = exp;
        }
        public string getValidate3()
        {
            return this.Validate3;
        }

        public void setValidate3(string exp)
        {
            this.Validate3 = exp;
        }
        public string getValidate4()
        {
            return this.Validate4;
        }

        public void setValidate4(string exp)
        {
            this.Validate4 = exp;
        }
        /// <summary>
        /// ValiDateList, Params and Output are parallel lists, and entry i of each forms one rule.
        /// AddValiDate appends to all three together, and DoValiDate indexes Params and Output by
        /// the position in ValiDateList. Adding to one list alone would misalign the rules.
        /// </summary>
        public System.Collections.Generic.List<ValiDateType> ValiDateList = new System.Collections.Generic.List<ValiDateType>();
        public System.Collections.Generic.List<object> Params = new System.Collections.Generic.List<object>();
        public System.Collections.Generic.List<string> Output = new System.Collections.Generic.List<string>();

        /// <summary>
        /// 添加验证类型
        /// </summary>
        public void AddValiDate(ValiDateType vt, object param, string outPut)
        {
            this.ValiDateList.Add(vt);
            this.Params.Add(param);
            this.Output.Add(outPut);
               
        }

        /// <summary>
        /// 验证方式
        /// </summary>
        /// <returns></returns>
        public Boolean DoValiDate()
        {
           
            // flag becomes true when any rule fails. True therefore means at least one error, and
            // false means every rule passed or there are no rules.
            Boolean flag=false;

            if (this.ValiDateList != null)
            {
                // Every rule is checked and a failure does not stop the loop, so two failing rules
                // produce two message boxes and a return of true.
                for (int i = 0; i < this.ValiDateList.Count; i++)
                {
                    // A non-empty string from Validate.DoValidate marks a failure and is the text
                    // shown. It is computed again for the message box below.
                    if (CrmWinSLLib.Validate.DoValidate(this.ValiDateList[i], this.MainControl.Text, this.Params[i],this.Output[i]) != string.Empty)
                    {
                        flag =true;
                        // The message starts with the caption text in 【】 and the control name in
                        // [], followed by the rule's text on a new line.
                        MessageBox.Show("【" + this.MainMessage.Text + "】" + "[" + this.Name + "]" + ":\n" + CrmWinSLLib.Validate.DoValidate(this.ValiDateList[i], this.MainControl.Text, this.Params[i], this.Output[i]), "昕友验证控件:验证错误提示", MessageBoxButton.OK);
                    }
                }
            }

            return flag;
        }
        /// <summary>
        /// expression表达式。
        /// </summary>
       
        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }
        public string getExpression()
        {
            return this.Expression;
        }

        public void setExpression(string exp)
        {
            this.Expression = exp;
        }





    }
}
