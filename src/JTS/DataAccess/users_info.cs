/*
 * Data access for the certification records (table users_info): one record read, added, updated
 * or deleted, and the records listed page by page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LTP.SQLServerDAL;

namespace JTS.DataAccess
{
    /// <summary>
    /// Holds no state: each call builds SQL and parameters and leaves connection handling to
    /// DbHelperSQL.
    /// </summary>
    public class users_info
    {
        /// <summary>
        /// The 24 columns Add and Update write, without id; both build their column list and value
        /// list from this one string, so the two always line up, and each entry needs a parameter
        /// of the same name in Parameters.
        /// </summary>
        private const string Columns = "qtid,qtname,realname,qq,phone,wangwang,zfb,dpwz,dz,lm,sheng,dq,jsr,zz_zfb,zz_money,zz_bzsm,dongzuo,dongzuo_time,jg_msg,hk_img,sfz_z_img,sfz_f_img,mjzx_img,cft_img";

        public users_info()
        {}

        /// <summary>
        /// 得到一个对象实体（field列等于value），没有时为null
        /// </summary>
        public Membership.Model.users_info GetModel(string value, string field)
        {
            // The field argument is put in the SQL text as a column name and value goes in as
            // @value; limit 1 keeps only the first row when several match, such as several records
            // sharing one qtid.
            DataSet ds = DbHelperSQL.Query("select * from users_info where " + field + "=@value limit 1", new SqlParameter("@value", value));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            Membership.Model.users_info model = new Membership.Model.users_info();
            // id is read with Convert.ToInt32, which throws on a database null; the string columns
            // below become empty strings when null.
            model.id = Convert.ToInt32(row["id"]);
            model.qtid = row["qtid"].ToString();
            model.qtname = row["qtname"].ToString();
            model.realname = row["realname"].ToString();
            model.qq = row["qq"].ToString();
            model.phone = row["phone"].ToString();
            model.wangwang = row["wangwang"].ToString();
            model.zfb = row["zfb"].ToString();
            model.dpwz = row["dpwz"].ToString();
            model.dz = row["dz"].ToString();
            model.lm = row["lm"].ToString();
            model.sheng = row["sheng"].ToString();
            model.dq = row["dq"].ToString();
            model.jsr = row["jsr"].ToString();
            model.zz_zfb = row["zz_zfb"].ToString();
            // zz_money and dongzuo_time are checked for DBNull first and mapped to a null nullable
            // value, since Convert would throw on it.
            model.zz_money = row["zz_money"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["zz_money"]);
            model.zz_bzsm = row["zz_bzsm"].ToString();
            model.dongzuo = row["dongzuo"].ToString();
            model.dongzuo_time = row["dongzuo_time"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["dongzuo_time"]);
            model.jg_msg = row["jg_msg"].ToString();
            model.hk_img = row["hk_img"].ToString();
            model.sfz_z_img = row["sfz_z_img"].ToString();
            model.sfz_f_img = row["sfz_f_img"].ToString();
            model.mjzx_img = row["mjzx_img"].ToString();
            model.cft_img = row["cft_img"].ToString();
            return model;
        }

        /// <summary>
        /// 增加一条数据，返回新的id
        /// </summary>
        public int Add(Membership.Model.users_info model)
        {
            // Replace puts @ after every comma and the literal @ covers the first name, so
            // "qtid,qtname" becomes "@qtid,@qtname"; returning id yields the new id, which is
            // returned but not written into model.id.
            string strSql = "insert into users_info(" + Columns + ") values (@" + Columns.Replace(",", ",@") + ") returning id";
            return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, Parameters(model)));
        }

        /// <summary>
        /// 更新一条数据（按id）
        /// </summary>
        public bool Update(Membership.Model.users_info model)
        {
            // The row-value form set (a,b) = (@a,@b) assigns every listed column from its
            // parameter at once; the row is chosen by model.id, and the result is false when no
            // row has that id.
            string strSql = "update users_info set (" + Columns + ") = (@" + Columns.Replace(",", ",@") + ") where id=@id";
            return DbHelperSQL.ExecuteSql(strSql, Parameters(model)) > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            // True only when a row with that id existed and was removed.
            return DbHelperSQL.ExecuteSql("delete from users_info where id=@id", new SqlParameter("@id", id)) > 0;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount()
        {
            // Counts every record; unlike the users version it takes no filter.
            return Convert.ToInt32(DbHelperSQL.GetSingle("select count(1) from users_info"));
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string fields, string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex 1 with endIndex 10 returns the first ten records in orderby order, or
            // newest id first when orderby is blank.
            return DbHelperSQL.QueryByPage("users_info", fields, strWhere, orderby, startIndex, endIndex);
        }

        private static SqlParameter[] Parameters(Membership.Model.users_info model)
        {
            return new SqlParameter[] {
                    new SqlParameter("@id", model.id),
                    new SqlParameter("@qtid", model.qtid),
                    new SqlParameter("@qtname", model.qtname),
                    new SqlParameter("@realname", model.realname),
                    new SqlParameter("@qq", model.qq),
                    new SqlParameter("@phone", model.phone),
                    new SqlParameter("@wangwang", model.wangwang),
                    new SqlParameter("@zfb", model.zfb),
                    new SqlParameter("@dpwz", model.dpwz),
                    new SqlParameter("@dz", model.dz),
                    new SqlParameter("@lm", model.lm),
                    new SqlParameter("@sheng", model.sheng),
                    new SqlParameter("@dq", model.dq),
                    new SqlParameter("@jsr", model.jsr),
                    new SqlParameter("@zz_zfb", model.zz_zfb),
                    new SqlParameter("@zz_money", model.zz_money),
                    new SqlParameter("@zz_bzsm", model.zz_bzsm),
                    new SqlParameter("@dongzuo", model.dongzuo),
                    new SqlParameter("@dongzuo_time", model.dongzuo_time),
                    new SqlParameter("@jg_msg", model.jg_msg),
                    new SqlParameter("@hk_img", model.hk_img),
                    new SqlParameter("@sfz_z_img", model.sfz_z_img),
                    new SqlParameter("@sfz_f_img", model.sfz_f_img),
                    new SqlParameter("@mjzx_img", model.mjzx_img),
                    new SqlParameter("@cft_img", model.cft_img)};
        }
    }
}
