/*
 * Shows an image on a canvas that the user can drag and the host can move, resize, fade and hide.
 * Position is stored as Canvas.Top/Left of MainCanvas while size is set on MainControl, the image
 * itself, and visibility and opacity on MainPanel. Three panel mouse handlers share a captured
 * flag and the last pointer position to drag it, and addTop/addLeft keep MainPanel's own Canvas
 * offset equal to CanvasTop or CanvasLeft minus the constructor position, the same relation the
 * drag handler relies on.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
namespace CrmWinSLLib
{
    public partial class LabelIMG : UserControl,IResize
    {
        private bool isMouseCaptured;
        private double mouseVerticalPosition;
        private double mouseHorizontalPosition;
        private string controlType;
        private string controlName;
        /// <summary>
        /// Starting position from the constructor, 0 for the parameterless one; dragging and
        /// addTop/addLeft measure the panel offset from it.
        /// </summary>
        private double sourceTop;
        private double sourceLeft;
        private double controlOpacity;
        public LabelIMG()
        {
            InitializeComponent();
            // Name and ControlName get two separate new GUIDs, so they differ until setControlName
            // assigns both; getControlName reads Name.
            this.Name = System.Guid.NewGuid().ToString();
            this.ControlName = System.Guid.NewGuid().ToString();
            this.ControlType = "LabelIMG";
            this.ControlOpacity = 1;
            this.sourceTop = 0;
            this.sourceLeft = 0;
        }
        public LabelIMG(string name, string img, double top, double left,double opacity)
        {
            InitializeComponent();
            this.setControlName(name);
            this.setTop(top);
            this.setLeft(left);
            this.ControlType = "LabelIMG";
            this.ImgSource = img;
            // Applied as given, without the 0.03 floor that addOpacity keeps.
            this.MainPanel.Opacity = opacity;
            this.ControlOpacity = opacity;
            this.sourceTop = top;
            this.sourceLeft = left;
        }
        public string ControlType
        {
            get
            {
                return this.controlType;
            }
            set
            {
                this.controlType = value;
            }
        }
        public string ControlName
        {
            get
            {
                return this.controlName;
            }
            set
            {
                this.controlName = value;
            }
        }
        public string ImgSource
        {
            get
            {
                // Returns the string the setter was given; throws if Source is null or is not a
                // BitmapImage.
                return ((BitmapImage)this.MainControl.Source).UriSource.OriginalString.ToString();
            }
            set
            {
                // The path is taken as a relative URI, and an absolute path string makes the Uri
                // constructor throw.
                this.MainControl.Source = new BitmapImage(new Uri(value, UriKind.Relative));
            }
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
        public double CanvasTop
        {
            get
            {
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
        public string getControlName()
        {
            return this.Name;
        }
        public void setControlName(string value)
        {
            this.ControlName = value;
            this.Name = value;
        }
        public void setWidth(double value)
        {
            // Sizes the image element itself, not MainPanel.
            this.MainControl.Width = value;
        }
        public void addWidth(double value)
        {
            this.MainControl.Width += value;
        }
        public double getWidth()
        {
            return this.MainControl.Width;
        }
        public void setHeight(double value)
        {
            this.MainControl.Height = value;
        }
        public void addHeight(double value)
        {
            this.MainControl.Height += value;
        }
        public double getHeight()
        {
            return this.MainControl.Height;
        }
        public void setVisiable(bool value)
        {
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
        public void setOpacity(bool value)
        {
            if (value == false)
            {
                // Switched off means almost transparent rather than removed.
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
            // Ignores a step that would end at or below 0.03 instead of clamping: from 0.5, a step
            // of -0.2 gives 0.3 while -0.5 does nothing.
            if (this.MainPanel.Opacity + value > 0.03)
            {
                this.MainPanel.Opacity = this.MainPanel.Opacity + value;
                this.ControlOpacity = this.MainPanel.Opacity;
            }
        }
        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            StackPanel elementA = sender as StackPanel;
            mouseVerticalPosition = e.GetPosition(null).Y;
            mouseHorizontalPosition = e.GetPosition(null).X;
            isMouseCaptured = true;
            // Capture keeps move and release events coming to the panel even when the pointer
            // leaves it mid-drag.
            elementA.CaptureMouse();
        }
        private void panel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            StackPanel elementA = sender as StackPanel;
            isMouseCaptured = false;
            elementA.ReleaseMouseCapture();
            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            StackPanel elementA = sender as StackPanel;
            if (isMouseCaptured)
            {
                // Measured from the previous event, since the stored position is refreshed after
                // every move.
                double deltaV = e.GetPosition(null).Y - mouseVerticalPosition;
                double deltaH = e.GetPosition(null).X - mouseHorizontalPosition;
                // The offset accumulates on the sender: with sourceTop 50, offset 0 and a 10-pixel
                // move down, newTop is 10 and CanvasTop becomes 60.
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
        public void addTop(double value)
        {
            this.CanvasTop += value;
            // Re-derives the panel offset from the new CanvasTop so that CanvasTop stays sourceTop
            // plus offset: with sourceTop 50, CanvasTop 80 and offset 30, addTop(10) gives 90 and
            // 40, and a later drag continues from 90.
            this.MainPanel.SetValue(Canvas.TopProperty, (this.CanvasTop - this.sourceTop));
        }
        public void addLeft(double value)
        {
            this.CanvasLeft += value;
            // Same rule on the horizontal axis, using sourceLeft.
            this.MainPanel.SetValue(Canvas.LeftProperty, (this.CanvasLeft - this.sourceLeft));
        }
    }
}
