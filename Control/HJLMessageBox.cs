/*
 * A fixed-size modal dialog with an information icon, wrapped text and one OK button, sized to fit
 * its text after layout. The static Show creates the dialog, shows it modally, disposes it and
 * returns the dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _torneVik.GameBox.Control
{
    /// <summary>
    /// 自定义消息框
    /// </summary>
    public class HJLMessageBox : Form
    {
        /// <summary>
        /// 消息框按钮
        /// </summary>
        public enum HJLButtons
        {
            OK
        }

        /// <summary>
        /// 消息框图标
        /// </summary>
        public enum HJLIcon
        {
            Information
        }

        private PictureBox rptIcon;
        private Label rptText;
        private Button rptOK;

        public HJLMessageBox(string text, string caption, HJLButtons buttons, HJLIcon icon)
        {
            this.rptIcon = new PictureBox();
            this.rptText = new Label();
            this.rptOK = new Button();
            this.SuspendLayout();
            // 
            // rptIcon
            // 
            this.rptIcon.Location = new Point(12, 12);
            this.rptIcon.Size = new Size(32, 32);
            this.rptIcon.Image = SystemIcons.Information.ToBitmap();
            // 
            // rptText
            // 
            this.rptText.Location = new Point(56, 12);
            // A width limit of 300 with height 0 makes the auto-sized label wrap long text onto
            // more lines instead of growing wider.
            this.rptText.MaximumSize = new Size(300, 0);
            this.rptText.AutoSize = true;
            this.rptText.Text = text;
            // 
            // rptOK
            // 
            this.rptOK.Text = "确定";
            // With a DialogResult on the button, a click closes the modal dialog with OK and needs
            // no click handler, and AcceptButton lets Enter do the same.
            this.rptOK.DialogResult = DialogResult.OK;
            this.rptOK.Size = new Size(75, 23);
            // 
            // HJLMessageBox
            // 
            this.Controls.Add(this.rptIcon);
            this.Controls.Add(this.rptText);
            this.Controls.Add(this.rptOK);
            this.AcceptButton = this.rptOK;
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            //按文字高度放置按钮
            int textBottom = Math.Max(44, 12 + this.rptText.PreferredSize.Height);
            // Adds 12 above the 23-pixel button and 12 below it (47 in all); textBottom 72 gives a
            // height of 119 and puts the button at y 84. The width is the text plus margins of 56
            // and 12, with a minimum of 240.
            this.ClientSize = new Size(Math.Max(240, 68 + this.rptText.PreferredSize.Width), textBottom + 47);
            this.rptOK.Location = new Point((this.ClientSize.Width - 75) / 2, textBottom + 12);
        }

        /// <summary>
        /// 显示模式消息框
        /// </summary>
        public static DialogResult Show(string text, string caption, HJLButtons buttons, HJLIcon icon)
        {
            using (HJLMessageBox box = new HJLMessageBox(text, caption, buttons, icon))
            {
                return box.ShowDialog();
            }
        }
    }
}
