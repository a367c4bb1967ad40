/*
 * Fills the empty area below the last row of a grid with blank, ruled rows, so the grid looks
 * fully populated. After the normal paint, OnPaint builds one row-high bitmap showing the cell
 * background, the row-header background and a vertical line at each visible column boundary. It
 * then stamps that bitmap repeatedly from the bottom of the real rows downwards.
 */
using System.Windows.Forms;
using System.Drawing;

namespace _torneVik.GameBox.Control
{
    public class GridLineDataGridView : DataGridView
    {
        public GridLineDataGridView()
        {
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//饱满
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int rowHeight = this.RowTemplate.Height;
            // Every row is taken to have the template height; this value marks where the real rows
            // end.
            int rowsHeight = this.ColumnHeadersHeight + rowHeight * this.RowCount;
            int width = this.Width - 2;
            Rectangle rectOne = new Rectangle(0, 0, width, rowHeight);
            Rectangle rectTwo = new Rectangle(1, 1, width - 2, rowHeight);
            Rectangle rectThree = new Rectangle(2, 2, RowHeadersWidth - 3, rowHeight);
            using (Pen p = new Pen(this.GridColor, 1))
            using (Bitmap image = new Bitmap(width, rowHeight))//横条    
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush cellBrush = new SolidBrush(this.DefaultCellStyle.BackColor))
            using (SolidBrush headerBrush = new SolidBrush(this.RowHeadersDefaultCellStyle.BackColor))
            {
                g.DrawRectangle(p, rectOne);
                g.FillRectangle(cellBrush, rectTwo);
                g.FillRectangle(headerBrush, rectThree);
                // Column lines start at the right edge of the row header and step by each visible
                // column's width in display order.
                int pointX = RowHeadersWidth - 1;
                for (DataGridViewColumn c = Columns.GetFirstColumn(DataGridViewElementStates.Visible); c != null; c = Columns.GetNextColumn(c, DataGridViewElementStates.Visible, DataGridViewElementStates.None))
                {
                    g.DrawLine(p, new Point(pointX, 0), new Point(pointX, rowHeight));
                    pointX = pointX + c.Width;
                }

                // Worked example: Height 200, header 23, row height 22 and 3 rows give rowsHeight
                // 89 and count 5, so six strips are drawn at 89, 111 … 199, and the last one is
                // clipped at the edge.
                int count = (this.Height - rowsHeight) / rowHeight;//底部竖线条数   
                for (int i = 0; i < count + 1; i++)
                {
                    e.Graphics.DrawImage(image, 1, rowsHeight + i * rowHeight);
                }
            }
        }
        //end
    }
}
