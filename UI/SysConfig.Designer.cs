namespace _torneVik.GameBox.UI
{
    partial class SysConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rptAutoStart = new System.Windows.Forms.CheckBox();
            this.rptRelevanceSWF = new System.Windows.Forms.CheckBox();
            this.rptNotNetToLocalGame = new System.Windows.Forms.CheckBox();
            this.rptIsAero = new System.Windows.Forms.CheckBox();
            this.rptKeysClose = new System.Windows.Forms.CheckBox();
            this.rptOpenListCloseRight = new System.Windows.Forms.CheckBox();
            this.rptRemPlayed = new System.Windows.Forms.CheckBox();
            this.rptStartGameOpenIntro = new System.Windows.Forms.CheckBox();
            this.rptLoadedCloseIntro = new System.Windows.Forms.CheckBox();
            this.rptLoadedCloseStateBar = new System.Windows.Forms.CheckBox();
            this.rptLoadingSystemTips = new System.Windows.Forms.CheckBox();
            this.rptOpenDownloadTab = new System.Windows.Forms.CheckBox();
            this.rptStartDownloadTips = new System.Windows.Forms.CheckBox();
            this.rptEndDownloadTips = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rptShowGameMode = new System.Windows.Forms.TextBox();
            this.rptLocalGamePath = new System.Windows.Forms.TextBox();
            this.rptTaskCount = new System.Windows.Forms.NumericUpDown();
            this.rptThreadCount = new System.Windows.Forms.NumericUpDown();
            this.rptSpeedLimit = new System.Windows.Forms.NumericUpDown();
            this.rptSave = new System.Windows.Forms.Button();
            this.rptClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.rptTaskCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptThreadCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptSpeedLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // rptAutoStart
            // 
            this.rptAutoStart.AutoSize = true;
            this.rptAutoStart.Location = new System.Drawing.Point(12, 12);
            this.rptAutoStart.Name = "rptAutoStart";
            this.rptAutoStart.TabIndex = 0;
            this.rptAutoStart.Text = "开机时自动运行游戏盒";
            // 
            // rptRelevanceSWF
            // 
            this.rptRelevanceSWF.AutoSize = true;
            this.rptRelevanceSWF.Location = new System.Drawing.Point(12, 36);
            this.rptRelevanceSWF.Name = "rptRelevanceSWF";
            this.rptRelevanceSWF.TabIndex = 1;
            this.rptRelevanceSWF.Text = "自动关联swf文件";
            // 
            // rptNotNetToLocalGame
            // 
            this.rptNotNetToLocalGame.AutoSize = true;
            this.rptNotNetToLocalGame.Location = new System.Drawing.Point(12, 60);
            this.rptNotNetToLocalGame.Name = "rptNotNetToLocalGame";
            this.rptNotNetToLocalGame.TabIndex = 2;
            this.rptNotNetToLocalGame.Text = "未联网时自动打开本地游戏";
            // 
            // rptIsAero
            // 
            this.rptIsAero.AutoSize = true;
            this.rptIsAero.Location = new System.Drawing.Point(12, 84);
            this.rptIsAero.Name = "rptIsAero";
            this.rptIsAero.TabIndex = 3;
            this.rptIsAero.Text = "开启Aero动态效果";
            // 
            // rptKeysClose
            // 
            this.rptKeysClose.AutoSize = true;
            this.rptKeysClose.Location = new System.Drawing.Point(12, 108);
            this.rptKeysClose.Name = "rptKeysClose";
            this.rptKeysClose.TabIndex = 4;
            this.rptKeysClose.Text = "开启快捷键关闭当前游戏";
            // 
            // rptOpenListCloseRight
            // 
            this.rptOpenListCloseRight.AutoSize = true;
            this.rptOpenListCloseRight.Location = new System.Drawing.Point(12, 132);
            this.rptOpenListCloseRight.Name = "rptOpenListCloseRight";
            this.rptOpenListCloseRight.TabIndex = 5;
            this.rptOpenListCloseRight.Text = "取消游戏列表打开动态效果";
            // 
            // rptRemPlayed
            // 
            this.rptRemPlayed.AutoSize = true;
            this.rptRemPlayed.Location = new System.Drawing.Point(12, 156);
            this.rptRemPlayed.Name = "rptRemPlayed";
            this.rptRemPlayed.TabIndex = 6;
            this.rptRemPlayed.Text = "载入游戏时不显示提示";
            // 
            // rptStartGameOpenIntro
            // 
            this.rptStartGameOpenIntro.AutoSize = true;
            this.rptStartGameOpenIntro.Location = new System.Drawing.Point(232, 12);
            this.rptStartGameOpenIntro.Name = "rptStartGameOpenIntro";
            this.rptStartGameOpenIntro.TabIndex = 7;
            this.rptStartGameOpenIntro.Text = "启动游戏时不关闭导航";
            // 
            // rptLoadedCloseIntro
            // 
            this.rptLoadedCloseIntro.AutoSize = true;
            this.rptLoadedCloseIntro.Location = new System.Drawing.Point(232, 36);
            this.rptLoadedCloseIntro.Name = "rptLoadedCloseIntro";
            this.rptLoadedCloseIntro.TabIndex = 8;
            this.rptLoadedCloseIntro.Text = "游戏载入结束自动关闭导航";
            // 
            // rptLoadedCloseStateBar
            // 
            this.rptLoadedCloseStateBar.AutoSize = true;
            this.rptLoadedCloseStateBar.Location = new System.Drawing.Point(232, 60);
            this.rptLoadedCloseStateBar.Name = "rptLoadedCloseStateBar";
            this.rptLoadedCloseStateBar.TabIndex = 9;
            this.rptLoadedCloseStateBar.Text = "游戏载入结束自动关闭状态条";
            // 
            // rptLoadingSystemTips
            // 
            this.rptLoadingSystemTips.AutoSize = true;
            this.rptLoadingSystemTips.Location = new System.Drawing.Point(232, 84);
            this.rptLoadingSystemTips.Name = "rptLoadingSystemTips";
            this.rptLoadingSystemTips.TabIndex = 10;
            this.rptLoadingSystemTips.Text = "游戏载入时显示游戏提示";
            // 
            // rptOpenDownloadTab
            // 
            this.rptOpenDownloadTab.AutoSize = true;
            this.rptOpenDownloadTab.Location = new System.Drawing.Point(232, 108);
            this.rptOpenDownloadTab.Name = "rptOpenDownloadTab";
            this.rptOpenDownloadTab.TabIndex = 11;
            this.rptOpenDownloadTab.Text = "开启下载列表";
            // 
            // rptStartDownloadTips
            // 
            this.rptStartDownloadTips.AutoSize = true;
            this.rptStartDownloadTips.Location = new System.Drawing.Point(232, 132);
            this.rptStartDownloadTips.Name = "rptStartDownloadTips";
            this.rptStartDownloadTips.TabIndex = 12;
            this.rptStartDownloadTips.Text = "开始下载游戏时显示提示";
            // 
            // rptEndDownloadTips
            // 
            this.rptEndDownloadTips.AutoSize = true;
            this.rptEndDownloadTips.Location = new System.Drawing.Point(232, 156);
            this.rptEndDownloadTips.Name = "rptEndDownloadTips";
            this.rptEndDownloadTips.TabIndex = 13;
            this.rptEndDownloadTips.Text = "下载游戏成功后显示提示";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 188);
            this.label1.Name = "label1";
            this.label1.Text = "游戏打开方式：";
            // 
            // rptShowGameMode
            // 
            this.rptShowGameMode.Location = new System.Drawing.Point(110, 184);
            this.rptShowGameMode.Name = "rptShowGameMode";
            this.rptShowGameMode.Size = new System.Drawing.Size(330, 21);
            this.rptShowGameMode.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 216);
            this.label2.Name = "label2";
            this.label2.Text = "本地游戏目录：";
            // 
            // rptLocalGamePath
            // 
            this.rptLocalGamePath.Location = new System.Drawing.Point(110, 212);
            this.rptLocalGamePath.Name = "rptLocalGamePath";
            this.rptLocalGamePath.Size = new System.Drawing.Size(330, 21);
            this.rptLocalGamePath.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 244);
            this.label3.Name = "label3";
            this.label3.Text = "下载任务数量：";
            // 
            // rptTaskCount
            // 
            this.rptTaskCount.Location = new System.Drawing.Point(110, 240);
            this.rptTaskCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.rptTaskCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.rptTaskCount.Name = "rptTaskCount";
            this.rptTaskCount.Size = new System.Drawing.Size(100, 21);
            this.rptTaskCount.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 272);
            this.label4.Name = "label4";
            this.label4.Text = "下载线程数量：";
            // 
            // rptThreadCount
            // 
            this.rptThreadCount.Location = new System.Drawing.Point(110, 268);
            this.rptThreadCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.rptThreadCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.rptThreadCount.Name = "rptThreadCount";
            this.rptThreadCount.Size = new System.Drawing.Size(100, 21);
            this.rptThreadCount.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 300);
            this.label5.Name = "label5";
            this.label5.Text = "下载速度上限：";
            // 
            // rptSpeedLimit
            // 
            this.rptSpeedLimit.Location = new System.Drawing.Point(110, 296);
            this.rptSpeedLimit.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.rptSpeedLimit.Name = "rptSpeedLimit";
            this.rptSpeedLimit.Size = new System.Drawing.Size(100, 21);
            this.rptSpeedLimit.TabIndex = 18;
            // 
            // rptSave
            // 
            this.rptSave.Location = new System.Drawing.Point(284, 332);
            this.rptSave.Name = "rptSave";
            this.rptSave.Size = new System.Drawing.Size(75, 23);
            this.rptSave.TabIndex = 19;
            this.rptSave.Text = "保存";
            this.rptSave.UseVisualStyleBackColor = true;
            this.rptSave.Click += new System.EventHandler(this.rptSave_Click);
            // 
            // rptClose
            // 
            this.rptClose.Location = new System.Drawing.Point(365, 332);
            this.rptClose.Name = "rptClose";
            this.rptClose.Size = new System.Drawing.Size(75, 23);
            this.rptClose.TabIndex = 20;
            this.rptClose.Text = "取消";
            this.rptClose.UseVisualStyleBackColor = true;
            this.rptClose.Click += new System.EventHandler(this.rptClose_Click);
            // 
            // SysConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 367);
            this.Controls.Add(this.rptAutoStart);
            this.Controls.Add(this.rptRelevanceSWF);
            this.Controls.Add(this.rptNotNetToLocalGame);
            this.Controls.Add(this.rptIsAero);
            this.Controls.Add(this.rptKeysClose);
            this.Controls.Add(this.rptOpenListCloseRight);
            this.Controls.Add(this.rptRemPlayed);
            this.Controls.Add(this.rptStartGameOpenIntro);
            this.Controls.Add(this.rptLoadedCloseIntro);
            this.Controls.Add(this.rptLoadedCloseStateBar);
            this.Controls.Add(this.rptLoadingSystemTips);
            this.Controls.Add(this.rptOpenDownloadTab);
            this.Controls.Add(this.rptStartDownloadTips);
            this.Controls.Add(this.rptEndDownloadTips);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rptShowGameMode);
            this.Controls.Add(this.rptLocalGamePath);
            this.Controls.Add(this.rptTaskCount);
            this.Controls.Add(this.rptThreadCount);
            this.Controls.Add(this.rptSpeedLimit);
            this.Controls.Add(this.rptSave);
            this.Controls.Add(this.rptClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SysConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.SysConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rptTaskCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptThreadCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptSpeedLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox rptAutoStart;
        private System.Windows.Forms.CheckBox rptRelevanceSWF;
        private System.Windows.Forms.CheckBox rptNotNetToLocalGame;
        private System.Windows.Forms.CheckBox rptIsAero;
        private System.Windows.Forms.CheckBox rptKeysClose;
        private System.Windows.Forms.CheckBox rptOpenListCloseRight;
        private System.Windows.Forms.CheckBox rptRemPlayed;
        private System.Windows.Forms.CheckBox rptStartGameOpenIntro;
        private System.Windows.Forms.CheckBox rptLoadedCloseIntro;
        private System.Windows.Forms.CheckBox rptLoadedCloseStateBar;
        private System.Windows.Forms.CheckBox rptLoadingSystemTips;
        private System.Windows.Forms.CheckBox rptOpenDownloadTab;
        private System.Windows.Forms.CheckBox rptStartDownloadTips;
        private System.Windows.Forms.CheckBox rptEndDownloadTips;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox rptShowGameMode;
        private System.Windows.Forms.TextBox rptLocalGamePath;
        private System.Windows.Forms.NumericUpDown rptTaskCount;
        private System.Windows.Forms.NumericUpDown rptThreadCount;
        private System.Windows.Forms.NumericUpDown rptSpeedLimit;
        private System.Windows.Forms.Button rptSave;
        private System.Windows.Forms.Button rptClose;
    }
}
