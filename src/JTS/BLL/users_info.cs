/*
 * Business layer for certification records: hands each call on to JTS.DataAccess.users_info.
 */
namespace JTS.BLL
{
    public class users_info
    {
        private readonly JTS.DataAccess.users_info dal = new JTS.DataAccess.users_info();
        public users_info()
        {}

        /// <summary>
        /// 得到一个对象实体（field列等于value）
        /// </summary>
        public Membership.Model.users_info GetModel(string value, string field)
        {
            return dal.GetModel(value, field);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Membership.Model.users_info model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Membership.Model.users_info model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            return dal.Delete(id);
        }
    }
}
