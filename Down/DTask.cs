/*
 * Downloads one file over HTTP in Num byte ranges, each fetched by its own background thread into
 * its own slice of a pre-sized file, and can resume. Begin starts Run, which on first use calls
 * Connect to learn the size, create the file and split the ranges, then starts one Receive thread
 * for each unfinished part and joins them. Stop raises run, aborts open requests and joins those
 * threads. State changes are made under a lock on taskMag, and each thread compares its captured
 * batch with run to find out whether it was superseded. WriteToFile saves part progress, and
 * ReadFromFile reloads it and recomputes each part's CRC from the file.
 */
using System;
using System.IO;
using System.IO.Hashing;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using _torneVik.GameBox.Down.Core;

namespace _torneVik.GameBox.Down
{
    /// <summary>
    /// 下载任务：文件分成Num块，每块一个线程用Range请求下载
    /// </summary>
    public class DTask
    {
        private TaskMag taskMag;
        private DPart[] parts;          //分块，null为未连接
        private Thread[] threads;       //分块线程
        internal volatile int run;      //运行批次，开始或停止时加一，旧线程见之即退出
        internal long lastSize;         //上一秒的已下载大小

        internal DTask(TaskMag taskMag, DTaskData taskData)
        {
            this.taskMag = taskMag;
            TaskData = taskData;
        }

        #region 属性
        public DTaskData TaskData { get; private set; }
        public string Name { get { return TaskData.Name; } }
        public string FileName { get { return TaskData.FileName; } }
        public string URL { get { return TaskData.Location.URL; } }
        public int Num { get { return TaskData.Num; } set { TaskData.Num = value; } }
        public DTaskState TaskState { get; internal set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public long Size { get { return TaskData.FileSize; } }
        /// <summary>
        /// 已下载大小
        /// </summary>
        public long DownloadSize
        {
            get
            {
                long size = 0;
                // The array is read into a local so that a concurrent Reset cannot turn it null
                // during the sum.
                DPart[] ps = parts;
                if (ps != null) foreach (DPart p in ps) size += p.Received;
                return size;
            }
        }
        /// <summary>
        /// 上一秒的已下载大小(界面计算速度用)
        /// </summary>
        public long LastDownloadSize { get; set; }
        /// <summary>
        /// 速度(字节/秒)
        /// </summary>
        public long Speed { get; set; }
        /// <summary>
        /// 进度(百分比)
        /// </summary>
        public double ProgressBar { get; set; }
        /// <summary>
        /// 已用时间(秒)
        /// </summary>
        public int TimeSpent { get; set; }
        #endregion

        #region 开始、停止
        /// <summary>
        /// 开始下载(状态已置为Running，r为新的运行批次)
        /// </summary>
        internal void Begin(int r)
        {
            taskMag.OnTaskStarted(this);
            Thread t = new Thread(() => Run(r));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 停止运行中或等待中的任务，等分块线程退出
        /// </summary>
        internal void Stop()
        {
            Thread[] ts;
            // The check, the increment and taking the threads happen together under the lock, so
            // Run cannot publish threads after Stop has taken them.
            lock (taskMag)
            {
                if (TaskState != DTaskState.Running && TaskState != DTaskState.Idle) return;
                run++;
                TaskState = DTaskState.Stop;
                ts = threads;
                threads = null;
            }
            if (ts != null)
            {
                // Aborting requests unblocks Receive threads that wait on the network; seeing the
                // new run, they record no error.
                foreach (DPart p in parts)
                    if (p.Request != null) p.Request.Abort();
                // Joining outside the lock lets the Run thread take the lock, see the old batch
                // and return without changing state.
                foreach (Thread t in ts) t.Join();
            }
            taskMag.OnStateChanged(this);
            taskMag.OnTaskStopped(this);
        }

        /// <summary>
        /// 清除进度，从头下载
        /// </summary>
        internal void Reset()
        {
            // With parts null, the next Run calls Connect again, which recreates the file.
            parts = null;
            TimeSpent = 0;
            TaskState = DTaskState.Idle;
        }
        #endregion

        #region 下载线程
        private void Run(int r)
        {
            Exception error = null;
            int errorThread = -1;
            Thread[] ts;
            try
            {
                if (parts == null)
                    Connect(r);
                lock (taskMag)
                {
                    // Connect returns early when stopped and leaves parts null, so this check must
                    // come before parts is used.
                    if (r != run) return;
                    ts = new Thread[parts.Length];
                    for (int i = 0; i < parts.Length; i++)
                    {
                        DPart p = parts[i];
                        p.Error = null;
                        // A part is finished once Received reaches its length To - From + 1; From
                        // 0 To 99 is done at 100 bytes. Its slot stays null and is skipped when
                        // joining.
                        if (p.Received > p.To - p.From) continue;
                        // p is declared inside the loop, so each lambda captures its own part.
                        ts[i] = new Thread(() => Receive(p, r));
                        ts[i].IsBackground = true;
                        ts[i].Start();
                    }
                    threads = ts;
                }
                for (int i = 0; i < ts.Length; i++)
                {
                    if (ts[i] != null) ts[i].Join();
                    // Every thread is joined before the result is decided; if several parts fail,
                    // the last failing index is reported.
                    if (parts[i].Error != null) { error = parts[i].Error; errorThread = i; }
                }
            }
            catch (Exception e) { error = e; }
            lock (taskMag)
            {
                // A stale batch leaves the state alone, because Stop has already set it and raised
                // its own events.
                if (r != run) return;
                threads = null;
                TaskState = error == null ? DTaskState.Completed : DTaskState.Error;
                if (error == null) taskMag.TaskListControl.CompletedTaskList.Add(this);
            }
            taskMag.OnStateChanged(this);
            taskMag.TaskListControl.Next();
            if (error == null) taskMag.OnTaskCompleted(this);
            else taskMag.OnTaskError(this, error, errorThread);
        }

        /// <summary>
        /// 取得文件大小，建文件并分块
        /// </summary>
        private void Connect(int r)
        {
            WebRequest request = WebRequest.Create(URL);
            request.Method = "HEAD";
            using (WebResponse response = request.GetResponse())
                TaskData.FileSize = response.ContentLength;
            taskMag.OnTaskInitialized(this, new RemoteFileInfo() { FileSize = Size });

            // The last part takes the remainder: Size 1000 with Num 3 gives len 333 and parts
            // 0–332, 333–665 and 666–999.
            long len = Size / Num;
            DPart[] ps = new DPart[Num];
            for (int i = 0; i < Num; i++)
                ps[i] = new DPart() { From = i * len, To = i == Num - 1 ? Size - 1 : (i + 1) * len - 1 };
            lock (taskMag)
            {
                if (r != run) return;
                // FileMode.Create truncates any earlier file and SetLength reserves the full size,
                // so parts can write at their offsets in any order.
                using (FileStream fs = new FileStream(FileName, FileMode.Create))
                    fs.SetLength(Size);
                parts = ps;
            }
        }

        /// <summary>
        /// 下载一个分块(接着已接收的位置)
        /// </summary>
        private void Receive(DPart p, int r)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
                // Resumes after the bytes already received: a part stopped 100 bytes in requests
                // From+100 to To.
                request.AddRange(p.From + p.Received, p.To);
                request.ServicePoint.ConnectionLimit = int.MaxValue;    //各分块同时连接
                p.Request = request;
                // The file is opened with FileShare.ReadWrite because each part thread holds its
                // own handle to the same file at once.
                using (WebResponse response = request.GetResponse())
                using (Stream rs = response.GetResponseStream())
                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    fs.Position = p.From + p.Received;
                    byte[] buffer = new byte[8192];
                    int n;
                    // run is checked before each read, so a stop ends the loop after the current
                    // buffer even if data is still arriving.
                    while (r == run && (n = rs.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, n);
                        // The CRC covers exactly the bytes written, in order, so it matches
                        // FileCrc over From to From+Received.
                        p.Crc.Append(new ReadOnlySpan<byte>(buffer, 0, n));
                        p.Received += n;
                        Download.Limit(n);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from a superseded batch, such as the abort raised by Stop, are dropped so
                // that a stop is not reported as a failure.
                if (r == run) p.Error = e;
            }
        }
        #endregion

        /// <summary>
        /// 文件中各分块的CRC32是否与接收时的一致
        /// </summary>
        public bool CheckCRC32()
        {
            byte[] buffer = new byte[65536];
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                foreach (DPart p in parts)
                    if (FileCrc(fs, p, buffer).GetCurrentHashAsUInt32() != p.Crc.GetCurrentHashAsUInt32()) return false;
            }
            return true;
        }

        /// <summary>
        /// 文件中分块已接收部分的CRC32
        /// </summary>
        private static Crc32 FileCrc(FileStream fs, DPart p, byte[] buffer)
        {
            Crc32 crc = new Crc32();
            fs.Position = p.From;
            // Only the received prefix of the part is hashed, and the loop stops early at end of
            // file.
            long left = p.Received;
            while (left > 0)
            {
                int n = fs.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
                if (n <= 0) break;
                crc.Append(new ReadOnlySpan<byte>(buffer, 0, n));
                left -= n;
            }
            return crc;
        }

        /// <summary>
        /// 保存分块进度到 文件名.cfg
        /// </summary>
        internal void WriteToFile()
        {
            if (parts == null) return;
            // Crc, Request and Error are marked XmlIgnore, so only From, To and Received are
            // saved.
            using (FileStream fs = new FileStream(FileName + ".cfg", FileMode.Create))
                new XmlSerializer(typeof(DPart[])).Serialize(fs, parts);
        }

        /// <summary>
        /// 读回WriteToFile保存的分块进度(接收时的CRC32按文件中已接收的数据计算)；已安装的任务为已完成
        /// </summary>
        internal void ReadFromFile()
        {
            if (TaskData.IsInstallCompleted)
            {
                // An installed task gets one fully received part that spans the file, so
                // DownloadSize equals Size.
                parts = new DPart[] { new DPart() { To = Size - 1, Received = Size } };
                TaskState = DTaskState.Completed;
                return;
            }
            // If either file is missing, parts stays null and the next run starts again from
            // Connect.
            if (!File.Exists(FileName + ".cfg") || !File.Exists(FileName)) return;
            DPart[] ps;
            using (FileStream fs = new FileStream(FileName + ".cfg", FileMode.Open))
                ps = (DPart[])new XmlSerializer(typeof(DPart[])).Deserialize(fs);
            // The saved progress has no CRCs, so each part's Crc is rebuilt from the data already
            // on disk.
            byte[] buffer = new byte[65536];
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                foreach (DPart p in ps) p.Crc = FileCrc(fs, p, buffer);
            // The size comes from the end of the last part: To 999 gives 1000.
            TaskData.FileSize = ps[ps.Length - 1].To + 1;
            parts = ps;
            TaskState = DTaskState.Stop;
        }
    }
}
