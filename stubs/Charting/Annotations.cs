// Stand-in for the annotations of System.Windows.Forms.DataVisualization.Charting (Mono's
// library is an empty shell): a text box anchored at axis values, sized in percent of the
// chart, whose text can be edited in place.
using System;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class Annotation : ChartElement
    {
        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public double AnchorX { get => Get(nameof(AnchorX), double.NaN); set => Set(nameof(AnchorX), value); }
        public double AnchorY { get => Get(nameof(AnchorY), double.NaN); set => Set(nameof(AnchorY), value); }
        /// <summary>The point of the annotation that sits on the anchor.</summary>
        public ContentAlignment AnchorAlignment { get => Get(nameof(AnchorAlignment), ContentAlignment.BottomCenter); set => Set(nameof(AnchorAlignment), value); }
        /// <summary>Percent of the chart's width; NaN fits the text.</summary>
        public double Width { get => Get(nameof(Width), double.NaN); set => Set(nameof(Width), value); }
        public double Height { get => Get(nameof(Height), double.NaN); set => Set(nameof(Height), value); }
        public string Text { get => Get(nameof(Text), ""); set => Set(nameof(Text), value); }
        public Font Font { get => Get(nameof(Font), DataPointCustomProperties.DefaultFont); set => Set(nameof(Font), value); }
        public Color ForeColor { get => Get(nameof(ForeColor), Color.Black); set => Set(nameof(ForeColor), value); }
        public Color BackColor { get => Get(nameof(BackColor), Color.Empty); set => Set(nameof(BackColor), value); }
        public Color LineColor { get => Get(nameof(LineColor), Color.Black); set => Set(nameof(LineColor), value); }
        public int LineWidth { get => Get(nameof(LineWidth), 1); set => Set(nameof(LineWidth), value); }
        public bool AllowTextEditing { get => Get(nameof(AllowTextEditing), false); set => Set(nameof(AllowTextEditing), value); }

        /// <summary>The annotation's rectangle in pixels of its chart.</summary>
        internal RectangleF Bounds()
        {
            Size text = TextRenderer.MeasureText(Text ?? "", Font);
            float width = double.IsNaN(Width) ? text.Width + 6 : (float)(Width * Chart.Width / 100);
            float height = double.IsNaN(Height) ? text.Height + 6 : (float)(Height * Chart.Height / 100);
            float x = AxisX == null || double.IsNaN(AnchorX) ? 0 : (float)AxisX.ValueToPixelPosition(AnchorX);
            float y = AxisY == null || double.IsNaN(AnchorY) ? 0 : (float)AxisY.ValueToPixelPosition(AnchorY);
            int alignment = (int)AnchorAlignment;
            if ((alignment & 0x222) != 0) x -= width / 2;
            else if ((alignment & 0x444) != 0) x -= width;
            if ((alignment & 0x070) != 0) y -= height / 2;
            else if ((alignment & 0x700) != 0) y -= height;
            // A negative size switches the annotation's orientation.
            return RectangleF.FromLTRB(Math.Min(x, x + width), Math.Min(y, y + height), Math.Max(x, x + width), Math.Max(y, y + height));
        }
    }

    public class RectangleAnnotation : Annotation
    {
        private TextBox editBox;

        /// <summary>Shows a text box over the annotation; Enter or leaving it ends the edit, Escape undoes it.</summary>
        public void BeginTextEditing()
        {
            if (!AllowTextEditing || Chart == null || editBox != null) return;
            editBox = new TextBox { Text = Text, Font = Font, TextAlign = HorizontalAlignment.Center, Bounds = Rectangle.Round(Bounds()) };
            editBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape) ((TextBox)sender).Text = Text;
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) StopTextEditing();
            };
            editBox.LostFocus += (sender, e) => StopTextEditing();
            Chart.Controls.Add(editBox);
            editBox.SelectAll();
            editBox.Focus();
        }

        /// <summary>Takes the typed text and raises the chart's AnnotationTextChanged.</summary>
        public void StopTextEditing()
        {
            TextBox box = editBox;
            if (box == null) return;
            editBox = null;
            Text = box.Text;
            Chart.Controls.Remove(box);
            box.Dispose();
            Chart.OnAnnotationTextChanged(this);
        }
    }

    public class HitTestResult
    {
        public Series Series { get; internal set; }
        public int PointIndex { get; internal set; } = -1;
        /// <summary>The data point or the annotation under the pixel.</summary>
        public object Object { get; internal set; }
    }
}
