/*
 * A user control that draws one line segment (MyLine) and lets it be dragged, nudged by arrow
 * keys, resized, hidden and faded. Endpoint, stroke and thickness properties pass straight through
 * to MyLine. Position is stored twice: as Canvas.Top/Left on MainCanvas, and as a drag offset on
 * MainPanel. The drag handlers and addTop/addLeft keep MainCanvas equal to sourceTop/sourceLeft
 * plus the MainPanel offset. ControlOpacity is a separate field that the opacity methods keep in
 * step with MainPanel.Opacity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using CrmWinSLLib.Utils;
using CrmWinSLLib;

namespace CrmWinSLLib
{
    public partial class Line : UserControl,IResize
    {
        #region Members
        /// <summary>
        /// Holds text built from the panel's position when a drag starts; the constructors reset it
        /// to its prefix.
        /// </summary>
        private string traceMsg = "x:y = ";
        /// <summary>
        /// Initializes a new instance of the <see cref="Line"/> class.
        /// </summary>
        public Line()
        {
            traceMsg = "x:y = ";
            InitializeComponent();
            // A fresh GUID gives every control made this way a distinct Name. The other
            // constructor takes its name from the caller instead.
            this.Name = Guid.NewGuid().ToString(); 
            // With zero origins, the MainCanvas position equals the MainPanel drag offset.
            sourceTop=0;
            sourceLeft=0;
            ControlOpacity = 1;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Line"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="StringColor">Color of the string.</param>
        /// <param name="top">The top.</param>
        /// <param name="left">The left.</param>
        /// <param name="opacity">The opacity.</param>
        /// <param name="MyX1">My X1.</param>
        /// <param name="MyX2">My X2.</param>
        /// <param name="MyY1">My Y1.</param>
        /// <param name="MyY2">My Y2.</param>
        /// <param name="StrokeThickness">The stroke thickness.</param>
        public Line(string name, string StringColor, double top, double left, double opacity, double MyX1, double MyX2, double MyY1, double MyY2,double StrokeThickness)
        {
            InitializeComponent();
            setControlName(name);
            setTop(top);
            setLeft(left);
            this.StringColor = StringColor;
            // The colour text is converted by RGButils.FormString into a Color for a solid brush,
            // and the text itself is kept in StringColor.
            this.MyStroke = new SolidColorBrush(RGButils.FormString(StringColor));
            this.MyStrokeThickness = StrokeThickness;
            // Only the ControlOpacity field is set here; MainPanel.Opacity keeps its own value
            // until setOpacity or addOpacity runs.
            ControlOpacity = opacity;
            this.MyX1 = MyX1;
            this.MyX2 = MyX2;
            this.MyY1 = MyY1;
            this.MyY2 = MyY2;
            // The starting position becomes the origin, so later MainPanel offsets are measured
            // from here.
            sourceTop = top;
            sourceLeft = left;
        }
        private string bg;
        public string StringColor
        {
            set { bg = value; }
            get { return bg; }
        }

        public double MyX1 
        { 
            set
            {
                this.MyLine.X1 = value;
            }
            get
            {
                return this.MyLine.X1;
            }
        }
        public double MyX2 
        {
            set
            {
                this.MyLine.X2 = value;
            }
            get
            {
                return this.MyLine.X2;
            }
        }
        public double MyY1
        {
            set
            {
                this.MyLine.Y1 = value;
            }
            get
            {
                return this.MyLine.Y1;
            }
        }
        public double MyY2 
        {
            set
            {
                this.MyLine.Y2 = value;
            }
            get
            {
                return this.MyLine.Y2;
            }

        }
        public Brush MyStroke
        {
            set
            {
                this.MyLine.Stroke = value;
            }
            get
            {
                return this.MyLine.Stroke;
            }

        }
        public double MyStrokeThickness
        {
            set
            {
                this.MyLine.StrokeThickness = value;
            }
            get
            {
                return this.MyLine.StrokeThickness;
            }

        }


        public void setTop(double value)
        {
            this.CanvasTop = value;
        }
        public double getTop()
        {
            return CanvasTop;
        }
        public void setLeft(double value)
        {
            this.CanvasLeft = value;
        }
        public double getLeft()
        {
            return CanvasLeft;
        }
        public double CanvasTop
        {
            set 
            {
                MainCanvas.SetValue(Canvas.TopProperty, value);
            }
            get 
            {
                return Convert.ToDouble(MainCanvas.GetValue(Canvas.TopProperty));
            }
        }
        public double CanvasLeft
        {
            set
            {
                MainCanvas.SetValue(Canvas.LeftProperty, value);
            }
            get
            {
                return Convert.ToDouble(MainCanvas.GetValue(Canvas.LeftProperty));
            }
        }
        #endregion


        #region drag.Members
        private bool isMouseCaptured;
        private double mouseVerticalPosition;
        private double mouseHorizontalPosition;
        private double sourceTop;
        private double sourceLeft;
        




        /// <summary>
        /// Holds the last mouse Y seen during a drag, and -1 after the button is released.
        /// </summary>
        public double MyVerticalPosition
        {
            set { mouseVerticalPosition = value; }
            get { return mouseVerticalPosition; }
        }
        public double MyHorizontalPosition
        {
            set { mouseHorizontalPosition = value; }
            get { return mouseHorizontalPosition; }
        }

        #region drag.Event
        /// <summary>
        /// Records the mouse position relative to the root and captures the mouse. Capture lets
        /// MouseMove keep arriving even when the pointer leaves the panel.
        /// </summary>
        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;
            mouseVerticalPosition = e.GetPosition(null).Y;
            mouseHorizontalPosition = e.GetPosition(null).X;
            isMouseCaptured = true;
            panel.CaptureMouse();

            traceMsg = MainPanel.GetValue(Canvas.TopProperty).ToString() + ":" + MainPanel.GetValue(Canvas.LeftProperty).ToString();
        }

        private void panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;

            isMouseCaptured = false;
            panel.ReleaseMouseCapture();
            // -1 marks that no drag is in progress.
            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }

        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            Panel panel = sender as Panel;
            if (isMouseCaptured == true)
            {
                // The new offset is the panel's current Canvas.Top plus the mouse movement since
                // the last event. For example, an offset of 10 and a move from Y 100 to 104 gives
                // 14.
                double top = (e.GetPosition(null).Y - mouseVerticalPosition) + (double)panel.GetValue(Canvas.TopProperty);
                double left = (e.GetPosition(null).X - mouseHorizontalPosition) + (double)panel.GetValue(Canvas.LeftProperty); 


                // MainCanvas is set to the origin plus the new offset, keeping the invariant used
                // by addTop and addLeft.
                CanvasTop = sourceTop + top;
                CanvasLeft = sourceLeft + left;
                panel.SetValue(Canvas.TopProperty, top);
                panel.SetValue(Canvas.LeftProperty, left);
                // The stored position is updated on each move, so every event adds only its own
                // increment rather than the total since mouse down.
                mouseVerticalPosition = e.GetPosition(null).Y;
                mouseHorizontalPosition = e.GetPosition(null).X;
            }
        }


        #endregion
        private void panel_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Left do not move the control; each adds 2 to an endpoint (Y1 or X1), which
            // reshapes the line.
            if (e.Key == Key.Up)
            {
                this.MyY1 += 2;
            }
            if (e.Key == Key.Left)
            {
                this.MyX1 += 2;
            }
        }


        /// <summary>
        /// Shifts MainCanvas by value, then sets MainPanel's offset to the new top minus sourceTop.
        /// For example, sourceTop 50 and CanvasTop 60 with addTop(5) gives CanvasTop 65 and a panel
        /// offset of 15.
        /// </summary>
        public void addTop(double value)
        {
            CanvasTop += value;
            this.MainPanel.SetValue(Canvas.TopProperty, CanvasTop-sourceTop);
        }
        public void addLeft(double value)
        {
            CanvasLeft += value;
            this.MainPanel.SetValue(Canvas.LeftProperty, CanvasLeft - sourceLeft);
        }
        public string getControlName()
        {
            return this.Name;
        }
        public void setControlName(string value)
        {
            this.Name = value;
        }
        /// <summary>
        /// Width is mapped to the X2 endpoint, and height (below) to Y1.
        /// </summary>
        public void setWidth(double value)
        {
            this.MyX2 = value;
        }
        public double getWidth()
        {
            return this.MyX2;
        }
        public void setHeight(double value)
        {
            this.MyY1 = value;
        }
        public double getHeight()
        {
            return this.MyY1;
        }
        public void addWidth(double value)
        {
            // The line only grows in width when it is horizontal (Y1 equals Y2); otherwise the
            // call does nothing.
            if (this.MyY2 == this.MyY1)
                this.MyX2 += value;
        }
        public void addHeight(double value)
        {
            // The line only grows in height when it is vertical (X1 equals X2). For example, X1 =
            // X2 = 10 and Y2 = 50 with addHeight(5) gives Y2 = 55.
            if (this.MyX1 == this.MyX2)
                this.MyY2 += value;
        }
        public void setVisiable(bool value)
        {
            if (value)
            {
                this.MainPanel.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Collapsed removes the panel from layout as well as from view.
                this.MainPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        private double bh;
        public double ControlOpacity
        {
            set { bh = value; }
            get { return bh; }
        }
        public void setOpacity(bool value)
        {
            if (value == false)
            {
                // "Off" is 0.05 rather than 0, which stays above the 0.03 floor that addOpacity
                // checks.
                this.MainPanel.Opacity = 0.05;
                ControlOpacity = 0.05;
            }
            else
            {
                this.MainPanel.Opacity = 1;
                ControlOpacity = 1;
            }
        }
        public void addOpacity(double value)
        {
            // A change is applied only if the result stays above 0.03. For example, 0.05 plus
            // -0.05 gives 0, so the opacity stays at 0.05. There is no upper bound in this check.
            if (this.MainPanel.Opacity + value > 0.03)
            {
                this.MainPanel.Opacity += value;
                // Copies the panel's resulting opacity back so ControlOpacity matches what is
                // shown.
                ControlOpacity = this.MainPanel.Opacity;
            }
        }
        #endregion
    }
}
