/*
 * Shows the new version's details and downloads its installer to the temp folder, either when the
 * user clicks rptUpdate or, if isAutoUpdate is set, right after the dialog is shown. HttpDownLoad
 * does the download and reports through the progress bar and labels. A non-empty result means the
 * installer was started, and the application then exits.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using _torneVik.GameBox.Manage;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 在线升级界面
    /// </summary>
    public class AutoUpdate : Form
    {
        private Label rptVersion;
        private Label rptPublishDate;
        private TextBox rptContent;
        private ProgressBar rptProgressBar;
        private Label rptState;
        private Label rptSpeed;
        private Button rptUpdate;
        private Button rptClose;

        /// <summary>
        /// Installer URL; its file name also names the local copy.
        /// </summary>
        string url;
        bool isAutoUpdate;

        /// <param name="url">安装包下载地址</param>
        /// <param name="version">版本号</param>
        /// <param name="publishDate">发布日期</param>
        /// <param name="content">升级内容</param>
        /// <param name="isAutoUpdate">是否立即开始下载（强制更新）</param>
        public AutoUpdate(string url, string version, string publishDate, string content, bool isAutoUpdate)
        {
            InitializeComponent();
            this.url = url;
            this.isAutoUpdate = isAutoUpdate;
            rptVersion.Text = "新版本：" + version;
            rptPublishDate.Text = "发布日期：" + publishDate;
            rptContent.Text = content;
        }

        private void AutoUpdate_Shown(object sender, EventArgs e)
        {
            //在对话框的消息循环中开始：下载完成时Application.Exit会释放本对话框
            if (isAutoUpdate)
                BeginInvoke(new MethodInvoker(StartDownload));
        }

        private void rptUpdate_Click(object sender, EventArgs e)
        {
            StartDownload();
        }

        private void rptClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 下载安装包，下载完成后由HttpDownLoad启动安装并关闭程序
        /// </summary>
        private void StartDownload()
        {
            // The button stays disabled while the download runs.
            rptUpdate.Enabled = false;
            // The name comes from the URL's path, e.g. a path ending in /files/setup.exe gives
            // setup.exe in the temp folder, so repeated downloads reuse the same file.
            string fileName = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
            //上次已下载完整的安装包重新下载(httpDownFile对完整的文件不安装)，未完整的续传
            if (File.Exists(fileName) && new FileInfo(fileName).Length == new HttpDownLoad().getDownLength(url))
                File.Delete(fileName);
            // An empty string means nothing was installed, so the button is enabled again for
            // another try.
            if (new HttpDownLoad().httpDownFile(url, fileName, rptProgressBar, rptState, rptSpeed) == string.Empty)
                rptUpdate.Enabled = true;
            else
                //安装程序已启动：httpDownFile的Application.Exit只结束了本对话框的消息循环，之后再结束主窗口的
                SynchronizationContext.Current.Post(delegate { Application.Exit(); }, null);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.rptVersion = new System.Windows.Forms.Label();
            this.rptPublishDate = new System.Windows.Forms.Label();
            this.rptContent = new System.Windows.Forms.TextBox();
            this.rptProgressBar = new System.Windows.Forms.ProgressBar();
            this.rptState = new System.Windows.Forms.Label();
            this.rptSpeed = new System.Windows.Forms.Label();
            this.rptUpdate = new System.Windows.Forms.Button();
            this.rptClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rptVersion
            // 
            this.rptVersion.AutoSize = true;
            this.rptVersion.Location = new System.Drawing.Point(12, 12);
            this.rptVersion.Name = "rptVersion";
            // 
            // rptPublishDate
            // 
            this.rptPublishDate.AutoSize = true;
            this.rptPublishDate.Location = new System.Drawing.Point(200, 12);
            this.rptPublishDate.Name = "rptPublishDate";
            // 
            // rptContent
            // 
            this.rptContent.Location = new System.Drawing.Point(12, 36);
            this.rptContent.Multiline = true;
            this.rptContent.Name = "rptContent";
            this.rptContent.ReadOnly = true;
            this.rptContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.rptContent.Size = new System.Drawing.Size(400, 150);
            this.rptContent.TabStop = false;
            // 
            // rptProgressBar
            // 
            this.rptProgressBar.Location = new System.Drawing.Point(12, 196);
            this.rptProgressBar.Name = "rptProgressBar";
            this.rptProgressBar.Size = new System.Drawing.Size(350, 18);
            // 
            // rptState
            // 
            this.rptState.AutoSize = true;
            this.rptState.Location = new System.Drawing.Point(370, 199);
            this.rptState.Name = "rptState";
            // 
            // rptSpeed
            // 
            this.rptSpeed.AutoSize = true;
            this.rptSpeed.Location = new System.Drawing.Point(12, 222);
            this.rptSpeed.Name = "rptSpeed";
            // 
            // rptUpdate
            // 
            this.rptUpdate.Location = new System.Drawing.Point(256, 244);
            this.rptUpdate.Name = "rptUpdate";
            this.rptUpdate.Size = new System.Drawing.Size(75, 23);
            this.rptUpdate.TabIndex = 0;
            this.rptUpdate.Text = "立即更新";
            this.rptUpdate.UseVisualStyleBackColor = true;
            this.rptUpdate.Click += new System.EventHandler(this.rptUpdate_Click);
            // 
            // rptClose
            // 
            this.rptClose.Location = new System.Drawing.Point(337, 244);
            this.rptClose.Name = "rptClose";
            this.rptClose.Size = new System.Drawing.Size(75, 23);
            this.rptClose.TabIndex = 1;
            this.rptClose.Text = "关闭";
            this.rptClose.UseVisualStyleBackColor = true;
            this.rptClose.Click += new System.EventHandler(this.rptClose_Click);
            // 
            // AutoUpdate
            // 
            this.ClientSize = new System.Drawing.Size(424, 279);
            this.Controls.Add(this.rptVersion);
            this.Controls.Add(this.rptPublishDate);
            this.Controls.Add(this.rptContent);
            this.Controls.Add(this.rptProgressBar);
            this.Controls.Add(this.rptState);
            this.Controls.Add(this.rptSpeed);
            this.Controls.Add(this.rptUpdate);
            this.Controls.Add(this.rptClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线升级";
            this.Shown += new System.EventHandler(this.AutoUpdate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
