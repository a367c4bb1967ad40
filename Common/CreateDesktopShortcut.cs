/*
 * Writes a freedesktop .desktop launcher onto the user's desktop from the properties set
 * beforehand, then marks the file executable with chmod. Save builds the Exec line from
 * TargetPath, normalized by Utils.FormatLocalPath and prefixed with mono for .exe targets, and
 * from Arguments, both escaped by Quote. TargetPath and ShortcutName must be set before Save is
 * called, because TargetPath is dereferenced and ShortcutName names the file.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace _torneVik.GameBox.Common
{
    /// <summary>
    /// 创建桌面快捷方式(freedesktop的.desktop启动器)
    /// </summary>
    public class CreateDesktopShortcut
    {
        /// <summary>
        /// 启动参数
        /// </summary>
        public string Arguments { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 快捷方式名称
        /// </summary>
        public string ShortcutName { get; set; }
        /// <summary>
        /// 目标文件
        /// </summary>
        public string TargetPath { get; set; }
        /// <summary>
        /// 起始位置
        /// </summary>
        public string WorkingDirectory { get; set; }

        /// <summary>
        /// 保存到桌面
        /// </summary>
        public void Save()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Does nothing if the folder exists, and avoids a write failure on a profile without a
            // desktop folder.
            Directory.CreateDirectory(desktop);
            string fileName = Path.Combine(desktop, ShortcutName + ".desktop");

            //.exe由mono运行
            string exec = Quote(Utils.FormatLocalPath(TargetPath));
            if (TargetPath.ToLower().EndsWith(".exe")) exec = "mono " + exec;
            // Arguments are quoted as one unit, so "a b" reaches the program as a single argument.
            if (!string.IsNullOrEmpty(Arguments)) exec += " " + Quote(Arguments);

            StringBuilder sb = new StringBuilder();
            sb.Append("[Desktop Entry]\n");
            sb.Append("Type=Application\n");
            sb.Append("Name=" + ShortcutName + "\n");
            if (!string.IsNullOrEmpty(Description)) sb.Append("Comment=" + Description + "\n");
            // Backslashes are doubled again because .desktop values get their own string
            // unescaping before the Exec quoting rules apply; a quote that Quote wrote as \" is
            // therefore stored as \\".
            sb.Append("Exec=" + exec.Replace("\\", "\\\\") + "\n");
            if (!string.IsNullOrEmpty(WorkingDirectory)) sb.Append("Path=" + Utils.FormatLocalPath(WorkingDirectory) + "\n");
            sb.Append("Terminal=false\n");
            // UTF8Encoding(false) writes no byte-order mark, so the file begins directly with the
            // [Desktop Entry] header.
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));

            //启动器须有执行权限
            try { Process.Start("chmod", "+x \"" + fileName + "\"").WaitForExit(); }
            catch (Win32Exception) { }
        }

        /// <summary>
        /// Exec中的参数加引号(转义 " ` $ \)
        /// </summary>
        private static string Quote(string arg)
        {
            // Backslashes are escaped first so that the backslashes added for quote, backtick and
            // dollar are not doubled; a$b"c becomes "a\$b\"c".
            return "\"" + arg.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("`", "\\`").Replace("$", "\\$") + "\"";
        }
    }
}
