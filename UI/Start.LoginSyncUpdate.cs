/*
 * Runs the Start form's login, home-page refresh, sync, update-check, menu, browser and drag-drop
 * handlers. Login state is held in the shared userID, userName, nickName and password fields,
 * which come from the UserLogin dialog or from UserConfig. The home-page refresh, favorite sync,
 * played-game sync and update checks run on worker threads. Those threads send status text through
 * StateTips and use this.Invoke with SetVisibleDelegate to run panel, dialog and success callbacks
 * on the form's thread. The synFaving and synPlaying flags stop a second sync of the same kind
 * from starting while one is still running.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Media;

using _torneVik.GameBox.Control;

using _torneVik.GameBox.Config;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.HtmlCode;



using System.Net.NetworkInformation;

using _torneVik.GameBox.Common;
using _torneVik.GameBox.Common.Encrypt;
using _torneVik.GameBox.Down;
using Microsoft.Win32;



namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 游戏开始界面
    /// </summary>
    public partial class Start : Form
    {

        #region 本地游戏右键菜单事件

        /// <summary>
        /// Builds a shortcut from whatever the rightMenuParameter field holds when the menu item is
        /// clicked; nothing is taken from sender.
        /// </summary>
        private void rptLocalGameRightMenu_发送到桌面快捷方式_Click(object sender, EventArgs e)
        {
            CreateShortcutToDesktop(rightMenuParameter);            
        }
        private void rptLocalGameRightMenu_重新安装_Click(object sender, EventArgs e)
        {
            ReInstallPCGame_Thread();
        }
        private void rptLocalGameRightMenu_重新下载游戏图片_Click(object sender, EventArgs e)
        {
            ReDownloadPCSmallPic();
        }

        #endregion

        #region 用户登陆相关

        private void rptHomeFooter_LoginButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UserLoginComment(string.Empty, true);
        }

        /// <summary>
        /// Shows the modal UserLogin dialog, then copies its four values into the shared fields
        /// before any check, so a failed or cancelled login still replaces them. The panels and
        /// label change only when the id is nonzero and the name and password are non-empty. An
        /// empty gotoUrl means no navigation after login.
        /// </summary>
        private void UserLoginComment(string gotoUrl, bool isWebPlayer)
        {
            UserLogin ul = new UserLogin();
            ul.ShowDialog();

            userID = ul.UserID;
            userName = ul.UserName;
            nickName = ul.NickName;
            password = ul.PassWord;

            if (userID != 0 && userName != string.Empty && password != string.Empty)
            {
                rptStatePanel_NoLogin.Visible = false;
                rptStatePanel_AlLogin.Visible = true;
                // Trim makes a whitespace-only nickname count as empty. With nickname N and user
                // name u the label reads "N [u]"; otherwise it shows just u.
                if (ul.NickName.Trim() != string.Empty)
                    rptState_UserName.Text = ul.NickName + " [" + ul.UserName + "]";
                else
                    rptState_UserName.Text = ul.UserName;
                // The else belongs to the inner isWebPlayer test: true sends gotoUrl to
                // rptWebPlayer, false sends it to rptwebBrowser_Center.
                if (gotoUrl != string.Empty)
                    if (isWebPlayer)
                        rptWebPlayer.Url = new Uri(gotoUrl);
                    else
                        rptwebBrowser_Center.Url = new Uri(gotoUrl);
            }
        }

        private void rptUserLogin_Click(object sender, System.EventArgs e)
        {
            UserLoginComment(string.Empty, true);
        }

        private void ClearStateTips()
        {
            rptTips.Text = string.Empty;
        }

        private void NoLogin()
        {
            rptStatePanel_NoLogin.Visible = true;
            rptStatePanel_AlLogin.Visible = false;
        }

        /// <summary>
        /// Uses the nickName field as stored, without the Trim applied in UserLoginComment.
        /// </summary>
        private void ALLogin()
        {
            rptStatePanel_NoLogin.Visible = false;
            rptStatePanel_AlLogin.Visible = true;
            if (nickName != string.Empty)
                rptState_UserName.Text = nickName + " [" + userName + "]";
            else
                rptState_UserName.Text = userName;
        }

        /// <summary>
        /// Reads the saved UserConfig and switches the panels through this.Invoke, so it can be
        /// called from a worker thread as well as the form's own thread. If the id is zero, the
        /// name is empty or the password is empty, the panel shows logged-out and the shared fields
        /// are left unchanged. Otherwise all four fields are loaded before ALLogin reads them.
        /// </summary>
        private void CheckUserLoginState()
        {
            this.Invoke(new SetVisibleDelegate(ClearStateTips));
            _torneVik.GameBox.Config.UserInfo ui = UserConfig.GetInfo();
            if (ui.UserID == 0 || ui.UserName == string.Empty || ui.Password == string.Empty)
            {                
                this.Invoke(new SetVisibleDelegate(NoLogin));
            }
            else
            {
                userID = ui.UserID;
                userName = ui.UserName;
                nickName = ui.NickName;
                password = ui.Password;
                this.Invoke(new SetVisibleDelegate(ALLogin));
            }
        }

        private void StateTips()
        {
            StateTips(string.Empty);
        }

        /// <summary>
        /// Every status message in this form goes through here, handing rptTips and its "Text"
        /// property to SetValue.
        /// </summary>
        private void StateTips(string tipsMes)
        {
            SetValue(rptTips, "Text", tipsMes); 
        }

        private void rptState_UserName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            // Opens the user menu at the current mouse position in screen coordinates.
            rptUserInfoMenu.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
        }

        private string GetUserUrl(string action)
        {
            // Joins the query string before encrypting it. For action a and userID 12, the text
            // "action=a&userid=12&username=…&password=…" goes to DES.EncryptString, and the
            // encrypted string is returned.
            return DES.EncryptString("action=" + action + "&userid=" + userID + "&username=" + userName + "&password=" + password);
        }

        private void rptUserInfoMenu_退出登陆_Click(object sender, EventArgs e)
        {
            // Saves a newly constructed UserInfo over the stored login. CheckUserLoginState then
            // reads this saved object back to decide which panel to show.
            UserConfig.Save(new _torneVik.GameBox.Config.UserInfo());
            userID = 0;
            // Nulls the name fields, which makes the null checks in StartSynFav and StartSynPlayed
            // refuse to sync after logout.
            userName = null;
            nickName = null;
            password = null;
            CheckUserLoginState();
        }
        #endregion

        #region 自动检测首页

        public void RefreshPage(string webbrowserstr, string url)
        {

            MessageBox.Show(webbrowserstr);
            MessageBox.Show(url);
            // Searches every descendant of rptTabPage_Played for a control with that name and
            // takes the first match. It casts the match to WebBrowser, and indexing [0] throws
            // when nothing matches.
            WebBrowser web = (WebBrowser)rptTabPage_Played.Controls.Find(webbrowserstr, true)[0];
            web.Url = new Uri(url);
        }

        public void Page_UpdatePage()
        {          
            // Runs UpdatePageStart on a new thread that keeps the default foreground setting.
            Thread th = new Thread(UpdatePageStart);
            th.Start();
        }

        /// <summary>
        /// Downloads the home-page package to a file named Home_ plus an eight-digit year-month-day
        /// stamp. It unzips the package over html/home, then points the center and right browsers
        /// at the extracted pages. Status tips are shown through StateTips along the way.
        /// </summary>
        private void UpdatePageStart()
        {            
            string url = "http://boxflashpage.playsite.example//ClientPageFile/HomeFile.zip";
            string fileName = Utils.GetStartPath() + "/html/home/ServerHome/Home_" + DateTime.Now.ToString("yyyyMMdd") + ".zip";
            // Captured before the flag is cleared below, so the extraction step still knows this
            // is the startup pass and opens the start argument page.
            bool isStartUpdate = isCheckUpdateHomePage; //启动时的更新，解压后仍打开外链参数的页面

            // Only the first pass after startup skips the download when today's zip already
            // exists. Later manual refreshes find the flag false and always download, overwriting
            // the file.
            if (isCheckUpdateHomePage)
            {
                isCheckUpdateHomePage = false;
                // Returning here leaves the status text unchanged, because no tip has been shown
                // yet.
                if (File.Exists(fileName)) return;
            }

            StateTips("正在更新今日最新游戏......");
            //下载
            try
            {
                WebClient wuc = new WebClient();                
                // Blocks this worker thread until the whole file is written.
                wuc.DownloadFile(url, fileName);
            }
            catch (Exception ex)
            {
                // On download failure the exception is logged and shown in the ErrorReport dialog.
                // The tip stays visible for five seconds before it is cleared.
                StateTips("下载文件出错！");
                Manage.LogManage log = new _torneVik.GameBox.Manage.LogManage();
                log.writeLog(ex, Utils.GetStartPath() + "\\Log");
                ShowErrorReport(ex);
                Thread.Sleep(5000);
                StateTips(string.Empty);
                return;
            }

            //解压
            try
            {
                Utils.Zip.UnZip(fileName, Utils.GetStartPath() + "/html/home/");
                // The browsers are set through SetValue after the unzip, so they load the freshly
                // extracted index pages.
                SetValue(rptwebBrowser_Center, "Url", new Uri(Utils.GetStartPath() + "/html/Home/center/index.html"));
                SetValue(rptwebBrowser_Right, "Url", new Uri(Utils.GetStartPath() + "/html/Home/right/index.html"));
                // Invoke runs OpenStartArgument on the form's thread, and only for the startup
                // pass.
                if (isStartUpdate) this.Invoke(new SetVisibleDelegate(OpenStartArgument));
                // The success tip includes only the current month and day numbers.
                StateTips(DateTime.Now.Month + "月" + DateTime.Now.Day + "日，最新游戏更新成功！");
            }
            catch (Exception ex)
            {
                // An extraction failure is logged but, unlike a download failure, shows no
                // ErrorReport dialog.
                StateTips("覆盖本地文件出现错误！");
                Manage.LogManage log = new _torneVik.GameBox.Manage.LogManage();
                log.writeLog(ex, Utils.GetStartPath() + "\\Log");
                Thread.Sleep(5000);
                StateTips(string.Empty);               
                return;
            }
            // Keeps the success tip visible for five seconds before clearing it.
            Thread.Sleep(5000);
            StateTips(string.Empty);
        }

        #endregion

        #region 控件相关

        private void Start_Resize(object sender, EventArgs e)
        {
        }
        private void Start_SizeChanged(object sender, EventArgs e)
        {
            // The tree view gets half of the height left after subtracting 205; for example, a
            // form height of 805 gives (805 − 205) / 2 = 300.
            rptHomeLeft_FlashTreeView.Height = (this.Height - 205) / 2;
        }
        #endregion

       

       

        private void rptMessageBox_Click(object sender, EventArgs e)
        {
            MessageBox.Show("这是系统提示！", "提示标题", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void rptHjlMessageBox_Click(object sender, EventArgs e)
        {
            HJLMessageBox.Show("这是一个很长很长的提示信息这是一个很长很长的提示信息", "提示标题", HJLMessageBox.HJLButtons.OK, HJLMessageBox.HJLIcon.Information);
        }

        #region 用户收藏同步

        /// <summary>
        /// Called through Invoke once a favorite sync finishes. It clears the busy flag and reports
        /// the two counters: lsynNum counts records added locally and ssynNum is the server's
        /// count. For example, ssynNum 3 and lsynNum 2 report three uploaded and two downloaded.
        /// Both are reset to zero afterwards.
        /// </summary>
        private void SynSuccess()
        {
            StateTips(string.Empty);
            synFaving = false;
            // The "no sync needed" message is chosen only when both counters are zero.
            if (lsynNum == 0 && ssynNum == 0)
            {
                notifyIcon1.ShowBalloonTip(20000, "无须同步", "检测到您本地收藏记录与服务器是一致的，无须再次同步！", ToolTipIcon.Info);
                MessageBox.Show("检测到您本地收藏记录与服务器是一致的，无须再次同步！", "无须同步", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                notifyIcon1.ShowBalloonTip(30000, "同步成功", "与服务器同步成功，本次上传数：" + ssynNum + "  下载数：" + lsynNum + "\r\n\r\n已与服务器上的个人收藏保持一致！", ToolTipIcon.Info);
                MessageBox.Show("与服务器同步成功，本次上传数：" + ssynNum + "  下载数：" + lsynNum + "\r\n\r\n已与服务器上的个人收藏保持一致！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);          
            }
            lsynNum = 0;
            ssynNum = 0;
        }

        public void StartSynFav()
        {
            // The guard tests userID and the null name fields that logout sets. Because nickName
            // is one of them, a nickname that is null rather than empty also blocks sync.
            if (userID == 0 || userName == null || nickName == null)
                MessageBox.Show("您还未登陆，您必须登陆之后才能与服务器同步！", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // The flag is set here, before the thread starts, so a second click while a sync
                // is still running does nothing.
                if (!synFaving)
                {
                    synFaving = true;
                    StateTips("正在连接服务器并同步......");
                    notifyIcon1.ShowBalloonTip(30000, "正在同步", "正在连接服务器并同步......", ToolTipIcon.Info);
                    Thread th = new Thread(SynUserFav);
                    th.Start();
                }
            }
        }

        /// <summary>
        /// Sends the local favorite list and the stored credentials to the users service, then acts
        /// on the result type. Types 0 and 1 show error messages. Any other type merges the
        /// returned rows into the local favorites and reports the counts through SynSuccess.
        /// </summary>
        private void SynUserFav()
        {
            try
            {
                _torneVik.GameBox.UI.Com.Interface.Users.Users users = new _torneVik.GameBox.UI.Com.Interface.Users.Users();
                FavDAO localFav = new FavDAO();
                Com.Interface.Users.SynResult sr = users.SynFlashGameFav(userID, userName, password, "YOUR_SYNC_KEY", localFav.GetList());
                // For types 0 and 1 the busy flag and tip are cleared here, because the success
                // callback never runs for them.
                if (sr.Type == 0 || sr.Type == 1)
                {
                    synFaving = false;
                    StateTips(string.Empty);
                }
                if (sr.Type == 0)
                    MessageBox.Show("与服务器的通信密匙错误，产生此问题的原因可能是您下载的游戏盒为修改版本，非官方原版，请到官方下载原版覆盖安装！", "同步错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (sr.Type == 1)
                    MessageBox.Show("通信用户名或密码错误，产生此错误的原因可能为您在游戏盒中保存了用户状态但之后又在网站上更改了密码导致的，您只需要在游戏盒中退出再重新登陆即可！", "同步错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                {
                    // This local variable hides the field of the same name and counts only the
                    // rows that localFav.Add accepts. Its value is copied into the field after the
                    // loop.
                    int lsynNum = 0;
                    // A single FavInfo instance is refilled for every row and passed to Add each
                    // time.
                    FavInfo fi = new FavInfo();
                    DataTable dt = sr.DS.Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        fi.GameClassID = Common.ConType.ToInt32(dr["ClassID"]);
                        fi.GameClassName = Common.ConType.ToStr(dr["ClassName"]);
                        fi.GameTag = Common.ConType.ToStr(dr["Tag"]);
                        fi.GameID = Common.ConType.ToInt32(dr["GameID"]);
                        fi.GameName = Common.ConType.ToStr(dr["GameName"]);
                        // The server prefix and the relative path are joined by plain
                        // concatenation with no separator added: prefix P and path Q give PQ. The
                        // game URL is built the same way.
                        fi.GamePicUrl = Common.ConType.ToStr(dr["ImgServer"]) + Common.ConType.ToStr(dr["SmallPic"]);
                        fi.GameUrl = Common.ConType.ToStr(dr["FlashServer"]) + Common.ConType.ToStr(dr["GameUrl"]);
                        fi.CTime = Common.ConType.ToDateTime(dr["CreateTime"]);
                        if (localFav.Add(fi)) lsynNum++;
                    }
                    dt = null;
                    fi = null;
                    localFav = null;
                    this.lsynNum = lsynNum;
                    // The uploaded count comes straight from the server result, not from anything
                    // counted locally.
                    this.ssynNum = sr.SynNum;
                    // Invoke makes SynSuccess and its message boxes run on the form's thread.
                    this.Invoke(new SetVisibleDelegate(SynSuccess));
                }
            }
            catch (Exception ex)
            {
                // The busy flag is reset on any exception, so the user can start the sync again.
                synFaving = false;
                StateTips("同步失败，请重试！");
                Manage.LogManage log = new _torneVik.GameBox.Manage.LogManage();
                log.writeLog(ex, Utils.GetStartPath() + "\\Log");
            }
        }

        /// <summary>
        /// Same login guard and single-run flag as StartSynFav, but using synPlaying.
        /// </summary>
        public void StartSynPlayed()
        {
            if (userID == 0 || userName == null || nickName == null)
                MessageBox.Show("您还未登陆，您必须登陆之后才能与服务器同步！", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                if (!synPlaying)
                {
                    synPlaying = true;
                    StateTips("正在连接服务器并同步......");
                    notifyIcon1.ShowBalloonTip(30000, "正在同步", "正在连接服务器并同步......", ToolTipIcon.Info);
                    Thread th = new Thread(SynPlayed);
                    th.Start();
                }
            }
        }

        private void PlayedSynSuccess()
        {
            StateTips(string.Empty);
            synPlaying = false;
            MessageBox.Show("同步成功！\r\n\r\n与服务器上的最近玩过的游戏已保持一致！", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
        }

        /// <summary>
        /// Sends GetDataSetList(50) from the local played-game store with the credentials. It then
        /// adds every returned row to the local store. Unlike the favorite sync it does not inspect
        /// sr.Type and counts nothing.
        /// </summary>
        private void SynPlayed()
        {
            try
            {
                _torneVik.GameBox.UI.Com.Interface.Users.Users users = new _torneVik.GameBox.UI.Com.Interface.Users.Users();
                PlayedGameDAO localPlayed = new PlayedGameDAO();
               Com.Interface.Users.SynResult sr = users.SynFlashGamePlayed(userID, userName, password, "YOUR_SYNC_KEY", localPlayed.GetDataSetList(50));
                PlayedGameInfo fi = new PlayedGameInfo();
                DataTable dt = sr.DS.Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    fi.GameClassID = Common.ConType.ToInt32(dr["ClassID"]);
                    fi.GameClassName = Common.ConType.ToStr(dr["ClassName"]);
                    fi.GameID = Common.ConType.ToInt32(dr["GameID"]);
                    fi.GameName = Common.ConType.ToStr(dr["GameName"]);
                    fi.GamePicUrl = Common.ConType.ToStr(dr["ImgServer"]) + Common.ConType.ToStr(dr["SmallPic"]);
                    fi.GameTag = Common.ConType.ToStr(dr["Tag"]);
                    fi.GameUrl = Common.ConType.ToStr(dr["FlashServer"]) + Common.ConType.ToStr(dr["GameUrl"]);
                    // The column names LastPlayeTime and PlayeNum must match the server's table
                    // exactly, or the row lookup throws and the catch below reports failure.
                    fi.LastTime = Common.ConType.ToDateTime(dr["LastPlayeTime"]);
                    fi.PlayNum = Common.ConType.ToInt32(dr["PlayeNum"]);
                    // Every row coming from the server is stored with GameType 1.
                    fi.GameType = 1;
                    localPlayed.Add(fi);
                }
                // The busy flag is cleared only in the success callback or in the catch below.
                this.Invoke(new SetVisibleDelegate(PlayedSynSuccess));


            }
            catch (Exception ex)
            {
                synPlaying = false;
                StateTips("同步失败，请重试！");
                Manage.LogManage log = new _torneVik.GameBox.Manage.LogManage();
                log.writeLog(ex, Utils.GetStartPath() + "\\Log");
            }
        }

        private void rptReg_Click(object sender, EventArgs e)
        {
            Process.Start("http://wan.playsite.example/reg.aspx?src=gamebox");
        }

        private void rptReg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://wan.playsite.example/reg.aspx?src=gamebox");
        }

        #endregion       

        #region 菜单事件

        /// <summary>
        /// An administrator opens SysConfig modally; anyone else goes through
        /// Program.ElevatedExecute. The two other settings menu items repeat this check.
        /// </summary>
        private void 选项OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //如果用户是管理员，那么直接弹出菜单窗体
            if (UAC.IsAdmin)
                new SysConfig().ShowDialog();
            else
                Program.ElevatedExecute();                
        }

        private void 退出XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void rptFlashPlayerTools_Mute_Click(object sender, EventArgs e)
        {
            // Sends a WM_APPCOMMAND message with fixed parameters to the form's own window handle
            // through SendMessage.
            SendMessage(this.Handle, WM_APPCOMMAND, 2100912, 524288);
        }

        private void 系统设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //如果用户是管理员，那么直接弹出菜单窗体
            if (UAC.IsAdmin)
                new SysConfig().ShowDialog();
            else
                Program.ElevatedExecute();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        /// <summary>
        /// A tray double-click toggles the window; Activate after Show brings it to the foreground.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.Visible)
            {
                this.Hide();
            }
            else
            {
                this.Show();
                this.Activate();
            }
        }

        private void 官方网站ToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            Process.Start("http://box.playsite.example");
        }

        private void 软件论坛ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://my.playsite.example/space.php?do=mtag&tagid=9");
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
       

        

        private void 新建NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.InitialDirectory = "c:\\";
            open.Filter = "Flash文件|*.swf";
            open.RestoreDirectory = true;
            open.FilterIndex = 1;
            if (open.ShowDialog() == DialogResult.OK)
            {
                // A local swf chosen in the dialog starts the player with 0 and every flag false;
                // dropped files and network URLs use the same call.
                StartPlayer(open.FileName, 0, false, false, false, false, false, false,false);
            }
        }

        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenNetFile ofv = new OpenNetFile();
            ofv.ShowDialog();
            // The player starts only if the dialog left a non-null, non-empty URL.
            if (ofv.SwfUrl != null && ofv.SwfUrl != string.Empty)
            {
                StartPlayer(ofv.SwfUrl, 0, false, false, false, false, false, false,false);
            }
        }

        private void ShowErrorReport(Exception ex)
        {
            ErrorReport er = new ErrorReport(ex);
            er.ShowDialog();
        }

        private void 在线升级IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StateTips("正在检测新版本...");
            Thread th = new Thread(ClickCheckUpdate);
            //以因为数字证书等，不能以IsBackgroud的方式了，强制更新时，如果程序关闭就会导致安装出问题
            th.IsBackground = false;
            // The existing comment explains why this thread is not a background thread: a forced
            // update must not be cut off when the program closes.
            th.Start();
        }

        /// <summary>
        /// 手动检测更新
        /// </summary>
        private void ClickCheckUpdate()
        {
            // Asks the update service about local version "2.2.2". A failed call shows a message,
            // is logged and clears the tip.
            _torneVik.GameBox.UI.Com.Interface.AutoUpdate.VersionInfo vi;
            try
            {
                Com.Interface.AutoUpdate.AutoUpdate au = new _torneVik.GameBox.UI.Com.Interface.AutoUpdate.AutoUpdate();
                vi = au.CheckUpdate("2.2.2");                
            }
            catch (Exception ex)
            {
                MessageBox.Show("检测更新失败，请重试", "自动更新", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);               
                Manage.LogManage log = new _torneVik.GameBox.Manage.LogManage();
                log.writeLog(ex, Utils.GetStartPath() + "\\Log");
                StateTips(string.Empty);
                return;
            }

            // Version compares each component as a number, so a server version "2.10.0" counts as
            // newer than "2.2.2" even though it would sort lower as a string.
            if (new Version(vi.Version) > new Version("2.2.2"))
            {
                if (MessageBox.Show("  发现有新的版本可用，是否立即更新？   ", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    StartUpdate(vi.UpgradeUrl, vi.Version, vi.PublishDate, vi.UpdateContent, false);
                }
            }
            else
                MessageBox.Show("您的程序已经是最新版本了！", "自动更新", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            StateTips(string.Empty);
        }
        /// <summary>
        /// Stores the server's update details in fields before any Invoke, because the prompt
        /// methods read those fields on the form's thread. UpdateType 2 asks the user and type 3
        /// forces the update; either one acts only when the server version is newer.
        /// </summary>
        private void CheckUpdate()
        {            
            Com.Interface.AutoUpdate.AutoUpdate au = new _torneVik.GameBox.UI.Com.Interface.AutoUpdate.AutoUpdate();
            Com.Interface.AutoUpdate.VersionInfo vi = au.CheckUpdate("2.2.2");
            updateSetupUrl = vi.UpgradeUrl;
            upVersion = vi.Version;           
            upPublishDate = vi.PublishDate;
            upContent = vi.UpdateContent;
            switch (vi.UpdateType)
            {
                case 1://不用更新
                    break;
                case 2://提醒更新
                    {
                        //如果有新版本
                        if (CheckVersion("2.2.2", vi.Version))
                        {

                            this.Invoke(new SetVisibleDelegate(tipsUpdateMessageBox));
                        }
                    }
                    break;
                case 3://强制更新
                    {
                        //强制更新的时候，可能因为本次服务器程序有更新，其数据与游戏盒不能兼容，所以要强制更新
                        if (CheckVersion("2.2.2", vi.Version))
                        {
                            this.Invoke(new SetVisibleDelegate(qianzhiUpdateMessageBox));                         
                        }
                    }
                    break;
            }
        }

        private void tipsUpdateMessageBox()
        {
            if (MessageBox.Show("  发现有新的版本可用，是否立即更新？   ", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                StartUpdate(updateSetupUrl, upVersion, upPublishDate, upContent,false);
            }
        }

        /// <summary>
        /// Disables the main tab control and the status bar before opening the update dialog with
        /// isAutoUpdate true, so the form cannot be used for other tasks while the forced update
        /// runs.
        /// </summary>
        private void qianzhiUpdateMessageBox()
        {
            MessageBox.Show("您的艾克游戏盒必须升级之后才可以继续使用\r\n\r\n点击确定开始自动升级！", "自动升级", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            StateTips("必须升级后才能继续使用！请升级");
            rptParentTab.Enabled = false;
            rptStatusBar.Enabled = false;
            StartUpdate(updateSetupUrl, upVersion, upPublishDate, upContent, true);               
        }

        private bool CheckVersion(string localVersion, string serverVersion)
        {
            // An equal version gives false. "2.2.10" against "2.2.2" gives true because 10 > 2 is
            // compared numerically.
            return new Version(serverVersion) > new Version(localVersion);
        }

        /// <summary>
        /// 开始自动更新
        /// </summary>
        /// <param name="downloadurl">安装包下载地址</param>
        /// <param name="version">版本号</param>
        /// <param name="publishdate">发布日期</param>
        /// <param name="updatecontent">升级内容</param>
        private void StartUpdate(string downloadurl, string version, string publishdate, string updatecontent,bool isAutoUpdate)
        {
            // Opens the AutoUpdate dialog modally; isAutoUpdate passes on whether the update was
            // forced.
            AutoUpdate autoUpdate = new AutoUpdate(downloadurl, version, publishdate, updatecontent, isAutoUpdate);
            autoUpdate.ShowDialog();
        }

        #endregion       

        private void 报错EToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 测试WebServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Com.Interface.Users.Users user = new _torneVik.GameBox.UI.Com.Interface.Users.Users();
            // Calls the users service's HelloWorld method and shows whatever string it returns.
            MessageBox.Show(user.HelloWorld());
        }

        #region WebBrowerEvet

        /// <summary>
        /// While both progress values are positive, the progress panel replaces the tips panel.
        /// Otherwise the bar is reset and the tips panel returns.
        /// </summary>
        private void SetWebBrowserProgressBar(WebBrowser webBrowser, WebBrowserProgressChangedEventArgs e)
        {
            if (e.CurrentProgress > 0 && e.MaximumProgress > 0)
            {
                rptState_Tips_panel.Visible = false;
                rptState_progressBar_panel.Visible = true;
                rptState_progressBar.Maximum = Convert.ToInt32(e.MaximumProgress);
                // Math.Min caps the value at Maximum, because ProgressBar rejects a value above
                // it; current 120 with maximum 100 sets 100.
                rptState_progressBar.Value = Math.Min(Convert.ToInt32(e.CurrentProgress), rptState_progressBar.Maximum);
            }
            else
            {
                rptState_progressBar.Value = 0;
                rptState_Tips_panel.Visible = true;
                rptState_progressBar_panel.Visible = false;
            }
        }

        private void rptWebBrowser_Played_NavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            // Only this one status code switches the played-games browser to the local error page;
            // other navigation errors are left alone.
            if (e.StatusCode == -2146697211)
            {
                rptWebBrowser_Played.Url = new Uri(Utils.GetStartPath() + "/html/error.html");
            }
        }

        private void rptwebBrowser_Center_NavigateError(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            MessageBox.Show(e.StatusCode.ToString());
            // For the same status code, the center browser loads the local error page and the
            // failed URL is written to the log.
            if (e.StatusCode == -2146697211)
            {
                rptwebBrowser_Center.Navigate(Utils.GetStartPath() + "/html/error.html");
                Manage.LogManage log = new _torneVik.GameBox.Manage.LogManage();
                log.writeLog("无法链接到服务器，地址为：" + e.Url, Utils.GetStartPath() + "\\Log");
            }
        }

        private void rptwebBrowser_Center_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            SetWebBrowserProgressBar(rptwebBrowser_Center, e);
        }

        #endregion

        #region 传输进度条

        /// <summary>
        /// Adding or removing a handler passes it straight to m_Download.Completed, so m_Download
        /// must exist before anyone subscribes.
        /// </summary>
        public event EventHandler<DTaskEventArgs> Completed
        {
            add { m_Download.Completed += value; }
            remove { m_Download.Completed -= value; }
        }

        /// <summary>
        /// Forwards to the task manager's event on m_Download in the same way.
        /// </summary>
        public event EventHandler<DTaskEventArgs> TaskCompleted
        {
            add { m_Download.TaskMag.TaskCompleted += value; }
            remove { m_Download.TaskMag.TaskCompleted -= value; }
        }

        /// <summary>
        /// Binds the close-form window message to dFormClose and builds the download task table. It
        /// copies the speed limit from systemInfo and binds the table through bindingSource1.
        /// </summary>
        private void userInit()
        {
            m_message.BindEvent((WMessage.DF_wParam)WMessage.msgType.DCloseform, dFormClose);

            //数据表
            m_TaskTable = new DataTable();
            m_TaskTable.Columns.Add("Image", typeof(Image));
            m_TaskTable.Columns.Add("TaskName", typeof(String));
            m_TaskTable.Columns.Add("TaskType", typeof(String));
            m_TaskTable.Columns.Add("ProgressBar", typeof(Double));
            m_TaskTable.Columns.Add("Size", typeof(String));
            m_TaskTable.Columns.Add("Speed", typeof(String));
            m_TaskTable.Columns.Add("TimeSpent", typeof(String));
            m_TaskTable.Columns.Add("TimeLeft", typeof(String));
            m_TaskTable.Columns.Add("State", typeof(String));
            m_TaskTable.Columns.Add("Task", typeof(DTask));
            // TaskName is the primary key, so DataTable rejects a second row with an existing task
            // name.
            m_TaskTable.PrimaryKey = new DataColumn[] { m_TaskTable.Columns["TaskName"] };

            //下载任务
            Download.SpeedLimit = systemInfo.SpeedLimit;

            //默认显示数据绑定
            bindingSource1.DataSource = m_TaskTable;
        }

        protected void dFormClose(ref Message m)
        {
            this.Close();
        }

        #endregion

        private void 下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

       

        private void 游戏下载ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the download window without blocking, handing it the tray icon and two empty
            // strings.
            new GameDownload(notifyIcon1, "", "").Show();
        }

        private void Start_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used; any others are ignored.
            string fileName = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            if (Utils.GetFileSuffix(fileName) != "swf")
            {
                MessageBox.Show("只能播放swf文件！", "格式错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            StartPlayer(fileName, 0, false, false, false, false, false, false,false);
        }

        private void Start_DragEnter(object sender, DragEventArgs e)
        {
            // Accepting file drops with the Link effect is what lets DragDrop fire; any other data
            // is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        private void 测试自动安装ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Thread th = new Thread(StartTest);
            // A background thread, so closing the program ends this test run.
            th.IsBackground = true;
            th.Start();
        }

        public void StartTest()
        {           
            string fileName = Utils.GetStartPath() + "/LocalGame/单机游戏/益智休闲/大鱼吃小鱼v1.2精装完全版.exe";

            Process p = new Process();
            p.StartInfo.FileName = fileName;
            p.StartInfo.UseShellExecute = true;
            // The install directory is the lowercased path with ".exe" removed, so a file at
            // …/Game.exe installs into …/game.
            string Fn = fileName.ToLower().Replace(".exe", "");
            p.StartInfo.Arguments = "/sp- /VERYSILENT /NOCANCEL /SUPPRESSMSGBOXES /dir=" + Fn + " /TASKS= /LOG= ";
            p.StartInfo.RedirectStandardInput = false;
            p.StartInfo.RedirectStandardOutput = false;
            p.Start();
            // Blocks this worker thread until the installer exits, then reports completion.
            p.WaitForExit();
            MessageBox.Show("安装完成！");
        }

        private void 刷新游戏SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Comparing the tip text with the in-progress message keeps a second refresh from
            // starting while one is still showing that tip.
            if (rptTips.Text != "正在更新今日最新游戏......")
                Page_UpdatePage();         
        }

        private void 官方网站CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://box.playsite.example/?src=gamebox");
        }

        private void 我要发布游戏PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://support.playsite.example/forumdisplay.php?fid=9");
        }

        private void 我有建议要提MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://support.playsite.example/forumdisplay.php?fid=4");
        }

        private void 系统设置SToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //如果用户是管理员，那么直接弹出菜单窗体
            if (UAC.IsAdmin)
                new SysConfig().ShowDialog();
            else
                Program.ElevatedExecute();
        }

        private void 技术支持SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://support.playsite.example");
        }

        private void 查看电脑信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 后退ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Back, forward and refresh in this menu all act on rptwebBrowser_Center only.
            rptwebBrowser_Center.GoBack();
        }

        private void 前进ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptwebBrowser_Center.GoForward();
        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptwebBrowser_Center.Refresh();
        }
    }
}
