/*
 * Checks FrmRZUser, a paged list of users_info review records, and the FrmUsers_info tabs it
 * opens. The constructor seeds 25 records with QTID 1001 to 1025 and a step time that grows by one
 * hour per record. It gives 1024 an amount, picture names and step 5. Only QTID 1005 gets a users
 * row. It then shows the list and keeps its grid and tab control. Open double-clicks a grid row
 * and returns the control that the new or existing tab holds, and the tests drive its buttons and
 * compare the saved rows.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace lorvazo.Tests
{
    public class FrmRZUserTests
    {
        FrmRZUser list;
        DataGridView dgv;
        TabControl tabs;

        public FrmRZUserTests()
        {
            Ui.Reset();
            // qtid 1001..1025; 1025 has the newest step
            Ui.Sql("insert into users_info (qtid, qtname, realname, qq, phone, wangwang, zfb, dpwz, dz, lm, sheng, dq, jsr, zz_zfb, zz_money, zz_bzsm, dongzuo, dongzuo_time, jg_msg, hk_img, sfz_z_img, sfz_f_img, mjzx_img, cft_img)"
                + " select (1000 + i)::text, '名' || i, '张' || i, 'qq' || i, '138' || i, 'ww' || i, 'zfb' || i, 'shop' || i, '地址' || i, '服装', '广东', '广州', '李四', '张' || i, 0, '', '4、填写认证资料',"
                + " timestamp '2026-01-01' + i * interval '1 hour', '', '', '', '', '', '' from generate_series(1, 25) i");
            // Every other record keeps amount 0, empty picture names and step 4. The display and
            // recall tests depend on 1024 differing from them.
            Ui.Sql("update users_info set zz_money = 300, hk_img = 'hk.jpg', sfz_z_img = 'z.jpg', sfz_f_img = 'f.jpg', mjzx_img = 'm.jpg', cft_img = 'c.jpg',"
                + " dongzuo = '5、等待审核和修改QT名片' where qtid = '1024'");
            // The recall test needs a users row for 1005 so it can check how that row is reset.
            Ui.Sql("insert into users (username, userpassword, useremail, qtid) values ('zhang', 'pw', 'z@qq.com', '1005')");
            list = new FrmRZUser();
            list.Show();
            dgv = Ui.Get<DataGridView>(list, "dgv_rz");
            tabs = Ui.Get<TabControl>(list, "tabControl1");
        }

        /// <summary>
        /// The event is raised with column 0 and the given row. The record must then sit in the
        /// selected tab as its first control.
        /// </summary>
        FrmUsers_info Open(int row)
        {
            Ui.Raise(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row));
            return (FrmUsers_info)tabs.SelectedTab.Controls[0];
        }

        [Fact]
        public void Records_are_listed_20_a_page_newest_step_first_and_open_in_a_tab()
        {
            // With 25 records and 20 per page, page 1 holds 1025 down to 1006 and page 2 holds the
            // remaining five, 1005 to 1001. Previous is disabled on the first page and next is
            // disabled on the last.
            Assert.Equal(20, dgv.RowCount);
            Assert.Equal("1025", dgv.Rows[0].Cells["qtid"].Value);
            Assert.False(Ui.Get<Button>(list, "btn_syy").Enabled);
            Ui.Click(list, "btn_xyy");
            Assert.Equal(new[] { "1005", "1004", "1003", "1002", "1001" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["qtid"].Value).ToArray());
            Assert.False(Ui.Get<Button>(list, "btn_xyy").Enabled);
            Ui.Click(list, "btn_syy");
            Assert.Equal("1025", dgv.Rows[0].Cells["qtid"].Value);

            // Row 1 on page 1 is 1024. Its tab is named by the QTID, and CPublic.rzusers_qtid is
            // set to it.
            var info = Open(1);
            Assert.Equal("1024", tabs.SelectedTab.Name);
            Assert.Equal("1024", CPublic.rzusers_qtid);
            // After switching back to the list, opening the same row must return the same control
            // and add no tab. That leaves 2 tabs: the list and one record.
            tabs.SelectedIndex = 0;
            Assert.Same(info, Open(1));
            Assert.Equal(2, tabs.TabCount);
            list.Dispose();
        }

        [Fact]
        public void A_record_shows_its_fields_pictures_and_recall_state()
        {
            var info = Open(1);
            Assert.Equal("5、等待审核和修改QT名片", Ui.Get<ComboBox>(info, "dongzuo").Text);
            // Record 24 has a step time 24 hours after the seeded base, so it is one day later.
            Assert.Equal(new System.DateTime(2026, 1, 2), System.Convert.ToDateTime(Ui.Get<TextBox>(info, "dongzuo_time").Text));
            Assert.Equal("300", Ui.Get<TextBox>(info, "zz_money").Text);
            // The box realdz shows the dz column and nc shows qtname. The other boxes show the
            // column of their own name.
            Assert.Equal("张24|李四|1024|张24|qq24|13824|ww24|zfb24|shop24|地址24|服装|广东|广州|名24", string.Join("|",
                new[] { "zz_zfb", "jsr", "qtid", "realname", "qq", "phone", "wangwang", "zfb", "dpwz", "realdz", "lm", "sheng", "dq", "nc" }.Select(n => Ui.Get<TextBox>(info, n).Text)));
            // The card text is built from the QTID, an arrow, the bracketed qtname, lm, and the
            // bracketed sheng joined with dq.
            Assert.Equal("1024 → 【名24】服装【广东广州】", Ui.Get<TextBox>(info, "qt_mp").Text);
            Assert.True(new[] { "hk_img", "sfz_z_img", "sfz_f_img", "mjzx_img", "cft_img" }.All(n => Ui.Get<Button>(info, n).Enabled));
            // For 1024 the recall button is disabled and all five picture buttons are enabled. Row
            // 0, which is 1025, shows the reverse.
            Assert.False(Ui.Get<Button>(info, "btn_hs").Enabled);

            var other = Open(0);
            // The seeded amount of 0 appears as an empty box, not "0".
            Assert.Equal("", Ui.Get<TextBox>(other, "zz_money").Text);
            Assert.True(Ui.Get<Button>(other, "btn_hs").Enabled);
            Assert.DoesNotContain(new[] { "hk_img", "sfz_z_img", "sfz_f_img", "mjzx_img", "cft_img" }, n => Ui.Get<Button>(other, n).Enabled);
            list.Dispose();
        }

        /// <summary>
        /// The two identity-card buttons share the sfz_img folder. The others use a folder named
        /// after the button.
        /// </summary>
        [Theory]
        [InlineData("hk_img", "hk_img/hk.jpg")]
        [InlineData("sfz_z_img", "sfz_img/z.jpg")]
        [InlineData("sfz_f_img", "sfz_img/f.jpg")]
        [InlineData("mjzx_img", "mjzx_img/m.jpg")]
        [InlineData("cft_img", "cft_img/c.jpg")]
        public void Each_picture_button_opens_one_FrmPic_with_its_address(string button, string path)
        {
            var info = Open(1);
            // A cft_img viewer is opened first and stored in ob_FrmPic. After the second click it
            // must be disposed, so only one FrmPic is open at a time.
            Ui.Answer(() => Ui.Click(info, "cft_img"), DialogResult.OK);
            var first = Ui.Get<FrmPic>(info, "ob_FrmPic");
            Ui.Answer(() => Ui.Click(info, button), DialogResult.OK);
            var pic = Ui.Get<FrmPic>(info, "ob_FrmPic");
            Assert.Equal("http://www.pichost.example/up_img/" + path, Ui.Get<PictureBox>(pic, "pic").ImageLocation);
            Assert.True(first.IsDisposed);
            pic.Dispose();
            list.Dispose();
        }

        /// <summary>
        /// A 4×3 PNG written to a temp file loads with no message. An address that cannot be loaded
        /// gives exactly one message that starts with the load-failure text.
        /// </summary>
        [Fact]
        public void FrmPic_shows_a_picture_and_says_when_one_cannot_be_loaded()
        {
            string file = System.IO.Path.GetTempFileName();
            using (var bitmap = new System.Drawing.Bitmap(4, 3))
            {
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            var good = new FrmPic(file);
            Assert.Empty(Ui.Answer(() => good.Show()));
            Assert.Equal(4, Ui.Get<PictureBox>(good, "pic").Image.Width);
            good.Dispose();

            var bad = new FrmPic("http://127.0.0.1:9/none.jpg");
            var shown = Ui.Answer(() => bad.Show(), DialogResult.OK);
            Assert.StartsWith("图片加载失败！", shown.Single());
            bad.Dispose();
            list.Dispose();
        }

        /// <summary>
        /// Both pass buttons save the edited text boxes together with the next step. btn_zltg sets
        /// step 6 and tgrz sets step 7.
        /// </summary>
        [Theory]
        [InlineData("btn_zltg", "资料审核成功!", "6、QT名片和隐私设置")]
        [InlineData("tgrz", "通过认证成功!", "7、新手须知")]
        public void Passing_saves_the_edited_fields_with_the_next_step(string button, string message, string step)
        {
            var info = Open(1);
            Ui.Get<TextBox>(info, "realname").Text = "张三丰";
            Ui.Get<TextBox>(info, "zz_money").Text = "200";
            Assert.Equal(new[] { message }, Ui.Answer(() => Ui.Click(info, button), DialogResult.OK));
            Assert.Equal("张三丰|200|" + step, Ui.Sql("select concat_ws('|', realname, zz_money, dongzuo) from users_info where qtid='1024'"));
            list.Dispose();
        }

        /// <summary>
        /// jg_msg is filled so that nopass gets past its reason check. A non-numeric amount ("2百")
        /// and an empty step time each fail with the same message. The row keeps its seeded name
        /// and amount 300, so no field is written when the save fails.
        /// </summary>
        [Theory]
        [InlineData("btn_zltg")]
        [InlineData("tgrz")]
        [InlineData("nopass")]
        public void A_wrong_amount_or_step_time_is_reported_and_nothing_is_saved(string button)
        {
            var info = Open(1);
            Ui.Get<RichTextBox>(info, "jg_msg").Text = "照片不清楚";
            Ui.Get<TextBox>(info, "realname").Text = "张三丰";
            Ui.Get<TextBox>(info, "zz_money").Text = "2百";
            Assert.Equal(new[] { "通过时更新数据失败！" }, Ui.Answer(() => Ui.Click(info, button), DialogResult.OK));
            Ui.Get<TextBox>(info, "zz_money").Text = "200";
            Ui.Get<TextBox>(info, "dongzuo_time").Text = "";
            Assert.Equal(new[] { "通过时更新数据失败！" }, Ui.Answer(() => Ui.Click(info, button), DialogResult.OK));
            Assert.Equal("张24|300", Ui.Sql("select concat_ws('|', realname, zz_money) from users_info where qtid='1024'"));
            list.Dispose();
        }

        [Fact]
        public void Failing_needs_a_reason_then_saves_step_and_reason_and_reloads()
        {
            var info = Open(1);
            // Without a reason the click is refused and the stored step stays at 5.
            Ui.Get<ComboBox>(info, "dongzuo").SelectedIndex = 2;
            Assert.Equal(new[] { "未通过原因必须填写！" }, Ui.Answer(() => Ui.Click(info, "nopass"), DialogResult.OK));
            Assert.Equal("5、等待审核和修改QT名片", Ui.Sql("select dongzuo from users_info where qtid='1024'"));

            Ui.Get<RichTextBox>(info, "jg_msg").Text = "照片不清楚";
            Ui.Get<TextBox>(info, "qq").Text = "777";
            // A save with a reason stores step 4, the reason and the edited qq. The combo box then
            // shows step 4, so the record was reloaded.
            Assert.Equal(new[] { "设置成功!" }, Ui.Answer(() => Ui.Click(info, "nopass"), DialogResult.OK));
            Assert.Equal("4、填写认证资料|照片不清楚|777", Ui.Sql("select concat_ws('|', dongzuo, jg_msg, qq) from users_info where qtid='1024'"));
            Assert.Equal("4、填写认证资料", Ui.Get<ComboBox>(info, "dongzuo").Text);
            list.Dispose();
        }

        [Fact]
        public void Generate_fills_the_payment_note()
        {
            var info = Open(1);
            Ui.Click(info, "btn_scfksm");
            // The note is the QTID, followed by fixed text, followed by the jsr field.
            Assert.Equal("1024优优李四", Ui.Get<TextBox>(info, "zz_bzsm").Text);
            list.Dispose();
        }

        [Fact]
        public void Recall_deletes_the_record_resets_the_member_and_closes_the_tab()
        {
            // Page 2 puts 1005, the only record with a users row, at row 0.
            Ui.Click(list, "btn_xyy");
            var info = Open(0);
            Ui.Get<Button>(info, "btn_hs").Focus();
            var shown = Ui.Answer(() => Ui.Click(info, "btn_hs"));
            // The user is asked to confirm first, then told the recall succeeded.
            Assert.Equal(new[] { "確定要回收QTID吗？", "回收成功" }, shown);
            Assert.Equal(0L, Ui.Sql("select count(*) from users_info where qtid='1005'"));
            // The users_info row is gone. The users row for 1005 now has its QTID as both email
            // and username and a new 32-character password.
            Assert.Equal("1005|1005", Ui.Sql("select concat_ws('|', useremail, username) from users where qtid='1005'"));
            Assert.Equal(32, ((string)Ui.Sql("select userpassword from users where qtid='1005'")).Length);
            // The record's tab closes, and the list returns to page 1 with 1025 at the top.
            Assert.Equal(1, tabs.TabCount);
            Assert.Equal("1025", dgv.Rows[0].Cells["qtid"].Value);
            Assert.Equal("1", Ui.Get<Label>(list, "lbl_page").Text);
            list.Dispose();
        }
    }
}
