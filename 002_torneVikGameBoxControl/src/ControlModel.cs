using System;

using System.Windows.Forms;

namespace _torneVik.GameBox.Control
{
    /// <summary>
    /// Marked Serializable so BinaryFormatter in BinarySerialize can write and read it.
    /// </summary>
    [Serializable]
    public class ControlModel
    {
        private WebBrowser homecenterWebBrowser = null;
        public WebBrowser HomeCenterWebBrowser
        {
            get { return this.homecenterWebBrowser; }
            set { this.homecenterWebBrowser = value; }
        }
    }

}
