// 替代品：门户网站各 Web 服务在服务器端保存的数据。
// 数据放在一个文件夹的几个文本文件里（每行一条记录，字段以 Tab 分隔，# 开头的行为说明），
// 文件夹由 appSettings 的 ServicesDataPath 指定，相对路径以程序所在目录为准。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace _torneVik.GameBox.UI.Com
{
    /// <summary>
    /// Web 服务替代品的数据文件
    /// </summary>
    internal static class ServiceData
    {
        /// <summary>
        /// 数据文件的完整路径
        /// </summary>
        internal static string FilePath(string name)
        {
            return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ServicesDataPath"]), name);
        }

        /// <summary>
        /// 读出文件中的记录（跳过空行和 # 开头的说明行）
        /// </summary>
        internal static List<string[]> Rows(string name)
        {
            List<string[]> rows = new List<string[]>();
            foreach (string line in File.ReadAllLines(FilePath(name)))
            {
                if (line.Trim() != string.Empty && !line.StartsWith("#"))
                    rows.Add(line.Split('\t'));
            }
            return rows;
        }

        /// <summary>
        /// 保留说明行，重写文件中的记录
        /// </summary>
        internal static void Save(string name, List<string[]> rows)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(FilePath(name)))
            {
                if (line.StartsWith("#")) lines.Add(line);
            }
            foreach (string[] row in rows)
                lines.Add(string.Join("\t", row));
            File.WriteAllLines(FilePath(name), lines.ToArray());
        }
    }
}
