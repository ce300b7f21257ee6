/*
 * Data access for the sales tasks (table xlrw).
 */
using System.Data;
using LTP.SQLServerDAL;

namespace JTS.DataAccess
{
    public class TransactionAccess
    {
        /// <summary>
        /// 分页获取销量任务列表
        /// </summary>
        public DataSet GetListByPage(string fields, string strWhere, string orderby, int startIndex, int endIndex)
        {
            return DbHelperSQL.QueryByPage("xlrw", fields, strWhere, orderby, startIndex, endIndex);
        }
    }
}
