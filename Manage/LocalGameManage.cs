/*
 * Gives the folder for local games: the configured LocalGamePath when it is not blank and exists,
 * otherwise LocalGame under the start path.
 */
using System;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Control;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;

namespace _torneVik.GameBox.Manage
{
    public class LocalGameManage
    {

        /// <summary>
        /// 获取本地保存游戏目录
        /// </summary>
        public string GetLocalGamePath()
        {
            string pathDir = SystemConfig.GetInfo().LocalGamePath.Trim(); //目录
            // The fallback folder is neither checked nor created here.
            if (!(pathDir != string.Empty && System.IO.Directory.Exists(pathDir)))
            {
                pathDir = Utils.GetStartPath() + "\\LocalGame";//设为默认
            }
            return pathDir;
        }


    }
}
