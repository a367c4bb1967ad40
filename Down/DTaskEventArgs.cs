using System;
using _torneVik.GameBox.Down.Core;

namespace _torneVik.GameBox.Down
{
    /// <summary>
    /// 任务状态
    /// </summary>
    public enum DTaskState
    {
        /// <summary>等待</summary>
        Idle,
        /// <summary>运行中</summary>
        Running,
        /// <summary>已停止</summary>
        Stop,
        /// <summary>已完成</summary>
        Completed,
        /// <summary>下载失败</summary>
        Error,
        /// <summary>已取消</summary>
        Canceled
    }

    /// <summary>
    /// 任务事件参数(sender为任务)
    /// </summary>
    public class DTaskEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 任务连接初始化事件参数
    /// </summary>
    public class TaskInitializedEventArgs : DTaskEventArgs
    {
        public TaskInitializedEventArgs(RemoteFileInfo remoteFile) { RemoteFile = remoteFile; }
        /// <summary>
        /// 远程文件信息
        /// </summary>
        public RemoteFileInfo RemoteFile { get; private set; }
    }

    /// <summary>
    /// 任务状态改变事件参数
    /// </summary>
    public class TaskStateChangedEventArgs : DTaskEventArgs
    {
        public TaskStateChangedEventArgs(DTaskState newState) { NewState = newState; }
        /// <summary>
        /// 新状态
        /// </summary>
        public DTaskState NewState { get; private set; }
    }

    /// <summary>
    /// 任务错误事件参数
    /// </summary>
    public class TaskErrorEventArgs : DTaskEventArgs
    {
        public TaskErrorEventArgs(Exception error, int errorThread) { Error = error; ErrorThread = errorThread; }
        /// <summary>
        /// 错误
        /// </summary>
        public Exception Error { get; private set; }
        /// <summary>
        /// 发生错误的分块(-1为连接时)
        /// </summary>
        public int ErrorThread { get; private set; }
    }
}
