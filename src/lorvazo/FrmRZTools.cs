/*
 * Form that adds a member from a typed number and shows matching members in a grid. The add
 * handler validates the text, asks the users BLL whether that qtid exists, and builds a users
 * model with defaults. It stores the record and reloads the grid after a successful add.
 * dgv_qtid_load runs at form load and after each add, and both paths show errors in a message box.
 */
using System;
using System.Windows.Forms;

namespace lorvazo
{
    public partial class FrmRZTools : Form
    {
        public FrmRZTools()
        {
            InitializeComponent();
        }

        private void btn_addqtid_Click(object sender, EventArgs e)
        {
            // Empty text, or text that ValidationRegex.ValidteData rejects, stops here before any
            // database call.
            if (txt_qtid.Text == "" || !ValidationRegex.ValidteData(txt_qtid.Text))
            {
                MessageBox.Show("请正确填写QT编号！");
                return;
            }

            try
            {
                 JTS.BLL.Users BU = new JTS.BLL.Users();

                    // The duplicate check uses the trimmed text, while the fields below take the
                    // untrimmed text.
                    if (BU.Exists("qtid", txt_qtid.Text.Trim()))
                    {
                        MessageBox.Show("错误：qtid已经存在，请换一个试试！");
                        txt_qtid.Focus();
                        return;
                    }


                    // The same input fills name, e-mail, phone, referrer and display name; the
                    // password is random, as the QTID is public. The grid's userEmail=qtid filter
                    // finds a record because its e-mail equals its qtid.
                    Membership.Model.users users = new Membership.Model.users();
                    users.Remark = "";
                    users.Address = "认证添加";
                    users.DZTime = DateTime.Now;
                    // The manager is the logged-in staff name held in CPublic.M_users.
                    users.Manager = CPublic.M_users.userName;
                    users.lastLoginIP = "";
                    users.lastLoginTime = DateTime.Now;
                    users.loginIP = "";
                    users.loginTime = DateTime.Now;
                    users.mac = "";
                    users.online =false;
                    users.QTID = txt_qtid.Text;
                    users.QTName = txt_qtid.Text;
                    users.RTime = DateTime.Now;
                    users.RWNum = 0;
                    users.Referrer = txt_qtid.Text;
                    users.userEmail = txt_qtid.Text;
                    users.userLevel = 1;
                    users.userMoney = 0;
                    users.userName = txt_qtid.Text;
                    users.userPassword = Guid.NewGuid().ToString("N");
                    users.userPhone = txt_qtid.Text;
                    users.userStatus = 0;
                    users.WCRWNum = 0;

                    // Only a positive result counts as success; any other result shows nothing and
                    // leaves the grid as it was.
                    if (BU.Add(users) > 0)
                    {
                        MessageBox.Show("添加成功！");
                        dgv_qtid_load();
                    }

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("错误：" + ex.Message);
                }
        }

        private void dgv_qtid_load()
        {
            string fldName = "";
            string  where= "";
            string orderby = "";
           
            fldName = " id, qtid,userphone as 手机,userEmail as QQ邮箱,gl as 接待人 ";
            where = " userEmail=qtid ";//取出20个会员
            // The highest qtid values come first.
            orderby = " qtid desc";

            // Page 1 with a size of 20 yields at most the first twenty matching rows.
            int pageSize = 20;
            
            try
            {
                JTS.DataAccess.users DU = new JTS.DataAccess.users();
                
                // Only the first table of the returned DataSet is bound to the grid.
                // Mono throws when a grid with its add-new row is bound again while it sizes by displayed cells.
                this.dgv_qtid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                this.dgv_qtid.DataSource =DU.GetListByPage(fldName,where,orderby, 1, pageSize ).Tables[0];
                this.dgv_qtid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            }
            catch (Exception ex)
            {
                MessageBox.Show("访问超时，请稍后再试！" + ex.Message);
            }
        }

        private void FrmRZTools_Load(object sender, EventArgs e)
        {
            dgv_qtid_load();
        }

    }
}
