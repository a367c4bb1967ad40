/*
 * Runs the PC game download engine end to end against a small HTTP server built on TcpListener.
 * Every accepted client gets its own thread in Serve. Serve parses the request line and any Range
 * header, records each GET range in ranges, sends the first half of the body, then waits on gate
 * before sending the rest. Tests Reset the gate to hold downloads at exactly half, so stop, resume
 * and queueing can be checked at a known size, then Set it to let them finish. Add queues and
 * starts a task, WaitFor polls for about ten seconds, and Requested sums the bytes asked for since
 * ranges was last cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using _torneVik.GameBox.Down;
using Xunit;

namespace _torneVik.GameBox.Tests
{
    /// <summary>
    /// The PC game download engine, driven as Start drives it, against a small HTTP server on
    /// 127.0.0.1: /f serves 64 KB with Range support (each answer sends half, then waits on the
    /// gate), any other path answers 404.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port. Add reads the actual port back from
        /// LocalEndpoint.
        /// </summary>
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        byte[] data = new byte[64 * 1024];
        /// <summary>
        /// The gate starts signalled, so answers go straight through unless a test calls Reset.
        /// </summary>
        ManualResetEvent gate = new ManualResetEvent(true);
        /// <summary>
        /// Server threads and the test share this list, so every access locks it. Each entry is an
        /// inclusive from/to pair.
        /// </summary>
        List<long[]> ranges = new List<long[]>();
        string dir = Path.Combine(Path.GetTempPath(), "down-" + Guid.NewGuid().ToString("N"));

        public DownloadTests()
        {
            // Seed 1 makes the 64 KB of content identical on every run.
            new Random(1).NextBytes(data);
            Directory.CreateDirectory(dir);
            server.Start();
            new Thread(() =>
            {
                // The accept loop ends when server.Stop in Dispose makes AcceptTcpClient throw
                // SocketException. Background threads don't keep the test process alive.
                try { while (true) { TcpClient c = server.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            // The gate is set first, so any handler still waiting is released before the listener
            // stops and the folder is deleted.
            gate.Set();
            server.Stop();
            Directory.Delete(dir, true);
        }

        void Serve(TcpClient client)
        {
            using (client)
            try
            {
                NetworkStream s = client.GetStream();
                StreamReader reader = new StreamReader(s, Encoding.ASCII);
                // The request line splits on spaces: [0] is the method and [1] the path.
                string[] line = reader.ReadLine().Split(' ');
                long from = 0, to = data.Length - 1;
                bool range = false;
                // Headers are read up to the blank line. "bytes=16384-" sets from to 16384 and
                // leaves to at 65535, while "bytes=0-16383" sets both ends.
                for (string h; (h = reader.ReadLine()) != ""; )
                    if (h.StartsWith("Range:", StringComparison.OrdinalIgnoreCase))
                    {
                        string[] b = h.Substring(h.IndexOf('=') + 1).Split('-');
                        from = long.Parse(b[0]);
                        if (b[1] != "") to = long.Parse(b[1]);
                        range = true;
                    }
                bool found = line[1] == "/f";
                // Without Range the answer is 200 with all 65536 bytes. With Range it is 206 with
                // Content-Range from-to/65536. The length is to - from + 1, so 16384-32767 gives
                // 16384.
                string head = !found ? "404 Not Found\r\nContent-Length: 0"
                    : (range ? "206 Partial Content\r\nContent-Range: bytes " + from + "-" + to + "/" + data.Length : "200 OK")
                      + "\r\nContent-Length: " + (to - from + 1);
                byte[] hb = Encoding.ASCII.GetBytes("HTTP/1.1 " + head + "\r\nConnection: close\r\n\r\n");
                s.Write(hb, 0, hb.Length);
                // 404s and non-GET requests get only the header, and only GETs for /f are logged
                // in ranges.
                if (!found || line[0] != "GET") return;
                lock (ranges) ranges.Add(new[] { from, to });
                // Each answer sends half its bytes at once. A 16384-byte part sends 8192, waits up
                // to 10 seconds on the gate, then sends the other 8192. With the gate shut, half
                // of what was requested arrives.
                int len = (int)(to - from + 1), half = len / 2;
                s.Write(data, (int)from, half);
                gate.WaitOne(10000);
                s.Write(data, (int)from + half, len - half);
            }
            catch (IOException) { }
        }

        /// <summary>As Start.PCGameDownload/DownloadTaskAdd: add, find by game ID, set Num, start.</summary>
        DTask Add(Download d, int gameID, string path)
        {
            d.AddDownloadTask(new DTaskData()
            {
                Name = "game" + gameID, GameID = gameID, TaskType = "单机游戏", SaveMode = true,
                Location = new ResourceLocation() { URL = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + path },
                FileName = Path.Combine(dir, gameID + ".exe")
            });
            // The new task is looked up by game ID. Num is set to 4 before the timer and the task
            // start, and the first test then sees four ranged requests.
            DTask task = d.TaskMag.SearchGameID(gameID);
            task.Num = 4;
            d.TimerInit();
            d.TaskMag.TaskListControl.StartTask(task);
            return task;
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls every 50 ms, up to 200 times (about ten seconds), then asserts once more so a
            // timeout fails with the condition false.
            for (int i = 0; i < 200 && !done(); i++) Thread.Sleep(50);
            Assert.True(done());
        }

        long Requested()
        {
            long n = 0;
            // Lengths are inclusive: a range of 32768-65535 counts 32768 bytes.
            lock (ranges) foreach (long[] r in ranges) n += r[1] - r[0] + 1;
            return n;
        }

        [Fact]
        public void FourPartsBringTheFileWhole()
        {
            Download d = new Download(3, 4);
            int completed = 0;
            d.TaskMag.TaskCompleted += (s, e) => completed++;
            DTask task = Add(d, 1, "/f");

            WaitFor(() => completed == 1);
            // Four GETs were made, the file matches the source byte for byte, and its CRC check
            // passes.
            Assert.Equal(4, ranges.Count);
            Assert.Equal(data, File.ReadAllBytes(task.FileName));
            Assert.True(task.CheckCRC32());
            // The pause gives a late second TaskCompleted time to fire, which the count would then
            // catch.
            Thread.Sleep(300);
            Assert.Equal(1, completed);

            // one byte changed on disk is caught
            using (FileStream fs = new FileStream(task.FileName, FileMode.Open)) { fs.Position = 40000; fs.WriteByte((byte)~data[40000]); }
            Assert.False(task.CheckCRC32());
        }

        [Fact]
        public void StopThenStartResumesAndReStartStartsOver()
        {
            Download d = new Download(3, 4);
            // With the gate shut, every part stops at half, so DownloadSize settles at 32768
            // before Stop.
            gate.Reset();
            DTask task = Add(d, 2, "/f");
            WaitFor(() => task.DownloadSize == data.Length / 2);
            d.Stop(task);
            Assert.Equal(DTaskState.Stop, task.TaskState);

            // as the program's exit saves the list and the parts, and its next start loads them back
            string list = Path.Combine(dir, "list.config");
            d.TaskMag.SaveTaskList(list);
            d.TaskMag.WriteToFiles();
            // A fresh Download stands in for the next program start. The reloaded task keeps Stop
            // and its 32768 bytes instead of starting from zero.
            d = new Download(3, 4);
            foreach (DTaskData taskData in d.TaskMag.LoadTaskList(list)) d.AddDownloadTask(taskData);
            task = d.TaskMag.SearchGameID(2);
            Assert.Equal(DTaskState.Stop, task.TaskState);
            Assert.Equal(data.Length / 2, task.DownloadSize);

            gate.Set();
            lock (ranges) ranges.Clear();
            // Resuming requests only the missing 32768 bytes, and the finished file must still
            // pass its CRC check.
            d.Start(task);
            WaitFor(() => task.TaskState == DTaskState.Completed);
            Assert.Equal(data.Length / 2, Requested());
            Assert.Equal(data, File.ReadAllBytes(task.FileName));
            Assert.True(task.CheckCRC32());

            lock (ranges) ranges.Clear();
            // ReStart drops the progress and requests all 65536 bytes again.
            d.ReStart(task);
            WaitFor(() => task.TaskState == DTaskState.Completed);
            Assert.Equal(data.Length, Requested());
            Assert.Equal(data, File.ReadAllBytes(task.FileName));

            // an installed task comes back completed
            task.TaskData.IsInstallCompleted = true;
            d.TaskMag.SaveTaskList(list);
            d = new Download(3, 4);
            foreach (DTaskData taskData in d.TaskMag.LoadTaskList(list)) d.AddDownloadTask(taskData);
            // Reloaded with IsInstallCompleted set, the task is Completed at full size and is the
            // single entry in CompletedTaskList.
            Assert.Equal(DTaskState.Completed, d.TaskMag.TaskList[0].TaskState);
            Assert.Equal(data.Length, d.TaskMag.TaskList[0].DownloadSize);
            Assert.Single(d.TaskMag.TaskListControl.CompletedTaskList);
        }

        [Fact]
        public void WithMaxTaskOneTheSecondWaitsIdle()
        {
            // With 1 as the first argument, the second task stays Idle while the first runs behind
            // the shut gate.
            Download d = new Download(1, 4);
            gate.Reset();
            DTask first = Add(d, 3, "/f");
            DTask second = Add(d, 4, "/f");
            DTaskState firstWhenSecondStarted = DTaskState.Idle;
            // The handler records the first task's state at the moment the second starts.
            // Completed there shows the second waited for the first to finish.
            d.TaskMag.TaskStarted += (s, e) => { if (s == second) firstWhenSecondStarted = first.TaskState; };
            Assert.Equal(DTaskState.Running, first.TaskState);
            Assert.Equal(DTaskState.Idle, second.TaskState);

            gate.Set();
            WaitFor(() => second.TaskState == DTaskState.Completed);
            Assert.Equal(DTaskState.Completed, firstWhenSecondStarted);
        }

        [Fact]
        public void NotFoundRaisesTaskErrorAndEndsInError()
        {
            Download d = new Download(3, 4);
            TaskErrorEventArgs error = null;
            d.TaskMag.TaskError += (s, e) => error = e;
            // /missing gets a 404. The test expects that to arrive in TaskError as a WebException
            // and the task to end in Error.
            DTask task = Add(d, 5, "/missing");

            WaitFor(() => error != null);
            Assert.Equal(DTaskState.Error, task.TaskState);
            Assert.IsType<WebException>(error.Error);
        }
    }
}
