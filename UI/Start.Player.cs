/*
 * Drives the flash player tab and the center browser's navigation, mostly on calls from page
 * script. A web game found in the local games table with type 1 is opened through OpenLocalGame.
 * Any other web game goes through StartDownloadFlash, which makes a per-game folder, shows a
 * loading page and queues StartPlayerDownload. StartPlayer switches to the player tab and sets the
 * toolbar, right panel and status bar visibility. It then stores the path in localSwfPath for
 * ShowPlayer and records the game as played when it has a non-zero id.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Manage;
using _torneVik.GameBox.HtmlCode;

namespace _torneVik.GameBox.UI
{
    public partial class Start : Form
    {
        #region 静音
        /// <summary>
        /// 应用程序命令消息(静音按钮发送 APPCOMMAND_VOLUME_MUTE)
        /// </summary>
        private const int WM_APPCOMMAND = 0x319;

        /// <summary>
        /// Declared for sending messages such as WM_APPCOMMAND to a window handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        #endregion

        #region 播放器
        /// <summary>
        /// 播放swf文件(本地文件、拖入的文件、网络文件)
        /// </summary>
        public void StartPlayer(string swfPath, int gameID, bool isOpenControl, bool isOpenRight, bool isOpenStateTools,
            bool flag4, bool flag5, bool flag6, bool flag7)
        {
            // Class, name, picture and tag are filled with 0 or empty. A call with gameID 5
            // therefore still writes a played record, but with no name or picture, while gameID 0
            // writes none.
            StartPlayer(swfPath, 0, string.Empty, gameID, string.Empty, string.Empty, string.Empty,
                isOpenControl, isOpenRight, isOpenStateTools, flag4, flag5, flag6, flag7);
        }

        /// <summary>
        /// 播放本地游戏
        /// 前三个开关为载入时是否显示播放器工具栏、右侧栏、状态栏(载入后由ShowPlayer按系统设置处理);
        /// 其余四个开关代码中未见用途
        /// </summary>
        public void StartPlayer(string swfPath, int classID, string className, int gameID, string gameName, string smallPic, string gameTag,
            bool isOpenControl, bool isOpenRight, bool isOpenStateTools, bool flag4, bool flag5, bool flag6, bool flag7)
        {
            // The tab and panels are set up before ShowPlayer runs. ShowPlayer takes no arguments,
            // so the path is placed in the shared field first.
            OpenPlayerPage(isOpenControl, isOpenRight, isOpenStateTools);
            localSwfPath = swfPath;
            ShowPlayer();
            AddPlayedFlash(swfPath, classID, className, gameID, gameName, smallPic, gameTag);
        }

        /// <summary>
        /// 记录玩过的小游戏
        /// </summary>
        private void AddPlayedFlash(string swfPath, int classID, string className, int gameID, string gameName, string smallPic, string gameTag)
        {
            // Zero marks a game with no catalogue id, for example a dropped file passed through
            // the short overload, so no played record is written.
            if (gameID != 0)
            {
                PlayedGameInfo model = new PlayedGameInfo();
                model.GameID = gameID;
                model.GameName = gameName;
                model.GameClassID = classID;
                model.GameClassName = className;
                model.GameTag = gameTag;
                model.GamePicUrl = smallPic;
                model.GameUrl = swfPath;
                // 1 is the same type code StartPlayerWeb2 passes to LocalGamesDAO.GetModel when
                // looking up these flash games.
                model.GameType = 1;
                model.LastTime = DateTime.Now;
                new PlayedGameDAO().Add(model);
            }
        }

        /// <summary>
        /// 开始玩网页上的小游戏：已下载的直接播放，否则先下载
        /// </summary>
        public void StartPlayerWeb2(int gameID, string gameName, int classID, string className, string gameUrl, string smallPic)
        {
            // Null means the game is not yet in the local games table for type 1, so it is
            // downloaded with every panel switch on.
            LocalGamesInfo model = localGamesDAO.GetModel(gameID, 1);
            if (model != null)
                OpenLocalGame(model);
            else
                StartDownloadFlash(gameID, gameName, classID, className, gameUrl, smallPic, true, true, true, true, true, true, true);
        }

        /// <summary>
        /// 下载小游戏(显示载入页面，在界面线程中下载：httpDownFlash更新进度并调用Application.DoEvents，完成后播放并保存到本地游戏)
        /// </summary>
        public void StartDownloadFlash(int gameID, string gameName, int classID, string className, string gameUrl, string smallPic,
            bool isOpenControl, bool isOpenRight, bool isOpenStateTools, bool flag4, bool flag5, bool flag6, bool flag7)
        {
            // A fresh object is used so no values from an earlier download carry over into this
            // one.
            localGamesInfo = new LocalGamesInfo();
            localGamesInfo.GameID = gameID;
            localGamesInfo.GameName = gameName;
            localGamesInfo.GameClassID = classID;
            localGamesInfo.GameClassName = className;
            localGamesInfo.GameUrl = gameUrl;
            localGamesInfo.GamePicUrl = smallPic;

            //每个小游戏一个目录(删除本地小游戏时删除其所在目录)
            string savePath = new LocalGameManage().GetLocalGamePath() + "\\小游戏\\" + gameID;
            Directory.CreateDirectory(savePath);
            // StartPlayerDownload is queued with no arguments, so the URL, name and folder reach
            // it only through these controls and the localGamesInfo field.
            rptDownloadUrl.Text = gameUrl;
            rptGameName.Text = gameName;
            rptSavePath.Text = savePath;

            OpenPlayerPage(isOpenControl, isOpenRight, isOpenStateTools);
            // The flash control stays hidden and the web loading page shows until the download
            // step finishes.
            axShockwaveFlash1.Visible = false;
            rptWebPlayer.Visible = true;
            rptWebPlayer.DocumentText = Loading.PlayerLoading();
            rptFlashLoading_panel.Visible = true;

            // BeginInvoke posts to the UI message queue, so this method returns first. The loading
            // page can then paint before the download starts on the same thread.
            BeginInvoke(new SetVisibleDelegate(StartPlayerDownload));
        }

        private void OpenPlayerPage(bool isOpenControl, bool isOpenRight, bool isOpenStateTools)
        {
            // Switches to the player tab before any panel is shown or hidden.
            rptParentTab.SelectedTab = rptTabPage_Player;
            OpenOrClosePlayerControl(isOpenControl);
            OpenOrClosePlayerRight(isOpenRight);
            OpenOrCloseStateTools(isOpenStateTools);
        }

        /// <summary>
        /// 显示或隐藏播放器工具栏
        /// </summary>
        public void OpenOrClosePlayerControl(bool isOpen)
        {
            rptFlashPlayerTools.Visible = isOpen;
        }

        /// <summary>
        /// 显示或隐藏播放器右侧栏
        /// </summary>
        public void OpenOrClosePlayerRight(bool isOpen)
        {
            rptFlashPlayerRight.Visible = isOpen;
        }

        /// <summary>
        /// 显示或隐藏状态栏
        /// </summary>
        public void OpenOrCloseStateTools(bool isOpen)
        {
            rptStatusBar.Visible = isOpen;
            // Keeps the menu item's check mark matching the status bar's real visibility.
            状态栏ToolStripMenuItem.Checked = isOpen;
        }
        #endregion

        #region 评论、报错
        public void OpenComment(int gameID, string gameName, int gameType)
        {
            // Comments open without blocking, while OpenGameError below uses ShowDialog and waits
            // until its window is closed.
            new GameComment(gameID, gameName, gameType).Show();
        }

        public void OpenGameError(int gameID, string gameName, int gameType)
        {
            new GameError(gameID, gameName, gameType).ShowDialog();
        }
        #endregion

        #region 首页
        /// <summary>
        /// 打开首页(Page_UpdatePage解压的页面)
        /// </summary>
        public void OpenHomeCenter()
        {
            // Points at the local copy under the start path, not at a web page.
            rptwebBrowser_Center.Url = new Uri(Utils.GetStartPath() + "/html/Home/center/index.html");
        }

        /// <summary>
        /// 小游戏分类
        /// </summary>
        public void OpenClassLink(int classID)
        {
            // The class id is appended to the path as it stands, and the center browser navigates
            // there at once.
            rptwebBrowser_Center.Url = new Uri("http://boxflashpage.portal.example/class/" + classID + "/index.html");
        }

        /// <summary>
        /// 小游戏标签
        /// </summary>
        public void OpenTagLink(int tagID)
        {
            rptwebBrowser_Center.Url = new Uri("http://boxflashpage.portal.example/tag/" + tagID + "/index.html");
        }

        /// <summary>
        /// 单机游戏分类
        /// </summary>
        public void OpenGameBoxClassLink(int classID)
        {
            // Stand-alone game categories use their own path segment, separate from the flash game
            // category pages.
            rptwebBrowser_Center.Url = new Uri("http://boxflashpage.portal.example/pcgame/class/" + classID + "/index.html");
        }

        /// <summary>
        /// 单机游戏标签
        /// </summary>
        public void OpenGameBoxTagLink(int tagID)
        {
            rptwebBrowser_Center.Url = new Uri("http://boxflashpage.portal.example/pcgame/tag/" + tagID + "/index.html");
        }
        #endregion
    }
}
