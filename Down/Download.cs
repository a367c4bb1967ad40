/*
 * Wraps a TaskMag to add, start, stop, restart and remove download tasks, with
 * TaskMag.TaskListControl deciding whether a started task runs or waits as Idle. Calls that change
 * TaskList or CompletedTaskList lock on the TaskMag instance. Limit is a static throttle shared by
 * every Download instance and every receiving thread. Timer_Tick turns DownloadSize changes into
 * per-task and total speeds, but only after TimerInit has created the timer. Completed is raised
 * from TaskMag's TaskCompleted only when no task is left Running or Idle.
 */
using System;
using System.Threading;

namespace _torneVik.GameBox.Down
{
    /// <summary>
    /// 单机游戏下载(多任务、多线程分块、限速)
    /// </summary>
    public class Download
    {
        /// <summary>
        /// Static, so the one-second window and its byte count are shared by every thread that
        /// calls Limit.
        /// </summary>
        private static object limitLock = new object();
        private static int limitTick;       //限速计时起点
        private static long limitBytes;     //计时起点后接收的字节数
        private int threadNum;              //默认分块数
        private Timer timer;                //速度统计

        /// <param name="maxTask">同时下载的任务数</param>
        /// <param name="threadNum">每个任务的线程数</param>
        public Download(int maxTask, int threadNum)
        {
            this.threadNum = threadNum;
            TaskMag = new TaskMag(maxTask);
            TaskMag.TaskCompleted += TaskMag_TaskCompleted;
        }

        #region 属性、事件
        /// <summary>
        /// 总限速(KB/秒)，0为不限
        /// </summary>
        public static int SpeedLimit { get; set; }
        /// <summary>
        /// 任务管理
        /// </summary>
        public TaskMag TaskMag { get; private set; }
        /// <summary>
        /// 总速度(KB/秒)
        /// </summary>
        public double Speed { get; private set; }
        /// <summary>
        /// 所有任务下载完成
        /// </summary>
        public event EventHandler<DTaskEventArgs> Completed;
        #endregion

        #region 任务操作
        /// <summary>
        /// 添加任务(等待StartTask)，有保存的进度时接着它
        /// </summary>
        public void AddDownloadTask(DTaskData taskData)
        {
            // A Num of 0 means no chunk count was given, so the default passed to the constructor
            // is used.
            if (taskData.Num == 0) taskData.Num = threadNum;
            DTask task = new DTask(TaskMag, taskData);
            // Progress is loaded before the task is listed, and a task whose state is Completed
            // afterwards is also put into CompletedTaskList.
            task.ReadFromFile();
            lock (TaskMag)
            {
                TaskMag.TaskList.Add(task);
                if (task.TaskState == DTaskState.Completed) TaskMag.TaskListControl.CompletedTaskList.Add(task);
            }
        }

        /// <summary>
        /// 启动速度统计
        /// </summary>
        public void TimerInit()
        {
            // Created only once; the first tick comes after 1000 ms and then every 1000 ms, so
            // Speed stays 0 until TimerInit is called.
            if (timer == null) timer = new Timer(Timer_Tick, null, 1000, 1000);
        }

        /// <summary>
        /// 开始全部任务
        /// </summary>
        public void Start()
        {
            foreach (DTask task in TaskMag.TaskList.ToArray())
                TaskMag.TaskListControl.StartTask(task);
        }

        /// <summary>
        /// 停止全部任务
        /// </summary>
        public void Stop()
        {
            foreach (DTask task in TaskMag.TaskList.ToArray())
                task.Stop();
        }

        /// <summary>
        /// 开始(继续)任务
        /// </summary>
        public void Start(DTask task)
        {
            TaskMag.TaskListControl.StartTask(task);
        }

        /// <summary>
        /// 停止任务，已下载的部分保留
        /// </summary>
        public void Stop(DTask task)
        {
            // Next gives the slot this task held to any task waiting as Idle.
            task.Stop();
            TaskMag.TaskListControl.Next();
        }

        /// <summary>
        /// 重新下载任务
        /// </summary>
        public void ReStart(DTask task)
        {
            // StartTask returns at once for a Running or Completed task, so it is called last,
            // after Stop and Reset.
            task.Stop();
            lock (TaskMag) TaskMag.TaskListControl.CompletedTaskList.Remove(task);
            task.Reset();
            TaskMag.TaskListControl.StartTask(task);
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="mode">1 删除单个任务，之后启动等待的任务；2 删除全部任务时逐个删除，不再启动等待的任务</param>
        public void Remove(DTask task, int mode)
        {
            task.Stop();
            lock (TaskMag)
            {
                TaskMag.TaskList.Remove(task);
                TaskMag.TaskListControl.CompletedTaskList.Remove(task);
            }
            // Mode 2 skips Next, so removing all tasks one by one does not start tasks that are
            // about to be removed.
            if (mode == 1) TaskMag.TaskListControl.Next();
        }
        #endregion

        /// <summary>
        /// 限速：接收n字节后，超出SpeedLimit时等待
        /// </summary>
        internal static void Limit(int n)
        {
            if (SpeedLimit <= 0) return;
            lock (limitLock)
            {
                if (Environment.TickCount - limitTick >= 1000)
                {
                    limitTick = Environment.TickCount;
                    limitBytes = 0;
                }
                limitBytes += n;
                // The wait is the time the bytes so far should take at the limit, minus the time
                // already spent in this window; e.g. SpeedLimit 100 allows 102400 bytes/s, and
                // 51200 bytes after 100 ms gives 500 - 100 = 400 ms.
                long wait = limitBytes * 1000 / (SpeedLimit * 1024L) - (Environment.TickCount - limitTick);
                // Because the sleep happens inside the lock, every other thread calling Limit also
                // waits until it ends.
                if (wait > 0) Thread.Sleep((int)wait);
            }
        }

        /// <summary>
        /// 每秒统计各任务及总速度
        /// </summary>
        private void Timer_Tick(object state)
        {
            long all = 0;
            foreach (DTask task in TaskMag.TaskList.ToArray())
            {
                long size = task.DownloadSize;
                // With a 1 s interval this difference is bytes per second; Math.Max keeps it at 0
                // if DownloadSize falls below lastSize.
                task.Speed = Math.Max(0, size - task.lastSize);
                task.lastSize = size;
                all += task.Speed;
            }
            Speed = all / 1024.0;
        }

        private void TaskMag_TaskCompleted(object sender, DTaskEventArgs e)
        {
            // Tasks that are Stopped, Error or Canceled do not hold this back.
            if (!TaskMag.TaskList.Exists(t => t.TaskState == DTaskState.Running || t.TaskState == DTaskState.Idle))
                Completed?.Invoke(this, e);
        }
    }
}
