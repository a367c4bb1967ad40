/*
 * Loads and stores the current user's ID, account, password, nickname and email as five child
 * elements of a Users root in Config/Users.config under the start path, mapping them to and from
 * UserInfo. Both methods read the file afresh, and Save only rewrites the text of existing
 * elements, so the file must already hold all five.
 */
using System.Xml;
using _torneVik.GameBox.Common;

namespace _torneVik.GameBox.Config
{
    /// <summary>
    /// 当前用户操作类
    /// </summary>
    public class UserConfig
    {
        /// <summary>
        /// 保存当前用户的XML配置文件
        /// </summary>
        static string userConfigFile = Utils.GetStartPath() + "/Config/Users.config";

        /// <summary>
        /// 获取当前用户
        /// </summary>
        /// <returns></returns>
        public static UserInfo GetInfo()
        {
            UserInfo userinfo = new UserInfo();

            //读取保存当前用户的XML配置文件
            XmlDocument doc = new XmlDocument();
            // Password is returned exactly as stored, with no decryption here, so after a Save it
            // holds the output of DES.EncryptString rather than the plain text that was passed in.
            // The UserID text goes through ConType.ToInt32, and this includes the empty text that
            // Save writes for an ID of 0.
            doc.Load(userConfigFile);
            //序列化当前用户ID
            userinfo.UserID = ConType.ToInt32(doc.SelectSingleNode("Users/UserID").InnerText);
            //序列化当前用户账户
            userinfo.UserName = doc.SelectSingleNode("Users/UserName").InnerText;
            //序列化当前用户密码
            userinfo.Password = doc.SelectSingleNode("Users/Password").InnerText;
            //序列化当前用户呢称
            userinfo.NickName = doc.SelectSingleNode("Users/NickName").InnerText;
            //序列化当前用户邮箱
            userinfo.Email = doc.SelectSingleNode("Users/Email").InnerText;
            doc = null;

            return userinfo;
        }

        /// <summary>
        /// 保存当前用户到用户配置文件
        /// </summary>
        /// <param name="model">当前用户</param>
        public static void Save(UserInfo model)
        {
            //读取保存当前用户的XML配置文件
            XmlDocument doc = new XmlDocument();
            // An ID of 0 is written as an empty element, and an empty password stays empty. Any
            // other password is encrypted with DES.EncryptString before it is stored, while
            // UserName, NickName and Email are stored as given.
            doc.Load(userConfigFile);
            //反序列化当前用户ID
            doc.SelectSingleNode("Users/UserID").InnerText = model.UserID == 0 ? string.Empty : ConType.ToStr(model.UserID);
            //反序列化当前用户账户
            doc.SelectSingleNode("Users/UserName").InnerText = model.UserName;
            //反序列化当前用户密码
            doc.SelectSingleNode("Users/Password").InnerText = model.Password == string.Empty ? string.Empty : Common.Encrypt.DES.EncryptString(model.Password);
            //反序列化当前用户呢称
            doc.SelectSingleNode("Users/NickName").InnerText = model.NickName;
            //反序列化当前用户邮箱
            doc.SelectSingleNode("Users/Email").InnerText = model.Email;
            doc.Save(userConfigFile);
            doc = null;
        }
    }
}
