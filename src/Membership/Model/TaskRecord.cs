/*
 * Holds the data of one automated shopping task run as a mutable, serializable record. Each
 * private field is exposed through a get/set property with no checks, so any value, including null
 * or an empty string, is stored as given. Defaults come only from field initializers, so a new
 * record already has a start time and product-ID strings of "0".
 */
using System;

namespace Membership.Model
{
    /// <summary>
    /// Serializable marks the private fields for runtime serialization, so renaming or removing one
    /// changes the serialized form.
    /// </summary>
    [Serializable]
    public class TaskRecord
    {
        #region Model
        private int _id;
        private int _rwid;
        private string _rwusername;
        private string _prwusername;
        /// <summary>
        /// DateTime.Now is evaluated when the object is constructed, so Btime holds the creation
        /// time unless a caller assigns it.
        /// </summary>
        private DateTime _btime=System.DateTime.Now;
        /// <summary>
        /// With no initializer, Etime stays DateTime.MinValue until it is set.
        /// </summary>
        private DateTime _etime;
        /// <summary>
        /// Both ID strings start as "0" rather than null, and the setters never parse or check the
        /// comma-separated format.
        /// </summary>
        private string _mgoodsid="0";
        private string _sgoodsid="0";
        private int _zx_status;
        private int _money_num;
        private string _err;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId
        {
            // TaskId reads and writes _rwid.
            set { _rwid = value; }
            get { return _rwid; }
        }
        /// <summary>
        /// 接收助手任务用户
        /// </summary>
        public string rwusername
        {
            set { _rwusername = value; }
            get { return _rwusername; }
        }
        /// <summary>
        /// 要删除的用户
        /// </summary>
        public string Prwusername
        {
            set { _prwusername = value; }
            get { return _prwusername; }
        }
        /// <summary>
        /// 执行开始时间
        /// </summary>
        public DateTime Btime
        {
            set { _btime = value; }
            get { return _btime; }
        }
        /// <summary>
        /// 执行完成时间
        /// </summary>
        public DateTime Etime
        {
            set { _etime = value; }
            get { return _etime; }
        }
        /// <summary>
        /// 设置了购物车的主商品ID号，有MgoodsID才会进入购物车 ID之间用英文逗号分隔
        /// </summary>
        public string MgoodsID
        {
            set { _mgoodsid = value; }
            get { return _mgoodsid; }
        }
        /// <summary>
        /// 设置了购物车的配搭商品ID号，有MgoodsID才会进入购物车 ID之间用英文逗号分隔
        /// </summary>
        public string SgoodsID
        {
            set { _sgoodsid = value; }
            get { return _sgoodsid; }
        }
        /// <summary>
        /// 临时记录
        /// </summary>
        public int zx_status
        {
            set { _zx_status = value; }
            get { return _zx_status; }
        }
        /// <summary>
        /// 商品下单符合数量
        /// </summary>
        public int money_num
        {
            set { _money_num = value; }
            get { return _money_num; }
        }
        /// <summary>
        /// 记录临时异常
        /// </summary>
        public string err
        {
            set { _err = value; }
            get { return _err; }
        }
        #endregion Model

    }
}
