/*
 * Wraps a labelled selection control that sits on a canvas and can be dragged, resized,
 * recoloured, faded and hidden by its host through getter/setter pairs. Position lives in the
 * Canvas.Top/Left attached values of MainCanvas, size in MainPanel's Width/Height, and font,
 * colour and items on MainControl, so the accessor methods and the matching properties read and
 * write the same visual state rather than separate fields. Dragging runs through three panel mouse
 * handlers that share the captured flag and the last pointer position: press records and captures,
 * move shifts, release clears. Column type, size and nullability are plain stored values that the
 * control itself never reads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
 using CrmWinSLLib;
namespace CrmWinSLLib
{
    public partial class LabelComBox : UserControl,IControl,IResize
    {
        /// <summary>
        /// Click log that starts with this prefix; ControlMove appends to it on each left press
        /// that reaches the control, so it keeps growing until reset through TraceMsg.
        /// </summary>
        private string traceMsg = "x:y = ";
        private bool isMouseCaptured;
        /// <summary>
        /// Pointer position in root coordinates at the last press or move; set to -1 on release and
        /// read only while isMouseCaptured is true.
        /// </summary>
        private double mouseVerticalPosition;
        private double mouseHorizontalPosition;
        private string controlType;
        /// <summary>
        /// Top/left given to the constructor, 0 after the parameterless one; while dragging,
        /// MainCanvas is placed at this origin plus the dragged panel's own Canvas offset.
        /// </summary>
        private double sourceTop;
        private double sourceLeft;
        /// <summary>
        /// Item source shared by Cbc and Collection; only the Collection setter also rebinds
        /// MainControl to it.
        /// </summary>
        private CBCollection _cbc;        
        private string color;
        private string columnType;
        private string columnSize;
        private bool isNull;
        /// <summary>
        /// Mirror of MainPanel.Opacity kept by setOpacity and addOpacity; setVisiable leaves it
        /// alone.
        /// </summary>
        private double controlOpacity;
        public LabelComBox()
        {
            InitializeComponent();
            this.MouseLeftButtonDown += new MouseButtonEventHandler(ControlMove);
        }
        /// <summary>
        /// Positions through setTop/setLeft and records the same values as the drag origin; cbc is
        /// only stored, so the displayed items are not bound until Collection is set.
        /// </summary>
        public LabelComBox(string controlID, string controlName, string controlType, string message, double top, double left, double width, double height, CBCollection cbc)
        {
            InitializeComponent();
            this.MouseLeftButtonDown += new MouseButtonEventHandler(ControlMove);
            // ID and name both write Name, so the name passed on the next line replaces the ID.
            this.setControlID(controlID);
            this.setControlName(controlName);
            this.setControlType(controlType);
            this.setMessage(message);
            this.setTop(top);
            this.setLeft(left);
            this.MyWidth = width;
            this.MyHeight = height;
            this._cbc = cbc;
            this.sourceTop = top;
            this.sourceLeft = left;
        }
        /// <summary>
        /// Same field as Collection, but setting it here leaves MainControl's DataContext pointing
        /// at the earlier list.
        /// </summary>
        public CBCollection Cbc
        {
            get
            {
                return _cbc;
            }
            set
            {
                _cbc = value;
            }
        }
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
            this.Name =value;
        }
        public string getControlType()
        {
            return this.controlType;
        }
        public void setControlType(string value)
        {
            this.controlType = value;
        }
        public string getDefaultValue()
        {
            // Reports the selected index as text rather than an item value.
            return this.MainControl.SelectedIndex.ToString();
        }
        public void setDefaultValue(string value)
        {
        }
        public string getMessage()
        {
            return this.Message;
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
        public double getMsgHeight()
        {
            return 0;
        }
        public void setHeight(double value)
        {
            this.MyHeight = value;
        }
        public double getHeight()
        {
            return this.MyHeight;
        }
        public void addWidth(double value)
        {
            this.MyWidth += value;
        }
        public void addHeight(double value)
        {
            this.MyHeight += value;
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
        public void setFontSize(double value)
        {
            // Adds to the current size instead of replacing it, and grows the panel by 1.6 times
            // the same step: setFontSize(2) on a 12-point font gives 14 and adds 3.2 to MyHeight;
            // a negative value shrinks both.
            this.MyFontSize += value;
            this.MyHeight += value * 1.6;
        }
        public double getFontSize()
        {
            return this.MyFontSize;
        }
        public void setVisiable(bool value)
        {
            // Collapsed removes the panel from layout as well as from view; opacity and
            // ControlOpacity are left unchanged.
            if (value == true)
            {
                this.MainPanel.Visibility = Visibility.Visible;
            }
            else
            {
                this.MainPanel.Visibility = Visibility.Collapsed;
            }
        }
        public double ControlOpacity
        {
            get
            {
                return this.controlOpacity;
            }
            set
            {
                this.controlOpacity = value;
            }
        }
        public void setOpacity( bool value)
        {
            if (value == false)
            {
                // Switched off means almost transparent rather than hidden, at the same 0.03 level
                // that addOpacity will not go down to.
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
        public void addOpacity(double value)
        {
            // Applies the step only if the result stays above 0.03 and otherwise ignores it
            // entirely instead of clamping: from 0.1, a step of -0.05 gives 0.05 but -0.1 leaves
            // 0.1. No upper bound is checked here.
            if (this.MainPanel.Opacity + value > 0.03)
            {
                this.MainPanel.Opacity = this.MainPanel.Opacity + value;
                this.ControlOpacity = this.MainPanel.Opacity;
            }
        }
        public void setColor(Color value)
        {
            this.MainControl.Foreground = new SolidColorBrush(value);
            // Stored as Color.ToString() hex text such as #FFFF0000 for getColor, which returns
            // null until this has been called.
            this.color = value.ToString();
        }
        public string getColor()
        {
            return this.color;
        }
        public string SelectValue()
        {
            return "";
        }
        public string TraceMsg
        {
            get
            {
                return traceMsg;
            }
            set
            {
                traceMsg = value;
            }
        }
        public string ControlType
        {
            get
            {
                return controlType;
            }
            set
            {
                controlType = value;
            }
        }
        public string Message
        {
            get
            {
                return this.MainMessage.Text;
            }
            set
            {
                this.MainMessage.Text = value;
            }
        }
        public double CanvasTop
        {
            get
            {
                // GetValue returns object, hence the conversion to double.
                return Convert.ToDouble(MainCanvas.GetValue(Canvas.TopProperty));
            }
            set
            {
                MainCanvas.SetValue(Canvas.TopProperty, value);
            }
        }
        public double CanvasLeft
        {
            get
            {
                return Convert.ToDouble(MainCanvas.GetValue(Canvas.LeftProperty));
            }
            set
            {
                MainCanvas.SetValue(Canvas.LeftProperty, value);
            }
        }
        public double MyFontSize
        {
            get
            {
                return this.MainControl.FontSize;
            }
            set
            {
                this.MainControl.FontSize = value;
            }
        }
        public double MyWidth
        {
            get
            {
                return Convert.ToDouble(MainPanel.Width);
            }
            set
            {
                this.MainPanel.Width = value;
            }
        }
        public double MyHeight
        {
            get
            {
                return Convert.ToDouble(MainPanel.Height);
            }
            set
            {
                MainPanel.Height = value;
            }
        }
        public CBCollection Collection
        {
            get
            {
                return this._cbc;
            }
            set
            {
                this._cbc = value;
                // Rebinds the items by making AllCBList the data context; a null value throws here
                // after _cbc has already been replaced.
                this.MainControl.DataContext = value.AllCBList;
            }
        }
        private void ControlMove(object sender, MouseButtonEventArgs e)
        {
            // Logs the press position in root coordinates and the name of the element actually
            // hit; if the source is not a FrameworkElement the cast yields null and the Name
            // access throws.
            this.traceMsg += e.GetPosition(null).ToString();
            this.traceMsg += " 源控件: " + (e.OriginalSource as FrameworkElement).Name;
        }
        public string GetMyPosition()
        {
            return this.traceMsg;
        }
        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            StackPanel elementA = sender as StackPanel;
            mouseVerticalPosition = e.GetPosition(null).Y;
            mouseHorizontalPosition = e.GetPosition(null).X;
            isMouseCaptured = true;
            // Capturing keeps MouseMove and MouseLeftButtonUp coming to the panel even if a fast
            // drag carries the pointer outside it.
            elementA.CaptureMouse();
        }
        private void panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            StackPanel elementA = sender as StackPanel;            
            isMouseCaptured = false;
            elementA.ReleaseMouseCapture();
            // -1 marks that no drag is in progress; the next press overwrites both values before
            // they are read again.
            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            StackPanel elementA = sender as StackPanel;
            if (isMouseCaptured)
            {
                // Movement since the previous event, not since the press, because the stored
                // position is refreshed at the end of every move.
                double deltaV = e.GetPosition(null).Y - mouseVerticalPosition;
                double deltaH = e.GetPosition(null).X - mouseHorizontalPosition;
                // The sender's own Canvas offset accumulates the whole drag, and MainCanvas is
                // placed at the origin plus that offset: with sourceTop 100, offset 0 and the
                // pointer 5 pixels lower, newTop is 5, CanvasTop becomes 105 and the panel keeps
                // offset 5 for the next move.
                double newTop = deltaV + (double)elementA.GetValue(Canvas.TopProperty);
                double newLeft = deltaH + (double)elementA.GetValue(Canvas.LeftProperty);
                this.CanvasTop = this.sourceTop + newTop;
                this.CanvasLeft = this.sourceLeft + newLeft;
                elementA.SetValue(Canvas.TopProperty, newTop);
                elementA.SetValue(Canvas.LeftProperty, newLeft);
                mouseVerticalPosition = e.GetPosition(null).Y;
                mouseHorizontalPosition = e.GetPosition(null).X;
            }
        }
        private void CBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }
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
        public string ColumnType
        {
            get
            {
                return this.columnType;
            }
            set
            {
                this.columnType = value;
            }
        }
        public string ColumnSize
        {
            get
            {
                return this.columnSize;
            }
            set
            {
                this.columnSize = value;
            }
        }
        public bool IsNull
        {
            get
            {
                return this.isNull;
            }
            set
            {
                this.isNull = value;
            }
        }
        public void addTop(double value)
        {
            // Moves MainCanvas by the step without touching sourceTop or the panel's Canvas
            // offset, which the drag handler combines to recompute CanvasTop.
            this.CanvasTop += value;
        }
        public void addLeft(double value)
        {
            this.CanvasLeft += value;
        }
    }
}
