/*
 * Holds the list of every DTask, raises the task events with the task as sender, and saves or
 * loads the list as XML. Other classes lock on this instance while they change TaskList or
 * CompletedTaskList. SaveTaskList stores only each task's DTaskData, while WriteToFiles writes
 * download progress separately. The array from LoadTaskList can be passed item by item to
 * Download.AddDownloadTask, which reads that progress back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using _torneVik.GameBox.Down.Core;

namespace _torneVik.GameBox.Down
{
    /// <summary>
    /// 下载任务管理
    /// </summary>
    public class TaskMag
    {
        #region 事件(sender为任务)
        public event EventHandler<DTaskEventArgs> TaskCompleted;
        public event EventHandler<DTaskEventArgs> TaskStarted;
        public event EventHandler<DTaskEventArgs> TaskStopped;
        public event EventHandler<TaskInitializedEventArgs> TaskInitialized;
        public event EventHandler<TaskStateChangedEventArgs> TaskStateChanged;
        public event EventHandler<TaskErrorEventArgs> TaskError;

        /// <summary>
        /// The On* methods are internal, so only code in this assembly raises these events;
        /// handlers run on the calling thread.
        /// </summary>
        internal void OnTaskCompleted(DTask task) { TaskCompleted?.Invoke(task, new DTaskEventArgs()); }
        internal void OnTaskStarted(DTask task) { TaskStarted?.Invoke(task, new DTaskEventArgs()); }
        internal void OnTaskStopped(DTask task) { TaskStopped?.Invoke(task, new DTaskEventArgs()); }
        internal void OnTaskInitialized(DTask task, RemoteFileInfo remoteFile) { TaskInitialized?.Invoke(task, new TaskInitializedEventArgs(remoteFile)); }
        internal void OnStateChanged(DTask task) { TaskStateChanged?.Invoke(task, new TaskStateChangedEventArgs(task.TaskState)); }
        internal void OnTaskError(DTask task, Exception error, int errorThread) { TaskError?.Invoke(task, new TaskErrorEventArgs(error, errorThread)); }
        #endregion

        internal TaskMag(int maxTask)
        {
            TaskList = new List<DTask>();
            TaskListControl = new TaskListControl(this, maxTask);
        }

        /// <summary>
        /// 所有任务
        /// </summary>
        public List<DTask> TaskList { get; private set; }
        /// <summary>
        /// 任务调度
        /// </summary>
        public TaskListControl TaskListControl { get; private set; }

        /// <summary>
        /// 按游戏ID查找任务，没有时返回null
        /// </summary>
        public DTask SearchGameID(int gameID)
        {
            // Returns the first match in list order, or null.
            return TaskList.Find(t => t.TaskData.GameID == gameID);
        }

        /// <summary>
        /// 该游戏的任务是否已存在
        /// </summary>
        public bool Exist(DTaskData taskData)
        {
            return SearchGameID(taskData.GameID) != null;
        }

        /// <summary>
        /// 保存任务列表
        /// </summary>
        public void SaveTaskList(string path)
        {
            // FileMode.Create overwrites any existing file; only the DTaskData objects are
            // serialized.
            using (FileStream fs = new FileStream(path, FileMode.Create))
                new XmlSerializer(typeof(List<DTaskData>)).Serialize(fs, TaskList.ConvertAll(t => t.TaskData));
        }

        /// <summary>
        /// 读取保存的任务列表，没有时为空
        /// </summary>
        public DTaskData[] LoadTaskList(string path)
        {
            // A missing file gives an empty array instead of an exception, but a file that exists
            // and holds malformed XML still makes Deserialize throw.
            if (!File.Exists(path)) return new DTaskData[0];
            using (FileStream fs = new FileStream(path, FileMode.Open))
                return ((List<DTaskData>)new XmlSerializer(typeof(List<DTaskData>)).Deserialize(fs)).ToArray();
        }

        /// <summary>
        /// 保存各未完成任务的下载进度(退出时)
        /// </summary>
        public void WriteToFiles()
        {
            // Only tasks that are not in the Completed state write their progress.
            foreach (DTask task in TaskList)
                if (task.TaskState != DTaskState.Completed) task.WriteToFile();
        }
    }
}
