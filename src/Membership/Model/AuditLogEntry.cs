/*
 * Holds one admin login log entry as a serializable record whose get/set properties store values
 * without checks. gl_time defaults to the local time at construction, the string fields start as
 * null and id starts as 0.
 */
using System;

namespace Membership.Model
{
    /// <summary>
    /// 后台登录日志实体表
    /// </summary>
    [Serializable]
    public class AuditLogEntry
    {
        #region 实体表
        private int _id;
        private string _username;
        private string _gl_username;
        private string _gl_qtinfo;
        private string _gl_msg;
        /// <summary>
        /// DateTime.Now is taken when the entry is built, so gl_time records the creation time
        /// unless the caller overwrites it.
        /// </summary>
        private DateTime _gl_time = DateTime.Now;
        private string _room;
        public int id
        {
            // id starts at 0, and nothing in this class assigns it, so the caller must set it.
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 当前使用用户
        /// </summary>
        public string username
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// 请求用户
        /// </summary>
        public string gl_username
        {
            set { _gl_username = value; }
            get { return _gl_username; }
        }
        /// <summary>
        /// 用户请求附加信息
        /// </summary>
        public string gl_qtinfo
        {
            set { _gl_qtinfo = value; }
            get { return _gl_qtinfo; }
        }
        /// <summary>
        /// 用户请求附加信息
        /// </summary>
        public string gl_msg
        {
            set { _gl_msg = value; }
            get { return _gl_msg; }
        }
        public DateTime gl_time
        {
            set { _gl_time = value; }
            get { return _gl_time; }
        }
        public string room
        {
            set { _room = value; }
            get { return _room; }
        }
        #endregion

    }
}
