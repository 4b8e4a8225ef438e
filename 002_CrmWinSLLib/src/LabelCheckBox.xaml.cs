/*
 * Defines a list of value/text items that can open with a placeholder keyed "-1", and a draggable
 * user control that pairs a check box with a text label. The control keeps its position on an
 * inner canvas, its size on a panel and its caption and font on a text block, and exposes them
 * through get, set and add methods. Its check state travels as the strings "Y" and "N", both in
 * the constructor and in the default-value methods. The panel mouse handlers drag it: a press
 * records the pointer and captures the mouse, each move shifts by the pointer delta, and release
 * ends the drag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace CrmWinSLLib
{
    /// <summary>
    /// Wraps a Collection&lt;CBItem&gt;; whether it starts with the "-1" placeholder depends on
    /// which constructor or access path created the list.
    /// </summary>
    public class CBCollection
    {
        private Collection<CBItem> _AllCBList;
        public CBCollection()
        {
            // The parameterless path creates an empty list with no placeholder, because the field
            // is no longer null when AllCBList is first read.
            _AllCBList = new Collection<CBItem>();
        }
        public CBCollection(CBItem item)
        {
            // The field is null here, so reading AllCBList has just created the list with a
            // placeholder; Clear drops it so the next line adds exactly one, giving [placeholder,
            // item].
            AllCBList.Clear();
            AllCBList.Add(new CBItem("-1", "请选择..."));
            AllCBList.Add(item);
        }
        public Collection<CBItem> AllCBList
        {
            get
            {
                // Lazy creation adds the placeholder only when the list is built here, not after
                // the parameterless constructor.
                if (_AllCBList == null)
                {
                    _AllCBList = new Collection<CBItem>();
                    _AllCBList.Add(new CBItem("-1", "请选择..."));
                }
                return _AllCBList;
            }
        }
        public void AddList(CBItem item)
        {
            // Writes to the field directly; both constructors leave it non-null, so the item is
            // appended after whatever is already there.
            _AllCBList.Add(item);
        }
    }
    public partial class LabelCheckBox : UserControl, IControl, IResize
    {
        #region 变量定义
        /// <summary>
        /// Holds "top:left" of MainPanel captured at the last left-button press; until then it
        /// keeps this initial text, which GetPosition returns.
        /// </summary>
        private string traceMsg = "x:y = "; //定位 canvastop : canvasleft
        private bool isMouseCaptured;
        /// <summary>
        /// Last pointer position relative to the root, updated on each move so offsets are
        /// incremental; release resets both to -1.
        /// </summary>
        private double mouseVerticalPosition;
        private double mouseHorizontalPosition;
        /// <summary>
        /// Position given to the constructor; dragging adds the panel's accumulated canvas offset
        /// to it.
        /// </summary>
        private double sourceTop;
        private double sourceLeft;
        public string controlType; //控件类型
        public string color; //控件颜色
        #endregion
        #region 属性定义
        public string TraceMsg
        {
            get { return traceMsg; }
            set { traceMsg = value; }
        }
        public string Message
        {
            get { return MainMessage.Text; }
            set { MainMessage.Text = value; }
        }
        public string ControlType
        {
            get { return controlType; }
            set { controlType = value; }
        }

        public double MyFontSize
        {
            get
            {
                return MainMessage.FontSize;
            }
            set { MainMessage.FontSize = value; }
        }
        public double CanvasTop
        {
            // Top and Left live on MainCanvas as Canvas attached properties, separate from the
            // values set on the panel during dragging.
            get { return Convert.ToDouble(MainCanvas.GetValue(Canvas.TopProperty)); }
            set { MainCanvas.SetValue(Canvas.TopProperty, value); }
        }
        public double CanvasLeft
        {
            get { return Convert.ToDouble(MainCanvas.GetValue(Canvas.LeftProperty)); }
            set { MainCanvas.SetValue(Canvas.LeftProperty, value); }
        }


        public double MyWidth
        {
            get { return Convert.ToDouble(MainPanel.Width); }
            set { MainPanel.Width = value; }
        }

        public double MyHeight
        {
            get { return Convert.ToDouble(MainPanel.Height); }
            set { MainPanel.Height = value; }
        }

        private string _ColumnType;

        public string ColumnType
        {
            get { return _ColumnType; }
            set { _ColumnType = value; }
        }
        private string _ColumnSize;

        public string ColumnSize
        {
            get { return _ColumnSize; }
            set { _ColumnSize = value; }
        }
        private bool _IsNull;

        public bool IsNull
        {
            get { return _IsNull; }
            set { _IsNull = value; }
        }


        #endregion
        public LabelCheckBox()
        {
            InitializeComponent();
        }
        public LabelCheckBox(string name, string controlType, string message, double top, double left, double width, double height, System.Windows.Media.Color colr, double opacity, double fontsize, string value)
        {
            // Components are initialized before any named element is touched; any value other than
            // "Y", including null, leaves the box unchecked.
            InitializeComponent();
            this.Name = name;
            this.setControlType(controlType);
            this.setMessage(message);
            this.setTop(top);
            this.setLeft(left);
            this.MyWidth = width;
            this.MyHeight = height;
            // The panel takes the stored opacity directly, matching ControlOpacity.
            this.ControlOpacity = opacity;
            this.MainPanel.Opacity = opacity;
            // Kept as the base that drag updates add the panel offset to.
            this.sourceTop = top;
            this.sourceLeft = left;
            this.setColor(colr);
            this.FontSizer(fontsize);
            if (value == "Y")
            {
                this.MainControl.IsChecked = true;
            }
            else
            {
                this.MainControl.IsChecked = false;
            }
        }

        #region IResize 成员
        /// <summary>
        /// Replaces the current width; addWidth adds to it.
        /// </summary>
        public void setWidth(double value)
        {
            MyWidth = value;
        }

        public double getWidth()
        {
            return MyWidth;
        }

        public void setHeight(double value)
        {
            MyHeight = value;
        }

        public double getHeight()
        {
            return MyHeight;
        }

        public double getMsgHeight()
        {
            // Always zero: this control reports no separate message height.
            return 0;
        }


        public void addWidth(double value)
        {
            // Relative resize: a width of 120 with addWidth(-20) becomes 100.
            MyWidth += value;
        }

        public void addHeight(double value)
        {
            MyHeight += value;
        }

        public void setVisiable(bool value)
        {
            if (value)
            {
                MainPanel.Visibility = Visibility.Visible;
            }
            else
            {
                // Collapsed also removes the panel from layout, not just from view.
                MainPanel.Visibility = Visibility.Collapsed;
            }
        }

        private double _opacity;
        public double ControlOpacity
        {
            get { return _opacity; }
            set { _opacity = value; }
        }

        public void setOpacity(bool value)
        {
            // false dims the panel to 0.03 rather than 0, and true restores full opacity; both
            // branches keep ControlOpacity in step.
            if (!value)
            {
                this.MainPanel.Opacity = 0.03;
                ControlOpacity = 0.03;
            }
            else
            {
                this.MainPanel.Opacity = 1;
                ControlOpacity = 1;
            }
        }

        public double getOpacity()
        {
            return ControlOpacity;
        }

        public void addOpacity(double value)
        {
            // Changes that would leave opacity at or below 0.03 are dropped entirely, not clamped:
            // from 0.1, adding -0.05 gives 0.05, but adding -0.08 does nothing. No upper cap is
            // applied here.
            if (this.MainPanel.Opacity + value > 0.03)
            {
                this.MainPanel.Opacity += value;
                ControlOpacity = MainPanel.Opacity;
            }
        }
        #endregion

        #region IControl 成员
        public string getControlName()
        {
            // Name serves as both control name and ID, so setting either one changes both.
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
            // IsChecked is nullable; only true gives "Y", and an indeterminate null reports "N".
            if (this.MainControl.IsChecked == true)
                return "Y";
            else
                return "N";

        }

        /// <summary>
        /// Sets the top; addTop adds to it.
        /// </summary>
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
        public void setFontSize(double value)
        {
            // Relative, unlike FontSizer: a value of 2 raises the font by 2 and the height by 3.2;
            // a negative value shrinks both.
            MyFontSize += value;
            MyHeight += 1.6 * value;
        }
        public void FontSizer(double value)
        {
            // Absolute size with no height adjustment; the constructor uses this one.
            MyFontSize = value;
        }
        public double getFontSize()
        {
            return MyFontSize;
        }
        public void setColor(System.Windows.Media.Color value)
        {
            MainMessage.Foreground = new System.Windows.Media.SolidColorBrush(value);
            // Stores the color's string form for getColor; the Color itself is not kept.
            color = value.ToString();
        }
        public string getColor()
        {
            return color;
        }
        /// <summary>
        /// 获取当前控件的坐标
        /// </summary>
        /// <returns></returns>
        public string GetPosition()
        {
            return traceMsg;
        }
        /// <summary>
        /// Delegate type whose signature matches GetPosition.
        /// </summary>
        public delegate string GetPositionMethodDelegate();
        #endregion
        #region 方法

        private void panel_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;
            // GetPosition(null) measures relative to the application root, so the press and later
            // move positions share one frame.
            this.mouseVerticalPosition = e.GetPosition(null).Y;
            this.mouseHorizontalPosition = e.GetPosition(null).X;
            this.isMouseCaptured = true;
            // Capturing keeps move and up events coming to the panel even when the pointer leaves
            // it.
            panel.CaptureMouse();
            this.traceMsg = MainPanel.GetValue(Canvas.TopProperty).ToString() + ":" + MainPanel.GetValue(Canvas.LeftProperty).ToString();

        }
        void panel_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;
            this.isMouseCaptured = false;
            panel.ReleaseMouseCapture();
            // -1 marks no drag in progress; moves are ignored anyway once isMouseCaptured is
            // false.
            this.mouseVerticalPosition = -1;
            this.mouseHorizontalPosition = -1;

        }
        void panel_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Panel panel = sender as Panel;
            if (this.isMouseCaptured == true)
            {
                //计算偏移量
                double offsetY = e.GetPosition(null).Y - this.mouseVerticalPosition;
                double offsetX = e.GetPosition(null).X - this.mouseHorizontalPosition;
                //计算当前鼠标在画布上的相对位置
                double currentTop = offsetY + (double)panel.GetValue(Canvas.TopProperty);
                // The casts require the panel's Canvas Top and Left to hold doubles.
                double currentLeft = offsetX + (double)panel.GetValue(Canvas.LeftProperty);

                // Worked trace: with sourceTop 100 and panel top 0, a pointer move of 5 down gives
                // currentTop 5 and CanvasTop 105; a further 3 gives currentTop 8 and CanvasTop
                // 108.
                CanvasTop = sourceTop + currentTop;
                CanvasLeft = sourceLeft + currentLeft;

                panel.SetValue(Canvas.TopProperty, currentTop);
                panel.SetValue(Canvas.LeftProperty, currentLeft);
                // Updating the stored pointer makes the next offset relative to this move, not to
                // the press.
                this.mouseVerticalPosition = e.GetPosition(null).Y;
                this.mouseHorizontalPosition = e.GetPosition(null).X;
            }
        }

        private void MainMessage_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Clicking the label toggles the box; an indeterminate state becomes checked.
            if (MainControl.IsChecked == true)
            {
                MainControl.IsChecked = false;
            }
            else
            {
                MainControl.IsChecked = true;
            }
        }
        #endregion
        #region IControlParam 成员

        public void setColumnType(string value)
        {
            // The column metadata setters and getters only store and return their values.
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

        public void addTop(double value)
        {
            // Relative move of MainCanvas; sourceTop is unchanged, so a later drag recomputes
            // CanvasTop from sourceTop plus the panel offset and replaces this shift.
            this.CanvasTop += value;
        }

        public void addLeft(double value)
        {
            this.CanvasLeft += value;
        }


        public void setDefaultValue(string value)
        {
            // Same rule as the constructor: only "Y" checks the box.
            if (value == "Y")
            {
                MainControl.IsChecked = true;
            }
            else
            {
                MainControl.IsChecked = false;
            }
        }
    }
}
