/*
 * Checks the startup path in Program.Main, ProcessOperator's error reporting, FrmUser built with
 * no staff member, and EntryDataTask with no element.
 */
using System;
using System.Windows.Forms;
using WebAutomation.WebAutomationTasks;
using Xunit;

namespace lorvazo.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Ui.Reset();
        }

        [Fact]
        public void Start_opens_the_named_window_as_the_staff_member()
        {
            string title = null;
            // admin is loaded into CPublic.M_users and the FrmRZTools window is run. The window's
            // title is recorded when the window is seen.
            Ui.Answer(() => Program.Main(new[] { "admin", "FrmRZTools" }), close: f =>
            {
                title = f.Text;
                return f is FrmRZTools;
            });
            Assert.Equal("会员-认证工具", title);
            Assert.Equal("admin", CPublic.M_users.userName);
        }

        [Fact]
        public void Start_with_an_unknown_staff_name_says_so_and_exits()
        {
            // An unknown name gives exactly one message naming it, and Main returns before running
            // any window.
            var shown = Ui.Answer(() => Program.Main(new[] { "nobody", "FrmRZTools" }), close: f => true);
            Assert.Equal(new[] { "用户nobody不存在！" }, shown);
            Assert.Null(CPublic.M_users);
        }

        [Fact]
        public void Background_work_exception_reaches_the_completed_event_and_FrmUser_shows_it()
        {
            Exception seen = null;
            var po = new waiting.ProcessOperator { MessageInfo = "正在执行中", BackgroundWork = () => { throw new InvalidOperationException("断开"); } };
            po.BackgroundWorkerCompleted += (s, e) => seen = e.BackGroundException;
            // Start blocks in ShowDialog until the worker's completed handler closes the form.
            // That handler raises the event with e.Error first, so the exception is already
            // recorded when Start returns.
            po.Start();
            Assert.Equal("断开", seen.Message);

            CPublic.M_users = null;
            // With no staff member, building FrmUser shows one message starting with 异常: instead
            // of throwing.
            var shown = Ui.Answer(() => new FrmUser().Dispose());
            Assert.Single(shown);
            Assert.StartsWith("异常:", shown[0]);
        }

        [Fact]
        public void EntryDataTask_without_an_element_returns_its_message()
        {
            // Execute with a null element returns a message string instead of throwing.
            Assert.StartsWith("Unable to fill value in input field: ", new EntryDataTask().Execute(null, "x"));
        }
    }
}
