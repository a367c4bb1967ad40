namespace _torneVik.GameBox.UI
{
    partial class Start
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("小游戏");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("单机游戏");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("所有本地游戏", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("动作");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("益智");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("双人");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("小游戏排行");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("软件论坛");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("角色扮演");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("策略");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("汉化");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("单机排行");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("技术支持");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("一周内玩过的");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("一周前玩过的");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("小游戏", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("一周内玩过的");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("一周前玩过的");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("单机游戏", new System.Windows.Forms.TreeNode[] {
            treeNode17,
            treeNode18});
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("同步玩过的记录");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("全部任务");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("正在下载");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("已停止");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("单机游戏");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("小游戏");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("已完成", new System.Windows.Forms.TreeNode[] {
            treeNode24,
            treeNode25});
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("下载任务", new System.Windows.Forms.TreeNode[] {
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode26});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Start));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新游戏SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选项OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统设置SToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.在线升级IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.报错EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看电脑信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.浏览BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.后退ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.前进ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.官方网站CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.我要发布游戏PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.我有建议要提MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.技术支持SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.游戏下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.测试自动安装ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.测试WebServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单机页面预览ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.小游戏页面预览ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新首页预览ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.首页右侧预览ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开测试窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rptMessageBox = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHjlMessageBox = new System.Windows.Forms.ToolStripMenuItem();
            this.rptTopPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.imageButton1 = new _torneVik.GameBox.Control.HJLButton();
            this.imageNav1 = new _torneVik.GameBox.Control.HJLButton();
            this.imageNav2 = new _torneVik.GameBox.Control.HJLButton();
            this.imageNav3 = new _torneVik.GameBox.Control.HJLButton();
            this.imageNav4 = new _torneVik.GameBox.Control.HJLButton();
            this.imageNav5 = new _torneVik.GameBox.Control.HJLButton();
            this.imageNav6 = new _torneVik.GameBox.Control.HJLButton();
            this.imageNav7 = new _torneVik.GameBox.Control.HJLButton();
            this.rptOpenSystemMenu = new _torneVik.GameBox.Control.HJLButton();
            this.rptUserLogin = new _torneVik.GameBox.Control.HJLButton();
            this.rptParentTab = new _torneVik.GameBox.Control.HJLTabControl();
            this.rptTabPage_LocalGame = new System.Windows.Forms.TabPage();
            this.rptLocalGame_WebBrowser_center = new System.Windows.Forms.WebBrowser();
            this.rptLocalGameTreeView = new System.Windows.Forms.TreeView();
            this.rptTabPage_Home = new System.Windows.Forms.TabPage();
            this.rptHomeCenter = new System.Windows.Forms.Panel();
            this.rptwebBrowser_Center = new _torneVik.GameBox.Control.HJLWebBrowser();
            this.rptHomeTop = new System.Windows.Forms.FlowLayoutPanel();
            this.rptHomeCenter_GoBack = new System.Windows.Forms.Button();
            this.rptHomeCenter_GoForward = new System.Windows.Forms.Button();
            this.rptHomeCenter_Refresh = new System.Windows.Forms.Button();
            this.rptHomeCenter_GotoHomePage = new System.Windows.Forms.Button();
            this.rptHomeTop_ImgView = new System.Windows.Forms.Button();
            this.rptHomeTop_TxtView = new System.Windows.Forms.Button();
            this.rptWebGameTop = new System.Windows.Forms.Button();
            this.rptHomeCenter_SearchKey = new System.Windows.Forms.TextBox();
            this.rptHomeCenter_SearchType0 = new System.Windows.Forms.RadioButton();
            this.rptHomeCenter_SearchType1 = new System.Windows.Forms.RadioButton();
            this.rptHomeCenter_SearchType2 = new System.Windows.Forms.RadioButton();
            this.rptHomeCenter_SearchComment = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.rptHomeRight = new System.Windows.Forms.Panel();
            this.rptwebBrowser_Right = new System.Windows.Forms.WebBrowser();
            this.rptHomeRight_LogMax = new System.Windows.Forms.Button();
            this.rptwebBrowser_tornevikLog = new System.Windows.Forms.WebBrowser();
            this.rptHomeLeft = new System.Windows.Forms.Panel();
            this.rptHomeLeft_PCTreeView = new System.Windows.Forms.TreeView();
            this.rptHomeLeft_PCTopBar = new System.Windows.Forms.Panel();
            this.rptHomeLeft_PCMax = new System.Windows.Forms.Button();
            this.rptHomeLeft_FlashTreeView = new System.Windows.Forms.TreeView();
            this.rptHomeLeft_FlashMax = new System.Windows.Forms.Button();
            this.rptTabPage_MyFav = new System.Windows.Forms.TabPage();
            this.rptWebBrowser_MyFav = new System.Windows.Forms.WebBrowser();
            this.rptTabPage_Played = new System.Windows.Forms.TabPage();
            this.rptWebBrowser_Played = new _torneVik.GameBox.Control.HJLWebBrowser();
            this.rptPlayed_pictureBox = new System.Windows.Forms.PictureBox();
            this.rptPlayed_LeftPanel = new System.Windows.Forms.Panel();
            this.rptPlayedTree = new System.Windows.Forms.TreeView();
            this.rptTabPage_Down = new System.Windows.Forms.TabPage();
            this.gv_download = new _torneVik.GameBox.Control.GridLineDataGridView();
            this.col_Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_TaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_TaskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ProgressBar = new _torneVik.GameBox.Control.DataGridViewProgressBarColumn();
            this.col_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Speed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_TimeSpent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_TimeLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Task = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rptDown_ShowLeft = new System.Windows.Forms.PictureBox();
            this.rptDown_LeftPanel = new System.Windows.Forms.Panel();
            this.rptDown_LeftTree = new System.Windows.Forms.TreeView();
            this.rptDown_ToolBar = new System.Windows.Forms.ToolStrip();
            this.rptDown_Start = new System.Windows.Forms.ToolStripButton();
            this.rptDown_Stop = new System.Windows.Forms.ToolStripButton();
            this.rptDown_ReStart = new System.Windows.Forms.ToolStripButton();
            this.rptDown_Del = new System.Windows.Forms.ToolStripButton();
            this.rptdown_TaskCount = new System.Windows.Forms.ToolStripLabel();
            this.rptdown_AllSpeed = new System.Windows.Forms.ToolStripLabel();
            this.button1 = new System.Windows.Forms.ToolStripButton();
            this.button2 = new System.Windows.Forms.ToolStripButton();
            this.rptTabPage_Player = new System.Windows.Forms.TabPage();
            this.axShockwaveFlash1 = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.rptWebPlayer = new System.Windows.Forms.WebBrowser();
            this.rptFlashLoading_panel = new System.Windows.Forms.Panel();
            this.rptFlash_progressBar = new System.Windows.Forms.ProgressBar();
            this.rptFlashLoading = new System.Windows.Forms.Label();
            this.rptDownloadUrl = new System.Windows.Forms.Label();
            this.rptGameName = new System.Windows.Forms.Label();
            this.rptSavePath = new System.Windows.Forms.Label();
            this.rptFlashPlayerRight = new System.Windows.Forms.Panel();
            this.rptFlashPlayerTools = new System.Windows.Forms.ToolStrip();
            this.rptFlashPlayerTools_Mute = new System.Windows.Forms.ToolStripButton();
            this.rptStatusBar = new System.Windows.Forms.Panel();
            this.rptState_Tips_panel = new System.Windows.Forms.Panel();
            this.rptTips = new System.Windows.Forms.Label();
            this.rptState_progressBar_panel = new System.Windows.Forms.Panel();
            this.rptState_progressBar = new System.Windows.Forms.ProgressBar();
            this.rptStatusBarDownloadTips = new System.Windows.Forms.Label();
            this.rptStatePanel_AlLogin = new System.Windows.Forms.FlowLayoutPanel();
            this.rptState_UserName = new System.Windows.Forms.LinkLabel();
            this.rptStatePanel_NoLogin = new System.Windows.Forms.FlowLayoutPanel();
            this.rptHomeFooter_LoginButton = new System.Windows.Forms.LinkLabel();
            this.rptReg = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.系统设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.官方网站ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件论坛ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.down_menu_start = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_restart = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_del = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_startAll = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_stopAll = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_delAll = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_OpenGame = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_SendToDesktop = new System.Windows.Forms.ToolStripMenuItem();
            this.rptDownRightMenu_查看游戏介绍 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptDownRightMenu_游戏评论 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptDownRightMenu_进入游戏社区 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptDownRightMenu_重新安装 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptDownRightMenu_重新下载游戏图片 = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_MoveFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_MovePrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_MoveNext = new System.Windows.Forms.ToolStripMenuItem();
            this.down_menu_MoveLast = new System.Windows.Forms.ToolStripMenuItem();
            this.rptSystemMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更新今日最新游戏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开Swf文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开网络swf文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.同步我的收藏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.同步我玩过的历史记录ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.什么是会员信息同步ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.状态栏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统设置ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.在线升级ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rptSystemMenu_官方网站 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptSystemMenu_交流论坛 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptSystemMenu_官方博客 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptSystemMenu_建议或错误报告 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rptUserInfoMenu_个人中心 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_个人主页 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_我的新鲜事 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_我的帖子 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_我的日志 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_我的相册 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_我的圈子 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_艾克社区 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_同步收藏记录 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_同步最近玩过的记录 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_游戏盒用户支持 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptUserInfoMenu_退出登陆 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHomeCenter_RightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.开始游戏ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHomeCenter_FlashRightMenu_添加到我的收 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHomeCenter_FlashRightMenu_评论 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHomeCenter_FlashRightMenu_报错 = new System.Windows.Forms.ToolStripMenuItem();
            this.介绍及操作方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHomeCenter_FlashRightMenu_游戏攻略 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHomeCenter_FlashRightMenu_社区 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.rptHomeCenter_FlashRightMenu_发送到桌面快捷方式 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHomeCenter_FlashRightMenu_重新安装 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptHomeCenter_FlashRightMenu_重新下载游戏图片 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptMyFavRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rptMyFavRightMenu_开始游戏 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptMyFavRightMenu_下载 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptMyFavRightMenu_查看介绍 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptMyFavRightMenu_评论 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptMyFavRightMenu_删除收藏 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptMyFavRightMenu_发送到桌面快捷方式 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptPlayedRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rptPlayedRightMenu_开始玩 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptPlayedRightMenu_查看介绍 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptPlayedRightMenu_评论 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptPlayedRightMenu_加入收藏 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptPlayedRightMenu_删除记录 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptPlayedRightMenu_发送到桌面快捷方式 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptPlayedRightMenu_重新安装 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptPlayedRightMenu_重新下载游戏图片 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptLocalGameRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rptLocalGameRightMenu_开始游戏 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptLocalGameRightMenu_游戏介绍 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptLocalGameRightMenu_游戏评论 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptLocalGameRightMenu_删除 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptLocalGameRightMenu_发送到桌面快捷方式 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptLocalGameRightMenu_重新安装 = new System.Windows.Forms.ToolStripMenuItem();
            this.rptLocalGameRightMenu_重新下载游戏图片 = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gv_download)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.工具TToolStripMenuItem,
            this.浏览BToolStripMenuItem,
            this.帮助HToolStripMenuItem,
            this.测试ToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 文件FToolStripMenuItem
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建NToolStripMenuItem,
            this.打开OToolStripMenuItem,
            this.退出XToolStripMenuItem});
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 新建NToolStripMenuItem
            this.新建NToolStripMenuItem.Text = "新建(&N)";
            this.新建NToolStripMenuItem.Click += new System.EventHandler(this.新建NToolStripMenuItem_Click);
            // 打开OToolStripMenuItem
            this.打开OToolStripMenuItem.Text = "打开(&O)";
            this.打开OToolStripMenuItem.Click += new System.EventHandler(this.打开OToolStripMenuItem_Click);
            // 退出XToolStripMenuItem
            this.退出XToolStripMenuItem.Text = "退出(&X)";
            this.退出XToolStripMenuItem.Click += new System.EventHandler(this.退出XToolStripMenuItem_Click);
            // 工具TToolStripMenuItem
            this.工具TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新游戏SToolStripMenuItem,
            this.选项OToolStripMenuItem,
            this.系统设置SToolStripMenuItem1,
            this.在线升级IToolStripMenuItem,
            this.报错EToolStripMenuItem,
            this.查看电脑信息ToolStripMenuItem});
            this.工具TToolStripMenuItem.Text = "工具(&T)";
            // 刷新游戏SToolStripMenuItem
            this.刷新游戏SToolStripMenuItem.Text = "刷新游戏(&S)";
            this.刷新游戏SToolStripMenuItem.Click += new System.EventHandler(this.刷新游戏SToolStripMenuItem_Click);
            // 选项OToolStripMenuItem
            this.选项OToolStripMenuItem.Text = "选项(&O)";
            this.选项OToolStripMenuItem.Click += new System.EventHandler(this.选项OToolStripMenuItem_Click);
            // 系统设置SToolStripMenuItem1
            this.系统设置SToolStripMenuItem1.Text = "系统设置(&S)";
            this.系统设置SToolStripMenuItem1.Click += new System.EventHandler(this.系统设置SToolStripMenuItem1_Click);
            // 在线升级IToolStripMenuItem
            this.在线升级IToolStripMenuItem.Text = "在线升级(&I)";
            this.在线升级IToolStripMenuItem.Click += new System.EventHandler(this.在线升级IToolStripMenuItem_Click);
            // 报错EToolStripMenuItem
            this.报错EToolStripMenuItem.Text = "报错(&E)";
            this.报错EToolStripMenuItem.Click += new System.EventHandler(this.报错EToolStripMenuItem_Click);
            // 查看电脑信息ToolStripMenuItem
            this.查看电脑信息ToolStripMenuItem.Text = "查看电脑信息";
            this.查看电脑信息ToolStripMenuItem.Click += new System.EventHandler(this.查看电脑信息ToolStripMenuItem_Click);
            // 浏览BToolStripMenuItem
            this.浏览BToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.后退ToolStripMenuItem,
            this.前进ToolStripMenuItem,
            this.刷新ToolStripMenuItem});
            this.浏览BToolStripMenuItem.Text = "浏览(&B)";
            // 后退ToolStripMenuItem
            this.后退ToolStripMenuItem.Text = "后退";
            this.后退ToolStripMenuItem.Click += new System.EventHandler(this.后退ToolStripMenuItem_Click);
            // 前进ToolStripMenuItem
            this.前进ToolStripMenuItem.Text = "前进";
            this.前进ToolStripMenuItem.Click += new System.EventHandler(this.前进ToolStripMenuItem_Click);
            // 刷新ToolStripMenuItem
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 帮助HToolStripMenuItem
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.官方网站CToolStripMenuItem,
            this.我要发布游戏PToolStripMenuItem,
            this.我有建议要提MToolStripMenuItem,
            this.技术支持SToolStripMenuItem});
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 官方网站CToolStripMenuItem
            this.官方网站CToolStripMenuItem.Text = "官方网站(&C)";
            this.官方网站CToolStripMenuItem.Click += new System.EventHandler(this.官方网站CToolStripMenuItem_Click);
            // 我要发布游戏PToolStripMenuItem
            this.我要发布游戏PToolStripMenuItem.Text = "我要发布游戏(&P)";
            this.我要发布游戏PToolStripMenuItem.Click += new System.EventHandler(this.我要发布游戏PToolStripMenuItem_Click);
            // 我有建议要提MToolStripMenuItem
            this.我有建议要提MToolStripMenuItem.Text = "我有建议要提(&M)";
            this.我有建议要提MToolStripMenuItem.Click += new System.EventHandler(this.我有建议要提MToolStripMenuItem_Click);
            // 技术支持SToolStripMenuItem
            this.技术支持SToolStripMenuItem.Text = "技术支持(&S)";
            this.技术支持SToolStripMenuItem.Click += new System.EventHandler(this.技术支持SToolStripMenuItem_Click);
            // 测试ToolStripMenuItem
            this.测试ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.下载ToolStripMenuItem,
            this.游戏下载ToolStripMenuItem,
            this.测试自动安装ToolStripMenuItem,
            this.测试WebServiceToolStripMenuItem,
            this.单机页面预览ToolStripMenuItem,
            this.小游戏页面预览ToolStripMenuItem,
            this.新首页预览ToolStripMenuItem,
            this.首页右侧预览ToolStripMenuItem,
            this.打开测试窗口ToolStripMenuItem,
            this.rptMessageBox,
            this.rptHjlMessageBox});
            this.测试ToolStripMenuItem.Text = "测试";
            // 下载ToolStripMenuItem
            this.下载ToolStripMenuItem.Text = "下载";
            this.下载ToolStripMenuItem.Click += new System.EventHandler(this.下载ToolStripMenuItem_Click);
            // 游戏下载ToolStripMenuItem
            this.游戏下载ToolStripMenuItem.Text = "游戏下载";
            this.游戏下载ToolStripMenuItem.Click += new System.EventHandler(this.游戏下载ToolStripMenuItem_Click);
            // 测试自动安装ToolStripMenuItem
            this.测试自动安装ToolStripMenuItem.Text = "测试自动安装";
            this.测试自动安装ToolStripMenuItem.Click += new System.EventHandler(this.测试自动安装ToolStripMenuItem_Click);
            // 测试WebServiceToolStripMenuItem
            this.测试WebServiceToolStripMenuItem.Text = "测试WebService";
            this.测试WebServiceToolStripMenuItem.Click += new System.EventHandler(this.测试WebServiceToolStripMenuItem_Click);
            // 单机页面预览ToolStripMenuItem
            this.单机页面预览ToolStripMenuItem.Text = "单机页面预览";
            this.单机页面预览ToolStripMenuItem.Click += new System.EventHandler(this.单机页面预览ToolStripMenuItem_Click);
            // 小游戏页面预览ToolStripMenuItem
            this.小游戏页面预览ToolStripMenuItem.Text = "小游戏页面预览";
            this.小游戏页面预览ToolStripMenuItem.Click += new System.EventHandler(this.小游戏页面预览ToolStripMenuItem_Click);
            // 新首页预览ToolStripMenuItem
            this.新首页预览ToolStripMenuItem.Text = "新首页预览";
            this.新首页预览ToolStripMenuItem.Click += new System.EventHandler(this.新首页预览ToolStripMenuItem_Click);
            // 首页右侧预览ToolStripMenuItem
            this.首页右侧预览ToolStripMenuItem.Text = "首页右侧预览";
            this.首页右侧预览ToolStripMenuItem.Click += new System.EventHandler(this.首页右侧预览ToolStripMenuItem_Click);
            // 打开测试窗口ToolStripMenuItem
            this.打开测试窗口ToolStripMenuItem.Text = "打开测试窗口";
            this.打开测试窗口ToolStripMenuItem.Click += new System.EventHandler(this.打开测试窗口ToolStripMenuItem_Click);
            // rptMessageBox
            this.rptMessageBox.Text = "MessageBox";
            this.rptMessageBox.Click += new System.EventHandler(this.rptMessageBox_Click);
            // rptHjlMessageBox
            this.rptHjlMessageBox.Text = "HjlMessageBox";
            this.rptHjlMessageBox.Click += new System.EventHandler(this.rptHjlMessageBox_Click);
            // rptTopPanel
            this.rptTopPanel.AutoSize = true;
            this.rptTopPanel.Controls.Add(this.imageButton1);
            this.rptTopPanel.Controls.Add(this.imageNav1);
            this.rptTopPanel.Controls.Add(this.imageNav2);
            this.rptTopPanel.Controls.Add(this.imageNav3);
            this.rptTopPanel.Controls.Add(this.imageNav4);
            this.rptTopPanel.Controls.Add(this.imageNav5);
            this.rptTopPanel.Controls.Add(this.imageNav6);
            this.rptTopPanel.Controls.Add(this.imageNav7);
            this.rptTopPanel.Controls.Add(this.rptOpenSystemMenu);
            this.rptTopPanel.Controls.Add(this.rptUserLogin);
            this.rptTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.rptTopPanel.Name = "rptTopPanel";
            // imageButton1
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.Text = "菜单";
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // imageNav1
            this.imageNav1.Name = "imageNav1";
            this.imageNav1.Text = "本地游戏";
            this.imageNav1.Click += new System.EventHandler(this.imageNav1_Click);
            // imageNav2
            this.imageNav2.Name = "imageNav2";
            this.imageNav2.Text = "游戏大厅";
            this.imageNav2.Click += new System.EventHandler(this.imageNav2_Click);
            // imageNav3
            this.imageNav3.Name = "imageNav3";
            this.imageNav3.Text = "我的收藏";
            this.imageNav3.Click += new System.EventHandler(this.imageNav3_Click);
            // imageNav4
            this.imageNav4.Name = "imageNav4";
            this.imageNav4.Text = "玩过的游戏";
            this.imageNav4.Click += new System.EventHandler(this.imageNav4_Click);
            // imageNav5
            this.imageNav5.Name = "imageNav5";
            this.imageNav5.Text = "下载管理";
            this.imageNav5.Click += new System.EventHandler(this.imageNav5_Click);
            // imageNav6
            this.imageNav6.Name = "imageNav6";
            this.imageNav6.Text = "播放器";
            this.imageNav6.Click += new System.EventHandler(this.imageNav6_Click);
            // imageNav7
            this.imageNav7.Name = "imageNav7";
            this.imageNav7.Text = "更多";
            this.imageNav7.Click += new System.EventHandler(this.imageNav7_Click);
            // rptOpenSystemMenu
            this.rptOpenSystemMenu.Name = "rptOpenSystemMenu";
            this.rptOpenSystemMenu.Text = "系统菜单";
            this.rptOpenSystemMenu.Click += new System.EventHandler(this.rptOpenSystemMenu_Click);
            // rptUserLogin
            this.rptUserLogin.Name = "rptUserLogin";
            this.rptUserLogin.Text = "登陆";
            this.rptUserLogin.Click += new System.EventHandler(this.rptUserLogin_Click);
            // rptParentTab
            this.rptParentTab.Controls.Add(this.rptTabPage_LocalGame);
            this.rptParentTab.Controls.Add(this.rptTabPage_Home);
            this.rptParentTab.Controls.Add(this.rptTabPage_MyFav);
            this.rptParentTab.Controls.Add(this.rptTabPage_Played);
            this.rptParentTab.Controls.Add(this.rptTabPage_Down);
            this.rptParentTab.Controls.Add(this.rptTabPage_Player);
            this.rptParentTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptParentTab.HideTabs = true;
            this.rptParentTab.Name = "rptParentTab";
            this.rptParentTab.SelectedIndex = 1;
            // rptTabPage_LocalGame
            this.rptTabPage_LocalGame.Controls.Add(this.rptLocalGame_WebBrowser_center);
            this.rptTabPage_LocalGame.Controls.Add(this.rptLocalGameTreeView);
            this.rptTabPage_LocalGame.Name = "rptTabPage_LocalGame";
            this.rptTabPage_LocalGame.Text = "本地游戏";
            // rptLocalGame_WebBrowser_center
            this.rptLocalGame_WebBrowser_center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptLocalGame_WebBrowser_center.Name = "rptLocalGame_WebBrowser_center";
            // rptLocalGameTreeView
            this.rptLocalGameTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.rptLocalGameTreeView.Name = "rptLocalGameTreeView";
            this.rptLocalGameTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.rptLocalGameTreeView.Size = new System.Drawing.Size(150, 400);
            this.rptLocalGameTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.rptLocalGameTreeView_NodeMouseClick);
            // rptTabPage_Home
            this.rptTabPage_Home.Controls.Add(this.rptHomeCenter);
            this.rptTabPage_Home.Controls.Add(this.rptHomeRight);
            this.rptTabPage_Home.Controls.Add(this.rptHomeLeft);
            this.rptTabPage_Home.Name = "rptTabPage_Home";
            this.rptTabPage_Home.Text = "游戏大厅";
            // rptHomeCenter
            this.rptHomeCenter.Controls.Add(this.rptwebBrowser_Center);
            this.rptHomeCenter.Controls.Add(this.rptHomeTop);
            this.rptHomeCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptHomeCenter.Name = "rptHomeCenter";
            // rptwebBrowser_Center
            this.rptwebBrowser_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptwebBrowser_Center.Name = "rptwebBrowser_Center";
            this.rptwebBrowser_Center.CanGoBackChanged += new System.EventHandler(this.rptwebBrowser_Center_CanGoBackChanged);
            this.rptwebBrowser_Center.CanGoForwardChanged += new System.EventHandler(this.rptwebBrowser_Center_CanGoForwardChanged);
            this.rptwebBrowser_Center.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.rptwebBrowser_Center_DocumentCompleted);
            this.rptwebBrowser_Center.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.rptwebBrowser_Center_ProgressChanged);
            this.rptwebBrowser_Center.NavigateError += new _torneVik.GameBox.Control.HJLWebBrowser.WebBrowserNavigateErrorEventHandler(this.rptwebBrowser_Center_NavigateError);
            // rptHomeTop
            this.rptHomeTop.AutoSize = true;
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_GoBack);
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_GoForward);
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_Refresh);
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_GotoHomePage);
            this.rptHomeTop.Controls.Add(this.rptHomeTop_ImgView);
            this.rptHomeTop.Controls.Add(this.rptHomeTop_TxtView);
            this.rptHomeTop.Controls.Add(this.rptWebGameTop);
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_SearchKey);
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_SearchType0);
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_SearchType1);
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_SearchType2);
            this.rptHomeTop.Controls.Add(this.rptHomeCenter_SearchComment);
            this.rptHomeTop.Controls.Add(this.button3);
            this.rptHomeTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.rptHomeTop.Name = "rptHomeTop";
            // rptHomeCenter_GoBack
            this.rptHomeCenter_GoBack.Name = "rptHomeCenter_GoBack";
            this.rptHomeCenter_GoBack.Text = "后退";
            this.rptHomeCenter_GoBack.Click += new System.EventHandler(this.rptHomeCenter_GoBack_Click);
            // rptHomeCenter_GoForward
            this.rptHomeCenter_GoForward.Name = "rptHomeCenter_GoForward";
            this.rptHomeCenter_GoForward.Text = "前进";
            this.rptHomeCenter_GoForward.Click += new System.EventHandler(this.rptHomeCenter_GoForward_Click);
            // rptHomeCenter_Refresh
            this.rptHomeCenter_Refresh.Name = "rptHomeCenter_Refresh";
            this.rptHomeCenter_Refresh.Text = "刷新";
            this.rptHomeCenter_Refresh.Click += new System.EventHandler(this.rptHomeCenter_Refresh_Click);
            // rptHomeCenter_GotoHomePage
            this.rptHomeCenter_GotoHomePage.Name = "rptHomeCenter_GotoHomePage";
            this.rptHomeCenter_GotoHomePage.Text = "首页";
            this.rptHomeCenter_GotoHomePage.Click += new System.EventHandler(this.rptHomeCenter_GotoHomePage_Click);
            // rptHomeTop_ImgView
            this.rptHomeTop_ImgView.Name = "rptHomeTop_ImgView";
            this.rptHomeTop_ImgView.Text = "图片";
            this.rptHomeTop_ImgView.Click += new System.EventHandler(this.rptHomeTop_ImgView_Click);
            // rptHomeTop_TxtView
            this.rptHomeTop_TxtView.Name = "rptHomeTop_TxtView";
            this.rptHomeTop_TxtView.Text = "文字";
            this.rptHomeTop_TxtView.Click += new System.EventHandler(this.rptHomeTop_TxtView_Click);
            // rptWebGameTop
            this.rptWebGameTop.AutoSize = true;
            this.rptWebGameTop.Name = "rptWebGameTop";
            this.rptWebGameTop.Text = "网页游戏排行";
            this.rptWebGameTop.Click += new System.EventHandler(this.rptWebGameTop_Click);
            // rptHomeCenter_SearchKey
            this.rptHomeCenter_SearchKey.ForeColor = System.Drawing.Color.Gray;
            this.rptHomeCenter_SearchKey.Name = "rptHomeCenter_SearchKey";
            this.rptHomeCenter_SearchKey.Size = new System.Drawing.Size(150, 21);
            this.rptHomeCenter_SearchKey.Text = "请输入关键词...";
            this.rptHomeCenter_SearchKey.Enter += new System.EventHandler(this.rptHomeCenter_SearchKey_Enter);
            this.rptHomeCenter_SearchKey.Leave += new System.EventHandler(this.rptHomeCenter_SearchKey_Leave);
            // rptHomeCenter_SearchType0
            this.rptHomeCenter_SearchType0.AutoSize = true;
            this.rptHomeCenter_SearchType0.Checked = true;
            this.rptHomeCenter_SearchType0.Name = "rptHomeCenter_SearchType0";
            this.rptHomeCenter_SearchType0.Text = "全部";
            // rptHomeCenter_SearchType1
            this.rptHomeCenter_SearchType1.AutoSize = true;
            this.rptHomeCenter_SearchType1.Name = "rptHomeCenter_SearchType1";
            this.rptHomeCenter_SearchType1.Text = "小游戏";
            // rptHomeCenter_SearchType2
            this.rptHomeCenter_SearchType2.AutoSize = true;
            this.rptHomeCenter_SearchType2.Name = "rptHomeCenter_SearchType2";
            this.rptHomeCenter_SearchType2.Text = "单机游戏";
            // rptHomeCenter_SearchComment
            this.rptHomeCenter_SearchComment.Name = "rptHomeCenter_SearchComment";
            this.rptHomeCenter_SearchComment.Text = "搜索";
            this.rptHomeCenter_SearchComment.Click += new System.EventHandler(this.rptHomeCenter_SearchComment_Click);
            // button3
            this.button3.Name = "button3";
            this.button3.Text = "button3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // rptHomeRight
            this.rptHomeRight.Controls.Add(this.rptwebBrowser_Right);
            this.rptHomeRight.Controls.Add(this.rptHomeRight_LogMax);
            this.rptHomeRight.Controls.Add(this.rptwebBrowser_tornevikLog);
            this.rptHomeRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.rptHomeRight.Name = "rptHomeRight";
            this.rptHomeRight.Size = new System.Drawing.Size(200, 400);
            // rptwebBrowser_Right
            this.rptwebBrowser_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptwebBrowser_Right.Name = "rptwebBrowser_Right";
            // rptHomeRight_LogMax
            this.rptHomeRight_LogMax.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rptHomeRight_LogMax.Name = "rptHomeRight_LogMax";
            this.rptHomeRight_LogMax.Text = "日志";
            this.rptHomeRight_LogMax.Click += new System.EventHandler(this.rptHomeRight_LogMax_Click);
            // rptwebBrowser_tornevikLog
            this.rptwebBrowser_tornevikLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rptwebBrowser_tornevikLog.Name = "rptwebBrowser_tornevikLog";
            this.rptwebBrowser_tornevikLog.Size = new System.Drawing.Size(200, 150);
            // rptHomeLeft
            this.rptHomeLeft.Controls.Add(this.rptHomeLeft_PCTreeView);
            this.rptHomeLeft.Controls.Add(this.rptHomeLeft_PCTopBar);
            this.rptHomeLeft.Controls.Add(this.rptHomeLeft_FlashTreeView);
            this.rptHomeLeft.Controls.Add(this.rptHomeLeft_FlashMax);
            this.rptHomeLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.rptHomeLeft.Name = "rptHomeLeft";
            this.rptHomeLeft.Size = new System.Drawing.Size(180, 400);
            // rptHomeLeft_PCTreeView
            this.rptHomeLeft_PCTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptHomeLeft_PCTreeView.Name = "rptHomeLeft_PCTreeView";
            this.rptHomeLeft_PCTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13});
            treeNode9.ToolTipText = "class_1";
            treeNode10.ToolTipText = "class_2";
            treeNode11.ToolTipText = "tag_1";
            treeNode12.ToolTipText = "Top/pcgame/hot.html";
            treeNode13.ToolTipText = "openurl_http://support.playsite.example";
            this.rptHomeLeft_PCTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.rptHomeLeft_PCTreeView_NodeMouseClick);
            // rptHomeLeft_PCTopBar
            this.rptHomeLeft_PCTopBar.Controls.Add(this.rptHomeLeft_PCMax);
            this.rptHomeLeft_PCTopBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.rptHomeLeft_PCTopBar.Name = "rptHomeLeft_PCTopBar";
            this.rptHomeLeft_PCTopBar.Size = new System.Drawing.Size(180, 23);
            // rptHomeLeft_PCMax
            this.rptHomeLeft_PCMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptHomeLeft_PCMax.Name = "rptHomeLeft_PCMax";
            this.rptHomeLeft_PCMax.Text = "单机游戏";
            this.rptHomeLeft_PCMax.Click += new System.EventHandler(this.rptHomeLeft_PCMax_Click);
            // rptHomeLeft_FlashTreeView
            this.rptHomeLeft_FlashTreeView.Dock = System.Windows.Forms.DockStyle.Top;
            this.rptHomeLeft_FlashTreeView.Name = "rptHomeLeft_FlashTreeView";
            this.rptHomeLeft_FlashTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8});
            treeNode4.ToolTipText = "class_1";
            treeNode5.ToolTipText = "class_2";
            treeNode6.ToolTipText = "tag_1";
            treeNode7.ToolTipText = "Top/flash/hot.html";
            treeNode8.ToolTipText = "openurl_http://my.playsite.example/space.php?do=mtag&tagid=9";
            this.rptHomeLeft_FlashTreeView.Size = new System.Drawing.Size(180, 240);
            this.rptHomeLeft_FlashTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.rptHomeLeft_FlashTreeView_NodeMouseClick);
            // rptHomeLeft_FlashMax
            this.rptHomeLeft_FlashMax.Dock = System.Windows.Forms.DockStyle.Top;
            this.rptHomeLeft_FlashMax.Name = "rptHomeLeft_FlashMax";
            this.rptHomeLeft_FlashMax.Text = "小游戏";
            this.rptHomeLeft_FlashMax.Click += new System.EventHandler(this.rptHomeLeft_FlashMax_Click);
            // rptTabPage_MyFav
            this.rptTabPage_MyFav.Controls.Add(this.rptWebBrowser_MyFav);
            this.rptTabPage_MyFav.Name = "rptTabPage_MyFav";
            this.rptTabPage_MyFav.Text = "我的收藏";
            // rptWebBrowser_MyFav
            this.rptWebBrowser_MyFav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptWebBrowser_MyFav.Name = "rptWebBrowser_MyFav";
            // rptTabPage_Played
            this.rptTabPage_Played.Controls.Add(this.rptWebBrowser_Played);
            this.rptTabPage_Played.Controls.Add(this.rptPlayed_pictureBox);
            this.rptTabPage_Played.Controls.Add(this.rptPlayed_LeftPanel);
            this.rptTabPage_Played.Name = "rptTabPage_Played";
            this.rptTabPage_Played.Text = "玩过的游戏";
            // rptWebBrowser_Played
            this.rptWebBrowser_Played.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptWebBrowser_Played.Name = "rptWebBrowser_Played";
            this.rptWebBrowser_Played.NavigateError += new _torneVik.GameBox.Control.HJLWebBrowser.WebBrowserNavigateErrorEventHandler(this.rptWebBrowser_Played_NavigateError);
            // rptPlayed_pictureBox
            this.rptPlayed_pictureBox.BackColor = System.Drawing.SystemColors.ControlDark;
            this.rptPlayed_pictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.rptPlayed_pictureBox.Name = "rptPlayed_pictureBox";
            this.rptPlayed_pictureBox.Size = new System.Drawing.Size(10, 400);
            this.rptPlayed_pictureBox.Click += new System.EventHandler(this.rptPlayed_pictureBox_Click);
            // rptPlayed_LeftPanel
            this.rptPlayed_LeftPanel.Controls.Add(this.rptPlayedTree);
            this.rptPlayed_LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.rptPlayed_LeftPanel.Name = "rptPlayed_LeftPanel";
            this.rptPlayed_LeftPanel.Size = new System.Drawing.Size(150, 400);
            // rptPlayedTree
            this.rptPlayedTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptPlayedTree.Name = "rptPlayedTree";
            this.rptPlayedTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode16,
            treeNode19,
            treeNode20});
            treeNode14.Name = "flashgame-1";
            treeNode15.Name = "flashgame-2";
            treeNode16.Name = "flashgame";
            treeNode17.Name = "pcgame-1";
            treeNode18.Name = "pcgame-2";
            treeNode19.Name = "pcgame";
            treeNode20.Name = "synplayed";
            this.rptPlayedTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.rptPlayedTree_NodeMouseClick);
            // rptTabPage_Down
            this.rptTabPage_Down.Controls.Add(this.gv_download);
            this.rptTabPage_Down.Controls.Add(this.rptDown_ShowLeft);
            this.rptTabPage_Down.Controls.Add(this.rptDown_LeftPanel);
            this.rptTabPage_Down.Controls.Add(this.rptDown_ToolBar);
            this.rptTabPage_Down.Name = "rptTabPage_Down";
            this.rptTabPage_Down.Text = "下载管理";
            // gv_download
            this.gv_download.AllowUserToAddRows = false;
            this.gv_download.AllowUserToDeleteRows = false;
            this.gv_download.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Image,
            this.col_TaskName,
            this.col_TaskType,
            this.col_ProgressBar,
            this.col_Size,
            this.col_Speed,
            this.col_TimeSpent,
            this.col_TimeLeft,
            this.col_State,
            this.col_Task});
            this.gv_download.ContextMenuStrip = this.contextMenuStrip2;
            this.gv_download.DataSource = this.bindingSource1;
            this.gv_download.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_download.Name = "gv_download";
            this.gv_download.ReadOnly = true;
            this.gv_download.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_download.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_download_CellMouseClick);
            this.gv_download.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_download_CellMouseDown);
            this.gv_download.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gv_download_CellPainting);
            this.gv_download.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.gv_download_RowStateChanged);
            // rptDown_ShowLeft
            this.rptDown_ShowLeft.BackColor = System.Drawing.SystemColors.ControlDark;
            this.rptDown_ShowLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.rptDown_ShowLeft.Name = "rptDown_ShowLeft";
            this.rptDown_ShowLeft.Size = new System.Drawing.Size(10, 400);
            this.rptDown_ShowLeft.Click += new System.EventHandler(this.rptDown_ShowLeft_Click);
            // rptDown_LeftPanel
            this.rptDown_LeftPanel.Controls.Add(this.rptDown_LeftTree);
            this.rptDown_LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.rptDown_LeftPanel.Name = "rptDown_LeftPanel";
            this.rptDown_LeftPanel.Size = new System.Drawing.Size(150, 400);
            // rptDown_LeftTree
            this.rptDown_LeftTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptDown_LeftTree.Name = "rptDown_LeftTree";
            this.rptDown_LeftTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode27});
            treeNode21.Name = "allTask";
            treeNode22.Name = "running";
            treeNode23.Name = "stop";
            treeNode24.Name = "pcgame";
            treeNode25.Name = "flashgame";
            treeNode26.Name = "completed";
            treeNode27.Name = "task";
            this.rptDown_LeftTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.rptDown_LeftTree_NodeMouseClick);
            // rptDown_ToolBar
            this.rptDown_ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rptDown_Start,
            this.rptDown_Stop,
            this.rptDown_ReStart,
            this.rptDown_Del,
            this.rptdown_TaskCount,
            this.rptdown_AllSpeed,
            this.button1,
            this.button2});
            this.rptDown_ToolBar.Name = "rptDown_ToolBar";
            // rptDown_Start
            this.rptDown_Start.Text = "开始";
            this.rptDown_Start.Click += new System.EventHandler(this.rptDown_Start_Click);
            // rptDown_Stop
            this.rptDown_Stop.Text = "暂停";
            this.rptDown_Stop.Click += new System.EventHandler(this.rptDown_Stop_Click);
            // rptDown_ReStart
            this.rptDown_ReStart.Text = "重新开始";
            this.rptDown_ReStart.Click += new System.EventHandler(this.rptDown_ReStart_Click);
            // rptDown_Del
            this.rptDown_Del.Text = "删除";
            this.rptDown_Del.Click += new System.EventHandler(this.rptDown_Del_Click);
            // button1
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // button2
            this.button2.Text = "button2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // rptTabPage_Player
            this.rptTabPage_Player.Controls.Add(this.axShockwaveFlash1);
            this.rptTabPage_Player.Controls.Add(this.rptWebPlayer);
            this.rptTabPage_Player.Controls.Add(this.rptFlashLoading_panel);
            this.rptTabPage_Player.Controls.Add(this.rptFlashPlayerRight);
            this.rptTabPage_Player.Controls.Add(this.rptFlashPlayerTools);
            this.rptTabPage_Player.Name = "rptTabPage_Player";
            this.rptTabPage_Player.Text = "播放器";
            // axShockwaveFlash1
            this.axShockwaveFlash1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axShockwaveFlash1.Name = "axShockwaveFlash1";
            this.axShockwaveFlash1.Visible = false;
            // rptWebPlayer
            this.rptWebPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptWebPlayer.Name = "rptWebPlayer";
            // rptFlashLoading_panel
            this.rptFlashLoading_panel.Controls.Add(this.rptFlash_progressBar);
            this.rptFlashLoading_panel.Controls.Add(this.rptFlashLoading);
            this.rptFlashLoading_panel.Controls.Add(this.rptDownloadUrl);
            this.rptFlashLoading_panel.Controls.Add(this.rptGameName);
            this.rptFlashLoading_panel.Controls.Add(this.rptSavePath);
            this.rptFlashLoading_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rptFlashLoading_panel.Name = "rptFlashLoading_panel";
            this.rptFlashLoading_panel.Size = new System.Drawing.Size(600, 46);
            this.rptFlashLoading_panel.Visible = false;
            // rptFlash_progressBar
            this.rptFlash_progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptFlash_progressBar.Name = "rptFlash_progressBar";
            // rptFlashLoading
            this.rptFlashLoading.Dock = System.Windows.Forms.DockStyle.Top;
            this.rptFlashLoading.Name = "rptFlashLoading";
            this.rptFlashLoading.Text = "准备...";
            // rptDownloadUrl
            this.rptDownloadUrl.Name = "rptDownloadUrl";
            this.rptDownloadUrl.Visible = false;
            // rptGameName
            this.rptGameName.Name = "rptGameName";
            this.rptGameName.Visible = false;
            // rptSavePath
            this.rptSavePath.Name = "rptSavePath";
            this.rptSavePath.Visible = false;
            // rptFlashPlayerRight
            this.rptFlashPlayerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.rptFlashPlayerRight.Name = "rptFlashPlayerRight";
            this.rptFlashPlayerRight.Size = new System.Drawing.Size(200, 400);
            // rptFlashPlayerTools
            this.rptFlashPlayerTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rptFlashPlayerTools_Mute});
            this.rptFlashPlayerTools.Name = "rptFlashPlayerTools";
            // rptFlashPlayerTools_Mute
            this.rptFlashPlayerTools_Mute.Text = "静音";
            this.rptFlashPlayerTools_Mute.Click += new System.EventHandler(this.rptFlashPlayerTools_Mute_Click);
            // rptStatusBar
            this.rptStatusBar.Controls.Add(this.rptState_Tips_panel);
            this.rptStatusBar.Controls.Add(this.rptState_progressBar_panel);
            this.rptStatusBar.Controls.Add(this.rptStatusBarDownloadTips);
            this.rptStatusBar.Controls.Add(this.rptStatePanel_AlLogin);
            this.rptStatusBar.Controls.Add(this.rptStatePanel_NoLogin);
            this.rptStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rptStatusBar.Name = "rptStatusBar";
            this.rptStatusBar.Size = new System.Drawing.Size(1000, 24);
            // rptState_Tips_panel
            this.rptState_Tips_panel.Controls.Add(this.rptTips);
            this.rptState_Tips_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptState_Tips_panel.Name = "rptState_Tips_panel";
            // rptTips
            this.rptTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptTips.Name = "rptTips";
            this.rptTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // rptState_progressBar_panel
            this.rptState_progressBar_panel.Controls.Add(this.rptState_progressBar);
            this.rptState_progressBar_panel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rptState_progressBar_panel.Name = "rptState_progressBar_panel";
            this.rptState_progressBar_panel.Size = new System.Drawing.Size(200, 24);
            this.rptState_progressBar_panel.Visible = false;
            // rptState_progressBar
            this.rptState_progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptState_progressBar.Name = "rptState_progressBar";
            // rptStatusBarDownloadTips
            this.rptStatusBarDownloadTips.AutoSize = true;
            this.rptStatusBarDownloadTips.Dock = System.Windows.Forms.DockStyle.Right;
            this.rptStatusBarDownloadTips.Name = "rptStatusBarDownloadTips";
            this.rptStatusBarDownloadTips.Visible = false;
            // rptStatePanel_AlLogin
            this.rptStatePanel_AlLogin.AutoSize = true;
            this.rptStatePanel_AlLogin.Controls.Add(this.rptState_UserName);
            this.rptStatePanel_AlLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.rptStatePanel_AlLogin.Name = "rptStatePanel_AlLogin";
            this.rptStatePanel_AlLogin.Visible = false;
            // rptState_UserName
            this.rptState_UserName.AutoSize = true;
            this.rptState_UserName.Name = "rptState_UserName";
            this.rptState_UserName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rptState_UserName_LinkClicked);
            // rptStatePanel_NoLogin
            this.rptStatePanel_NoLogin.AutoSize = true;
            this.rptStatePanel_NoLogin.Controls.Add(this.rptHomeFooter_LoginButton);
            this.rptStatePanel_NoLogin.Controls.Add(this.rptReg);
            this.rptStatePanel_NoLogin.Dock = System.Windows.Forms.DockStyle.Left;
            this.rptStatePanel_NoLogin.Name = "rptStatePanel_NoLogin";
            // rptHomeFooter_LoginButton
            this.rptHomeFooter_LoginButton.AutoSize = true;
            this.rptHomeFooter_LoginButton.Name = "rptHomeFooter_LoginButton";
            this.rptHomeFooter_LoginButton.Text = "登陆";
            this.rptHomeFooter_LoginButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rptHomeFooter_LoginButton_LinkClicked);
            // rptReg
            this.rptReg.AutoSize = true;
            this.rptReg.Name = "rptReg";
            this.rptReg.Text = "注册";
            this.rptReg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rptReg_LinkClicked);
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统设置ToolStripMenuItem,
            this.关于ToolStripMenuItem,
            this.官方网站ToolStripMenuItem,
            this.软件论坛ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 系统设置ToolStripMenuItem
            this.系统设置ToolStripMenuItem.Text = "系统设置";
            this.系统设置ToolStripMenuItem.Click += new System.EventHandler(this.系统设置ToolStripMenuItem_Click);
            // 关于ToolStripMenuItem
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 官方网站ToolStripMenuItem
            this.官方网站ToolStripMenuItem.Text = "官方网站";
            this.官方网站ToolStripMenuItem.Click += new System.EventHandler(this.官方网站ToolStripMenuItem_Click);
            // 软件论坛ToolStripMenuItem
            this.软件论坛ToolStripMenuItem.Text = "软件论坛";
            this.软件论坛ToolStripMenuItem.Click += new System.EventHandler(this.软件论坛ToolStripMenuItem_Click);
            // 退出ToolStripMenuItem
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // contextMenuStrip2
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.down_menu_start,
            this.down_menu_stop,
            this.down_menu_restart,
            this.down_menu_del,
            this.down_menu_startAll,
            this.down_menu_stopAll,
            this.down_menu_delAll,
            this.down_menu_OpenGame,
            this.down_menu_SendToDesktop,
            this.rptDownRightMenu_查看游戏介绍,
            this.rptDownRightMenu_游戏评论,
            this.rptDownRightMenu_进入游戏社区,
            this.rptDownRightMenu_重新安装,
            this.rptDownRightMenu_重新下载游戏图片,
            this.down_menu_MoveFirst,
            this.down_menu_MovePrevious,
            this.down_menu_MoveNext,
            this.down_menu_MoveLast});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // down_menu_start
            this.down_menu_start.Text = "开始";
            this.down_menu_start.Click += new System.EventHandler(this.down_menu_start_Click);
            // down_menu_stop
            this.down_menu_stop.Text = "暂停";
            this.down_menu_stop.Click += new System.EventHandler(this.down_menu_stop_Click);
            // down_menu_restart
            this.down_menu_restart.Text = "重新开始";
            this.down_menu_restart.Click += new System.EventHandler(this.down_menu_restart_Click);
            // down_menu_del
            this.down_menu_del.Text = "删除";
            this.down_menu_del.Click += new System.EventHandler(this.down_menu_del_Click);
            // down_menu_startAll
            this.down_menu_startAll.Text = "全部开始";
            this.down_menu_startAll.Click += new System.EventHandler(this.down_menu_startAll_Click);
            // down_menu_stopAll
            this.down_menu_stopAll.Text = "全部暂停";
            this.down_menu_stopAll.Click += new System.EventHandler(this.down_menu_stopAll_Click);
            // down_menu_delAll
            this.down_menu_delAll.Text = "全部删除";
            this.down_menu_delAll.Click += new System.EventHandler(this.down_menu_delAll_Click);
            // down_menu_OpenGame
            this.down_menu_OpenGame.Text = "打开游戏";
            this.down_menu_OpenGame.Click += new System.EventHandler(this.down_menu_OpenGame_Click);
            // down_menu_SendToDesktop
            this.down_menu_SendToDesktop.Text = "发送到桌面快捷方式";
            this.down_menu_SendToDesktop.Click += new System.EventHandler(this.down_menu_SendToDesktop_Click);
            // rptDownRightMenu_查看游戏介绍
            this.rptDownRightMenu_查看游戏介绍.Text = "查看游戏介绍";
            this.rptDownRightMenu_查看游戏介绍.Click += new System.EventHandler(this.rptDownRightMenu_查看游戏介绍_Click);
            // rptDownRightMenu_游戏评论
            this.rptDownRightMenu_游戏评论.Text = "游戏评论";
            this.rptDownRightMenu_游戏评论.Click += new System.EventHandler(this.rptDownRightMenu_游戏评论_Click);
            // rptDownRightMenu_进入游戏社区
            this.rptDownRightMenu_进入游戏社区.Text = "进入游戏社区";
            this.rptDownRightMenu_进入游戏社区.Click += new System.EventHandler(this.rptDownRightMenu_进入游戏社区_Click);
            // rptDownRightMenu_重新安装
            this.rptDownRightMenu_重新安装.Text = "重新安装";
            this.rptDownRightMenu_重新安装.Click += new System.EventHandler(this.rptDownRightMenu_重新安装_Click);
            // rptDownRightMenu_重新下载游戏图片
            this.rptDownRightMenu_重新下载游戏图片.Text = "重新下载游戏图片";
            this.rptDownRightMenu_重新下载游戏图片.Click += new System.EventHandler(this.rptDownRightMenu_重新下载游戏图片_Click);
            // down_menu_MoveFirst
            this.down_menu_MoveFirst.Text = "第一个";
            this.down_menu_MoveFirst.Click += new System.EventHandler(this.down_menu_MoveFirst_Click);
            // down_menu_MovePrevious
            this.down_menu_MovePrevious.Text = "上一个";
            this.down_menu_MovePrevious.Click += new System.EventHandler(this.down_menu_MovePrevious_Click);
            // down_menu_MoveNext
            this.down_menu_MoveNext.Text = "下一个";
            this.down_menu_MoveNext.Click += new System.EventHandler(this.down_menu_MoveNext_Click);
            // down_menu_MoveLast
            this.down_menu_MoveLast.Text = "最后一个";
            this.down_menu_MoveLast.Click += new System.EventHandler(this.down_menu_MoveLast_Click);
            // rptSystemMenu
            this.rptSystemMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更新今日最新游戏ToolStripMenuItem,
            this.打开Swf文件ToolStripMenuItem,
            this.打开网络swf文件ToolStripMenuItem,
            this.同步我的收藏ToolStripMenuItem,
            this.同步我玩过的历史记录ToolStripMenuItem,
            this.什么是会员信息同步ToolStripMenuItem,
            this.状态栏ToolStripMenuItem,
            this.系统设置ToolStripMenuItem1,
            this.在线升级ToolStripMenuItem,
            this.rptSystemMenu_官方网站,
            this.rptSystemMenu_交流论坛,
            this.rptSystemMenu_官方博客,
            this.rptSystemMenu_建议或错误报告,
            this.关于ToolStripMenuItem1});
            this.rptSystemMenu.Name = "rptSystemMenu";
            // 更新今日最新游戏ToolStripMenuItem
            this.更新今日最新游戏ToolStripMenuItem.Text = "更新今日最新游戏";
            this.更新今日最新游戏ToolStripMenuItem.Click += new System.EventHandler(this.更新今日最新游戏ToolStripMenuItem_Click);
            // 打开Swf文件ToolStripMenuItem
            this.打开Swf文件ToolStripMenuItem.Text = "打开Swf文件";
            this.打开Swf文件ToolStripMenuItem.Click += new System.EventHandler(this.打开Swf文件ToolStripMenuItem_Click);
            // 打开网络swf文件ToolStripMenuItem
            this.打开网络swf文件ToolStripMenuItem.Text = "打开网络swf文件";
            this.打开网络swf文件ToolStripMenuItem.Click += new System.EventHandler(this.打开网络swf文件ToolStripMenuItem_Click);
            // 同步我的收藏ToolStripMenuItem
            this.同步我的收藏ToolStripMenuItem.Text = "同步我的收藏";
            this.同步我的收藏ToolStripMenuItem.Click += new System.EventHandler(this.同步我的收藏ToolStripMenuItem_Click);
            // 同步我玩过的历史记录ToolStripMenuItem
            this.同步我玩过的历史记录ToolStripMenuItem.Text = "同步我玩过的历史记录";
            this.同步我玩过的历史记录ToolStripMenuItem.Click += new System.EventHandler(this.同步我玩过的历史记录ToolStripMenuItem_Click);
            // 什么是会员信息同步ToolStripMenuItem
            this.什么是会员信息同步ToolStripMenuItem.Text = "什么是会员信息同步";
            this.什么是会员信息同步ToolStripMenuItem.Click += new System.EventHandler(this.什么是会员信息同步ToolStripMenuItem_Click);
            // 状态栏ToolStripMenuItem
            this.状态栏ToolStripMenuItem.Checked = true;
            this.状态栏ToolStripMenuItem.Text = "状态栏";
            this.状态栏ToolStripMenuItem.Click += new System.EventHandler(this.状态栏ToolStripMenuItem_Click);
            // 系统设置ToolStripMenuItem1
            this.系统设置ToolStripMenuItem1.Text = "系统设置";
            this.系统设置ToolStripMenuItem1.Click += new System.EventHandler(this.系统设置ToolStripMenuItem1_Click);
            // 在线升级ToolStripMenuItem
            this.在线升级ToolStripMenuItem.Text = "在线升级";
            this.在线升级ToolStripMenuItem.Click += new System.EventHandler(this.在线升级ToolStripMenuItem_Click);
            // rptSystemMenu_官方网站
            this.rptSystemMenu_官方网站.Text = "官方网站";
            this.rptSystemMenu_官方网站.Click += new System.EventHandler(this.rptSystemMenu_官方网站_Click);
            // rptSystemMenu_交流论坛
            this.rptSystemMenu_交流论坛.Text = "交流论坛";
            this.rptSystemMenu_交流论坛.Click += new System.EventHandler(this.rptSystemMenu_交流论坛_Click);
            // rptSystemMenu_官方博客
            this.rptSystemMenu_官方博客.Text = "官方博客";
            this.rptSystemMenu_官方博客.Click += new System.EventHandler(this.rptSystemMenu_官方博客_Click);
            // rptSystemMenu_建议或错误报告
            this.rptSystemMenu_建议或错误报告.Text = "建议或错误报告";
            this.rptSystemMenu_建议或错误报告.Click += new System.EventHandler(this.rptSystemMenu_建议或错误报告_Click);
            // 关于ToolStripMenuItem1
            this.关于ToolStripMenuItem1.Text = "关于";
            this.关于ToolStripMenuItem1.Click += new System.EventHandler(this.关于ToolStripMenuItem1_Click);
            // rptUserInfoMenu
            this.rptUserInfoMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rptUserInfoMenu_个人中心,
            this.rptUserInfoMenu_个人主页,
            this.rptUserInfoMenu_我的新鲜事,
            this.rptUserInfoMenu_我的帖子,
            this.rptUserInfoMenu_我的日志,
            this.rptUserInfoMenu_我的相册,
            this.rptUserInfoMenu_我的圈子,
            this.rptUserInfoMenu_艾克社区,
            this.rptUserInfoMenu_同步收藏记录,
            this.rptUserInfoMenu_同步最近玩过的记录,
            this.rptUserInfoMenu_游戏盒用户支持,
            this.rptUserInfoMenu_退出登陆});
            this.rptUserInfoMenu.Name = "rptUserInfoMenu";
            // rptUserInfoMenu_个人中心
            this.rptUserInfoMenu_个人中心.Text = "个人中心";
            this.rptUserInfoMenu_个人中心.Click += new System.EventHandler(this.rptUserInfoMenu_个人中心_Click);
            // rptUserInfoMenu_个人主页
            this.rptUserInfoMenu_个人主页.Text = "个人主页";
            this.rptUserInfoMenu_个人主页.Click += new System.EventHandler(this.rptUserInfoMenu_个人主页_Click);
            // rptUserInfoMenu_我的新鲜事
            this.rptUserInfoMenu_我的新鲜事.Text = "我的新鲜事";
            this.rptUserInfoMenu_我的新鲜事.Click += new System.EventHandler(this.rptUserInfoMenu_我的新鲜事_Click);
            // rptUserInfoMenu_我的帖子
            this.rptUserInfoMenu_我的帖子.Text = "我的帖子";
            this.rptUserInfoMenu_我的帖子.Click += new System.EventHandler(this.rptUserInfoMenu_我的帖子_Click);
            // rptUserInfoMenu_我的日志
            this.rptUserInfoMenu_我的日志.Text = "我的日志";
            this.rptUserInfoMenu_我的日志.Click += new System.EventHandler(this.rptUserInfoMenu_我的日志_Click);
            // rptUserInfoMenu_我的相册
            this.rptUserInfoMenu_我的相册.Text = "我的相册";
            this.rptUserInfoMenu_我的相册.Click += new System.EventHandler(this.rptUserInfoMenu_我的相册_Click);
            // rptUserInfoMenu_我的圈子
            this.rptUserInfoMenu_我的圈子.Text = "我的圈子";
            this.rptUserInfoMenu_我的圈子.Click += new System.EventHandler(this.rptUserInfoMenu_我的圈子_Click);
            // rptUserInfoMenu_艾克社区
            this.rptUserInfoMenu_艾克社区.Text = "社区";
            this.rptUserInfoMenu_艾克社区.Click += new System.EventHandler(this.rptUserInfoMenu_艾克社区_Click);
            // rptUserInfoMenu_同步收藏记录
            this.rptUserInfoMenu_同步收藏记录.Text = "同步收藏记录";
            this.rptUserInfoMenu_同步收藏记录.Click += new System.EventHandler(this.rptUserInfoMenu_同步收藏记录_Click);
            // rptUserInfoMenu_同步最近玩过的记录
            this.rptUserInfoMenu_同步最近玩过的记录.Text = "同步最近玩过的记录";
            this.rptUserInfoMenu_同步最近玩过的记录.Click += new System.EventHandler(this.rptUserInfoMenu_同步最近玩过的记录_Click);
            // rptUserInfoMenu_游戏盒用户支持
            this.rptUserInfoMenu_游戏盒用户支持.Text = "游戏盒用户支持";
            this.rptUserInfoMenu_游戏盒用户支持.Click += new System.EventHandler(this.rptUserInfoMenu_游戏盒用户支持_Click);
            // rptUserInfoMenu_退出登陆
            this.rptUserInfoMenu_退出登陆.Text = "退出登陆";
            this.rptUserInfoMenu_退出登陆.Click += new System.EventHandler(this.rptUserInfoMenu_退出登陆_Click);
            // rptHomeCenter_RightMenu
            this.rptHomeCenter_RightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.开始游戏ToolStripMenuItem1,
            this.rptHomeCenter_FlashRightMenu_添加到我的收,
            this.rptHomeCenter_FlashRightMenu_评论,
            this.rptHomeCenter_FlashRightMenu_报错,
            this.介绍及操作方法ToolStripMenuItem,
            this.rptHomeCenter_FlashRightMenu_游戏攻略,
            this.rptHomeCenter_FlashRightMenu_社区,
            this.toolStripMenuItem4,
            this.rptHomeCenter_FlashRightMenu_发送到桌面快捷方式,
            this.rptHomeCenter_FlashRightMenu_重新安装,
            this.rptHomeCenter_FlashRightMenu_重新下载游戏图片});
            this.rptHomeCenter_RightMenu.Name = "rptHomeCenter_RightMenu";
            // 开始游戏ToolStripMenuItem1
            this.开始游戏ToolStripMenuItem1.Text = "开始游戏";
            this.开始游戏ToolStripMenuItem1.Click += new System.EventHandler(this.开始游戏ToolStripMenuItem1_Click);
            // rptHomeCenter_FlashRightMenu_添加到我的收
            this.rptHomeCenter_FlashRightMenu_添加到我的收.Text = "添加到我的收藏";
            this.rptHomeCenter_FlashRightMenu_添加到我的收.Click += new System.EventHandler(this.rptHomeCenter_FlashRightMenu_添加到我的收_Click);
            // rptHomeCenter_FlashRightMenu_评论
            this.rptHomeCenter_FlashRightMenu_评论.Text = "评论";
            this.rptHomeCenter_FlashRightMenu_评论.Click += new System.EventHandler(this.评论ToolStripMenuItem_Click);
            // rptHomeCenter_FlashRightMenu_报错
            this.rptHomeCenter_FlashRightMenu_报错.Text = "报错";
            this.rptHomeCenter_FlashRightMenu_报错.Click += new System.EventHandler(this.rptHomeCenter_FlashRightMenu_报错_Click);
            // 介绍及操作方法ToolStripMenuItem
            this.介绍及操作方法ToolStripMenuItem.Text = "介绍及操作方法";
            this.介绍及操作方法ToolStripMenuItem.Click += new System.EventHandler(this.介绍及操作方法ToolStripMenuItem_Click);
            // rptHomeCenter_FlashRightMenu_游戏攻略
            this.rptHomeCenter_FlashRightMenu_游戏攻略.Text = "游戏攻略";
            this.rptHomeCenter_FlashRightMenu_游戏攻略.Click += new System.EventHandler(this.rptHomeCenter_FlashRightMenu_游戏攻略_Click);
            // rptHomeCenter_FlashRightMenu_社区
            this.rptHomeCenter_FlashRightMenu_社区.Text = "社区";
            this.rptHomeCenter_FlashRightMenu_社区.Click += new System.EventHandler(this.rptHomeCenter_FlashRightMenu_社区_Click);
            // rptHomeCenter_FlashRightMenu_发送到桌面快捷方式
            this.rptHomeCenter_FlashRightMenu_发送到桌面快捷方式.Text = "发送到桌面快捷方式";
            this.rptHomeCenter_FlashRightMenu_发送到桌面快捷方式.Click += new System.EventHandler(this.rptHomeCenter_FlashRightMenu_发送到桌面快捷方式_Click);
            // rptHomeCenter_FlashRightMenu_重新安装
            this.rptHomeCenter_FlashRightMenu_重新安装.Text = "重新安装";
            this.rptHomeCenter_FlashRightMenu_重新安装.Click += new System.EventHandler(this.rptHomeCenter_FlashRightMenu_重新安装_Click);
            // rptHomeCenter_FlashRightMenu_重新下载游戏图片
            this.rptHomeCenter_FlashRightMenu_重新下载游戏图片.Text = "重新下载游戏图片";
            this.rptHomeCenter_FlashRightMenu_重新下载游戏图片.Click += new System.EventHandler(this.rptHomeCenter_FlashRightMenu_重新下载游戏图片_Click);
            // rptMyFavRightMenu
            this.rptMyFavRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rptMyFavRightMenu_开始游戏,
            this.rptMyFavRightMenu_下载,
            this.rptMyFavRightMenu_查看介绍,
            this.rptMyFavRightMenu_评论,
            this.rptMyFavRightMenu_删除收藏,
            this.rptMyFavRightMenu_发送到桌面快捷方式});
            this.rptMyFavRightMenu.Name = "rptMyFavRightMenu";
            // rptMyFavRightMenu_开始游戏
            this.rptMyFavRightMenu_开始游戏.Text = "开始游戏";
            this.rptMyFavRightMenu_开始游戏.Click += new System.EventHandler(this.rptMyFavRightMenu_开始游戏_Click);
            // rptMyFavRightMenu_下载
            this.rptMyFavRightMenu_下载.Text = "下载";
            this.rptMyFavRightMenu_下载.Click += new System.EventHandler(this.rptMyFavRightMenu_下载_Click);
            // rptMyFavRightMenu_查看介绍
            this.rptMyFavRightMenu_查看介绍.Text = "查看介绍";
            this.rptMyFavRightMenu_查看介绍.Click += new System.EventHandler(this.rptMyFavRightMenu_查看介绍_Click);
            // rptMyFavRightMenu_评论
            this.rptMyFavRightMenu_评论.Text = "评论";
            this.rptMyFavRightMenu_评论.Click += new System.EventHandler(this.rptMyFavRightMenu_评论_Click);
            // rptMyFavRightMenu_删除收藏
            this.rptMyFavRightMenu_删除收藏.Text = "删除收藏";
            this.rptMyFavRightMenu_删除收藏.Click += new System.EventHandler(this.rptMyFavRightMenu_删除收藏_Click);
            // rptMyFavRightMenu_发送到桌面快捷方式
            this.rptMyFavRightMenu_发送到桌面快捷方式.Text = "发送到桌面快捷方式";
            this.rptMyFavRightMenu_发送到桌面快捷方式.Click += new System.EventHandler(this.rptMyFavRightMenu_发送到桌面快捷方式_Click);
            // rptPlayedRightMenu
            this.rptPlayedRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rptPlayedRightMenu_开始玩,
            this.rptPlayedRightMenu_查看介绍,
            this.rptPlayedRightMenu_评论,
            this.rptPlayedRightMenu_加入收藏,
            this.rptPlayedRightMenu_删除记录,
            this.rptPlayedRightMenu_发送到桌面快捷方式,
            this.rptPlayedRightMenu_重新安装,
            this.rptPlayedRightMenu_重新下载游戏图片});
            this.rptPlayedRightMenu.Name = "rptPlayedRightMenu";
            // rptPlayedRightMenu_开始玩
            this.rptPlayedRightMenu_开始玩.Text = "开始玩";
            this.rptPlayedRightMenu_开始玩.Click += new System.EventHandler(this.rptPlayedRightMenu_开始玩_Click);
            // rptPlayedRightMenu_查看介绍
            this.rptPlayedRightMenu_查看介绍.Text = "查看介绍";
            this.rptPlayedRightMenu_查看介绍.Click += new System.EventHandler(this.rptPlayedRightMenu_查看介绍_Click);
            // rptPlayedRightMenu_评论
            this.rptPlayedRightMenu_评论.Text = "评论";
            this.rptPlayedRightMenu_评论.Click += new System.EventHandler(this.rptPlayedRightMenu_评论_Click);
            // rptPlayedRightMenu_加入收藏
            this.rptPlayedRightMenu_加入收藏.Text = "加入收藏";
            this.rptPlayedRightMenu_加入收藏.Click += new System.EventHandler(this.rptPlayedRightMenu_加入收藏_Click);
            // rptPlayedRightMenu_删除记录
            this.rptPlayedRightMenu_删除记录.Text = "删除记录";
            this.rptPlayedRightMenu_删除记录.Click += new System.EventHandler(this.rptPlayedRightMenu_删除记录_Click);
            // rptPlayedRightMenu_发送到桌面快捷方式
            this.rptPlayedRightMenu_发送到桌面快捷方式.Text = "发送到桌面快捷方式";
            this.rptPlayedRightMenu_发送到桌面快捷方式.Click += new System.EventHandler(this.rptPlayedRightMenu_发送到桌面快捷方式_Click);
            // rptPlayedRightMenu_重新安装
            this.rptPlayedRightMenu_重新安装.Text = "重新安装";
            this.rptPlayedRightMenu_重新安装.Click += new System.EventHandler(this.rptPlayedRightMenu_重新安装_Click);
            // rptPlayedRightMenu_重新下载游戏图片
            this.rptPlayedRightMenu_重新下载游戏图片.Text = "重新下载游戏图片";
            this.rptPlayedRightMenu_重新下载游戏图片.Click += new System.EventHandler(this.rptPlayedRightMenu_重新下载游戏图片_Click);
            // rptLocalGameRightMenu
            this.rptLocalGameRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rptLocalGameRightMenu_开始游戏,
            this.rptLocalGameRightMenu_游戏介绍,
            this.rptLocalGameRightMenu_游戏评论,
            this.rptLocalGameRightMenu_删除,
            this.rptLocalGameRightMenu_发送到桌面快捷方式,
            this.rptLocalGameRightMenu_重新安装,
            this.rptLocalGameRightMenu_重新下载游戏图片});
            this.rptLocalGameRightMenu.Name = "rptLocalGameRightMenu";
            // rptLocalGameRightMenu_开始游戏
            this.rptLocalGameRightMenu_开始游戏.Text = "开始游戏";
            this.rptLocalGameRightMenu_开始游戏.Click += new System.EventHandler(this.rptLocalGameRightMenu_开始游戏_Click);
            // rptLocalGameRightMenu_游戏介绍
            this.rptLocalGameRightMenu_游戏介绍.Text = "游戏介绍";
            this.rptLocalGameRightMenu_游戏介绍.Click += new System.EventHandler(this.rptLocalGameRightMenu_游戏介绍_Click);
            // rptLocalGameRightMenu_游戏评论
            this.rptLocalGameRightMenu_游戏评论.Text = "游戏评论";
            this.rptLocalGameRightMenu_游戏评论.Click += new System.EventHandler(this.rptLocalGameRightMenu_游戏评论_Click);
            // rptLocalGameRightMenu_删除
            this.rptLocalGameRightMenu_删除.Text = "删除";
            this.rptLocalGameRightMenu_删除.Click += new System.EventHandler(this.rptLocalGameRightMenu_删除_Click);
            // rptLocalGameRightMenu_发送到桌面快捷方式
            this.rptLocalGameRightMenu_发送到桌面快捷方式.Text = "发送到桌面快捷方式";
            this.rptLocalGameRightMenu_发送到桌面快捷方式.Click += new System.EventHandler(this.rptLocalGameRightMenu_发送到桌面快捷方式_Click);
            // rptLocalGameRightMenu_重新安装
            this.rptLocalGameRightMenu_重新安装.Text = "重新安装";
            this.rptLocalGameRightMenu_重新安装.Click += new System.EventHandler(this.rptLocalGameRightMenu_重新安装_Click);
            // rptLocalGameRightMenu_重新下载游戏图片
            this.rptLocalGameRightMenu_重新下载游戏图片.Text = "重新下载游戏图片";
            this.rptLocalGameRightMenu_重新下载游戏图片.Click += new System.EventHandler(this.rptLocalGameRightMenu_重新下载游戏图片_Click);
            // col_Image
            this.col_Image.DataPropertyName = "Image";
            this.col_Image.HeaderText = "";
            // col_TaskName
            this.col_TaskName.DataPropertyName = "TaskName";
            this.col_TaskName.HeaderText = "名称";
            // col_TaskType
            this.col_TaskType.DataPropertyName = "TaskType";
            this.col_TaskType.HeaderText = "类型";
            // col_ProgressBar
            this.col_ProgressBar.DataPropertyName = "ProgressBar";
            this.col_ProgressBar.HeaderText = "进度";
            // col_Size
            this.col_Size.DataPropertyName = "Size";
            this.col_Size.HeaderText = "大小";
            // col_Speed
            this.col_Speed.DataPropertyName = "Speed";
            this.col_Speed.HeaderText = "速度";
            // col_TimeSpent
            this.col_TimeSpent.DataPropertyName = "TimeSpent";
            this.col_TimeSpent.HeaderText = "已用时间";
            // col_TimeLeft
            this.col_TimeLeft.DataPropertyName = "TimeLeft";
            this.col_TimeLeft.HeaderText = "剩余时间";
            // col_State
            this.col_State.DataPropertyName = "State";
            this.col_State.HeaderText = "状态";
            // col_Task
            this.col_Task.DataPropertyName = "Task";
            this.col_Task.HeaderText = "";
            this.col_Task.Visible = false;
            // notifyIcon1
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "游戏盒";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // timer2
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            // imageList1
            this.imageList1.Images.Add("stop", new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add("running", new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add("waiting", new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add("error", new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add("completed", new System.Drawing.Bitmap(16, 16));
            // Start
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.rptParentTab);
            this.Controls.Add(this.rptStatusBar);
            this.Controls.Add(this.rptTopPanel);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Start";
            this.Text = "游戏盒";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Start_FormClosing);
            this.Load += new System.EventHandler(this.Start_Load);
            this.Resize += new System.EventHandler(this.Start_Resize);
            this.SizeChanged += new System.EventHandler(this.Start_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Start_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Start_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.gv_download)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新游戏SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选项OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统设置SToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 在线升级IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 报错EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看电脑信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 浏览BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 后退ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 前进ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 官方网站CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 我要发布游戏PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 我有建议要提MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 技术支持SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 测试ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下载ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 游戏下载ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 测试自动安装ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 测试WebServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单机页面预览ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 小游戏页面预览ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新首页预览ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 首页右侧预览ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开测试窗口ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rptMessageBox;
        private System.Windows.Forms.ToolStripMenuItem rptHjlMessageBox;
        private System.Windows.Forms.FlowLayoutPanel rptTopPanel;
        private _torneVik.GameBox.Control.HJLButton imageButton1;
        private _torneVik.GameBox.Control.HJLButton imageNav1;
        private _torneVik.GameBox.Control.HJLButton imageNav2;
        private _torneVik.GameBox.Control.HJLButton imageNav3;
        private _torneVik.GameBox.Control.HJLButton imageNav4;
        private _torneVik.GameBox.Control.HJLButton imageNav5;
        private _torneVik.GameBox.Control.HJLButton imageNav6;
        private _torneVik.GameBox.Control.HJLButton imageNav7;
        private _torneVik.GameBox.Control.HJLButton rptOpenSystemMenu;
        private _torneVik.GameBox.Control.HJLButton rptUserLogin;
        private _torneVik.GameBox.Control.HJLTabControl rptParentTab;
        private System.Windows.Forms.TabPage rptTabPage_LocalGame;
        private System.Windows.Forms.WebBrowser rptLocalGame_WebBrowser_center;
        private System.Windows.Forms.TreeView rptLocalGameTreeView;
        private System.Windows.Forms.TabPage rptTabPage_Home;
        private System.Windows.Forms.Panel rptHomeCenter;
        internal _torneVik.GameBox.Control.HJLWebBrowser rptwebBrowser_Center;
        private System.Windows.Forms.FlowLayoutPanel rptHomeTop;
        private System.Windows.Forms.Button rptHomeCenter_GoBack;
        private System.Windows.Forms.Button rptHomeCenter_GoForward;
        private System.Windows.Forms.Button rptHomeCenter_Refresh;
        private System.Windows.Forms.Button rptHomeCenter_GotoHomePage;
        private System.Windows.Forms.Button rptHomeTop_ImgView;
        private System.Windows.Forms.Button rptHomeTop_TxtView;
        private System.Windows.Forms.Button rptWebGameTop;
        private System.Windows.Forms.TextBox rptHomeCenter_SearchKey;
        private System.Windows.Forms.RadioButton rptHomeCenter_SearchType0;
        private System.Windows.Forms.RadioButton rptHomeCenter_SearchType1;
        private System.Windows.Forms.RadioButton rptHomeCenter_SearchType2;
        private System.Windows.Forms.Button rptHomeCenter_SearchComment;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel rptHomeRight;
        private System.Windows.Forms.WebBrowser rptwebBrowser_Right;
        private System.Windows.Forms.Button rptHomeRight_LogMax;
        private System.Windows.Forms.WebBrowser rptwebBrowser_tornevikLog;
        private System.Windows.Forms.Panel rptHomeLeft;
        private System.Windows.Forms.TreeView rptHomeLeft_PCTreeView;
        private System.Windows.Forms.Panel rptHomeLeft_PCTopBar;
        private System.Windows.Forms.Button rptHomeLeft_PCMax;
        private System.Windows.Forms.TreeView rptHomeLeft_FlashTreeView;
        private System.Windows.Forms.Button rptHomeLeft_FlashMax;
        private System.Windows.Forms.TabPage rptTabPage_MyFav;
        private System.Windows.Forms.WebBrowser rptWebBrowser_MyFav;
        private System.Windows.Forms.TabPage rptTabPage_Played;
        private _torneVik.GameBox.Control.HJLWebBrowser rptWebBrowser_Played;
        private System.Windows.Forms.PictureBox rptPlayed_pictureBox;
        private System.Windows.Forms.Panel rptPlayed_LeftPanel;
        private System.Windows.Forms.TreeView rptPlayedTree;
        private System.Windows.Forms.TabPage rptTabPage_Down;
        private _torneVik.GameBox.Control.GridLineDataGridView gv_download;
        private System.Windows.Forms.DataGridViewImageColumn col_Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TaskType;
        private _torneVik.GameBox.Control.DataGridViewProgressBarColumn col_ProgressBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Size;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Speed;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TimeSpent;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_TimeLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_State;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Task;
        private System.Windows.Forms.PictureBox rptDown_ShowLeft;
        private System.Windows.Forms.Panel rptDown_LeftPanel;
        private System.Windows.Forms.TreeView rptDown_LeftTree;
        private System.Windows.Forms.ToolStrip rptDown_ToolBar;
        private System.Windows.Forms.ToolStripButton rptDown_Start;
        private System.Windows.Forms.ToolStripButton rptDown_Stop;
        private System.Windows.Forms.ToolStripButton rptDown_ReStart;
        private System.Windows.Forms.ToolStripButton rptDown_Del;
        private System.Windows.Forms.ToolStripLabel rptdown_TaskCount;
        private System.Windows.Forms.ToolStripLabel rptdown_AllSpeed;
        private System.Windows.Forms.ToolStripButton button1;
        private System.Windows.Forms.ToolStripButton button2;
        private System.Windows.Forms.TabPage rptTabPage_Player;
        private AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash1;
        private System.Windows.Forms.WebBrowser rptWebPlayer;
        private System.Windows.Forms.Panel rptFlashLoading_panel;
        private System.Windows.Forms.ProgressBar rptFlash_progressBar;
        private System.Windows.Forms.Label rptFlashLoading;
        private System.Windows.Forms.Label rptDownloadUrl;
        private System.Windows.Forms.Label rptGameName;
        private System.Windows.Forms.Label rptSavePath;
        private System.Windows.Forms.Panel rptFlashPlayerRight;
        private System.Windows.Forms.ToolStrip rptFlashPlayerTools;
        private System.Windows.Forms.ToolStripButton rptFlashPlayerTools_Mute;
        private System.Windows.Forms.Panel rptStatusBar;
        private System.Windows.Forms.Panel rptState_Tips_panel;
        private System.Windows.Forms.Label rptTips;
        private System.Windows.Forms.Panel rptState_progressBar_panel;
        private System.Windows.Forms.ProgressBar rptState_progressBar;
        private System.Windows.Forms.Label rptStatusBarDownloadTips;
        private System.Windows.Forms.FlowLayoutPanel rptStatePanel_AlLogin;
        private System.Windows.Forms.LinkLabel rptState_UserName;
        private System.Windows.Forms.FlowLayoutPanel rptStatePanel_NoLogin;
        private System.Windows.Forms.LinkLabel rptHomeFooter_LoginButton;
        private System.Windows.Forms.LinkLabel rptReg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 官方网站ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 软件论坛ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem down_menu_start;
        private System.Windows.Forms.ToolStripMenuItem down_menu_stop;
        private System.Windows.Forms.ToolStripMenuItem down_menu_restart;
        private System.Windows.Forms.ToolStripMenuItem down_menu_del;
        private System.Windows.Forms.ToolStripMenuItem down_menu_startAll;
        private System.Windows.Forms.ToolStripMenuItem down_menu_stopAll;
        private System.Windows.Forms.ToolStripMenuItem down_menu_delAll;
        private System.Windows.Forms.ToolStripMenuItem down_menu_OpenGame;
        private System.Windows.Forms.ToolStripMenuItem down_menu_SendToDesktop;
        private System.Windows.Forms.ToolStripMenuItem rptDownRightMenu_查看游戏介绍;
        private System.Windows.Forms.ToolStripMenuItem rptDownRightMenu_游戏评论;
        private System.Windows.Forms.ToolStripMenuItem rptDownRightMenu_进入游戏社区;
        private System.Windows.Forms.ToolStripMenuItem rptDownRightMenu_重新安装;
        private System.Windows.Forms.ToolStripMenuItem rptDownRightMenu_重新下载游戏图片;
        private System.Windows.Forms.ToolStripMenuItem down_menu_MoveFirst;
        private System.Windows.Forms.ToolStripMenuItem down_menu_MovePrevious;
        private System.Windows.Forms.ToolStripMenuItem down_menu_MoveNext;
        private System.Windows.Forms.ToolStripMenuItem down_menu_MoveLast;
        private System.Windows.Forms.ContextMenuStrip rptSystemMenu;
        private System.Windows.Forms.ToolStripMenuItem 更新今日最新游戏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开Swf文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开网络swf文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 同步我的收藏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 同步我玩过的历史记录ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 什么是会员信息同步ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 状态栏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 在线升级ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rptSystemMenu_官方网站;
        private System.Windows.Forms.ToolStripMenuItem rptSystemMenu_交流论坛;
        private System.Windows.Forms.ToolStripMenuItem rptSystemMenu_官方博客;
        private System.Windows.Forms.ToolStripMenuItem rptSystemMenu_建议或错误报告;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip rptUserInfoMenu;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_个人中心;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_个人主页;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_我的新鲜事;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_我的帖子;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_我的日志;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_我的相册;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_我的圈子;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_艾克社区;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_同步收藏记录;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_同步最近玩过的记录;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_游戏盒用户支持;
        private System.Windows.Forms.ToolStripMenuItem rptUserInfoMenu_退出登陆;
        private System.Windows.Forms.ContextMenuStrip rptHomeCenter_RightMenu;
        private System.Windows.Forms.ToolStripMenuItem 开始游戏ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rptHomeCenter_FlashRightMenu_添加到我的收;
        private System.Windows.Forms.ToolStripMenuItem rptHomeCenter_FlashRightMenu_评论;
        private System.Windows.Forms.ToolStripMenuItem rptHomeCenter_FlashRightMenu_报错;
        private System.Windows.Forms.ToolStripMenuItem 介绍及操作方法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rptHomeCenter_FlashRightMenu_游戏攻略;
        private System.Windows.Forms.ToolStripMenuItem rptHomeCenter_FlashRightMenu_社区;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem rptHomeCenter_FlashRightMenu_发送到桌面快捷方式;
        private System.Windows.Forms.ToolStripMenuItem rptHomeCenter_FlashRightMenu_重新安装;
        private System.Windows.Forms.ToolStripMenuItem rptHomeCenter_FlashRightMenu_重新下载游戏图片;
        private System.Windows.Forms.ContextMenuStrip rptMyFavRightMenu;
        private System.Windows.Forms.ToolStripMenuItem rptMyFavRightMenu_开始游戏;
        private System.Windows.Forms.ToolStripMenuItem rptMyFavRightMenu_下载;
        private System.Windows.Forms.ToolStripMenuItem rptMyFavRightMenu_查看介绍;
        private System.Windows.Forms.ToolStripMenuItem rptMyFavRightMenu_评论;
        private System.Windows.Forms.ToolStripMenuItem rptMyFavRightMenu_删除收藏;
        private System.Windows.Forms.ToolStripMenuItem rptMyFavRightMenu_发送到桌面快捷方式;
        private System.Windows.Forms.ContextMenuStrip rptPlayedRightMenu;
        private System.Windows.Forms.ToolStripMenuItem rptPlayedRightMenu_开始玩;
        private System.Windows.Forms.ToolStripMenuItem rptPlayedRightMenu_查看介绍;
        private System.Windows.Forms.ToolStripMenuItem rptPlayedRightMenu_评论;
        private System.Windows.Forms.ToolStripMenuItem rptPlayedRightMenu_加入收藏;
        private System.Windows.Forms.ToolStripMenuItem rptPlayedRightMenu_删除记录;
        private System.Windows.Forms.ToolStripMenuItem rptPlayedRightMenu_发送到桌面快捷方式;
        private System.Windows.Forms.ToolStripMenuItem rptPlayedRightMenu_重新安装;
        private System.Windows.Forms.ToolStripMenuItem rptPlayedRightMenu_重新下载游戏图片;
        private System.Windows.Forms.ContextMenuStrip rptLocalGameRightMenu;
        private System.Windows.Forms.ToolStripMenuItem rptLocalGameRightMenu_开始游戏;
        private System.Windows.Forms.ToolStripMenuItem rptLocalGameRightMenu_游戏介绍;
        private System.Windows.Forms.ToolStripMenuItem rptLocalGameRightMenu_游戏评论;
        private System.Windows.Forms.ToolStripMenuItem rptLocalGameRightMenu_删除;
        private System.Windows.Forms.ToolStripMenuItem rptLocalGameRightMenu_发送到桌面快捷方式;
        private System.Windows.Forms.ToolStripMenuItem rptLocalGameRightMenu_重新安装;
        private System.Windows.Forms.ToolStripMenuItem rptLocalGameRightMenu_重新下载游戏图片;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
