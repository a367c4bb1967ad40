/*
 * Lets at most MaxTask tasks be Running at once. StartTask runs a task when a slot is free and
 * otherwise marks it Idle, and Next retries the Idle tasks after a slot frees up.
 */
using System;
using System.Collections.Generic;

namespace _torneVik.GameBox.Down
{
    /// <summary>
    /// 任务调度：同时最多运行MaxTask个任务，其余等待(Idle)，有任务结束时依次启动
    /// </summary>
    public class TaskListControl
    {
        private TaskMag taskMag;

        internal TaskListControl(TaskMag taskMag, int maxTask)
        {
            this.taskMag = taskMag;
            MaxTask = maxTask;
            CompletedTaskList = new List<DTask>();
        }

        /// <summary>
        /// 同时运行的最大任务数
        /// </summary>
        public int MaxTask { get; set; }
        /// <summary>
        /// 已完成的任务
        /// </summary>
        public List<DTask> CompletedTaskList { get; private set; }

        /// <summary>
        /// 启动任务，运行数已满时等待
        /// </summary>
        public void StartTask(DTask task)
        {
            int r = 0;
            lock (taskMag)
            {
                if (task.TaskState == DTaskState.Running || task.TaskState == DTaskState.Completed) return;
                // Running tasks are counted under the lock; e.g. with MaxTask 2 and two tasks
                // Running, this task becomes Idle.
                if (taskMag.TaskList.FindAll(t => t.TaskState == DTaskState.Running).Count < MaxTask)
                {
                    task.TaskState = DTaskState.Running;
                    // r stays 0 when the task is queued; the state event and Begin both run after
                    // the lock is released.
                    r = ++task.run;
                }
                else task.TaskState = DTaskState.Idle;
            }
            taskMag.OnStateChanged(task);
            if (r != 0) task.Begin(r);
        }

        /// <summary>
        /// 启动等待中的任务
        /// </summary>
        internal void Next()
        {
            // Each StartTask call checks the count again, so only as many Idle tasks start as
            // there are free slots.
            foreach (DTask task in taskMag.TaskList.ToArray())
                if (task.TaskState == DTaskState.Idle) StartTask(task);
        }
    }
}
