using System;

namespace _torneVik.GameBox.Down
{
    /// <summary>
    /// 下载任务数据(保存到任务列表文件)
    /// </summary>
    public class DTaskData
    {
        /// <summary>
        /// 任务名称(游戏名)
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 游戏ID
        /// </summary>
        public int GameID { get; set; }
        /// <summary>
        /// 任务类型
        /// </summary>
        public string TaskType { get; set; }
        /// <summary>
        /// 保存方式
        /// </summary>
        public bool SaveMode { get; set; }
        /// <summary>
        /// 下载地址
        /// </summary>
        public ResourceLocation Location { get; set; }
        /// <summary>
        /// 游戏小图地址
        /// </summary>
        public string GameSmallPic { get; set; }
        /// <summary>
        /// 本地保存文件(完整路径)
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件大小(字节)
        /// </summary>
        public long FileSize { get; set; }
        /// <summary>
        /// 是否已安装完成
        /// </summary>
        public bool IsInstallCompleted { get; set; }
        /// <summary>
        /// 分块数(线程数)
        /// </summary>
        public int Num { get; set; }
    }

    /// <summary>
    /// 下载资源位置
    /// </summary>
    public class ResourceLocation
    {
        /// <summary>
        /// 下载地址
        /// </summary>
        public string URL { get; set; }
    }
}
