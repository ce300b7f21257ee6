/*
 * Shows a paged list of users and lets the operator search, tick rows and then delete, block,
 * save, change passwords or change money for them. upPage builds the where clause from the current
 * user's level and the search filter. It counts the matching rows, works out the number of pages,
 * fills the page combo and loads page 1. The navigation buttons and the combo then reload slices
 * of the list using the static paging fields, which every FrmUser instance shares. Row actions
 * work on rows whose checkbox in column 0 is ticked and reload the grid afterwards. Import reads a
 * spreadsheet into new user records on a background worker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LTP.SQLServerDAL;
using lorvazo;

namespace lorvazo
{
    public partial class FrmUser : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so every open FrmUser window shares this and the other paging fields; upPage and
        /// del_users_Click reset it from a fresh count.
        /// </summary>
        static int rowsall = 0;//总行数
        static int pageall = 0;//总页数
        static int page = 0;//当前页
        /// <summary>
        /// Page size used by every page calculation; for example, 45 rows give 3 pages.
        /// </summary>
        static int count = 20;//每页个数
        /// <summary>
        /// First row of the current slice. Most handlers set it 1-based, so page 3 gives 41, but
        /// btn_sy_Click and upPage set it to 0.
        /// </summary>
        static int start = 0;//开始行数
        /// <summary>
        /// Full where clause: the level limit followed by cx_str. upPage builds it, and every later
        /// page load and the recount in del_users_Click reuse it, so upPage must run before any of
        /// them.
        /// </summary>
        static string sql_str = "";//SQL语句条件
        /// <summary>
        /// Extra filter appended to sql_str. Empty means no filter; otherwise it begins with " and
        /// " so that it can follow the level condition.
        /// </summary>
        static string cx_str = "";//查询SQL语句条件
        /// <summary>
        /// Select list; its aliases become the grid column names that the handlers read by name,
        /// such as 用户名, 状态 and 金币.
        /// </summary>
        static string zd_str = "";//显示字段
        static int select_num = 0;//当前选择行
        /// <summary>
        /// Shared data-access object used for counting, loading pages and deleting.
        /// </summary>
        static JTS.DataAccess.users D_users = new JTS.DataAccess.users();//行操作类


        public FrmUser()
        {
            InitializeComponent();

            // Clears any search left by an earlier window, because cx_str is static and would
            // otherwise carry over.
            cx_str = "";

            // Hooked here rather than in the designer; a double-click ticks that row's checkbox.
            this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(dgv_CellDoubleClick);


            //启动等待画面程序
            waiting.ProcessOperator po = new waiting.ProcessOperator();
            po.MessageInfo = "正在执行中。。。。。。";
            // Do is handed to the wait dialog as its work, and any exception comes back through
            // e.BackGroundException in the completion handler.
            po.BackgroundWork = new System.Action(Do);
            po.BackgroundWorkerCompleted += new EventHandler<waiting.BackgroundWorkerEventArgs>(process_BackgroundWorkerCompleted);
            // Do hands upPage to this window's thread, which needs the window's handle.
            _ = this.Handle;
            // Starts only after the window handle has been forced into existence, so the Invoke
            // inside Do has a target.
            po.Start();

        }
        //双击设置行
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row of the current cell. Column 0 is the 选择 checkbox column from the designer, and
            // every action handler treats a ticked cell as a selected row.
            select_num = dgv.CurrentCell.RowIndex;

            DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)dgv.Rows[select_num].Cells[0];
            checkCell.Value = true;
        }

        /// <summary>
        /// Reports only failures: a null BackGroundException means the work ended normally, and
        /// nothing is shown.
        /// </summary>
        private void process_BackgroundWorkerCompleted(object sender, waiting.BackgroundWorkerEventArgs e)
        {
            //出现异常会触发这个事件
            if (e.BackGroundException == null)
            {
                return;
            }
            MessageBox.Show("异常:" + e.BackGroundException.Message);
        }
        private void Do()
        {
            // upPage sets the grid and the page controls, so it runs on the thread that made them.
            this.Invoke(new System.Action(delegate { upPage(dgv); }));
        }
        /// <summary>
        /// Rebuilds the list from scratch: recounts, returns to page 1 and reloads. It runs at
        /// startup, on refresh and for each search, and in each of these calls the parameter is the
        /// form's own grid.
        /// </summary>
        public void upPage(DataGridView dgv)
        {
            // Users above level 3 see users below level 6 plus the money column; all others see
            // users below level 3 without it. The 金币 column therefore exists only in the first
            // case.
            if (CPublic.M_users.userLevel > 3)
            {
                sql_str = " userLevel<6 " + cx_str;
                zd_str = " userStatus as 状态,username as 用户名,useremail as 邮箱, userphone as 电话,qtname as QT名称,qtid as QTID,userlevel as 级别,usermoney as 金币";
            }
            else
            {
                sql_str = " userLevel<3 " + cx_str;
                zd_str = " userStatus as 状态,username as 用户名,useremail as 邮箱, userphone as 电话,qtname as QT名称,qtid as QTID,userlevel as 级别";
            }
            // The count uses the same where clause as the page loads, so the labels and the grid
            // agree.
            rowsall = D_users.GetRecordCount(sql_str);//总行数量
            // With no rows, the grid and labels are cleared and navigation is disabled, and the
            // method returns before any page arithmetic.
            if (rowsall == 0)//当没有记录时
            {
                btn_sy.Enabled = false;
                btn_syy.Enabled = false;
                btn_xyy.Enabled = false;
                btn_wy.Enabled = false;
                page = 0;
                pageall = 0;
                rowsall = 0;
                dgv.DataSource = null;
                tslRowsall.Text = rowsall.ToString();
                tslPageAll.Text = pageall.ToString();
                tslPage.Text = page.ToString();
                return;
            }
            //有记录时
            if (rowsall > 0)
            {
                // Every rebuild starts on page 1, so a search or a refresh loses the page that was
                // being shown.
                page = 1;//设置为当前页
                start = 0;//设置为开始行索引
                btn_sy.Enabled = false;
                btn_syy.Enabled = false;
            }
            // Rounds up by hand: 45 rows with count 20 leave remainder 5, giving 45/20+1 = 3
            // pages; 40 rows leave 0, giving 40/20 = 2 pages; 15 rows give 1.
            int qyys = rowsall % count;//取余数,确定多少页
            if (qyys == 0)
            {
                if (rowsall > 0 && rowsall <= count)//总页小于1页时
                {
                    pageall = 1;
                }
                else
                {//总页大于1页时
                    pageall = rowsall / count;//总行数/分页数=整页数
                }
            }
            else
            {
                pageall = (rowsall / count) + 1;//总行数/分页数=整页数+不够分页的尾巴
                if (rowsall > 0 && rowsall <= count)//总页小于1页时
                {
                    pageall = 1;//总页数为1
                }
            }
            //显示总行数与页数
            tslRowsall.Text = rowsall.ToString() + "人";
            tslPageAll.Text = pageall.ToString()+"页";
            tslPage.Text = page.ToString();//显示当前页
            //填写页码下拉
            if (pageall > 0)//有页时
            {
                // Refills the combo with 1..pageall, so its text always parses as a page number.
                tscbPage.Items.Clear();
                for (int i = 1; i <= pageall; i++)
                {
                    tscbPage.Items.Add(i);
                }
                // Moving the selection to index 0 raises SelectedIndexChanged.
                // tscbPage_SelectedIndexChanged therefore also sets page and start and loads page
                // 1 before the lines below set the buttons again.
                tscbPage.SelectedIndex = 0;
            }
            // For a single page, this overrides the enabling of first and previous that the combo
            // handler has just done.
            if (pageall == 1)//当只有一页时
            {
                btn_sy.Enabled = false;
                btn_syy.Enabled = false;
                btn_xyy.Enabled = false;
                btn_wy.Enabled = false;
            }
            else//大于一页
            {
                btn_xyy.Enabled = true;
                btn_wy.Enabled = true;
            }
            //加载dataGridView
            dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", 1, count).Tables[0];
        }

        /// <summary>
        /// Jumps to page 1, passing 0 and count as the slice bounds; with only one page, or none,
        /// it does nothing.
        /// </summary>
        private void btn_sy_Click(object sender, EventArgs e)
        {
            if (pageall > 1)//不止一页时
            {
                start = 0;
                page = 1;
                tslPage.Text = page.ToString();
                dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", start, count).Tables[0];
                btn_sy.Enabled = false;
                btn_syy.Enabled = false;
                btn_xyy.Enabled = true;
                btn_wy.Enabled = true;
            }
        }

        /// <summary>
        /// Steps back one page. From page 3, page becomes 2, start becomes 21 and count * page
        /// gives 40 as the upper bound.
        /// </summary>
        private void btn_syy_Click(object sender, EventArgs e)
        {
            if (page > 1)
            {
                page = page - 1;
                start = (count * (page - 1)) + 1;
                tslPage.Text = page.ToString();
                dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", start, count * page).Tables[0];
                // Back on page 1, first and previous are disabled; on any other page all four
                // buttons stay active.
                if (page == 1)
                {
                    btn_sy.Enabled = false;
                    btn_syy.Enabled = false;
                    btn_xyy.Enabled = true;
                    btn_wy.Enabled = true;
                }
                else
                {
                    btn_sy.Enabled = true;
                    btn_syy.Enabled = true;
                    btn_xyy.Enabled = true;
                    btn_wy.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Advances one page. From page 1 of 3, page becomes 2, start becomes 21 and the upper
        /// bound becomes 40.
        /// </summary>
        private void btn_xyy_Click(object sender, EventArgs e)
        {
            if (page < pageall)
            {
                page = page + 1;
                start = (count * (page - 1)) + 1;
                tslPage.Text = page.ToString();
                dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", start, count * page).Tables[0];
                // Reaching the last page disables next and last.
                if (page == pageall)
                {
                    btn_sy.Enabled = true;
                    btn_syy.Enabled = true;
                    btn_xyy.Enabled = false;
                    btn_wy.Enabled = false;
                }
                else
                {
                    btn_sy.Enabled = true;
                    btn_syy.Enabled = true;
                    btn_xyy.Enabled = true;
                    btn_wy.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Loads the last page with rowsall as the upper bound: 45 rows over 3 pages give start 41
        /// and end 45.
        /// </summary>
        private void btn_wy_Click(object sender, EventArgs e)
        {
            if (pageall > 0)
            {
                start = ((pageall - 1) * count) + 1;
                page = pageall;
                tslPage.Text = page.ToString();
                dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", start, rowsall).Tables[0];
                btn_sy.Enabled = true;
                btn_syy.Enabled = true;
                btn_xyy.Enabled = false;
                btn_wy.Enabled = false;
            }
        }

        /// <summary>
        /// After confirmation, deletes every ticked user by username. It then recounts and redraws
        /// from page 1 in the same way as upPage, keeping the existing sql_str and zd_str.
        /// </summary>
        private void del_users_Click(object sender, EventArgs e)
        {
            try
            {
                int number = 0;
                // EditedFormattedValue includes a tick that is not yet committed in the cell being
                // edited, so a click the user has just made is counted.
                for (int i = 0; i < this.dgv.RowCount; i++)
                {
                    if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                    {
                        number++;
                    }
                }
                if (number == 0)
                {
                    MessageBox.Show("请至少选择一条数据！", "提示");
                    return;
                }
                if (MessageBox.Show(this, "共选择" + number + "条,你要删除这些数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                {
                    // The IN list starts with '0' so it is never empty. Each ticked name is then
                    // appended with its single quotes doubled, so a'b becomes 'a''b'.
                    string sqlstr = "'0'";
                    for (int i = 0; i < this.dgv.RowCount; i++)
                    {
                        if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                        {
                            sqlstr += ",'" + dgv.Rows[i].Cells["用户名"].Value.ToString().Replace("'", "''") + "'";
                        }
                    }
                    // A false result from DeleteList leaves the grid unchanged and shows an error.
                    if (D_users.DeleteList("username", sqlstr) == true)//删除成功
                    {
                        // Recounts with the current filter, so paging reflects only the rows that
                        // remain.
                        rowsall = D_users.GetRecordCount(sql_str);
                        if (rowsall == 0)//当没有记录时
                        {
                            btn_sy.Enabled = false;
                            btn_syy.Enabled = false;
                            btn_xyy.Enabled = false;
                            btn_wy.Enabled = false;
                            page = 0;
                            pageall = 0;
                            rowsall = 0;
                            dgv.DataSource = null;
                            tslRowsall.Text = rowsall.ToString();
                            tslPageAll.Text = pageall.ToString();
                            tslPage.Text = page.ToString();
                            return;
                        }
                        //有记录时
                        if (rowsall > 0)
                        {
                            page = 1;//设置为当前页
                            start = 0;//设置为开始行索引
                            btn_sy.Enabled = false;
                            btn_syy.Enabled = false;
                        }
                        // Same page arithmetic as upPage: 41 rows give 41/20+1 = 3 pages.
                        int qyys = rowsall % count;//取余数,确定多少页
                        if (qyys == 0)
                        {
                            if (rowsall > 0 && rowsall <= count)//总页小于1页时
                            {
                                pageall = 1;
                                btn_sy.Enabled = false;
                                btn_syy.Enabled = false;
                                btn_xyy.Enabled = false;
                                btn_wy.Enabled = false;
                            }
                            else
                            {//总页大于1页时
                                pageall = rowsall / count;//总行数/分页数=整页数
                            }
                        }
                        else
                        {
                            pageall = (rowsall / count) + 1;//总行数/分页数=整页数+不够分页的尾巴
                            if (rowsall > 0 && rowsall <= count)//总页小于1页时
                            {
                                pageall = 1;//总页数为1
                                btn_sy.Enabled = false;
                                btn_syy.Enabled = false;
                                btn_xyy.Enabled = false;
                                btn_wy.Enabled = false;
                            }
                        }
                        //显示总行数与页数
                        tslRowsall.Text = rowsall.ToString() + "人";
                        tslPageAll.Text = pageall.ToString() + "页";
                        tslPage.Text = page.ToString();//显示当前页
                        //填写页码下拉
                        if (pageall > 0)//有页时
                        {
                            tscbPage.Items.Clear();
                            for (int i = 1; i <= pageall; i++)
                            {
                                tscbPage.Items.Add(i);
                            }
                            tscbPage.SelectedIndex = 0;
                        }
                        // Loads page 1 again; moving the combo selection above has already loaded
                        // it once through the combo handler.
                        dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", 1, count).Tables[0];
                    }
                    else
                    {
                        MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    return;
                }

            }
            catch (Exception ex)
            {
                // Any exception during counting, deleting or loading is shown as a message, and
                // the method ends.
                MessageBox.Show(ex.Message);
            }
        }

        private void re_users_Click(object sender, EventArgs e)
        {
            // Drops the search filter before rebuilding, so every user within the level limit
            // comes back.
            cx_str = "";
            upPage(dgv);
        }

        /// <summary>
        /// Writes the edited cells of each ticked row back to the users table, one statement per
        /// row, then reloads the current page.
        /// </summary>
        private void update_users_Click(object sender, EventArgs e)
        {
            try
            {
                int number = 0;
                for (int i = 0; i < this.dgv.RowCount; i++)
                {
                    if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                    {
                        number++;
                    }
                }
                if (number == 0)
                {
                    MessageBox.Show("请至少选择一条数据！", "提示");
                    return;
                }

                if (MessageBox.Show(this, "共选择" + number + "条,你要修改保存这些数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                {

                    for (int i = 0; i < this.dgv.RowCount; i++)
                    {
                        if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                        {
                            // int.Parse throws on a non-number. The outer catch then stops the
                            // loop, and rows saved before this one stay saved.
                            int s = int.Parse(dgv.Rows[i].Cells["状态"].Value.ToString());
                                    string user = dgv.Rows[i].Cells["用户名"].Value.ToString();
                            string em = dgv.Rows[i].Cells["邮箱"].Value.ToString();
                            string phone = dgv.Rows[i].Cells["电话"].Value.ToString();
                            string qtname = dgv.Rows[i].Cells["QT名称"].Value.ToString();
                            string qtid = dgv.Rows[i].Cells["QTID"].Value.ToString();
                            int level = int.Parse(dgv.Rows[i].Cells["级别"].Value.ToString());
                            string update_str = "";
                            // A row whose level is above the current user's own level is skipped
                            // with a message; the other ticked rows are still processed.
                            if (level > CPublic.M_users.userLevel)
                            {
                                MessageBox.Show("用户" + user + "的级别不能高于你的级别！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }

                            // Matches the branch in upPage: only here does the grid have the 金币
                            // column, so only here is usermoney written. Text values have their
                            // single quotes doubled, and numbers go in as parsed ints.
                            if (CPublic.M_users.userLevel > 3)
                            {
                                update_str = "update users set userstatus=" + s + ",";
                                update_str += "useremail='" + em.Replace("'", "''") + "',";
                                update_str += "userphone='" + phone.Replace("'", "''") + "',";
                                update_str += "qtname='" + qtname.Replace("'", "''") + "',";
                                update_str += "qtid='" + qtid.Replace("'", "''") + "',";
                                update_str += "userlevel=" + level + ",";
                                update_str += "usermoney=" + int.Parse(dgv.Rows[i].Cells["金币"].Value.ToString()) + " ";
                                update_str += " where username='" + user.Replace("'", "''") + "'";
                            }
                            else
                            {
                                update_str = "update users set userstatus=" + s + ",";
                                update_str += "useremail='" + em.Replace("'", "''") + "',";
                                update_str += "userphone='" + phone.Replace("'", "''") + "',";
                                update_str += "qtname='" + qtname.Replace("'", "''") + "',";
                                update_str += "qtid='" + qtid.Replace("'", "''") + "',";
                                update_str += "userlevel=" + level + " ";
                                update_str += " where username='" + user.Replace("'", "''") + "'";
                            }


                            // A zero result from ExecuteSql counts as a failed save for that user;
                            // the loop still goes on to the next row.
                            if (DbHelperSQL.ExecuteSql(update_str) == 0)
                            {
                                MessageBox.Show("用户" + user + "保存修改失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    // Recomputes the bounds of the current page, so page 2 gives 21 to 40, and
                    // reloads it so the grid shows the stored values.
                    start = (count * (page - 1)) + 1;
                    dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", start, count * page).Tables[0];
                }
                else
                {
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Selects the first search field, so that tj_list.Text always matches one of the cases in
        /// btn_search_Click.
        /// </summary>
        private void FrmUser_Load(object sender, EventArgs e)
        {
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv.GridColor = Color.Green;
            tj_list.SelectedIndex = 0;
        }

        private void dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which has no entry in Rows.
            if (e.RowIndex >= 0)
            {
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightBlue;
            }
        }

        private void dgv_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Resets the row to white, whatever its color was before.
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }
        /// <summary>
        /// Builds cx_str from the chosen field and the key, then rebuilds through upPage, which
        /// goes back to page 1.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {

            // Rejects a blank or whitespace-only key; only this check trims, so the key that is
            // used keeps any surrounding spaces.
            if (txt_key.Text.Trim() == "")
            {
                MessageBox.Show("请输入关键字");
                txt_key.Focus();
                return;
            }
            // Doubles single quotes before the key is placed inside the LIKE patterns below.
            string key = txt_key.Text.Replace("'", "''");
            switch (tj_list.Text)
            {
                case "QT名字或QTID":
                    cx_str = " and ((QTName like '%" + key + "%') or (QTID like '%" + key + "%')) ";
                    upPage(dgv);
                    break;
                case "用户名":
                    cx_str = " and username like '%" + key + "%' ";
                    upPage(dgv);
                    break;
                case "电话":
                    cx_str = " and userphone like '%" + key + "%' ";
                    upPage(dgv);
                    break;
                case "状态0禁止1请假2正常":
                    int status;
                    // Non-numeric input leaves status at 0, so such a search filters on status 0.
                    int.TryParse(txt_key.Text, out status);
                    cx_str = " and userstatus=" + status + " ";
                    upPage(dgv);
                    break;
            }
        }

        /// <summary>
        /// Sets userstatus to 0 for every ticked user in a single statement, then reloads the
        /// current page.
        /// </summary>
        private void jz_users_Click(object sender, EventArgs e)
        {
            try
            {
                int number = 0;
                for (int i = 0; i < this.dgv.RowCount; i++)
                {
                    if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                    {
                        number++;
                    }
                }
                if (number == 0)
                {
                    MessageBox.Show("请至少选择一条数据！", "提示");
                    return;
                }
                if (MessageBox.Show(this, "共选择" + number + "条,你要禁止用户登录吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                {
                    // Same '0'-led IN list as in del_users_Click.
                    string sqlstr = "'0'";
                    for (int i = 0; i < this.dgv.RowCount; i++)
                    {
                        if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                        {
                            sqlstr += ",'" + dgv.Rows[i].Cells["用户名"].Value.ToString().Replace("'", "''") + "'";
                        }
                    }
                    string update_str = "update users set userstatus=0 where username in (" + sqlstr + ")";
                    // A zero result ends the method with an error and no reload.
                    if (DbHelperSQL.ExecuteSql(update_str) == 0)//操作失败
                    {
                        MessageBox.Show("操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    start = (count * (page - 1)) + 1;
                    dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", start, count * page).Tables[0];
                }
                else
                {
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the page picked in the combo. It also runs when upPage or del_users_Click moves
        /// the selection. Page 2 gives start 21 and upper bound 40.
        /// </summary>
        private void tscbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            page = int.Parse(tscbPage.Text);
            tslPage.Text = page.ToString();
            start = (count * (int.Parse(tscbPage.Text) - 1)) + 1;
            // On the last page, next and last are disabled; on a middle page, all four buttons are
            // enabled; on page 1, first and previous are disabled. With only one page, the first
            // branch applies.
            if (int.Parse(tscbPage.Text) == pageall)
            {
                btn_sy.Enabled = true;
                btn_syy.Enabled = true;
                btn_xyy.Enabled = false;
                btn_wy.Enabled = false;
            }//如果就要最后一页时，最后两个按钮为禁用状态
            else if (int.Parse(tscbPage.Text) < pageall && int.Parse(tscbPage.Text) > 1)
            {
                btn_sy.Enabled = true;
                btn_syy.Enabled = true;
                btn_xyy.Enabled = true;
                btn_wy.Enabled = true;
            }
            else
            {
                btn_sy.Enabled = false;
                btn_syy.Enabled = false;
                btn_xyy.Enabled = true;
                btn_wy.Enabled = true;
            }
            dgv.DataSource = D_users.GetListByPage(zd_str, sql_str, "", start, count * int.Parse(tscbPage.Text)).Tables[0];
        }

        /// <summary>
        /// Requires exactly one ticked row. That row's username is stored in CPublic.edit_username
        /// before the password window is shown.
        /// </summary>
        private void btn_editpwd_Click(object sender, EventArgs e)
        {

            try
            {
                int number = 0;
                for (int i = 0; i < this.dgv.RowCount; i++)
                {
                    if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                    {
                        number++;
                    }
                }
                if (number == 0 || number > 1)
                {
                    MessageBox.Show("请选择一条数据！", "提示");
                    return;
                }
                for (int i = 0; i < this.dgv.RowCount; i++)
                {
                    if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                    {
                        CPublic.edit_username = dgv.Rows[i].Cells["用户名"].Value.ToString();

                        // Keeps one password window per FrmUser: an open window is brought to the
                        // front, and a missing or closed one is created anew.
                        if (this.ob_FrmUserPWD != null && !this.ob_FrmUserPWD.IsDisposed)
                        {
                            this.ob_FrmUserPWD.Activate();
                        }
                        else if (this.ob_FrmUserPWD == null || this.ob_FrmUserPWD.IsDisposed)
                        {
                            this.ob_FrmUserPWD = new FrmUserPWD();
                            this.ob_FrmUserPWD.Show();
                        }
                        else
                        {
                            this.ob_FrmUserPWD.Activate();
                        }
                        // Returns after the first ticked row, which is also the only one.
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Joins every ticked username into CPublic.edit_username with "|", then opens or activates
        /// the single money window.
        /// </summary>
        private void btn_money_Click(object sender, EventArgs e)
        {

            try
            {
                int number = 0;
                for (int i = 0; i < this.dgv.RowCount; i++)
                {
                    if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                    {
                        number++;
                    }
                }
                if (number == 0)
                {
                    MessageBox.Show("请至少选择一条数据！", "提示");
                    return;
                }
                if (MessageBox.Show(this, "共选择" + number + "条,确定要修改金币吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                {
                    string user = "";
                    for (int i = 0; i < this.dgv.RowCount; i++)
                    {
                        if (this.dgv.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                        {
                            user += dgv.Rows[i].Cells["用户名"].Value.ToString() + "|";
                        }
                    }
                    // Drops the trailing separator, so "a|b|" becomes "a|b". Because number > 0,
                    // the string holds at least one "|", so Length - 1 is never negative.
                    CPublic.edit_username = user.Substring(0, user.Length - 1);
                    if (this.ob_FrmMoney != null && !this.ob_FrmMoney.IsDisposed)
                    {
                        this.ob_FrmMoney.Activate();
                    }
                    else if (this.ob_FrmMoney == null || this.ob_FrmMoney.IsDisposed)
                    {
                        this.ob_FrmMoney = new FrmMoney();
                        this.ob_FrmMoney.Show();
                    }
                    else
                    {
                        this.ob_FrmMoney.Activate();
                    }
                    return;



                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates a new registration window on every click; unlike the other windows, it is not
        /// reused.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            ob_FrmReg = new FrmReg();
            ob_FrmReg.Show();
        }

        /// <summary>
        /// Runs Dr through a wait dialog, in the same way as the constructor; the designer leaves
        /// this button hidden and disabled.
        /// </summary>
        private void btn_dr_Click(object sender, EventArgs e)
        {

            //启动等待画面程序
            waiting.ProcessOperator po = new waiting.ProcessOperator();
            po.MessageInfo = "正在执行中。。。。。。";
            po.BackgroundWork = new System.Action(Dr);
            po.BackgroundWorkerCompleted += new EventHandler<waiting.BackgroundWorkerEventArgs>(process_BackgroundWorkerCompleted);
            po.Start();

        }
        /// <summary>
        /// Imports from a fixed file path and ignores the bool result; errors surface only as
        /// message boxes.
        /// </summary>
        private void Dr()
        {
            Import("d:/test.xls");
        }
        /// <summary>
        /// Reads sheet1 row by row. For each row whose column 5 holds both text before "→" and a
        /// name inside 【】, it adds one users record and one users_info record; other rows are
        /// skipped silently. It returns true when the loop finishes and false after showing an
        /// outer error, and it closes the connection either way.
        /// </summary>
        public static bool Import(string filePath)
        {
            System.Data.OleDb.OleDbConnection objConn = null;
            try
            {
                string s = "";
                string qtid = "";
                string tel = "";
                string user = "";
                // These four objects are created once and reused. Each row overwrites every field
                // before Add is called.
                Membership.Model.users model = new Membership.Model.users();
                JTS.BLL.Users b_users = new JTS.BLL.Users();
                Membership.Model.users_info model1 = new Membership.Model.users_info();
                JTS.BLL.users_info b_info = new JTS.BLL.users_info();

                // The file path is inserted into the OLE DB connection string as given.
                string conn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=Excel 8.0;";
                objConn = new System.Data.OleDb.OleDbConnection(conn);

                objConn.Open();
                System.Data.OleDb.OleDbCommand objCmd = objConn.CreateCommand();
                // Reads every column of sheet1; the fields below are taken by position, so the
                // column order of the sheet matters.
                objCmd.CommandText = " select * from [sheet1$]";
                System.Data.OleDb.OleDbDataReader dr = objCmd.ExecuteReader();
                while (dr.Read())
                {
                    s = dr[5].ToString();
                    tel = dr[10].ToString();
                    // IndexOf > 0 needs at least one character before the arrow. For example, "123
                    // →x【abc】" gives qtid "123" and user "abc".
                    if (s.IndexOf("→") > 0)
                    {
                        qtid = s.Substring(0, s.IndexOf("→")).Trim();
                        if (s.IndexOf("【") > 0 && s.IndexOf("】") > 0)
                        {
                            // Takes the text between the first 【 and the first 】.
                            user = s.Substring(s.IndexOf("【") + 1, s.IndexOf("】") - s.IndexOf("【") - 1);
                            // Per-row try: a failure shows a message and the loop moves on to the
                            // next row. If b_users.Add has already succeeded, that users record
                            // stays without its users_info record.
                            try
                            {
                                model.Remark = dr[1].ToString();
                                model.Address = "";
                                model.DZTime = DateTime.Now;
                                model.Manager = "";
                                model.lastLoginIP = "";
                                model.lastLoginTime = DateTime.Now;
                                model.loginIP = "";
                                model.loginTime = DateTime.Now;
                                model.mac = "";
                                model.online = false;
                                model.QTID = qtid;
                                model.QTName = user;
                                try
                                {
                                    // A date cell that cannot be parsed falls back to the current
                                    // time.
                                    model.RTime = Convert.ToDateTime(dr[2].ToString());
                                }
                                catch (Exception)
                                {
                                    model.RTime = DateTime.Now;
                                }
                                model.RWNum = 0;
                                model.Referrer = "";
                                // Column 10 supplies the username, the mail prefix and, through
                                // tel, the qq field of users_info.
                                model.userEmail = dr[10].ToString() + "@qq.com";
                                model.userLevel = 0;
                                model.userMoney = 100;
                                model.userName = dr[10].ToString();
                                model.userPassword = "";
                                model.userPhone = dr[11].ToString();
                                // Every imported user gets status 2, level 0, 100 money and an
                                // empty password.
                                model.userStatus = 2;
                                model.WCRWNum = 0;
                                b_users.Add(model);


                                model1.cft_img = "";
                                model1.dongzuo = "10、认证完成";
                                model1.dongzuo_time = DateTime.Now;
                                model1.dpwz = dr[14].ToString();
                                model1.dq = "";
                                model1.dz = dr[16].ToString();
                                model1.hk_img = "";
                                model1.jg_msg = "";
                                model1.jsr = "";
                                model1.lm = "";
                                model1.mjzx_img = "";
                                model1.phone = dr[11].ToString();
                                model1.qq = tel;
                                model1.qtid = qtid;
                                model1.qtname = user;
                                model1.realname =dr[8].ToString();
                                model1.sfz_f_img = "";
                                model1.sfz_z_img ="";
                                model1.sheng = "";
                                model1.wangwang = dr[12].ToString();
                                model1.zfb =dr[13].ToString();
                                model1.zz_bzsm = "";
                                try
                                {
                                    // A non-numeric amount falls back to 0.
                                    model1.zz_money =Convert.ToInt32( dr[4].ToString());
                                }
                                catch (Exception)
                                {
                                    model1.zz_money = 0;
                                }
                                model1.zz_zfb = "";
                                b_info.Add(model1);
                             
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }

                        }
                    }
                }

                // Reached only after every row has been read.
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                // Runs on both the success and the failure path; objConn is null only if the
                // failure came before it was created.
                if (objConn != null)
                {
                    objConn.Close();
                }
            }
        }

    }
}
