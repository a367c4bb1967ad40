/*
 * Drives the program's portal features end to end: sign-in, favourites and played-game sync,
 * update checks, the daily home page, and flash and PC game downloads. PortalServer starts a
 * Python server on a free loopback port and makes it WebRequest's default proxy, so requests that
 * go through that proxy reach the local server; xUnit shares one instance across every PortalTests
 * test. Tests reach private members through the Field, SetField and Call reflection helpers, and
 * back up each config or data file they change, writing the saved bytes back in finally. WaitFor
 * pumps window messages so that work the program's threads Invoke onto a form can run.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Down;
using _torneVik.GameBox.Manage;
using _torneVik.GameBox.UI;
using _torneVik.GameBox.UI.Com.Interface.Users;
using Xunit;

namespace _torneVik.GameBox.Tests
{
    /// <summary>
    /// The portal's file server stand-in (stubs/portal/server.py) on a free port, used as the proxy.
    /// </summary>
    public class PortalServer : IDisposable
    {
        Process server;
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the proxy in place
        /// before the server's proxy replaces it, and Dispose puts it back.
        /// </summary>
        IWebProxy proxy = WebRequest.DefaultWebProxy;

        public PortalServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one folder at a time from the output folder until one holds the script.
            // TrimEnd matters because BaseDirectory ends in a separator: "/a/bin/" trimmed is
            // "/a/bin", whose parent is "/a". If no ancestor holds the script, GetDirectoryName
            // ends at null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "stubs/portal/server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // Binding port 0 makes the OS choose an unused loopback port; the listener is stopped
            // right away so the server can bind the same number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // --stdin: the server also ends when this process does
            server = Process.Start(new ProcessStartInfo("python3", "stubs/portal/server.py " + port + " --stdin") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true });
            // Up to 50 attempts, 100 ms apart (about 5 seconds), until a connection succeeds. If
            // none does, the loop just ends and the proxy is set anyway.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // Set only once the server answers. It applies to every later WebRequest in this
            // process, the program's own included.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = proxy;
            // WaitForExit lets the process end fully before the fixture is gone.
            server.Kill();
            server.WaitForExit();
        }
    }

    /// <summary>
    /// IClassFixture creates one PortalServer before this class's first test and disposes it after
    /// its last one.
    /// </summary>
    public class PortalTests : IClassFixture<PortalServer>
    {
        /// <summary>
        /// The tests rewrite files here and restore them afterwards, as they do with the program's
        /// config files.
        /// </summary>
        static string Data(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services-data", file);
        }

        static object Field(object o, string name)
        {
            // Looks only at fields declared on the runtime type. If the name is not found,
            // GetField returns null and the GetValue call throws NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        static object Call(object o, string name, params object[] args)
        {
            // Takes the first method with that name and the same number of parameters, without
            // checking their types. Call(ul, "rptUserLogin_Click", null, EventArgs.Empty) passes a
            // two-element array, so it matches the two-parameter handler. Exceptions thrown by the
            // method arrive wrapped in TargetInvocationException.
            foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(o, args);
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// Runs the job with a control touched off its window's thread throwing, as Windows does under a debugger.
        /// </summary>
        static void CrossThreadChecked(Action job)
        {
            // A static, process-wide flag: inside the job, touching a control from a thread other
            // than its owner's throws InvalidOperationException. The finally sets it back to false
            // for later tests.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            try { job(); }
            finally { System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false; }
        }

        /// <summary>
        /// Signs in as the sample account through the login dialog, as the user would.
        /// </summary>
        static UserLogin Login()
        {
            // a failed login opens a message box: fail here instead
            Assert.NotNull(new Users().UsersLogin("demo", "demo123", "YOUR_SERVICE_KEY"));
            UserLogin ul = new UserLogin();
            // Reading Handle creates the window handle without showing the form, which the login
            // thread's Invoke calls need.
            IntPtr handle = ul.Handle;
            ((TextBox)Field(ul, "rptUserName")).Text = "demo";
            ((TextBox)Field(ul, "rptUserPass")).Text = "demo123";
            // the button logs in on a thread of its own, which closes the dialog when it is done
            CrossThreadChecked(() =>
            {
                // WaitFor keeps pumping messages so the login thread's Invoke calls run and the
                // dialog can dispose itself. The dialog is returned disposed, and callers read its
                // user properties.
                Call(ul, "rptUserLogin_Click", null, EventArgs.Empty);
                Assert.True(WaitFor(() => ul.IsDisposed));
            });
            return ul;
        }

        [Fact]
        public void Login_SavesStateForNextStart_LogoutClearsIt()
        {
            // Signing in writes saved login state here, so the whole file is backed up and written
            // back in finally.
            string config = Utils.GetStartPath() + "/Config/Users.config";
            byte[] saved = File.ReadAllBytes(config);
            try
            {
                using (UserLogin ul = Login())
                {
                    Assert.Equal(1, ul.UserID);
                    Assert.Equal("小明", ul.NickName);
                }
                using (Start start = new Start())
                {
                    IntPtr handle = start.Handle;
                    // Start reads the saved state left by the login above; the user ID and name
                    // must come back.
                    Call(start, "CheckUserLoginState");
                    Assert.Equal(1, Field(start, "userID"));
                    Assert.Equal("demo", Field(start, "userName"));

                    // The logout handler must clear both the form's user ID and the saved config:
                    // ID 0 and an empty password.
                    Call(start, "rptUserInfoMenu_退出登陆_Click", null, EventArgs.Empty);
                    Assert.Equal(0, Field(start, "userID"));
                    Assert.Equal(0, UserConfig.GetInfo().UserID);
                    Assert.Equal(string.Empty, UserConfig.GetInfo().Password);
                }
            }
            finally
            {
                File.WriteAllBytes(config, saved);
            }
        }

        [Fact]
        public void Sync_UploadsLocalFavouritesAndAddsTheServersFavouritesAndPlayedGames()
        {
            string[] files = { Data("Fav.txt"), Data("Played.txt"), Utils.GetStartPath() + "/Config/Users.config" };
            byte[][] saved = Array.ConvertAll(files, File.ReadAllBytes);
            FavDAO fav = new FavDAO();
            PlayedGameDAO played = new PlayedGameDAO();
            try
            {
                // The server's favourites file gets one row for user 1, game 101, and its played
                // file gets game 102 played 3 times. After the sync, the uploaded local favourite
                // must also appear in this favourites file.
                File.WriteAllText(files[0], "#UserID\tGameID\tCreateTime\n1\t101\t2024-05-01 20:00:00\n");
                File.WriteAllText(files[1], "#UserID\tGameID\tPlayeNum\tLastPlayeTime\n1\t102\t3\t2024-05-02 21:30:00\n");
                // Removes any local copies of 101 and 102 so that only the sync can add them, and
                // adds a favourite that exists only locally and must be uploaded.
                fav.Delete(101);
                played.Delete(102, 1);
                fav.Add(new FavInfo { GameID = 987101, GameName = "本地收藏" });

                using (UserLogin ul = Login())
                using (Start start = new Start())
                {
                    // a refused sync opens a message box: fail here instead
                    DataSet none = new DataSet();
                    // A DataSet with one table holding only a GameID column and no rows, so
                    // nothing is uploaded. The test requires a result Type of 2 before it goes on.
                    none.Tables.Add().Columns.Add("GameID");
                    Assert.Equal(2, new Users().SynFlashGameFav(ul.UserID, ul.UserName, ul.PassWord, "YOUR_SYNC_KEY", none).Type);
                    // as UserLoginComment takes them over from the dialog
                    SetField(start, "userID", ul.UserID);
                    SetField(start, "userName", ul.UserName);
                    SetField(start, "nickName", ul.NickName);
                    SetField(start, "password", ul.PassWord);
                    // no window handle: the closing message box can't open, the records are kept before it
                    Call(start, "SynUserFav");
                    Call(start, "SynPlayed");
                    // The name and count come from the server's played record, and the GameType 1
                    // filter shows that the row lands among flash games.
                    Assert.Equal("打靶练习", played.GetModel(102).GameName);
                    // on the flash played page
                    Assert.Single(played.GetList("GameType = 1 and GameID = 102").Rows);
                    Assert.Equal(3, played.GetModel(102).PlayNum);
                    // nothing new: no count changes
                    Call(start, "SynPlayed");
                    Assert.Equal(3, played.GetModel(102).PlayNum);
                }

                Assert.Contains("1\t987101\t", File.ReadAllText(files[0]));
                Assert.True(fav.Exists(101, 1));
            }
            finally
            {
                // Removes every record the sync could have added, then writes back the three saved
                // files.
                fav.Delete(987101);
                fav.Delete(101);
                played.Delete(102, 1);
                for (int i = 0; i < files.Length; i++)
                    File.WriteAllBytes(files[i], saved[i]);
            }
        }

        [Fact]
        public void AutoCheckUpdate_SameVersion_TakesTheServersInstallerAndAsksNothing()
        {
            string file = Data("Update.txt");
            byte[] saved = File.ReadAllBytes(file);
            try
            {
                // Appends one tab-separated update entry. CheckUpdate must copy its installer URL
                // and publish date into the form's fields without opening any box.
                File.AppendAllText(file, "2.2.2\thttp://down.playsite.example/setup/GameBoxSetup_2.2.2.exe\t2024-01-01\t-\t1\n");
                using (Start start = new Start())
                {
                    Call(start, "CheckUpdate");
                    Assert.Equal("http://down.playsite.example/setup/GameBoxSetup_2.2.2.exe", Field(start, "updateSetupUrl"));
                    Assert.Equal("2024-01-01", Field(start, "upPublishDate"));
                }
            }
            finally
            {
                File.WriteAllBytes(file, saved);
            }
        }

        [Fact]
        public void UpdateDownload_Stopped_ReturnsNoInstallerAndInstallsNothing()
        {
            // A unique file name in the temp folder, deleted in finally whether or not the
            // assertion passes.
            string file = Path.Combine(Path.GetTempPath(), "setup-" + Guid.NewGuid().ToString("N") + ".exe");
            Label state = new Label();
            HttpDownLoad down = new HttpDownLoad();
            // Set before the call, so the download stops at once; the call must return an empty
            // string.
            down.stopDown = true;
            // an install asks in a box first: close it, so that the test fails instead of waiting
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true })
            {
                timer.Tick += delegate
                {
                    // Walks backwards because closing a form removes it from OpenForms and shifts
                    // the later indexes.
                    for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                        if (Application.OpenForms[i].Text == "更新确认") Application.OpenForms[i].Close();
                };
                try
                {
                    Assert.Equal(string.Empty, down.httpDownFile("http://down.playsite.example/setup/GameBoxSetup_2.3.0.exe", file, new ProgressBar(), state, new Label()));
                }
                finally
                {
                    File.Delete(file);
                }
            }
            // The state label must show the program's stopped text.
            Assert.Equal("已停止", state.Text);
        }

        [Fact]
        public void DailyHomePage_IsDownloadedAndUnpackedIntoHtmlHome()
        {
            // The zip name carries today's date as yyyyMMdd, the name ShowStart also uses.
            string zip = Utils.GetStartPath() + "/html/home/ServerHome/Home_" + DateTime.Now.ToString("yyyyMMdd") + ".zip";
            Assert.True(Directory.Exists(Path.GetDirectoryName(zip)));
            File.Delete(zip);
            try
            {
                StartTests.ShowStart(start =>
                {
                    // ShowStart creates an empty zip when today's is missing, so start-up does not
                    // fetch one. Deleting it here makes UpdatePageStart download it.
                    File.Delete(zip);
                    // on a thread of its own, as the refresh menu's Page_UpdatePage starts it
                    Exception error = null;
                    // Any exception is caught into error instead of escaping the thread, where it
                    // would end the test process.
                    Thread update = new Thread(() => { try { Call(start, "UpdatePageStart"); } catch (Exception e) { error = e; } });
                    CrossThreadChecked(() =>
                    {
                        update.Start();
                        // With the cross-thread check on, any direct control access from the
                        // update thread throws and lands in error. WaitFor pumps messages so its
                        // Invoke calls can complete.
                        Assert.True(WaitFor(() => !update.IsAlive));
                    });
                    Assert.Null(error);
                    Assert.True(File.Exists(zip));
                    // The centre page must be unpacked from the downloaded zip and contain a game
                    // name from the server.
                    Assert.Contains("小球过关", File.ReadAllText(Utils.GetStartPath() + "/html/home/center/index.html"));
                });
            }
            finally
            {
                File.Delete(zip);
                // Removes the folders the unpacking created. ShowStart has already deleted the zip
                // it made.
                foreach (string dir in new[] { "/html/home/center", "/html/home/right" })
                    if (Directory.Exists(Utils.GetStartPath() + dir)) Directory.Delete(Utils.GetStartPath() + dir, true);
            }
        }
        /// <summary>
        /// Lets the window's messages run (Invoke from the download threads) until the condition holds.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            // At most 1500 rounds of 20 ms sleep, about 30 seconds plus message handling. The
            // final check is returned, so a condition that first holds after the last round still
            // counts.
            for (int i = 0; i < 1500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        [Fact]
        public void FlashGame_NotLocal_IsDownloadedSavedWithPictureAndClassAndPlayed()
        {
            LocalGamesDAO local = new LocalGamesDAO();
            LocalGamesClassDAO classes = new LocalGamesClassDAO();
            // Reads GameNum from class 3's row, or 0 if that class has no row yet.
            Func<int> classCount = () => { DataTable dt = classes.GetList("ClassID=3"); return dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0]["GameNum"]); };
            int before = classCount();
            string folder = Utils.GetStartPath() + "/LocalGame/小游戏/101";
            try
            {
                using (Start start = new Start())
                {
                    IntPtr handle = start.Handle;
                    // Game 101 in class 3, with its swf and picture URLs, both fetched through the
                    // proxy.
                    start.StartPlayerWeb2(101, "小球过关", 3, "益智游戏", "http://flash.playsite.example/swf/101.swf", "http://img.playsite.example/pic/101.gif");
                    // the game is saved first, then its class counted
                    Assert.True(WaitFor(() => local.Exists(1, 101) && classCount() == before + 1));
                    LocalGamesInfo game = local.GetModel(101, 1);
                    Assert.True(File.Exists(game.GamePicLocalPath));
                    // The player's Movie must be the saved local file. Both paths go through
                    // FormatLocalPath so that differences in path form do not matter.
                    Assert.Equal(Utils.FormatLocalPath(game.GameLocalPath), Utils.FormatLocalPath(((AxShockwaveFlashObjects.AxShockwaveFlash)Field(start, "axShockwaveFlash1")).Movie));
                    // the first play is recorded as a flash game played
                    DataTable played = new PlayedGameDAO().GetList("GameType = 1 and GameID = 101");
                    Assert.Equal(game.GameLocalPath, played.Rows[0]["GameUrl"]);
                }
            }
            finally
            {
                local.Delete(1, 101, 3);
                new PlayedGameDAO().Delete(101, 1);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Downloads a game into the file with HttpDownLoad and gives its state label's text.
        /// </summary>
        static string DownGame(string url, string fileName, int gameID, int gameClassID, int gameType, string gamePicUrl)
        {
            // A new state label for each call. The icon is disposed once the download returns, and
            // the label's text is read at that point.
            Label state = new Label();
            using (NotifyIcon icon = new NotifyIcon())
                new HttpDownLoad().httpDownFile(url, fileName, "测试游戏", new ProgressBar(), state, new Label(), new Label(), icon,
                    gameID, gameClassID, "测试", "", "", "", gameType, url, gamePicUrl, 0);
            return state.Text;
        }

        [Fact]
        public void GameDownload_ZipAlreadyComplete_IsUnpacked_LargerLocalFile_IsDownloadedAgain()
        {
            LocalGamesDAO local = new LocalGamesDAO();
            string folder = Path.Combine(Path.GetTempPath(), "down-" + Guid.NewGuid().ToString("N")) + "/";
            string zip = "http://down.playsite.example/pc/201.zip", swf = "http://flash.playsite.example/swf/101.swf";
            Directory.CreateDirectory(folder);
            try
            {
                // Fetches the whole zip first, so the local file already matches the server's.
                // DownGame must then only unpack it into Zip/ and record game 201 as type 2.
                new WebClient().DownloadFile(zip, folder + "201.zip");
                Assert.Equal("已完成", DownGame(zip, folder + "201.zip", 201, 0, 2, "http://img.playsite.example/pic/201.gif"));
                Assert.True(File.Exists(folder + "Zip/game.exe"));
                Assert.True(local.Exists(2, 201));
                // the server's file changed to a smaller one
                File.WriteAllBytes(folder + "101.swf", new byte[100]);
                Assert.Equal("已完成", DownGame(swf, folder + "101.swf", 101, 3, 1, "http://img.playsite.example/pic/101.gif"));
                // The local 100-byte file is larger than the server's, so it must be downloaded
                // again, ending at the server's 30 bytes.
                Assert.Equal(30, new FileInfo(folder + "101.swf").Length);
            }
            finally
            {
                if (local.Exists(2, 201)) local.Delete(2, 201, 0);
                if (local.Exists(1, 101)) local.Delete(1, 101, 3);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void GameDownload_PictureMissing_ShowsErrorAndLogsIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "down-" + Guid.NewGuid().ToString("N")) + "/";
            DateTime now = DateTime.Now;
            // Year, month and day are written without zero padding, so the fifth day of month 3
            // gives a folder named 3 and a file ending in 35.txt.
            string log = Utils.GetStartPath() + "/Log/" + now.Year + "/" + now.Month + "/log" + now.Year + now.Month + now.Day + ".txt";
            // The length before the call; a longer log afterwards shows the error was logged.
            long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
            Directory.CreateDirectory(folder);
            try
            {
                Assert.Equal("下载出错", DownGame("http://flash.playsite.example/swf/101.swf", folder + "101.swf", 101, 3, 1, "http://img.playsite.example/pic/missing.gif"));
                Assert.True(new FileInfo(log).Length > logged);
                // A failed picture download must leave no local game record.
                Assert.False(new LocalGamesDAO().Exists(1, 101));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void PCGame_IsDownloadedInPartsInstalledAndFindsItsStartFile()
        {
            LocalGamesDAO local = new LocalGamesDAO();
            string zip = Utils.GetStartPath() + "/LocalGame/单机游戏/小小冒险.zip";
            try
            {
                using (Start start = new Start())
                {
                    IntPtr handle = start.Handle;
                    // the grid's rows change on the window's thread only, whichever download thread reports
                    bool offThread = false;
                    ((DataTable)Field(start, "m_TaskTable")).RowChanged += delegate { offThread |= start.InvokeRequired; };
                    start.PCGameDownload(201, "小小冒险", "http://down.playsite.example/pc/201.zip", "http://img.playsite.example/pic/201.gif");
                    DTask task = ((Download)Field(start, "m_Download")).TaskMag.SearchGameID(201);
                    Label tips = (Label)Field(start, "rptTips");
                    // Waits for the local record, the task's install flag and the cleared tips
                    // label.
                    Assert.True(WaitFor(() => local.Exists(2, 201) && task.TaskData.IsInstallCompleted && tips.Text == string.Empty));
                    string exe = (string)Call(start, "GetPCRunPath", 201, local.GetModel(201, 2).GameLocalPath);
                    Assert.Equal("game.exe", Path.GetFileName(Utils.FormatLocalPath(exe)));
                    Assert.True(File.Exists(exe));

                    // a name with folders in it stays a file of the PC games' folder
                    start.PCGameDownload(202, "../../越界", "http://down.playsite.example/pc/202.zip", "");
                    DTask outside = ((Download)Field(start, "m_Download")).TaskMag.SearchGameID(202);
                    // The task's file must resolve into the same folder as the expected zip, so
                    // the ../ parts of the name do not move it out of that folder.
                    Assert.Equal(Path.GetFullPath(Path.GetDirectoryName(zip)), Path.GetDirectoryName(Path.GetFullPath(Utils.FormatLocalPath(outside.FileName))));
                    ((Download)Field(start, "m_Download")).Remove(outside, 1);

                    // a file that does not match what was received is fetched again, and only then installed
                    local.Delete(2, 201, 0);
                    // Zeros of the same length: the size matches what was received but the content
                    // does not. Calling the completion handler directly must then fetch again
                    // before installing, so no record exists at first.
                    File.WriteAllBytes(zip, new byte[new FileInfo(zip).Length]);
                    Call(start, "TaskMag_Completed", task, EventArgs.Empty);
                    Assert.False(local.Exists(2, 201));
                    Assert.True(WaitFor(() => local.Exists(2, 201) && tips.Text == string.Empty));
                    Assert.False(offThread);
                }
                // the next start lists the installed task as completed
                StartTests.ShowStart(next =>
                {
                    DTask task = ((Download)Field(next, "m_Download")).TaskMag.SearchGameID(201);
                    Assert.Equal(DTaskState.Completed, task.TaskState);
                    Assert.Single(((DataTable)Field(next, "m_TaskTable")).Rows);
                    Assert.Equal("共[1]个下载任务，已完成[1]个", ((ToolStripLabel)Field(next, "rptdown_TaskCount")).Text);
                });
            }
            finally
            {
                // Deletes the saved task list, the local record, the zip and its unpacked folder,
                // so later tests start without them.
                File.Delete(Utils.GetStartPath() + "/DwonloadTaskList.config");
                local.Delete(2, 201, 0);
                File.Delete(zip);
                if (Directory.Exists(zip.Replace(".zip", ""))) Directory.Delete(zip.Replace(".zip", ""), true);
            }
        }
    }
}
