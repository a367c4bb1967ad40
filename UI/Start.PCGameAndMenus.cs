/*
 * Handles installing, launching and managing locally installed games, plus the handlers for the
 * game right-click menu, the left tree views, the system menu, the embedded browser and the search
 * box. A right-click first stores the clicked game in the shared rightMenuParameter field through
 * OpenHomeRightMenu, and every later menu handler reads the game from that field. Installing
 * either unpacks a zip or runs the installer into a folder named after the downloaded file, then
 * fetches the game's picture and saves a LocalGamesInfo record. Launching reads StartFileInfo.txt
 * in that folder to find the executable, and records the play first.
 */
using System;
using System.Windows.Forms;
using _torneVik.GameBox.Control;
using System.Diagnostics;
using System.IO;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Down;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Manage;
using _torneVik.GameBox.Config;
using System.Threading;
using System.Net;
using System.Drawing;
using System.IO.MemoryMappedFiles;

namespace _torneVik.GameBox.UI {
    public partial class Start : Form {

        /// <summary>
        /// Looks up the download task by game ID and routes the command string to the matching
        /// download action; a game with no task, or any command other than "start", "stop" or
        /// "delete", does nothing.
        /// </summary>
        public void PCTaskSet(int gameID, string type) {
            DTask task = m_Download.TaskMag.SearchGameID(gameID);
            if (task == null) return;

            switch (type) {
                case "start": DownWorks_Start(task); break;
                case "stop": DownWorks_Stop(task); break;
                case "delete": DownWorks_Del(task); break;
            }
        }
        /// <summary>
        /// 安装已下载的文件
        /// </summary>
        /// <param name="task"></param>
        public void InstallPCGame(DTask task) {
            // The task's stored file size is passed so that large downloads get the longer wait
            // message.
            InstallPCGame(task.TaskData.GameID, task.Name, task.FileName, task.URL, task.TaskData.GameSmallPic, task.TaskData.FileSize);
            // The inner overload returns early when the installer file is missing, so the flag is
            // set only when an install was attempted; the task list is then saved so the flag
            // survives a restart.
            if (File.Exists(task.FileName)) task.TaskData.IsInstallCompleted = true; //已安装完成(安装文件不存在时未安装)
            m_Download.TaskMag.SaveTaskList(Utils.GetStartPath() + "/DwonloadTaskList.config");
            Thread.Sleep(5);
            StateTips();
        }
        /// <summary>
        /// 安装已下载的文件
        /// </summary>
        /// <param name="model"></param>
        public void InstallPCGame(LocalGamesInfo model) {
            // A local record carries no size, so 0 is passed and the large-game tip is never shown
            // on this path.
            InstallPCGame(model.GameID,model.GameName,model.GameLocalPath,model.GameUrl,model.GamePicUrl,0);
            Thread.Sleep(5);
            StateTips();
        }
        /// <summary>
        /// 安装已下载的文件
        /// </summary>
        public void InstallPCGame(int gameID, string gameName, string fileName, string gameUrl, string smallPicUrl, long fileSize) {
            // Blocks until installation ends, because both branches run synchronously; it is
            // called from worker threads (see ReInstallPCGame_Thread) so the window stays
            // responsive.
            if (!File.Exists(fileName)) {
                MessageBox.Show("安装文件不存在，请重新下载！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            StateTips("正在自动安装《" + gameName + "》...");

            // Only the tip text depends on size: for example a fileSize of 100000000 exceeds
            // 83886080 and gets the long-wait tip, while 0 (unknown) always gets the short tip.
            if (fileSize != 0 && fileSize > 83886080) {
                notifyIcon1.ShowBalloonTip(3, "悦游游戏盒", "正在自动安装《" + gameName + "》，游戏较大，安装时间可能较长，请耐心等待......", ToolTipIcon.Info);
            }
            else notifyIcon1.ShowBalloonTip(3, "悦游游戏盒", "正在自动安装《" + gameName + "》......", ToolTipIcon.Info);
            string fileSuffix = Utils.GetFileSuffix(fileName.ToLower());
            // The install or unzip target is the download path with its extension removed, the
            // same folder GetPCRunPath and CreateShortcutToDesktop read later.
            string workingPath = GetPCWorkingPath(fileName);
            // The suffix is taken from the lowercased name, so "ZIP" also unzips; every other file
            // is run as an installer.
            if (fileSuffix == "zip") {
                Utils.Zip.UnZip(fileName, workingPath);
            }
            else {
                using (Process Proc = new Process()) {
                    Proc.StartInfo.FileName = fileName;
                    Proc.StartInfo.UseShellExecute = true;
                    // Command-line switches ask the installer to run silently, without cancel or
                    // message boxes, into workingPath, which is quoted so paths with spaces stay
                    // one argument.
                    Proc.StartInfo.Arguments = "/sp- /VERYSILENT /NOCANCEL /SUPPRESSMSGBOXES /dir=\"" + workingPath + "\" /TASKS= /LOG= ";
                    Proc.StartInfo.RedirectStandardInput = false;
                    Proc.StartInfo.RedirectStandardOutput = false;
                    Proc.Start();
                    // Waiting here ensures the picture download and the local record happen only
                    // after the installer has exited.
                    Proc.WaitForExit();     // 等待程序执行完退出进程
                }
            }

            //安装完成后下载图片
            string smallPicPath = string.Empty;
            // A failed picture download only shows a tip; the install is still recorded, with an
            // empty picture path, and can be retried later from the right-click menu.
            try {
                smallPicPath = PCDownloadSmallPic(fileName, gameName, smallPicUrl);
            }
            catch {
                notifyIcon1.ShowBalloonTip(3, "悦游游戏盒", "《" + gameName + "》 已安装但图片下载失败，请点击右键重新下载！", ToolTipIcon.Info);
            }
            //写入已下载信息
            LocalGamesInfo model = new LocalGamesInfo();
            model.GameID = gameID;
            model.GameName = gameName;
            // Type 2 marks a local PC game; the launch, reinstall and shortcut lookups query
            // records with this type.
            model.GameType = 2;
            model.GameUrl = gameUrl;
            model.GamePicUrl = smallPicUrl;
            // The stored local path is the installer or zip itself, not the install folder; the
            // folder is rebuilt from it each time with GetPCWorkingPath.
            model.GameLocalPath = fileName;
            model.GamePicLocalPath = smallPicPath;
            new LocalGamesDAO().Add(model);

            StateTips("《" + gameName + "》安装成功");
            notifyIcon1.ShowBalloonTip(3, "悦游游戏盒", "《" + gameName + "》 已安装成功\r\n在本地游戏界面中即可看到", ToolTipIcon.Info);
        }
        /// <summary>
        /// 单机游戏下载图片(会自动更改文件后缀)
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="gameName"></param>
        /// <param name="smallPicUrl"></param>
        /// <returns>返回图片存储路径</returns>
        private string PCDownloadSmallPic(string fileName, string gameName,string smallPicUrl) {
            // The picture is saved next to the downloaded file, named after the game and using the
            // picture URL's extension. Backslashes in the name become '/' so Path.GetFileName
            // keeps only the last segment: a name "A\B" with a ".jpg" URL becomes "B.jpg".
            string filePath = Utils.GetFilePath(fileName) + Path.GetFileName(gameName.Replace('\\', '/')) + "." + Utils.GetFileSuffix(smallPicUrl);
            // Download errors are not caught here; both callers wrap the call in try/catch to show
            // their own tip.
            using (WebClient wc = new WebClient())
                wc.DownloadFile(smallPicUrl, filePath);
            return filePath;
        }
        /// <summary>
        /// 重新下载图片(异步)
        /// </summary>
        private void ReDownloadPCSmallPic() {
            // Runs on a separate thread so the web request does not freeze the window.
            Thread th = new Thread(new ThreadStart(StartReDownloadPCSmallPic));
            th.Start();
        }
        /// <summary>
        /// 重新下载图片(启动方法)
        /// </summary>
        private void StartReDownloadPCSmallPic() {
            // Reads the game from the shared rightMenuParameter, so it relies on OpenHomeRightMenu
            // having stored the clicked game first.
            LocalGamesInfo model = localGamesDAO.GetModel(rightMenuParameter.GameID, 2);
            if (model == null) {
                MessageBox.Show("本地游戏不存在，请重新下载安装游戏！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            StateTips("正在重新下载图片...");
            try {
                // The returned path is discarded; the file is written to the same derived name as
                // at install time, so the existing record's picture path still matches.
                PCDownloadSmallPic(model.GameLocalPath, model.GameName, model.GamePicUrl);
                notifyIcon1.ShowBalloonTip(3, "悦游游戏盒", "《" + model.GameName + "》 图片下载成功", ToolTipIcon.Info);
            }
            catch {
                notifyIcon1.ShowBalloonTip(3, "悦游游戏盒", "《" + model.GameName + "》 图片下载失败，请重试！", ToolTipIcon.Info);
            }
            StateTips();
        }
        private void ReInstallPCGame_Thread() {
            // Reinstalling waits for the installer to exit, so it runs on its own thread rather
            // than in the click handler.
            Thread th = new Thread(new ThreadStart(StartReInstallPCGame));
            th.Start();
        }
        private void StartReInstallPCGame() {
            ReInstallPCGame(rightMenuParameter.GameID);
        }
        private void ReInstallPCGame(int gameID) {
            // Answering No cancels before anything is touched.
            if(MessageBox.Show("重新安装全覆盖掉已安装的信息，是否继续？","确认",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)return;
            // A live download task is preferred because it also carries the file size and install
            // flag; the saved local record is the fallback.
            DTask task = this.m_Download.TaskMag.SearchGameID(gameID);
            if (task != null) {
                this.InstallPCGame(task);
            }
            else {
                LocalGamesInfo model = localGamesDAO.GetModel(gameID, 2);
                if (model != null) {
                    this.InstallPCGame(model);
                }
                else {
                    MessageBox.Show("下载记录已不存在，无法重新安装，请重新下载！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// 单机游戏启动        
        /// </summary>
        private void PCRunGame(RightMenuParameter rightModel) {
            // Looks up the local record by the game ID and type stored from the right-click; a
            // missing record stops here with a message.
            LocalGamesInfo model = localGamesDAO.GetModel(rightModel.GameID, rightModel.GameType);
            if (model == null) {
                MessageBox.Show("此游戏还未下载，无法运行，请先下载！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                PCRunGame(model);
        }
        /// <summary>
        /// 单机游戏启动
        /// </summary>
        /// <param name="localInfo"></param>
        private void PCRunGame(LocalGamesInfo localInfo) {
            // A null record also comes from PCRunGame(int) when no local type-2 entry exists; the
            // centre browser is refreshed so it reflects the change.
            if (localInfo == null) {
                MessageBox.Show("此游戏已不存在或已被删除！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //刷新
                rptwebBrowser_Center.Refresh();
                return;
            }
            if (MessageBox.Show("是否立即启动《" + localInfo.GameName + "》？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                // GetPCRunPath returns string.Empty when StartFileInfo.txt or the executable it
                // names is missing, after showing its own message.
                string downFilePath = GetPCRunPath(localInfo.GameID, localInfo.GameLocalPath);//当前起始文件
                string workingPath = GetPCWorkingPath(localInfo.GameLocalPath);

                if (downFilePath == string.Empty) {
                    MessageBox.Show("启动文件不存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //记录信息
                PlayedGameInfo pgameInfo = new PlayedGameInfo();
                pgameInfo.GameID = localInfo.GameID;
                pgameInfo.GameName = localInfo.GameName;
                pgameInfo.GameClassID = localInfo.GameClassID;
                pgameInfo.GameClassName = localInfo.GameClassName;
                pgameInfo.GamePicUrl = localInfo.GamePicLocalPath;
                pgameInfo.GameUrl = localInfo.GameLocalPath;
                pgameInfo.GameType = 2;
                pgameInfo.LastTime = DateTime.Now;
                new PlayedGameDAO().Add(pgameInfo);

                Process p = new Process();
                //多个空格和英文双引号会导致启动失败
                p.StartInfo.FileName = Utils.FormatLocalPath(downFilePath);
                // The working directory is derived from the install folder through
                // Utils.GetFilePath, so the game starts with its relative files reachable.
                p.StartInfo.WorkingDirectory = Utils.FormatLocalPath(Utils.GetFilePath(workingPath));
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.RedirectStandardInput = false;
                p.StartInfo.RedirectStandardOutput = false;
                // The game is started without waiting, so the box stays usable while it runs.
                p.Start();
            }
        }
        /// <summary>
        /// Entry point by ID that always looks up type 2, so only local PC games are found.
        /// </summary>
        public void PCRunGame(int gameID) {
            PCRunGame(localGamesDAO.GetModel(gameID,2));
        }
        /// <summary>
        /// 返回单机游戏启动文件路径
        /// </summary>
        /// <param name="downFileName"></param>
        /// <returns></returns>
        private string GetPCRunPath(int gameID, string downFileName) {

            // StartFileInfo.txt in the install folder names the executable relative to that
            // folder.
            string workingPath = GetPCWorkingPath(downFileName);

            string startFileInfo = workingPath + "StartFileInfo.txt";
            if (!File.Exists(startFileInfo)) {
                // When the info file is missing the user may choose to remove the game's local
                // data; either way the method returns string.Empty.
                if (MessageBox.Show("启动信息不存在！可能被意外删除，是否清除其它相关信息？", "错误", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    DeleteLocalGame(2, gameID,false);
            }
            else {
                string s = Utils.ReadTxtContent(startFileInfo);
                string exkey = "GameExe =";
                string pathAfterWorkFolder;
                // With the key present, everything after "GameExe =" is trimmed and used: "GameExe
                // = bin\game.exe" yields "bin\game.exe". Without it, the whole untrimmed content
                // is taken as the relative path.
                if (s.IndexOf(exkey) == -1)
                    pathAfterWorkFolder = s;
                else
                    pathAfterWorkFolder = s.Substring(s.IndexOf(exkey) + exkey.Length).Trim();

                // The result is checked on disk, so only an existing file is ever returned.
                string startFile = workingPath + pathAfterWorkFolder;

                if (!File.Exists(startFile))
                    MessageBox.Show("错误，未找到启动文件！请联系我们！");
                else
                    return startFile;
            }
            return string.Empty;
        }
        /// <summary>
        /// Drops the extension and its dot, then adds a trailing backslash: if the suffix is "exe",
        /// "D:\Games\abc.exe" becomes "D:\Games\abc\". A name with no suffix keeps its full text
        /// and only gains the backslash.
        /// </summary>
        private string GetPCWorkingPath(string downFileName) {
            string suffix = Utils.GetFileSuffix(downFileName);
            return (suffix == string.Empty ? downFileName : downFileName.Substring(0, downFileName.Length - suffix.Length - 1)) +"\\";
        }


        /// <summary>
        /// Saves the clicked game into the shared rightMenuParameter before showing the menu; every
        /// menu item handler below reads the game from that field rather than from its arguments.
        /// </summary>
        public void OpenHomeRightMenu(int gameID,string gameName,int classID,string className,int commentNum,string smallPic,string gamePath,int gameType) {

            rightMenuParameter.GameID = gameID;
            rightMenuParameter.GameName = gameName;
            rightMenuParameter.ClassID = classID;
            rightMenuParameter.ClassName = className;
            rightMenuParameter.CommentNum = commentNum;
            rightMenuParameter.SmallPic = smallPic;
            rightMenuParameter.GamePath = gamePath;
            rightMenuParameter.GameType = gameType;

            // Type 1 is the web game type: shortcut, reinstall and picture items apply only to
            // installed PC games, so they are hidden, and every other type shows them.
            if (gameType == 1) {
                this.toolStripMenuItem4.Visible = false;
                this.rptHomeCenter_FlashRightMenu_发送到桌面快捷方式.Visible = false;
                this.rptHomeCenter_FlashRightMenu_重新安装.Visible = false;
                this.rptHomeCenter_FlashRightMenu_重新下载游戏图片.Visible = false;
            }
            else {
                this.toolStripMenuItem4.Visible = true;
                this.rptHomeCenter_FlashRightMenu_发送到桌面快捷方式.Visible = true;
                this.rptHomeCenter_FlashRightMenu_重新安装.Visible = true;
                this.rptHomeCenter_FlashRightMenu_重新下载游戏图片.Visible = true;
            }
            rptHomeCenter_FlashRightMenu_评论.Text = "评论("+ rightMenuParameter.CommentNum + ")";
            // The menu opens at the current screen cursor position.
            rptHomeCenter_RightMenu.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        //启动游戏
        private void 开始游戏ToolStripMenuItem1_Click(object sender, EventArgs e) {
            // Type 1 opens in the built-in player; all other types are launched as local games.
            if (rightMenuParameter.GameType == 1)
                StartPlayerWeb2(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.ClassID, rightMenuParameter.ClassName, rightMenuParameter.GamePath, rightMenuParameter.SmallPic);
            else
                PCRunGame(rightMenuParameter);
        }
        //添加到我的收藏
        private void rptHomeCenter_FlashRightMenu_添加到我的收_Click(object sender, EventArgs e) {
            AddFav(rightMenuParameter);
        }
        //评论
        private void 评论ToolStripMenuItem_Click(object sender, EventArgs e) {
           OpenComment(rightMenuParameter.GameID, rightMenuParameter.GameName,rightMenuParameter.GameType);
        }
        //错误报告
        private void rptHomeCenter_FlashRightMenu_报错_Click(object sender, EventArgs e) {
            OpenGameError(rightMenuParameter.GameID, rightMenuParameter.GameName,rightMenuParameter.GameType);
        }
        //介绍及操作方法
        private void 介绍及操作方法ToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenIntro(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.ClassID, rightMenuParameter.GameType, rightMenuParameter.GamePath, rightMenuParameter.SmallPic);
        }
        //游戏攻略
        private void rptHomeCenter_FlashRightMenu_游戏攻略_Click(object sender, EventArgs e) {
            // The query string passes the stored game and the current user's credentials to
            // OpenWWW, which appends it to the fixed site page.
            string par = "action=gamegonglue&gameid=" + rightMenuParameter.GameID
                + "&gametype=" + rightMenuParameter.GameType
                + "&userid=" + userID + "&username=" + userName
                + "&password=" + password;
            OpenWWW(par);
        }
        //游戏社区
        private void rptHomeCenter_FlashRightMenu_社区_Click(object sender, EventArgs e) {
            string par = "action=gameclub&gameid=" + rightMenuParameter.GameID
                + "&gametype=" + rightMenuParameter.GameType
                + "&userid=" + userID + "&username=" + userName
                + "&password=" + password;
            OpenWWW(par);
        }
        /// <summary>
        /// 打开网站
        /// </summary>
        /// <param name="par"></param>
        private void OpenWWW(string par) {
            // Opens the URL in the system's default handler rather than the embedded browser.
            Process.Start("http://xyx.portal.example/Users/UserGoto.aspx?" + par);
        }
        private void rptHomeCenter_FlashRightMenu_重新安装_Click(object sender, EventArgs e) {
            ReInstallPCGame_Thread();
        }

        private void rptHomeCenter_FlashRightMenu_重新下载游戏图片_Click(object sender, EventArgs e) {
            ReDownloadPCSmallPic();
        }

        private void rptHomeCenter_FlashRightMenu_发送到桌面快捷方式_Click(object sender, EventArgs e) {
            CreateShortcutToDesktop(rightMenuParameter);
        }
        /// <summary>
        /// 发送到快捷方式(游戏和左边右键菜单使用)
        /// </summary>
        /// <param name="rightModel"></param>
        private void CreateShortcutToDesktop(RightMenuParameter rightModel) {
            // The prompt uses the game name from rightMenuParameter, while the rest of the method
            // uses rightModel; both callers shown pass that same field.
            if (MessageBox.Show("确定要为《" + rightMenuParameter.GameName + "》创建桌面快捷方式吗？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // A type-1 shortcut runs the box executable with player arguments, so the game opens
            // inside the box.
            if (rightModel.GameType == 1) {
                CreateDesktopShortcut csc = new CreateDesktopShortcut();
                csc.Arguments = "mode=player&gametype=1&gameid=" + rightModel.GameID;
                csc.Description = "悦游游戏盒";
                csc.ShortcutName = rightModel.GameName;
                csc.TargetPath = Utils.GetStartPath(true) + "\\1000yougamebox.exe";
                csc.Save();
                MessageBox.Show("快捷方式创建成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else {
                
                LocalGamesInfo model = localGamesDAO.GetModel(rightModel.GameID, rightModel.GameType);
                if (model == null)
                    MessageBox.Show("游戏未下载或未安装，无法创建快捷方式！", "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else {
                    CreateDesktopShortcut csc = new CreateDesktopShortcut();
                    string workingPath = GetPCWorkingPath(model.GameLocalPath);
                    // A GameStart.exe in the install folder is preferred; otherwise the path comes
                    // from StartFileInfo.txt.
                    string startPath = workingPath + "GameStart.exe";
                    csc.ShortcutName = rightModel.GameName;
                    if (File.Exists(startPath))
                        csc.TargetPath = startPath;
                    else
                        csc.TargetPath = GetPCRunPath(model.GameID, model.GameLocalPath);
                    // An empty target means GetPCRunPath has already shown its message, so no
                    // shortcut is saved.
                    if (csc.TargetPath == string.Empty) return; //启动文件不存在，已提示
                    csc.WorkingDirectory = workingPath;
                    csc.Description = "悦游游戏盒提供的单机游戏";
                    csc.Save();
                    MessageBox.Show("桌面快捷方式创建成功！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void rptHomeLeft_FlashTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            // The node's tooltip text carries the action: a "class_" or "tag_" prefix with a
            // numeric ID, an "openurl_" prefix with an external URL, or a page address.
            string clickUrl = e.Node.ToolTipText.Trim();

            if (clickUrl ==string.Empty)
                return;
            // The length checks require at least one character after each prefix; "class_12" opens
            // class 12, and a non-numeric remainder makes Convert.ToInt32 throw.
            if (clickUrl.Length > 6 && clickUrl.Substring(0, 6) == "class_") {
                OpenClassLink(Convert.ToInt32(clickUrl.Replace("class_", "")));
            }
            else if (clickUrl.Length > 4 && clickUrl.Substring(0, 4) == "tag_") {
                OpenTagLink(Convert.ToInt32(clickUrl.Replace("tag_", "")));
            }
            else if (clickUrl.Length > 8 && clickUrl.Substring(0, 8) == "openurl_") {
                // Replace strips every occurrence of the prefix, and the rest is opened by the
                // system's default handler.
                Process.Start(clickUrl.Replace("openurl_",""));
            }
            else {
                if (clickUrl.ToLower().IndexOf("http://") == -1 && clickUrl.ToLower().IndexOf("https://") == -1)
                    clickUrl = "http://boxflashpage.portal.example/" + clickUrl;

                rptwebBrowser_Center.Url = new Uri(clickUrl);
            }
        }

        /// <summary>
        /// Same tooltip dispatch as the flash tree, except class and tag links go to the local-game
        /// page methods.
        /// </summary>
        private void rptHomeLeft_PCTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            string clickUrl = e.Node.ToolTipText.Trim();

            if (clickUrl == string.Empty)
                return;
            if (clickUrl.Length > 6 && clickUrl.Substring(0, 6) == "class_") {
                OpenGameBoxClassLink(Convert.ToInt32(clickUrl.Replace("class_", "")));
            }
            else if (clickUrl.Length > 4 && clickUrl.Substring(0, 4) == "tag_") {
                OpenGameBoxTagLink(Convert.ToInt32(clickUrl.Replace("tag_", "")));
            }
            else if (clickUrl.Length > 8 && clickUrl.Substring(0, 8) == "openurl_") {
                Process.Start(clickUrl.Replace("openurl_", ""));
            }
            else {
                if (clickUrl.ToLower().IndexOf("http://") == -1 && clickUrl.ToLower().IndexOf("https://") == -1)
                    clickUrl ="http://boxflashpage.portal.example/" + clickUrl;
                rptwebBrowser_Center.Url = new Uri(clickUrl);
            }
        }
        private void button3_Click(object sender, EventArgs e) {
            MessageBox.Show("执行了主窗体中的方法！");
        }

        /// <summary>
        /// When Constant.ExitEnter is set, the user must confirm, and the download task list is
        /// written to files before closing is allowed; cancelling keeps the window open.
        /// </summary>
        private void Start_FormClosing(object sender, FormClosingEventArgs e) {
            if (Constant.ExitEnter) {
                DialogResult result = MessageBox.Show("确认退出吗？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                if (result == DialogResult.OK) {
                    m_Download.TaskMag.WriteToFiles();
                    e.Cancel = false;
                }
                else {
                    e.Cancel = true;
                }
            }
            else
                e.Cancel = false;
        }

        private void 单机页面预览ToolStripMenuItem_Click(object sender, EventArgs e) {
            rptwebBrowser_Center.Url = new Uri("http://boxpage.gamehost.example/Template/PCTemplate/box_class.html");       
        }

        private void 打开测试窗口ToolStripMenuItem_Click(object sender, EventArgs e) {
            test t = new test();
            t.Show();
        }

        /// <summary>
        /// Each of the first six nav images selects the tab one below its number, so imageNav3
        /// shows tab index 2.
        /// </summary>
        private void imageNav1_Click(object sender, EventArgs e) {
            rptParentTab.SelectedIndex = 0;
        }
        private void imageNav2_Click(object sender, EventArgs e) {
            rptParentTab.SelectedIndex = 1;
        }
        private void imageNav3_Click(object sender, EventArgs e) {
            rptParentTab.SelectedIndex = 2;
        }
        private void imageNav4_Click(object sender, EventArgs e) {
            rptParentTab.SelectedIndex = 3;
        }
        private void imageNav5_Click(object sender, EventArgs e) {
            rptParentTab.SelectedIndex = 4;
        }
        private void imageNav6_Click(object sender, EventArgs e) {
            rptParentTab.SelectedIndex = 5;
        }
        private void imageNav7_Click(object sender, EventArgs e) {
            SwitchImageNav(7);
        }

        /// <summary>
        /// Disables the button for the given index and enables the other five, so the current
        /// section cannot be clicked again. Index 7, sent by imageNav7, matches no case and changes
        /// nothing.
        /// </summary>
        private void SwitchImageNav(int index) {
            switch(index){
                case 1:
                    imageNav1.Enabled = false;
                    imageNav2.Enabled = true;
                    imageNav3.Enabled = true;
                    imageNav4.Enabled = true;
                    imageNav5.Enabled = true;
                    imageNav6.Enabled = true;
                    break;
                case 2:
                    imageNav1.Enabled = true;
                    imageNav2.Enabled = false;
                    imageNav3.Enabled = true;
                    imageNav4.Enabled = true;
                    imageNav5.Enabled = true;
                    imageNav6.Enabled = true;
                    break;
                case 3:
                    imageNav1.Enabled = true;
                    imageNav2.Enabled = true;
                    imageNav3.Enabled = false;
                    imageNav4.Enabled = true;
                    imageNav5.Enabled = true;
                    imageNav6.Enabled = true;
                    break;
                case 4:
                    imageNav1.Enabled = true;
                    imageNav2.Enabled = true;
                    imageNav3.Enabled = true;
                    imageNav4.Enabled = false;
                    imageNav5.Enabled = true;
                    imageNav6.Enabled = true;
                    break;
                case 5:
                    imageNav1.Enabled = true;
                    imageNav2.Enabled = true;
                    imageNav3.Enabled = true;
                    imageNav4.Enabled = true;
                    imageNav5.Enabled = false;
                    imageNav6.Enabled = true;
                    break;
                case 6:
                    imageNav1.Enabled = true;
                    imageNav2.Enabled = true;
                    imageNav3.Enabled = true;
                    imageNav4.Enabled = true;
                    imageNav5.Enabled = true;
                    imageNav6.Enabled = false;
                    break;
            }
        }

        private void rptOpenSystemMenu_Click(object sender, EventArgs e) {
            // The system menu opens 56 pixels below the top-left corner of imageButton1; the
            // handler below does the same.
            rptSystemMenu.Show(imageButton1, new Point(0, 56));
        }

        private void imageButton1_Click(object sender, EventArgs e) {
            Point p = new Point(0, 56);
            rptSystemMenu.Show(imageButton1, p);
        }

        private void 更新今日最新游戏ToolStripMenuItem_Click(object sender, EventArgs e) {
            // The status text doubles as a busy flag: an update is not started while the tips line
            // shows the update-in-progress message.
            if(rptTips.Text!="正在更新今日最新游戏......")
                Page_UpdatePage();
        }

        private void 打开Swf文件ToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = "c:\\";
            dialog.Filter = "Flash文件|*.swf";
            dialog.RestoreDirectory = true;
            dialog.FilterIndex = 1;
            if (dialog.ShowDialog() == DialogResult.OK) {
                StartPlayer(dialog.FileName, 0,
                      false, false, false, false, false, false, false);
            }
        }

        private void 打开网络swf文件ToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenNetFile dialog = new OpenNetFile();
            dialog.ShowDialog();
            // The dialog leaves SwfUrl null or empty when nothing is entered, and then nothing is
            // opened.
            if (dialog.SwfUrl != null && dialog.SwfUrl != string.Empty)
                StartPlayer(dialog.SwfUrl, 0,
                      false, false, false, false, false, false, false);
        }

        private void 同步我的收藏ToolStripMenuItem_Click(object sender, EventArgs e) {
            StartSynFav();
        }

        private void 同步我玩过的历史记录ToolStripMenuItem_Click(object sender, EventArgs e) {
            StartSynPlayed();
        }

        private void 系统设置ToolStripMenuItem1_Click(object sender, EventArgs e) {
            // The dialog is modal, so the changed speed limit and task count are applied only
            // after it closes.
            new SysConfig().ShowDialog();
            Download.SpeedLimit = systemInfo.SpeedLimit;
            this.m_Download.TaskMag.TaskListControl.MaxTask = systemInfo.TaskCount;
        }

        private void 在线升级ToolStripMenuItem_Click(object sender, EventArgs e) {
            StateTips("正在检测新版本...");
            Thread th = new Thread(new ThreadStart(ClickCheckUpdate));
            // A foreground thread keeps the process alive until the update check finishes, even if
            // the window closes.
            th.IsBackground = false;
            th.Start();
        }

        private void 关于ToolStripMenuItem1_Click(object sender, EventArgs e) {
            new About().ShowDialog();
        }

        private void rptSystemMenu_官方网站_Click(object sender, EventArgs e) {
            Process.Start("http://www.portal.example/?src=gamebox");
        }

        private void rptSystemMenu_交流论坛_Click(object sender, EventArgs e) {
            // Forum, blog and feedback links reuse the last right-clicked game from
            // rightMenuParameter in the query string.
            string par = "action=gameclub&gameid=" + rightMenuParameter.GameID
                + "&gametype=" + rightMenuParameter.GameType
                + "&userid=" + userID + "&username=" + userName
                + "&password=" + password;
            OpenWWW(par);
        }

        private void rptSystemMenu_官方博客_Click(object sender, EventArgs e) {
            string par = "action=blog&gameid=" + rightMenuParameter.GameID
                + "&gametype=" + rightMenuParameter.GameType
                + "&userid=" + userID + "&username=" + userName
                + "&password=" + password;  
            OpenWWW(par);
        }

        private void rptSystemMenu_建议或错误报告_Click(object sender, EventArgs e) {
            string par = "action=feedback&gameid=" + rightMenuParameter.GameID
                + "&gametype=" + rightMenuParameter.GameType
                + "&userid=" + userID + "&username=" + userName
                + "&password=" + password;
            OpenWWW(par);
        }

        private void rptHomeCenter_GoBack_Click(object sender, EventArgs e) {
            rptwebBrowser_Center.GoBack();
        }

        private void rptHomeCenter_GoForward_Click(object sender, EventArgs e) {
            rptwebBrowser_Center.GoForward();
        }

        private void rptHomeCenter_Refresh_Click(object sender, EventArgs e) {
            rptwebBrowser_Center.Refresh();
        }

        private void rptwebBrowser_Center_CanGoBackChanged(object sender, EventArgs e) {
            // Back and forward buttons track the browser history state, so they are disabled when
            // there is nothing to go to.
            rptHomeCenter_GoBack.Enabled = rptwebBrowser_Center.CanGoBack;
        }

        private void rptwebBrowser_Center_CanGoForwardChanged(object sender, EventArgs e) {
            rptHomeCenter_GoForward.Enabled= rptwebBrowser_Center.CanGoForward;
        }

        private void rptHomeCenter_GotoHomePage_Click(object sender, EventArgs e) {
            OpenHomeCenter();
        }

        private void rptwebBrowser_Center_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
        }

        private void rptHomeCenter_SearchKey_Enter(object sender, EventArgs e) {
            // While the search box has focus, pressing Enter clicks the search button; the grey
            // placeholder text is removed only if it is still there.
            this.AcceptButton = rptHomeCenter_SearchComment;
            if (rptHomeCenter_SearchKey.Text.Trim() == "请输入关键词...") {
                rptHomeCenter_SearchKey.Text = "";
                rptHomeCenter_SearchKey.ForeColor = Color.Black;
            }
        }

        private void rptHomeCenter_SearchKey_Leave(object sender, EventArgs e) {
            // An empty box gets the grey placeholder back, which the Enter handler above
            // recognises and clears again.
            if (rptHomeCenter_SearchKey.Text.Trim() == string.Empty) {
                rptHomeCenter_SearchKey.ForeColor = Color.Gray;
                rptHomeCenter_SearchKey.Text = "请输入关键词...";          
            }
        }
    }
}
