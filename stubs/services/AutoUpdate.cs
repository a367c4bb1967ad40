// 替代品：门户网站的自动更新 Web 服务。
// 最新版本的信息在 ServicesDataPath 文件夹的 Update.txt 中（最后一行为最新版本）。
using System;

namespace _torneVik.GameBox.UI.Com.Interface.AutoUpdate
{
    /// <summary>
    /// 版本信息：UpdateType 1 不用更新，2 提醒更新，3 强制更新
    /// </summary>
    public class VersionInfo
    {
        public string Version;
        public string UpgradeUrl;
        public string PublishDate;
        public string UpdateContent;
        public int UpdateType;
    }

    /// <summary>
    /// 自动更新服务
    /// </summary>
    public class AutoUpdate
    {
        /// <summary>
        /// 检测更新
        /// </summary>
        /// <param name="version">客户端版本号</param>
        public VersionInfo CheckUpdate(string version)
        {
            // Update.txt：Version、UpgradeUrl、PublishDate、UpdateContent、Compulsory（1 为强制更新）
            System.Collections.Generic.List<string[]> rows = ServiceData.Rows("Update.txt");
            string[] r = rows[rows.Count - 1];
            VersionInfo vi = new VersionInfo();
            vi.Version = r[0];
            vi.UpgradeUrl = r[1];
            vi.PublishDate = r[2];
            vi.UpdateContent = r[3];
            if (new Version(version) >= new Version(vi.Version))
                vi.UpdateType = 1;
            else
                vi.UpdateType = r[4] == "1" ? 3 : 2;
            return vi;
        }
    }
}
