/*
 * Builds a Visifire chart in code when the page is constructed and places it in LayoutRoot. The
 * chart holds three line series of six points each: the first uses default styling, the second is
 * dashed black and the third dotted black. CreateChart builds a separate 3D column chart the same
 * way, with its own local Chart.
 */
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Media; 
using System.Windows.Media.Animation; 
using System.Windows.Shapes; 
using Visifire.Charts; 
 
namespace ChartApp 
{ 
    public partial class Page : UserControl 
    { 
        /// <summary>
        /// Reassigned for each series built, so after construction it refers to the third series.
        /// </summary>
        DataSeries ds; 
 
        public Page() 
        { 
 
 
            // Must run first so that LayoutRoot exists before the chart is added to it.
            InitializeComponent(); 
 
 
            Chart c = new Chart(); 
            c.Height = 300; 
            c.Width = 500; 
 
 
            c.ShadowEnabled = true; 
 
            ds = new DataSeries(); 
            ds.SetValue(DataSeries.NameProperty, "MyDataSeries1"); 
            ds.RenderAs = "Line"; 
            ds.ShadowEnabled = true; 
 
            // i runs 0 to 5, giving six points with YValue 1 through 6.
            for (int i = 0; i <= 5; i++) 
            { 
                DataPoint dp = new DataPoint(); 
                dp.YValue = i + 1; 
                ds.Children.Add(dp); 
            } 
 
 
            c.Children.Add(ds); 
 
 
            // Replacing ds leaves the first series in place, since it is already in the chart's
            // Children.
            ds = new DataSeries(); 
            ds.Color = "Black"; 
            ds.SetValue(DataSeries.NameProperty, "MyDataSeries2"); 
            ds.RenderAs = "Line"; 
            ds.LineStyle = "Dashed"; 
            ds.ShadowEnabled = true; 
 
            for (int i = 0; i <= 5; i++) 
            { 
                DataPoint dp = new DataPoint(); 
                dp.YValue = i + 1; 
                ds.Children.Add(dp); 
            } 
 
 
            c.Children.Add(ds); 
 
 
            ds = new DataSeries(); 
            ds.Color = "Black"; 
            ds.SetValue(DataSeries.NameProperty, "MyDataSeries3"); 
            ds.RenderAs = "Line"; 
            ds.LineStyle = "Dotted"; 
            ds.ShadowEnabled = true; 
 
            for (int i = 0; i <= 5; i++) 
            { 
                DataPoint dp = new DataPoint(); 
                dp.YValue = i + 1; 
                ds.Children.Add(dp); 
            } 
 
 
            c.Children.Add(ds); 
            // Attached before the chart enters the visual tree, so the handler is registered when
            // Loaded fires.
            c.Loaded += new RoutedEventHandler(c_Loaded); 
            LayoutRoot.Children.Add(c); 
        } 
 
        private void CreateChart() 
        { 
            Chart c = new Chart(); 
            c.Color = "Blue"; 
            c.Height = 300; 
            c.Width = 500; 
 
 
            c.ShadowEnabled = true; 
 
            ds = new DataSeries(); 
            c.Theme = "Theme3"; 
            c.View3D = true; 
 
 
            ds.RenderAs = "Column"; 
            ds.ShadowEnabled = true; 
 
            for (int i = 0; i <= 5; i++) 
            { 
                DataPoint dp = new DataPoint(); 
                dp.YValue = i + 1; 
                ds.Children.Add(dp); 
            } 
 
 
            c.Children.Add(ds); 
        } 
 

        /// <summary>
        /// The body is empty, so the chart's Loaded event triggers no further work.
        /// </summary>
        void c_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
    } 
} 
