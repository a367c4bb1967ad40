/*
 * A Button that reports no need for focus cues, so it never draws the dotted focus rectangle when
 * it has focus.
 */
using System.Windows.Forms;

namespace _torneVik.GameBox.Control
{
    public class HJLButton : Button
    {
        public HJLButton() { }

        /// <summary>
        /// 不显示焦点框。
        /// </summary>
        protected override bool ShowFocusCues
        {
            get { return false; }
        }
    }

}
