/*
 * A sales task in a tab of TaskBoardForm. With id 0 it publishes a new task for the staff member
 * (status 1, listed now) and removes its tab; with a task's id it shows that task and saves the
 * changes to it. Empty 点数 or 价格 is refused.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using LTP.SQLServerDAL;

namespace lorvazo
{
    public partial class FrmXLRW_Add : Form
    {
        /// <summary>
        /// The TabControl hosting this form; after a publish, the form's parent page is removed
        /// from it.
        /// </summary>
        private TabControl tab;
        /// <summary>
        /// Zero selects publishing; any other value is the xlrw row id used both to load the fields
        /// and as the update key.
        /// </summary>
        private int id;

        public FrmXLRW_Add(TabControl tab, int id)
        {
            InitializeComponent();
            this.tab = tab;
            this.id = id;
        }

        /// <summary>
        /// The button caption switches to 保存 after the query succeeds, even when no row matches, in
        /// which case the fields stay empty.
        /// </summary>
        private void FrmXLRW_Add_Load(object sender, EventArgs e)
        {
            if (id == 0)
            {
                return;
            }
            try
            {
                DataTable dt = DbHelperSQL.Query("select * from xlrw where id=@id", new SqlParameter("@id", id)).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    txt_dian.Text = row["dan_dian"].ToString();
                    txt_money.Text = row["dan_money"].ToString();
                    txt_dq.Text = row["dan_dq"].ToString();
                    txt_sx.Text = row["dan_sx"].ToString();
                    txt_xj_time.Text = row["dan_xj_time"].ToString();
                    txt_msg.Text = row["dan_msg"].ToString();
                }
                btn_save.Text = "保存";
            }
            catch (Exception ex)
            {
                // Any exception, not only a timeout, gets this message with its text appended; the
                // form stays open with whatever was filled so far.
                MessageBox.Show("访问超时，请稍后再试！" + ex.Message);
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Only these two fields are checked here; bad text in any field still fails in the
            // conversions below.
            if (txt_dian.Text.Trim() == "" || txt_money.Text.Trim() == "")
            {
                MessageBox.Show("点数和价格必须填写！");
                return;
            }
            try
            {
                // All conversions run before either statement. For example, "12.5" in 点数 or an
                // empty 下架时间 throws FormatException, which is caught below, so nothing is written.
                SqlParameter[] parameters = {
                    new SqlParameter("@id", id),
                    new SqlParameter("@dan_dian", Convert.ToInt32(txt_dian.Text.Trim())),
                    new SqlParameter("@dan_money", Convert.ToDecimal(txt_money.Text.Trim())),
                    new SqlParameter("@dan_dq", txt_dq.Text),
                    new SqlParameter("@dan_sx", txt_sx.Text),
                    new SqlParameter("@dan_xj_time", Convert.ToDateTime(txt_xj_time.Text)),
                    new SqlParameter("@dan_msg", txt_msg.Text),
                    new SqlParameter("@dan_username", CPublic.M_users.userName),
                    new SqlParameter("@dan_qtinfo", CPublic.M_users.QTName),
                    new SqlParameter("@dan_sj_time", DateTime.Now)};
                if (id == 0)
                {
                    DbHelperSQL.ExecuteSql("insert into xlrw (dan_qtinfo,dan_dian,dan_money,dan_dq,dan_sj_time,dan_xj_time,dan_sx,dan_msg,dan_username,dan_status)"
                        + " values (@dan_qtinfo,@dan_dian,@dan_money,@dan_dq,@dan_sj_time,@dan_xj_time,@dan_sx,@dan_msg,@dan_username,1)", parameters);
                    MessageBox.Show("发布成功！");
                    // Under Mono the focus must leave the tab before it is removed.
                    tab.Focus();
                    // The cast needs the form to sit directly in a TabPage; if it does not, the
                    // exception is reported after the row is already inserted.
                    tab.TabPages.Remove((TabPage)this.Parent);
                }
                else
                {
                    // The update leaves dan_username, dan_qtinfo, dan_sj_time and dan_status as
                    // stored, so editing keeps the original publisher and listing time.
                    DbHelperSQL.ExecuteSql("update xlrw set dan_dian=@dan_dian,dan_money=@dan_money,dan_dq=@dan_dq,dan_sx=@dan_sx,dan_xj_time=@dan_xj_time,dan_msg=@dan_msg where id=@id", parameters);
                    MessageBox.Show("保存成功！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误：" + ex.Message);
            }
        }
    }
}
