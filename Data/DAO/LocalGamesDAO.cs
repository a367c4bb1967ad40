/*
 * Records games kept on the local machine in the LocalGames table, keyed by the GameType and
 * GameID pair. Add inserts a new row; for a pair already present it only refreshes DownloadTime to
 * the current time through UpdateDownloadTime. Delete removes the game and then lowers GameNum of
 * a LocalGamesClass row, the counter that LocalGamesClassDAO.Add raises, so the two tables' counts
 * stay in step only when callers pair these calls. GetModel maps one row into a LocalGamesInfo
 * entity, and the GetList overloads return raw rows.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using _torneVik.GameBox.Common;
namespace _torneVik.GameBox.Data.DAO
{
	/// <summary>
	/// 数据访问类:LocalGamesDAO
	/// </summary>
	public class LocalGamesDAO
	{
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
        public bool Exists(int GameType, int GameID)
		{
			// Exists takes GameType then GameID, while UpdateDownloadTime and GetModel take the ID
			// first, so check argument order when calling them.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from LocalGames");
            strSql.Append(" where GameType=@GameType and GameID=@GameID ");
			OleDbParameter[] parameters = {
                    new OleDbParameter("@GameType", OleDbType.Integer,4),
                    new OleDbParameter("@GameID", OleDbType.Integer,4)			};
            parameters[0].Value = GameType;
            parameters[1].Value = GameID;

			return OleDbHelpers.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
        public void Add(_torneVik.GameBox.Data.Entity.LocalGamesInfo model)
		{
            // Adding a game that is already stored keeps all its stored fields, such as paths and
            // size, and changes only DownloadTime.
            if (Exists(model.GameType, model.GameID))
            {
                UpdateDownloadTime(model.GameID, model.GameType);
                return;
            }
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into LocalGames(");
            strSql.Append("GameType,GameID,GameName,GameClassID,GameClassName,GameUrl,GamePicUrl,GameTag,GameExplain,GameMethods,DownloadTime,PlayNum,LastTime,Annotation,Explain,GameLocalPath,GamePicLocalPath,GameSize)");
            strSql.Append(" values (");
            strSql.Append("@GameType,@GameID,@GameName,@GameClassID,@GameClassName,@GameUrl,@GamePicUrl,@GameTag,@GameExplain,@GameMethods,@DownloadTime,@PlayNum,@LastTime,@Annotation,@Explain,@GameLocalPath,@GamePicLocalPath,@GameSize)");
			// Eighteen parameters line up by position with the eighteen columns. GameTag,
			// GameExplain, GameMethods and Explain have no size, and Annotation is bound as an
			// integer.
			OleDbParameter[] parameters = {
					new OleDbParameter("@GameType", OleDbType.Integer,4),
					new OleDbParameter("@GameID", OleDbType.Integer,4),
					new OleDbParameter("@GameName", OleDbType.VarChar,100),
					new OleDbParameter("@GameClassID", OleDbType.Integer,4),
					new OleDbParameter("@GameClassName", OleDbType.VarChar,50),
					new OleDbParameter("@GameUrl", OleDbType.VarChar,200),
					new OleDbParameter("@GamePicUrl", OleDbType.VarChar,200),
					new OleDbParameter("@GameTag", OleDbType.VarChar),
					new OleDbParameter("@GameExplain", OleDbType.VarChar),
					new OleDbParameter("@GameMethods", OleDbType.VarChar),
					new OleDbParameter("@DownloadTime", OleDbType.Date),
					new OleDbParameter("@PlayNum", OleDbType.Integer,4),
					new OleDbParameter("@LastTime", OleDbType.Date),
					new OleDbParameter("@Annotation", OleDbType.Integer,4),
					new OleDbParameter("@Explain", OleDbType.VarChar),
					new OleDbParameter("@GameLocalPath", OleDbType.VarChar,200),
					new OleDbParameter("@GamePicLocalPath", OleDbType.VarChar,200),
					new OleDbParameter("@GameSize", OleDbType.Integer,4)};
			parameters[0].Value = model.GameType;
			parameters[1].Value = model.GameID;
			parameters[2].Value = model.GameName;
			parameters[3].Value = model.GameClassID;
			parameters[4].Value = model.GameClassName;
            parameters[5].Value = model.GameUrl;
            parameters[6].Value = model.GamePicUrl;
			parameters[7].Value = model.GameTag;
			parameters[8].Value = model.GameExplain;
			parameters[9].Value = model.GameMethods;
			parameters[10].Value = model.DownloadTime;
			parameters[11].Value = model.PlayNum;
			parameters[12].Value = model.LastTime;
			parameters[13].Value = model.Annotation;
			parameters[14].Value = model.Explain;
			parameters[15].Value = model.GameLocalPath;
            parameters[16].Value = model.GamePicLocalPath;
            parameters[17].Value = model.GameSize;
            // Add returns nothing, so callers cannot tell an insert from a DownloadTime refresh.
            OleDbHelpers.ReturnResult(strSql.ToString(), parameters);
		}

        /// <summary>
        /// Sets DownloadTime to DateTime.Now from the local clock for the game matching both keys.
        /// The parameters follow the SQL order: DownloadTime, GameType, GameID.
        /// </summary>
        public void UpdateDownloadTime(int gameID, int gameType)
        {
            string strSql = "update LocalGames set DownloadTime=@DownloadTime where GameType=@GameType and GameID=@GameID";
            OleDbParameter[] parameters = {
                                             new OleDbParameter("@DownloadTime",OleDbType.Date),
                                             new OleDbParameter("@GameType", OleDbType.Integer,4),
                                             new OleDbParameter("@GameID", OleDbType.Integer,4)};
            parameters[0].Value = DateTime.Now;
            parameters[1].Value = gameType;
            parameters[2].Value = gameID;
            OleDbHelpers.ExecuteNonQuery(strSql, parameters);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public void Delete(int GameType, int GameID, int ClassID)
		{
			
			// The ClassID argument does not select the game row; only GameType and GameID are
			// matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from LocalGames ");
            strSql.Append(" where GameType=@GameType and GameID = @GameID ");
			OleDbParameter[] parameters = {
                    new OleDbParameter("@GameType", OleDbType.Integer,4),
					new OleDbParameter("@GameID", OleDbType.Integer,4)};
            parameters[0].Value = GameType;
            parameters[1].Value = GameID;

            OleDbHelpers.ExecuteNonQuery(strSql.ToString(), parameters);

            // The category count then drops by one. The decrement is sent without checking how
            // many game rows the first statement removed, so deleting an absent game still takes,
            // for example, GameNum from 4 to 3.
            OleDbParameter[] classParameters = {
                    new OleDbParameter("@ClassID", OleDbType.Integer,4)};
            classParameters[0].Value = ClassID;
            OleDbHelpers.ExecuteNonQuery("Update LocalGamesClass set GameNum=GameNum-1 where ClassID=@ClassID", classParameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public _torneVik.GameBox.Data.Entity.LocalGamesInfo GetModel(int gameID, int gameType)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * from LocalGames");
            strSql.Append(" where GameID=@GameID And GameType=@GameType");
            // Parameters are bound by position, GameID first and GameType second, matching the
            // WHERE clause.
            OleDbParameter[] parameters = {
					new OleDbParameter("@GameID", OleDbType.Integer,4),
					new OleDbParameter("@GameType@", OleDbType.Integer,4)			};
            parameters[0].Value = gameID;
            parameters[1].Value = gameType;

			// The entity is created up front and replaced by null when no row matches, so callers
			// must test for null.
			_torneVik.GameBox.Data.Entity.LocalGamesInfo model=new _torneVik.GameBox.Data.Entity.LocalGamesInfo();
            OleDbDataReader dr = OleDbHelpers.ReturnDataReader(strSql.ToString(), parameters);
			if(dr.Read())
			{
				
				// LocalID is read from the row although Add does not supply it.
				model.LocalID=ConType.ToInt32(dr["LocalID"]);
		
				model.GameType=ConType.ToInt32(dr["GameType"]);
				model.GameID=ConType.ToInt32(dr["GameID"]);
				model.GameName=dr["GameName"].ToString();
				model.GameClassID=ConType.ToInt32(dr["GameClassID"]);
				model.GameClassName=dr["GameClassName"].ToString();
                model.GameUrl = dr["GameUrl"].ToString();
                model.GamePicUrl = dr["GamePicUrl"].ToString();
				model.GameTag=dr["GameTag"].ToString();
				model.GameExplain=dr["GameExplain"].ToString();
				model.GameMethods=dr["GameMethods"].ToString();
				model.DownloadTime=ConType.ToDateTime(dr["DownloadTime"]);
                model.PlayNum = ConType.ToInt32(dr["PlayNum"]);
				model.LastTime=ConType.ToDateTime(dr["LastTime"]);
				model.Annotation=ConType.ToInt32(dr["Annotation"]);
				model.Explain=dr["Explain"].ToString();
				model.GameLocalPath=dr["GameLocalPath"].ToString();
				model.GamePicLocalPath=dr["GamePicLocalPath"].ToString();
				model.GameSize=ConType.ToInt32(dr["GameSize"]);
			}
			else
			{
				model=null;
			}
            // Only the first matching row is read, and the reader is closed before the entity is
            // returned.
            dr.Close();
            dr.Dispose();
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM LocalGames ");
			// An empty or blank strWhere returns every row; null throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return OleDbHelpers.ReturnDataTable(strSql.ToString());
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataTable GetList(int Top,string strWhere,string fieldOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less returns all matching rows, still ordered by fieldOrder.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM LocalGames ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// fieldOrder is required, for example "DownloadTime desc".
			strSql.Append(" order by " + fieldOrder);
            return OleDbHelpers.ReturnDataTable(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
