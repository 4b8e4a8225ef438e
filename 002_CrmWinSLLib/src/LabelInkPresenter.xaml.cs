/*
 * A label control for the form designer that shows a text message, lets the user draw ink strokes
 * on it, and can be dragged around its canvas. Most IControl getters and setters read or write
 * XAML elements directly: size lives in MainPanel.Width and Height, stored position in
 * MainCanvas's Canvas.Top and Left, and text and font size in MainMessage. A left-button press on
 * the panel starts a drag, while a press on the InkPresenter starts a stroke instead. SetBoundary
 * keeps the ink clipped to the presenter's current size and runs again on every size change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;

namespace CrmWinSLLib
{
    public partial class LabelInkPresenter : UserControl, IControl
    {
        /// <summary>
        /// The stroke being drawn. It is non-null only between a press on the InkPresenter and the
        /// loss of its mouse capture, and MyIP_MouseMove appends points only while it is set.
        /// </summary>
        Stroke NewStroke = null;
        /// <summary>
        /// True from a left-button press on the panel until release; panel_MouseMove moves the
        /// panel only while it is set.
        /// </summary>
        private bool isMouseCaptured;
        /// <summary>
        /// Last mouse Y and X in root coordinates, used as the reference for the next drag delta
        /// and reset to -1 on release.
        /// </summary>
        private double mouseVerticalPosition;
        private double mouseHorizontalPosition;
        /// <summary>
        /// After a press this holds MainPanel's "top:left", replacing the initial prefix;
        /// GetPosition returns it.
        /// </summary>
        private string traceMsg = "x:y = ";
        private string controlType;

        private string color;

        public LabelInkPresenter()
        {
            this.InitializeComponent();

            SetBoundary();
            // Re-clip whenever the InkPresenter is resized, so strokes stay inside its new bounds.
            MainControl.SizeChanged += (s, ev) => SetBoundary();

        }
        public LabelInkPresenter(string controlID, string controlName, string controlType, string message, double top, double left, double width, double height)
        {
            this.InitializeComponent();
            SetBoundary();
            MainControl.SizeChanged += (s, ev) => SetBoundary();

            // ID and name share this.Name, so the name set next overwrites the ID.
            setControlID(controlID);
            setControlName(controlName);
            setControlType(controlType);
            setMessage(message);
            // These calls set the canvas position.
            setTop(top);
            setLeft(left);
            MyWidth = width;
            MyHeight = height;
        }

        public string ColumnType { get; set; }
        public string ColumnSize { get; set; }
        public bool IsNull { get; set; }
        public string getControlName()
        {
            return this.Name;
        }

        public void setControlName(string value)
        {
            this.Name = value;
        }
        /// <summary>
        /// Returns the same value as getControlName, since both use this.Name.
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
        public void setControlType(string value)
        {
            controlType = value;
        }

        public string getDefaultValue()
        {
            return "";
        }


        public string getMessage()
        {
            return Message;
        }
        public void setMessage(string value)
        {
            Message = value;
        }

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
            return 0;
        }

        public void addWidth(double value)
        {
            MyWidth += value;
        }
        public void addHeight(double value)
        {
            MyHeight += value;
        }
        public void setTop(double value)
        {
            CanvasTop = value;
        }
        public double getTop()
        {
            return CanvasTop;
        }

        public void setLeft(double value)
        {
            CanvasLeft = value;
        }
        public double getLeft()
        {
            return CanvasLeft;
        }

        /// <summary>
        /// Adds to the font size rather than replacing it, and grows the height by 1.6 times the
        /// step. From size 12 and height 20, setFontSize(2) gives size 14 and height 23.2.
        /// </summary>
        public void setFontSize(double value)
        {
            MyFontSize += value;
            MyHeight += value * (1.6);
        }
        public double getFontSize()
        {
            return MyFontSize;
        }

        public void setVisiable(bool value)
        {
            if (value)
                MainPanel.Visibility = Visibility.Visible;
            else { MainPanel.Visibility = Visibility.Collapsed; }
        }

        public double ControlOpacity { get; set; }

        public double getOpacity()
        {
            return ControlOpacity;
        }

        public void setColor(Color value)
        {
            MainMessage.Foreground = new SolidColorBrush(value);
            // Stored as Color.ToString(), the #AARRGGBB form, which RGButils.FormString reads
            // back.
            color = value.ToString();
        }
        public string getColor()
        {
            return color;
        }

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
            get { return MainMessage.FontSize; }
            set { MainMessage.FontSize = value; }
        }
        /// <summary>
        /// Stored position is kept on MainCanvas. A drag sets Canvas.Top and Left on the panel that
        /// raised the event instead.
        /// </summary>
        public double CanvasTop
        {
            get { return Convert.ToDouble(MainCanvas.GetValue(Canvas.TopProperty)); }
            set { MainCanvas.SetValue(Canvas.TopProperty, value); }
        }
        public double CanvasLeft
        {
            get { return Convert.ToDouble(MainCanvas.GetValue(Canvas.LeftProperty)); }
            set { MainCanvas.SetValue(Canvas.LeftProperty, value); }
        }
        /// <summary>
        /// Reads MainPanel.Width, which is NaN until a width is set, so addWidth on an unset width
        /// stays NaN.
        /// </summary>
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
        public string GetPosition()
        {
            return traceMsg;
        }
        /// <summary>
        /// Mouse-down inside the InkPresenter is handled there and does not reach this panel, so
        /// starting an ink stroke does not start a drag of the panel.
        /// </summary>
        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;

            // Positions are taken relative to the root visual, so the deltas stay correct while
            // the panel itself moves.
            mouseVerticalPosition = e.GetPosition(null).Y;
            mouseHorizontalPosition = e.GetPosition(null).X;
            isMouseCaptured = true;
            // Capture keeps MouseMove events arriving when the pointer leaves the panel during a
            // fast drag.
            panel.CaptureMouse();
            traceMsg = MainPanel.GetValue(Canvas.TopProperty).ToString() + ":" + MainPanel.GetValue(Canvas.LeftProperty).ToString();
        }

        private void panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;

            isMouseCaptured = false;
            panel.ReleaseMouseCapture();
            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }

        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            Panel panel = sender as Panel;

            if (isMouseCaptured)
            {
                // Moves by the distance since the last event, then makes the current point the new
                // reference. Pressing at Y 100 with Top 50 and moving to Y 110 sets Top to 60 and
                // the reference to 110.
                double deltaV = e.GetPosition(null).Y - mouseVerticalPosition;
                double deltaH = e.GetPosition(null).X - mouseHorizontalPosition;
                double newV = deltaV + (double)(panel.GetValue(Canvas.TopProperty));
                double newH = deltaH + (double)(panel.GetValue(Canvas.LeftProperty));
                panel.SetValue(Canvas.TopProperty, newV);
                panel.SetValue(Canvas.LeftProperty, newH);
                mouseVerticalPosition = e.GetPosition(null).Y;
                mouseHorizontalPosition = e.GetPosition(null).X;
            }
        }

        private void MyIP_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
            // Capture keeps the stroke receiving points if the pointer leaves the presenter;
            // losing capture ends the stroke in MyIP_LostMouseCapture.
            MainControl.CaptureMouse();
            StylusPointCollection sys = new StylusPointCollection();
            // The stroke starts with the points collected for this press, relative to MainControl.
            sys.Add(e.StylusDevice.GetStylusPoints(MainControl));
            this.NewStroke = new Stroke(sys);
            MainControl.Strokes.Add(NewStroke);
            e.Handled = true;
        }

        private void MyIP_LostMouseCapture(object sender, MouseEventArgs e)
        {
            this.NewStroke = null;
        }

        private void MyIP_MouseMove(object sender, MouseEventArgs e)
        {
            // Points are added only while a stroke is active, so moving over the presenter without
            // pressing draws nothing.
            if (this.NewStroke != null)
                this.NewStroke.StylusPoints.Add(e.StylusDevice.GetStylusPoints(MainControl));
        }

        private void SetBoundary()
        {
            RectangleGeometry geometry = new RectangleGeometry();
            // Rect takes x, y, width and height.
            geometry.Rect = new Rect(0, 0, MainControl.ActualWidth, MainControl.ActualHeight);
            // A rectangle at the origin with the actual size keeps ink inside the visible
            // presenter area.
            MainControl.Clip = geometry;
        }

        public void setColumnType(string value)
        {
            ColumnType = value;
        }

        public void setColumnSize(string value)
        {
            ColumnSize = value;
        }

        public void setIsNull(bool value)
        {
            IsNull = value;
        }

        public string getColumnType()
        {
            return ColumnType;
        }

        public string getColumnSize()
        {
            return ColumnSize;
        }

        public bool getIsNull()
        {
            return IsNull;
        }
        /// <summary>
        /// Shifts the stored position by value, while setTop replaces it.
        /// </summary>
        public void addTop(double value)
        {
            CanvasTop += value;
        }
        public void addLeft(double value)
        {
            CanvasLeft += value;
        }
        public void setDefaultValue(string value)
        {

        }
    }
}
