/*
 * Reads and writes the game box's system settings, which are kept as child elements of a SystemSet
 * root in Config/System.config under the start path, and maps them to and from a SystemInfo
 * object. Every method opens the file anew with XmlDocument.Load, so nothing is cached and GetInfo
 * reflects whatever was last saved. Save only overwrites the text of elements that already exist
 * and never creates them, so the file must already contain every expected element. Each value goes
 * out as its ToString() text and comes back through the matching ConType conversion, while the
 * UpdateDate element is left alone by Save and read by GetUpdateDate.
 */
using System;
using System.Xml;
using _torneVik.GameBox.Common;

namespace _torneVik.GameBox.Config
{
    /// <summary>
    /// 系统参数操作类
    /// </summary>
    public class SystemConfig
    {
        /// <summary>
        /// 保存系统参数的XML配置文件
        /// </summary>
        static string systemSetFile = Utils.GetStartPath() + "/Config/System.config";
        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <returns></returns>
        public static SystemInfo GetInfo()
        {
            // Any SystemInfo member not assigned below keeps whatever value SystemInfo itself
            // starts with.
            SystemInfo sysinfo = new SystemInfo();

            //读取保存系统参数的XML配置文件
            XmlDocument doc = new XmlDocument();
            // Load throws if System.config is missing or is not well-formed XML. The paths resolve
            // from the document node, so the root element must be named SystemSet and each setting
            // must be its direct child. SelectSingleNode returns null for an absent element, so
            // reading InnerText then throws a NullReferenceException and no partly filled
            // SystemInfo is returned.
            doc.Load(systemSetFile);
            //序列化一个游戏盒启动时是否自动运行
            sysinfo.AutoStart = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/AutoStart").InnerText);
            //序列化一个游戏盒是否自动获取swf后缀名关联
            sysinfo.RelevanceSWF = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/RelevanceSWF").InnerText);
            //序列化一个游戏盒游戏未联网启动时是否自动打开本地游戏
            sysinfo.NotNetToLocalGame = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/NotNetToLocalGame").InnerText);
            //序列化一个游戏盒是否开启Aero动态效果
            sysinfo.IsAero = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/IsAero").InnerText);
            //序列化一个游戏盒是否开启快捷键关闭当前游戏
            sysinfo.KeysClose = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/KeysClose").InnerText);
            //序列化一个游戏盒取消游戏列表打开动态效果
            sysinfo.OpenListCloseRight = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/OpenListCloseRight").InnerText);
            //序列化一个游戏盒播放游戏打开方式
            sysinfo.ShowGameMode = ConType.ToStr(doc.SelectSingleNode("SystemSet/ShowGameMode").InnerText);
            //序列化一个游戏盒载入游戏时不显示启示
            sysinfo.RemPlayed = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/RemPlayed").InnerText);
            //序列化一个游戏盒启动游戏时不关闭导航
            sysinfo.StartGmaeOpenIntro = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/StartGmaeOpenIntro").InnerText);
            //序列化一个游戏盒游戏载入结束自动关闭导航
            sysinfo.LoadedCloseIntro = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/LoadedCloseIntro").InnerText);
            //序列化一个游戏盒游戏载入结束自动关闭游戏盒状态条
            sysinfo.LoadedCloseStateBar = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/LoadedCloseStateBar").InnerText);
            //序列化一个游戏盒游戏载入时,是否显示游戏提示
            sysinfo.LoadingSysteTips = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/LoadingSysteTips").InnerText);
            //序列化一个游戏盒本地游戏目录
            sysinfo.LocalGamePath = ConType.ToStr(doc.SelectSingleNode("SystemSet/LocalGamePath").InnerText);
            //序列化一个游戏盒是否开启下载列表
            sysinfo.OpenDownloadTab = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/OpenDownloadTab").InnerText);
            //序列化一个游戏盒开始下载游戏时是否显示提示
            sysinfo.StartDownloadTips = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/StartDownloadTips").InnerText);
            //序列化一个游戏盒下载游戏成功后是否显示提示
            sysinfo.EndDownloadTips = ConType.ToBoolean(doc.SelectSingleNode("SystemSet/EndDownloadTips").InnerText);
            //序列化任务数量
            sysinfo.TaskCount = ConType.ToInt32(doc.SelectSingleNode("SystemSet/TaskCount").InnerText);
            //序列化线程数量
            sysinfo.ThreadCount = ConType.ToInt32(doc.SelectSingleNode("SystemSet/ThreadCount").InnerText);
            //序列化速度上限
            sysinfo.SpeedLimit = ConType.ToInt32(doc.SelectSingleNode("SystemSet/SpeedLimit").InnerText);
            doc = null;

            return sysinfo;
        }

        /// <summary>
        /// 保存系统参数
        /// </summary>
        /// <param name="model"></param>
        public static void Save(SystemInfo model)
        {
            //读取保存系统参数的XML配置文件
            XmlDocument doc = new XmlDocument();
            // The current file is loaded first so that, when it is written back, all other content
            // such as UpdateDate is kept and only the text of the nineteen listed elements
            // changes. If any element is missing, the InnerText assignment throws before doc.Save
            // runs, and the file on disk is left as it was. Each value is stored as its ToString()
            // text, which GetInfo turns back with the matching ConType call.
            doc.Load(systemSetFile);
            //反序列化一个游戏盒启动时是否自动运行
            doc.SelectSingleNode("SystemSet/AutoStart").InnerText = model.AutoStart.ToString();
            //反序列化一个游戏盒是否自动获取swf后缀名关联
            doc.SelectSingleNode("SystemSet/RelevanceSWF").InnerText = model.RelevanceSWF.ToString();
            //反序列化一个游戏盒游戏未联网启动时是否自动打开本地游戏
            doc.SelectSingleNode("SystemSet/NotNetToLocalGame").InnerText = model.NotNetToLocalGame.ToString();
            //反序列化一个游戏盒是否开启Aero动态效果
            doc.SelectSingleNode("SystemSet/IsAero").InnerText = model.IsAero.ToString();
            //反序列化一个游戏盒是否开启快捷键关闭当前游戏
            doc.SelectSingleNode("SystemSet/KeysClose").InnerText = model.KeysClose.ToString();
            //反序列化一个游戏盒取消游戏列表打开动态效果
            doc.SelectSingleNode("SystemSet/OpenListCloseRight").InnerText = model.OpenListCloseRight.ToString();
            //反序列化一个游戏盒播放游戏打开方式
            doc.SelectSingleNode("SystemSet/ShowGameMode").InnerText = model.ShowGameMode.ToString();
            //反序列化一个游戏盒载入游戏时不显示启示
            doc.SelectSingleNode("SystemSet/RemPlayed").InnerText = model.RemPlayed.ToString();
            //反序列化一个游戏盒启动游戏时不关闭导航
            doc.SelectSingleNode("SystemSet/StartGmaeOpenIntro").InnerText = model.StartGmaeOpenIntro.ToString();
            //反序列化一个游戏盒游戏载入结束自动关闭导航
            doc.SelectSingleNode("SystemSet/LoadedCloseIntro").InnerText = model.LoadedCloseIntro.ToString();
            //反序列化一个游戏盒游戏载入结束自动关闭游戏盒状态条
            doc.SelectSingleNode("SystemSet/LoadedCloseStateBar").InnerText = model.LoadedCloseStateBar.ToString();
            //反序列化一个游戏盒游戏载入时,是否显示游戏提示
            doc.SelectSingleNode("SystemSet/LoadingSysteTips").InnerText = model.LoadingSysteTips.ToString();
            //反序列化一个游戏盒本地游戏目录
            doc.SelectSingleNode("SystemSet/LocalGamePath").InnerText = model.LocalGamePath.ToString();
            //反序列化一个游戏盒是否开启下载列表
            doc.SelectSingleNode("SystemSet/OpenDownloadTab").InnerText = model.OpenDownloadTab.ToString();
            //反序列化一个游戏盒开始下载游戏时是否显示提示
            doc.SelectSingleNode("SystemSet/StartDownloadTips").InnerText = model.StartDownloadTips.ToString();
            //反序列化一个游戏盒下载游戏成功后是否显示提示
            doc.SelectSingleNode("SystemSet/EndDownloadTips").InnerText = model.EndDownloadTips.ToString();
            //反序列化任务数量
            doc.SelectSingleNode("SystemSet/TaskCount").InnerText = model.TaskCount.ToString();
            //反序列化线程数量
            doc.SelectSingleNode("SystemSet/ThreadCount").InnerText = model.ThreadCount.ToString();
            //反序列化速度上限
            doc.SelectSingleNode("SystemSet/SpeedLimit").InnerText = model.SpeedLimit.ToString();

            //保存系统参数
            doc.Save(systemSetFile);
            doc = null;
        }

        /// <summary>
        /// 取出最近修改时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetUpdateDate()
        {
            XmlDocument doc = new XmlDocument();
            // Only the UpdateDate element is read here, so this works even when settings that
            // GetInfo requires are absent, as long as UpdateDate itself exists.
            doc.Load(systemSetFile);

            // The element text is converted by ConType.ToDateTime. As in GetInfo, a missing file
            // or a missing UpdateDate element throws instead of returning a default date.
            DateTime updateDate = ConType.ToDateTime(doc.SelectSingleNode("SystemSet/UpdateDate").InnerText);

            doc = null;

            return updateDate;
        }

        /// <summary>
        /// 记录更新时间
        /// </summary>
        public static void SaveUpdateDate()
        {
        }

    }

}
