/*
 * Shows one game as a cell with a preview picture, name, category and time labels, plus a
 * right-click menu shared by the picture and the name label. Load hooks hover and leave on the
 * cell and on each child so the background goes dark green on hover and transparent on leave.
 * Setting PreviewImageFilePath loads the picture from disk, and setting GameName also sets the
 * picture's tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace _torneVik.GameBox.Control.GameListCell
{
    public partial class LocalGameCell : UserControl
    {
        string previewFilePath;

        PictureBox old = null;
        public LocalGameCell()
        {
            InitializeComponent();
        }

        private void LocalGameCell_Load(object sender, EventArgs e)
        {
            this.MouseHover += new EventHandler(LocalGameCell_MouseHover);
            this.MouseLeave += new EventHandler(LocalGameCell_MouseLeave);
            // Children must be hooked too because the cell's own MouseHover does not fire while
            // the pointer is over a child; InitializeComponent has already added all four children
            // by Load.
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                c.MouseHover += new EventHandler(LocalGameCell_MouseHover);
                c.MouseLeave += new EventHandler(LocalGameCell_MouseLeave);
            }
        }

        private void LocalGameCell_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.Transparent;
        }

        private void LocalGameCell_MouseHover(object sender, EventArgs e)
        {
            this.BackColor = Color.DarkGreen;
        }


        public Image PreviewImage
        {
            get
            {
                return rptPic.Image;
            }
            set
            {
                rptPic.Image = value;
            }
        }

        public string PreviewImageFilePath
        {
            get { return previewFilePath; }
            set
            {
                // A missing or null path leaves both the stored path and the shown image
                // unchanged.
                if (File.Exists(value))
                {
                    previewFilePath = value;
                    // GDI+ keeps the file locked for as long as this bitmap is alive: the earlier
                    // one is released when another file is set.
                    Image previous = PreviewImage;
                    Bitmap btmp = new Bitmap(value);
                    PreviewImage = btmp;
                    // The new bitmap is assigned before the old one is disposed, so the PictureBox
                    // never holds a disposed image.
                    if (previous != null) previous.Dispose();
                }
            }
        }

        public string GameName
        {
            get { return rptGameName.Text; }
            set
            {
                rptGameName.Text = value;
                SetToolTip(GameName);
            }
        }

        void SetToolTip(string tips)
        {
            // Only the picture gets the tooltip; hovering the labels shows none.
            ttp.SetToolTip(rptPic, tips);
        }

        private void rptPic_Click(object sender, EventArgs e)
        {
            MessageBox.Show("显示：" + GameName);
        }

        private void 开始玩ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("开始玩：" + GameName);
        }
    }
}
