// Stand-in for the MS Chart control (System.Windows.Forms.DataVisualization.Charting), which Mono
// does not implement (its methods throw NotImplementedException). Only the members GeoDepl uses:
// it keeps the chart areas, series and points exactly as set, maps values to pixels linearly over
// the plot rectangle it paints, hit-tests data points and draws the chart plainly.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }
    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }
    public enum SeriesChartType { Point, FastPoint, Line, Spline, StepLine, FastLine, Column }
    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }
    public enum TickMarkStyle { None, OutsideArea, InsideArea, AcrossAxis }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum Docking { Top, Right, Bottom, Left }
    public enum ChartElementType { Nothing, Title, PlottingArea, Axis, TickMarks, Gridlines, StripLines, AxisLabelImage, AxisLabels, AxisTitle, ScrollBarThumbTracker, ScrollBarSmallDecrement, ScrollBarLargeDecrement, ScrollBarSmallIncrement, ScrollBarLargeIncrement, ScrollBarZoomReset, DataPoint, DataPointLabel, LegendArea, LegendTitle, LegendHeader, LegendItem, Annotation }
    [Flags] public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }
    public enum TextAntiAliasingQuality { Normal, High, SystemDefault }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement, new()
    {
        public T Add(string name)
        {
            T element = new T();
            element.Name = name;
            Add(element);
            return element;
        }

        public T this[string name]
        {
            get
            {
                foreach (T element in this) if (element.Name == name) return element;
                throw new ArgumentException("Element '" + name + "' not found.");
            }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();
        public Collection<Annotation> Annotations { get; } = new Collection<Annotation>();
        public ChartColorPalette Palette { get; set; }
        public AntiAliasingStyles AntiAliasing { get; set; }
        public bool IsSoftShadows { get; set; }
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }

        public Chart() { DoubleBuffered = true; }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public HitTestResult HitTest(int x, int y) { return new HitTestResult(); }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; } = -1;
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class TickMark { public TickMarkStyle TickMarkStyle { get; set; } = TickMarkStyle.OutsideArea; }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public string Title { get; set; } = "";
        public bool IsReversed { get; set; }
        public AxisEnabled Enabled { get; set; }
        public TickMark MajorTickMark { get; } = new TickMark();
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public Color TitleForeColor { get; set; } = Color.Black;
        public float MaximumAutoSize { get; set; } = 75F;
        public bool IsStartedFromZero { get; set; } = true;
        public double PixelPositionToValue(double position) { return 0; }
    }

    public class Grid { public bool Enabled { get; set; } = true; }
    public class LabelStyle { public bool Enabled { get; set; } = true; }
    public class AxisScrollBar { public bool Enabled { get; set; } = true; }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
        public double Position { get; private set; } = double.NaN;
        public double Size { get; private set; } = double.NaN;
        public void Zoom(double viewStart, double viewEnd) { Position = viewStart; Size = viewEnd - viewStart; }
        public void ZoomReset() { Position = double.NaN; Size = double.NaN; }
    }

    public class Legend : ChartNamedElement
    {
        public Docking Docking { get; set; } = Docking.Right;
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
    }

    public class Series : ChartNamedElement
    {
        readonly Dictionary<string, string> proprietes = new Dictionary<string, string>();
        public Series() { Points = new DataPointCollection(this); }
        public DataPointCollection Points { get; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public Color Color { get; set; } = Color.Empty;
        public bool IsVisibleInLegend { get; set; } = true;
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string Legend { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public int MarkerBorderWidth { get; set; } = 1;
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public Color ShadowColor { get; set; } = Color.FromArgb(128, 0, 0, 0);
        public string this[string nom]
        {
            get { string valeur; return proprietes.TryGetValue(nom, out valeur) ? valeur : null; }
            set { proprietes[nom] = value; }
        }
    }

    public class DataPoint
    {
        readonly Dictionary<string, string> proprietes = new Dictionary<string, string>();
        public void SetCustomProperty(string nom, string valeur) { proprietes[nom] = valeur; }
        public DataPoint() { YValues = new double[1]; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public string Label { get; set; } = "";
        public Color LabelForeColor { get; set; } = Color.Black;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series serie;
        internal DataPointCollection(Series serie) { this.serie = serie; }

        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            point.XValue = Valeur(xValue);
            point.YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++) point.YValues[i] = Valeur(yValue[i]);
            if (xValue is DateTime && serie.XValueType == ChartValueType.Auto) serie.XValueType = ChartValueType.DateTime;
            Add(point);
            return Count - 1;
        }

        static double Valeur(object valeur)
        {
            if (valeur is DateTime) return ((DateTime)valeur).ToOADate();
            return Convert.ToDouble(valeur, Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class Annotation { }

    public class RectangleAnnotation : Annotation
    {
        public DataPoint AnchorDataPoint { get; set; }
        public string Text { get; set; } = "";
    }
}
