/*
 * Shows a game's comments in an embedded browser window. The constructor stores the game's id,
 * name and type and puts the name in the title. On load, the browser first shows a local loading
 * page. A background thread then builds the remote address and hands it to SetCommentUrl through
 * Invoke. If a navigation fails with the one status code checked below, the browser switches to a
 * local error page and the failed address is logged under the start path.
 */
using System;
using System.Windows.Forms;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Manage;

namespace _torneVik.GameBox.UI
{
    public partial class GameComment : Form
    {
        /// <summary>
        /// Set once in the constructor and read later by LoadCommentPage on the worker thread.
        /// </summary>
        int gameID;
        string gameName;
        int gameType;
        public GameComment(int gameid, string gamename, int gametype)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;       
            gameID = gameid;
            gameName = gamename;
            gameType = gametype;
            this.Text = gamename + "的评论";
        }

        private void rptClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GameComment_Load(object sender, EventArgs e)
        {
            // Gives the window content at once, before the worker has built the real address; the
            // later Url assignment replaces this page.
            rptWebBrowser_Comment.Url = new Uri(Utils.GetStartPath() + "/html/loading-white.html");
            System.Threading.Thread commentThread = new System.Threading.Thread(LoadCommentPage);
            // A background thread does not keep the process running once the foreground threads
            // have ended.
            commentThread.IsBackground = true;
            commentThread.Start();
        }

        private void LoadCommentPage()
        {
            // Only game type 1 sends the name, MAC and user ID; every other type opens the portal
            // page keyed by id alone. The address is made here and set on the window's thread.
            if (gameType == 1)
            {
                // Only the name is escaped, so characters such as spaces or ampersands cannot
                // split the query; for example, id 42 and name A&B give GameID=42&GameName=A%26B.
                // The MAC and user id are appended as returned.
                this.Invoke(new Action<Uri>(SetCommentUrl), new Uri("http://comment.gamecomments.example/flashgame/BoxComment/Box-CommentList.aspx?GameID="
                    + gameID + "&GameName=" + Uri.EscapeDataString(gameName) + "&Mac=" + ComputerInfo.Hardware.GetMac() + "&UserID=" + UserConfig.GetInfo().UserID));
            }
            else
            {
                this.Invoke(new Action<Uri>(SetCommentUrl), new Uri("http://www.gameportal.example/comment/commentlist.aspx?gameid=" + gameID));
            }
        }

        /// <summary>
        /// 在界面线程中设置评论页地址
        /// </summary>
        private void SetCommentUrl(Uri url)
        {
            // Reached only through Invoke, so the browser control is changed on the thread that
            // owns it.
            rptWebBrowser_Comment.Url = url;
        }

        private void rptWebBrowser_Comment_NavigateError(object sender, _torneVik.GameBox.Control.WebBrowserNavigateErrorEventArgs e)
        {
            // Any other status code is left to the browser's own handling.
            if (e.StatusCode == -2146697211)
            {
                this.rptWebBrowser_Comment.Navigate(Utils.GetStartPath() + "/html/error.html");
                // The log line carries the address that failed.
                LogManage logmanage = new LogManage();
                logmanage.writeLog("无法链接到服务器，地址为："
                           + e.Url, Utils.GetStartPath() + "\\Log");
            }     
        } 

    }
}
