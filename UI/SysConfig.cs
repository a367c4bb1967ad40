/*
 * Lets the user edit the program's system settings. When the form loads, it reads a SystemInfo
 * from SystemConfig.GetInfo and copies each value into the matching check box, text box or number
 * box. Save writes the controls back into that same object, stores it with SystemConfig.Save,
 * hands it to Start.systemInfo and closes the form. Cancel only closes the form, so edits are
 * never copied into the object.
 */
using System;
using System.Windows.Forms;
using _torneVik.GameBox.Config;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 系统设置界面
    /// </summary>
    public partial class SysConfig : Form
    {
        /// <summary>
        /// Set in SysConfig_Load and changed in place by rptSave_Click. It is the same object that
        /// is then stored in Start.systemInfo.
        /// </summary>
        SystemInfo info;

        public SysConfig()
        {
            // Builds the controls and wires the Load handler and both button Click handlers. No
            // settings are read until Load fires, which happens before the user can click Save.
            InitializeComponent();
        }

        private void SysConfig_Load(object sender, EventArgs e)
        {
            //读取系统参数
            info = SystemConfig.GetInfo();
            rptAutoStart.Checked = info.AutoStart;
            rptRelevanceSWF.Checked = info.RelevanceSWF;
            rptNotNetToLocalGame.Checked = info.NotNetToLocalGame;
            rptIsAero.Checked = info.IsAero;
            rptKeysClose.Checked = info.KeysClose;
            rptOpenListCloseRight.Checked = info.OpenListCloseRight;
            rptRemPlayed.Checked = info.RemPlayed;
            rptStartGameOpenIntro.Checked = info.StartGmaeOpenIntro;
            rptLoadedCloseIntro.Checked = info.LoadedCloseIntro;
            rptLoadedCloseStateBar.Checked = info.LoadedCloseStateBar;
            rptLoadingSystemTips.Checked = info.LoadingSysteTips;
            rptOpenDownloadTab.Checked = info.OpenDownloadTab;
            rptStartDownloadTips.Checked = info.StartDownloadTips;
            rptEndDownloadTips.Checked = info.EndDownloadTips;
            rptShowGameMode.Text = info.ShowGameMode;
            rptLocalGamePath.Text = info.LocalGamePath;
            // NumericUpDown.Value throws if it is given a value outside Minimum..Maximum, so
            // stored counts are clamped first. For example, a stored TaskCount of 0 shows as 1 and
            // 25 shows as 10. If the user then saves, the clamped value is what gets written back.
            rptTaskCount.Value = Math.Max(rptTaskCount.Minimum, Math.Min(rptTaskCount.Maximum, info.TaskCount));
            rptThreadCount.Value = Math.Max(rptThreadCount.Minimum, Math.Min(rptThreadCount.Maximum, info.ThreadCount));
            rptSpeedLimit.Value = Math.Max(rptSpeedLimit.Minimum, Math.Min(rptSpeedLimit.Maximum, info.SpeedLimit));
        }

        private void rptSave_Click(object sender, EventArgs e)
        {
            info.AutoStart = rptAutoStart.Checked;
            info.RelevanceSWF = rptRelevanceSWF.Checked;
            info.NotNetToLocalGame = rptNotNetToLocalGame.Checked;
            info.IsAero = rptIsAero.Checked;
            info.KeysClose = rptKeysClose.Checked;
            info.OpenListCloseRight = rptOpenListCloseRight.Checked;
            info.RemPlayed = rptRemPlayed.Checked;
            info.StartGmaeOpenIntro = rptStartGameOpenIntro.Checked;
            info.LoadedCloseIntro = rptLoadedCloseIntro.Checked;
            info.LoadedCloseStateBar = rptLoadedCloseStateBar.Checked;
            info.LoadingSysteTips = rptLoadingSystemTips.Checked;
            info.OpenDownloadTab = rptOpenDownloadTab.Checked;
            info.StartDownloadTips = rptStartDownloadTips.Checked;
            info.EndDownloadTips = rptEndDownloadTips.Checked;
            // Leading and trailing spaces are dropped. A box holding only spaces saves as an empty
            // string.
            info.ShowGameMode = rptShowGameMode.Text.Trim();
            info.LocalGamePath = rptLocalGamePath.Text.Trim();
            // The boxes allow only 1–10, 1–10 and 0–1000000, so the cast to int cannot overflow.
            info.TaskCount = (int)rptTaskCount.Value;
            info.ThreadCount = (int)rptThreadCount.Value;
            info.SpeedLimit = (int)rptSpeedLimit.Value;

            //保存系统参数，主窗体按新参数设置下载
            SystemConfig.Save(info);
            // This runs only after SystemConfig.Save returns. If saving throws, the shared
            // settings stay unchanged and the dialog stays open.
            Start.systemInfo = info;
            this.Close();
        }

        private void rptClose_Click(object sender, EventArgs e)
        {
            // Closes without writing back or saving, so every change made in the dialog is
            // discarded.
            this.Close();
        }
    }
}
