/*
 * Downloads a remote file into a local path with resume support and reports progress to WinForms
 * controls. It reads data in 1 KB chunks and pumps messages with Application.DoEvents between
 * chunks, so the UI stays responsive and stopDown can change during the loop. The two game
 * downloads, httpDownFile with game details and httpDownFlash, finish in SaveData or
 * SaveFlashData. Those download a cover picture, store a LocalGamesInfo record and add a class
 * count. The update overload of httpDownFile instead starts the downloaded installer and exits the
 * application. fileLength, downLength, downLength_continue and stopDown are per-instance state
 * shared by all these methods, and TaskNum is shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Windows.Forms;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Config;

namespace _torneVik.GameBox.Manage
{
    /// <summary>
    /// 被识别为游戏,下载到gamebox目录下
    /// </summary>
    public class HttpDownLoad
    {
        /// <summary>
        /// Shared by all instances: the two game downloads raise it on entry, and only the end of
        /// SaveData or SaveFlashData lowers it. After a stop, an error, an install failure or a
        /// server length of 0 it therefore stays raised.
        /// </summary>
        public static int TaskNum = 0;
        /// <summary>
        /// 继续上次的下载
        /// </summary>
        private long downLength_continue = 0;

        /// <summary>
        /// Total size reported by the server, set from getDownLength at the start of each download
        /// and used as the divisor for progress.
        /// </summary>
        private long fileLength; //需要下载的文件长度
        /// <summary>
        /// Bytes present in the local file so far, starting at the size of a resumed file so
        /// progress includes earlier sessions.
        /// </summary>
        private long downLength;//已经下载文件长度
        /// <summary>
        /// Polled once per received chunk; once it is true, the current download loop ends at its
        /// next chunk.
        /// </summary>
        public bool stopDown;// 停止标志
        #region 构造函数
        public HttpDownLoad()
        {
            fileLength = 0;
            downLength = 0;
            stopDown = false;
        }
        #endregion

        /// <summary>
       /// 得到文件的长度
       /// </summary>
        public long getDownLength(string url)
        {
            // Sends a full request only to read ContentLength and closes the response without
            // reading the body. Any failure shows a message box and returns 0. A server that sends
            // no length gives -1, so callers treat both 0 and -1 as nothing to download.
            try
            {
                WebRequest webRequest = WebRequest.Create(url);
                WebResponse webResponse = webRequest.GetResponse();
                webResponse.Close();
                return webResponse.ContentLength;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return 0;
            }
        }
        /// <summary>
        /// 下载flash、第三游戏
        /// </summary>
        /// <param name="url">下载文件地址(下载地址)</param>
        /// <param name="fileName">下载文件(本地保存完整地址包括文件名)</param>
        /// <param name="gameName">游戏名</param>
        /// <param name="progressBar">游戏下载进度</param>
        /// <param name="label">下载状态</param>
        /// <param name="gamesizeLabel">已下载大小</param>
        /// <param name="speedLabel">下载速度</param>
        /// <param name="notifyicon">系统枉提示</param>
        /// <param name="gameID">游戏id</param>
        /// <param name="gameClassID">游戏类型</param>
        /// <param name="gameClassName">游戏类型名</param>
        /// <param name="gameExplain">游戏说明</param>
        /// <param name="gameMethods">游戏玩法</param>
        /// <param name="gameTag">游戏标签</param>
        /// <param name="gameType">游戏类属额</param>
        /// <param name="gameUrl">游戏下载地址</param>
        /// <param name="gamePicUrl">游戏图片下载地址</param>
        /// <param name="gameSize">游戏大小</param>
        public void httpDownFile(string url, string fileName, string gameName,
            ProgressBar progressBar, Label label, Label gamesizeLabel, Label speedLabel,
            NotifyIcon notifyicon, int gameID, int gameClassID, string gameClassName, string gameExplain, string gameMethods, string gameTag,
            int gameType, string gameUrl, string gamePicUrl, int gameSize)
        {
            // Raised before the length check, so it counts this call even when nothing is
            // downloaded.
            TaskNum++;
            long startPosition = 0; // 上次下载的文件起始位置
            Stream fs = null;
            Stream ns = null;
            // Start time for the average speed, kept as a time of day.
            TimeSpan dTime = DateTime.Now.TimeOfDay;
            fileLength = getDownLength(url);
            // Formatted once for the "共" part of the size label, using the server length.
            string netGameSize = Utils.FormatBytesStr(fileLength);
            // A length of 0 or -1 skips everything: no file is created, no label changes and
            // SaveData is not called.
            if (fileLength > 0)
            {
                // An existing file no larger than the server copy is treated as a partial download
                // and resumed; a larger one goes to the else branch and is truncated. Example:
                // local 409600 bytes, server 1024000 bytes: resume from 409600 with the bar at 40.
                if (File.Exists(fileName) && new FileInfo(fileName).Length <= fileLength)//比服务器上的文件大(文件已更换)则重新下载
                {
                    fs = File.OpenWrite(fileName);
                    // downLength starts at the bytes already on disk, so the progress bar and size
                    // label count them as downloaded.
                    startPosition = downLength = fs.Length;
                    // Long arithmetic before the int cast: 409600 * 100 / 1024000 = 40.
                    progressBar.Value = (int)(downLength * 100 / fileLength);
                    // A file that already matches the server length skips the network entirely and
                    // goes straight to saving the record.
                    if (downLength == fileLength)
                    {
                        fs.Close();
                        fs.Dispose();
                        SaveData(fileName, progressBar, label, gamesizeLabel, speedLabel, notifyicon, gameID, gameName, gameClassID, gameClassName, gameExplain, gameMethods, gameTag, gameType, gameUrl, gamePicUrl, gameSize);
                        return;
                    }
                    // OpenWrite leaves the position at 0, so seeking forward by the file length
                    // from Current moves to the end and new bytes are appended.
                    fs.Seek(startPosition, SeekOrigin.Current);
                    label.Text = "续传文件...";
                }
                else
                {
                    // FileMode.Create also empties a file that was larger than the server copy.
                    fs = new FileStream(fileName, FileMode.Create);
                    startPosition = 0;
                    label.Text = "准备下载...";
                }
                try
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest.Method = "GET";
                    if (startPosition > 0)
                        httpWebRequest.AddRange((int)startPosition);
                    ns = httpWebRequest.GetResponse().GetResponseStream();
                    byte[] btArray = new byte[1024]; //1024 -----> 1K
                    int contentSize = 0;
                    // The first chunk is read before the loop. Each pass writes the current chunk
                    // and then reads the next, so a read of 0 (end of stream) ends the loop.
                    contentSize=ns.Read(btArray, 0, 1024);
                    while (contentSize > 0)
                    {
                        // Stopping closes both streams and returns without SaveData. The partial
                        // file stays on disk for the resume branch above on the next call.
                        if (stopDown)
                        {
                            label.Text = "已停止";
                            fs.Close();
                            fs.Dispose();
                            ns.Close();
                            ns.Dispose();
                            return;
                        }
                        downLength += contentSize;
                        downLength_continue +=contentSize;
                        // Only contentSize bytes are written, because the last read usually fills
                        // only part of the 1024-byte buffer.
                        fs.Write(btArray, 0, contentSize);
                        contentSize = ns.Read(btArray, 0, 1024);
                        //显示进度条
                        progressBar.Value = (int)(downLength * 100 / fileLength);
                        label.Text = progressBar.Value.ToString() + "%";
                        //下载速度
                        TimeSpan dTime1 = DateTime.Now.TimeOfDay.Subtract(dTime);
                        // Bytes per millisecond, which is close to KB per second. Example: 512000
                        // bytes received in 5000 ms gives 102.4, shown as 102 KB/秒.
                        double speed = downLength_continue / dTime1.TotalMilliseconds; //计算平均速度 ? k/xx秒 = KB／S
                        gamesizeLabel.Text="已下载："+ Utils.FormatBytesStr(downLength) + " 共：" + netGameSize;
                        speedLabel.Text = "即时速度：" + Math.Round(speed) + " KB/秒";
                        // Lets the form handle clicks and repaints between chunks; without it the
                        // controls would not update until the download ended.
                        Application.DoEvents();
                    }
                    fs.Close();
                    fs.Dispose();
                    ns.Close();
                    ns.Dispose();
                    // Called inside the try after both streams are closed, so an exception from
                    // SaveData, such as a failed picture download, is also caught below and shown
                    // as 下载出错.
                    SaveData(fileName, progressBar, label, gamesizeLabel, speedLabel, notifyicon, gameID, gameName, gameClassID, gameClassName, gameExplain, gameMethods, gameTag, gameType, gameUrl, gamePicUrl, gameSize);
                }
                catch (Exception e)
                {
                    // Either stream may still be null if the failure came before it was opened,
                    // which is why each one is checked.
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
                    label.Text = "下载出错";
                    LogManage Log = new LogManage();
                    // Logged under a Log folder in the start path; LogManage adds year and month
                    // subfolders.
                    Log.writeLog(e, Utils.GetStartPath()+"\\Log");
                }
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="fileName">本地保存地址(包含文件名)</param>
        private void SaveData(string fileName, ProgressBar progressBar, Label label, Label gamesizeLabel, Label speedLabel,
            NotifyIcon notifyicon, int gameID, string gameName, int gameClassID, string gameClassName,
            string gameExplain, string gameMethods, string gameTag,
            int gameType, string gameUrl, string gamePicUrl, int gameSize)
        {
            #region 下载图片
            // Runs only after the game file is complete. It downloads the picture, installs zip
            // archives, stores the game record and adds to the class count, in that order.
            label.Text = "下载图片...";
            System.Net.WebClient webClient = new System.Net.WebClient();
            // The picture is saved beside the game file and named after the game, keeping the
            // picture URL's suffix. Example: game "A" with a picture URL ending in .png becomes
            // "A.png" in the download folder.
            string picLocalPath = Utils.GetFilePath(fileName) + gameName + "." + Utils.GetFileSuffix(gamePicUrl); ;
            // A synchronous download that throws on failure, which stops SaveData before any
            // record is written.
            webClient.DownloadFile(gamePicUrl, picLocalPath);
            #endregion
            // Only the stored game path goes through FormatLocalPath; picLocalPath above was built
            // from the unformatted path.
            fileName = Utils.FormatLocalPath(fileName);
            #region 下载游戏入库
            LocalGamesInfo lc = new LocalGamesInfo();
            lc.GameID = gameID;
            lc.GameClassID = gameClassID;
            lc.GameName = gameName;
            lc.GameClassName = gameClassName;
            lc.GameExplain = gameExplain;
            lc.GameMethods = gameMethods;
            lc.GameTag = gameTag;
            lc.GameType = gameType;
            lc.GameUrl = gameUrl;
            lc.GamePicUrl = gamePicUrl;
            lc.GameSize = gameSize;
            string ext = Utils.GetFileSuffix(fileName).ToLower();
            // The suffix is lowercased first, so .ZIP and .zip are both installed by unzipping.
            if (ext == "zip")
            {
                try
                {
                    label.Text = "正在安装...";
                    // Every zip from the same download folder extracts into the same "Zip/"
                    // subfolder.
                    string unZipPath = Utils.GetFilePath(fileName) + "Zip/";
                    Utils.Zip.UnZip(fileName, unZipPath);
                    // StartFileInfo.txt inside the archive holds the start file's name, which is
                    // appended to the extract folder to form the launch path.
                    lc.GameLocalPath = unZipPath + Utils.ReadTxtContent(unZipPath + "StartFileInfo.txt");
                }
                catch (Exception e)
                {
                    label.Text = "安装出错";
                    LogManage Log = new LogManage();
                    Log.writeLog(e, Utils.GetStartPath()+"\\Log");
                    // An install failure returns before the record is stored and before TaskNum is
                    // lowered; the picture is already on disk.
                    return;
                }
            }
            else
            {
                lc.GameLocalPath = fileName;
            }
            lc.GamePicLocalPath = picLocalPath;
            new LocalGamesDAO().Add(lc);
            #endregion
            #region 游戏分类数量+1
            LocalGamesClassInfo lgc = new LocalGamesClassInfo();
            lgc.ClassID = gameClassID;
            lgc.ClassName = gameClassName;
            lgc.GameType = gameType;
            // GameNum 1 is the one new game handed to LocalGamesClassDAO.Add for this class ID and
            // game type.
            lgc.GameNum = 1;
            new LocalGamesClassDAO().Add(lgc);
            #endregion
            TaskNum--;
            label.Text = "已完成";
            speedLabel.Text = string.Empty;
            // The balloon appears only when the EndDownloadTips setting is on.
            if (SystemConfig.GetInfo().EndDownloadTips)notifyicon.ShowBalloonTip(3, "示例游戏盒", "《" + gameName + "》 已下载成功\r\n在本地游戏界面中即可看到", ToolTipIcon.Info);
        }


        /// <summary>
        /// 下载flash、第三游戏
        /// </summary>
        /// <param name="url">下载文件地址(下载地址)</param>
        /// <param name="fileName">下载文件(本地保存完整地址包括文件名)</param>
        /// <param name="gameName">游戏名</param>
        /// <param name="progressBar">游戏下载进度</param>
        public void httpDownFlash(string url, string fileName, string gameName,
            ProgressBar progressBar, Label percentage, NotifyIcon notifyicon,
            int gameID, int gameClassID, string gameClassName, int gameType, string gamePicUrl)
        {
            // Follows the same resume and download steps as the game version of httpDownFile, but
            // reports only the progress bar and a percentage label, and finishes through
            // SaveFlashData.
            TaskNum++;
            long startPosition = 0; // 上次下载的文件起始位置
            Stream fs = null;
            Stream ns = null;
            TimeSpan dTime = DateTime.Now.TimeOfDay;
            fileLength = getDownLength(url);
            string netGameSize = Utils.FormatBytesStr(fileLength);
            if (fileLength > 0)
            {
                // The same resume rule applies: a local file no larger than the server copy is
                // resumed, and a larger one is recreated.
                if (File.Exists(fileName) && new FileInfo(fileName).Length <= fileLength)//比服务器上的文件大(文件已更换)则重新下载
                {
                    fs = File.OpenWrite(fileName);
                    startPosition = downLength = fs.Length;
                    progressBar.Value = (int)(downLength * 100 / fileLength);
                    if (downLength == fileLength)
                    {
                        fs.Close();
                        fs.Dispose();
                        // The download URL is passed as gameUrl, so the stored record's GameUrl is
                        // the file address.
                        SaveFlashData(fileName, progressBar, notifyicon, gameID, gameName, gameClassID, gameClassName, gameType, url, gamePicUrl);
                        return;
                    }
                    fs.Seek(startPosition, SeekOrigin.Current);
                }
                else
                {
                    fs = new FileStream(fileName, FileMode.Create);
                    startPosition = 0;
                }
                try
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                    httpWebRequest.Method = "GET";
                    if (startPosition > 0)
                        httpWebRequest.AddRange((int)startPosition);
                    ns = httpWebRequest.GetResponse().GetResponseStream();
                    byte[] btArray = new byte[1024]; //1024 -----> 1K
                    int contentSize = 0;
                    contentSize = ns.Read(btArray, 0, 1024);
                    while (contentSize > 0)
                    {
                        // Stopping returns without SaveFlashData, leaving the partial file on disk
                        // for the next call to resume.
                        if (stopDown)
                        {
                            fs.Close();
                            fs.Dispose();
                            ns.Close();
                            ns.Dispose();
                            return;
                        }
                        downLength += contentSize;
                        // Still counted even though this method shows no speed, so it affects the
                        // speed shown by later game downloads on the same instance.
                        downLength_continue += contentSize;
                        fs.Write(btArray, 0, contentSize);
                        contentSize = ns.Read(btArray, 0, 1024);
                        //显示进度条
                        progressBar.Value = (int)(downLength * 100 / fileLength);
                        percentage.Text = progressBar.Value.ToString() + "%";
                        Application.DoEvents();
                    }
                    fs.Close();
                    fs.Dispose();
                    ns.Close();
                    ns.Dispose();
                    // As in httpDownFile, a failure inside SaveFlashData is caught below and
                    // reported as 下载出错.
                    SaveFlashData(fileName, progressBar, notifyicon, gameID, gameName, gameClassID, gameClassName, gameType, url, gamePicUrl);
                }
                catch (Exception e)
                {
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
                    percentage.Text = "下载出错";
                    LogManage Log = new LogManage();
                    Log.writeLog(e, Utils.GetStartPath()+"\\Log");
                }
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="fileName">本地保存地址(包含文件名)</param>
        /// <param name="progressBar">游戏下载进度</param>
        private void SaveFlashData(string fileName, ProgressBar progressBar, NotifyIcon notifyicon,
            int gameID, string gameName, int gameClassID, string gameClassName,int gameType, string gameUrl, string gamePicUrl)
        {
            #region 下载图片
            // Unlike SaveData, there is no zip install step and no status label; the game file
            // path is stored as it is.
            System.Net.WebClient webClient = new System.Net.WebClient();
            // The picture goes beside the game file, named after the game with the picture URL's
            // suffix.
            string picLocalPath = Utils.GetFilePath(fileName) + gameName + "." + Utils.GetFileSuffix(gamePicUrl); ;
            webClient.DownloadFile(gamePicUrl, picLocalPath);
            #endregion
            fileName = Utils.FormatLocalPath(fileName);
            #region 下载游戏入库
            LocalGamesInfo lc = new LocalGamesInfo();
            lc.GameID = gameID;
            lc.GameClassID = gameClassID;
            lc.GameName = gameName;
            lc.GameClassName = gameClassName;
            lc.GameType = gameType;
            lc.GameUrl = gameUrl;
            lc.GamePicUrl = gamePicUrl;
            lc.GameLocalPath = fileName;
            lc.GamePicLocalPath = picLocalPath;
            new LocalGamesDAO().Add(lc);
            #endregion
            #region 游戏分类数量+1
            LocalGamesClassInfo lgc = new LocalGamesClassInfo();
            lgc.ClassID = gameClassID;
            lgc.ClassName = gameClassName;
            lgc.GameType = gameType;
            lgc.GameNum = 1;
            new LocalGamesClassDAO().Add(lgc);
            #endregion
            // Lowered only here on the flash path, so a stop or an error leaves TaskNum raised.
            TaskNum--;
            if (SystemConfig.GetInfo().EndDownloadTips)notifyicon.ShowBalloonTip(3, "示例游戏盒", "《" + gameName + "》 已下载成功\r\n在本地游戏界面中即可看到", ToolTipIcon.Info);
        }

        #region 检查更新


        /// <summary>
        /// 被识别为游戏, 下载到gamebox目录下
        /// </summary>
        /// <param name="url">游戏下载地址</param>
        /// <param name="fileName">下载文件(本地保存完整地址包括文件名)</param>
        /// <param name="progressBar">游戏下载进度</param>
        public string httpDownFile(string url, string fileName, ProgressBar progressBar, Label label, Label speedLabel)
        {
            // Returns the installer path once it has been started; an empty string when the file
            // was already complete, the download stopped, an error occurred or the server length
            // was 0 or -1.
            string result = string.Empty;
            long startPosition = 0; // 上次下载的文件起始位置
            // Average speed in bytes per millisecond, about KB per second.
            double speed; //记录速度 KB/S
            Stream fs = null;
            Stream ns = null;
            TimeSpan dTime = DateTime.Now.TimeOfDay;
            fileLength = getDownLength(url);
            if (fileLength > 0)
            {
                if (File.Exists(fileName) && new FileInfo(fileName).Length <= fileLength)//比服务器上的文件大(文件已更换)则重新下载
                {
                    //文件已存在，进行续传
                    fs = File.OpenWrite(fileName);
                    startPosition = downLength = fs.Length;
                    progressBar.Value = (int)(downLength * 100 / fileLength);
                    // A file already complete only reports 文件已存在 and returns; the installer is not
                    // started in this case.
                    if (downLength == fileLength)
                    {
                        label.Text = "文件已存在!";
                        fs.Close();
                        fs.Dispose();
                        return string.Empty;
                    }
                    fs.Seek(startPosition, SeekOrigin.Current);
                    label.Text = "续传文件...";
                }
                else
                {
                    fs = new FileStream(fileName, FileMode.Create);
                    startPosition = 0;
                    label.Text = "...";
                }
                try
                {
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                    // No Method is set here, so the request uses the default GET.
                    if (startPosition > 0)
                        httpWebRequest.AddRange((int)startPosition);
                    ns = httpWebRequest.GetResponse().GetResponseStream();
                    byte[] btArray = new byte[1024]; //1024 -----> 1K
                    int contentSize = 0;
                    contentSize = ns.Read(btArray, 0, 1024);
                    while (contentSize > 0)
                    {
                        if (stopDown)
                        {
                            // break rather than return, so the streams are closed once below and
                            // the stop check after them decides what happens next.
                            break;
                        }
                        downLength += contentSize;
                        fs.Write(btArray, 0, contentSize);
                        contentSize = ns.Read(btArray, 0, 1024);
                        //显示进度条
                        progressBar.Value = (int)(downLength * 100 / fileLength);
                        label.Text = progressBar.Value.ToString() + "%";
                        //下载速度
                        TimeSpan dTime1 = DateTime.Now.TimeOfDay.Subtract(dTime);
                        // Counts only bytes from this session: downLength minus the resume offset.
                        speed = (downLength - startPosition) / dTime1.TotalMilliseconds; //计算平均速度 ? k/xx秒 = KB／S
                        speedLabel.Text = "已下载：" + Utils.FormatBytesStr(downLength) + "    " + Math.Round(speed) + " KB/秒";
                        Application.DoEvents();
                    }
                    fs.Close();
                    fs.Dispose();
                    ns.Close();
                    ns.Dispose();
                    //已停止：不安装未下载完整的文件
                    if (stopDown)
                    {
                        label.Text = "已停止";
                        return result;
                    }
                    //下载完成
                    speedLabel.Text = "下载完成，开始安装......";
                    // Blocks until the user confirms, before the installer starts.
                    MessageBox.Show("程序需要暂时关闭来完成安装！\r\n\r\n安装完成后会自动启动！", "更新确认", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    //通知InstallWizard安装
                    Process p = new Process();
                    p.StartInfo.FileName = fileName;
                    p.StartInfo.UseShellExecute = true;
                    // Passed to the installer as command-line switches; this code does not read
                    // them.
                    p.StartInfo.Arguments = "/sp- /silent /norestart";
                    p.StartInfo.RedirectStandardInput = false;
                    p.StartInfo.RedirectStandardOutput = false;
                    p.Start();
                    Constant.ExitEnter = false;
                    // Application.Exit returns to this method, so result is still set and
                    // returned.
                    Application.Exit();
                    result = fileName;
                }
                catch (Exception e)
                {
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
                    label.Text = "下载出错";
                    LogManage Log = new LogManage();
                    Log.writeLog(e, Utils.GetStartPath()+"\\Log");
                }
            }
            // Empty unless the installer was started.
            return result;


        }
        #endregion
    }
}
