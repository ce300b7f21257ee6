/*
 * Declares a static Insert method that takes two strings and does nothing when called.
 */
using System.Data.SqlClient;
using System.Web;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net.Sockets;


namespace lorvazo//批量执行/临时习惯将这些东西放这里，可自行归类。
{
    public class Insert_Standard_ErrorLog
    {

        public static void Insert(string x,string y)
        {
        }
    }
}
