/*
 * Fetches game information as UTF-8 text from a fixed page, chosen by a mode and game ID, through
 * one GatherFuncion instance that the class creates once and keeps.
 */
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.Data.DAO;

namespace _torneVik.GameBox.Manage
{
    /// <summary>
    /// 下载游戏信息
    /// </summary>
    public class DownloadGameInfo
    {

        private GatherFuncion gatherFunction = new GatherFuncion();

        /// <summary>
        /// 获取网页信息
        /// </summary>
        private string GetGameContent(string mode, int gameID)
        {
            // Mode and gameID are joined into the query string as they are, without escaping, so
            // mode must already be URL-safe.
            return gatherFunction.GetHttp_UTF8("http://boxflashpage.gamebox.example/Call/GameBox/gameinfo/getgameinfo.aspx?mode=" + mode + "&gameid=" + gameID);
        }




        /// <summary>
        /// 下载图片
        /// </summary>
        private void DownImages()
        { 
        
        }
    }
}
