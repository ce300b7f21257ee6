/*
 * Checks TaskBoardForm: the task hall and my-task grids, manual and countdown refresh, publishing
 * through an FrmXLRW_Add tab, opening a task in its own tab, and closing tabs. The constructor
 * seeds seven xlrw rows, which the tests refer to as ids 1 to 7 in insert order. It builds the
 * board, keeps any messages shown while building, then shows it and finds its tab control.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace lorvazo.Tests
{
    public class TaskBoardFormTests
    {
        TaskBoardForm board;
        TabControl tabs;
        List<string> shown;

        public TaskBoardFormTests()
        {
            Ui.Reset();
            // Rows 4 to 6 are excluded from the hall: 4 has already ended, 5 is closed and 6 has
            // not started. Row 7 is admin's own closed and expired task, which only the my-task
            // grid lists.
            Ui.Sql("insert into xlrw (dan_qtinfo, dan_dian, dan_money, dan_dq, dan_sj_time, dan_xj_time, dan_sx, dan_msg, dan_username, dan_status, dan_jb) values"
                + " ('名2', 5, 12.5, '广州', now() - interval '3 hour', now() + interval '1 day', '2小时', '好评', 'user2', 1, 0),"
                + " ('名2', 6, 10, '广州', now() - interval '1 hour', now() + interval '1 day', '2小时', '', 'user2', 1, 0),"
                + " ('名3', 7, 8, '北京', now() - interval '2 hour', now() + interval '1 day', '1小时', '', 'user3', 1, 1),"
                + " ('名3', 1, 1, '北京', now() - interval '2 hour', now() - interval '1 hour', '', 'delisted', 'user3', 1, 9),"
                + " ('名3', 1, 1, '北京', now() - interval '2 hour', now() + interval '1 day', '', 'closed', 'user3', 0, 9),"
                + " ('名3', 1, 1, '北京', now() + interval '2 hour', now() + interval '1 day', '', 'later', 'user3', 1, 9),"
                + " ('管理员', 2, 3, '上海', now() - interval '5 hour', now() - interval '1 hour', '', 'mine', 'admin', 0, 0)");
            shown = Ui.Answer(() => board = new TaskBoardForm());
            board.Show();
            tabs = Ui.Get<TabControl>(board, "tabControl1");
        }

        DataGridView Grid(string name)
        {
            return Ui.Get<DataGridView>(board, name);
        }

        string[] Ids(string grid)
        {
            return Grid(grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["单号"].Value.ToString()).ToArray();
        }

        [Fact]
        public void Hall_lists_open_listed_tasks_by_level_then_newest_with_the_account_hidden()
        {
            Assert.Empty(shown);
            // The open tasks are 1, 2 and 3. Task 3 has dan_jb 1 and comes first. Tasks with equal
            // level are listed by latest start, so 2, which started 1 hour ago, comes before 1,
            // which started 3 hours ago.
            Assert.Equal(new[] { "3", "2", "1" }, Ids("dgv_xlrw"));
            Assert.False(Grid("dgv_xlrw").Columns["账号"].Visible);
            tabs.SelectedIndex = 1;
            Application.DoEvents();
            Assert.Equal(new[] { "7" }, Ids("dgv_myxlrw"));
            Assert.False(Grid("dgv_myxlrw").Columns["账号"].Visible);
            board.Dispose();
        }

        [Fact]
        public void Manual_refresh_reloads_and_auto_refresh_counts_down_to_a_reload()
        {
            var auto = Ui.Get<Button>(board, "btn_zdsx");
            var timer = Ui.Get<System.Windows.Forms.Timer>(board, "tm_xkrw");
            Ui.Click(board, "btn_zdsx");
            Assert.False(auto.Enabled);
            Assert.True(timer.Enabled);
            timer.Stop();
            // The test stops the timer and drives ticks itself by calling OnTick through
            // reflection, so the timing does not depend on the clock.
            var tick = typeof(System.Windows.Forms.Timer).GetMethod("OnTick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            tick.Invoke(timer, new object[] { System.EventArgs.Empty });
            Assert.Equal("59秒后刷新", auto.Text);
            Ui.Sql("update xlrw set dan_status = 0 where id = 3");
            for (int i = 0; i < 58; i++)
            {
                tick.Invoke(timer, new object[] { System.EventArgs.Empty });
            }
            // After 59 ticks the countdown has not finished, so task 3, now closed, is still
            // listed. The 60th tick reloads and drops it.
            Assert.Equal(3, Grid("dgv_xlrw").RowCount);
            tick.Invoke(timer, new object[] { System.EventArgs.Empty });
            Assert.Equal(new[] { "2", "1" }, Ids("dgv_xlrw"));

            Ui.Sql("update xlrw set dan_status = 1 where id = 3");
            // A manual refresh reloads, stops the countdown and restores the auto-refresh button's
            // text and its enabled state.
            Ui.Click(board, "btn_sx");
            Assert.Equal(new[] { "3", "2", "1" }, Ids("dgv_xlrw"));
            Assert.True(auto.Enabled);
            Assert.Equal("点击自动刷新", auto.Text);
            Assert.False(timer.Enabled);
            board.Dispose();
        }

        [Fact]
        public void Publishing_a_task_stores_it_and_it_shows_in_the_hall_after_refresh()
        {
            Ui.Click(board, "btn_add");
            // Clicking add twice still gives a single add tab.
            Ui.Click(board, "btn_add");
            Assert.Equal(new[] { "任务大厅", "我的任务", "添加任务" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
            var add = (FrmXLRW_Add)tabs.SelectedTab.Controls[0];
            Assert.Equal(new[] { "点数和价格必须填写！" }, Ui.Answer(() => Ui.Click(add, "btn_save"), DialogResult.OK));

            Ui.Get<TextBox>(add, "txt_dian").Text = "4";
            Ui.Get<TextBox>(add, "txt_money").Text = "19.9";
            Ui.Get<TextBox>(add, "txt_dq").Text = "深圳";
            Ui.Get<TextBox>(add, "txt_sx").Text = "3小时";
            Ui.Get<TextBox>(add, "txt_xj_time").Text = System.DateTime.Now.AddDays(2).ToString();
            Ui.Get<TextBox>(add, "txt_msg").Text = "晒图";
            Ui.Get<Button>(add, "btn_save").Focus();
            Assert.Equal(new[] { "发布成功！" }, Ui.Answer(() => Ui.Click(add, "btn_save"), DialogResult.OK));
            Assert.Equal(2, tabs.TabCount);
            // The new task is stored as id 8 with status 1, the admin account and the same
            // dan_qtinfo text as admin's seeded task. The money is stored with two decimals.
            Assert.Equal("管理员|4|19.90|深圳|3小时|晒图|admin|1", Ui.Sql("select concat_ws('|', dan_qtinfo, dan_dian, dan_money, dan_dq, dan_sx, dan_msg, dan_username, dan_status) from xlrw where id = 8"));

            // The test waits just over a second before the manual refresh, then expects task 8 in
            // the hall and no message.
            Thread.Sleep(1100);
            shown = Ui.Answer(() => Ui.Click(board, "btn_sx"), DialogResult.OK);
            Assert.Contains("8", Ids("dgv_xlrw"));
            Assert.Empty(shown);
            board.Dispose();
        }

        [Fact]
        public void Taking_a_task_opens_it_in_its_own_tab_and_saves_changes()
        {
            var hall = Grid("dgv_xlrw");
            hall.CurrentCell = hall.Rows[1].Cells[0];
            // Row 1 of the hall is task 2, which opens in a tab titled with its id. The button
            // reads 保存 instead of the publish text.
            Ui.Raise(hall, "OnCellClick", new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("任务2", tabs.SelectedTab.Text);
            var task = (FrmXLRW_Add)tabs.SelectedTab.Controls[0];
            Assert.Equal("6", Ui.Get<TextBox>(task, "txt_dian").Text);
            Assert.Equal("保存", Ui.Get<Button>(task, "btn_save").Text);

            Ui.Get<TextBox>(task, "txt_msg").Text = "加急";
            Assert.Equal(new[] { "保存成功！" }, Ui.Answer(() => Ui.Click(task, "btn_save"), DialogResult.OK));
            Assert.Equal("加急", Ui.Sql("select dan_msg from xlrw where id = 2"));
            board.Dispose();
        }

        [Fact]
        public void The_X_closes_an_added_tab_but_not_the_two_fixed_ones()
        {
            Ui.Click(board, "btn_add");
            foreach (int index in new[] { 2, 1, 0 })
            {
                tabs.SelectedIndex = index;
                Rectangle tab = tabs.GetTabRect(index);
                // The click lands near each tab's right edge, tried at tabs 2, 1 and 0 in that
                // order. Only the added tab 2 closes, and the two fixed tabs stay.
                Ui.Raise(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tab.Right - 8, tab.Y + 7, 0));
            }
            Assert.Equal(new[] { "任务大厅", "我的任务" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
            board.Dispose();
        }
    }
}
