// Stand-in for the Chart control of System.Windows.Forms.DataVisualization.Charting, because
// Mono's build of that library is an empty shell. It paints what the code sets, plainly with
// GDI+: range fills, series lines, point markers and marker images, labels, annotations. The
// first chart area holds every series; its axes map values to pixels.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private int paintedVersion = -1;

        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this, "ChartArea");
            Series = new SeriesCollection(this);
            Annotations = new ChartNamedElementCollection<Annotation>(this, "Annotation");
            Images = new ChartNamedElementCollection<NamedImage>(this, "Image");
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            // Repaints come from polling. On each Application.Idle, a visible chart with a handle
            // compares the shared ChartElement.Version with the version it last painted, and
            // invalidates when they differ. The library's Chart instead invalidates itself when an
            // element changes.
            Application.Idle += RepaintIfChanged;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public SeriesCollection Series { get; }
        public ChartNamedElementCollection<Annotation> Annotations { get; }
        public ChartNamedElementCollection<NamedImage> Images { get; }
        public int BorderlineWidth { get; set; } = 1;

        /// <summary>Raised with the annotation as sender when its text editing ends.</summary>
        public event EventHandler AnnotationTextChanged;

        public void BeginInit() { }

        public void EndInit() { }

        internal void OnAnnotationTextChanged(Annotation annotation) => AnnotationTextChanged?.Invoke(annotation, EventArgs.Empty);

        /// <summary>The annotation, else the series point (marker or line) under the pixel.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            Annotation annotation = Annotations.LastOrDefault(item => item.Bounds().Contains(x, y));
            if (annotation != null) return new HitTestResult { Object = annotation };
            for (int s = Series.Count - 1; s >= 0 && ChartAreas.Count > 0; s--)
            {
                Series series = Series[s];
                for (int i = series.Points.Count - 1; i >= 0; i--)
                {
                    PointF point = Pixel(series.Points[i], 0), before = i > 0 ? Pixel(series.Points[i - 1], 0) : point;
                    PointF corner = series.ChartType == SeriesChartType.StepLine ? new PointF(point.X, before.Y) : before;
                    float tolerance = series.Points[i].BorderWidth / 2f + 2;
                    bool line = series.ChartType == SeriesChartType.Line || series.ChartType == SeriesChartType.StepLine;
                    if (Marker(series, series.Points[i], point, out _).Contains(x, y) || (line && i > 0 && (Near(before, corner, x, y, tolerance) || Near(corner, point, x, y, tolerance))))
                        return new HitTestResult { Series = series, PointIndex = i, Object = series.Points[i] };
                }
            }
            return new HitTestResult();
        }

        /// <summary>Writes the painting to a file in the format asked for.</summary>
        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    Draw(graphics);
                bitmap.Save(imageFileName, (ImageFormat)typeof(ImageFormat).GetProperty(format.ToString()).GetValue(null, null));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            paintedVersion = ChartElement.Version;
            Draw(e.Graphics);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            Application.Idle -= RepaintIfChanged;
            base.Dispose(disposing);
        }

        private void RepaintIfChanged(object sender, EventArgs e)
        {
            if (paintedVersion != ChartElement.Version && IsHandleCreated && Visible) Invalidate();
        }

        private void Draw(Graphics graphics)
        {
            graphics.Clear(BackColor);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Only the first chart area is used, and every series is drawn in it whatever area the
            // series names. The library's Chart draws each series in its own chart area.
            if (ChartAreas.Count > 0)
            {
                graphics.SetClip(ChartAreas[0].PlotRectangle());
                foreach (Series series in Series)
                    DrawSeries(graphics, series);
                foreach (Series series in Series)
                    foreach (DataPoint point in series.Points)
                        DrawMarkerAndLabel(graphics, series, point);
                graphics.ResetClip();
            }
            foreach (Annotation annotation in Annotations)
            {
                RectangleF bounds = annotation.Bounds();
                if (!annotation.BackColor.IsEmpty)
                    using (Brush back = new SolidBrush(annotation.BackColor)) graphics.FillRectangle(back, bounds);
                if (annotation.LineWidth > 0)
                    using (Pen pen = new Pen(annotation.LineColor, annotation.LineWidth)) graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                using (Brush text = new SolidBrush(annotation.ForeColor))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    graphics.DrawString(annotation.Text, annotation.Font, text, bounds, format);
            }
        }

        private void DrawSeries(Graphics graphics, Series series)
        {
            DataPoint[] points = series.Points.ToArray();
            if (series.ChartType == SeriesChartType.Range && points.Length > 1)
            {
                // The band between the first and the last y value of each point.
                PointF[] outline = points.Select(point => Pixel(point, point.YValues.Length - 1)).Concat(points.Reverse().Select(point => Pixel(point, 0))).ToArray();
                using (Brush fill = series.BackHatchStyle == ChartHatchStyle.None ? new SolidBrush(series.Color) :
                    (Brush)new HatchBrush((HatchStyle)Enum.Parse(typeof(HatchStyle), series.BackHatchStyle.ToString()), series.BackSecondaryColor, series.Color))
                    graphics.FillPolygon(fill, outline);
            }
            if (series.ChartType != SeriesChartType.Line && series.ChartType != SeriesChartType.StepLine) return;
            for (int i = 1; i < points.Length; i++)
            {
                // Each segment takes the look of the point it ends at.
                PointF from = Pixel(points[i - 1], 0), to = Pixel(points[i], 0);
                using (Pen pen = new Pen(Or(points[i].Color), points[i].BorderWidth))
                {
                    if (points[i].BorderDashStyle == ChartDashStyle.DashDotDot) pen.DashStyle = DashStyle.DashDotDot;
                    if (series.ChartType == SeriesChartType.StepLine) graphics.DrawLines(pen, new[] { from, new PointF(to.X, from.Y), to });
                    else graphics.DrawLine(pen, from, to);
                }
            }
        }

        private void DrawMarkerAndLabel(Graphics graphics, Series series, DataPoint point)
        {
            PointF at = Pixel(point, 0);
            Image image;
            RectangleF marker = Marker(series, point, at, out image);
            if (image != null) graphics.DrawImage(image, marker);
            else if (!marker.IsEmpty)
                using (Brush fill = new SolidBrush(point.MarkerColor.IsEmpty ? Or(point.Color) : point.MarkerColor))
                {
                    if (point.MarkerStyle == MarkerStyle.Square) graphics.FillRectangle(fill, marker);
                    else graphics.FillEllipse(fill, marker);
                }
            if (string.IsNullOrEmpty(point.Label)) return;
            // The label stands above the point: centred when level, else starting at the point and turned by LabelAngle.
            SizeF size = graphics.MeasureString(point.Label, point.Font);
            GraphicsState state = graphics.Save();
            graphics.TranslateTransform(at.X, at.Y);
            graphics.RotateTransform(point.LabelAngle);
            using (Brush text = new SolidBrush(point.LabelForeColor))
                graphics.DrawString(point.Label, point.Font, text, point.LabelAngle == 0 ? -size.Width / 2 : 0, -size.Height - marker.Height / 2);
            graphics.Restore(state);
        }

        /// <summary>The marker's pixel rectangle: the marker image, else the marker style (points show circles by default).</summary>
        private RectangleF Marker(Series series, DataPoint point, PointF at, out Image image)
        {
            image = string.IsNullOrEmpty(point.MarkerImage) ? null : Images.FindByName(point.MarkerImage)?.Image;
            if (image != null) return new RectangleF(at.X - image.Width / 2f, at.Y - image.Height / 2f, image.Width, image.Height);
            if (point.MarkerStyle == MarkerStyle.None && series.ChartType != SeriesChartType.Point) return RectangleF.Empty;
            return new RectangleF(at.X - point.MarkerSize / 2f, at.Y - point.MarkerSize / 2f, point.MarkerSize, point.MarkerSize);
        }

        private PointF Pixel(DataPoint point, int yIndex)
        {
            ChartArea area = ChartAreas[0];
            return new PointF(Clamp(area.AxisX.ValueToPixelPosition(point.XValue)), Clamp(area.AxisY.ValueToPixelPosition(point.YValues[yIndex])));
        }

        private static float Clamp(double pixel) => double.IsNaN(pixel) ? -1e5f : (float)Math.Max(-1e5, Math.Min(1e5, pixel));

        private static Color Or(Color color) => color.IsEmpty ? Color.Black : color;

        private static bool Near(PointF a, PointF b, float x, float y, float tolerance)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y, length = dx * dx + dy * dy;
            float t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / length));
            float ex = a.X + t * dx - x, ey = a.Y + t * dy - y;
            return ex * ex + ey * ey <= tolerance * tolerance;
        }
    }
}
