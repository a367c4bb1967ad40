// 替代品：门户网站的错误报告 Web 服务。
// 每份报告追加到 ServicesDataPath 文件夹的 Errors.txt 中。
using System;
using System.IO;

namespace _torneVik.GameBox.UI.Com.UserNode.Error
{
    /// <summary>
    /// 错误报告
    /// </summary>
    public class BasicErrorInfo
    {
        public string ErrorTitle;
        public string ErrorMessage;
        public string Mac;
        public string Version;
        public int UserID;
        public int ErrType;
        public int GameID;
        public string GameName;
    }

    /// <summary>
    /// 错误报告服务
    /// </summary>
    public class ErrorReport
    {
        /// <summary>
        /// 保存错误报告
        /// </summary>
        public void SaveError(BasicErrorInfo info)
        {
            File.AppendAllText(ServiceData.FilePath("Errors.txt"),
                "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] ErrType=" + info.ErrType + " GameID=" + info.GameID + " GameName=" + info.GameName
                + " UserID=" + info.UserID + " Mac=" + info.Mac + " Version=" + info.Version + "\r\n"
                + info.ErrorTitle + "\r\n" + info.ErrorMessage + "\r\n\r\n");
        }
    }
}
