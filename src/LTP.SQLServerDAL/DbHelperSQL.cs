/*
 * Data access helper the DAL and the forms call. The code was written for SQL Server; PostgreSQL
 * stands in for it through Npgsql, and each SqlParameter's name and value are copied into the
 * Npgsql command. The connection string is appSettings "ConnectionString" in App.config.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Npgsql;

namespace LTP.SQLServerDAL
{
    public abstract class DbHelperSQL
    {
        public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, new SqlParameter[0]);
        }

        /// <summary>
        /// 执行带参数的SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列（无结果时为null）
        /// </summary>
        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            {
                object obj = cmd.ExecuteScalar();
                return (obj == null || obj == DBNull.Value) ? null : obj;
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                da.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 分页查询：rows of table numbered by orderby (T.id desc when empty) from 1, startIndex to
        /// endIndex both included, only fields coming back.
        /// </summary>
        public static DataSet QueryByPage(string table, string fields, string strWhere, string orderby, int startIndex, int endIndex)
        {
            string sql = "SELECT " + fields + " FROM (SELECT ROW_NUMBER() OVER (ORDER BY "
                + (orderby.Trim() != "" ? orderby : "T.id desc") + ") AS row_num, T.* FROM " + table + " T"
                + (strWhere.Trim() != "" ? " WHERE " + strWhere : "")
                + ") TT WHERE TT.row_num BETWEEN @startIndex AND @endIndex ORDER BY TT.row_num";
            return Query(sql, new SqlParameter("@startIndex", startIndex), new SqlParameter("@endIndex", endIndex));
        }

        private static NpgsqlCommand PrepareCommand(NpgsqlConnection conn, string cmdText, SqlParameter[] cmdParms)
        {
            conn.Open();
            NpgsqlCommand cmd = new NpgsqlCommand(cmdText, conn);
            foreach (SqlParameter parameter in cmdParms)
            {
                cmd.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
            }
            return cmd;
        }
    }
}
