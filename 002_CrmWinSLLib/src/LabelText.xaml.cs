/*
 * A XAML user control that shows a caption (MainMessage) above an input text element
 * (MainControl), both inside MainPanel, which sits on MainCanvas. A form designer uses it to
 * place, resize, recolor, fade and validate the field. Geometry, text and font properties read and
 * write these XAML elements directly, so the control keeps no separate copy of them. Position is
 * held in two places: CanvasTop/CanvasLeft on MainCanvas give the absolute place, and MainPanel's
 * canvas offset holds the distance moved since construction. Dragging, arrow keys and
 * addTop/addLeft keep the two in step, and validation rules queued with AddValiDate are run
 * together by DoValiDate.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using CrmWinSLLib.Utils;
using System.Collections.Generic;

namespace CrmWinSLLib
{
    public partial class LabelText : UserControl, IControl, IDisposable, IResize, IExpression, IValidate
    {
        /// <summary>
        /// Debug text for locating the control. It starts as a placeholder and is replaced with
        /// MainPanel's "top:left" on each left-button press; GetPosition returns it and matches
        /// GetPositionMethodDelegate.
        /// </summary>
        private string traceMsg = "x:y = ";
        public string GetPosition() { return traceMsg; }

        #region 构造函数

        /// <summary>
        /// Builds only the XAML tree, so sourceTop and sourceLeft stay 0 and MainPanel's offset
        /// equals the absolute canvas position.
        /// </summary>
        public LabelText()
        {
            InitializeComponent();
        }

        public LabelText(string controlID, string controlName, string controlType,
                         string message, double top, double left, double width, double height, double msgHeight,
                         string defaultText, System.Windows.Media.Color colr, double opacity, double fontsize, 
                         string ColumnType, string ColumnSize, bool IsNull,
                         string exp, string vali1, string vali2, string vali3, string vali4)
        {
            // InitializeComponent must run first because every setter below writes to named XAML
            // elements (MainPanel, MainControl, MainMessage, MainCanvas).
            InitializeComponent();
            // setControlID and setControlName both write Name, so ID and name are one value, and
            // controlName, set next, is the one kept.
            setControlID(controlID);
            setControlName(controlName);
            setControlType(controlType);
            setMessage(message);
            setTop(top);
            setLeft(left);
            this.MyWidth = width;
            this.MyHeight = height;
            this.MsgHeight = msgHeight;
            this.DefaultText = defaultText;
            // The construction position becomes the baseline: later moves store only the
            // difference in MainPanel's canvas offset, so CanvasTop equals sourceTop plus that
            // offset.
            this.sourceTop = top;
            this.sourceLeft = left;
            this.ControlOpacity = opacity;
            // setColor also keeps the color's string form for getColor.
            this.setColor(colr);
            this.FontSizer(fontsize);
            this.setColumnSize(ColumnSize);
            this.setColumnType(ColumnType);
            this.setIsNull(IsNull);
            setExpression(exp);
            setValidate1(vali1);
            setValidate2(vali2);
            setValidate3(vali3);
            setValidate4(vali4);
        }

        /// <summary>
        /// Layout-only constructor that sets an explicit input height instead of a caption height.
        /// It leaves ColumnType, ColumnSize, IsNull, Expression and the four Validate strings at
        /// their defaults.
        /// </summary>
        public LabelText(string controlID, string controlName, string controlType,
                         string message, double top, double left, double width, double height,
                         string defaultText, double textHeight, System.Windows.Media.Color colr, double opacity, double fontsize)
        {
            InitializeComponent();
            setControlID(controlID);
            setControlName(controlName);
            setControlType(controlType);
            setMessage(message);
            setTop(top);
            setLeft(left);
            this.MyWidth = width;
            this.MyHeight = height;
            this.DefaultText = defaultText;
            this.MyTextHeight = textHeight;
            this.sourceTop = top;
            this.sourceLeft = left;
            this.ControlOpacity = opacity;
            this.setColor(colr);
            this.FontSizer(fontsize);
        }
        #endregion 构造函数

        /// <summary>
        /// 用于校验的类型
        /// </summary>
        public string ColumnType
        {
            get;
            set;
        }

        /// <summary>
        /// 用于校验的长度
        /// </summary>
        public string ColumnSize
        {
            get;
            set;
        }

        /// <summary>
        /// 用于校验是否可为空
        /// </summary>
        public bool IsNull
        {
            get;
            set;
        }

        #region IControl 成员

        public string getControlName()
        {
            return this.Name;
        }

        public void setControlName(string value)
        {
            this.Name = value;
        }

        /// <summary>
        /// Returns the same Name as getControlName; there is no separate ID field.
        /// </summary>
        public string getControlID()
        {
            return this.Name;
        }

        public void setControlID(string value)
        {
            this.Name = value;
        }

        public string getControlType()
        {
            return controlType;
        }
        /// <summary>
        /// Backing field shared with the ControlType property, so setControlType and ControlType
        /// are interchangeable.
        /// </summary>
        private string controlType;

        public void setControlType(string value)
        {
            this.controlType = value;
        }

        public string getMessage()
        {
            return this.Message;
        }

        public string getDefaultValue()
        {
            return this.DefaultText;
        }

        public void setMessage(string value)
        {
            this.Message = value;
        }

        public void setWidth(double value)
        {
            this.MyWidth = value;
        }

        public double getWidth()
        {
            return this.MyWidth;
        }

        public void setHeight(double value)
        {
            this.MyHeight = value;
        }

        public void addWidth(double value)
        {
            this.MyWidth += value;
        }

        /// <summary>
        /// Height grows on both the outer panel and the input, so the extra space goes to the
        /// input. addWidth, by contrast, widens only the panel.
        /// </summary>
        public void addHeight(double value)
        {
            this.MyHeight += value;
            this.MainControl.Height += value;
        }

        public double getHeight()
        {
            return this.MyHeight;
        }

        public double getMsgHeight()
        {
            return MsgHeight;
        }

        public void setTop(double value)
        {
            this.CanvasTop = value;
        }

        public double getTop()
        {
            return this.CanvasTop;
        }

        public void setLeft(double value)
        {
            this.CanvasLeft = value;
        }

        public double getLeft()
        {
            return this.CanvasLeft;
        }

        /// <summary>
        /// Adds to the font size rather than setting it, and grows the panel by 1.6 times the same
        /// step to fit the text. For example, +5 raises the font size by 5 and the height by 8.
        /// FontSizer is the absolute setter.
        /// </summary>
        public void setFontSize(double value)
        {
            this.MyFontSize += value;
            this.MyHeight += value * 1.6;
        }

        public void FontSizer(double value)
        {
            this.MyFontSize = value;
        }

        public double getFontSize()
        {
            return this.MyFontSize;
        }

        /// <summary>
        /// Collapsed rather than hidden, so a hidden control also frees its layout space.
        /// </summary>
        public void setVisiable(bool value)
        {
            if (value)
                this.MainPanel.Visibility = Visibility.Visible;
            else
                this.MainPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opacity lives on MainPanel, so caption and input fade together.
        /// </summary>
        public double ControlOpacity
        {
            get
            {
                return this.MainPanel.Opacity;
            }
            set
            {
                this.MainPanel.Opacity = value;
            }
        }

        /// <summary>
        /// false dims the control to 0.03 instead of 0, leaving it faintly visible; true restores
        /// full opacity.
        /// </summary>
        public void setOpacity(bool value)
        {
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

        public double getOpacity()
        {
            return this.ControlOpacity;
        }

        /// <summary>
        /// Applies the step only if the result stays above 0.03. For example, from 0.05 a step of
        /// -0.02 would give exactly 0.03 and is ignored, so fading through this method never goes
        /// to or below 0.03.
        /// </summary>
        public void addOpacity(double value)
        {
            if ((this.MainPanel.Opacity + value) > 0.03 )
            {
                this.MainPanel.Opacity += value;
                this.ControlOpacity = this.MainPanel.Opacity;
            }
        }

        public void setColor(System.Windows.Media.Color value)
        {
            this.MainControl.Foreground = new System.Windows.Media.SolidColorBrush(value);
            color = value.ToString();
        }
        /// <summary>
        /// Holds Color.ToString() of the last setColor call; it stays null if setColor was never
        /// called, as with the parameterless constructor.
        /// </summary>
        public string color;

        public string getColor()
        {
            return color;
        }

        /// <summary>
        /// Looks up a public property of LabelText by exact, case-sensitive name through reflection
        /// and returns its value as a string. An unknown name yields "", and a null value also
        /// converts to "". For example, getValue("Message") returns the caption text.
        /// </summary>
        public object getValue(string value)
        {
            System.Type T = typeof(LabelText);
            String result = "";
            System.Reflection.PropertyInfo pi;
            System.Reflection.PropertyInfo[] pis;
            // The list includes the element-backed properties such as Message and MyWidth, so
            // their values are read live from the XAML elements.
            pis = T.GetProperties();
            for (int i = 0; i < pis.Length; i++)
            {
                pi = (System.Reflection.PropertyInfo)pis[i];
                if (value == pi.Name)
                    result = Convert.ToString(pi.GetValue(this, null));
            }

            return result;
        }
        #endregion IControl 成员

        #region IResize 成员

        /// <summary>
        /// 帮助定位问题
        /// </summary>
        public string TraceMsg
        {
            get { return traceMsg; }
            set { traceMsg = value; }
        }

        /// <summary>
        /// 控件类型。帮助转换时记忆宽度高度时产生偏差的问题。例如Text需要记忆Text的高度，但高度在 Text中是H+控件高度，所以这里就默认 -= 或 += 减去控件的高度
        /// 控件区分文本类型和控件类型，文本类型有：label\datetime\numeric\email\rmb\mobile\文本，控件类型有text\radio\dropdown等
        /// </summary>
        public string ControlType
        {
            get { return controlType; }
            set { controlType = value; }
        }

        /// <summary>
        /// 标签名称
        /// </summary>
        public string Message
        {
            get { return this.MainMessage.Text; }
            set { this.MainMessage.Text = value; }
        }

        /// <summary>
        /// Reads the input's current text, so after the user edits the field it returns the edited
        /// text, not the original default.
        /// </summary>
        public string DefaultText
        {
            get { return this.MainControl.Text; }
            set { this.MainControl.Text = value; }
        }

        public double MyFontSize
        {
            get { return this.MainControl.FontSize; }
            set { this.MainControl.FontSize = value; }
        }

        public double CanvasTop
        {
            get {
                return Convert.ToDouble(this.MainCanvas.GetValue(Canvas.TopProperty));
            }
            set { this.MainCanvas.SetValue(Canvas.TopProperty, value); }
        }

        public double CanvasLeft
        {
            get { return Convert.ToDouble(this.MainCanvas.GetValue(Canvas.LeftProperty)); }
            set { this.MainCanvas.SetValue(Canvas.LeftProperty, value); }
        }

        /// <summary>
        /// If no width has been set, this reads NaN, the unset Width value.
        /// </summary>
        public double MyWidth
        {
            get { return Convert.ToDouble(this.MainPanel.Width); }
            set { this.MainPanel.Width = value; }
        }

        /// <summary>
        /// 控件+控件名称的高度
        /// </summary>
        public double MyHeight
        {
            get { return Convert.ToDouble(this.MainPanel.Height); }
            set { this.MainPanel.Height = value; }
        }

        /// <summary>
        /// 标签名称的高度也设置
        /// </summary>
        public double MsgHeight
        {
            get { return Convert.ToDouble(this.MainMessage.Height); }
            set { this.MainMessage .Height = value; }
        }
        #endregion IResize 成员

        #region 文本框比较大时才用的属性方法
        /// <summary>
        /// 设置文本框的高度
        /// </summary>
        /// <param name="value"></param>
        public void setMyTextHeight(double value)
        {
            this.MainControl.Height = value;
        }

        /// <summary>
        /// The same value that setMyTextHeight writes; addHeight also changes it.
        /// </summary>
        public double MyTextHeight
        {
            get { return this.MainControl.Height; }
            set { this.MainControl.Height = value; }
        }
        #endregion 文本框比较大时才用的属性方法

        /// <summary>
        /// 帮助定位问题
        /// </summary>
        public delegate string GetPositionMethodDelegate();

        #region 鼠标操作事件
        /// <summary>
        /// Pointer positions from the previous press or move, in root coordinates; they are set to
        /// -1 after release.
        /// </summary>
        private Boolean isMouseCaptured;    //是否按下鼠标
        private Double mouseVerticalPosition;
        private Double mouseHorizontalPosition;

        /// <summary>
        /// 鼠标按下面板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;
            // GetPosition(null) measures relative to the application root, so the deltas in
            // panel_MouseMove are not affected by the panel moving under the pointer.
            mouseVerticalPosition = e.GetPosition(null).Y;
            mouseHorizontalPosition = e.GetPosition(null).X;
            isMouseCaptured = true;
            // Capture keeps move and up events coming to the panel even when a fast drag leaves
            // its bounds.
            panel.CaptureMouse();
            traceMsg = this.MainPanel.GetValue(Canvas.TopProperty).ToString()
                + ":" + this.MainPanel.GetValue(Canvas.LeftProperty).ToString();
        }

        /// <summary>
        /// 鼠标抬起面板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;
            isMouseCaptured = false;
            panel.ReleaseMouseCapture();
            // -1 marks that no drag is in progress; panel_MouseMove checks isMouseCaptured, not
            // these values.
            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }

        /// <summary>
        /// 鼠标在面板上移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            Panel panel = sender as Panel;
            if (isMouseCaptured)
            {
                // The move is incremental: the pointer change since the last event is added to the
                // panel's current canvas offset, then the stored pointer advances. For example,
                // with sourceTop 100 and offset 0, a 5 px move down gives offset 5 and CanvasTop
                // 105.
                double newValue1 = e.GetPosition(null).Y - mouseVerticalPosition;
                double newValue2 = e.GetPosition(null).X - mouseHorizontalPosition;
                double canvasTop = newValue1 + (double)panel.GetValue(Canvas.TopProperty);
                double canvasLeft = newValue2 + (double)panel.GetValue(Canvas.LeftProperty);
                // The absolute position is rebuilt from the baseline plus the new offset, so
                // getTop and getLeft follow the drag.
                CanvasTop = sourceTop + canvasTop;
                CanvasLeft = sourceLeft + canvasLeft;
                panel.SetValue(Canvas.TopProperty, canvasTop);
                panel.SetValue(Canvas.LeftProperty, canvasLeft);
                mouseVerticalPosition = e.GetPosition(null).Y;
                mouseHorizontalPosition = e.GetPosition(null).X;
            }
        }

        /// <summary>
        /// 鼠标按下标签事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainMessage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the caption toggles only the input's visibility; the caption stays shown.
            if (this.MainControl.Visibility == Visibility.Visible)
                this.MainControl.Visibility = Visibility.Collapsed;
            else
                this.MainControl.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Position given at construction, used as the baseline for the panel offsets in addTop,
        /// addLeft and the drag handler.
        /// </summary>
        private double sourceTop;
        private double sourceLeft;
        #endregion 鼠标操作事件

        #region IValidate 成员

        /// <summary>
        /// Three parallel lists: entry i of ValiDateList, Params and Output together form one rule,
        /// so they must grow together through AddValiDate.
        /// </summary>
        public List<ValiDateType> ValiDateList = new List<ValiDateType>();
        public List<object> Params = new List<object>();
        public List<string> Output = new List<string>();
        public void AddValiDate(ValiDateType vt, object param, string outPut)
        {
            ValiDateList.Add(vt);
            Params.Add(param);
            Output.Add(outPut);
        }
        /// <summary>
        /// Returns true when at least one rule fails, so true means invalid; with no rules it
        /// returns false.
        /// </summary>
        public bool DoValiDate()
        {
            bool result = false;
            if (ValiDateList != null)
            {
                for (int i = 0; i < ValiDateList.Count; i++)
                {
                    
                    // A non-empty string from Validate.DoValidate is the failure message, and ""
                    // means the rule passed.
                    if (Validate.DoValidate(ValiDateList[i], this.MainControl.Text, Params[i], Output[i])!= "")
                    {
                        // On failure the border turns red (#FFFF0000 parsed by RGButils), and a
                        // message box shows the caption, the control Name and the message, one box
                        // per failing rule.
                        result = true;
                        Color c = new Color();
                        c = CrmWinSLLib.Utils.RGButils.FormString("#FFFF0000");
                        this.MainControl.BorderBrush = new SolidColorBrush(c);
                        MessageBox.Show( "【"+this.MainMessage.Text+"】["
                            +this.Name+"]:\n"+ Validate.DoValidate(ValiDateList[i], MainControl.Text, Params[i], Output[i]),
                            "昕友验证控件:验证错误提示", MessageBoxButton.OK);
                    }
                    else
                    {
                        // A passing rule clears the border, so after the loop the border reflects
                        // only the last rule checked, while result stays true if any earlier rule
                        // failed.
                        this.MainControl.BorderBrush = null;
                    }
                }
            }
            return result;
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Drops the three rule lists. DoValiDate then skips its loop, but AddValiDate must not be
        /// called afterwards because it adds to these lists.
        /// </summary>
        public void Dispose()
        {
            ValiDateList = null;
            Params = null;
            Output = null;
        }
        #endregion

        #region IValidate 成员

        public void setColumnType(string value)
        {
            this.ColumnType = value;
        }

        public void setColumnSize(string value)
        {
            this.ColumnSize = value;
        }

        public void setIsNull(bool value)
        {
            this.IsNull = value;
        }

        public string getColumnType()
        {
            return this.ColumnType;
        }

        public string getColumnSize()
        {
            return this.ColumnSize;
        }

        public bool getIsNull()
        {
            return this.IsNull;
        }
        #endregion

        private void MainCanvas_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys move the field by 2 px each press. CanvasTop and CanvasLeft change
            // together with MainPanel's offset, as addTop and addLeft keep them.
            if (e.Key == Key.Up)
            {
                this.addTop(-2);
            }
            if (e.Key == Key.Down)
            {
                this.addTop(2);
            }
            if (e.Key == Key.Right)
            {
                this.addLeft(2);
            }
            if (e.Key == Key.Left)
            {
                this.addLeft(-2);
            }
        }

        /// <summary>
        /// Moves the absolute position by value and sets MainPanel's offset to the total distance
        /// from the construction position. For example, with sourceTop 100 and CanvasTop 104,
        /// addTop(-2) gives CanvasTop 102 and offset 2.
        /// </summary>
        public void addTop(double value)
        {
            this.CanvasTop += value;
            this.MainPanel.SetValue(Canvas.TopProperty, this.CanvasTop - this.sourceTop);
        }

        /// <summary>
        /// Same rule as addTop on the horizontal axis, using sourceLeft as the baseline.
        /// </summary>
        public void addLeft(double value)
        {
            this.CanvasLeft += value;
            this.MainPanel.SetValue(Canvas.LeftProperty, this.CanvasLeft - this.sourceLeft);
        }

        /// <summary>
        /// DefaultText already writes MainControl.Text, so both lines set the same input text.
        /// </summary>
        public void setDefaultValue(string value)
        {
            this.DefaultText = value;
            this.MainControl.Text = value;
        }

        #region IExpression 成员
        /// <summary>
        /// Expression and Validate1 to Validate4 are stored as given; DoValiDate checks only the
        /// rules queued in ValiDateList.
        /// </summary>
        public string Expression
        {
            get;
            set;
        }
        public string getExpression()
        {
            return this.Expression;
        }

        public void setExpression(string exp)
        {
            this.Expression = exp;
        }

        public string Validate1
        {
            get;
            set;
        }

        public string Validate2
        {
            get;
            set;
        }

        public string Validate3
        {
            get;
            set;
        }

        public string Validate4
        {
            get;
            set;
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
        #endregion


    }
}
