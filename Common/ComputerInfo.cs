/*
 * Returns the MAC address of the first network interface that is not loopback and reports a
 * physical address, as colon-separated uppercase hex pairs, or an empty string when no interface
 * qualifies.
 */
using System.Net.NetworkInformation;

namespace _torneVik.GameBox.Common
{
    /// <summary>
    /// 本机信息
    /// </summary>
    public class ComputerInfo
    {
        /// <summary>
        /// 硬件信息
        /// </summary>
        public class Hardware
        {
            /// <summary>
            /// 获取第一块网卡的MAC地址
            /// </summary>
            public static string GetMac()
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
                    // Interfaces with an empty address are skipped as well, so the search goes on
                    // past them; address bytes 0A 1B come out as "0A:1B".
                    if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length > 0)
                        return string.Join(":", System.Array.ConvertAll(mac, b => b.ToString("X2")));
                }
                return string.Empty;
            }
        }
    }
}
