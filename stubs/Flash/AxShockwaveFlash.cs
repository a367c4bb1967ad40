// Stands in for the Flash Player ActiveX control (AxShockwaveFlashObjects.AxShockwaveFlash), which
// has no renderer on this machine: it holds the movie it is given and draws that movie's name.
using System.Drawing;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        private string movie = string.Empty;

        public AxShockwaveFlash()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        /// <summary>
        /// The path or address of the swf being played.
        /// </summary>
        public string Movie
        {
            get { return movie; }
            set
            {
                movie = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, movie.Substring(movie.LastIndexOfAny(new[] { '/', '\\' }) + 1), Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
