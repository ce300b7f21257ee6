/*
 * Business layer for members and staff: hands each call on to JTS.DataAccess.users.
 */
namespace JTS.BLL
{
    public class Users
    {
        private readonly JTS.DataAccess.users dal = new JTS.DataAccess.users();
        public Users()
        {}

        /// <summary>
        /// 是否存在该记录（field列等于value）
        /// </summary>
        public bool Exists(string field, string value)
        {
            return dal.Exists(field, value);
        }

        /// <summary>
        /// 增加一条数据，返回新的id
        /// </summary>
        public int Add(Membership.Model.users model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 得到一个对象实体（按用户名），没有时为null
        /// </summary>
        public Membership.Model.users GetModel(string userName)
        {
            return dal.GetModel(userName);
        }
    }
}
