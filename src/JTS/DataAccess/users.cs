/*
 * Data access for the users table: counts, pages, deletes, and reads and adds one member.
 * Where strings, field lists and quoted lists come from the forms as SQL text; values that
 * this class receives go in as parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LTP.SQLServerDAL;

namespace JTS.DataAccess
{
    /// <summary>
    /// Holds no state: each method builds its SQL and parameters and leaves opening and closing the
    /// connection to DbHelperSQL, so one instance can serve any number of calls.
    /// </summary>
    public class users
    {
        public users()
        {}

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string field, string value)
        {
            // The field argument goes into the text as a column name while value travels as
            // @value; Exists("username", "u1") runs select count(1) from users where
            // username=@value.
            string strSql = "select count(1) from users where " + field + "=@value";
            // count(1) always yields one row, so GetSingle gets a number here; duplicate matches
            // only raise the count and still give true.
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, new SqlParameter("@value", value))) > 0;
        }

        /// <summary>
        /// 增加一条数据，返回新的id
        /// </summary>
        public int Add(Membership.Model.users model)
        {
            // The column list and the value list pair up by position, 23 each, and every parameter
            // name matches its column; returning id makes the insert itself yield the new row's
            // id, which GetSingle reads as the first column of the first row.
            string strSql = "insert into users(username,userpassword,useremail,userphone,qtid,qtname,userlevel,userstatus,usermoney,gl,remark,address,referrer,mac,loginip,lastloginip,rtime,dztime,logintime,lastlogintime,online,rwnum,wcrwnum)"
                + " values (@username,@userpassword,@useremail,@userphone,@qtid,@qtname,@userlevel,@userstatus,@usermoney,@gl,@remark,@address,@referrer,@mac,@loginip,@lastloginip,@rtime,@dztime,@logintime,@lastlogintime,@online,@rwnum,@wcrwnum) returning id";
            // Property Manager goes to column gl; a null string is sent as a database null by
            // PrepareCommand, and DateTime properties never set go in as DateTime.MinValue.
            SqlParameter[] parameters = {
                    new SqlParameter("@username", model.userName),
                    new SqlParameter("@userpassword", model.userPassword),
                    new SqlParameter("@useremail", model.userEmail),
                    new SqlParameter("@userphone", model.userPhone),
                    new SqlParameter("@qtid", model.QTID),
                    new SqlParameter("@qtname", model.QTName),
                    new SqlParameter("@userlevel", model.userLevel),
                    new SqlParameter("@userstatus", model.userStatus),
                    new SqlParameter("@usermoney", model.userMoney),
                    new SqlParameter("@gl", model.Manager),
                    new SqlParameter("@remark", model.Remark),
                    new SqlParameter("@address", model.Address),
                    new SqlParameter("@referrer", model.Referrer),
                    new SqlParameter("@mac", model.mac),
                    new SqlParameter("@loginip", model.loginIP),
                    new SqlParameter("@lastloginip", model.lastLoginIP),
                    new SqlParameter("@rtime", model.RTime),
                    new SqlParameter("@dztime", model.DZTime),
                    new SqlParameter("@logintime", model.loginTime),
                    new SqlParameter("@lastlogintime", model.lastLoginTime),
                    new SqlParameter("@online", model.online),
                    new SqlParameter("@rwnum", model.RWNum),
                    new SqlParameter("@wcrwnum", model.WCRWNum)};
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, parameters));
        }

        /// <summary>
        /// 得到一个对象实体（按用户名），没有时为null
        /// </summary>
        public Membership.Model.users GetModel(string userName)
        {
            // limit 1 keeps the first matching row if several share the name; with no match the
            // filled table has no rows.
            DataSet ds = DbHelperSQL.Query("select * from users where username=@username limit 1", new SqlParameter("@username", userName));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            Membership.Model.users model = new Membership.Model.users();
            // ToString turns a database null into an empty string, so text properties read here
            // are never null.
            model.userName = row["username"].ToString();
            model.userPassword = row["userpassword"].ToString();
            model.userEmail = row["useremail"].ToString();
            model.userPhone = row["userphone"].ToString();
            model.QTID = row["qtid"].ToString();
            model.QTName = row["qtname"].ToString();
            // Convert.ToInt32, and below Convert.ToDateTime and Convert.ToBoolean, throw
            // InvalidCastException on a database null, so these columns need values for the read
            // to succeed.
            model.userLevel = Convert.ToInt32(row["userlevel"]);
            model.userStatus = Convert.ToInt32(row["userstatus"]);
            model.userMoney = Convert.ToInt32(row["usermoney"]);
            model.Manager = row["gl"].ToString();
            model.Remark = row["remark"].ToString();
            model.Address = row["address"].ToString();
            model.Referrer = row["referrer"].ToString();
            model.mac = row["mac"].ToString();
            model.loginIP = row["loginip"].ToString();
            model.lastLoginIP = row["lastloginip"].ToString();
            model.RTime = Convert.ToDateTime(row["rtime"]);
            model.DZTime = Convert.ToDateTime(row["dztime"]);
            model.loginTime = Convert.ToDateTime(row["logintime"]);
            model.lastLoginTime = Convert.ToDateTime(row["lastlogintime"]);
            model.online = Convert.ToBoolean(row["online"]);
            model.RWNum = Convert.ToInt32(row["rwnum"]);
            model.WCRWNum = Convert.ToInt32(row["wcrwnum"]);
            return model;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // A blank or whitespace-only strWhere counts the whole table; otherwise it is appended
            // as SQL text, e.g. "userstatus=2" gives select count(1) FROM users where
            // userstatus=2.
            string strSql = "select count(1) FROM users";
            if (strWhere.Trim() != "")
            {
                strSql += " where " + strWhere;
            }
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string fields, string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Rows are numbered from 1 and both ends are included, so page 2 at 20 rows a page is
            // startIndex 21, endIndex 40; fields must name columns of the inner T.* select.
            return DbHelperSQL.QueryByPage("users", fields, strWhere, orderby, startIndex, endIndex);
        }

        /// <summary>
        /// 批量删除数据：list is SQL text, already quoted by the caller
        /// </summary>
        public bool DeleteList(string field, string list)
        {
            // True when at least one row was removed; field username with list 'a','b' runs delete
            // from users where username in ('a','b').
            return DbHelperSQL.ExecuteSql("delete from users where " + field + " in (" + list + ")") > 0;
        }
    }
}
