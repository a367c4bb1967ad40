/*
 * Maintains the LocalGamesClass category table, where each row carries a GameNum count of games.
 * Add inserts a new category, or, when the ClassID is already present, raises that row's GameNum
 * by one, so repeated adds for the same category act as a counter. LocalGamesDAO.Delete lowers the
 * same column. Update rewrites every column of the row found by ClassID, Delete needs all nine
 * column values to match, and the two GetList overloads return a fixed column list with an
 * optional caller-written filter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
namespace _torneVik.GameBox.Data.DAO
{
	/// <summary>
	/// 数据访问类:LocalGamesClassDAO
	/// </summary>
	public class LocalGamesClassDAO
	{
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ClassID)
		{
			// Counts rows with the given ClassID; Add relies on this count to choose between
			// insert and increment.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from LocalGamesClass");
			strSql.Append(" where ClassID=@ClassID ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassID", OleDbType.Integer,4)			};
			parameters[0].Value = ClassID;

			return OleDbHelpers.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(_torneVik.GameBox.Data.Entity.LocalGamesClassInfo model)
		{
            // For example, a category with ClassID 5 and GameNum 3 becomes GameNum 4 here. The
            // other model fields, including the model's own GameNum, are ignored on this path.
            if(Exists(model.ClassID))
            {
                OleDbParameter[] classParameters = {
                        new OleDbParameter("@ClassID", OleDbType.Integer,4)};
                classParameters[0].Value = model.ClassID;
                // The increment is computed in SQL from the stored value, so nothing read earlier
                // is written back.
                OleDbHelpers.ExecuteNonQuery("Update LocalGamesClass set GameNum = GameNum+1 where ClassID=@ClassID", classParameters);
                return;
            }
			// For a new category the model's GameNum is stored as given, so the caller sets the
			// starting count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into LocalGamesClass(");
			strSql.Append("ClassID,ClassName,ParentID,ClassDeep,ClassPath,GameNum,CreateTime,OrderID,GameType)");
			strSql.Append(" values (");
			strSql.Append("@ClassID,@ClassName,@ParentID,@ClassDeep,@ClassPath,@GameNum,@CreateTime,@OrderID,@GameType)");
			// There are nine parameters, in the order of the column list. Their order, not their
			// names, ties them to the values placeholders.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@ClassName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentID", OleDbType.Integer,4),
					new OleDbParameter("@ClassDeep", OleDbType.Integer,4),
					new OleDbParameter("@ClassPath", OleDbType.VarChar,200),
					new OleDbParameter("@GameNum", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@OrderID", OleDbType.Integer,4),
					new OleDbParameter("@GameType", OleDbType.Integer,4)};
			parameters[0].Value = model.ClassID;
			parameters[1].Value = model.ClassName;
			parameters[2].Value = model.ParentID;
			parameters[3].Value = model.ClassDeep;
			parameters[4].Value = model.ClassPath;
			parameters[5].Value = model.GameNum;
			parameters[6].Value = model.CreateTime;
			parameters[7].Value = model.OrderID;
			parameters[8].Value = model.GameType;

            OleDbHelpers.ReturnResult(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(_torneVik.GameBox.Data.Entity.LocalGamesClassInfo model)
		{
			// Every column is written from the model; the row is the one with the model's ClassID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update LocalGamesClass set ");
			strSql.Append("ClassID=@ClassID,");
			strSql.Append("ClassName=@ClassName,");
			strSql.Append("ParentID=@ParentID,");
			strSql.Append("ClassDeep=@ClassDeep,");
			strSql.Append("ClassPath=@ClassPath,");
			strSql.Append("GameNum=@GameNum,");
			strSql.Append("CreateTime=@CreateTime,");
			strSql.Append("OrderID=@OrderID,");
			strSql.Append("GameType=@GameType");
			// ClassID alone identifies a category, as in Exists. OLE DB binds by position, so the
			// WHERE placeholder takes the tenth entry.
			strSql.Append(" where ClassID=@ClassID ");
			// The first nine entries line up one for one with the nine SET placeholders.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@ClassName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentID", OleDbType.Integer,4),
					new OleDbParameter("@ClassDeep", OleDbType.Integer,4),
					new OleDbParameter("@ClassPath", OleDbType.VarChar,200),
					new OleDbParameter("@GameNum", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@OrderID", OleDbType.Integer,4),
					new OleDbParameter("@GameType", OleDbType.Integer,4),
					new OleDbParameter("@ClassID", OleDbType.Integer,4)};
			parameters[0].Value = model.ClassID;
			parameters[1].Value = model.ClassName;
			parameters[2].Value = model.ParentID;
			parameters[3].Value = model.ClassDeep;
			parameters[4].Value = model.ClassPath;
			parameters[5].Value = model.GameNum;
			parameters[6].Value = model.CreateTime;
			parameters[7].Value = model.OrderID;
			parameters[8].Value = model.GameType;
			// The tenth value is the same model.ClassID. The row is therefore found by the ID it
			// is written with, and Update cannot move a category to a different ClassID.
			parameters[9].Value = model.ClassID;

            OleDbHelpers.ExecuteNonQuery(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ClassID,string ClassName,int ParentID,int ClassDeep,string ClassPath,int GameNum,DateTime CreateTime,int OrderID,int GameType)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from LocalGamesClass ");
			// A row is removed only when all nine columns equal the arguments, CreateTime
			// included, so the caller must pass the values exactly as stored. If any one differs,
			// nothing is deleted.
			strSql.Append(" where ClassID=@ClassID and ClassName=@ClassName and ParentID=@ParentID and ClassDeep=@ClassDeep and ClassPath=@ClassPath and GameNum=@GameNum and CreateTime=@CreateTime and OrderID=@OrderID and GameType=@GameType ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ClassID", OleDbType.Integer,4),
					new OleDbParameter("@ClassName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentID", OleDbType.Integer,4),
					new OleDbParameter("@ClassDeep", OleDbType.Integer,4),
					new OleDbParameter("@ClassPath", OleDbType.VarChar,200),
					new OleDbParameter("@GameNum", OleDbType.Integer,4),
					new OleDbParameter("@CreateTime", OleDbType.Date),
					new OleDbParameter("@OrderID", OleDbType.Integer,4),
					new OleDbParameter("@GameType", OleDbType.Integer,4)};
			parameters[0].Value = ClassID;
			parameters[1].Value = ClassName;
			parameters[2].Value = ParentID;
			parameters[3].Value = ClassDeep;
			parameters[4].Value = ClassPath;
			parameters[5].Value = GameNum;
			parameters[6].Value = CreateTime;
			parameters[7].Value = OrderID;
			parameters[8].Value = GameType;

            OleDbHelpers.ExecuteNonQuery(strSql.ToString(), parameters);
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns are named one by one instead of select *, so the returned table holds these
            // nine columns in this order.
            strSql.Append("select ClassID,ClassName,ParentID,ClassDeep,ClassPath,GameNum,CreateTime,OrderID,GameType ");
            strSql.Append(" FROM LocalGamesClass ");
            // Pass an empty or blank string for no filter; a null strWhere throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return OleDbHelpers.ReturnDataTable(strSql.ToString());
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataTable GetList(int Top, string strWhere, string fieldOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or below omits TOP, so every matching row is returned. A Top of 10
            // yields "select  top 10 ClassID,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" ClassID,ClassName,ParentID,ClassDeep,ClassPath,GameNum,CreateTime,OrderID,GameType ");
            strSql.Append(" FROM LocalGamesClass ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // ORDER BY is always added, so fieldOrder cannot be empty, for example "OrderID asc".
            strSql.Append(" order by " + fieldOrder);
            return OleDbHelpers.ReturnDataTable(strSql.ToString());
        }

		#endregion  BasicMethod
	}
}
