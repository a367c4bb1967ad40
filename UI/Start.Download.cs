/*
 * Manages single-player game downloads in the main window: it queues tasks with the shared
 * download manager m_Download, mirrors each task as a row of m_TaskTable shown in gv_download
 * through bindingSource1, and keeps that grid and the status bar current. Task events from
 * download threads are sent to the UI thread before they touch rows, which are found by task name.
 * timer2 polls every task on each tick to work out speed, progress and time left, and writes the
 * state text that the left tree's filters match. Context menu and shortcut button handlers act on
 * bindingSource1.Current, and SetStateWorks enables their items to match that task's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using _torneVik.GameBox.Down;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Down.Core;
using _torneVik.GameBox.Control;
using _torneVik.GameBox.Manage;
using System.IO;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Common;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using _torneVik.GameBox.HtmlCode;
using System.IO.Compression;
using System.Security.Permissions;

namespace _torneVik.GameBox.UI
{
    [ComVisible(true)]
    public partial class Start : Form
    { 
        /// <summary>
        /// Each window message goes first to m_message.mProc, which receives it by ref and may
        /// change it, and only then to the default Form processing. The LinkDemand requires the
        /// immediate caller to have unmanaged code permission.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            m_message.mProc(ref m);
            base.WndProc(ref m);
        }

        /// <summary>
        /// 单机下载
        /// </summary>
        /// <param name="gameID">游戏ID</param>
        /// <param name="gameName">游戏名称</param>
        /// <param name="gameUrl">游戏地址</param>
        public void PCGameDownload(int gameID, string gameName, string gameUrl, string smallPic)
        {
            // Downloads go into a "单机游戏" subfolder of the local game path, which is created if
            // missing. Example: gameName "Foo\Bar" becomes "Foo/Bar", Path.GetFileName keeps
            // "Bar", and the file becomes <path>/单机游戏/Bar.<suffix>, with the suffix taken from
            // gameUrl.
            string gameFilePath = Utils.FormatLocalPath(new LocalGameManage().GetLocalGamePath() + "/单机游戏/");
            if (!Directory.Exists(gameFilePath))
                Directory.CreateDirectory(gameFilePath);

            //游戏名只作文件名，不带目录，文件保存在单机游戏目录之内
            string fileName = gameFilePath + Path.GetFileName(gameName.Replace('\\', '/')) + "." + Utils.GetFileSuffix(gameUrl);

            //游戏任务数据
            DTaskData taskData = new DTaskData();
            taskData.Name = gameName;
            taskData.GameID = gameID;
            // This TaskType text is the same string the left tree's "pcgame" filter matches in
            // TaskType='单机游戏'.
            taskData.TaskType = "单机游戏";
            taskData.SaveMode = true;
            taskData.Location = new ResourceLocation() { URL = gameUrl };
            taskData.GameSmallPic = smallPic;
            taskData.FileName = fileName;

            // The balloon tip below is shown even when DownloadTaskAdd finds an existing task and
            // only shows its message box.
            DownloadTaskAdd(taskData);
            this.notifyIcon1.ShowBalloonTip(3, "艾克游戏盒", "《" + gameName + "》已添加到下载队列", ToolTipIcon.Info);
        }
        /// <summary>
        /// 查看游戏是否已经下载
        /// </summary>
        /// <param name="gameID"></param>
        /// <returns></returns>
        public bool PCIsDownlaod(int gameID)
        {
            // Asks the local games store about gameID under type code 2, the same code this file
            // passes as the game type when it opens intros, comments, the community page and
            // desktop shortcuts.
            return new LocalGamesDAO().Exists(2, gameID);
        }
        /// <summary>
        /// 获取下载进度
        /// </summary>
        /// <param name="gameID"></param>
        /// <returns></returns>
        public string PCDownState(int gameID)
        {
            // Returns an empty string when no task has this gameID. Otherwise it returns
            // "speed|progress|state|installed", with progress rounded to two places, so 42.3719 is
            // sent as 42.37.
            DTask task = m_Download.TaskMag.SearchGameID(gameID);
            if (task == null)
                return string.Empty;
            else
                return (Utils.FormatBytesStr(task.Speed) + "|" + Math.Round(task.ProgressBar, 2) + "|" + task.TaskState.ToString() + "|" + task.TaskData.IsInstallCompleted.ToString());
        }

        #region 单机游戏下载管理
        /// <summary>
        /// 添加下载任务
        /// </summary>
        /// <param name="taskdata"></param>
        private void DownloadTaskAdd(DTaskData taskdata)
        {

            // TaskMag decides what counts as an existing task. For a duplicate, only a message box
            // appears and nothing is queued.
            if (m_Download.TaskMag.Exist(taskdata))
            {
                MessageBox.Show(taskdata.Name + " 任务已存在！");
            }
            else
            {
                m_Download.AddDownloadTask(taskdata);
                // The new task is looked up again by GameID so it can be given the thread count
                // from systemInfo.ThreadCount. That value replaces any Num the caller set on the
                // task data.
                DTask task = m_Download.TaskMag.SearchGameID(taskdata.GameID);
                task.Num = systemInfo.ThreadCount;

                // The values must follow m_TaskTable's column order. The DTask object goes in the
                // last column, which every other handler reads back as item["Task"].
                // Rows.Find(task.Name) in the event handlers needs the name to be the table's
                // primary key.
                m_TaskTable.Rows.Add(imageList1.Images["stop"],
                        task.Name,
                        taskdata.TaskType,
                        0,
                        "0",    //文件大小      
                        "连接....",      //剩余时间
                        "0",      //状态
                        "0",        //速度
                        "",
                        task);

                //单机任务保存
                m_Download.TaskMag.SaveTaskList(Utils.GetStartPath() + "/DwonloadTaskList.config");

                // Marks the new row unchanged. This comes after the task list has been saved to
                // DwonloadTaskList.config, so the saved list already holds the task.
                m_TaskTable.AcceptChanges();

                //开始下载
                if (!timer2.Enabled)
                {
                    // timer2 drives the progress refresh. It is started only if stopped, so adding
                    // more tasks does not reset it.
                    timer2.Start();
                }
                // The download manager's timer is set up before this task is handed to
                // TaskListControl to start.
                m_Download.TimerInit();
                m_Download.TaskMag.TaskListControl.StartTask(task);
            }
        }
        /// <summary>
        /// 批量添加下载任务
        /// </summary>
        /// <param name="taskdata"></param>
        private void DownloadTaskAdd(DTaskData[] dlist)
        {
            // Each item takes the single-task path, so each duplicate shows its own message box
            // and each added task saves the task list again.
            foreach (DTaskData taskdata in dlist)
            {
                this.DownloadTaskAdd(taskdata);
            }
        }
        /// <summary>
        /// 进度条更新
        /// </summary>
        private void DownloadTimerStart()
        {
            // Safe to call repeatedly, because the timer is started only when it is not already
            // running.
            if (!timer2.Enabled)
                timer2.Start();
        }
        /// <summary>
        /// 停止更新下载进度条
        /// </summary>
        private void DownloadTimerStop()
        {
            // Stops the periodic grid refresh. Rows keep the last values the timer wrote.
            if (timer2.Enabled)
                timer2.Stop();
        }
        /// <summary>
        /// 注册下载回调事件方法
        /// </summary>
        private void RegDownloadEvent()
        {
            // Subscribes the handlers below to the manager's events. Calling this a second time
            // would subscribe them again, and each handler would then run twice per event.
            m_Download.TaskMag.TaskCompleted += new EventHandler<DTaskEventArgs>(TaskMag_Completed);
            m_Download.TaskMag.TaskStarted += new EventHandler<DTaskEventArgs>(TaskMag_TaskStart);
            m_Download.TaskMag.TaskInitialized += new EventHandler<TaskInitializedEventArgs>(TaskMag_TaskInitialized);
            m_Download.TaskMag.TaskStateChanged += new EventHandler<TaskStateChangedEventArgs>(TaskMag_TaskStateChanged);
            m_Download.TaskMag.TaskStopped += new EventHandler<DTaskEventArgs>(TaskMag_TaskStop);
            m_Download.TaskMag.TaskError += new EventHandler<TaskErrorEventArgs>(TaskMag_TaskError);
            m_Download.Completed += new EventHandler<DTaskEventArgs>(m_Download_Completed);
        }
        /// <summary>
        /// Builds twenty tasks, numbered 0 to 19, each saved to its own numbered file under
        /// d:\temp, and queues them as one batch. DownloadTaskAdd replaces their Num of 4 with
        /// systemInfo.ThreadCount.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DTaskData[] dlist = new DTaskData[20];
            for (int i = 0; i < dlist.Length; i++)
            {
                dlist[i] = new DTaskData();
                dlist[i].Name = "下载测试QQ" + i;
                dlist[i].TaskType = "单机游戏";
                ResourceLocation loc = new ResourceLocation();
                loc.URL = "http://down.sandai.net/WebThunder2009beta2.exe";
                dlist[i].Location = loc;
                dlist[i].FileName = "d:\\temp\\web2010(" + i + ").exe";
                dlist[i].Num = 4;
                dlist[i].SaveMode = true;
            }
            DownloadTaskAdd(dlist);
        }
        private void button2_Click(object sender, EventArgs e)
        {
        }
        #endregion
        private void m_Download_Completed(object sender, EventArgs e)
        {
        }

        #region  ===Task回调事件===
        /// <summary>
        /// 任务开始，执行进度条显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskMag_TaskStart(object sender, EventArgs e)
        {
            // When this is raised on a download thread, InvokeOnWindowThread runs this same
            // handler again on the UI thread and returns true, so the first call stops here. The
            // second call sees no invoke required and runs the body.
            if (InvokeOnWindowThread(new EventHandler<DTaskEventArgs>(TaskMag_TaskStart), sender, e)) return;
            //更新下载进度条
            DownloadTimerStart();

            // The sender is the DTask that raised the event, and its Name is the key for its grid
            // row.
            DTask task = (DTask)sender;
            //更新状态
            DataRow dr = m_TaskTable.Rows.Find(task.Name);
            if (dr != null)
            {
                dr["Image"] = imageList1.Images["running"];
            }
            // Refreshes menu states for the currently selected row, which need not be the task
            // that just started.
            SetStateWorks();
            UpdateTaskCount();
        }
        /// <summary>
        /// 连接初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskMag_TaskInitialized(object sender, TaskInitializedEventArgs e)
        {
            if (InvokeOnWindowThread(new EventHandler<TaskInitializedEventArgs>(TaskMag_TaskInitialized), sender, e)) return;
            DTask task = (DTask)sender;
            DataRow dr = m_TaskTable.Rows.Find(task.Name);
            if (dr != null)
            {
                // Integer division shows whole kilobytes. For example, 1,500,000 bytes shows as
                // 1464KB. The timer later overwrites this column with downloaded/total text.
                dr["Size"] = string.Format("{0}KB", e.RemoteFile.FileSize / 1024L);
            }
        }
        /// <summary>
        /// 下载任务状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskMag_TaskStateChanged(object sender, TaskStateChangedEventArgs e)
        {
            if (InvokeOnWindowThread(new EventHandler<TaskStateChangedEventArgs>(TaskMag_TaskStateChanged), sender, e)) return;
            // Only the change to Idle is shown here. Other states reach the grid through the
            // timer's switch on each tick.
            if (e.NewState == DTaskState.Idle)
            {
                DTask task = (DTask)sender;
                DataRow dr = m_TaskTable.Rows.Find(task.Name);
                if (dr != null)
                {
                    dr["Image"] = imageList1.Images["waiting"];
                }
            }
        }
        /// <summary>
        /// 任务发生错误时执行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskMag_TaskError(object sender, TaskErrorEventArgs e)
        {
            if (InvokeOnWindowThread(new EventHandler<TaskErrorEventArgs>(TaskMag_TaskError), sender, e)) return;
            DTask task = (DTask)sender;
            DataRow dr = m_TaskTable.Rows.Find(task.Name);
            // Every error is logged, including timeouts, with the failing block taken from
            // e.ErrorThread.
            new LogManage().writeLog("名称：" + task.Name + "\r\n错误描述：" + e.Error.Message + "\r\n发生错误的分块：" + e.ErrorThread, Utils.GetStartPath() + "\\Log");
            if (dr != null)
            {
                // An "操作超时" (operation timed out) message leaves the row icon unchanged. Any other
                // message sets the error icon.
                if (e.Error.Message != "操作超时")
                    dr["Image"] = imageList1.Images["error"];
            }
        }
        /// <summary>
        /// 任务停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskMag_TaskStop(object sender, EventArgs e)
        {
            if (InvokeOnWindowThread(new EventHandler<DTaskEventArgs>(TaskMag_TaskStop), sender, e)) return;
            DTask task = (DTask)sender;
            DataRow dr = m_TaskTable.Rows.Find(task.Name);
            if (dr != null)
            {
                dr["Image"] = imageList1.Images["stop"];
            }
        }


        /// <summary>
        /// Unlike the other handlers, this one does not return after marshaling. The CRC check, the
        /// restart and InstallPCGame run on the raising thread, and only the row update is sent to
        /// the UI thread through this.Invoke.
        /// </summary>
        private void TaskMag_Completed(object sender, EventArgs e)
        {
            DTask task = (DTask)sender;
            // Only a file that passes CheckCRC32 is marked completed and installed. A failing file
            // is restarted, and installation waits for a later completion that passes.
            if (task.CheckCRC32())
            {
                this.Invoke(new SetVisibleDelegate(delegate
                {
                    DataRow dr = m_TaskTable.Rows.Find(task.Name);
                    if (dr != null)
                    {
                        dr["Image"] = imageList1.Images["completed"];
                    }
                    SetStateWorks();
                }));
            }
            else
            {
                //校验失败的文件不安装，重新下载完成后再安装
                m_Download.ReStart(task);
                return;
            }

            //执行安装
            InstallPCGame(task);
        }
        #endregion
        #region  ===获取下载状态===
        /// <summary>
        /// 获取下载任务的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick_1(object sender, EventArgs e)
        {
            // Views 0 to 2 (task, allTask, running) refresh every listed row. Views 3 to 6 show
            // only the manager's overall speed, and in those views the per-task speed and
            // LastDownloadSize are not updated.
            DTask task;
            double progress;
            if (treeStateInt < 3)
            {
                downAllSpeed = 0;
                //刷新速度
                foreach (DataRowView item in bindingSource1.List)
                {
                    // bindingSource1.List holds only the rows that pass the current filter, so
                    // hidden tasks are skipped on this tick.
                    task = (DTask)item["Task"];
                    // TimeSpent counts ticks, and the "/秒" labels treat each tick as one second.
                    if (task.TaskState == DTaskState.Running)
                        task.TimeSpent += 1;

                    // Speed is the number of bytes since the last tick. For example, DownloadSize
                    // 3,145,728 with LastDownloadSize 2,097,152 gives a Speed of 1,048,576.
                    task.Speed = task.DownloadSize - task.LastDownloadSize;
                    task.LastDownloadSize = task.DownloadSize;
                    progress = 0;
                    // Progress is computed only after some data has arrived, which avoids 0/0. For
                    // example, 524,288 of 2,097,152 bytes gives 25.
                    if (task.DownloadSize != 0)
                        progress = Convert.ToDouble(task.DownloadSize) / Convert.ToDouble(task.TaskData.FileSize) * 100;
                    task.ProgressBar = progress;

                    item["ProgressBar"] = progress;
                    item["Size"] = Utils.FormatBytesStr(task.DownloadSize, false) + "/" + Utils.FormatBytesStr(task.Size, false);
                    item["Speed"] = Utils.FormatBytesStr(task.Speed) + "/秒";
                    // Converts the counted seconds to a TimeSpan, so 75 shows as 00:01:15.
                    item["TimeSpent"] = new TimeSpan(0, 0, 0, Convert.ToInt32(task.TimeSpent));
                    if (task.TaskState == DTaskState.Completed)
                    {
                        item["TimeLeft"] = "00:00:00";
                        item["Speed"] = String.Empty;
                    }
                    else
                    {
                        // Time left is remaining bytes divided by Speed. For example, 10,485,760
                        // remaining at 1,048,576 gives 10 seconds. With no bytes this tick, the
                        // placeholder "99:99:99" is shown instead.
                        if (task.Speed != 0)                      
                            item["TimeLeft"] = new TimeSpan(0, 0, 0, Convert.ToInt32((task.Size - task.DownloadSize) / task.Speed));
                        else item["TimeLeft"] = "99:99:99";
                    }


                    // Adds up the per-tick byte counts of the listed rows for the status bar
                    // total.
                    downAllSpeed += task.Speed;
                    // The State texts written here are what the left tree's filters compare
                    // against. A Completed task that is not yet installed shows "正在安装", so the
                    // '已完成' views leave it out until IsInstallCompleted is set.
                    switch (task.TaskState)
                    {
                        case DTaskState.Completed:
                            if (task.TaskData.IsInstallCompleted)
                            {
                                item["State"] = "已完成";
                                item["Image"] = imageList1.Images["completed"];
                            }
                            else
                            {
                                item["State"] = "正在安装";
                            }
                            break;
                        case DTaskState.Error:
                            item["State"] = "下载失败";
                            item["Image"] = imageList1.Images["error"];
                            break;
                        case DTaskState.Running:
                            item["State"] = "运行中";
                            item["Image"] = imageList1.Images["running"];
                            break;
                        case DTaskState.Stop:
                            item["State"] = "已停止";
                            item["Image"] = imageList1.Images["stop"];
                            break;
                        case DTaskState.Idle:
                            item["State"] = "等待";
                            item["Image"] = imageList1.Images["waiting"];
                            break;
                        case DTaskState.Canceled:
                            item["State"] = "已取消";
                            break;
                        default:
                            item["State"] = "未知";
                            break;
                    }
                }
                // The total is formatted the same way as each row's speed before it is passed to
                // the status bar.
                UpdateAllSpeed(Utils.FormatBytesStr(downAllSpeed));
                UpdateTaskCount();
                // Commits the edits made through the DataRowView items.
                bindingSource1.EndEdit();
            }
            else
            {
                // In the filtered views the status bar shows the manager's speed as a rounded
                // plain number, without FormatBytesStr.
                UpdateAllSpeed(Math.Round(m_Download.Speed).ToString());
            }
        }
        /// <summary>
        /// 更新当前速度
        /// </summary>
        private void UpdateAllSpeed()
        {
            // Passing "0" hides the download tip in the status bar.
            UpdateAllSpeed("0");
        }
        /// <summary>
        /// 更新当前速度
        /// </summary>
        /// <param name="speed"></param>
        private void UpdateAllSpeed(string speed)
        {
            rptdown_AllSpeed.Text = "当前速度：" + speed + "/秒";
            // Only the exact string "0" hides the tip. Any other text shows completed/total task
            // counts together with the speed.
            if (speed != "0")
            {
                rptStatusBarDownloadTips.Visible = true;
                rptStatusBarDownloadTips.Text = string.Format("下载任务：{0}/{1}  速度：{2}/秒",
                    m_Download.TaskMag.TaskListControl.CompletedTaskList.Count, m_Download.TaskMag.TaskList.Count, speed);
            }
            else
            {
                rptStatusBarDownloadTips.Visible = false;
            }
        }
        /// <summary>
        /// 更新任务数量
        /// </summary>
        private void UpdateTaskCount()
        {
            // Example: 5 tasks in TaskList with 2 in CompletedTaskList shows 共[5]个下载任务，已完成[2]个.
            rptdown_TaskCount.Text = string.Format("共[{0}]个下载任务，已完成[{1}]个",
                    m_Download.TaskMag.TaskList.Count, m_Download.TaskMag.TaskListControl.CompletedTaskList.Count);
        }
        #endregion
        #region  ===多线程跨线程处理程序===
        /// <summary>
        /// 下载线程触发的事件转到界面线程执行，已转则返回true
        /// </summary>
        private bool InvokeOnWindowThread(Delegate handler, object sender, EventArgs e)
        {
            // Returns false on the UI thread so the caller carries on inline. Otherwise the
            // synchronous Invoke blocks the download thread until the handler has finished on the
            // UI thread.
            if (!this.InvokeRequired) return false;
            this.Invoke(handler, sender, e);
            return true;
        }
        /// <summary>
        /// When invoke is required, it calls itself again on the UI thread through the bindvalue
        /// delegate, and that call reaches SetPropertyValue.
        /// </summary>
        private void SetValue(object Instance, string Property, object value)
        {
            //按窗体判断：未建句柄的控件在Mono下不报告需要跨线程调用
            if (this.InvokeRequired)
            {
                bindvalue d1 = new bindvalue(SetValue);
                this.Invoke(d1, new object[] { Instance, Property, value });
            }
            else
            {
                SetPropertyValue(Instance, Property, value);
            }
        }
        private object InvokeMethod(object Instance, string Method, object[] parameters)
        {
            // The target must expose an InvokeRequired property for the reflection lookup, but the
            // call is always marshaled through this form's Invoke.
            if ((bool)GetPropertyValue(Instance, "InvokeRequired"))
            {
                invokemethod dc = new invokemethod(InvokeMethod);
                return this.Invoke(dc, new object[] { Instance, Method, parameters });
            }
            else
            {
                return MethodInvoke(Instance, Method, parameters);
            }
        }
        /// <summary>
        /// Decides with one object's InvokeRequired but calls the method on another object, so the
        /// target itself need not have that property.
        /// </summary>
        private object InvokeChildMethod(object InstanceInvokeRequired, object Instance, string Method, object[] parameters)
        {
            if ((bool)GetPropertyValue(InstanceInvokeRequired, "InvokeRequired"))
            {
                invokechildmethod dc = new invokechildmethod(InvokeChildMethod);
                return this.Invoke(dc, new object[] { InstanceInvokeRequired, Instance, Method, parameters });
            }
            else
            {
                return MethodInvoke(Instance, Method, parameters);
            }
        }
        /// <summary>
        /// Reads Property from Instance and then calls Method on the value returned, once on the UI
        /// thread.
        /// </summary>
        private object InvokePMethod(object Instance, string Property, string Method, object[] parameters)
        {
            if ((bool)GetPropertyValue(Instance, "InvokeRequired"))
            {
                invokepmethod dc = new invokepmethod(InvokePMethod);
                return this.Invoke(dc, new object[] { Instance, Property, Method, parameters });
            }
            else
            {
                return MethodInvoke(GetPropertyValue(Instance, Property), Method, parameters);
            }
        }
        #region ===调用方法===
        /// <summary>
        /// Finds public or non-public instance properties. When no property has that name, p is
        /// null and GetValue throws a NullReferenceException.
        /// </summary>
        static private object GetPropertyValue(object ClassInstance, string PropertyName)
        {
            Type t = ClassInstance.GetType();
            System.Reflection.PropertyInfo p = t.GetProperty(PropertyName,
                System.Reflection.BindingFlags.Instance
             | System.Reflection.BindingFlags.Public
             | System.Reflection.BindingFlags.NonPublic);
            return p.GetValue(ClassInstance, null);
        }
        static private void SetPropertyValue(object ClassInstance, string PropertyName, object PropertyValue)
        {
            Type t = ClassInstance.GetType();
            System.Reflection.PropertyInfo p = t.GetProperty(PropertyName,
                System.Reflection.BindingFlags.Instance
             | System.Reflection.BindingFlags.Public
             | System.Reflection.BindingFlags.NonPublic);
            p.SetValue(ClassInstance, PropertyValue, null);
        }
        /// <summary>
        /// Picks the public method whose parameter types exactly match the runtime types of the
        /// arguments. A null parameters array means no arguments. For example, {5, "a"} looks for
        /// Method(Int32, String). A null element fails at GetType.
        /// </summary>
        static private object MethodInvoke(object ClassInstance, string MethodName, object[] parameters)
        {
            if (parameters == null)
            {
                parameters = new object[] { };
            }
            Type[] ParaType = new Type[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                ParaType[i] = parameters[i].GetType();
            }
            Type t = ClassInstance.GetType();
            System.Reflection.MethodInfo m = t.GetMethod(MethodName, ParaType);
            return m.Invoke(ClassInstance, parameters);
        }
        #endregion
        #endregion
        #region  ===单机下载栏右键方法===
        private void down_menu_start_Click(object sender, EventArgs e)
        {
            DownWorks_Start();
        }

        private void down_menu_stop_Click(object sender, EventArgs e)
        {
            DownWorks_Stop();
        }

        private void down_menu_restart_Click(object sender, EventArgs e)
        {
            DownWorks_ReStart();
        }

        private void down_menu_del_Click(object sender, EventArgs e)
        {
            DownWorks_Del();
        }

        private void down_menu_startAll_Click(object sender, EventArgs e)
        {
            // Starts every task the manager holds, not just the selected one.
            m_Download.Start();

        }

        private void down_menu_stopAll_Click(object sender, EventArgs e)
        {
            m_Download.Stop();
        }

        private void down_menu_delAll_Click(object sender, EventArgs e)
        {
            // Only rows that pass the current filter are in bindingSource1.List, so under a
            // filtered view only the listed tasks are removed, with code 2 where single delete
            // uses 1. The list is saved and the count refreshed whether or not the user confirmed.
            DialogResult result = MessageBox.Show("确定要删除所有的下载任务吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                DTask task;
                foreach (DataRowView item in bindingSource1.List)
                {
                    task = (DTask)item["Task"];
                    m_Download.Remove(task, 2);
                    bindingSource1.Remove(item);
                }
                bindingSource1.EndEdit();
                DownloadTimerStop();
            }
            //保存下载列表
            m_Download.TaskMag.SaveTaskList(Utils.GetStartPath() + "/DwonloadTaskList.config");
            UpdateTaskCount();
        }
        #endregion
        #region  ===下载右侧的快捷操作栏===
        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptDown_Start_Click(object sender, EventArgs e)
        {
            DownWorks_Start();
        }
        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptDown_Stop_Click(object sender, EventArgs e)
        {
            DownWorks_Stop();
        }
        /// <summary>
        /// 重新开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptDown_ReStart_Click(object sender, EventArgs e)
        {
            DownWorks_ReStart();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rptDown_Del_Click(object sender, EventArgs e)
        {
            DownWorks_Del();
        }
        #endregion
        #region ===右键菜单的打开游戏===
        private void down_menu_OpenGame_Click(object sender, EventArgs e)
        {
            var task = (DTask)((DataRowView)bindingSource1.Current)["Task"];
            // A game opens only when its download is Completed and its install flag is set. The
            // menu item itself is enabled for any Completed task.
            if (task.TaskState == DTaskState.Completed && task.TaskData.IsInstallCompleted)
                PCRunGame(task.TaskData.GameID);
            else
                MessageBox.Show("任务未下载完成或未安装成功，无法启动！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        private void rptDownRightMenu_查看游戏介绍_Click(object sender, EventArgs e)
        {
            var task = (DTask)((DataRowView)bindingSource1.Current)["Task"];
            this.OpenIntro(task.TaskData.GameID, task.Name, 0, 2, string.Empty, string.Empty);
        }
        private void rptDownRightMenu_游戏评论_Click(object sender, EventArgs e)
        {
            var task = (DTask)((DataRowView)bindingSource1.Current)["Task"];
            //游戏评论
            this.OpenComment(task.TaskData.GameID, task.Name, 2);
        }
        private void rptDownRightMenu_进入游戏社区_Click(object sender, EventArgs e)
        {
            var task = (DTask)((DataRowView)bindingSource1.Current)["Task"];
            // The type code 2 here matches the game type used elsewhere in this file for these
            // games.
            string par = "action=gameclub&gameid=" + task.TaskData.GameID
                + "&gametype=2"
                + "&userid=" + userID + "&username=" + userName
                + "&password=" + password;
            OpenWWW(par);
        }
        private void down_menu_SendToDesktop_Click(object sender, EventArgs e)
        {
            var task = (DTask)((DataRowView)bindingSource1.Current)["Task"];

            // rightMenuParameter is a shared field, and it is filled in before
            // CreateShortcutToDesktop is called without arguments.
            rightMenuParameter.GameID = task.TaskData.GameID;
            rightMenuParameter.GameName = task.Name;
            rightMenuParameter.GamePath = task.FileName;
            rightMenuParameter.GameType = 2;
            this.CreateShortcutToDesktop(rightMenuParameter);
        }
        private void rptDownRightMenu_重新安装_Click(object sender, EventArgs e)
        {
            var task = (DTask)((DataRowView)bindingSource1.Current)["Task"];
            // The only value set here for the reinstall is rightMenuParameter.GameID.
            rightMenuParameter.GameID = task.TaskData.GameID;
            ReInstallPCGame_Thread();
        }

        private void rptDownRightMenu_重新下载游戏图片_Click(object sender, EventArgs e)
        {
            var task = (DTask)((DataRowView)bindingSource1.Current)["Task"];
            rightMenuParameter.GameID = task.TaskData.GameID;
            this.ReDownloadPCSmallPic();
        }
        #endregion
        #region  ===下载栏快捷操作(左侧，右侧右键菜单/右侧快捷菜单)统一管理===
        /// <summary>
        /// 任务继续
        /// </summary>
        private void DownWorks_Start()
        {
            // Does nothing when no row is selected.
            if (bindingSource1.Current != null)
            {
                DownWorks_Start((DTask)((DataRowView)bindingSource1.Current)["Task"]);
            }
        }
        private void DownWorks_Start(DTask task)
        {
            if (!timer2.Enabled)
                timer2.Start();

            m_Download.Start(task);
            // Menus switch to the Running layout at once, before the task reports any state
            // change.
            SetStateWorks(DTaskState.Running);
        }

        /// <summary>
        /// 任务暂停
        /// </summary>
        private void DownWorks_Stop()
        {
            if (bindingSource1.Current != null)
            {
                DownWorks_Stop((DTask)((DataRowView)bindingSource1.Current)["Task"]);
            }
        }
        private void DownWorks_Stop(DTask task)
        {

            m_Download.Stop(task);
            SetStateWorks(DTaskState.Stop);
        }
        /// <summary>
        /// 任务重新开始
        /// </summary>
        private void DownWorks_ReStart()
        {
            // The confirmation is shown even when no row is selected, and then confirming does
            // nothing.
            DialogResult result = MessageBox.Show("确定要重新下载选定的任务吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                if (bindingSource1.Current != null)
                {
                    DTask task = (DTask)((DataRowView)bindingSource1.Current)["Task"];
                    m_Download.ReStart(task);
                    SetStateWorks();
                    DownloadTimerStart();
                }
            }
        }

        /// <summary>
        /// 任务删除
        /// </summary>
        private void DownWorks_Del()
        {
            DialogResult result = MessageBox.Show("确定要删除选定的任务吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                if (bindingSource1.Current != null)
                {
                    DownWorks_Del((DTask)((DataRowView)bindingSource1.Current)["Task"]);
                }
            }
        }
        /// <summary>
        /// 删除具体任务
        /// </summary>
        /// <param name="task">任务对象</param>
        public void DownWorks_Del(DTask task)
        {

            // Removes the task from the manager with code 1, then removes its grid row at the
            // index returned by Find on the TaskName column, and finally saves the task list.
            m_Download.Remove(task, 1);
            bindingSource1.RemoveAt(bindingSource1.Find("TaskName", task.Name));
            bindingSource1.EndEdit();

            //重新刷新列表
            m_Download.TaskMag.SaveTaskList(Utils.GetStartPath() + "/DwonloadTaskList.config");
            SetStateWorks();
            UpdateTaskCount();
        }
        #endregion
        #region  ===下载栏上一个、第一个、下一个、最后 导航栏===
        private void down_menu_MovePrevious_Click(object sender, EventArgs e)
        {
            bindingSource1.MovePrevious();
        }

        private void down_menu_MoveFirst_Click(object sender, EventArgs e)
        {
            bindingSource1.MoveFirst();
        }

        private void down_menu_MoveNext_Click(object sender, EventArgs e)
        {
            bindingSource1.MoveNext();
        }

        private void down_menu_MoveLast_Click(object sender, EventArgs e)
        {
            bindingSource1.MoveLast();
        }
        #endregion
        #region ===下载右键菜单的打开事件触发设置状态===
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion
        #region ===单机菜单牵涉的所有右键菜单触发===
        private void gv_download_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click moves Current to the clicked row so the context menu acts on it.
            // Header clicks, which have RowIndex -1, are ignored.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                gv_download.Rows[e.RowIndex].Selected = true;
                bindingSource1.Position = e.RowIndex;
                SetStateWorks();
            }
        }
        private void gv_download_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SetStateWorks();
        }
        private void gv_download_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            SetStateWorks();
        }
        private void SetStateWorks()
        {
            // With no current row, the whole context menu is disabled.
            if (bindingSource1.Current == null)
            {
                contextMenuStrip2.Enabled = false;
            }
            else
            {
                contextMenuStrip2.Enabled = true;
                //设置右键菜单状态
                DTask task = (DTask)((DataRowView)bindingSource1.Current)["Task"];
                SetStateWorks(task.TaskState);
            }
        }
        private void SetStateWorks(DTaskState taskState)
        {
            if (bindingSource1.Current != null)
            {
                // Idle enables the same items as Running, with stop allowed and start not.
                // Canceled and the default case set only the left menu items, so the right
                // shortcut buttons keep whatever state the last selection gave them.
                switch (taskState)
                {
                    case DTaskState.Canceled:
                        //左侧右键菜单
                        down_menu_start.Enabled = false;
                        down_menu_stop.Enabled = false;
                        break;
                    case DTaskState.Completed:
                        //左侧右键菜单
                        down_menu_start.Enabled = false;
                        down_menu_stop.Enabled = false;
                        //右侧快捷菜单
                        rptDown_Start.Enabled = false;
                        rptDown_Stop.Enabled = false;
                        rptDown_ReStart.Enabled = true;
                        rptDown_Del.Enabled = true;
                        break;
                    case DTaskState.Error:
                        //左侧右键菜单
                        down_menu_start.Enabled = true;
                        down_menu_stop.Enabled = false;
                        //右侧快捷菜单
                        rptDown_Start.Enabled = false;
                        rptDown_Stop.Enabled = false;
                        rptDown_ReStart.Enabled = true;
                        rptDown_Del.Enabled = true;
                        break;
                    case DTaskState.Running:
                        //左侧右键菜单
                        down_menu_start.Enabled = false;
                        down_menu_stop.Enabled = true;
                        //右侧快捷菜单
                        rptDown_Start.Enabled = false;
                        rptDown_Stop.Enabled = true;
                        rptDown_ReStart.Enabled = true;
                        rptDown_Del.Enabled = true;
                        break;
                    case DTaskState.Stop:
                        //左侧右键菜单
                        down_menu_start.Enabled = true;
                        down_menu_stop.Enabled = false;
                        //右侧快捷菜单
                        rptDown_Start.Enabled = true;
                        rptDown_Stop.Enabled = false;
                        rptDown_ReStart.Enabled = true;
                        rptDown_Del.Enabled = true;
                        break;
                    case DTaskState.Idle:
                        //左侧右键菜单
                        down_menu_start.Enabled = false;
                        down_menu_stop.Enabled = true;
                        //右侧快捷菜单
                        rptDown_Start.Enabled = false;
                        rptDown_Stop.Enabled = true;
                        rptDown_ReStart.Enabled = true;
                        rptDown_Del.Enabled = true;
                        break;
                    default:
                        //左侧右键菜单
                        down_menu_start.Enabled = true;
                        down_menu_stop.Enabled = false;
                        break;
                }
                // Open game and send to desktop depend only on the Completed state. The install
                // check happens when the item is clicked.
                if (taskState == DTaskState.Completed)
                {
                    //左侧右键菜单
                    down_menu_OpenGame.Enabled = true;
                    down_menu_SendToDesktop.Enabled = true;
                }
                else
                {
                    //左侧右键菜单
                    down_menu_OpenGame.Enabled = false;
                    down_menu_SendToDesktop.Enabled = false;
                }
            }
        }
        #endregion
        #region ===下载栏数据表内容填充===
        private void gv_download_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Marks the cell as handled and draws only its background, with selection colour, and
            // its content, so the default border drawing is skipped.
            e.Handled = true;
            e.PaintBackground(e.CellBounds, true);
            e.PaintContent(e.CellBounds);
        }
        #endregion
        #region ===下载左侧菜单触发FliterSort过滤事件===
        private void rptDown_LeftTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null)
                return;
            // The filters compare against the State texts the timer writes. treeStateInt runs from
            // 0 to 6, and values below 3 make the timer refresh rows. An unknown node name leaves
            // both the filter and treeStateInt unchanged.
            switch (e.Node.Name)
            {
                case "task":
                    bindingSource1.Filter = "1=1";
                    treeStateInt = 0;
                    break;
                case "allTask":
                    bindingSource1.Filter = "1=1";
                    treeStateInt = 1;
                    break;
                case "running":
                    bindingSource1.Filter = "State='运行中'";
                    treeStateInt = 2;
                    break;
                case "stop":
                    bindingSource1.Filter = "State='已停止'";
                    treeStateInt = 3;
                    break;
                case "completed":
                    bindingSource1.Filter = "State='已完成'";
                    treeStateInt = 4;
                    break;
                case "pcgame":
                    bindingSource1.Filter = "State='已完成' and TaskType='单机游戏'";
                    treeStateInt = 5;
                    break;
                case "flashgame":
                    bindingSource1.Filter = "State='已完成' and TaskType='小游戏'";
                    treeStateInt = 6;
                    break;
            }
            bindingSource1.EndEdit();
        }
        #endregion
        #region ===TaskAdd===
        private void TaskAddToDataTable(DTask task)
        {
            // Always writes "已完成" as the state text and uses the completed icon only for Completed
            // tasks. This row also stores FileName, and each call rebinds gv_download to
            // m_TaskTable2.
            m_TaskTable2.Rows.Add(task.TaskState == DTaskState.Completed ? imageList1.Images["completed"] : imageList1.Images["stop"],
                    task.Name,
                    task.TaskData.TaskType,
                    task.ProgressBar,
                    Utils.FormatBytesStr(task.Size, false),    //文件大小      
                    "",      //剩余时间
                    new TimeSpan(0, 0, 0, Convert.ToInt32(task.TimeSpent)),//已用时间
                    "",        //速度
                    "已完成",      //状态
                    task.FileName,
                    task);
            gv_download.DataSource = m_TaskTable2;
        }
        #endregion
    }
}
