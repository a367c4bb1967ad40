/*
 * Lets the user describe a fault in a game and submits it as an error report. The constructor
 * stores the game's details and fixes the window style. Load shows the game name. Send checks the
 * description, disables itself and starts a worker thread. The worker reads the text back through
 * Invoke, fills a BasicErrorInfo and passes it to ErrorReport.SaveError. On success it reports
 * back and closes the form. Any exception restores the send button so the user can retry.
 */
using System;
using System.Windows.Forms;
using _torneVik.GameBox.UI.Com.UserNode.Error;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Config;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 游戏错误提交界面
    /// </summary>
    public partial class GameError : Form
    {
        int gameID;
        string gameName;
        int gameType;
        public GameError(int gameid, string gamename, int gametype)
        {
            InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // A fixed dialog border with no maximize or minimize box keeps the designer's absolute
            // layout intact.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            gameID = gameid;
            gameName = gamename;
            gameType = gametype;
        }

        private void GameError_Load(object sender, EventArgs e)
        {
            rptGameName.Text = gameName;
        }

        private void rptClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rptSend_Click(object sender, EventArgs e)
        {
            // Trim makes a description made only of spaces count as empty, so no thread starts.
            if (rptErrorContent.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请您输入错误描述！");
            }
            else
            {
                rptTips.Text = "正在提交错误报告，请稍候...";
                // Prevents a second click from starting another send while one is running; it is
                // re-enabled only on the failure path.
                rptSend.Enabled = false;

                System.Threading.Thread sendthread = new System.Threading.Thread(SendErr);
                sendthread.Start();
            }       
        }

        private void SendErr()
        {
            try
            {
                BasicErrorInfo info = new BasicErrorInfo();
                ErrorReport error = new ErrorReport();
                // For example, game X with id 7 gives the title 游戏名称：X，ID：7.
                info.ErrorTitle = "游戏名称：" + gameName + "，ID：" + gameID;
                // The text box belongs to the window thread, so it is read through Invoke, which
                // blocks until the value comes back.
                info.ErrorMessage = (string)this.Invoke(new Func<string>(delegate { return rptErrorContent.Text.Trim(); }));
                info.Mac = ComputerInfo.Hardware.GetMac();
                info.Version = "2.2.2";
                info.UserID = UserConfig.GetInfo().UserID;
                info.ErrType = 2;
                info.GameID = gameID;
                info.GameName = gameName;
                // If this or any earlier step throws, control jumps to the catch block, so neither
                // success message appears.
                error.SaveError(info);
                this.Invoke(new MethodInvoker(delegate { rptTips.Text = "发送成功！"; }));

                MessageBox.Show("错误报告发送成功！\r\n\r\n成功的产品离不开广大用户的支持，您的支持是我们最大的前进动力，非常感谢您！"
                    , "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The close is marshalled to the window thread and happens only after the user
                // dismisses the message box.
                this.Invoke(new MethodInvoker(this.Close));
            }
            catch
            {
                // The bare catch takes every exception, including failures of the MAC lookup or
                // the user-config read.
                this.Invoke(new MethodInvoker(delegate { rptTips.Text = "发送失败，请重试！"; }));
                MessageBox.Show("发送失败，请重试！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Invoke(new MethodInvoker(delegate { rptSend.Enabled = true; }));
            }
        }
    }
}
