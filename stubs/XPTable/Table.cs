// Stand-in for the third-party XPTable control library: the table control, drawn by itself (header
// row with the column texts, then one line per row), with a vertical scroll bar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XPTable.Models
{
    /// <summary>
    /// A control that draws the columns of its <see cref="ColumnModel"/> and the rows of its
    /// <see cref="TableModel"/>.
    /// </summary>
    public class Table : Control
    {
        /// <summary>Scroll bar; its value is the first row shown.</summary>
        private readonly VScrollBar scrollBar = new VScrollBar { Dock = DockStyle.Right };

        /// <summary>Nesting depth of BeginUpdate.</summary>
        private int updateDepth;

        /// <summary>
        /// Initializes a new instance of the <see cref="Table"/> class.
        /// </summary>
        public Table()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = SystemColors.Window;
            this.HeaderFont = this.Font;
            this.scrollBar.ValueChanged += (sender, e) => this.Invalidate();
            this.Controls.Add(this.scrollBar);
        }

        /// <summary>Gets or sets the rows.</summary>
        public TableModel TableModel { get; set; }

        /// <summary>Gets or sets the columns.</summary>
        public ColumnModel ColumnModel { get; set; }

        /// <summary>Gets or sets the font of the header row.</summary>
        public Font HeaderFont { get; set; }

        /// <summary>Gets the number of rows.</summary>
        public int RowCount
        {
            get { return this.TableModel == null ? 0 : this.TableModel.Rows.Count; }
        }

        /// <summary>Height of the header row.</summary>
        private int HeaderHeight
        {
            get { return this.HeaderFont.Height + 6; }
        }

        /// <summary>Height of a row.</summary>
        private int RowHeight
        {
            get { return this.Font.Height + 4; }
        }

        /// <summary>Number of rows that fit below the header.</summary>
        private int VisibleRows
        {
            get { return Math.Max(1, (this.ClientSize.Height - this.HeaderHeight) / this.RowHeight); }
        }

        /// <summary>Stops drawing until <see cref="EndUpdate"/>.</summary>
        public void BeginUpdate()
        {
            this.updateDepth++;
        }

        /// <summary>Draws again after <see cref="BeginUpdate"/>.</summary>
        public void EndUpdate()
        {
            if (this.updateDepth > 0)
            {
                this.updateDepth--;
            }

            this.UpdateScrollBar();
            this.Invalidate();
        }

        /// <summary>Scrolls so that the row is shown.</summary>
        public void EnsureVisible(int row, int column)
        {
            this.UpdateScrollBar();
            if (row < 0 || row >= this.RowCount)
            {
                return;
            }

            if (row < this.scrollBar.Value)
            {
                this.scrollBar.Value = row;
            }
            else if (row >= this.scrollBar.Value + this.VisibleRows)
            {
                this.scrollBar.Value = Math.Min(this.scrollBar.Maximum, row - this.VisibleRows + 1);
            }
        }

        /// <inheritdoc />
        public override void Refresh()
        {
            this.UpdateScrollBar();
            base.Refresh();
        }

        /// <inheritdoc />
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int value = this.scrollBar.Value - (e.Delta / 40);
            this.scrollBar.Value = Math.Max(0, Math.Min(this.scrollBar.Maximum, value));
        }

        /// <inheritdoc />
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.updateDepth > 0 || this.ColumnModel == null)
            {
                return;
            }

            Graphics g = e.Graphics;
            int x = 0;
            g.FillRectangle(SystemBrushes.Control, 0, 0, this.ClientSize.Width, this.HeaderHeight);
            foreach (Column column in this.ColumnModel.Columns)
            {
                Rectangle cell = new Rectangle(x, 0, column.Width, this.HeaderHeight);
                TextRenderer.DrawText(g, column.Text, this.HeaderFont, cell, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                g.DrawLine(SystemPens.ControlDark, cell.Right - 1, 0, cell.Right - 1, this.HeaderHeight);
                x += column.Width;
            }

            if (this.TableModel == null)
            {
                return;
            }

            int y = this.HeaderHeight;
            for (int index = this.scrollBar.Value; index < this.RowCount && y < this.ClientSize.Height; index++)
            {
                Row row = this.TableModel.Rows[index];
                x = 0;
                for (int col = 0; col < this.ColumnModel.Columns.Count && col < row.Cells.Count; col++)
                {
                    Cell cell = row.Cells[col];
                    Color color = cell.ForeColor.IsEmpty ? this.ForeColor : cell.ForeColor;
                    Rectangle bounds = new Rectangle(x, y, this.ColumnModel.Columns[col].Width, this.RowHeight);
                    TextRenderer.DrawText(g, cell.Text, this.Font, bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                    x += this.ColumnModel.Columns[col].Width;
                }

                y += this.RowHeight;
                g.DrawLine(SystemPens.ControlLight, 0, y - 1, this.ClientSize.Width, y - 1);
            }
        }

        /// <summary>Fits the scroll bar range to the row count.</summary>
        private void UpdateScrollBar()
        {
            int maximum = Math.Max(0, this.RowCount - 1);
            this.scrollBar.LargeChange = this.VisibleRows;
            this.scrollBar.Maximum = maximum;
            if (this.scrollBar.Value > maximum)
            {
                this.scrollBar.Value = maximum;
            }
        }
    }
}
