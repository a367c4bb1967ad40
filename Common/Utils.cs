/*
 * Static helpers for paths, text files, display formatting, parameter strings and zip extraction.
 * The path helpers split on either slash, while FormatLocalPath rewrites separators for the
 * running platform and is used when building shortcut paths. Text is read with the system default
 * encoding, or a byte-order mark if one is present, and is written as gb2312. Zip entry names are
 * decoded as gb2312.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace _torneVik.GameBox.Common
{
    /// <summary>
    /// 常用工具类
    /// </summary>
    public class Utils
    {
        #region 路径
        /// <summary>
        /// 获取程序启动目录(程序exe所在目录)
        /// </summary>
        public static string GetStartPath()
        {
            // Both kinds of separator are trimmed so callers can append their own, as OleDbHelpers
            // does with "\\".
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// 获取程序启动目录
        /// </summary>
        /// <param name="isLocalPath">是否格式化为本地路径</param>
        public static string GetStartPath(bool isLocalPath)
        {
            return isLocalPath ? FormatLocalPath(GetStartPath()) : GetStartPath();
        }

        /// <summary>
        /// 格式化本地路径(统一分隔符,去掉重复的分隔符和两端的空格、引号)
        /// </summary>
        public static string FormatLocalPath(string path)
        {
            // Any string containing "://" is treated as a URL and only trimmed, so its slashes and
            // the double slash after the scheme are kept.
            if (path.Contains("://")) return path.Trim(); //网络地址不是本地路径
            string sep = Path.DirectorySeparatorChar.ToString();
            path = path.Trim().Trim('"').Replace("/", sep).Replace("\\", sep);
            // Repeats until no doubled separator is left, because a single Replace pass turns
            // "a///b" only into "a//b"; the second pass gives "a/b".
            while (path.Contains(sep + sep))
                path = path.Replace(sep + sep, sep);
            return path;
        }

        /// <summary>
        /// 获取文件所在目录(包含最后的分隔符)
        /// </summary>
        public static string GetFilePath(string fileName)
        {
            // With no separator, LastIndexOfAny gives -1, so the length is 0 and the result is
            // empty; "dir/a.txt" gives "dir/".
            return fileName.Substring(0, fileName.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
        }

        /// <summary>
        /// 获取文件名(包含后缀)
        /// </summary>
        public static string GetFileName(string fileName)
        {
            // With no separator, the +1 turns -1 into 0 and the whole string is returned.
            return fileName.Substring(fileName.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
        }

        /// <summary>
        /// 获取文件后缀(不含点)
        /// </summary>
        public static string GetFileSuffix(string fileName)
        {
            string name = GetFileName(fileName);
            int index = name.LastIndexOf('.');
            // The directory part is cut off first and only the last dot counts, so "x.d/a.tar.gz"
            // gives "gz" and "a" gives an empty string.
            return index == -1 ? string.Empty : name.Substring(index + 1);
        }
        #endregion

        #region 文件
        /// <summary>
        /// 读取文本文件内容(系统默认编码)
        /// </summary>
        public static string ReadTxtContent(string fileName)
        {
            using (StreamReader sr = new StreamReader(fileName, Encoding.Default, true))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// 生成文件(目录不存在时创建),页面按gb2312保存
        /// </summary>
        public static void MakeFile(string fileName, string content)
        {
            string path = GetFilePath(fileName);
            // An empty path means the name has no directory part, and there is nothing to create.
            if (path != string.Empty && !Directory.Exists(path))
                Directory.CreateDirectory(path);
            File.WriteAllText(fileName, content, Encoding.GetEncoding("gb2312"));
        }
        #endregion

        #region 字符串
        /// <summary>
        /// 格式化文件大小
        /// </summary>
        public static string FormatBytesStr(long bytes)
        {
            return FormatBytesStr(bytes, true);
        }

        /// <summary>
        /// 格式化文件大小
        /// </summary>
        /// <param name="bytes">字节数</param>
        /// <param name="isDecimal">是否保留两位小数</param>
        public static string FormatBytesStr(long bytes, bool isDecimal)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            double size = bytes;
            int i = 0;
            // Divides by 1024 until the value is below 1024 or GB is reached, so larger sizes stay
            // in GB; 1536 takes one step to 1.5 and prints as "1.50KB".
            while (size >= 1024 && i < units.Length - 1)
            {
                size = size / 1024;
                i++;
            }
            // Plain bytes never show decimals, so 500 gives "500B" even when isDecimal is true.
            return size.ToString(isDecimal && i > 0 ? "0.00" : "0") + units[i];
        }

        /// <summary>
        /// 从参数串(a=1&amp;b=2)中取一个参数值,没有时返回空
        /// </summary>
        public static string GetParameter(string name, string par)
        {
            foreach (string item in par.Split('&'))
            {
                int index = item.IndexOf('=');
                // index > 0 skips items with no '=' or an empty name; matching is case-sensitive
                // and the first match wins, so ("b", "a=1&b=2&b=3") returns "2".
                if (index > 0 && item.Substring(0, index) == name)
                    return item.Substring(index + 1);
            }
            return string.Empty;
        }

        /// <summary>
        /// 截取字符串,超出长度时加上尾巴
        /// </summary>
        public static string CutString(string str, int length, string tail)
        {
            // The tail is added only when text is cut, so ("abcdef", 3, "...") gives "abc..." and
            // the result can be longer than length.
            return str.Length > length ? str.Substring(0, length) + tail : str;
        }

        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="dateTime">时间</param>
        /// <param name="isShowYear">是否显示年份</param>
        /// <param name="isShowTime">是否显示时分</param>
        public static string FormatDateTime(DateTime dateTime, bool isShowYear, bool isShowTime)
        {
            // Both flags give yyyy-MM-dd HH:mm and neither gives MM-dd; HH is the 24-hour clock.
            return dateTime.ToString((isShowYear ? "yyyy-MM-dd" : "MM-dd") + (isShowTime ? " HH:mm" : ""));
        }
        #endregion

        #region 压缩
        /// <summary>
        /// Zip压缩文件操作
        /// </summary>
        public class Zip
        {
            /// <summary>
            /// 解压到指定目录(覆盖已有文件)
            /// </summary>
            /// <param name="zipFile">Zip文件</param>
            /// <param name="toFolder">解压目录</param>
            public static void UnZip(string zipFile, string toFolder)
            {
                using (ZipArchive zip = ZipFile.Open(zipFile, ZipArchiveMode.Read, Encoding.GetEncoding("gb2312")))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        // The directory is created for every entry, including folder entries,
                        // before any file is written.
                        string fileName = Path.Combine(toFolder, entry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                        // Folder entries have an empty Name, so they only create their directory;
                        // file entries overwrite existing files.
                        if (entry.Name != string.Empty)
                            entry.ExtractToFile(fileName, true);
                    }
                }
            }
        }
        #endregion
    }
}
