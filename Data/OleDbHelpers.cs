/*
 * Static data access to the local Jet database, whose file is in the start directory under the
 * name in the DataBaseFile app setting. Each call opens a new connection through PrepareCommand,
 * which also attaches any parameters. The scalar, non-query and table helpers close the connection
 * before they return, while ReturnDataReader leaves it open until the reader is closed.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using _torneVik.GameBox.Common;

namespace _torneVik.GameBox.Data
{
    /// <summary>
    /// OleDb数据访问类(本地数据库)
    /// </summary>
    public static class OleDbHelpers
    {
        /// <summary>
        /// 连接字符串:数据库文件在程序目录下,文件名见App.config的DataBaseFile
        /// </summary>
        public static readonly string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Utils.GetStartPath() + "\\" + ConfigurationManager.AppSettings["DataBaseFile"];

        #region 执行SQL

        /// <summary>
        /// 是否存在(SQL为select count(1) ...)
        /// </summary>
        public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
        {
            // A null result converts to 0, so an empty result or DBNull counts as not existing.
            return Convert.ToInt32(ReturnResult(strSql, cmdParms)) > 0;
        }

        /// <summary>
        /// 执行SQL,返回第一行第一列
        /// </summary>
        public static object ReturnResult(string strSql, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection conn = new OleDbConnection(ConnectionString))
            {
                OleDbCommand cmd = PrepareCommand(conn, strSql, cmdParms);
                object result = cmd.ExecuteScalar();
                // DBNull is mapped to null so callers can test for a missing value with a plain
                // null check.
                return result == DBNull.Value ? null : result;
            }
        }

        /// <summary>
        /// 执行SQL,返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string strSql, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection conn = new OleDbConnection(ConnectionString))
            {
                return PrepareCommand(conn, strSql, cmdParms).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 返回OleDbDataReader(关闭Reader时连接一起关闭)
        /// </summary>
        public static OleDbDataReader ReturnDataReader(string strSql, params OleDbParameter[] cmdParms)
        {
            // The connection is not disposed here because the reader must outlive this method;
            // CloseConnection closes it with the reader, so callers must close or dispose the
            // reader.
            OleDbConnection conn = new OleDbConnection(ConnectionString);
            return PrepareCommand(conn, strSql, cmdParms).ExecuteReader(CommandBehavior.CloseConnection);
        }

        #endregion

        #region 返回数据集

        public static DataTable ReturnDataTable(string strSql)
        {
            // Only the first result table is returned; Tables[0] throws when the statement returns
            // no table.
            return ReturnDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 返回从startRecord行起的maxRecords行(分页用)
        /// </summary>
        public static DataTable ReturnDataTable(string strSql, int startRecord, int maxRecords)
        {
            DataTable dt = new DataTable();
            using (OleDbConnection conn = new OleDbConnection(ConnectionString))
            {
                // startRecord is zero-based, so a start of 20 with a maximum of 10 keeps the 21st
                // to 30th rows of the result.
                new OleDbDataAdapter(PrepareCommand(conn, strSql, null)).Fill(startRecord, maxRecords, dt);
            }
            return dt;
        }

        public static DataSet ReturnDataSet(string strSql)
        {
            DataSet ds = new DataSet();
            using (OleDbConnection conn = new OleDbConnection(ConnectionString))
            {
                new OleDbDataAdapter(PrepareCommand(conn, strSql, null)).Fill(ds);
            }
            return ds;
        }

        #endregion

        private static OleDbCommand PrepareCommand(OleDbConnection conn, string strSql, OleDbParameter[] cmdParms)
        {
            conn.Open();
            OleDbCommand cmd = new OleDbCommand(strSql, conn);
            // Null is allowed because the table helpers pass no parameters; OleDb binds parameters
            // by position, so their order must match the ? placeholders.
            if (cmdParms != null)
            {
                foreach (OleDbParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
            return cmd;
        }
    }
}
