/*
 * Carries one game's catalogue data as settable properties over private fields. Every setter
 * stores the value unchanged, so null strings and negative counts pass straight through.
 */
using System;

namespace _torneVik.GameBox.Data.Entity
{
	public class GamesInfo
	{	
		private int _gameclassid=0;
		private string _gameclassname=string.Empty;
		private string _gametag=string.Empty;
		private int _gameid=0;
		private string _gamename=string.Empty;
		private string _gamepicurl=string.Empty;
		private string _gameurl=string.Empty;
		/// <summary>
		/// Has no initializer, unlike the creation times in the other entities, so AddTime reads
		/// DateTime.MinValue until a caller assigns it.
		/// </summary>
		private DateTime _addtime;
		/// <summary>
		/// ClickNum and Rating both start at 0, so an object that is never filled in reports zero
		/// for both rather than an undefined value.
		/// </summary>
		private int _clicknum=0;
		private int _rating=0;
		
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
		/// 设置或获取AddTime
		/// </summary>
		public DateTime AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		/// <summary>
		/// 设置或获取ClickNum
		/// </summary>
		public int ClickNum
		{
			set{ _clicknum=value;}
			get{return _clicknum;}
		}
		/// <summary>
		/// 设置或获取Rating
		/// </summary>
		public int Rating
		{
			set{ _rating=value;}
			get{return _rating;}
		}
		/// <summary>
		/// The empty constructor leaves every field at its initializer value, so the object can be
		/// created first and then filled property by property.
		/// </summary>
		public GamesInfo()
		{		
		}	
	}
}
