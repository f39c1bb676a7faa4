// Stand-in for System.Windows.Forms.DataVisualization.Charting, because the build of that
// library shipped with Mono is an empty shell (ChartAreas.Add, Series.Add, Points.AddXY and
// SaveImage throw NotImplementedException). It holds only the types and members the CyveVik
// parts use: the elements below keep what the code sets, Chart.cs maps and paints them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Holds chart settings as plain objects. Each element keeps the values set on it in a
    /// key-value table and answers an unset key from its Parent chain or a default. Every change,
    /// insert or removal raises a shared version counter. Named collections attach elements to
    /// their chart, axes turn values into pixels from the chart's size and the percentage positions
    /// of the area, and data points read their look from their series.
    /// </summary>
    public enum SeriesChartType { Point, Line, StepLine, Range }
    public enum MarkerStyle { None, Square, Circle }
    public enum ChartDashStyle { Solid, DashDotDot }
    public enum ChartHatchStyle { None, BackwardDiagonal }
    public enum AxisEnabled { Auto, True, False }
    public enum ChartImageFormat { Png, Jpeg, Bmp, Gif, Tiff }
    public enum ChartImageAlignmentStyle { Center }

    /// <summary>Keeps the values the code sets; a value not set here is read from Parent.</summary>
    public abstract class ChartElement
    {
        /// <summary>Counts every change, so a chart knows when to paint again.</summary>
        internal static int Version;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal ChartElement Parent;
        internal Chart Chart;

        public string Name { get; set; }

        internal T Get<T>(string key, T fallback)
        {
            object value;
            if (values.TryGetValue(key, out value)) return (T)value;
            return Parent != null ? Parent.Get(key, fallback) : fallback;
        }

        internal void Set(string key, object value)
        {
            values[key] = value;
            Version++;
        }
    }

    /// <summary>Elements found by name; an element added without a name gets prefix + number.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart chart;
        private readonly string prefix;

        internal ChartNamedElementCollection(Chart chart, string prefix)
        {
            this.chart = chart;
            this.prefix = prefix;
        }

        public T this[string name]
        {
            get { return FindByName(name) ?? throw new ArgumentException("No element named '" + name + "'."); }
            set { this[IndexOf(this[name])] = value; }
        }

        public T FindByName(string name) => this.FirstOrDefault(item => item.Name == name);

        public bool IsUniqueName(string name) => FindByName(name) == null;

        protected override void InsertItem(int index, T item)
        {
            Attach(item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            Attach(item);
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            ChartElement.Version++;
        }

        /// <summary>
        /// An element whose name is already in the collection is added again in this stub, unlike
        /// the library, which throws ArgumentException for a name that is not unique.
        /// </summary>
        private void Attach(T item)
        {
            for (int i = Count + 1; string.IsNullOrEmpty(item.Name); i++)
                if (IsUniqueName(prefix + i)) item.Name = prefix + i;
            item.Chart = chart;
            ChartElement.Version++;
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series") { }

        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class NamedImage : ChartElement
    {
        public NamedImage(string name, Image image)
        {
            Name = name;
            Image = image;
        }

        public Image Image { get; set; }
    }

    /// <summary>A place in percent of the enclosing rectangle; Auto fills all of it.</summary>
    public class ElementPosition : ChartElement
    {
        public ElementPosition() { }

        public ElementPosition(float x, float y, float width, float height)
        {
            X = x; Y = y; Width = width; Height = height;
        }

        public bool Auto { get => Get(nameof(Auto), true); set => Set(nameof(Auto), value); }
        public float X { get => Get(nameof(X), 0f); set { Set(nameof(X), value); Auto = false; } }
        public float Y { get => Get(nameof(Y), 0f); set { Set(nameof(Y), value); Auto = false; } }
        public float Width { get => Get(nameof(Width), 100f); set { Set(nameof(Width), value); Auto = false; } }
        public float Height { get => Get(nameof(Height), 100f); set { Set(nameof(Height), value); Auto = false; } }

        internal RectangleF Of(RectangleF outer) => Auto ? outer : new RectangleF(
            outer.X + outer.Width * X / 100f, outer.Y + outer.Height * Y / 100f, outer.Width * Width / 100f, outer.Height * Height / 100f);
    }

    public class ChartArea : ChartElement
    {
        private readonly ElementPosition position = new ElementPosition(), innerPlotPosition = new ElementPosition();

        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            AxisX2 = new Axis(this, true);
            AxisY2 = new Axis(this, false);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
        public ElementPosition Position { get => Get(nameof(Position), position); set => Set(nameof(Position), value); }
        public ElementPosition InnerPlotPosition { get => Get(nameof(InnerPlotPosition), innerPlotPosition); set => Set(nameof(InnerPlotPosition), value); }
        public int BorderWidth { get => Get(nameof(BorderWidth), 1); set => Set(nameof(BorderWidth), value); }

        /// <summary>The plot rectangle in pixels of the chart control.</summary>
        internal RectangleF PlotRectangle()
        {
            if (Chart == null) throw new InvalidOperationException("The chart area is not in a chart.");
            return InnerPlotPosition.Of(Position.Of(new RectangleF(0, 0, Chart.Width, Chart.Height)));
        }
    }

    public class Grid : ChartElement
    {
        public bool Enabled { get => Get(nameof(Enabled), true); set => Set(nameof(Enabled), value); }
    }

    public class TickMark : Grid { }

    public class Axis : ChartElement
    {
        private readonly ChartArea area;
        private readonly bool horizontal;

        internal Axis(ChartArea area, bool horizontal)
        {
            this.area = area;
            this.horizontal = horizontal;
        }

        public AxisEnabled Enabled { get => Get(nameof(Enabled), AxisEnabled.Auto); set => Set(nameof(Enabled), value); }
        public bool IsLabelAutoFit { get => Get(nameof(IsLabelAutoFit), true); set => Set(nameof(IsLabelAutoFit), value); }
        public int LineWidth { get => Get(nameof(LineWidth), 1); set => Set(nameof(LineWidth), value); }
        public float MaximumAutoSize { get => Get(nameof(MaximumAutoSize), 75f); set => Set(nameof(MaximumAutoSize), value); }
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();

        /// <summary>Set by the code, or else the smallest value of the area's data.</summary>
        public double Minimum { get => AutoRange(Get(nameof(Minimum), double.NaN), true); set => Set(nameof(Minimum), value); }
        public double Maximum { get => AutoRange(Get(nameof(Maximum), double.NaN), false); set => Set(nameof(Maximum), value); }

        public double ValueToPixelPosition(double axisValue)
        {
            RectangleF plot = area.PlotRectangle();
            double share = (axisValue - Minimum) / (Maximum - Minimum);
            return horizontal ? plot.Left + share * plot.Width : plot.Bottom - share * plot.Height;
        }

        public double PixelPositionToValue(double position)
        {
            RectangleF plot = area.PlotRectangle();
            double share = horizontal ? (position - plot.Left) / plot.Width : (plot.Bottom - position) / plot.Height;
            return Minimum + share * (Maximum - Minimum);
        }

        /// <summary>
        /// With no Minimum or Maximum set, this stub takes the bare smallest or largest X value, or
        /// Y value, of every series in the chart, or 0 and 1 when there are no points. The library
        /// instead widens the automatic range to round intervals.
        /// </summary>
        private double AutoRange(double value, bool minimum)
        {
            if (!double.IsNaN(value)) return value;
            IEnumerable<double> data = area.Chart == null ? Enumerable.Empty<double>() :
                area.Chart.Series.SelectMany(series => series.Points).SelectMany(point => horizontal ? new[] { point.XValue } : point.YValues);
            return data.Any() ? (minimum ? data.Min() : data.Max()) : (minimum ? 0 : 1);
        }
    }

    public class SmartLabelStyle : ChartElement
    {
        public bool Enabled { get => Get(nameof(Enabled), true); set => Set(nameof(Enabled), value); }
    }

    /// <summary>The look of a series and of its points; a point falls back to its series.</summary>
    public class DataPointCustomProperties : ChartElement
    {
        internal static readonly Font DefaultFont = new Font("Microsoft Sans Serif", 8f);

        public Color Color { get => Get(nameof(Color), Color.Empty); set => Set(nameof(Color), value); }
        public Color BackSecondaryColor { get => Get(nameof(BackSecondaryColor), Color.Empty); set => Set(nameof(BackSecondaryColor), value); }
        public ChartHatchStyle BackHatchStyle { get => Get(nameof(BackHatchStyle), ChartHatchStyle.None); set => Set(nameof(BackHatchStyle), value); }
        public ChartImageAlignmentStyle BackImageAlignment { get => Get(nameof(BackImageAlignment), ChartImageAlignmentStyle.Center); set => Set(nameof(BackImageAlignment), value); }
        public int BorderWidth { get => Get(nameof(BorderWidth), 1); set => Set(nameof(BorderWidth), value); }
        public ChartDashStyle BorderDashStyle { get => Get(nameof(BorderDashStyle), ChartDashStyle.Solid); set => Set(nameof(BorderDashStyle), value); }
        public string Label { get => Get(nameof(Label), ""); set => Set(nameof(Label), value); }
        public Color LabelForeColor { get => Get(nameof(LabelForeColor), Color.Black); set => Set(nameof(LabelForeColor), value); }
        public int LabelAngle { get => Get(nameof(LabelAngle), 0); set => Set(nameof(LabelAngle), value); }
        public Font Font { get => Get(nameof(Font), DefaultFont); set => Set(nameof(Font), value); }
        /// <summary>Name of an image in the chart's Images.</summary>
        public string MarkerImage { get => Get(nameof(MarkerImage), ""); set => Set(nameof(MarkerImage), value); }
        public MarkerStyle MarkerStyle { get => Get(nameof(MarkerStyle), MarkerStyle.None); set => Set(nameof(MarkerStyle), value); }
        public Color MarkerColor { get => Get(nameof(MarkerColor), Color.Empty); set => Set(nameof(MarkerColor), value); }
        public int MarkerSize { get => Get(nameof(MarkerSize), 5); set => Set(nameof(MarkerSize), value); }
    }

    public class Series : DataPointCustomProperties
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        /// <summary>
        /// A series whose ChartType is never set draws as Point in this stub, unlike the library,
        /// whose default is Column.
        /// </summary>
        public SeriesChartType ChartType { get => Get(nameof(ChartType), SeriesChartType.Point); set => Set(nameof(ChartType), value); }
        public DataPointCollection Points { get; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
    }

    public class DataPoint : DataPointCustomProperties
    {
        private double xValue;
        private double[] yValues = { 0 };

        public double XValue { get => xValue; set { xValue = value; Version++; } }
        public double[] YValues { get => yValues; set { yValues = value; Version++; } }

        public void SetValueXY(object xValue, params object[] yValue)
        {
            XValue = Convert.ToDouble(xValue);
            YValues = yValue.Select(Convert.ToDouble).ToArray();
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            point.SetValueXY(xValue, yValue);
            Add(point);
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Parent = series;
            base.InsertItem(index, item);
            ChartElement.Version++;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            ChartElement.Version++;
        }
    }
}
