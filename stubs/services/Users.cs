// 替代品：门户网站的用户 Web 服务（登陆、收藏和玩过的游戏同步）。
// 账户、游戏库、各用户的收藏和玩过记录、同步密匙都在 ServicesDataPath 文件夹中：
// Accounts.txt、Games.txt、Fav.txt、Played.txt、Key.txt。
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace _torneVik.GameBox.UI.Com.Interface.Users
{
    /// <summary>
    /// 用户基本信息
    /// </summary>
    public class UsersBasicInfo
    {
        public int UserID;
        public string UserName;
        public string Password;
        public string NickName;
    }

    /// <summary>
    /// 同步结果：Type 0 密匙错误，1 用户名或密码错误，2 同步成功
    /// </summary>
    public class SynResult
    {
        public int Type;
        /// <summary>
        /// 服务器上该用户而客户端没有的记录（客户端逐条加入本地）
        /// </summary>
        public DataSet DS;
        /// <summary>
        /// 本次新增到服务器的记录数
        /// </summary>
        public int SynNum;
    }

    /// <summary>
    /// 用户服务
    /// </summary>
    public class Users
    {
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        public string HelloWorld()
        {
            return "Hello World";
        }

        #region 登陆

        /// <summary>
        /// 用户名和密码与账户文件中的账户相符时返回该账户，否则返回 null
        /// </summary>
        public UsersBasicInfo UsersLogin(string userName, string password, string key)
        {
            // Accounts.txt：UserID、UserName、Password、NickName
            foreach (string[] r in ServiceData.Rows("Accounts.txt"))
            {
                if (r[1] == userName && r[2] == password)
                {
                    UsersBasicInfo info = new UsersBasicInfo();
                    info.UserID = int.Parse(r[0]);
                    info.UserName = r[1];
                    info.Password = r[2];
                    info.NickName = r[3];
                    return info;
                }
            }
            return null;
        }

        #endregion

        #region 同步

        /// <summary>
        /// 同步收藏：保存客户端的收藏（GameID），返回客户端没有的收藏
        /// </summary>
        public SynResult SynFlashGameFav(int userID, string userName, string password, string key, DataSet localFav)
        {
            return Syn(userID, userName, password, key, localFav, "Fav.txt");
        }

        /// <summary>
        /// 同步玩过的游戏：保存客户端的记录（GameID、PlayNum、LastTime），返回客户端没有的记录（客户端再加入已有的游戏算作再玩一次）
        /// </summary>
        public SynResult SynFlashGamePlayed(int userID, string userName, string password, string key, DataSet localPlayed)
        {
            return Syn(userID, userName, password, key, localPlayed, "Played.txt");
        }

        private SynResult Syn(int userID, string userName, string password, string key, DataSet local, string file)
        {
            SynResult sr = new SynResult();
            if (key != ServiceData.Rows("Key.txt")[0][0])
                return sr;
            // 客户端登陆后保存的是加密过的密码
            string uid = userID.ToString();
            bool found = false;
            foreach (string[] r in ServiceData.Rows("Accounts.txt"))
            {
                if (r[0] == uid && r[1] == userName && Common.Encrypt.DES.EncryptString(r[2]) == password)
                    found = true;
            }
            if (!found)
            {
                sr.Type = 1;
                return sr;
            }

            // Fav.txt：UserID、GameID、CreateTime；Played.txt：UserID、GameID、PlayeNum、LastPlayeTime
            bool played = file == "Played.txt";
            List<string[]> records = ServiceData.Rows(file);
            List<string> localIDs = new List<string>();
            foreach (DataRow dr in local.Tables[0].Rows)
            {
                string gameID = dr["GameID"].ToString();
                localIDs.Add(gameID);
                string[] record = played
                    ? new string[] { uid, gameID, dr["PlayNum"].ToString(), Convert.ToDateTime(dr["LastTime"]).ToString(TimeFormat, CultureInfo.InvariantCulture) }
                    : new string[] { uid, gameID, DateTime.Now.ToString(TimeFormat, CultureInfo.InvariantCulture) };
                int index = records.FindIndex(delegate(string[] r) { return r[0] == uid && r[1] == gameID; });
                if (index == -1)
                {
                    records.Add(record);
                    sr.SynNum++;
                }
                else if (played)
                    records[index] = record;
            }
            ServiceData.Save(file, records);

            // 按游戏库（Games.txt：GameID、ClassID、ClassName、Tag、GameName、ImgServer、SmallPic、FlashServer、GameUrl）补全游戏信息
            DataTable dt = new DataTable();
            dt.Columns.Add("ClassID", typeof(int));
            dt.Columns.Add("ClassName");
            dt.Columns.Add("Tag");
            dt.Columns.Add("GameID", typeof(int));
            dt.Columns.Add("GameName");
            dt.Columns.Add("ImgServer");
            dt.Columns.Add("SmallPic");
            dt.Columns.Add("FlashServer");
            dt.Columns.Add("GameUrl");
            if (played)
            {
                dt.Columns.Add("PlayeNum", typeof(int));
                dt.Columns.Add("LastPlayeTime", typeof(DateTime));
            }
            else
                dt.Columns.Add("CreateTime", typeof(DateTime));
            List<string[]> games = ServiceData.Rows("Games.txt");
            foreach (string[] r in records)
            {
                if (r[0] != uid || localIDs.Contains(r[1])) continue;
                string[] g = games.Find(delegate(string[] x) { return x[0] == r[1]; });
                if (g == null) continue;
                DataRow row = dt.NewRow();
                row["ClassID"] = int.Parse(g[1]);
                row["ClassName"] = g[2];
                row["Tag"] = g[3];
                row["GameID"] = int.Parse(g[0]);
                row["GameName"] = g[4];
                row["ImgServer"] = g[5];
                row["SmallPic"] = g[6];
                row["FlashServer"] = g[7];
                row["GameUrl"] = g[8];
                if (played)
                {
                    row["PlayeNum"] = int.Parse(r[2]);
                    row["LastPlayeTime"] = DateTime.ParseExact(r[3], TimeFormat, CultureInfo.InvariantCulture);
                }
                else
                    row["CreateTime"] = DateTime.ParseExact(r[2], TimeFormat, CultureInfo.InvariantCulture);
                dt.Rows.Add(row);
            }
            sr.DS = new DataSet();
            sr.DS.Tables.Add(dt);
            sr.Type = 2;
            return sr;
        }

        #endregion
    }
}
