/*
 * An otherwise empty form whose only setup is its window title.
 */
using System.Windows.Forms;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 测试窗口
    /// </summary>
    public class test : Form
    {
        public test()
        {
            this.Text = "test";
        }
    }
}
