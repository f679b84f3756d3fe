// Stand-in for the chart elements of System.Windows.Forms.DataVisualization (Mono's chart throws on
// ChartAreas.Add): only the members that 002 EmcMonitorForm uses (areas, legends and series by name, the line
// type, points added as Y values).
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// An element of a <see cref="Chart"/> that is found by its name.
    /// </summary>
    public abstract class ChartNamedElement
    {
        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// The area a series is drawn in.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
    }

    /// <summary>
    /// The legend that names the series.
    /// </summary>
    public class Legend : ChartNamedElement
    {
    }

    /// <summary>
    /// How a series is drawn.
    /// </summary>
    public enum SeriesChartType
    {
        /// <summary>The points joined by lines.</summary>
        Line
    }

    /// <summary>
    /// A series of points.
    /// </summary>
    public class Series : ChartNamedElement
    {
        /// <summary>Gets or sets the name of the chart area the series is drawn in.</summary>
        public string ChartArea { get; set; }

        /// <summary>Gets or sets the name of the legend that shows the series.</summary>
        public string Legend { get; set; }

        /// <summary>Gets or sets how the series is drawn.</summary>
        public SeriesChartType ChartType { get; set; }

        /// <summary>Gets the points.</summary>
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    /// <summary>
    /// The Y values of a series, one point per X step; every change redraws the chart.
    /// </summary>
    public class DataPointCollection : Collection<double>
    {
        /// <summary>Gets or sets the chart that draws the points.</summary>
        internal Control Owner { get; set; }

        /// <summary>Adds a point with the next X step and the given Y value.</summary>
        /// <returns>The index of the point.</returns>
        public int AddY(double yValue)
        {
            this.Add(yValue);
            return this.Count - 1;
        }

        /// <inheritdoc />
        protected override void InsertItem(int index, double item)
        {
            base.InsertItem(index, item);
            this.Owner?.Invalidate();
        }

        /// <inheritdoc />
        protected override void ClearItems()
        {
            base.ClearItems();
            this.Owner?.Invalidate();
        }
    }

    /// <summary>
    /// The areas, legends or series of a chart, also found by name.
    /// </summary>
    /// <typeparam name="T">The element type.</typeparam>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        /// <summary>The chart the elements belong to.</summary>
        private readonly Control owner;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartNamedElementCollection{T}"/> class.
        /// </summary>
        internal ChartNamedElementCollection(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>Gets the element with the given name.</summary>
        public T this[string name]
        {
            get { return this.First(element => element.Name == name); }
        }

        /// <inheritdoc />
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Series series = item as Series;
            if (series != null)
            {
                series.Points.Owner = this.owner;
            }

            this.owner.Invalidate();
        }
    }
}
