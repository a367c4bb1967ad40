/*
 * Holds the game box's system settings as a plain data object. Each public property reads and
 * writes its own private field directly, with no validation, events or links between fields, so
 * properties can be set in any order. Defaults come from the field initialisers: every bool is
 * false, ThreadCount and TaskCount are 3, SpeedLimit is 0 and LocalGamePath is empty. ShowGameMode
 * stays null and UpdateDate stays DateTime.MinValue until they are assigned.
 */
using System;

namespace _torneVik.GameBox.Config
{
    /// <summary>
    /// 系统参数保存对象
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// 系统启动时应用程序是否自动启动
        /// </summary>
        private bool _autoStart = false;
        /// <summary>
        /// 系统启动时应用程序是否自动启动
        /// </summary>
        public bool AutoStart
        {
            get { return _autoStart; }
            // The setter only records the choice and has no side effect, so setting it does not by
            // itself change how the system starts the application.
            set { _autoStart = value; }
        }

        /// <summary>
        /// 游戏盒自动关联浏览器
        /// </summary>
        private bool _relevanceSWF = false;
        /// <summary>
        /// 游戏盒自动关联浏览器
        /// </summary>
        public bool RelevanceSWF
        {
            get { return _relevanceSWF; }
            set { _relevanceSWF = value; }
        }

        /// <summary>
        /// 游戏盒自动打开本地游戏当游戏未联网时
        /// </summary>
        private bool _notnetTolocalgame = false;
        /// <summary>
        /// 游戏盒自动打开本地游戏当游戏未联网时
        /// </summary>
        public bool NotNetToLocalGame
        {
            get { return _notnetTolocalgame; }
            // A plain flag with no network check of its own; it reports whatever was last
            // assigned, and is false until then.
            set { _notnetTolocalgame = value; }
        }

        /// <summary>
        /// 是否启用Aero效果
        /// </summary>
        private bool _isAero = false;
        /// <summary>
        /// 是否启用Aero效果
        /// </summary>
        public bool IsAero
        {
            get { return _isAero; }
            // Stores only the chosen value; the class makes no check here that the effect is
            // available.
            set { _isAero = value; }
        }

        /// <summary>
        /// 是否启用快捷键
        /// </summary>
        private bool _keysClose = false;
        /// <summary>
        /// 是否启用快捷键
        /// </summary>
        public bool KeysClose
        {
            get { return _keysClose; }
            set { _keysClose = value; }
        }

        /// <summary>
        /// 关闭打开游戏列表时的动态效果
        /// </summary>
        private bool _openlistcloseright = false;
        /// <summary>
        /// 关闭打开游戏列表时的动态效果
        /// </summary>
        public bool OpenListCloseRight
        {
            get { return _openlistcloseright; }
            set { _openlistcloseright = value; }
        }

        /// <summary>
        ///  游戏显示状态
        /// </summary>
        private string _showgamemode;
        /// <summary>
        /// 游戏显示状态
        /// </summary>
        public string ShowGameMode
        {
            // Returns null, not an empty string, until a value is assigned, because the field has
            // no initialiser, so callers comparing it should allow for null.
            get { return _showgamemode; }
            set { _showgamemode = value; }
        }

        /// <summary>
        /// 游戏载入时不显示启示
        /// </summary>
        private bool _remPlayed = false;
        /// <summary>
        /// 游戏载入时不显示启示
        /// </summary>
        public bool RemPlayed
        {
            get { return _remPlayed; }
            set { _remPlayed = value; }
        }

        /// <summary>
        /// 游戏载入时不关闭导航
        /// </summary>
        private bool _startGameOpenIntro = false;
        /// <summary>
        /// 游戏载入时不关闭导航
        /// </summary>
        public bool StartGmaeOpenIntro
        {
            get { return _startGameOpenIntro; }
            set { _startGameOpenIntro = value; }
        }

        /// <summary>
        /// 游戏载入结束后自动关闭导航
        /// </summary>
        private bool _loadedCloseIntro = false;
        /// <summary>
        /// 游戏载入结束后自动关闭导航
        /// </summary>
        public bool LoadedCloseIntro
        {
            // This flag is stored apart from StartGmaeOpenIntro, and the class does not stop both
            // from being true at once.
            get { return _loadedCloseIntro; }
            set { _loadedCloseIntro = value; }
        }

        /// <summary>
        /// 游戏载入结束后自动关闭状态条
        /// </summary>
        private bool _loadedCloseStateBar = false;
        /// <summary>
        /// 游戏载入结束后自动关闭状态条
        /// </summary>
        public bool LoadedCloseStateBar
        {
            get { return _loadedCloseStateBar; }
            set { _loadedCloseStateBar = value; }
        }

        /// <summary>
        /// 是否开启游戏加载过场提示
        /// </summary>
        private bool _loadingSystemTips = false;
        /// <summary>
        /// 是否开启游戏加载过场提示
        /// </summary>
        public bool LoadingSysteTips
        {
            get { return _loadingSystemTips; }
            set { _loadingSystemTips = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so callers can test its length without a
        /// null check unless something later assigns null.
        /// </summary>
        private string _localGamePath = string.Empty;
        public string LocalGamePath
        {
            get { return _localGamePath; }
            set { _localGamePath = value; }
        }

        /// <summary>
        /// 是否开启下载列表
        /// </summary>
        private bool _openDownloadTab = false;
        /// <summary>
        /// 是否开启下载列表
        /// </summary>
        public bool OpenDownloadTab
        {
            get { return _openDownloadTab; }
            // False by default, like every other flag here; the setter stores the value as given.
            set { _openDownloadTab = value; }
        }


        /// <summary>
        /// 开始下载游戏时是否显示游戏下载提示
        /// </summary>
        private bool _startDownloadTips = false;
        /// <summary>
        /// 开始下载游戏时是否显示游戏下载提示
        /// </summary>
        public bool StartDownloadTips
        {
            get { return _startDownloadTips; }
            // StartDownloadTips and EndDownloadTips are independent flags, so either tip can be on
            // while the other is off.
            set { _startDownloadTips = value; }
        }

        /// <summary>
        /// 下载游戏成功后是否显示提示
        /// </summary>
        private bool _endDownloadTips = false;
        /// <summary>
        /// 下载游戏成功后是否显示提示
        /// </summary>
        public bool EndDownloadTips
        {
            get { return _endDownloadTips; }
            set { _endDownloadTips = value; }
        }


        /// <summary>
        /// 游戏开启的线程数量
        /// </summary>
        private int _ThreadCount = 3;

        /// <summary>
        /// 是否使用默认游戏下载目录
        /// </summary>
        private bool _IsDefaultLocalGamePath = false;
        /// <summary>
        /// This flag is stored apart from LocalGamePath: setting it neither clears nor changes the
        /// path, so the two values can disagree.
        /// </summary>
        public bool IsDefaultLocalGamePath
        {
            get { return _IsDefaultLocalGamePath; }
            set { _IsDefaultLocalGamePath = value; }
        }

        /// <summary>
        /// 游戏开启的下载线程数量
        /// </summary>
        public int ThreadCount
        {
            // Defaults to 3 through the field initialiser; the setter stores any int, including
            // zero or negative values, without a range check.
            get { return _ThreadCount; }
            set { _ThreadCount = value; }
        }

        /// <summary>
        /// 游戏开启的下载任务数量
        /// </summary>
        private int _TaskCount = 3;
        /// <summary>
        /// 游戏开启的下载任务数量
        /// </summary>
        public int TaskCount
        {
            // Also defaults to 3 and is independent of ThreadCount; neither property reads or
            // limits the other, so their values are not related here.
            get { return _TaskCount; }
            set { _TaskCount = value; }
        }

        /// <summary>
        /// 游戏下载的速度上限
        /// </summary>
        private int _SpeedLimit = 0;
        /// <summary>
        /// 游戏下载的速度上限
        /// </summary>
        public int SpeedLimit
        {
            // Starts at 0; the setter accepts any int as given, and this class attaches no unit or
            // special meaning to 0.
            get { return _SpeedLimit;}
            set { _SpeedLimit = value; }
        }

        /// <summary>
        /// 最近修改日期
        /// </summary>
        private DateTime _updateDate;
        /// <summary>
        /// 最近修改日期
        /// </summary>
        public DateTime UpdateDate
        {
            // Returns DateTime.MinValue until assigned, because the field has no initialiser. The
            // class never updates it when other properties change, so it is only as current as the
            // last explicit assignment.
            get { return _updateDate; }
            set { _updateDate = value; }
        }
    }
}
