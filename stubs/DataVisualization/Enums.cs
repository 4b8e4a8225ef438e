// Stand-in for the System.Web.UI.DataVisualization.Charting enums: the members 004 uses.
namespace System.Web.UI.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Point, FastPoint, Bubble, Line, Spline, StepLine, FastLine, Bar, StackedBar, Column, StackedColumn,
        Area, SplineArea, StackedArea, Pie, Doughnut, Stock, Candlestick, Range, SplineRange, RangeBar,
        RangeColumn, Radar, Polar, ErrorBar, BoxPlot, Renko, ThreeLineBreak, Kagi, PointAndFigure, Funnel, Pyramid
    }

    public enum ChartHatchStyle
    {
        None, BackwardDiagonal, Cross, DarkDownwardDiagonal, DarkHorizontal, DarkUpwardDiagonal, DarkVertical,
        DashedDownwardDiagonal, DashedHorizontal, DashedUpwardDiagonal, DashedVertical, DiagonalBrick, DiagonalCross,
        Divot, DottedDiamond, DottedGrid, ForwardDiagonal, Horizontal, HorizontalBrick, LargeCheckerBoard,
        LargeConfetti, LargeGrid, LightDownwardDiagonal, LightHorizontal, LightUpwardDiagonal, LightVertical,
        NarrowHorizontal, NarrowVertical, OutlinedDiamond, Percent05, Percent10, Percent20, Percent30, Percent40,
        Percent50, Percent60, Percent70, Percent80, Plaid, Shingle, SmallCheckerBoard, SmallConfetti,
        SmallGrid, SolidDiamond, Sphere, Trellis, Vertical, Wave, Weave, WideDownwardDiagonal, WideUpwardDiagonal, ZigZag
    }

    public enum ChartColorPalette
    {
        Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel
    }

    public enum GradientStyle
    {
        None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter
    }

    public enum ChartDashStyle
    {
        NotSet, Dash, DashDot, DashDotDot, Dot, Solid
    }

    public enum LegendCellColumnType
    {
        Text, SeriesSymbol
    }

    public enum LegendSeparatorStyle
    {
        None, Line
    }
}
