/*
 * Defines a grid column whose cells are DataGridViewProgressBarCell instances and whose Maximum
 * and Minimum settings spread to the rows already present. Each setter writes the cell template
 * first, so rows added later copy the new bound. It then walks the rows in the attached grid and
 * updates the cell at this column's index, so existing bars are redrawn against the same range.
 */
using System;

using System.Windows.Forms;

namespace _torneVik.GameBox.Control.DataGridViewProgressBar
{
    public class DataGridViewProgressBarColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewProgressBarColumn()
        {
            this.CellTemplate = new DataGridViewProgressBarCell();  
        }

        public override DataGridViewCell CellTemplate
        {
            get
            { 
                return base.CellTemplate;
            }
            set
            { 
                // Any other cell type is rejected, because Maximum and Minimum cast the template
                // without checking.
                if (!(value is DataGridViewProgressBarCell))
                {
                    throw new System.InvalidCastException("请指定DataGridViewProgressBarCell对象。");
                }
                base.CellTemplate = value;
            }
        }

        public int Maximum
        {
            get { return ((DataGridViewProgressBarCell)(this.CellTemplate)).Maximum; }
            set 
            {
                // An unchanged value skips the row walk entirely.
                if (this.Maximum != value)
                {
                    ((DataGridViewProgressBarCell)(this.CellTemplate)).Maximum = value;
                    if (this.DataGridView != null)
                    {
                        int rowCount = this.DataGridView.RowCount;
                        for (int i = 0; i < rowCount; i++)
                        {
                            // SharedRow reads the row without unsharing it, so a large grid keeps
                            // its shared rows while their cell takes the new bound.
                            DataGridViewRow sharedRow = this.DataGridView.Rows.SharedRow(i);
                            DataGridViewProgressBarCell barCell = (DataGridViewProgressBarCell)sharedRow.Cells[this.Index];
                            barCell.Maximum = value;
                        }
                    }
                }
            }
        }

        public int Minimum
        {
            get{return ((DataGridViewProgressBarCell)(this.CellTemplate)).Minimum;}
            set 
            {
                // Same order as Maximum: the template is updated first, then the cell in this
                // column of each existing row.
                if (this.Minimum != value)
                {
                    ((DataGridViewProgressBarCell)(this.CellTemplate)).Minimum = value;
                    if (this.DataGridView != null)
                    {
                        int rowCount = this.DataGridView.RowCount;
                        for (int i = 0; i < rowCount; i++)
                        {
                            DataGridViewRow sharedRow = this.DataGridView.Rows.SharedRow(i);
                            DataGridViewProgressBarCell barCell = (DataGridViewProgressBarCell)sharedRow.Cells[this.Index];
                            barCell.Minimum = value;
                        }
                        
                    }
                }
            }
        }
    }
}
