/*
 * Values the windows share: the staff member using the program, and what one window hands to the
 * next (the members a dialog edits, the QTID of the record a tab shows).
 */
namespace lorvazo
{
    public static class CPublic
    {
        /// <summary>
        /// 当前登录的管理员
        /// </summary>
        public static Membership.Model.users M_users;
        /// <summary>
        /// 要修改的用户名，多个之间用|分隔
        /// </summary>
        public static string edit_username = "";
        /// <summary>
        /// 要查看认证资料的QTID
        /// </summary>
        public static string rzusers_qtid = "";
    }
}
