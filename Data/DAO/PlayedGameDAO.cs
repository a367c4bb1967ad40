/*
 * Keeps a play history in the PlayedGame table, one row per GameID and GameType pair. Add inserts
 * a first play. For a pair already present it calls UpdatePlayNum, which stamps LastTime with the
 * current time and adds one to PlayNum in SQL. GetModel reads a single row by GameID only,
 * GetDataSetList returns the most recently played games, and the GetList overloads take
 * caller-written filter and ordering text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using _torneVik.GameBox.Common;
namespace _torneVik.GameBox.Data.DAO
{
	/// <summary>
	/// 数据访问类:PlayedGameDAO
	/// </summary>
	public class PlayedGameDAO
	{
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int GameID, int GameType)
		{
			// This matches on GameID and GameType, as UpdatePlayNum and Delete do.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from PlayedGame");
			strSql.Append(" where GameID=@GameID and GameType=@GameType ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@GameID", OleDbType.Integer,4),
					new OleDbParameter("@GameType", OleDbType.Integer,4)			};
			parameters[0].Value = GameID;
			parameters[1].Value = GameType;

			// Add uses this result to choose between an insert and UpdatePlayNum.
			return OleDbHelpers.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(_torneVik.GameBox.Data.Entity.PlayedGameInfo model)
		{
            // For example, playing game 7 of type 2 a second time finds its row, so PlayNum goes
            // from 1 to 2 and LastTime is reset. The model's own PlayNum and LastTime are then
            // unused.
            if (Exists(model.GameID, model.GameType))
            {
                UpdatePlayNum(model.GameID, model.GameType);
                return;
            }
 			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into PlayedGame(");
			strSql.Append("GameClassID,GameClassName,GameTag,GameID,GameName,GamePicUrl,GameUrl,LastTime,PlayNum,GameType)");
			strSql.Append(" values (");
			strSql.Append("@GameClassID,@GameClassName,@GameTag,@GameID,@GameName,@GamePicUrl,@GameUrl,@LastTime,@PlayNum,@GameType)");
			// There are ten parameters in column order; PID is not part of the insert.
			OleDbParameter[] parameters = {
					new OleDbParameter("@GameClassID", OleDbType.Integer,4),
					new OleDbParameter("@GameClassName", OleDbType.VarChar,50),
					new OleDbParameter("@GameTag", OleDbType.VarChar),
					new OleDbParameter("@GameID", OleDbType.Integer,4),
					new OleDbParameter("@GameName", OleDbType.VarChar,100),
					new OleDbParameter("@GamePicUrl", OleDbType.VarChar,200),
					new OleDbParameter("@GameUrl", OleDbType.VarChar,200),
					new OleDbParameter("@LastTime", OleDbType.Date),
					new OleDbParameter("@PlayNum", OleDbType.Integer,4),
					new OleDbParameter("@GameType", OleDbType.Integer,4)};
			parameters[0].Value = model.GameClassID;
			parameters[1].Value = model.GameClassName;
			parameters[2].Value = model.GameTag;
			parameters[3].Value = model.GameID;
			parameters[4].Value = model.GameName;
			parameters[5].Value = model.GamePicUrl;
			parameters[6].Value = model.GameUrl;
			parameters[7].Value = model.LastTime;
			parameters[8].Value = model.PlayNum;
			parameters[9].Value = model.GameType;

            OleDbHelpers.ExecuteNonQuery(strSql.ToString(), parameters);
		}

        /// <summary>
        /// 再次玩时，更新游戏玩的次数
        /// </summary>
        /// <param name="gameid">游戏编号</param>
        /// <param name="gametype">游戏类型</param>
        public void UpdatePlayNum(int gameid,int gametype)
        {
            // The database computes the increment from the stored PlayNum, so callers need no
            // prior read.
            string str = "update PlayedGame set LastTime = @LastTime, PlayNum = PlayNum +1 where GameID = @GameID and GameType = @GameType";
            OleDbParameter[] parameters = {
                    new OleDbParameter("@LastTime", OleDbType.Date),
                    new OleDbParameter("@GameID", OleDbType.Integer,4),
                    new OleDbParameter("@GameType", OleDbType.Integer,4)};
            // Values follow the placeholders' order: LastTime, GameID, GameType.
            parameters[0].Value = DateTime.Now;
            parameters[1].Value = gameid;
            parameters[2].Value = gametype;
            OleDbHelpers.ExecuteNonQuery(str, parameters);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int GameID ,int gameType)
		{
			string strSql = "delete from PlayedGame where GameID = @GameID and GameType = @GameType";
			OleDbParameter[] parameters = {
					new OleDbParameter("@GameID", OleDbType.Integer,4),
					new OleDbParameter("@GameType", OleDbType.Integer,4)};
			parameters[0].Value = GameID;
			parameters[1].Value = gameType;
            OleDbHelpers.ExecuteNonQuery(strSql, parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public _torneVik.GameBox.Data.Entity.PlayedGameInfo GetModel(int GameID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from PlayedGame ");
            // Only GameID is matched. When the same GameID exists under several GameTypes, the
            // first row the reader returns is used.
            strSql.Append(" where GameID = @GameID");
			OleDbParameter[] parameters = {
					new OleDbParameter("@GameID", OleDbType.Integer,4)			};
			parameters[0].Value = GameID;


            _torneVik.GameBox.Data.Entity.PlayedGameInfo model = new _torneVik.GameBox.Data.Entity.PlayedGameInfo();
            OleDbDataReader dr = OleDbHelpers.ReturnDataReader(strSql.ToString(), parameters);
			// With no match the method returns null rather than an empty entity.
			if(dr.Read())
			{
				model.PID=ConType.ToInt32(dr["PID"]);
				model.GameClassID=ConType.ToInt32(dr["GameClassID"]);
				model.GameClassName=dr["GameClassName"].ToString();
				model.GameTag=dr["GameTag"].ToString();
				model.GameID=ConType.ToInt32(dr["GameID"]);
				// GameName goes through ConType.ToStr, while the other text columns use ToString.
				model.GameName=Common.ConType.ToStr(dr["GameName"]);
				model.GamePicUrl=dr["GamePicUrl"].ToString();
				model.GameUrl=dr["GameUrl"].ToString();
				model.LastTime=ConType.ToDateTime(dr["LastTime"]);
                model.PlayNum = ConType.ToInt32(dr["PlayNum"]);
				model.GameType=ConType.ToInt32(dr["GameType"]);
			}
			else
			{
				model=null;
			}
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
			strSql.Append(" FROM PlayedGame ");
			// An empty or blank strWhere reads all rows; null throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return OleDbHelpers.ReturnDataTable(strSql.ToString());
		}
        public DataSet GetDataSetList(int top)
        {
            // top is concatenated without the Top > 0 check that GetList uses, so its value always
            // appears in the SQL. With 5, it asks for the top five rows by latest LastTime,
            // returning GameID, PlayNum and LastTime.
            string strSql = "select top " + top + " GameID,PlayNum,LastTime from PlayedGame order by LastTime desc";
            return OleDbHelpers.ReturnDataSet(strSql);
        }
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataTable GetList(int Top,string strWhere,string fieldOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" * ");
			strSql.Append(" FROM PlayedGame ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// ORDER BY is always appended, so fieldOrder must name at least one column, for
			// example "LastTime desc".
			strSql.Append(" order by " + fieldOrder);
            return OleDbHelpers.ReturnDataTable(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
