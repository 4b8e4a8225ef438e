/*
 * A media player element for the form designer. It plays a URL in a MediaElement with play, pause,
 * stop, volume and timeline controls, and can be dragged, resized, faded and recoloured through
 * its IResize methods. Its stored position is kept on MainCanvas through CanvasTop and CanvasLeft,
 * while the panel is offset inside it. The drag handler and addTop/addLeft keep CanvasTop equal to
 * sourceTop plus the panel's Canvas.Top, and do the same for left. The timeline slider is sized in
 * milliseconds when media opens, and moving it turns the slider value back into a playback
 * position.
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
    public partial class MediaControl : UserControl, IResize
    {
        private bool isMouseCaptured;
        private double mouseVerticalPosition;
        private double mouseHorizontalPosition;
        private string mediaUrl = "";
        private string traceMsg = "x:y = ";
        /// <summary>
        /// These origins are subtracted from the stored position to give the panel's offset inside
        /// MainCanvas; the default constructor sets both to 0.
        /// </summary>
        private double sourceTop;
        private double sourceLeft;

        public string color;

        public MediaControl()
        {

            mediaUrl = "";
            traceMsg = "x:y = ";
            this.InitializeComponent();
            // Each new instance gets a unique GUID name, which also serves as its ID through
            // getControlID.
            this.Name = Guid.NewGuid().ToString();
            ControlName = this.Name;
            ControlType = "MediaControl";
            sourceTop = 0;
            sourceLeft = 0;
            ControlOpacity = 1;
        }
        /// <summary>
        /// ID and name both set this.Name, so controlName wins. sourceTop and sourceLeft keep their
        /// field default of 0.
        /// </summary>
        public MediaControl(string controlID, string controlName, string controlType, string message, double top, double left, double width, double height, string mySource)
        {
            this.InitializeComponent();
            setControlID(controlID);
            setControlName(controlName);
            setControlType(controlType);
            setMessage(message);
            setTop(top);
            setLeft(left);
            MyWidth = width;
            MyHeight = height;
        }

        public string MediaUrl
        {
            get { return mediaUrl; }
            set
            {
                mediaUrl = value;
                // RelativeOrAbsolute accepts both page-relative and full URLs.
                Uri uri = new Uri(mediaUrl, UriKind.RelativeOrAbsolute);
                MainControl.Source = uri;
                // The message label shows the URL, replacing any text set by setMessage.
                MainMessage.Text = value;
            }
        }

        public string ControlName { get; set; }
        public string ControlType { get; set; }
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
            return ControlType;
        }
        public void setControlType(string value)
        {
            ControlType = value;
        }


        public string getMessage()
        {
            return Message;
        }
        public void setMessage(string value)
        {
                MainMessage.Text = value;
        }
        /// <summary>
        /// Replaces the width; addWidth adds to it.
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
        public void addWidth(double value)
        {
            MyWidth += value;
        }
        public void addHeight(double value)
        {

            MyHeight += value;
        }
        /// <summary>
        /// Sets CanvasTop but does not shift MainPanel the way addTop does.
        /// </summary>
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
        public void setFontSize(double value)
        {
            // Adds to the font size rather than replacing it, and grows the height by 1.6 times
            // the step: a step of 5 adds 8 to the height.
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
        /// <summary>
        /// The hidden state is opacity 0.03 rather than 0, so the control stays faintly visible;
        /// ControlOpacity mirrors whichever value is chosen.
        /// </summary>
        public void setOpacity(bool value)
        {
            if (!value)
            {
                MainPanel.Opacity = 0.03;
                ControlOpacity = 0.03;
            }
            else
            {
                MainPanel.Opacity = 1;
                ControlOpacity = 1;
            }
        }
        /// <summary>
        /// Opacity changes only if the result stays above 0.03. At 0.1, adding -0.05 gives 0.05,
        /// but adding -0.08 is ignored and 0.1 remains. ControlOpacity copies the new value.
        /// </summary>
        public void addOpacity(double value)
        {
            if ((MainPanel.Opacity + value) > 0.03)
            {
                MainPanel.Opacity += value;
                ControlOpacity = MainPanel.Opacity;
            }
        }
        public void setColor(Color value)
        {
            MainMessage.Foreground = new SolidColorBrush(value);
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
        public double MyFontSize
        {
            get { return MainMessage.FontSize; }
            set { MainMessage.FontSize = value; }
        }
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
        /// <summary>
        /// The getter calls Source.ToString(), so a source must first be set through MediaUrl or
        /// this setter.
        /// </summary>
        public string MySource
        {
            get { return MainControl.Source.ToString(); }
            set { MainControl.Source = new Uri(value, UriKind.RelativeOrAbsolute); }
        }

        public string GetPosition()
        {
            return traceMsg;
        }
        private void panel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Panel panel = sender as Panel;
            // Positions are taken relative to the root visual, so the delta stays correct while
            // the panel moves.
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
            mouseVerticalPosition = -1;
            mouseHorizontalPosition = -1;
        }

        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            Panel panel = sender as Panel;
            if (isMouseCaptured)
            {
                double deltaV = e.GetPosition(null).Y - mouseVerticalPosition;
                double deltaH = e.GetPosition(null).X - mouseHorizontalPosition;
                double newV = deltaV + (double)(panel.GetValue(Canvas.TopProperty));
                double newH = deltaH + (double)(panel.GetValue(Canvas.LeftProperty));
                // The stored position becomes sourceTop plus the new panel offset. With sourceTop
                // 0, panel top 40 and a 10-pixel drag, newV is 50 and CanvasTop becomes 50.
                CanvasTop = sourceTop + newV;
                CanvasLeft = sourceLeft + newH;
                panel.SetValue(Canvas.TopProperty, newV);
                panel.SetValue(Canvas.LeftProperty, newH);
                // The current point becomes the reference for the next move, so each event applies
                // only the movement since the last one.
                mouseVerticalPosition = e.GetPosition(null).Y;
                mouseHorizontalPosition = e.GetPosition(null).X;
            }
        }
        public double getOpacity()
        {
            return ControlOpacity;
        }

        /// <summary>
        /// Changes the audio volume based on the Value of the volumeSlider Slider control.
        /// </summary>
        private void ChangeMediaVolume(object sender,
                                       RoutedPropertyChangedEventArgs<double> args)
        {
            MainControl.Volume = (double)volumeSlider.Value;
        }

        private void ChangeMediaSpeedRatio(object sender,
                                           RoutedPropertyChangedEventArgs<double> args)
        {
        }

        /// <summary>
        /// Runs everytime the media is opened. Sets the maximum value for the
        /// timeline Slider.
        /// </summary>
        private void Element_MediaOpened(object sender, EventArgs e)
        {
            // The timeline slider works in milliseconds, so a 90-second clip gives a maximum of
            // 90000.
            timelineSlider.Maximum = MainControl.NaturalDuration.TimeSpan.TotalMilliseconds;
        }

        /// <summary>
        /// Media back to start of media stream
        /// </summary>
        private void Element_MediaEnded(object sender, EventArgs e)
        {
            MainControl.Stop();
        }

        /// <summary>
        /// Jumps to a new location in the timeline.
        /// </summary>
        private void SeekToMediaPosition(object sender, RoutedPropertyChangedEventArgs<double> args)
        {
            // The value is truncated to whole milliseconds: a slider value of 1500.7 seeks to 1500
            // ms.
            int SliderValue = (int)timelineSlider.Value;

            // Overloaded constructor takes the arguments days, hours, minutes, seconds, miniseconds.
            // Create a TimeSpan with miliseconds equal to the slider value.
            TimeSpan ts = new TimeSpan(0, 0, 0, 0, SliderValue);
            MainControl.Position = ts;
        }

        private void InitializePropertyValues()
        {
            MainControl.Volume = (double)volumeSlider.Value;
        }
        private void play(object sender, RoutedEventArgs e)
        {
            MainControl.Play();
            // The slider's volume is reapplied after starting, so playback uses the current slider
            // setting.
            InitializePropertyValues();
        }
        private void pause(object sender, RoutedEventArgs e)
        {
           
            MainControl.Pause();
        }
        private void stop(object sender, RoutedEventArgs e)
        {
            MainControl.Stop();
        }

        public void addTop(double value)
        {
            // Shifts the stored position, then places MainPanel at CanvasTop minus sourceTop, the
            // same relation the drag handler keeps.
            CanvasTop += value;
            MainPanel.SetValue(Canvas.TopProperty, CanvasTop - sourceTop);
        }
        public void addLeft(double value)
        {
            // Same as addTop, applied to the horizontal axis.
            CanvasLeft += value;
            MainPanel.SetValue(Canvas.LeftProperty, CanvasLeft - sourceLeft);
        }
    }
}
