/*
 * Appends error entries, built from an exception or a string, to a daily text file. writeLog gets
 * a folder/year/month directory from Folder and opens log plus year, month and day .txt in it. It
 * writes the entry with SetLog and closes the file. It then reopens the file and passes it to
 * DumpLog, which writes every line to the console.
 */
using System;
using System.IO;

namespace _torneVik.GameBox.Manage
{
    public class LogManage
    {
        /// <summary>
        /// 写日志 (Exception)
        /// </summary>
        /// <param name="E">错误</param>
        /// <param name="folderName">文件夹名</param>
        public void writeLog(Exception E, string folderName)
        {
            int year = System.DateTime.Now.Year;
            int month = System.DateTime.Now.Month;
            int date = System.DateTime.Now.Day;
            string aLogFolder = Folder(folderName);
            // Year, month and day are joined as plain integers without zero padding.
            string outString = aLogFolder + @"/log" + year + month + date + ".txt";
            // The writer is disposed before the file is reopened for reading, so the read sees the
            // flushed entry.
            using (StreamWriter stringWriter = File.AppendText(outString))//关闭流
            {
                SetLog(E, stringWriter);
            }
            // The whole file is echoed, not just the new entry, so output grows with every error
            // logged that day. DumpLog closes this reader.
            StreamReader stringReader = File.OpenText(outString);
            DumpLog(stringReader);
        }
        /// <summary>
        /// 写日志 (string)
        /// </summary>
        /// <param name="Ex">错误</param>
        /// <param name="folderName">文件夹名</param>
        public void writeLog(string Ex, string folderName)
        {
            int year = System.DateTime.Now.Year;
            int month = System.DateTime.Now.Month;
            int date = System.DateTime.Now.Day;
            string aLogFolder = Folder(folderName);
            string outString = aLogFolder + @"/log" + year + month + date + ".txt";
            // The same steps as the Exception overload, but the writer is closed by hand rather
            // than with using.
            StreamWriter stringWriter = File.AppendText(outString);
            SetLog(Ex, stringWriter);
            stringWriter.Close();//关闭流             
            StreamReader stringReader = File.OpenText(outString);
            DumpLog(stringReader);
        }

        /// <summary>
        /// 记录错误日志 (Exception)
        /// </summary>
        public void SetLog(Exception E, TextWriter w)
        {
            w.Write("\r\n产生错误的时间 ： ");
            w.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
            // The version shown in every entry is this fixed literal, not read from the assembly.
            w.WriteLine("游戏盒版本号 ： {0}", "2.2.2"); //获取当前版本
            w.WriteLine("错误详细信息 ： {0}", E.ToString().Trim());
            // TargetSite and StackTrace are null for an exception that was never thrown; the
            // null-conditional operator writes an empty value instead of throwing.
            w.WriteLine("引发错误的方法 ： {0}", E.TargetSite?.ToString().Trim());
            w.WriteLine("错误产生的行   ： {0}", E.StackTrace?.Trim());
            w.WriteLine("------------------------如有疑问，请联系我们（gamebox.example）------------------------------------------");
            // Flushed here so the text reaches the file even before the caller closes the writer.
            w.Flush();
        }
        /// <summary>
        /// 记录日志 (string)
        /// </summary>
        public void SetLog(String Ex, TextWriter w)
        {
            w.Write("\r\n产生错误的时间 ： ");
            w.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
            w.WriteLine("游戏盒版本号 ： {0}", "2.2.2"); //获取当前版本
            // The string is written as it is, without the method and stack lines of the Exception
            // overload.
            w.WriteLine("错误详细信息 ： {0}", Ex);
            w.WriteLine("------------------------如有疑问，请联系我们（gamebox.example）------------------------------------------");
            w.Flush();
        }

        /// <summary>
        /// 询问查看读取日志
        /// </summary>
        public void DumpLog(StreamReader r)
        {
            String line;
            // Reads to the end and closes the reader it was given, so the caller must not use it
            // afterwards.
            while ((line = r.ReadLine()) != null)
            {
                Console.WriteLine(line);
            }
            r.Close();
        }

        /// <summary>
        /// 文件夹名（防止文件夹生成时已存在）
        /// </summary>
        public string Folder(string folderName)
        {
            string year = System.DateTime.Now.Year.ToString();
            string month = System.DateTime.Now.Month.ToString();
            // The folder becomes folderName/year/month; CreateDirectory also creates folderName
            // and the year folder if they are missing.
            folderName = folderName + "/" + year + "/" + month;
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }
            return folderName;
        }
    }
}
