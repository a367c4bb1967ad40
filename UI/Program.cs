/*
 * The entry point runs the main Start form and hands it the first command-line argument. A helper
 * relaunches this executable with administrator rights and ends the current instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace _torneVik.GameBox.UI
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        /// <param name="args">外链参数，如桌面快捷方式的 mode=player&amp;gameid=N</param>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start start = new Start();
            // Only args[0] is forwarded; any further arguments are ignored.
            if (args.Length > 0)
                start.StartArgument = args[0];
            Application.Run(start);
        }

        /// <summary>
        /// 以管理员身份重新启动程序，并关闭当前程序
        /// </summary>
        public static void ElevatedExecute()
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = Application.ExecutablePath;
            info.UseShellExecute = true;
            // With UseShellExecute set, the runas verb makes Windows prompt for elevation before
            // starting the new process.
            info.Verb = "runas";
            try
            {
                Process.Start(info);
            }
            catch (Win32Exception)
            {
                return; //用户取消了提升
            }
            // This runs only when the elevated process started, so the current instance exits
            // instead of running alongside it.
            Application.Exit();
        }
    }
}
