/*
 * Stores and reads a favourites list in the Fav table through OleDbHelpers, with one row per
 * GameID and GameType pair. Add first calls Exists with that pair and inserts only when no row
 * matches, so saving the same favourite again leaves the table unchanged and returns false. Delete
 * removes rows by GameID alone. The list readers either take a caller-written WHERE and ORDER BY
 * text or return only the GameID column.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace _torneVik.GameBox.Data.DAO
{
	/// <summary>
	/// 数据访问类:FavDAO
	/// </summary>
	public class FavDAO
	{
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int GameID,int GameType)
		{
			// The count must match both keys. The parameters are listed in the same order as the
			// placeholders because OLE DB binds them by position, so swapping the entries would
			// compare GameID against GameType.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Fav");
			strSql.Append(" where GameID=@GameID and GameType=@GameType ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@GameID", OleDbType.Integer,4),
					new OleDbParameter("@GameType", OleDbType.Integer,4)			};
			parameters[0].Value = GameID;
			parameters[1].Value = GameType;

			return OleDbHelpers.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(_torneVik.GameBox.Data.Entity.FavInfo model)
		{
            // This is the duplicate guard. For example, with GameID 12 and GameType 1 already
            // saved, Exists returns true and Add returns false without building the insert.
            if (Exists(model.GameID,model.GameType))
                return false;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Fav(");
			strSql.Append("CID,GameClassID,GameClassName,GameTag,GameID,GameName,GamePicUrl,GameUrl,CTime,PlayNum,GameType)");
			strSql.Append(" values (");
			strSql.Append("@CID,@GameClassID,@GameClassName,@GameTag,@GameID,@GameName,@GamePicUrl,@GameUrl,@CTime,@PlayNum,@GameType)");
			// The eleven parameters follow the column list one for one. A new column must go at
			// the same position in the column list, the values list and this array.
			OleDbParameter[] parameters = {
					new OleDbParameter("@CID", OleDbType.Integer,4),
					new OleDbParameter("@GameClassID", OleDbType.Integer,4),
					new OleDbParameter("@GameClassName", OleDbType.VarChar,50),
					new OleDbParameter("@GameTag", OleDbType.VarChar),
					new OleDbParameter("@GameID", OleDbType.Integer,4),
					new OleDbParameter("@GameName", OleDbType.VarChar,100),
					new OleDbParameter("@GamePicUrl", OleDbType.VarChar,200),
					new OleDbParameter("@GameUrl", OleDbType.VarChar,200),
					new OleDbParameter("@CTime", OleDbType.Date),
					new OleDbParameter("@PlayNum", OleDbType.Integer,4),
					new OleDbParameter("@GameType", OleDbType.Integer,4)};
			parameters[0].Value = model.CID;
			parameters[1].Value = model.GameClassID;
			parameters[2].Value = model.GameClassName;
			parameters[3].Value = model.GameTag;
			parameters[4].Value = model.GameID;
			parameters[5].Value = model.GameName;
			parameters[6].Value = model.GamePicUrl;
			parameters[7].Value = model.GameUrl;
			parameters[8].Value = model.CTime;
			parameters[9].Value = model.PlayNum;
			parameters[10].Value = model.GameType;

            OleDbHelpers.ReturnResult(strSql.ToString(), parameters);
            // True means the pair was absent when checked and the insert was sent; the value from
            // ReturnResult is not read.
            return true;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int GameID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Fav ");
			// Only GameID is matched, so every Fav row with that GameID is removed, whatever its
			// GameType.
			strSql.Append(" where GameID=@GameID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@GameID", OleDbType.Integer,4)			};
			parameters[0].Value = GameID;

            OleDbHelpers.ExecuteNonQuery(strSql.ToString(), parameters);
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM Fav ");
            // strWhere is appended as SQL text after WHERE. Pass an empty or blank string for no
            // filter, not null, since Trim on null throws.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelpers.ReturnDataTable(strSql.ToString());
        }
        public DataSet GetList()
        {
            // Only the GameID column is returned, in a DataSet rather than a DataTable.
            string strSql = "select GameID FROM Fav";
            return OleDbHelpers.ReturnDataSet(strSql);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataTable GetList(int Top, string strWhere, string fieldOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less drops the TOP clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" * ");
            strSql.Append(" FROM Fav ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The ORDER BY is always appended, so fieldOrder must hold a column list such as
            // "CTime desc"; an empty value leaves a bare "order by" in the SQL.
            strSql.Append(" order by " + fieldOrder);
            return OleDbHelpers.ReturnDataTable(strSql.ToString());
        }

		#endregion  BasicMethod
	}
}
