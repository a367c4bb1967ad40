using System.Windows.Forms;
using System.Drawing;

namespace _torneVik.GameBox.Control
{
    /// <summary>
    /// Grid that fills the space below its last row with empty row outlines and column lines.
    /// </summary>
    public class GridLineDataGridView : DataGridView
    {
        public GridLineDataGridView()
        {
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//饱满
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base grid paints first so the empty rows are drawn over its background.
            base.OnPaint(e);
            int rowHeight = this.RowTemplate.Height;
            // Assumes every row has the template height; a header of 25 and 3 rows of 22 give 91.
            int rowsHeight = this.ColumnHeadersHeight + rowHeight * this.RowCount;
            int width = this.Width - 2;
            Rectangle rectOne = new Rectangle(0, 0, width, rowHeight);
            Rectangle rectTwo = new Rectangle(1, 1, width - 2, rowHeight);
            Rectangle rectThree = new Rectangle(2, 2, RowHeadersWidth - 3, rowHeight);
            Pen p = new Pen(this.GridColor, 1);
            Bitmap image = new Bitmap(width, rowHeight);//横条    
            Graphics g = Graphics.FromImage(image);

            g.DrawRectangle(p, rectOne);
            g.FillRectangle(new SolidBrush(this.DefaultCellStyle.BackColor), rectTwo);
            g.FillRectangle(new SolidBrush(this.RowHeadersDefaultCellStyle.BackColor), rectThree);
            // Column lines start at the right edge of the row header and step by each column width
            // in index order.
            int pointX = RowHeadersWidth - 1;
            for (int i = 0; i < ColumnCount; i++)
            {
                g.DrawLine(p, new Point(pointX, 0), new Point(pointX, rowHeight));
                pointX = pointX + Columns[i].Width;
            }

            // Counts whole empty rows that fit below the data; the loop draws one more to cover
            // the remainder, e.g. (200 - 91) / 22 = 4, so 5 are drawn.
            int count = (this.Height - rowsHeight) / rowHeight;//底部竖线条数   
            for (int i = 0; i < count + 1; i++)
            {
                e.Graphics.DrawImage(image, 1, rowsHeight + i * rowHeight);
            }
        }
        //end
    }
}
