namespace _torneVik.GameBox.Config
{
    /// <summary>
    /// 当前用户保存对象
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 当前用户ID
        /// </summary>
        private int userid = 0;
        /// <summary>
        /// 当前用户ID
        /// </summary>
        public int UserID
        {
            // A new instance reads 0 until an ID is assigned.
            get { return userid; }
            set { userid = value; }
        }

        /// <summary>
        /// 当前用户账户
        /// </summary>
        private string username = string.Empty;
        /// <summary>
        /// 当前用户账户
        /// </summary>
        public string UserName
        {
            // The string fields start as empty strings, so an unset instance returns "" rather
            // than null. The setters store whatever they are given, null included, so a later read
            // can still return null.
            get { return username; }
            set { username = value; }
        }

        /// <summary>
        /// 当前用户密码
        /// </summary>
        private string password = string.Empty;
        /// <summary>
        /// 当前用户密码
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// 当前用户呢称
        /// </summary>
        private string nickname = string.Empty;
        /// <summary>
        /// 当前用户呢称
        /// </summary>
        public string NickName
        {
            get { return nickname; }
            set { nickname = value; }
        }

        /// <summary>
        /// 当前用户邮箱
        /// </summary>
        private string email = string.Empty;
        /// <summary>
        /// 当前用户邮箱
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
    }
}
