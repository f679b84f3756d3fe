// Stand-in for the third-party XPTable control library: the models (columns, rows, cells) with only
// the members that 002 EmcMonitorForm and 007 LogTableUserControl use.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace XPTable.Models
{
    /// <summary>
    /// A column of a <see cref="Table"/>: header text and width in pixels.
    /// </summary>
    public abstract class Column
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Column"/> class.
        /// </summary>
        protected Column(string text, int width)
        {
            this.Text = text;
            this.Width = width;
        }

        /// <summary>Gets or sets the header text.</summary>
        public string Text { get; set; }

        /// <summary>Gets or sets the width in pixels.</summary>
        public int Width { get; set; }
    }

    /// <summary>
    /// A column that shows its cells as text.
    /// </summary>
    public class TextColumn : Column
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextColumn"/> class.
        /// </summary>
        public TextColumn(string text, int width) : base(text, width)
        {
        }
    }

    /// <summary>
    /// The columns of a table.
    /// </summary>
    public class ColumnModel : Component
    {
        /// <summary>Gets the columns.</summary>
        public Collection<Column> Columns { get; } = new Collection<Column>();
    }

    /// <summary>
    /// The rows of a table.
    /// </summary>
    public class TableModel : Component
    {
        /// <summary>Gets the rows.</summary>
        public RowCollection Rows { get; } = new RowCollection();
    }

    /// <summary>
    /// One table cell: its text and text colour.
    /// </summary>
    public class Cell
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Cell"/> class.
        /// </summary>
        public Cell(string text)
        {
            this.Text = text;
        }

        /// <summary>Gets or sets the text.</summary>
        public string Text { get; set; }

        /// <summary>Gets or sets the text colour (Empty: the table's colour).</summary>
        public Color ForeColor { get; set; }
    }

    /// <summary>
    /// One table row.
    /// </summary>
    public class Row
    {
        /// <summary>Gets the cells, one per column.</summary>
        public CellCollection Cells { get; } = new CellCollection();

        /// <summary>Gets or sets user data.</summary>
        public object Tag { get; set; }
    }

    /// <summary>
    /// Rows; Add returns the index of the new row.
    /// </summary>
    public class RowCollection : Collection<Row>
    {
        /// <summary>Adds a row and returns its index.</summary>
        public new int Add(Row row)
        {
            base.Add(row);
            return this.Count - 1;
        }
    }

    /// <summary>
    /// Cells; Add returns the index of the new cell.
    /// </summary>
    public class CellCollection : Collection<Cell>
    {
        /// <summary>Adds a cell and returns its index.</summary>
        public new int Add(Cell cell)
        {
            base.Add(cell);
            return this.Count - 1;
        }
    }
}
