namespace _torneVik.GameBox.Common
{
    /// <summary>
    /// 全局常量
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// 关闭主窗体时是否询问(更新安装时置为false直接退出)
        /// </summary>
        public static bool ExitEnter = true;
    }
}
