// Stand-in for the Chart control of System.Windows.Forms.DataVisualization (Mono's throws
// NotImplementedException on ChartAreas.Add): each area is drawn as a plain line chart of its series, with a
// Y axis from zero (or the lowest point) to the highest point, and the legend lists the series on the right.
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A control that draws its series as lines, its areas one below the other.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>Line colours, one per series in the order they were added.</summary>
        private static readonly Color[] Palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146) };

        /// <summary>True between <see cref="BeginInit"/> and <see cref="EndInit"/>: nothing is drawn.</summary>
        private bool initializing;

        /// <summary>
        /// Initializes a new instance of the <see cref="Chart"/> class.
        /// </summary>
        public Chart()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
            this.ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            this.Legends = new ChartNamedElementCollection<Legend>(this);
            this.Series = new ChartNamedElementCollection<Series>(this);
        }

        /// <summary>Gets the chart areas.</summary>
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }

        /// <summary>Gets the legends.</summary>
        public ChartNamedElementCollection<Legend> Legends { get; private set; }

        /// <summary>Gets the series.</summary>
        public ChartNamedElementCollection<Series> Series { get; private set; }

        /// <summary>Stops drawing until <see cref="EndInit"/>.</summary>
        public void BeginInit()
        {
            this.initializing = true;
        }

        /// <summary>Draws again after <see cref="BeginInit"/>.</summary>
        public void EndInit()
        {
            this.initializing = false;
            this.Invalidate();
        }

        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.initializing || this.ChartAreas.Count == 0)
            {
                return;
            }

            Graphics g = e.Graphics;
            var legendSeries = this.Series.Where(series => this.Legends.Any(legend => legend.Name == series.Legend)).ToList();
            int legendWidth = legendSeries.Count == 0 ? 0 : legendSeries.Max(series => TextRenderer.MeasureText(series.Name, this.Font).Width) + 35;
            int areaHeight = this.ClientSize.Height / this.ChartAreas.Count;
            for (int index = 0; index < this.ChartAreas.Count; index++)
            {
                this.DrawArea(g, this.ChartAreas[index], new Rectangle(0, index * areaHeight, this.ClientSize.Width - legendWidth, areaHeight));
            }

            int x = this.ClientSize.Width - legendWidth + 5;
            int y = 10;
            foreach (Series series in legendSeries)
            {
                using (var brush = new SolidBrush(this.ColorOf(series)))
                {
                    g.FillRectangle(brush, x, y + (this.Font.Height / 2) - 3, 18, 6);
                }

                TextRenderer.DrawText(g, series.Name, this.Font, new Point(x + 24, y), this.ForeColor);
                y += this.Font.Height + 4;
            }
        }

        /// <summary>
        /// Draws the Y axis with five grid lines and the series of one area as lines across its width.
        /// </summary>
        private void DrawArea(Graphics g, ChartArea area, Rectangle bounds)
        {
            var areaSeries = this.Series.Where(series => series.ChartArea == area.Name && series.Points.Count > 0).ToList();
            double min = Math.Min(0, areaSeries.Count == 0 ? 0 : areaSeries.Min(series => series.Points.Min()));
            double max = areaSeries.Count == 0 ? 0 : areaSeries.Max(series => series.Points.Max());
            if (max <= min)
            {
                max = min + 1;
            }

            string[] labels = Enumerable.Range(0, 5).Select(step => (min + ((max - min) * step / 4)).ToString("0.##")).ToArray();
            int labelWidth = labels.Max(label => TextRenderer.MeasureText(label, this.Font).Width) + 6;
            var plot = new Rectangle(bounds.X + labelWidth, bounds.Y + 10, bounds.Width - labelWidth - 10, bounds.Height - 20);
            if (plot.Width < 2 || plot.Height < 2)
            {
                return;
            }

            for (int step = 0; step <= 4; step++)
            {
                int y = plot.Bottom - (plot.Height * step / 4);
                g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                TextRenderer.DrawText(g, labels[step], this.Font, new Rectangle(bounds.X, y - (this.Font.Height / 2), labelWidth - 4, this.Font.Height), this.ForeColor, TextFormatFlags.Right);
            }

            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            foreach (Series series in areaSeries)
            {
                int count = series.Points.Count;
                PointF[] points = new PointF[count];
                for (int index = 0; index < count; index++)
                {
                    float x = plot.Left + (count == 1 ? 0 : plot.Width * index / (float)(count - 1));
                    points[index] = new PointF(x, plot.Bottom - (float)((series.Points[index] - min) / (max - min) * plot.Height));
                }

                using (var pen = new Pen(this.ColorOf(series), 2))
                {
                    if (count == 1)
                    {
                        g.DrawLine(pen, points[0], new PointF(points[0].X + 1, points[0].Y));
                    }
                    else
                    {
                        g.DrawLines(pen, points);
                    }
                }
            }
        }

        /// <summary>Gets the line colour of a series.</summary>
        private Color ColorOf(Series series)
        {
            return Palette[this.Series.IndexOf(series) % Palette.Length];
        }
    }
}
