/*
 * Dialog that sets a new password for the member named in CPublic.edit_username. An empty
 * password is refused.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using LTP.SQLServerDAL;

namespace lorvazo
{
    public partial class FrmUserPWD : Form
    {
        public FrmUserPWD()
        {
            InitializeComponent();
            // The name is read once, when the dialog is created, so CPublic.edit_username must be
            // set before that. The click handler reads it again at save time.
            lbl_username.Text = CPublic.edit_username;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (txt_pwd.Text == "")
            {
                MessageBox.Show("请输入新密码！");
                txt_pwd.Focus();
                return;
            }
            try
            {
                string strSql = "update users set userpassword=@userpassword where username=@username";
                // The new password is stored exactly as typed, with spaces kept.
                SqlParameter[] parameters = { new SqlParameter("@userpassword", txt_pwd.Text), new SqlParameter("@username", CPublic.edit_username) };
                // If no row has that user name, 0 rows change, and the dialog stays open without a
                // message.
                if (DbHelperSQL.ExecuteSql(strSql, parameters) > 0)
                {
                    MessageBox.Show("修改成功！");
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误：" + ex.Message);
            }
        }
    }
}
