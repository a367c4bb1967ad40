using System;
using System.IO.Hashing;
using System.Net;
using System.Xml.Serialization;

namespace _torneVik.GameBox.Down.Core
{
    /// <summary>
    /// 任务的一个分块，由一个线程下载
    /// </summary>
    public class DPart
    {
        /// <summary>
        /// 起始位置
        /// </summary>
        public long From;
        /// <summary>
        /// 结束位置(含)
        /// </summary>
        public long To;
        /// <summary>
        /// 已接收字节数
        /// </summary>
        public long Received;
        /// <summary>
        /// 接收时计算的CRC32
        /// </summary>
        [XmlIgnore]
        public Crc32 Crc = new Crc32();
        /// <summary>
        /// 当前请求(停止时中断)
        /// </summary>
        [XmlIgnore]
        public WebRequest Request;
        /// <summary>
        /// 下载时发生的错误
        /// </summary>
        [XmlIgnore]
        public Exception Error;
    }

    /// <summary>
    /// 远程文件信息
    /// </summary>
    public class RemoteFileInfo
    {
        /// <summary>
        /// 文件大小(字节)
        /// </summary>
        public long FileSize { get; set; }
    }
}
