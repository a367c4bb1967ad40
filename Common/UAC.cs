/*
 * Reports whether the current Windows identity is in the built-in Administrators role, checked
 * anew on each read.
 */
using System.Security.Principal;

namespace _torneVik.GameBox.Common
{
    /// <summary>
    /// 用户帐户控制(UAC)
    /// </summary>
    public class UAC
    {
        /// <summary>
        /// 当前用户是否为管理员
        /// </summary>
        public static bool IsAdmin
        {
            get { return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator); }
        }
    }
}
