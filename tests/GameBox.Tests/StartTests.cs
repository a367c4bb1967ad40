/*
 * Checks the main window as the program shows it at start-up: tray icon, the pages it writes, tab
 * and toggle buttons, and the desktop shortcut for a flash game. ShowStart, also used by
 * PortalTests, keeps start-up from asking anything. It appends an update entry and makes sure
 * today's home-page zip exists, deletes the three pages so that their reappearance marks start-up
 * as done, and runs the job on the shown window. It then writes the update file back, resets the
 * exit setting and removes any zip it created.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Control;
using _torneVik.GameBox.UI;
using Xunit;

namespace _torneVik.GameBox.Tests
{
    public class StartTests
    {
        static T Field<T>(object o, string name)
        {
            // The cast throws InvalidCastException if the field is not of type T.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void Click(System.Windows.Forms.Control control)
        {
            // Calls the protected OnClick by reflection, since a PictureBox has no PerformClick.
            typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The pages start-up writes. ShowStart deletes them first, so finding all three means
        /// start-up has run again.
        /// </summary>
        static readonly string[] Pages = { "/html/localgame/default.html", "/html/myfav/default.html", "/html/played/flashgame.html" };

        /// <summary>
        /// Shows the main window as the program starts it: no newer version on the update service and
        /// today's home page already there, so no box asks anything. Waits until the start-up has written
        /// the local, favourites and played pages.
        /// </summary>
        internal static void ShowStart(Action<Start> job)
        {
            string update = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services-data", "Update.txt");
            string zip = Utils.GetStartPath() + "/html/home/ServerHome/Home_" + DateTime.Now.ToString("yyyyMMdd") + ".zip";
            byte[] saved = File.ReadAllBytes(update);
            // True only when the zip is missing. Only then is an empty one created, and later
            // deleted, so an existing zip is left as it is.
            bool zipMade = !File.Exists(zip);
            try
            {
                File.AppendAllText(update, "2.2.2\thttp://down.playsite.example/setup/GameBoxSetup_2.2.2.exe\t2024-01-01\t-\t0\n");
                if (zipMade) File.WriteAllBytes(zip, new byte[0]);
                // Deleted so that the wait below sees only pages written by this start-up.
                foreach (string page in Pages) File.Delete(Utils.GetStartPath() + page);
                Constant.ExitEnter = false; // closing would ask first
                using (Start start = new Start())
                {
                    start.Show();
                    DateTime until = DateTime.Now.AddSeconds(20);
                    // Pumps messages until all three pages exist or 20 seconds pass. The next line
                    // pumps for one more second, for work still queued.
                    while (!Array.TrueForAll(Pages, p => File.Exists(Utils.GetStartPath() + p)) && DateTime.Now < until)
                        Application.DoEvents();
                    for (DateTime t = DateTime.Now.AddSeconds(1); DateTime.Now < t; ) Application.DoEvents();
                    job(start);
                    // Closed before the using block disposes it. ExitEnter is false at this point,
                    // so closing asks nothing.
                    start.Close();
                }
            }
            finally
            {
                // Set back to true in finally, even when the job fails.
                Constant.ExitEnter = true;
                File.WriteAllBytes(update, saved);
                if (zipMade) File.Delete(zip);
            }
        }

        [Fact]
        public void Startup_ShowsWindowAndTrayIcon_AndWritesLocalFavouriteAndPlayedPages()
        {
            // Declared outside the job so the icon can be checked after the window has been
            // disposed.
            NotifyIcon tray = null;
            ShowStart(start =>
            {
                Assert.True(start.Visible);
                tray = Field<NotifyIcon>(start, "notifyIcon1");
                Assert.True(tray.Visible);
                Assert.NotNull(tray.Icon);
                foreach (string page in Pages)
                    Assert.True(File.Exists(Utils.GetStartPath() + page), page);
                // The page is read as gb2312 to find the expected text in it.
                Assert.Contains("所在本地游戏共", File.ReadAllText(Utils.GetStartPath() + Pages[0], System.Text.Encoding.GetEncoding("gb2312")));
            });
            // released with the window: its finaliser fails once the program has ended
            Assert.Null(tray.Icon);
        }

        [Fact]
        public void ImageButtons_SelectTabs_AndToggles_Switch()
        {
            ShowStart(start =>
            {
                HJLTabControl tab = Field<HJLTabControl>(start, "rptParentTab");
                for (int i = 1; i <= 6; i++)
                {
                    // imageNav1 to imageNav6 must select tabs 0 to 5 in order.
                    Field<HJLButton>(start, "imageNav" + i).PerformClick();
                    Assert.Equal(i - 1, tab.SelectedIndex);
                }

                Panel statusBar = Field<Panel>(start, "rptStatusBar");
                ToolStripMenuItem statusMenu = Field<ToolStripMenuItem>(start, "状态栏ToolStripMenuItem");
                // Each click switches the status bar: the first hides it and unchecks the menu
                // item, the second shows it again.
                statusMenu.PerformClick();
                Assert.False(statusBar.Visible);
                Assert.False(statusMenu.Checked);
                statusMenu.PerformClick();
                Assert.True(statusBar.Visible);

                // Switches to the tab with the flash max button. Each click on that button must
                // hide or show the PC tree.
                Field<HJLButton>(start, "imageNav2").PerformClick();
                TreeView pcTree = Field<TreeView>(start, "rptHomeLeft_PCTreeView");
                Field<Button>(start, "rptHomeLeft_FlashMax").PerformClick();
                Assert.False(pcTree.Visible);
                Field<Button>(start, "rptHomeLeft_FlashMax").PerformClick();
                Assert.True(pcTree.Visible);

                Field<HJLButton>(start, "imageNav5").PerformClick();
                Panel downLeft = Field<Panel>(start, "rptDown_LeftPanel");
                // The download page's show-left picture switches the left panel's visibility in
                // the same way.
                Click(Field<PictureBox>(start, "rptDown_ShowLeft"));
                Assert.False(downLeft.Visible);
                Click(Field<PictureBox>(start, "rptDown_ShowLeft"));
                Assert.True(downLeft.Visible);
            });
        }

        [Fact]
        public void DesktopShortcut_ForFlashGame_StartsTheProgramWithTheArgumentThatOpensTheGame()
        {
            // as CreateShortcutToDesktop writes it for a flash game
            CreateDesktopShortcut csc = new CreateDesktopShortcut();
            csc.Arguments = "mode=player&gametype=1&gameid=20027";
            csc.Description = "游戏盒";
            csc.ShortcutName = "测试快捷方式20027";
            csc.TargetPath = Utils.GetStartPath(true) + "\\1000yougamebox.exe";
            // The shortcut is written as a .desktop file in the desktop folder, and its Exec line
            // runs the program through mono.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), csc.ShortcutName + ".desktop");
            try
            {
                csc.Save();
                string exec = Array.Find(File.ReadAllLines(file), l => l.StartsWith("Exec="));
                string exe = Path.Combine(Utils.GetStartPath(), "1000yougamebox.exe");
                Assert.Equal("Exec=mono \"" + exe + "\" \"mode=player&gametype=1&gameid=20027\"", exec);

                // Program.Main hands it to PlayerManage.OpenUrlWorks, which opens the game for mode "player"
                string argument = exec.Split('"')[3];
                Assert.Equal("player", Utils.GetParameter("mode", argument));
                Assert.Equal("20027", Utils.GetParameter("gameid", argument));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
