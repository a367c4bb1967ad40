/*
 * Sets up the main window's shared state and its startup sequence. The constructor builds the
 * controls, runs userInit, and creates the stand-alone game downloader sized by systemInfo's task
 * and thread counts. It then hooks the downloader's events and exposes the form to script in every
 * embedded browser. On Load, the login and update checks start on background threads. Meanwhile
 * the UI thread refreshes the home page, fills the local, favourite and played lists, requeues
 * saved download tasks, loads both home browsers and finally handles StartArgument.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Control;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Down;
using _torneVik.GameBox.Manage;

namespace _torneVik.GameBox.UI
{
    public partial class Start : Form
    {
        #region 字段
        /// <summary>
        /// 右键菜单的参数
        /// </summary>
        private RightMenuParameter rightMenuParameter = new RightMenuParameter();

        //登陆的用户
        private int userID;
        private string userName;
        private string nickName;
        private string password;

        private LocalGamesDAO localGamesDAO = new LocalGamesDAO();
        /// <summary>
        /// 正在下载的小游戏
        /// </summary>
        private LocalGamesInfo localGamesInfo = new LocalGamesInfo();

        //单机游戏下载
        private Download m_Download;
        private WMessage m_message = new WMessage();
        private DataTable m_TaskTable;
        private DataTable m_TaskTable2;
        private int treeStateInt;
        private long downAllSpeed;

        //小游戏下载
        private long fileLength;
        private long downLength;
        private long downLength_continue;
        private bool stopDown;
        private string localSwfPath;

        //玩过的游戏页面
        private int playedopentype;
        private int playedopentime;

        //同步
        private bool synFaving;
        private bool synPlaying;
        private int lsynNum;
        private int ssynNum;

        //自动更新
        private string updateSetupUrl;
        private string upVersion;
        private string upPublishDate;
        private string upContent;
        private bool isCheckUpdateHomePage;

        /// <summary>
        /// 外链参数，如桌面快捷方式的 mode=player&amp;gameid=N
        /// </summary>
        public string StartArgument;
        #endregion

        public Start()
        {
            InitializeComponent();
            userInit();
            // Reads systemInfo, so that field must already be set by the time the constructor
            // reaches this line. The downloader must exist before RegDownloadEvent attaches
            // handlers and before Start_Load uses TaskMag.
            m_Download = new Download(systemInfo.TaskCount, systemInfo.ThreadCount);
            RegDownloadEvent();

            //页面中的脚本(window.external)调用本窗体的公共方法
            rptwebBrowser_Center.ObjectForScripting = this;
            rptwebBrowser_Right.ObjectForScripting = this;
            rptwebBrowser_tornevikLog.ObjectForScripting = this;
            rptLocalGame_WebBrowser_center.ObjectForScripting = this;
            rptWebBrowser_MyFav.ObjectForScripting = this;
            rptWebBrowser_Played.ObjectForScripting = this;
            rptWebPlayer.ObjectForScripting = this;
        }

        private void Start_Load(object sender, EventArgs e)
        {
            // These threads are marked background so they do not keep the process alive after the
            // window closes. They run alongside the rest of Load, so they cannot rely on it having
            // finished.
            new Thread(CheckUserLoginState) { IsBackground = true }.Start();
            new Thread(CheckUpdate) { IsBackground = true }.Start();
            // The flag is raised just before Page_UpdatePage, which prepares the home page files
            // that OpenHomeCenter loads a few steps later.
            isCheckUpdateHomePage = true;
            Page_UpdatePage();

            MakeLocalGame();
            OpenFav();
            OpenPlayedGame(1, 1);
            //上次保存的单机下载任务，未完成的接着下载
            DownloadTaskAdd(m_Download.TaskMag.LoadTaskList(Utils.GetStartPath() + "/DwonloadTaskList.config"));
            OpenHomeCenter();
            rptwebBrowser_Right.Url = new Uri(Utils.GetStartPath() + "/html/Home/right/index.html");
            // Runs last, after the center browser has been sent to the home page, so any page the
            // argument opens there is the later navigation.
            OpenStartArgument();
        }

        /// <summary>
        /// 首页打开后，打开外链参数的页面
        /// </summary>
        private void OpenStartArgument()
        {
            // Null means no external argument was given. An empty string is not filtered here and
            // still goes to PlayerManage.
            if (StartArgument == null) return;
            // The model only carries the center browser, which gives OpenUrlWorks a place to show
            // what the argument asks for.
            ControlModel model = new ControlModel();
            model.HomeCenterWebBrowser = rptwebBrowser_Center;
            PlayerManage.OpenUrlWorks(StartArgument, model);
        }
    }
}
