/*
 * Converts loosely typed values, such as database fields, to bool, string, int or DateTime. It
 * returns false, an empty string, 0 or DateTime.MinValue when the value is null, DBNull, blank or
 * cannot be converted.
 */
using System;

namespace _torneVik.GameBox.Common
{
    /// <summary>
    /// 类型转换(空值、DBNull或无法转换时返回默认值)
    /// </summary>
    public class ConType
    {
        public static bool ToBoolean(object obj)
        {
            try { return IsEmpty(obj) ? false : Convert.ToBoolean(obj); }
            catch { return false; }
        }

        public static string ToStr(object obj)
        {
            return IsEmpty(obj) ? string.Empty : obj.ToString();
        }

        public static int ToInt32(object obj)
        {
            try { return IsEmpty(obj) ? 0 : Convert.ToInt32(obj); }
            catch { return 0; }
        }

        public static DateTime ToDateTime(object obj)
        {
            try { return IsEmpty(obj) ? DateTime.MinValue : Convert.ToDateTime(obj); }
            catch { return DateTime.MinValue; }
        }

        private static bool IsEmpty(object obj)
        {
            // A whitespace-only value counts as empty, so ToStr("  ") returns an empty string
            // rather than the spaces.
            return obj == null || obj == DBNull.Value || obj.ToString().Trim() == string.Empty;
        }
    }
}
