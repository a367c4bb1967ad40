/*
 * Describes a game held locally. It holds the game's catalogue data plus the paths where its files
 * and picture are stored, its download and last-used times, play count, size and free-text fields.
 * All properties are direct get/set pairs over private fields, and defaults are set only by the
 * field initializers because the constructor is empty. Nothing ties GameLocalPath or
 * GamePicLocalPath to the matching URLs; each value is set independently.
 */
using System;

namespace _torneVik.GameBox.Data.Entity
{
	public class LocalGamesInfo
	{	
		private int _localid=0;
		/// <summary>
		/// These codes differ from the GameType codes in FavInfo. A value copied between the two
		/// types keeps its number but not its meaning under each type's own comments.
		/// </summary>
		private int _gametype=0;//游戏种类 0,普通游戏,1 FLASH游戏
		private int _gameid=0;
		private string _gamename=string.Empty;
		private int _gameclassid=0;
		private string _gameclassname=string.Empty;
		private string _gameurl=string.Empty;
		private string _gamepicurl=string.Empty;
		private string _gametag=string.Empty;
		private string _gameexplain=string.Empty;
		private string _gamelocalpath=string.Empty;
		private string _gamepiclocalpath=string.Empty;
		/// <summary>
		/// DownloadTime and LastTime each call DateTime.Now separately during construction, so both
		/// start at local creation time and can differ by a few ticks.
		/// </summary>
		private DateTime _downloadtime=DateTime.Now;
		/// <summary>
		/// PlayNum starts at 0 here, whereas FavInfo and PlayedGameInfo start theirs at 1.
		/// </summary>
		private int _playnum=0;
		private DateTime _lasttime=DateTime.Now;
		private int _annotation=0;//备注
		/// <summary>
		/// Explain is a separate field from GameExplain, and setting one leaves the other
		/// unchanged.
		/// </summary>
		private string _explain =string.Empty;

		private string _gameMethods = string.Empty;
		/// <summary>
		/// Stored as an int with no unit fixed by this class; the setter accepts any value,
		/// including negatives.
		/// </summary>
		private int _gamesize = 0;

		/// <summary>
		/// 设置或获取LocalID
		/// </summary>
		public int LocalID
		{
			set{ _localid=value;}
			get{return _localid;}
		}
		/// <summary>
		/// 设置或获取GameType
		/// </summary>
		public int GameType
		{
			set{ _gametype=value;}
			get{return _gametype;}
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
		/// 设置或获取GameName
		/// </summary>
		public string GameName
		{
			set{ _gamename=value;}
			get{return _gamename;}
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
		/// 设置或获取GameUrl
		/// </summary>
		public string GameUrl
		{
			set{ _gameurl=value;}
			get{return _gameurl;}
		}
        /// <summary>
		/// 设置或获取GameSize
		/// </summary>
		public int GameSize
		{
			set{ _gamesize=value;}
			get{return _gamesize;}
		}
        /// <summary>
		/// 设置或获取GameMethods
		/// </summary>
        public string GameMethods
		{
			set{ _gameMethods=value;}
			get{return _gameMethods;}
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
		/// 设置或获取GameTag
		/// </summary>
		public string GameTag
		{
			set{ _gametag=value;}
			get{return _gametag;}
		}
		/// <summary>
		/// 设置或获取GameExplain
		/// </summary>
		public string GameExplain
		{
			set{ _gameexplain=value;}
			get{return _gameexplain;}
		}
		/// <summary>
		/// 设置或获取GameLocalPath
		/// </summary>
		public string GameLocalPath
		{
			set{ _gamelocalpath=value;}
			get{return _gamelocalpath;}
		}
		/// <summary>
		/// 设置或获取GamePicLocalPath
		/// </summary>
		public string GamePicLocalPath
		{
			set{ _gamepiclocalpath=value;}
			get{return _gamepiclocalpath;}
		}
		/// <summary>
		/// 设置或获取DownloadTime
		/// </summary>
		public DateTime DownloadTime
		{
			set{ _downloadtime=value;}
			get{return _downloadtime;}
		}
		/// <summary>
		/// 设置或获取PlayNum
		/// </summary>
		public int PlayNum
		{
			set{ _playnum=value;}
			get{return _playnum;}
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
		/// 设置或获取Annotation
		/// </summary>
		public int Annotation
		{
			set{ _annotation=value;}
			get{return _annotation;}
		}
		/// <summary>
		/// 设置或获取Explain
		/// </summary>
		public string Explain
		{
			set{ _explain=value;}
			get{return _explain;}
		}
		public LocalGamesInfo()
		{		
		}
	}
}
