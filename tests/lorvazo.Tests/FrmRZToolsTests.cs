/*
 * Checks FrmRZTools against the database: its grid of members and the button that adds a member
 * from a typed QTID. xUnit builds a new instance for each test, so the constructor calls Ui.Reset
 * before every test. Each test then opens a shown form, sets text or clicks a button, and compares
 * the grid, the messages the form shows and the stored users rows.
 */
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace lorvazo.Tests
{
    public class FrmRZToolsTests
    {
        public FrmRZToolsTests()
        {
            Ui.Reset();
        }

        /// <summary>
        /// The form is shown before it is returned, so the grid is already filled when a test reads
        /// it.
        /// </summary>
        static FrmRZTools Open()
        {
            var form = new FrmRZTools();
            form.Show();
            return form;
        }

        [Fact]
        public void List_shows_up_to_20_members_whose_email_is_their_QTID_highest_first()
        {
            for (int i = 10; i < 35; i++)
            {
                Ui.Sql("insert into users (username, useremail, qtid, gl) values ('m" + i + "', '" + i + "', '" + i + "', 'kefu')");
            }
            Ui.Sql("insert into users (username, useremail, qtid) values ('other', 'x@qq.com', '99')");
            using (var form = Open())
            {
                var table = (DataTable)Ui.Get<DataGridView>(form, "dgv_qtid").DataSource;
                Assert.Equal(20, table.Rows.Count);
                Assert.Equal("34", table.Rows[0]["qtid"]);
                Assert.Equal("15", table.Rows[19]["qtid"]);
                // The 接待人 column shows the member's gl value.
                Assert.Equal("kefu", table.Rows[0]["接待人"]);
            }
        }

        [Fact]
        public void Add_stores_a_member_named_by_the_QTID_and_lists_it()
        {
            // An existing member with QTID 10000 sorts below 10086, so row 0 of the grid can only
            // be 10086 if the grid reloaded after the add.
            Ui.Sql("insert into users (username, useremail, qtid) values ('10000', '10000', '10000')");
            using (var form = Open())
            {
                Ui.Get<TextBox>(form, "txt_qtid").Text = "10086";
                var shown = Ui.Answer(() => Ui.Click(form, "btn_addqtid"));
                Assert.Equal(new[] { "添加成功！" }, shown);
                // Every identity field of the new row holds the QTID. gl takes the staff name,
                // which is admin here, userlevel is 1 and userstatus is 0.
                Assert.Equal("10086|10086|10086|10086|10086|admin|1|0",
                    Ui.Sql("select concat_ws('|', useremail, userphone, referrer, qtname, qtid, gl, userlevel, userstatus) from users where username='10086'"));
                // The stored password has 32 characters, so it differs from the 5-character QTID.
                Assert.Equal(32, ((string)Ui.Sql("select userpassword from users where username='10086'")).Length);
                Assert.Equal("10086", Ui.Get<DataGridView>(form, "dgv_qtid").Rows[0].Cells["qtid"].Value);
            }
        }

        /// <summary>
        /// The empty text, the text with a space and the text with a quote are all refused as badly
        /// formed. "0" passes that check but is refused as already taken by the row present after
        /// Ui.Reset.
        /// </summary>
        [Theory]
        [InlineData("", "请正确填写QT编号！")]
        [InlineData("12 34", "请正确填写QT编号！")]
        [InlineData("a'b", "请正确填写QT编号！")]
        [InlineData("0", "错误：qtid已经存在，请换一个试试！")]
        public void Add_refuses_an_empty_invalid_or_existing_QTID(string qtid, string message)
        {
            using (var form = Open())
            {
                Ui.Get<TextBox>(form, "txt_qtid").Text = qtid;
                Assert.Equal(new[] { message }, Ui.Answer(() => Ui.Click(form, "btn_addqtid")));
                // The count stays at the single row present after Ui.Reset, so a refused add
                // inserts nothing.
                Assert.Equal(1L, Ui.Sql("select count(*) from users"));
            }
        }
    }
}
