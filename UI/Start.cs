/*
 * Downloads Flash games over HTTP with resume support, then records them as local games, and
 * builds the HTML pages for favourites, played games and local games from templates and database
 * rows. Each page builder replaces @Name@ placeholders in a row template once per DataRow, appends
 * the results, substitutes the combined markup into a page template, writes the page under the
 * start path's html folder and points a WebBrowser at that file. The right-click menus share the
 * rightMenuParameter object: an Open...RightMenu method fills it, then the clicked menu item reads
 * it. The played-games and local-games builders can run on worker threads, so they set the browser
 * Url through SetValue rather than directly.
 */
using System;
using System.IO;
using System.Data;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Threading;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Data;
using _torneVik.GameBox.Down;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Manage;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.HtmlCode;
using _torneVik.GameBox.Control;

namespace _torneVik.GameBox.UI
{
    public partial class Start : Form
    {
        #region HTTP下载Flash
        /// <summary>
        /// HTTP下载Flash
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        /// <param name="progressBar"></param>
        /// <param name="percentage"></param>
        public void httpDownFlash(string url, string fileName, string gameName, ProgressBar progressBar, Label percentage, NotifyIcon notifyicon, int gameID, int gameClassID, string gameClassName, int gameType, string gamePicUrl)
        {
            // lStartPos is the byte offset the request resumes from. It is 0 for a new file and
            // equals the existing file length otherwise.
            long lStartPos = 0; //开始位置
            Stream fs = null;
            Stream ns = null;
            // These fields are reset for every call, so any progress or stop request left from an
            // earlier download does not carry over.
            fileLength = 0;
            downLength = 0;
            downLength_continue = 0;
            stopDown = false;
            localSwfPath = string.Empty;
            progressBar.Value = 0;
            //取得要下载的SWF文件大小
            fileLength = new HttpDownLoad().getDownLength(url);
            // The size comes from getDownLength before any file is touched. When it is 0 or less,
            // the method returns without creating a file, changing the label or logging anything.
            if (fileLength > 0)
            {
                if (File.Exists(fileName))  //文件存在则附加写入
                {
                    // OpenWrite keeps the existing bytes, which lets a partly downloaded file be
                    // continued rather than restarted.
                    fs = File.OpenWrite(fileName);
                    lStartPos = downLength = fs.Length; //已经下载的文件大小
                    // Progress is a whole percentage. For example, 512000 bytes already on disk
                    // out of 2048000 gives 512000 * 100 / 2048000 = 25.
                    progressBar.Value = (int)(downLength * 100 / fileLength);
                    // When the file on disk is already as long as the remote file, no request is
                    // made and the method goes straight to saving the game data and showing the
                    // player.
                    if (downLength == fileLength)
                    {
                        fs.Close();
                        fs.Dispose();
                        SaveFlashData(fileName, progressBar,notifyicon, gameID, gameName, gameClassID, gameClassName, gameType, url, gamePicUrl);
                        return; //如果已经下载完成，则退出
                    }
                    // OpenWrite leaves the position at 0, so seeking lStartPos bytes from the
                    // current position puts new data right after the bytes already on disk.
                    fs.Seek(lStartPos, System.IO.SeekOrigin.Current);
                }
                else
                {
                    fs = new FileStream(fileName, System.IO.FileMode.Create); //进行新建
                    lStartPos = 0;
                    percentage.Text = "准备...";
                }
                try
                {
                    //请求网址下载目标文件
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";
                    // The Range header asks the server for only the missing bytes. The loop below
                    // assumes the response starts at lStartPos and appends it without checking.
                    if (lStartPos > 0)
                        request.AddRange((int)lStartPos); //设置Range值
                    //从服务器端获取回应数据流
                    ns = request.GetResponse().GetResponseStream();
                    //请求后继续写入
                    byte[] nbytes = new byte[1024];
                    int nReadSize = 0;
                    // The first read happens before the loop, and each pass reads the next block
                    // after writing, so a read of 0 bytes ends the loop at end of stream.
                    nReadSize = ns.Read(nbytes, 0, 1024);
                    while (nReadSize > 0)
                    {
                        // stopDown is checked before each write. When it is set, both streams are
                        // closed and the partial file stays on disk, so a later call resumes from
                        // its length and SaveFlashData is not called.
                        if (stopDown)
                        {
                            fs.Close();
                            ns.Close();
                            return;
                        }
                        // downLength counts all bytes of the file, including those from earlier
                        // sessions, and drives the percentage. downLength_continue counts only the
                        // bytes received in this call.
                        downLength += nReadSize;
                        downLength_continue += nReadSize;
                        fs.Write(nbytes, 0, nReadSize);
                        nReadSize = ns.Read(nbytes, 0, 1024);
                        progressBar.Value = (int)(downLength * 100 / fileLength);
                        percentage.Text = "已完成" + progressBar.Value.ToString() + "%";
                        // DoEvents processes pending window messages so the progress bar and label
                        // repaint while this loop keeps the current thread busy.
                        Application.DoEvents();// ( 注意:这个必须加上,否则更新进度条没有)
                    }
                    fs.Close();
                    fs.Dispose();
                    ns.Close();
                    ns.Dispose();
                    // SaveFlashData runs only after both streams are closed, so the file is
                    // complete and released before the player opens it.
                    SaveFlashData(fileName, progressBar,notifyicon, gameID, gameName, gameClassID, gameClassName, gameType, url, gamePicUrl);
                }
                catch (Exception ex)
                {
                    // On any failure the label asks the user to retry, and the exception is logged
                    // under the start path's Log folder. The partial file is not deleted, so a
                    // retry resumes from it.
                    percentage.Text = "下载失败，请重试！";
                    new LogManage().writeLog(ex, Utils.GetStartPath() + "\\Log");
                    //发生异常后释放资源
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                    if (ns != null)
                    {
                        ns.Close();
                        ns.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Finishes a completed Flash download. It shows the player on the form's thread, saves the
        /// game picture, adds the game, its class and a played record to the local database, and
        /// can show a balloon tip.
        /// </summary>
        private void SaveFlashData(string fileName, ProgressBar progressBar,NotifyIcon notifyicon, int gameID, string gameName, int gameClassID, string gameClassName, int gameType, string gameUrl, string gamePicUrl)
        {
            //加载到播放器
            localSwfPath = fileName;
            // Invoke runs ShowPlayer on the thread that owns the form, because httpDownFlash may
            // be running on another thread. Invoke waits until the player is shown before the
            // picture download starts.
            this.Invoke(new SetVisibleDelegate(ShowPlayer));
            //保存图片
            WebClient wClient = new WebClient();
            // The picture is stored in the same folder as the game file and named after the game,
            // keeping the extension taken from the picture URL.
            string gamePicLocalPath = Utils.GetFilePath(fileName) + gameName + "." + Utils.GetFileSuffix(gamePicUrl);
            wClient.DownloadFile(gamePicUrl, gamePicLocalPath);
            //保存到本地游戏
            fileName = Utils.FormatLocalPath(fileName);
            LocalGamesInfo localGame = new LocalGamesInfo();
            localGame.GameID = gameID;
            localGame.GameClassID = gameClassID;
            localGame.GameName = gameName;
            localGame.GameClassName = gameClassName;
            localGame.GameType = gameType;
            localGame.GameUrl = gameUrl;
            localGame.GamePicUrl = gamePicUrl;
            localGame.GameLocalPath = fileName;
            localGame.GamePicLocalPath = gamePicLocalPath;
            // LocalGamePath is stored after FormatLocalPath, so the database keeps the formatted
            // path while the picture path stays unformatted.
            new LocalGamesDAO().Add(localGame);

            //保存到本地游戏分类
            LocalGamesClassInfo classModel = new LocalGamesClassInfo();
            classModel.ClassID = gameClassID;
            classModel.ClassName = gameClassName;
            classModel.GameType = gameType;
            // The class record is added with a game count of 1. Whatever LocalGamesClassDAO.Add
            // does with a class that already exists decides the final count.
            classModel.GameNum = 1;
            new LocalGamesClassDAO().Add(classModel);
            AddPlayedFlash(fileName, gameClassID, gameClassName, gameID, gameName, gamePicLocalPath, string.Empty);

            //提示下载完成啦
            if (SystemConfig.GetInfo().EndDownloadTips)
                notifyicon.ShowBalloonTip(3, "星乐游戏盒", "《" + gameName + "》 已下载成功\r\n已存储到本地游戏中,下次玩无须再加载", ToolTipIcon.Info);
        }
        #endregion

        /// <summary>
        /// 打开播放器
        /// </summary>
        public void ShowPlayer()
        {
            // The Flash control and the web player share one area. Showing the Flash control for
            // the first time docks it to fill the area and hides the web player, and later calls
            // skip this step.
            if (!axShockwaveFlash1.Visible)
            {
                axShockwaveFlash1.Visible = true;
                axShockwaveFlash1.Dock = DockStyle.Fill;
                rptWebPlayer.Visible = false;
            }
            rptFlashLoading_panel.Visible = false;
            OpenOrClosePlayerControl(true);
            // The intro panel and the state bar are collapsed only when the matching setting in
            // the cached systemInfo asks for it after loading. Otherwise they are left as they
            // are.
            if (systemInfo.LoadedCloseIntro) OpenOrClosePlayerRight(false);
            if (systemInfo.LoadedCloseStateBar) OpenOrCloseStateTools(false);
            // Setting Movie last loads the game once the layout is already in place.
            axShockwaveFlash1.Movie = Utils.FormatLocalPath(localSwfPath);
        }

        private void StartPlayerDownload()
        {
            // Only the extension of the last URL segment is kept. For example,
            // ".../files/abc123.swf" with game name "Tank" gives the file name "Tank.swf" inside
            // the folder from rptSavePath.
            string pageUrl = rptDownloadUrl.Text;
            int lastIndex = pageUrl.LastIndexOf('/');
            string fileName = pageUrl.Substring(lastIndex + 1, pageUrl.Length - lastIndex - 1);
            fileName = rptGameName.Text + "." + _torneVik.GameBox.Common.Utils.GetFileSuffix(fileName);
            string savePath = rptSavePath.Text;
            string path = savePath + "\\" + fileName;
            // The download uses localGamesInfo.GameUrl, while the URL text box only supplies the
            // file extension. The game type is always passed as 1 (Flash).
            httpDownFlash(localGamesInfo.GameUrl, path, localGamesInfo.GameName, rptFlash_progressBar, rptFlashLoading, notifyIcon1, localGamesInfo.GameID, localGamesInfo.GameClassID, localGamesInfo.GameClassName, 1, localGamesInfo.GamePicUrl);
        }

        public void OpenFav()
        {
            // The loading page is shown first and is replaced when OpenFavStart points the browser
            // at the generated page. Both steps run on the calling thread.
            rptWebBrowser_MyFav.Url = new Uri(Utils.GetStartPath() + "\\html\\loading-black.html");
            OpenFavStart(1);
        }

        public void OpenFavStart(int type)
        {
            string Template = string.Empty;
            string Content = string.Empty;
            string where = string.Empty;
            // Type 1 selects Flash templates and type 2 selects PC templates. Any other value
            // leaves the templates and the filter empty, so the page is built from empty strings
            // and the list is unfiltered.
            switch (type)
            {
                case 1:
                    Template = MyFav.FlashTemplate();
                    Content = MyFav.FlashContent();
                    where = "GameType = 1";
                    break;
                case 2:
                    Template = MyFav.PCTemplate();
                    Content = MyFav.PCContent();
                    where = "GameType = 2";
                    break;
            }
            // At most 100 favourites are read, newest first by CTime.
            DataTable dt = new FavDAO().GetList(100, where, "CTime desc");
            int rowIndex = 0;
            StringBuilder html = new StringBuilder();

            string tmpStr;
            DateTime ctime;
            string gameidlist = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                rowIndex++;
                tmpStr = Content;

                tmpStr = tmpStr.Replace("@GameID@", dr["GameID"].ToString());
                tmpStr = tmpStr.Replace("@GameClassID@", dr["GameClassID"].ToString());
                tmpStr = tmpStr.Replace("@GameClassName@", dr["GameClassName"].ToString());
                tmpStr = tmpStr.Replace("@GameNameCut@", Utils.CutString(dr["GameName"].ToString(), 8, ".."));
                tmpStr = tmpStr.Replace("@GameNameCut2@", Utils.CutString(dr["GameName"].ToString(), 12, ".."));
                tmpStr = tmpStr.Replace("@GameName@", dr["GameName"].ToString());
                tmpStr = tmpStr.Replace("@GamePicUrl@", dr["GamePicUrl"].ToString());
                tmpStr = tmpStr.Replace("@GameUrl@", dr["GameUrl"].ToString());
                tmpStr = tmpStr.Replace("@GameTag@", dr["GameTag"].ToString());
                if (type == 2)
                {
                    // Only PC favourites collect their IDs. Each ID is followed by a comma, which
                    // is trimmed when the list is substituted into the page.
                    gameidlist += dr["GameID"].ToString() + ",";
                }
                ctime = ConType.ToDateTime(dr["CTime"]);
                // A favourite added today shows its date in red. Older ones show plain yyyy/MM/dd.
                tmpStr = tmpStr.Replace("@CTime@", ctime.Date == DateTime.Now.Date ? "<font color=\"red\">" + ctime.ToString("yyyy/MM/dd") + "</font>" : ctime.ToString("yyyy/MM/dd"));
                html.Append(tmpStr);
                // Flash rows close a table row after every fourth item (items 4, 8, 12…), and
                // other rows after every third, so the grid is four or three cells wide.
                if (dr["GameType"].ToString() == "1")
                {
                    if (rowIndex % 4 == 0) html.Append("</tr><tr>");
                }
                else
                {
                    if (rowIndex % 3 == 0) html.Append("</tr><tr>");
                }
            }

            Template = Template.Replace("@SiteUrl@", "http://boxflashpage.example/");
            // If the generated markup is only whitespace, an empty string goes into the page
            // instead.
            Template = Template.Replace("@Content@", html.ToString().Trim() == string.Empty ? "" : html.ToString());
            Template = Template.Replace("@FavCount@", dt.Rows.Count.ToString());
            // Trim removes the trailing comma. For example "12,34," becomes "12,34".
            Template = Template.Replace("@GameIDList@", gameidlist.Trim(','));
            Utils.MakeFile(Utils.GetStartPath() + "\\html\\myfav\\default.html", Template);
            rptWebBrowser_MyFav.Url = new Uri(Utils.GetStartPath() + "\\html\\myfav\\default.html");
        }

        public void DeleteFav()
        {
            if (MessageBox.Show("   确定要删除此收藏吗？   ", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // After deleting, the list is rebuilt for the same game type as the deleted item,
                // so the user stays on the Flash or PC tab.
                new FavDAO().Delete(rightMenuParameter.GameID);
                OpenFavStart(rightMenuParameter.GameType);
            }
        }

        public void OpenMyFavRightMenu(int gameID, string gameName, int classID, string gameUrl, string smallPic, int gameType)
        {
            rightMenuParameter.GameID = gameID;
            rightMenuParameter.GameName = gameName;
            rightMenuParameter.ClassID = classID;
            // ClassName is reset to empty because this menu is not given a class name. Handlers
            // that pass ClassName, such as the download item, therefore send an empty name.
            rightMenuParameter.ClassName = string.Empty;
            rightMenuParameter.GamePath = gameUrl;
            rightMenuParameter.SmallPic = smallPic;
            rightMenuParameter.GameType = gameType;
            rptMyFavRightMenu.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        private void rptMyFavRightMenu_下载_Click(object sender, EventArgs e)
        {
            // Type 1 goes through the Flash web start path. Every other type is treated as a PC
            // game and goes to PCGameDownload.
            if (rightMenuParameter.GameType == 1)
                StartPlayerWeb2(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.ClassID, rightMenuParameter.ClassName, rightMenuParameter.GamePath, rightMenuParameter.SmallPic);
            else
                PCGameDownload(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.GamePath, rightMenuParameter.SmallPic);
        }

        private void rptMyFavRightMenu_开始游戏_Click(object sender, EventArgs e)
        {
            StartGame_Menu();
        }

        private void rptMyFavRightMenu_查看介绍_Click(object sender, EventArgs e)
        {
            OpenIntro(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.ClassID, rightMenuParameter.GameType, rightMenuParameter.GamePath, rightMenuParameter.SmallPic);
        }

        private void rptMyFavRightMenu_评论_Click(object sender, EventArgs e)
        {
            OpenComment(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.GameType);
        }

        private void rptMyFavRightMenu_删除收藏_Click(object sender, EventArgs e)
        {
            DeleteFav();
        }

        private void rptMyFavRightMenu_发送到桌面快捷方式_Click(object sender, EventArgs e)
        {
            CreateShortcutToDesktop(rightMenuParameter);
        }

        /// <summary>
        /// FavDAO.Add returns false when the game is already in favourites, and the user gets a
        /// notice instead of a second entry.
        /// </summary>
        private void AddFav(RightMenuParameter rightModel)
        {
            FavInfo model = new FavInfo();
            model.GameID = rightModel.GameID;
            model.GameName = rightModel.GameName;
            model.GameClassID = rightModel.ClassID;
            model.GameClassName = rightModel.ClassName;
            model.GamePicUrl = rightModel.SmallPic;
            model.GameUrl = rightModel.GamePath;
            model.GameType = rightModel.GameType;
            if (new FavDAO().Add(model))
                MessageBox.Show("恭喜，收藏成功啦！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("这个游戏已经收藏过啦！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void rptPlayedTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Node names choose the game type (1 Flash, 2 PC) and the time filter (1 all, 2 played
            // within the last week, 3 played more than a week ago). The sync node starts
            // StartSynPlayed instead.
            switch (e.Node.Name)
            {
                case "flashgame":
                    OpenPlayedGame(1, 1);
                    break;
                case "flashgame-1":
                    OpenPlayedGame(1, 2);
                    break;
                case "flashgame-2":
                    OpenPlayedGame(1, 3);
                    break;
                case "pcgame":
                    OpenPlayedGame(2, 1);
                    break;
                case "pcgame-1":
                    OpenPlayedGame(2, 2);
                    break;
                case "pcgame-2":
                    OpenPlayedGame(2, 3);
                    break;
                case "synplayed":
                    StartSynPlayed();
                    break;
            }
        }
        public void OpenPlayedGame(int type, int time)
        {
            // The loading page shows at once while the list is built on a background thread.
            rptWebBrowser_Played.Url = new Uri(Utils.GetStartPath() + "\\html\\loading-black.html");
            // The filter is passed through the fields playedopentime and playedopentype, which the
            // thread reads when it starts. A second call before that can change what the first
            // thread builds.
            playedopentime = time;
            playedopentype = type;
            Thread p = new Thread(new ThreadStart(OpenPlayedGameStart));
            // As a background thread it does not keep the process alive if the form closes while
            // the page is being built.
            p.IsBackground = true;
            p.Start();
        }

        public void OpenPlayedGameStart()
        {
            string Template = string.Empty;
            string Content = string.Empty;
            string where = string.Empty;
            string title = string.Empty;
            // Any type other than 1 or 2 leaves the templates, the title and the base filter
            // empty.
            switch (playedopentype)
            {
                case 1:
                    where = "GameType = 1";
                    Template = Played.FlashTemplate();
                    Content = Played.FlashContent();
                    title = "小游戏";
                    break;
                case 2:
                    where = "GameType = 2";
                    Template = Played.PCTemplate();
                    Content = Played.PCContent();
                    title = "单机游戏";
                    break;
            }
            switch (playedopentime)
            {
                // In the OleDb SQL used here, #...# encloses a date literal. The cut-off is now
                // minus 7 days, formatted by DateTime's default ToString, and is appended to the
                // type filter with And.
                case 2:
                    where += " And LastTime >= #" + System.DateTime.Now.AddDays(-7) + "#";
                    title = "一周内玩过的" + title;
                    break;
                case 3:
                    where += " And LastTime <= #" + System.DateTime.Now.AddDays(-7) + "#";
                    title = "一周前玩过的" + title;
                    break;
            }
            // At most 50 records are read, most recently played first.
            DataTable dt = new PlayedGameDAO().GetList(50, where, "LastTime desc");
            int rowIndex = 0;
            StringBuilder html = new StringBuilder();

            string tmpStr;
            foreach (DataRow dr in dt.Rows)
            {
                rowIndex++;
                tmpStr = Content;
                tmpStr = tmpStr.Replace("@GameID@", dr["GameID"].ToString());
                tmpStr = tmpStr.Replace("@GameClassID@", dr["GameClassID"].ToString());
                tmpStr = tmpStr.Replace("@GameClassName@", dr["GameClassName"].ToString());
                tmpStr = tmpStr.Replace("@GameName@", dr["GameName"].ToString());
                tmpStr = tmpStr.Replace("@GameNameCut@", Utils.CutString(dr["GameName"].ToString(), 12, ".."));
                tmpStr = tmpStr.Replace("@GameNameCutPC@", Utils.CutString(dr["GameName"].ToString(), 8, ".."));
                tmpStr = tmpStr.Replace("@GamePicUrl@", dr["GamePicUrl"].ToString());
                // Backslashes in the game path are doubled, for example D:\g\a.exe becomes
                // D:\\g\\a.exe, so the path reads back with single backslashes where the template
                // treats it as an escaped string.
                tmpStr = tmpStr.Replace("@GameUrl@", dr["GameUrl"].ToString().Replace("\\", "\\\\"));
                tmpStr = tmpStr.Replace("@GameTag@", dr["GameTag"].ToString());
                tmpStr = tmpStr.Replace("@LastTime@", Utils.FormatDateTime(ConType.ToDateTime(dr["LastTime"]), false, false));
                tmpStr = tmpStr.Replace("@PlayNum@", dr["PlayNum"].ToString());
                html.Append(tmpStr);
                if (rowIndex % 3 == 0) html.Append("</tr><tr>");
            }

            Template = Template.Replace("@Title@", title);
            Template = Template.Replace("@SiteUrl@", "http://boxflashpage.example/");
            Template = Template.Replace("@Content@", html.ToString().Trim() == string.Empty ? "" : html.ToString());
            // Flash and PC lists are written to separate files, so building one does not overwrite
            // the other.
            string fileName = playedopentype == 1 ? "\\played\\flashgame.html" : "\\played\\pcgame.html";
            Utils.MakeFile(Utils.GetStartPath() + "\\html" + fileName, Template);
            // SetValue is used instead of setting Url directly, because this method runs on the
            // worker thread started by OpenPlayedGame.
            SetValue(rptWebBrowser_Played, "Url", new Uri(Utils.GetStartPath() + "\\html" + fileName));
        }

        public void DeletePlayedGame()
        {
            if (MessageBox.Show("   确定要删除此玩过的记录吗？   ", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                new PlayedGameDAO().Delete(rightMenuParameter.GameID, rightMenuParameter.GameType);
                // The list is rebuilt with the filter from the last OpenPlayedGame call, so the
                // same view comes back without the deleted record.
                OpenPlayedGame(playedopentype, playedopentime);
            }
        }

        public void OpenPlayedRightMenu(int gameID, string gameName, int classID, string gameUrl, string smallPic, int gameType)
        {
            rightMenuParameter.GameID = gameID;
            rightMenuParameter.GameName = gameName;
            rightMenuParameter.ClassID = classID;
            rightMenuParameter.ClassName = string.Empty;
            rightMenuParameter.GamePath = gameUrl;
            rightMenuParameter.SmallPic = smallPic;
            rightMenuParameter.GameType = gameType;
            // Reinstalling and downloading the picture again apply only to PC games, so both items
            // are hidden for Flash games (type 1).
            if (gameType == 1)
            {
                rptPlayedRightMenu_重新安装.Visible = false;
                rptPlayedRightMenu_重新下载游戏图片.Visible = false;
            }
            else
            {
                rptPlayedRightMenu_重新安装.Visible = true;
                rptPlayedRightMenu_重新下载游戏图片.Visible = true;
            }
            rptPlayedRightMenu.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        private void rptPlayedRightMenu_开始玩_Click(object sender, EventArgs e)
        {
            StartGame_Menu();
        }

        private void rptPlayedRightMenu_查看介绍_Click(object sender, EventArgs e)
        {
            OpenIntro(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.ClassID, rightMenuParameter.GameType, rightMenuParameter.GamePath, rightMenuParameter.SmallPic);
        }

        private void rptPlayedRightMenu_评论_Click(object sender, EventArgs e)
        {
            OpenComment(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.GameType);
        }

        private void rptPlayedRightMenu_加入收藏_Click(object sender, EventArgs e)
        {
            AddFav(rightMenuParameter);
        }

        private void rptPlayedRightMenu_删除记录_Click(object sender, EventArgs e)
        {
            DeletePlayedGame();
        }

        private void rptPlayedRightMenu_发送到桌面快捷方式_Click(object sender, EventArgs e)
        {
            CreateShortcutToDesktop(rightMenuParameter);
        }

        private void rptPlayedRightMenu_重新安装_Click(object sender, EventArgs e)
        {
            ReInstallPCGame_Thread();
        }

        private void rptPlayedRightMenu_重新下载游戏图片_Click(object sender, EventArgs e)
        {
            ReDownloadPCSmallPic();
        }

        private void rptLocalGameTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Matching is by the node's visible text. The three nodes map to game type 0 (all), 1
            // (Flash) and 2 (PC).
            switch (e.Node.Text)
            {
                case "所有本地游戏":
                    MakeLocalGame_Center(string.Empty, 0);
                    break;
                case "小游戏":
                    MakeLocalGame_Center(string.Empty, 1);
                    break;
                case "单机游戏":
                    MakeLocalGame_Center(string.Empty, 2);
                    break;
            }
        }

        public void OpenLocalGame(int gameID, int gameType)
        {
            // GetModel may return null when no record matches. The overload below then returns
            // without doing anything.
            OpenLocalGame(localGamesDAO.GetModel(gameID, gameType));
        }

        private void OpenLocalGame(LocalGamesInfo model)
        {
            if (model == null) return;
            if (model.GameType == 1)
            {
                // A Flash game whose file is gone has its record deleted and is downloaded again.
                // The record goes first, so the download can add it back.
                if (!File.Exists(model.GameLocalPath))
                {
                    MessageBox.Show("源游戏文件被意外删除已不存在，点击确定重新开始下载！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    localGamesDAO.Delete(1, model.GameID, model.GameClassID);
                    StartDownloadFlash(model.GameID, model.GameName, model.GameClassID, model.GameClassName, model.GameUrl, model.GamePicUrl, true, true, true, true, true, true, true);
                }
                else
                    StartPlayer(model.GameLocalPath, model.GameClassID, model.GameClassName, model.GameID, model.GameName, model.GamePicLocalPath, model.GameTag, true, true, true, true, true, true, true);
            }
            else
            {
                PCRunGame(model);
            }
        }

        public void DeleteLocalGame(int gameType, int gameID)
        {
            // This overload always asks for confirmation first.
            DeleteLocalGame(gameType, gameID, true);
        }

        public void DeleteLocalGame(int gameType, int gameID,bool isEnter)
        {
            if (isEnter)
            {
                string msg = gameType == 1 ? "确定要删除此游戏吗？" : "此游戏为单机游戏，删除将卸载掉与之相关的本机所有信息，确定吗？";
                if (MessageBox.Show(msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }
            LocalGamesInfo localGame = new LocalGamesDAO().GetModel(gameID, gameType);
            if (localGame != null)
            {
                // The database rows are removed before any files. Played records are removed only
                // for PC games (type 2).
                new LocalGamesDAO().Delete(gameType, gameID, localGame.GameClassID);
                if (gameType == 2)
                {
                    new PlayedGameDAO().Delete(gameID, gameType);
                }
            }

            if (gameType == 1 && localGame != null)
            {
                // For Flash games the whole folder holding the file is deleted. Removing the file
                // name from the path leaves that folder, for example D:\Games\Tank\Tank.swf
                // becomes D:\Games\Tank\.
                string path = localGame.GameLocalPath.Replace(Utils.GetFileName(localGame.GameLocalPath), "");
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
            else if (gameType == 2 && localGame != null)
            {
                // A PC game's pending download task is removed first, so it cannot write into
                // files that are about to be deleted.
                DTask task = m_Download.TaskMag.SearchGameID(gameID);
                if (task != null) DownWorks_Del(task);
                // The PC game's folder is taken to be the file path without its extension, for
                // example D:\Games\Foo.zip becomes D:\Games\Foo. That folder, the file itself and
                // the picture are each deleted only if they exist.
                string path = localGame.GameLocalPath.Replace("." + Utils.GetFileSuffix(localGame.GameLocalPath), "");
                if (Directory.Exists(path)) Directory.Delete(path, true);
                if (File.Exists(localGame.GameLocalPath)) File.Delete(localGame.GameLocalPath);
                if (File.Exists(localGame.GamePicLocalPath)) File.Delete(localGame.GamePicLocalPath);
            }
            // The list is rebuilt for the deleted game's type even when no record was found.
            MakeLocalGame_Center(string.Empty, gameType);
        }

        private void MakeLocalGame()
        {
            rptLocalGame_WebBrowser_center.Url = new Uri(Utils.GetStartPath() + "\\html\\loading-black.html");
            // Unlike OpenPlayedGame, this thread is not marked as background, so it keeps the
            // process alive until the page is written.
            Thread p = new Thread(new ThreadStart(MakeLocalGameStart));
            p.Start();
        }
        private void MakeLocalGameStart()
        {
            MakeLocalGame_Center(string.Empty, 0);
        }

        public void MakeLocalGame_Center_Page(string where, int pageIndex, int gameType)
        {
            where = where.Replace("__", "'");
            MakeLocalGame_Center(where, pageIndex, string.Empty, string.Empty, gameType);
        }

        public void MakeLocalGame_Center_Search(string keyword, int gameType)
        {
            // A blank or whitespace-only keyword only shows a message, and no search is run.
            if (keyword.Trim() == string.Empty) MessageBox.Show("请输入关键词！", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // Single quotes in the keyword are doubled, for example O'Neil becomes O''Neil, so
                // the keyword stays inside the LIKE string literal. Game type 0 adds no type
                // filter.
                string where = "GameName like '%" + keyword.Replace("'", "''") + "%'";
                if (gameType != 0) where += " and GameType = " + gameType;
                // The search starts at page 0 and passes its own title and keyword, so the default
                // "count" title is not used and the search box keeps the keyword.
                MakeLocalGame_Center(where, 0, "搜索\"" + keyword + "\"的结果 ", keyword, gameType);
            }
        }

        public void MakeLocalGame_CenterByLeft(int gameType, int classID, bool isMaxClass, string className)
        {
            // The class filter is passed unchanged as the full WHERE clause, and className
            // followed by a space becomes the page title.
            string where = " and gameClassID=" + classID;
            MakeLocalGame_Center(where, 0, className + " ", string.Empty, gameType);
        }

        public void MakeLocalGame_CenterAll()
        {
            MakeLocalGame_Center(string.Empty, 0);
        }

        private void MakeLocalGame_Center(string where, int gameType)
        {
            MakeLocalGame_Center(where, 0, string.Empty, string.Empty, gameType);
        }

        private void MakeLocalGame_Center(string where, int pageIndex, string title, string keyword, int gameType)
        {
            string Template = LocalGame.Template();
            string Content = LocalGame.Content();
            string pageNav = string.Empty;
            OleDbPage page = new OleDbPage();
            page.TableName = "LocalGames";
            page.PageIndex = pageIndex;
            page.PageSize = 15;
            // With no filter given, the game type alone decides the WHERE clause, and type 0 uses
            // "1=1" to match every row. A given filter is used as it stands, and the game type is
            // not added to it.
            if (where == string.Empty)
            {
                if (gameType != 0) page.WhereString = "GameType = " + gameType;
                else page.WhereString = "1=1";
            }
            else page.WhereString = where;
            page.IndexField = "LocalID";
            page.OrderString = "DownloadTime desc";
            page.Parameter = "";
            page.GameType = gameType;
            DataTable dt = page.DataBind();
            // The page navigation appears only when there are more records than fit on one page.
            // With PageSize 15, 15 records show no navigation and 16 records do.
            if (page.RecordCount > page.PageSize)
                pageNav = page.PageStr;
            // A title is made here only when the caller gave none. It shows the record count for
            // Flash, PC or all games.
            if (title == string.Empty)
            {
                if (gameType == 1)
                {
                    title = "小游戏共" + page.RecordCount + "个";
                }
                else if (gameType == 2)
                {
                    title = "单机游戏" + page.RecordCount + "个";
                }
                else
                {
                    title = "所在本地游戏共" + page.RecordCount + "个";
                }
            }

            int rowIndex = 0;
            StringBuilder html = new StringBuilder();
            string tmpStr, gamePicLocalPath, gameName;
            string startPath = new LocalGameManage().GetLocalGamePath();
            int _gameType;
            foreach (DataRow dr in dt.Rows)
            {
                rowIndex++;
                _gameType = Convert.ToInt32(dr["GameType"]);
                //验证文件是否存在
                gamePicLocalPath = dr["GamePicLocalPath"].ToString();
                // A missing picture file is replaced by the skin's placeholder image, so the card
                // still shows an image.
                if (!File.Exists(gamePicLocalPath)) gamePicLocalPath = Utils.GetStartPath() + "/Skins/Black/localgame/nonepic.jpg";
                gameName = dr["GameName"].ToString();
                tmpStr = Content;
                tmpStr = tmpStr.Replace("@GameID@", dr["GameID"].ToString());
                tmpStr = tmpStr.Replace("@GameClassID@", dr["GameClassID"].ToString());
                tmpStr = tmpStr.Replace("@GameClassName@", dr["GameClassName"].ToString());
                tmpStr = tmpStr.Replace("@GameName@", Utils.CutString(gameName, 8, "..."));
                tmpStr = tmpStr.Replace("@GameName2@", Utils.CutString(gameName, 5, "..."));
                tmpStr = tmpStr.Replace("@GameNameAll@", gameName);
                tmpStr = tmpStr.Replace("@GamePicLocalPath@", gamePicLocalPath.Replace("\\", "\\\\"));
                tmpStr = tmpStr.Replace("@GameLocalPath@", dr["GameLocalPath"].ToString().Replace("\\", "\\\\"));
                tmpStr = tmpStr.Replace("@GameTag@", dr["GameTag"].ToString());
                tmpStr = tmpStr.Replace("@LastTime@", Utils.FormatDateTime(ConType.ToDateTime(dr["LastTime"]), true, true));
                tmpStr = tmpStr.Replace("@PlayNum@", dr["PlayNum"].ToString()); 
                tmpStr = tmpStr.Replace("@DownloadTime@",Convert.ToDateTime(dr["DownloadTime"]).ToString("d")); 
                tmpStr = tmpStr.Replace("@GameType@",_gameType.ToString());
                // Type 1 gets the Flash style and label. Every other type gets the PC style and
                // label.
                if (_gameType == 1)
                {
                    tmpStr = tmpStr.Replace("@GameTypeCSS@", "n_u");
                    tmpStr = tmpStr.Replace("@GameTypeText@", "小游戏");
                }
                else
                {
                    tmpStr = tmpStr.Replace("@GameTypeCSS@", "n_u2");
                    tmpStr = tmpStr.Replace("@GameTypeText@", "单机游戏");
                }
                html.Append(tmpStr);
            }

            // Exactly one of the three type options in the page is checked, matching gameType.
            // Type 0 and any other value check the first option.
            if (gameType == 1)
            {
                Template = Template.Replace("@mohuchecked@", "");
                Template = Template.Replace("@flashchecked@", "checked=\"true\"");
                Template = Template.Replace("@pcchecked@", "");
            }
            else if (gameType == 2)
            {
                Template = Template.Replace("@mohuchecked@", "");
                Template = Template.Replace("@flashchecked@", "");
                Template = Template.Replace("@pcchecked@", "checked=\"true\"");
            }
            else
            {
                Template = Template.Replace("@mohuchecked@", "checked=\"true\"");
                Template = Template.Replace("@flashchecked@", "");
                Template = Template.Replace("@pcchecked@", "");
            }

            Template = Template.Replace("@SiteUrl@", "http://boxflashpage.example/");
            Template = Template.Replace("@Content@", html.ToString());
            Template = Template.Replace("@PageNav@", pageNav);
            Template = Template.Replace("@keyword@", keyword);
            Template = Template.Replace("@RecordCount@", page.RecordCount.ToString());
            Template = Template.Replace("@Title@", title);
            // Each call overwrites the same default.html, whatever filter, page or type it was
            // built for.
            Utils.MakeFile(Utils.GetStartPath() + "\\html\\localgame\\default.html", Template);
            // SetValue is used because this method runs on a worker thread when it is reached
            // through MakeLocalGame.
            SetValue(rptLocalGame_WebBrowser_center, "Url", new Uri(Utils.GetStartPath() + "\\html\\localgame\\default.html"));
        }

        //打开本地游戏区域右键菜单
        public void OpenLocalGameRightMenu(int gameID, string gameName, string gameUrl, string smallPic, int gameType)
        {
            // ClassID and ClassName are not set here, so they keep whatever an earlier menu left
            // in the shared parameter object.
            rightMenuParameter.GameID = gameID;
            rightMenuParameter.GameName = gameName;
            rightMenuParameter.GamePath = gameUrl;
            rightMenuParameter.SmallPic = smallPic;
            rightMenuParameter.GameType = gameType;
            if (gameType == 1)
            {
                rptLocalGameRightMenu_重新安装.Visible = false;
                rptLocalGameRightMenu_重新下载游戏图片.Visible = false;
            }
            else
            {
                rptLocalGameRightMenu_重新安装.Visible = true;
                rptLocalGameRightMenu_重新下载游戏图片.Visible = true;
            }
            rptLocalGameRightMenu.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        private void rptLocalGameRightMenu_开始游戏_Click(object sender, EventArgs e)
        {
            StartGame_Menu();
        }

        private void rptLocalGameRightMenu_游戏介绍_Click(object sender, EventArgs e)
        {
            OpenIntro(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.ClassID, rightMenuParameter.GameType, rightMenuParameter.GamePath, rightMenuParameter.SmallPic);
        }

        private void rptLocalGameRightMenu_删除_Click(object sender, EventArgs e)
        {
            // DeleteLocalGame without the confirm flag asks before deleting.
            DeleteLocalGame(rightMenuParameter.GameType, rightMenuParameter.GameID);
        }

        private void rptLocalGameRightMenu_游戏评论_Click(object sender, EventArgs e)
        {
            OpenComment(rightMenuParameter.GameID, rightMenuParameter.GameName, rightMenuParameter.GameType);
        }
    }
}
