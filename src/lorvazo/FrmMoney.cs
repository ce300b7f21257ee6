/*
 * Dialog that adds a typed whole amount (negative takes away) to the coins of each member named
 * in CPublic.edit_username, the names joined by '|'. A box that is not a whole number is refused.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using LTP.SQLServerDAL;

namespace lorvazo
{
    public partial class FrmMoney : Form
    {
        public FrmMoney()
        {
            InitializeComponent();
            txt_users.Text = CPublic.edit_username;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            int money;
            if (!int.TryParse(txt_money.Text.Trim(), out money))
            {
                MessageBox.Show("请输入整数金币！");
                txt_money.Focus();
                return;
            }
            try
            {
                foreach (string user in CPublic.edit_username.Split('|'))
                {
                    string strSql = "update users set usermoney=usermoney+@money where username=@username";
                    DbHelperSQL.ExecuteSql(strSql, new SqlParameter("@money", money), new SqlParameter("@username", user));
                }
                MessageBox.Show("修改成功！");
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误：" + ex.Message);
            }
        }
    }
}
