/*
 * Event handlers and public helpers on the main window, covering the home page and the user menu.
 * They toggle the left tree views and side panels, point the embedded browsers at fixed pages or
 * built query URLs, and switch category pages between picture and text list views by rewriting the
 * current address. User-menu items pass an action name together with the current game and login
 * fields to OpenWWW. The public methods let other code read the login ID, prompt for login, open
 * rankings and the intro dialog, and start games. Whether a game opens in the web player or the PC
 * path depends on a game-type value that the code compares with 1 or 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using _torneVik.GameBox.Manage;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Control;
using System.Web;
using _torneVik.GameBox.HtmlCode;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Down;
using System.Runtime.InteropServices;
using System.Data.SqlClient;

namespace _torneVik.GameBox.UI
{
    public partial class Start : Form
    {
        //事件

        private void rptHomeLeft_FlashMax_Click(object sender, EventArgs e)
        {
            // When both trees are showing, the PC tree is hidden and the PC header bar is docked
            // to the bottom, so the Flash tree fills the space. Otherwise, both trees are restored
            // with the Flash tree on top.
            if (rptHomeLeft_PCTreeView.Visible == true && rptHomeLeft_FlashTreeView.Visible == true)
            {
                //隐藏电脑游戏
                rptHomeLeft_PCTopBar.Dock = DockStyle.Bottom;
                rptHomeLeft_PCTreeView.Visible = false;
                rptHomeLeft_FlashTreeView.Dock = DockStyle.Fill;
            }
            else
            {
                rptHomeLeft_FlashTreeView.Visible = true;
                rptHomeLeft_FlashTreeView.Dock = DockStyle.Top;
                // The Flash tree takes half of the window height left after a fixed 180 pixels.
                // For example, a 700-pixel window gives (700 - 180) / 2 = 260.
                rptHomeLeft_FlashTreeView.Height = (this.Height - 180) / 2;
                rptHomeLeft_PCTopBar.Dock = DockStyle.Top;
                rptHomeLeft_PCTreeView.Visible = true;
            }
        }

        private void rptHomeLeft_PCMax_Click(object sender, EventArgs e)
        {
            // When both trees are showing, only the Flash tree is hidden and no docking is
            // changed. The else branch applies the same restore layout as the Flash button.
            if (rptHomeLeft_FlashTreeView.Visible == true && rptHomeLeft_PCTreeView.Visible == true)
            {
                //隐藏flash游戏
                rptHomeLeft_FlashTreeView.Visible = false;
            }
            else
            {
                rptHomeLeft_FlashTreeView.Visible = true;
                rptHomeLeft_FlashTreeView.Dock = DockStyle.Top;
                rptHomeLeft_FlashTreeView.Height = (this.Height - 180) / 2;
                rptHomeLeft_PCTopBar.Dock = DockStyle.Top;
                rptHomeLeft_PCTreeView.Visible = true;
            }
        }

        private void 小游戏页面预览ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptwebBrowser_Center.Url = new Uri("http://boxpage.site.example/Template/Class/box_class.html");
        }

        private void 新首页预览ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptwebBrowser_Center.Url = new Uri("http://www.site.example/GameBox/Home/Center/Index.aspx");
        }

        private void 首页右侧预览ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rptwebBrowser_Right.Url = new Uri("http://boxflashpage.site.example/home/right/index.html");
        }

        private void rptHomeTop_ImgView_Click(object sender, EventArgs e)
        {
            string url = rptwebBrowser_Center.Url.ToString();
            // The rewrite only applies to category or tag pages. The IndexOf checks are
            // case-sensitive, so "/Class/" does not match.
            if (url.IndexOf("/class/") != -1 || url.IndexOf("/tag/") != -1)
            {
                // This switches from the text list to the picture view by removing every "-list".
                // For example, ".../tag/5/fav-list.html" becomes ".../tag/5/fav.html".
                rptwebBrowser_Center.Url = new Uri(url.Replace("-list", ""));
            }
        }

        private void rptHomeTop_TxtView_Click(object sender, EventArgs e)
        {
            string url = rptwebBrowser_Center.Url.ToString();
            if (url.IndexOf("/class/") != -1 || url.IndexOf("/tag/") != -1)
            {
                // The guard stops "-list" from being added twice, because "index-list" still
                // contains "index" and would otherwise become "index-list-list".
                if (url.IndexOf("-list") == -1)//不包含-list
                {
                    //包含.html
                    url = url.Replace("index", "index-list");
                    // Each sort key is replaced wherever it occurs in the whole URL, not only in
                    // the file name. For example, ".../class/12/click.html" becomes
                    // ".../class/12/click-list.html".
                    url = url.Replace("click", "click-list");
                    url = url.Replace("fav", "fav-list");
                    url = url.Replace("score", "score-list");
                    url = url.Replace("comments", "comments-list");

                    rptwebBrowser_Center.Url = new Uri(url);
                }
            }
        }

        /// <summary>
        /// 获取用户的登陆ID（其实是UserID|用户名，为了方便在提交分数时，给网站的判断使用）
        /// </summary>
        /// <returns></returns>
        public string GetUserID()
        {
            // A logged-in user with ID 15 and name "abc" yields "15|abc". If either field is
            // unset, the placeholder "_" is returned instead.
            if (userID != 0 && userName != string.Empty)
                return userID + "|" + userName;
            else
                return "_";
        }

        /// <summary>
        /// 用户还没登陆，不能提交分数时，弹出对话框提示登陆
        /// </summary>
        public void LoginCommentScore(string score, string goUrl)
        {
            // The score is only shown here. The goUrl is passed on with true, while
            // LoginOpenGeRenTop passes false.
            MessageBox.Show("您的本次成绩为：" + score + "，但您还未登陆，无法提交分数，请登陆并保存分数！", "请登陆", MessageBoxButtons.OK, MessageBoxIcon.Information);
            UserLoginComment(goUrl, true);
        }

        /// <summary>
        /// 未登陆打开个人中心中的排行
        /// </summary>
        /// <param name="url">登陆后打开的地址</param>
        public void LoginOpenGeRenTop(string url)
        {
            MessageBox.Show("您必须登陆之后才能查看个人成绩！", "请登陆", MessageBoxButtons.OK, MessageBoxIcon.Information);
            UserLoginComment(url, false);
        }

        /// <summary>
        /// 打开游戏榜单
        /// </summary>
        /// <param name="gameID">游戏ID</param>
        /// <param name="ranktype">指定显示的标签；1-今日榜单 2-总榜 3-本周榜 4-本月榜 5-上周榜 6-上月榜 7-继续昨日 8-继续上周 9-继续上月 10-获奖榜</param>
        public void OpenScoreTop(int gameID, int ranktype)
        {
            // The tab is switched first so that the center browser is visible when the ranking
            // page loads. The ranktype value is sent to the server as given, without a range
            // check.
            rptParentTab.SelectedIndex = 1;
            rptwebBrowser_Center.Url = new Uri("http://pk.portal.example/rank/gameboxranklist.aspx?GameID=" + gameID + "&ranktype=" + ranktype);
        }

        /// <summary>
        /// 右菜单开始游戏
        /// </summary>
        private void StartGame_Menu()
        {
            // Game type 1 goes to the web player with no class (0 and an empty name). Every other
            // type hands the whole rightMenuParameter to PCRunGame.
            if (rightMenuParameter.GameType == 1)
                StartPlayerWeb2(rightMenuParameter.GameID, rightMenuParameter.GameName, 0, "", rightMenuParameter.GamePath, rightMenuParameter.SmallPic);
            else
            {
                PCRunGame(rightMenuParameter);
            }
        }

        public void SearchOpenGame(int gametype, int gameID, string gameName, int classID, string className, string gameUrl, string smallPic)
        {
            // Unlike StartGame_Menu, non-web results open the intro dialog instead of starting
            // directly. Any further action is decided there.
            if (gametype == 1)
                StartPlayerWeb2(gameID, gameName, classID, className, gameUrl, smallPic);
            else
            {
                OpenIntro(gameID, gameName, classID, gametype, gameUrl, smallPic);
            }
        }

        private void rptHomeCenter_SearchComment_Click(object sender, EventArgs e)
        {
            string skey = rptHomeCenter_SearchKey.Text.Trim();
            // An empty box and the placeholder prompt text both count as no keyword. The box is
            // cleared and focused so the user can type at once.
            if (skey == string.Empty || skey == "请输入关键词...")
            {
                MessageBox.Show("请输入关键词！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                rptHomeCenter_SearchKey.Text = "";
                rptHomeCenter_SearchKey.Focus();
            }
            else
            {
                // The type stays 0 when neither radio button is checked, and it is sent as 0.
                int gametype = 0;
                if (rptHomeCenter_SearchType1.Checked) gametype = 1;
                else if (rptHomeCenter_SearchType2.Checked) gametype = 2;

                // EscapeDataString percent-encodes the keyword, so spaces and non-ASCII characters
                // survive in the query string.
                rptwebBrowser_Center.Url = new Uri("http://so.portal.example/gamebox/Search.aspx?k=" + Uri.EscapeDataString(skey) + "&gametype=" + gametype);
            }
        }

        public void SetSearchKeyword(string key)
        {
            rptHomeCenter_SearchKey.Text = key;
        }

        private void rptDown_ShowLeft_Click(object sender, EventArgs e)
        {
            // The previous image is disposed before a new one is loaded. Image.FromFile keeps its
            // file open until the image is disposed, so skipping this would leak handles on each
            // toggle.
            if (rptDown_ShowLeft.Image != null) rptDown_ShowLeft.Image.Dispose();
            if (rptDown_LeftPanel.Visible)
            {
                // The arrow image shows the state the click will produce: right when the panel is
                // about to be hidden, left when it is about to be shown.
                rptDown_ShowLeft.Image = Image.FromFile(Utils.GetStartPath() + "/Skins/Black/right.gif");
                rptDown_LeftPanel.Visible = false;
            }
            else
            {
                rptDown_ShowLeft.Image = Image.FromFile(Utils.GetStartPath() + "/Skins/Black/left.gif");
                rptDown_LeftPanel.Visible = true;
            }
        }

        /// <summary>
        /// 打开游戏的简介
        /// </summary>
        /// <param name="gameID">游戏ID</param>
        /// <param name="gameName">游戏名称</param>
        /// <param name="gameType">游戏类型</param>
        /// <param name="gameUrl">游戏路径</param>
        /// <param name="smallPic">游戏小图标</param>
        public void OpenIntro(int gameID, string gameName, int classID, int gameType, string gameUrl, string smallPic)
        {
            OpenGameIntro ogi = new OpenGameIntro(gameID, gameName, classID, gameType, gameUrl, smallPic);
            // ShowDialog blocks until the intro closes. The dialog's result properties are read
            // after that.
            ogi.ShowDialog();
            ogi.Dispose();

            // Only PC games (type 2) act on the result, and only when a button closed the dialog.
            // ReturnType 0 means no action, 1 means download, and any other value means run.
            if (gameType == 2)
            {
                if (ogi.IsButton)
                {
                    if (ogi.ReturnType != 0)
                    {
                        if (ogi.ReturnType == 1)
                            PCGameDownload(ogi.GameID, ogi.GameName, ogi.GameUrl, ogi.SmallPic);
                        else
                            PCRunGame(ogi.GameID);
                    }
                }
            }
        }

        private void rptWebGameTop_Click(object sender, EventArgs e)
        {
            rptwebBrowser_Center.Url = new Uri("http://boxflashpage.portal.example//Top/wangye/hot.html");
        }

        private void 状态栏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rptStatusBar.Visible)
                rptStatusBar.Visible = false;
            else
                rptStatusBar.Visible = true;
            // The menu check mark is copied from the bar's actual visibility, so the two cannot
            // drift apart.
            状态栏ToolStripMenuItem.Checked = rptStatusBar.Visible;
        }

        private void 什么是会员信息同步ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("会员信息同步是指将您本机的游戏记录（收藏记录、玩过的游戏记录等）与服务器端保持一致。\r\n\r\n这样当您本机记录丢失时依然可以通过同步来恢复，而且换一台重新或重新安装了游戏盒软件，也可以通过此功能恢复记录。", "帮助", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void rptUserInfoMenu_个人中心_Click(object sender, EventArgs e)
        {
            // All these user-menu handlers build the same query string and differ only in the
            // action value. The game fields come from the last right-click selection in
            // rightMenuParameter.
            string url = "action=usercenter&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_个人主页_Click(object sender, EventArgs e)
        {
            string url = "action=userpage&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_我的新鲜事_Click(object sender, EventArgs e)
        {
            string url = "action=myweibo&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_我的帖子_Click(object sender, EventArgs e)
        {
            string url = "action=myarticle&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_我的日志_Click(object sender, EventArgs e)
        {
            string url = "action=mydiary&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_我的相册_Click(object sender, EventArgs e)
        {
            string url = "action=myphoto&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_我的圈子_Click(object sender, EventArgs e)
        {
            string url = "action=mygroups&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_艾克社区_Click(object sender, EventArgs e)
        {
            string url = "action=gameclub&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_同步收藏记录_Click(object sender, EventArgs e)
        {
            // The two sync items call their own sync routines directly instead of opening a page.
            StartSynFav();
        }

        private void rptUserInfoMenu_游戏盒用户支持_Click(object sender, EventArgs e)
        {
            string url = "action=gameboxsupport&gameid=" + rightMenuParameter.GameID + "&gametype=" + rightMenuParameter.GameType + "&userid=" + userID + "&username=" + userName + "&password=" + password;

            OpenWWW(url);
        }

        private void rptUserInfoMenu_同步最近玩过的记录_Click(object sender, EventArgs e)
        {
            StartSynPlayed();
        }

        private void rptPlayed_pictureBox_Click(object sender, EventArgs e)
        {
            // This follows the same image dispose-then-load toggle as the download panel arrow.
            if (rptPlayed_pictureBox.Image != null) rptPlayed_pictureBox.Image.Dispose();
            if (rptPlayed_LeftPanel.Visible)
            {
                rptPlayed_pictureBox.Image = Image.FromFile(Utils.GetStartPath() + "/Skins/Black/right.gif");
                rptPlayed_LeftPanel.Visible = false;
            }
            else
            {
                rptPlayed_pictureBox.Image = Image.FromFile(Utils.GetStartPath() + "/Skins/Black/left.gif");
                rptPlayed_LeftPanel.Visible = true;
            }
        }

        private void rptHomeRight_LogMax_Click(object sender, EventArgs e)
        {
            // This only flips the log browser's visibility. No layout or docking changes.
            if (rptwebBrowser_tornevikLog.Visible)
                rptwebBrowser_tornevikLog.Visible = false;
            else
                rptwebBrowser_tornevikLog.Visible = true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit dispose, not during finalization.
            // base.Dispose still runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
                notifyIcon1.Dispose(); //Mono的NotifyIcon不加入components：在此释放，否则它在退出后的终结器中出错
            }
            base.Dispose(disposing);
        }
    }
}
