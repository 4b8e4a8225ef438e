/*
 * A read-only caption control for the form designer: a panel on a canvas holding one text element,
 * MainMessage, with the same get/set surface as the other form controls. Font size and color apply
 * to that caption. getDefaultValue always returns an empty string and setDefaultValue ignores its
 * argument. Position lives on MainCanvas, and size and opacity on MainPanel. Dragging with the
 * mouse moves the panel offset and the canvas position together, measured from the top and left
 * given at construction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace CrmWinSLLib
{
    /// <summary>
    /// 只读标签控件使用类
    /// </summary>
    public partial class Label : UserControl, IControl, IResize
    {
        //拖动控件逻辑开始
        private bool isMouseCaptured;
        /// <summary>
        /// Last mouse position relative to the root, used to compute each drag step. It is -1 after
        /// release until the next press.
        /// </summary>
        private double mouseVerticalPosition;
        private double mouseHorizontalPosition;
        /// <summary>
        /// 坐标的偏离是从某点开始的
        /// </summary>
        private double sourceTop;
        /// <summary>
        /// Top and left given at construction. Every drag move sets the canvas position to these
        /// values plus the panel's drag offset. Both are 0 after the parameterless constructor.
        /// </summary>
        private double sourceLeft;
        private string controlType;

        //属性
        /// <summary>
        /// control的扩展方法之用
        /// </summary>
        private string traceMsg = "x:y = ";
        /// <summary>
        /// Text returned by GetPosition; each press on the panel replaces it with the panel's
        /// "top:left".
        /// </summary>
        public string TraceMsg
        {
            get { return traceMsg; }
            set { traceMsg = value; }
        }
        /// <summary>
        /// 控制过程扩展之用
        /// </summary>
        public string Message
        {
            // Message and the font and color members all act on MainMessage, the only text element
            // here.
            get { return this.MainMessage.Text; }
            set { this.MainMessage.Text = value; }
        }
        /// <summary>
        /// 获得控件的类型
        /// </summary>
        public string ControlType
        {
            get { return controlType; }
            set { controlType = value; }
        }

        /// <summary>
        /// 设置为抽象以总览控件的方法属性。
        /// </summary>
        public double MyFontSize
        {
            get { return this.MainMessage.FontSize; }
            set { this.MainMessage.FontSize = value; }
        }
        public double CanvasTop
        {
            // Reads the attached Canvas.Top of MainCanvas, which is 0 before any set.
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
            // The panel's width. It is NaN if never set, and addWidth keeps it NaN.
            get { return Convert.ToDouble(this.MainPanel.Width); }
            set { this.MainPanel.Width = value; }
        }
        public double MyHeight
        {
            get { return Convert.ToDouble(this.MainPanel.Height); }
            set { this.MainPanel.Height = value; }
        }

        /// <summary>
        /// 获得位置信息
        /// </summary>
        /// <returns></returns>
        public string GetPosition()
        {
            // Returns the position at the last press, not the live one.
            return this.traceMsg;
        }




        /// <summary>
        /// 设置成公共字段，暂时如此
        /// </summary>
        public string color;

        /// <summary>
        /// 新建Label控件
        /// </summary>
        public Label()
        {
            // Names the label with a new GUID string, so labels created this way get distinct
            // names. It sets ControlOpacity to 1 without touching MainPanel.Opacity.
            this.traceMsg = "x:y = ";
            InitializeComponent();
            this.Name = Guid.NewGuid().ToString();
            this.sourceTop = 0;
            this.sourceLeft = 0;

            this.ControlOpacity = 1;
        }

        /// <summary>
        /// Label类的构造方法
        /// </summary>
        public Label(string name, string controlType, string message
            , double top, double left, double width, double height, Color colr, double opacity, double fontsize)
        {

            // InitializeComponent runs first because the setters below write to MainMessage,
            // MainPanel and MainCanvas.
            InitializeComponent();
            // Name is set directly; getControlName and getControlID both return it.
            this.Name = name;
            this.setControlType(controlType);
            this.setMessage(message);
            this.setTop(top);
            this.setLeft(left);
            this.MyWidth = width;
            this.MyHeight = height;

            // Drag baseline, read on every move in panel_MouseMove.
            this.sourceTop = top;
            this.sourceLeft = left;
            // Both ControlOpacity and MainPanel.Opacity take the argument.
            this.ControlOpacity = opacity;
            this.MainPanel.Opacity = opacity;
            this.setColor(colr);
            // Assigns the font size outright; setFontSize would add to it instead.
            this.FontSizer(fontsize);
        }
        //属性拖拽

        public string getControlName()
        {
            return this.Name;
        }

        public void setControlName(string value)
        {
            this.Name = value;
        }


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
            return this.controlType;
        }
        public void setControlType(string value)
        {
            this.controlType = value;
        }

        public string getMessage()
        {
            return this.Message;
        }
        public void setMessage(string value)
        {
            this.Message = value;
        }


        public string getDefaultValue()
        {
            // A label holds no value, so its default is always an empty string.
            return "";
        }

        public void setWidth(double value)
        {

            // Assigns the width; addWidth adds to it.
            this.MyWidth = value;
        }
        public double getWidth()
        {
            return this.MyWidth;
        }

        public void setHeight(double value)
        {

            // Assigns the height; addHeight adds to it.
            this.MyHeight = value;
        }

        public double getHeight()
        {
            return this.MyHeight;
        }

        /// <summary>
        /// 只是为兼容open，就返回0吧。
        /// </summary>
        /// <returns></returns>
        public double getMsgHeight()
        {
            return 0;
        }
        public void addWidth(double value)
        {

            this.MyWidth += value;
        }
        public void addHeight(double value)
        {

            // Only the panel grows; unlike the date control, the caption's height is not changed.
            this.MyHeight += value;
        }

        public void setTop(double value)
        {

            // Assigns the top; addTop adds to it.
            this.CanvasTop = value;
        }
        public double getTop()
        {
            return this.CanvasTop;
        }

        public void setLeft(double value)
        {

            // Assigns the left; addLeft adds to it.
            this.CanvasLeft = value;
        }

        public double getLeft()
        {
            return this.CanvasLeft;
        }


        /// <summary>
        /// 增加值
        /// </summary>
        /// <param name="value"></param>
        public void setFontSize(double value)
        {
            // Adds to the font size, and adds 1.6 times the same amount to the panel height. For
            // example, 4 turns a 10 font and a 25 height into 14 and 31.4.
            this.MyFontSize += value;
            this.MyHeight += value * 1.6;
        }
        /// <summary>
        /// 设置控件的字体
        /// </summary>
        public void FontSizer(double value)
        {
            this.MyFontSize = value;
        }
        public double getFontSize()
        {
            return this.MyFontSize;
        }
        public void setVisiable(Boolean value)
        {
            // Collapsed removes the panel from layout as well as hiding it.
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
        /// 控件透明度
        /// </summary>
        public double ControlOpacity { get; set; }

        /// <summary>
        /// 取得控件透明度
        /// </summary>
        public double getOpacity()
        {
            return this.ControlOpacity;
        }


        public void setColor(Color value)
        {
            // The string kept in color is the #AARRGGBB form of the Color.
            this.MainMessage.Foreground = new SolidColorBrush(value);
            this.color = value.ToString();
        }

        /// <summary>
        /// 获得控件文本颜色。
        /// </summary>
        public string getColor()
        {
            return this.color;
        }



        /// <summary>
        /// 拖拽逻辑----开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Expects the sender to be the dragged panel. Capturing the mouse keeps move and
            // release events coming while the pointer is outside the panel.
            Panel panel = sender as Panel;
            //lacation for move
            mouseVerticalPosition = e.GetPosition(null).Y;
            mouseHorizontalPosition = e.GetPosition(null).X;

            isMouseCaptured = true;
            panel.CaptureMouse();

            // Records MainPanel's "top:left" at the start of the drag, for GetPosition.
            this.traceMsg = this.MainPanel.GetValue(Canvas.TopProperty).ToString() + ":" + this.MainPanel.GetValue(Canvas.LeftProperty).ToString();

        }
        /// <summary>
        /// 拖拽的逻辑----结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;

            isMouseCaptured = false;
            panel.ReleaseMouseCapture();

            // -1 marks that no drag is under way; the next press overwrites both values before any
            // move reads them.
            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }
        /// <summary>
        /// 控制拖拽的---方法体的逻辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            Panel panel = sender as Panel;

            if (isMouseCaptured)
            {
                // The step since the last event, measured relative to the root.
                double height = e.GetPosition(null).Y - mouseVerticalPosition;
                double width = e.GetPosition(null).X - mouseHorizontalPosition;
                double relativeTop = height + Convert.ToDouble(panel.GetValue(Canvas.TopProperty));
                double relativeLeft = width + Convert.ToDouble(panel.GetValue(Canvas.LeftProperty));

                // Rebuilt from the baseline, not incremented. With sourceLeft 40, panel left 5 and
                // a 3-pixel step, relativeLeft is 8 and CanvasLeft is 48. A left set by setLeft or
                // addLeft after construction is replaced by the next drag move.
                this.CanvasTop = this.sourceTop + relativeTop;
                this.CanvasLeft = this.sourceLeft + relativeLeft;

                panel.SetValue(Canvas.TopProperty, relativeTop);
                panel.SetValue(Canvas.LeftProperty, relativeLeft);

                // The next step is measured from this point.
                mouseVerticalPosition = e.GetPosition(null).Y;
                mouseHorizontalPosition = e.GetPosition(null).X;



            }
        }

        public void setOpacity(bool value)
        {

            // false fades the panel to 0.03 and true restores 1; ControlOpacity follows the panel
            // value.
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
        public void addOpacity(double value)
        {
            // Ignored unless the result is above 0.03. At 0.5, a step of -0.4 gives 0.1, while
            // -0.48 would give 0.02 and changes nothing.
            if ((this.MainPanel.Opacity + value) > 0.03)
            {
                this.MainPanel.Opacity = this.MainPanel.Opacity + value;
                this.ControlOpacity = this.MainPanel.Opacity;
            }


        }

        /// <summary>
        /// 设置数据类型，用来建表
        /// </summary>
        /// <param name="value"></param>
        public void setColumnType(string value)
        {
            this.ColumnType = value;
        }
        /// <summary>
        /// 设置数据长度，用来建表
        /// </summary>
        /// <param name="value"></param>
        public void setColumnSize(string value)
        {
            this.ColumnSize = value;
        }

        /// <summary>
        /// 设置数据是否可以为null(不能为null就设为true)，用来建表
        /// </summary>
        /// <param name="value"></param>
        public void setIsNull(Boolean value)
        {
            this.IsNull = value;
        }
        public string ColumnType { get; set; }
        public string ColumnSize { get; set; }
        /// <summary>
        /// False until setIsNull is called. Like ColumnType and ColumnSize, it is only stored and
        /// returned.
        /// </summary>
        public Boolean IsNull { get; set; }
        /// <summary>
        /// 获取数据类型，用来建表
        /// </summary>
        /// <returns></returns>
        public string getColumnType()
        {
            return this.ColumnType;
        }
        /// <summary>
        /// 获取数据长度，用来建表
        /// </summary>
        /// <returns></returns>
        public string getColumnSize()
        {
            return this.ColumnSize;
        }
        /// <summary>
        /// 获取数据是否可以为null(不能为null就设为true)，用来建表
        /// </summary>
        /// <returns></returns>
        public Boolean getIsNull()
        {
            return this.IsNull;
        }
        public void addTop(double value)
        {
            // A relative move of the canvas; sourceTop, the drag baseline, stays as constructed.
            this.CanvasTop = this.CanvasTop + value;
        }
        public void addLeft(double value)
        {
            this.CanvasLeft = this.CanvasLeft + value;
        }
        /// <summary>
        /// Ignores its argument, since a label has no value to set.
        /// </summary>
        public void setDefaultValue(string value)
        {

        }








    }
}
