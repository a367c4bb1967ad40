/*
 * Turns a link parameter string into a navigation of the home center browser. Mode "player" opens
 * the play page for the game ID, and mode "download" opens the download page. Any other mode,
 * including an empty one, leaves the browser unchanged.
 */
using System;
using _torneVik.GameBox.Control;
using System.Windows.Forms;
using _torneVik.GameBox.Common;

namespace _torneVik.GameBox.Manage
{
    /// <summary>
    /// 播放器管理
    /// </summary>
    public class PlayerManage
    {
        /// <summary>
        /// 外链处理模式
        /// </summary>
        /// <param name="par">传入参数</param>
        /// <param name="controlModel">控件模型</param>
        public static void OpenUrlWorks(string par, ControlModel controlModel)
        {
            //开始游戏 参数：mode=player&gameid=20027；下载：mode=download&gameid=20027
            string mode = Utils.GetParameter("mode", par);
            // The game ID is converted with ConType.ToInt32 and goes into both target URLs.
            int gameID = ConType.ToInt32(Utils.GetParameter("gameid", par));
            // Mode matching is exact and case-sensitive, so "Player" falls through to default and
            // does nothing.
            switch (mode)
            {
                case "player":
                    //开始游戏
                    controlModel.HomeCenterWebBrowser.Url = new System.Uri("http://boxflashpage.gamebox.example//BoxPage/Go.aspx?action=game&GameID=" + gameID);
                    break;
                case "download":
                    //下载
                    controlModel.HomeCenterWebBrowser.Url = new System.Uri("http://boxflashpage.gamebox.example//BoxPage/Go.aspx?action=download&GameID=" + gameID);
                    break;
                default:
                    break;
            }
        }
    }
}
