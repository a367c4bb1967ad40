/*
 * Records one entry of play history for a game, exposing each private field through a plain
 * get/set property with no checks.
 */
using System;

namespace _torneVik.GameBox.Data.Entity
{
	public class PlayedGameInfo
	{
		/// <summary>
		/// PID is stored as given; the class does nothing to keep it unique or tied to GameID.
		/// </summary>
		private int _pid=0;
		private int _gameclassid=0;
		private string _gameclassname=string.Empty;
		private string _gametag=string.Empty;
		private int _gameid=0;
		private string _gamename=string.Empty;
		private string _gamepicurl=string.Empty;
		private string _gameurl=string.Empty;
		/// <summary>
		/// Has no initializer, so LastTime reads DateTime.MinValue until it is set, unlike
		/// LocalGamesInfo, whose LastTime starts at construction time.
		/// </summary>
		private DateTime _lasttime;
		/// <summary>
		/// Starts at 1, so a history entry built without setting PlayNum already reads 1.
		/// </summary>
		private int _playnum=1;
        /// <summary>
        /// Defaults to 0, whereas FavInfo's GameType defaults to 1; a value of 1 marks flash both
        /// here and in LocalGamesInfo.
        /// </summary>
        private int _gameType=0;//游戏种类（0网页游戏，1flash）
		
		/// <summary>
		/// 设置或获取PID
		/// </summary>
		public int PID
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		/// <summary>
		/// 设置或获取GameClassID
		/// </summary>
		public int GameClassID
		{
			set{ _gameclassid=value;}
			get{return _gameclassid;}
		}
		/// <summary>
		/// 设置或获取GameClassName
		/// </summary>
		public string GameClassName
		{
			set{ _gameclassname=value;}
			get{return _gameclassname;}
		}
		/// <summary>
		/// 设置或获取GameTag
		/// </summary>
		public string GameTag
		{
			set{ _gametag=value;}
			get{return _gametag;}
		}
		/// <summary>
		/// 设置或获取GameID
		/// </summary>
		public int GameID
		{
			set{ _gameid=value;}
			get{return _gameid;}
		}
		/// <summary>
		/// 设置或获取GameType
		/// </summary>
		public int GameType
		{
			set{ _gameType=value;}
			get{return _gameType;}
		}
		/// <summary>
		/// 设置或获取GameName
		/// </summary>
		public string GameName
		{
			set{ _gamename=value;}
			get{return _gamename;}
		}
		/// <summary>
		/// 设置或获取GamePicUrl
		/// </summary>
		public string GamePicUrl
		{
			set{ _gamepicurl=value;}
			get{return _gamepicurl;}
		}
		/// <summary>
		/// 设置或获取GameUrl
		/// </summary>
		public string GameUrl
		{
			set{ _gameurl=value;}
			get{return _gameurl;}
		}
		/// <summary>
		/// 设置或获取LastTime
		/// </summary>
		public DateTime LastTime
		{
			set{ _lasttime=value;}
			get{return _lasttime;}
		}
		/// <summary>
		/// 设置或获取PlayNum
		/// </summary>
		public int PlayNum
		{
			set{ _playnum=value;}
			get{return _playnum;}
		}
		public PlayedGameInfo()
		{		
		}
		
	}
}
