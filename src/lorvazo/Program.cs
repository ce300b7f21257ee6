/*
 * Start: lorvazo.exe <staff user name> [FrmUser|FrmRZUser|FrmRZTools|TaskBoardForm]. Loads the
 * staff member into CPublic.M_users and runs the named window, FrmUser when none is named.
 */
using System;
using System.Windows.Forms;

namespace lorvazo
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Visual styles and text rendering must be set before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With no arguments the name is the empty string, and it is still looked up. Only a
            // null result stops the start.
            string userName = args.Length > 0 ? args[0] : "";
            // The staff member is stored before any window is constructed. On null, Main shows the
            // name and returns without running a window.
            CPublic.M_users = new JTS.BLL.Users().GetModel(userName);
            if (CPublic.M_users == null)
            {
                MessageBox.Show("用户" + userName + "不存在！");
                return;
            }
            // Any second argument other than the three listed, FrmUser included, falls to default.
            // Application.Run blocks until the chosen window closes.
            switch (args.Length > 1 ? args[1] : "FrmUser")
            {
                case "FrmRZUser":
                    Application.Run(new FrmRZUser());
                    break;
                case "FrmRZTools":
                    Application.Run(new FrmRZTools());
                    break;
                case "TaskBoardForm":
                    Application.Run(new TaskBoardForm());
                    break;
                default:
                    Application.Run(new FrmUser());
                    break;
            }
        }
    }
}
