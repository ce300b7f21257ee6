/*
 * Dialog that adds a member from a typed user name, password, e-mail, phone, QTID and QT name;
 * the other fields are filled as FrmRZTools fills them. An empty user name or password, or a user
 * name that exists, is refused.
 */
using System;
using System.Windows.Forms;

namespace lorvazo
{
    public partial class FrmReg : Form
    {
        public FrmReg()
        {
            InitializeComponent();
        }

        private void btn_reg_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed for this check, so a password made of spaces is
            // accepted.
            if (txt_username.Text.Trim() == "" || txt_password.Text == "")
            {
                MessageBox.Show("用户名和密码不能为空！");
                return;
            }
            try
            {
                JTS.BLL.Users BU = new JTS.BLL.Users();
                // The trimmed name is checked here, and the same trimmed name is stored below.
                if (BU.Exists("username", txt_username.Text.Trim()))
                {
                    MessageBox.Show("错误：用户名已经存在，请换一个试试！");
                    txt_username.Focus();
                    return;
                }

                Membership.Model.users users = new Membership.Model.users();
                users.Remark = "";
                users.Address = "认证添加";
                // All the time fields are set to the moment of adding. Manager records the name of
                // the operator who is logged in.
                users.DZTime = DateTime.Now;
                users.Manager = CPublic.M_users.userName;
                users.lastLoginIP = "";
                users.lastLoginTime = DateTime.Now;
                users.loginIP = "";
                users.loginTime = DateTime.Now;
                users.mac = "";
                users.online = false;
                users.QTID = txt_qtid.Text;
                users.QTName = txt_qtname.Text;
                users.RTime = DateTime.Now;
                users.RWNum = 0;
                // Referrer takes the same typed QTID as the QTID field.
                users.Referrer = txt_qtid.Text;
                users.userEmail = txt_email.Text;
                users.userLevel = 1;
                users.userMoney = 0;
                users.userName = txt_username.Text.Trim();
                users.userPassword = txt_password.Text;
                users.userPhone = txt_phone.Text;
                users.userStatus = 0;
                users.WCRWNum = 0;

                // Only a result above 0 counts as success and closes the dialog. Any other result
                // leaves it open with no message.
                if (BU.Add(users) > 0)
                {
                    MessageBox.Show("添加成功！");
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors from Exists or Add are shown here, and the dialog stays open with the
                // typed values.
                MessageBox.Show("错误：" + ex.Message);
            }
        }
    }
}
