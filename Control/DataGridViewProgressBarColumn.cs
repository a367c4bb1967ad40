/*
 * Defines a grid column that uses DataGridViewProgressBarCell as its template and exposes the
 * template's range as Maximum and Minimum. The bounds live only on the template, so changing them
 * affects cells created from it afterwards, not the cells of rows already in the grid.
 */
using System;

using System.Windows.Forms;

namespace _torneVik.GameBox.Control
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
                if (!(value is DataGridViewProgressBarCell))
                {
                    throw new System.InvalidCastException("无法从 " + value.GetType().ToString() + " 转换为 Silwol.DataGridViewProgressBarCell。指定的转换无效。");
                }
                base.CellTemplate = value;
            }
        }

        public double Maximum
        {
            get { return ((DataGridViewProgressBarCell)this.CellTemplate).Maximum; }
            // Setting this reaches only the template; existing rows keep the range they were
            // created with.
            set { ((DataGridViewProgressBarCell)this.CellTemplate).Maximum = value; }
        }

        public double Minimum
        {
            get { return ((DataGridViewProgressBarCell)this.CellTemplate).Minimum; }
            set { ((DataGridViewProgressBarCell)this.CellTemplate).Minimum = value; }
        }

        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; }
        }
    //end class
    }
}
