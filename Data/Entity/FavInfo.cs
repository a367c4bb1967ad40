/*
 * Holds one favourite-game record as plain mutable properties. Each property is a direct get/set
 * over a private field, with no validation or change notification. Defaults come only from the
 * field initializers, because the constructor body is empty.
 */
using System;
namespace _torneVik.GameBox.Data.Entity
{
	public class FavInfo
	{	
		private int _cid=0;
		private int _gameclassid=0;
		private string _gameclassname=string.Empty;
		private string _gametag=string.Empty;
		private int _gameid=0;
		private string _gamename=string.Empty;
		private string _gamepicurl=string.Empty;
		private string _gameurl=string.Empty;
		/// <summary>
		/// Set when the object is constructed, so a new record carries its creation time until a
		/// caller assigns CTime. DateTime.Now gives local time, not UTC.
		/// </summary>
		private DateTime _ctime=DateTime.Now;
		/// <summary>
		/// Starts at 1 rather than 0, so PlayNum on a freshly built favourite reads 1 until it is
		/// set.
		/// </summary>
		private int _playnum=1;
		/// <summary>
		/// The default here is 1, while LocalGamesInfo defaults its GameType to 0 and gives the
		/// codes different meanings.
		/// </summary>
		private int _gametype=1;//1,本地游戏，0，网络游戏
		
		/// <summary>
		/// 设置或获取CID
		/// </summary>
		public int CID
		{
			set{ _cid=value;}
			get{return _cid;}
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
		/// 设置或获取CTime
		/// </summary>
		public DateTime CTime
		{
			set{ _ctime=value;}
			get{return _ctime;}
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
		/// 设置或获取GameType
		/// </summary>
		public int GameType
		{
			set{ _gametype=value;}
			get{return _gametype;}
		}
		public FavInfo()
		{		
		}
	}
}
