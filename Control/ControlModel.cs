/*
 * Holds the home-center WebBrowser for BinarySerialize; the field is marked NonSerialized, so a
 * deserialized instance always comes back with a null browser.
 */
using System;

using System.Windows.Forms;

namespace _torneVik.GameBox.Control
{
    [Serializable]
    public class ControlModel
    {
        [NonSerialized] //WebBrowser不可序列化,不保存
        private WebBrowser homecenterWebBrowser = null;
        public WebBrowser HomeCenterWebBrowser
        {
            get { return this.homecenterWebBrowser; }
            set { this.homecenterWebBrowser = value; }
        }
    }

}
