/*
 * Draws a numeric grid cell as a horizontal progress bar with a centred percentage. Paint turns
 * the cell value into a number and clamps it to the Minimum to Maximum range held in this cell.
 * The resulting fraction sets both the width of the green fill and the text. Background, border,
 * focus rectangle and error icon are each drawn only when the matching paint part is requested.
 * Clone carries the range over, so copies made from a column's template keep it.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace _torneVik.GameBox.Control
{
    public class DataGridViewProgressBarCell : DataGridViewTextBoxCell
    {
        private double maximumValue = 100;
        private double minimumValue = 0;

        public override object Clone()
        {
            // The range fields belong to this subclass, so they are copied onto the clone
            // explicitly.
            DataGridViewProgressBarCell c = (DataGridViewProgressBarCell)base.Clone();
            c.Maximum = this.Maximum;
            c.Minimum = this.Minimum;
            return c;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            double d = 0;
            bool tryResult = false;
            Color c;
            // Null or unparsable values count as 0; the clamping below then raises that to Minimum
            // when Minimum is above zero.
            tryResult = value != null && double.TryParse(value.ToString(), out d);
            //如果转换失败
            if (!tryResult)
            {
                d = 0;
            }
            //如果value的值小于最小值
            if (d < this.minimumValue)
            {
                d = minimumValue;
            }
            //如果value的值大于最大值
            if (d > this.maximumValue)
            {
                d = maximumValue;
            }
            // Worked example: Minimum 0, Maximum 200 and a value of 50 give a ratio of 0.25; a
            // value of 250 is first clamped to 200 and gives 1.
            double ratio = (d - minimumValue) / (maximumValue - minimumValue);
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            // The bar, rect1, is inset 4 pixels at the top and made 8 pixels shorter so it sits
            // inside the cell; rect2 covers the whole area inside the border.
            Rectangle borderWidths = this.BorderWidths(advancedBorderStyle);
            //矩形1
            Rectangle rect1 = new Rectangle(cellBounds.Left + borderWidths.Left, cellBounds.Top + borderWidths.Top + 4, cellBounds.Width - borderWidths.Right - 1, cellBounds.Height - borderWidths.Bottom - 8);
            //矩形2
            Rectangle rect2 = new Rectangle(cellBounds.Left + borderWidths.Left, cellBounds.Top + borderWidths.Top, cellBounds.Width - borderWidths.Right, cellBounds.Height - borderWidths.Bottom);
            //如果单元格是选择,最就获取选择的背景颜色
            if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected && (paintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground)
            {
                // The selection colour is used only when the cell is selected and the selection
                // background is among the requested parts.
                c = cellStyle.SelectionBackColor;
            }
            else
            {
                c = cellStyle.BackColor;
            }
            //如果有后景的权限
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (SolidBrush bkBrush = new SolidBrush(c))
                {
                    graphics.FillRectangle(bkBrush, rect2);
                    graphics.FillRectangle(bkBrush, rect1);
                }
            }
            //矩形1输出会局
            rect1.Offset(cellStyle.Padding.Left, cellStyle.Padding.Top);
            // Cell padding shrinks the bar on every side; a Padding of 2 all round turns a
            // 100-pixel-wide bar into 96 pixels starting 2 pixels further in.
            rect1.Width -= cellStyle.Padding.Horizontal;
            rect1.Height -= cellStyle.Padding.Vertical;
            //画图
	        if ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground)
            {
                // Silver is the empty track and ForestGreen its outline. The LimeGreen fill starts
                // one pixel inside and is scaled by ratio, so 0.25 of a 97-pixel inner width
                // rounds to 24 pixels.
                graphics.FillRectangle(System.Drawing.Brushes.Silver, rect1);
                graphics.DrawRectangle(System.Drawing.Pens.ForestGreen, rect1);
                Rectangle pathsRect = new Rectangle(rect1.Left + 1, rect1.Top + 1, rect1.Width - 1, rect1.Height - 1);
                pathsRect.Width = (int)Math.Round(pathsRect.Width * ratio);
                graphics.FillRectangle(Brushes.LimeGreen, pathsRect);
            }
            //如果当前为激活状态
            if (this.DataGridView.CurrentCellAddress.X == this.ColumnIndex && this.DataGridView.CurrentCellAddress.Y == this.RowIndex && (paintParts & DataGridViewPaintParts.Focus) == DataGridViewPaintParts.Focus && this.DataGridView.Focused)
            {
                // The focus rectangle sits 3 pixels inside the bar and appears only on the current
                // cell while the grid itself has focus.
                Rectangle newRect = rect1;
                newRect.Inflate(-3, -3);
                ControlPaint.DrawFocusRectangle(graphics, newRect);
            }
            //如果文本显示的权限。
	        if ((paintParts & DataGridViewPaintParts.ContentForeground) == DataGridViewPaintParts.ContentForeground)
            {
                // The P format gives two decimals, for example 25.00% for 0.25 in a culture that
                // writes it that way; only text exactly equal to 0.00% or 100.00% is shortened.
                string strFmt = string.Format("{0:P}", ratio);
                if (strFmt == "0.00%") strFmt = "0%";
                else if(strFmt == "100.00%") strFmt = "100%";
                TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                Color textColor = cellStyle.ForeColor;
                rect1.Inflate(0, 0);                
                TextRenderer.DrawText(graphics, strFmt, cellStyle.Font, rect1, textColor, flags);                
            }
            //如果错误输出的权限
            if ((paintParts & DataGridViewPaintParts.ErrorIcon) == DataGridViewPaintParts.ErrorIcon && this.DataGridView.ShowCellErrors && !string.IsNullOrEmpty(errorText))
            {
                // GetErrorIconBounds returns a position relative to the cell, so it is shifted by
                // the cell's origin before painting.
                Rectangle iconBounds = this.GetErrorIconBounds(graphics, cellStyle, rowIndex);
                iconBounds.Offset(cellBounds.X, cellBounds.Y);
                this.PaintErrorIcon(graphics, iconBounds, cellBounds, errorText);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // New rows start at zero, which Paint parses as 0 and shows at the Minimum end of
                // the bar.
                return 0L;
            }
        }

        public double Maximum
        {
            get { return this.maximumValue; }
            set { this.maximumValue = value; }
        }

        public double Minimum
        {
            get { return this.minimumValue; }
            set { this.minimumValue = value; }
        }

        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
            }
        }
        public override Type ValueType
        {
            get
            {
                // Values are typed as double, matching the double range and the parsing in Paint.
                return typeof(double);
            }
        }
    //end class
    }
}
