/*
 * Checks FrmUser, the paged member grid with a tick box in column 0. The constructor seeds 44
 * members with ids 2 to 45, level and status i % 3, and 10 coins each. Open builds and shows a
 * form. Names, Label and Buttons read the grid, the labels and the four paging buttons, and Tick
 * checks rows. The tests cover paging, search, actions on ticked rows, the FrmUserPWD, FrmMoney
 * and FrmReg dialogs, mouse effects on the grid, and Import.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace lorvazo.Tests
{
    public class FrmUserTests
    {
        FrmUser form;
        DataGridView dgv;

        public FrmUserTests()
        {
            Ui.Reset();
            // user1..user44 get ids 2..45; admin (id 1, level 5) makes 45 members of level < 6
            Ui.Sql("insert into users (username, userpassword, useremail, userphone, qtid, qtname, userlevel, userstatus, usermoney)"
                + " select 'user' || i, 'p', 'u' || i || '@qq.com', '138' || i, (1000 + i)::text, '名' || i, i % 3, i % 3, 10 from generate_series(1, 44) i");
        }

        void Open()
        {
            form = new FrmUser();
            form.Show();
            dgv = Ui.Get<DataGridView>(form, "dgv");
        }

        string[] Names()
        {
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["用户名"].Value.ToString()).ToArray();
        }

        string Label(string name)
        {
            return Ui.Get<Label>(form, name).Text;
        }

        /// <summary>
        /// Returns the enabled state of the first, previous, next and last buttons, in that order.
        /// </summary>
        bool[] Buttons()
        {
            return new[] { "btn_sy", "btn_syy", "btn_xyy", "btn_wy" }.Select(b => Ui.Get<Button>(form, b).Enabled).ToArray();
        }

        void Tick(params int[] rows)
        {
            foreach (int row in rows)
            {
                // Sets the value of the tick box in column 0 directly. The row actions read this
                // column.
                dgv.Rows[row].Cells[0].Value = true;
            }
        }

        [Fact]
        public void List_pages_45_members_20_a_page_with_the_coin_column_for_admin()
        {
            Open();
            // 45 members at 20 per page give 3 pages: 20, 20 and 5 rows. Higher ids come first, so
            // user44 leads page 1.
            Assert.Equal("45人", Label("tslRowsall"));
            Assert.Equal("3页", Label("tslPageAll"));
            Assert.True(dgv.Columns.Contains("金币"));
            Assert.Equal(20, dgv.RowCount);
            Assert.Equal("user44", Names()[0]);
            Assert.Equal(new[] { false, false, true, true }, Buttons());

            Ui.Click(form, "btn_xyy");
            // Page 2 covers ids 25 down to 6, which are user24 down to user5.
            Assert.Equal(new[] { "user24", "user5" }, new[] { Names().First(), Names().Last() });
            Assert.Equal(new[] { true, true, true, true }, Buttons());

            Ui.Click(form, "btn_wy");
            // The last page holds the five lowest ids, ending with admin.
            Assert.Equal(new[] { "user4", "user3", "user2", "user1", "admin" }, Names());
            Assert.Equal(new[] { true, true, false, false }, Buttons());

            Ui.Click(form, "btn_syy");
            Assert.Equal("user24", Names()[0]);
            Assert.Equal("2", Label("tslPage"));

            Ui.Click(form, "btn_sy");
            Assert.Equal(20, dgv.RowCount);
            Assert.Equal("user44", Names()[0]);
            Assert.Equal(new[] { false, false, true, true }, Buttons());

            // Index 2 of the page combo box jumps to page 3. Previous then goes to page 2, so the
            // combo box sets the current page that the buttons step from.
            Ui.Get<ComboBox>(form, "tscbPage").SelectedIndex = 2;
            Assert.Equal(5, dgv.RowCount);
            Assert.Equal(new[] { true, true, false, false }, Buttons());
            Assert.Equal("3", Label("tslPage"));
            Ui.Click(form, "btn_syy");
            Assert.Equal("user24", Names()[0]);
            form.Dispose();
        }

        [Fact]
        public void List_for_staff_of_level_3_shows_levels_below_3_without_coins()
        {
            // The level is lowered before Open. Only members below level 3 are listed: all 44
            // seeded members, whose levels run 0 to 2, but not admin. The coin column is left out.
            CPublic.M_users.userLevel = 3;
            Open();
            Assert.Equal("44人", Label("tslRowsall"));
            Assert.False(dgv.Columns.Contains("金币"));
            Assert.DoesNotContain("admin", Names());
            form.Dispose();
        }

        /// <summary>
        /// 1044 matches user44's QTID, and 13841 matches only user41's phone, since the phones are
        /// 138 followed by i. The refresh button clears the filter and shows all 45 again.
        /// </summary>
        [Theory]
        [InlineData("QT名字或QTID", "1044", "user44")]
        [InlineData("用户名", "user42", "user42")]
        [InlineData("电话", "13841", "user41")]
        public void Search_by_each_key_narrows_the_list_and_refresh_brings_it_back(string key, string text, string found)
        {
            Open();
            Ui.Get<ComboBox>(form, "tj_list").Text = key;
            Ui.Get<TextBox>(form, "txt_key").Text = text;
            Ui.Click(form, "btn_search");
            Assert.Equal(new[] { found }, Names());
            Ui.Click(form, "re_users");
            Assert.Equal("45人", Label("tslRowsall"));
            form.Dispose();
        }

        [Fact]
        public void Search_by_status_and_an_empty_key()
        {
            Open();
            Ui.Get<ComboBox>(form, "tj_list").Text = "状态0禁止1请假2正常";
            Ui.Get<TextBox>(form, "txt_key").Text = "0";
            Ui.Click(form, "btn_search");
            // Status is i % 3, so status 0 belongs to i = 3, 6, …, 42, which is 14 members.
            Assert.Equal("14人", Label("tslRowsall"));
            Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("0", r.Cells["状态"].Value.ToString()));

            // A key that is only a space counts as empty and gets a prompt instead of a search.
            Ui.Get<TextBox>(form, "txt_key").Text = " ";
            Assert.Equal(new[] { "请输入关键字" }, Ui.Answer(() => Ui.Click(form, "btn_search")));
            form.Dispose();
        }

        [Theory]
        [InlineData("del_users")]
        [InlineData("update_users")]
        [InlineData("jz_users")]
        [InlineData("btn_money")]
        public void Row_actions_with_nothing_ticked_ask_for_a_row(string button)
        {
            Open();
            Assert.Equal(new[] { "请至少选择一条数据！" }, Ui.Answer(() => Ui.Click(form, button)));
            form.Dispose();
        }

        [Fact]
        public void Delete_removes_the_ticked_members_and_reloads()
        {
            Open();
            Tick(0, 1);
            var shown = Ui.Answer(() => Ui.Click(form, "del_users"));
            // The confirmation shows how many rows are ticked. After deleting, the list reloads
            // with 43 members and user42 at the top.
            Assert.Equal(new[] { "共选择2条,你要删除这些数据吗？" }, shown);
            Assert.Equal(0L, Ui.Sql("select count(*) from users where username in ('user44', 'user43')"));
            Assert.Equal("43人", Label("tslRowsall"));
            Assert.Equal("user42", Names()[0]);
            form.Dispose();
        }

        [Fact]
        public void Save_writes_the_edited_cells_of_ticked_rows()
        {
            Open();
            dgv.Rows[0].Cells["电话"].Value = "999";
            dgv.Rows[0].Cells["金币"].Value = 77;
            // Row 1 is edited but not ticked, so user43 keeps its seeded phone 13843. Only ticked
            // rows are written.
            dgv.Rows[1].Cells["电话"].Value = "888";
            Tick(0);
            Ui.Answer(() => Ui.Click(form, "update_users"));
            Assert.Equal("999|77", Ui.Sql("select userphone || '|' || usermoney from users where username='user44'"));
            Assert.Equal("13843", Ui.Sql("select userphone from users where username='user43'"));
            form.Dispose();
        }

        [Fact]
        public void Save_refuses_a_level_above_the_staff_members_own_and_saves_the_other_rows()
        {
            CPublic.M_users.userLevel = 3;
            Open();
            dgv.Rows[0].Cells["级别"].Value = 4;
            dgv.Rows[1].Cells["级别"].Value = 3;
            Tick(0, 1);
            var shown = Ui.Answer(() => Ui.Click(form, "update_users"));
            // Row 0 asks for level 4, above the staff level of 3, so it is refused with a message
            // naming user44. Row 1, level 3, is still saved. Listed by descending id this gives
            // user44's seeded 2 (44 % 3) and user43's new 3.
            Assert.Equal(new[] { "共选择2条,你要修改保存这些数据吗？", "用户user44的级别不能高于你的级别！" }, shown);
            Assert.Equal("2,3", Ui.Sql("select string_agg(userlevel::text, ',' order by id desc) from users where username in ('user44', 'user43')"));
            form.Dispose();
        }

        [Fact]
        public void Ban_sets_the_ticked_members_status_to_0()
        {
            Open();
            // Rows 0 and 2 are user44 and user42. Both are set to status 0, and the grid shows the
            // new status.
            Tick(0, 2);
            Ui.Answer(() => Ui.Click(form, "jz_users"));
            Assert.Equal("0,0", Ui.Sql("select string_agg(userstatus::text, ',') from users where username in ('user44', 'user42')"));
            Assert.Equal("0", dgv.Rows[0].Cells["状态"].Value.ToString());
            form.Dispose();
        }

        [Fact]
        public void Password_change_needs_exactly_one_row_and_stores_the_new_password()
        {
            Open();
            // No ticked row and two ticked rows both give the same message. Unticking row 0 leaves
            // only user43.
            Assert.Equal(new[] { "请选择一条数据！" }, Ui.Answer(() => Ui.Click(form, "btn_editpwd")));
            Tick(0, 1);
            Assert.Equal(new[] { "请选择一条数据！" }, Ui.Answer(() => Ui.Click(form, "btn_editpwd")));
            dgv.Rows[0].Cells[0].Value = false;

            Ui.Click(form, "btn_editpwd");
            // The password dialog is kept in ob_FrmUserPWD and shows the chosen username. An empty
            // password is refused. A password containing a quote is stored exactly as typed, and
            // the dialog is disposed after success.
            var pwd = Ui.Get<FrmUserPWD>(form, "ob_FrmUserPWD");
            Assert.Equal("user43", Ui.Get<Label>(pwd, "lbl_username").Text);
            Assert.Equal(new[] { "请输入新密码！" }, Ui.Answer(() => Ui.Click(pwd, "btn_ok")));
            Ui.Get<TextBox>(pwd, "txt_pwd").Text = "new'pwd";
            Assert.Equal(new[] { "修改成功！" }, Ui.Answer(() => Ui.Click(pwd, "btn_ok")));
            Assert.True(pwd.IsDisposed);
            Assert.Equal("new'pwd", Ui.Sql("select userpassword from users where username='user43'"));
            form.Dispose();
        }

        [Fact]
        public void Coins_of_two_ticked_members_change_by_a_whole_amount()
        {
            Open();
            Tick(0, 1);
            Ui.Answer(() => Ui.Click(form, "btn_money"));
            var money = Ui.Get<FrmMoney>(form, "ob_FrmMoney");
            // The ticked usernames are joined with '|' in the FrmMoney box.
            Assert.Equal("user44|user43", Ui.Get<TextBox>(money, "txt_users").Text);
            Ui.Get<TextBox>(money, "txt_money").Text = "5.5";
            Assert.Equal(new[] { "请输入整数金币！" }, Ui.Answer(() => Ui.Click(money, "btn_ok")));
            Ui.Get<TextBox>(money, "txt_money").Text = "50";
            Ui.Answer(() => Ui.Click(money, "btn_ok"));
            // 5.5 is refused as not whole. 50 is then added to both ticked members, so 10 + 50 =
            // 60, and the unticked user42 keeps 10.
            Assert.Equal("60,60,10", Ui.Sql("select string_agg(usermoney::text, ',' order by id desc) from users where username in ('user44', 'user43', 'user42')"));
            form.Dispose();
        }

        [Fact]
        public void Add_opens_FrmReg_and_the_new_member_shows_after_refresh()
        {
            Open();
            Ui.Click(form, "btn_add");
            var reg = Ui.Get<FrmReg>(form, "ob_FrmReg");
            // FrmReg refuses an empty username or password, then a name that already exists. The
            // new member is stored with gl admin and level 1.
            Assert.Equal(new[] { "用户名和密码不能为空！" }, Ui.Answer(() => Ui.Click(reg, "btn_reg")));
            Ui.Get<TextBox>(reg, "txt_username").Text = "user1";
            Ui.Get<TextBox>(reg, "txt_password").Text = "pw";
            Assert.Equal(new[] { "错误：用户名已经存在，请换一个试试！" }, Ui.Answer(() => Ui.Click(reg, "btn_reg")));
            Ui.Get<TextBox>(reg, "txt_username").Text = "xiaoming";
            Ui.Get<TextBox>(reg, "txt_email").Text = "xm@qq.com";
            Ui.Get<TextBox>(reg, "txt_phone").Text = "139";
            Ui.Get<TextBox>(reg, "txt_qtid").Text = "2001";
            Ui.Get<TextBox>(reg, "txt_qtname").Text = "小明";
            Assert.Equal(new[] { "添加成功！" }, Ui.Answer(() => Ui.Click(reg, "btn_reg")));
            Assert.Equal("pw|xm@qq.com|139|2001|小明|admin|1",
                Ui.Sql("select concat_ws('|', userpassword, useremail, userphone, qtid, qtname, gl, userlevel) from users where username='xiaoming'"));

            // The list does not update by itself. After the refresh it shows 46 members with the
            // new one at the top.
            Ui.Click(form, "re_users");
            Assert.Equal("46人", Label("tslRowsall"));
            Assert.Equal("xiaoming", Names()[0]);
            form.Dispose();
        }

        [Fact]
        public void Double_click_ticks_a_row_and_hover_colours_it()
        {
            Open();
            dgv.CurrentCell = dgv.Rows[3].Cells[1];
            // The double-click goes to row 3 while it is the current cell. The check reads
            // EditedFormattedValue, the value the tick box shows while it is being edited.
            Ui.Raise(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 3));
            Assert.Equal("True", dgv.Rows[3].Cells[0].EditedFormattedValue.ToString());

            // Entering a row colours it LightBlue and leaving it sets White.
            Ui.Raise(dgv, "OnCellMouseEnter", new DataGridViewCellEventArgs(1, 2));
            Assert.Equal(Color.LightBlue, dgv.Rows[2].DefaultCellStyle.BackColor);
            Ui.Raise(dgv, "OnCellMouseLeave", new DataGridViewCellEventArgs(1, 2));
            Assert.Equal(Color.White, dgv.Rows[2].DefaultCellStyle.BackColor);
            form.Dispose();
        }

        [Fact]
        public void Import_stops_at_the_OleDb_connection_with_its_message()
        {
            bool imported = true;
            // Import is static. With this path it returns false and shows exactly one message, and
            // the users table still has its admin row.
            var shown = Ui.Answer(() => imported = FrmUser.Import("/tmp/none.xls"));
            Assert.False(imported);
            Assert.Single(shown);
            Assert.Equal(1L, Ui.Sql("select count(*) from users where username='admin'"));
        }
    }
}
