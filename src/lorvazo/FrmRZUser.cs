/*
 * Lists the certification records 20 a page, the newest step first. Double-clicking a row opens
 * that member's record (FrmUsers_info) in a tab named by the QTID; an open one is selected again.
 */
using System;
using System.Windows.Forms;

namespace lorvazo
{
    public partial class FrmRZUser : Form
    {
        /// <summary>
        /// One-based page number. It changes only after a page loads without error, so the previous
        /// and next buttons step from the last page actually shown.
        /// </summary>
        int page = 1;//当前页
        const int count = 20;//每页个数
        /// <summary>
        /// Used for both the page query and the total count. Both use no filter, so the two agree
        /// on which records exist.
        /// </summary>
        JTS.DataAccess.users_info D_users_info = new JTS.DataAccess.users_info();

        public FrmRZUser()
        {
            InitializeComponent();
        }

        private void FrmRZUser_Load(object sender, EventArgs e)
        {
            rz_users_data(1);
        }

        /// <summary>
        /// 加载第page页的认证资料
        /// </summary>
        public void rz_users_data(int page)
        {
            string fields = " qtid as QTID,qtname as QT名称,realname as 真实姓名,dongzuo as 认证步骤,dongzuo_time as 步骤时间";
            try
            {
                // Passes row bounds count*(page-1)+1 and count*page, so page 3 asks for rows 41 to
                // 60 in the order of newest step time first.
                dgv_rz.DataSource = D_users_info.GetListByPage(fields, "", " T.dongzuo_time desc", count * (page - 1) + 1, count * page).Tables[0];
                this.dgv_rz.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                // Reached only if the query did not throw. On an exception, the page number, label
                // and buttons keep their previous state.
                this.page = page;
                lbl_page.Text = page.ToString();
                btn_syy.Enabled = page > 1;
                // Next is enabled while more records exist than the pages so far hold. With 45
                // records, page 2 covers 40, so next is on; page 3 covers 60, so next is off.
                btn_xyy.Enabled = D_users_info.GetRecordCount() > count * page;
            }
            catch (Exception ex)
            {
                MessageBox.Show("访问超时，请稍后再试！" + ex.Message);
            }
        }

        private void btn_syy_Click(object sender, EventArgs e)
        {
            rz_users_data(page - 1);
        }

        private void btn_xyy_Click(object sender, EventArgs e)
        {
            rz_users_data(page + 1);
        }

        //打开认证资料标签页
        private void dgv_rz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string qtid = dgv_rz.Rows[e.RowIndex].Cells["qtid"].Value.ToString();
            // Must be set before the FrmUsers_info is created, because its data_load picks the
            // record by this shared value.
            CPublic.rzusers_qtid = qtid;
            // Tabs are named by QTID, so a member gets at most one tab.
            foreach (TabPage tempPage in this.tabControl1.TabPages)
            {
                if (tempPage.Name == qtid)
                {
                    this.tabControl1.SelectedTab = tempPage;
                    return;
                }
            }
            // The form receives this list and the tab control so that its recycle button can
            // remove its own tab and reload page 1.
            FrmUsers_info frm = new FrmUsers_info(this, tabControl1);
            // A Form must stop being top-level before it can be placed inside a TabPage.
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            frm.Show();
            TabPage tabPage = new TabPage(qtid);
            tabPage.Name = qtid;
            tabPage.AutoScroll = true;
            this.tabControl1.Controls.Add(tabPage);
            tabPage.Controls.Add(frm);
            this.tabControl1.SelectedTab = tabPage;
        }
    }
}
