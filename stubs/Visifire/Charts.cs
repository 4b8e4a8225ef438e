// Stand-in for Visifire.Charts (the Silverlight chart library 001 uses): only the members 001's Page sets; draws nothing.
using System.Windows.Controls;

namespace Visifire.Charts
{
    public class Chart : Canvas
    {
        public bool ShadowEnabled { get; set; }
        public string Color { get; set; }
        public string Theme { get; set; }
        public bool View3D { get; set; }
    }

    public class DataSeries : Canvas
    {
        public bool ShadowEnabled { get; set; }
        public string RenderAs { get; set; }
        public string Color { get; set; }
        public string LineStyle { get; set; }
    }

    public class DataPoint : Canvas
    {
        public double YValue { get; set; }
    }
}
