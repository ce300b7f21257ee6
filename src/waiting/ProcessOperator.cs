/*
 * Runs a piece of work on a BackgroundWorker while a small modal window shows a message, then
 * closes the window and raises BackgroundWorkerCompleted with the work's exception, or null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace waiting
{
    public class BackgroundWorkerEventArgs : EventArgs
    {
        public BackgroundWorkerEventArgs(Exception exception)
        {
            BackGroundException = exception;
        }

        /// <summary>
        /// 后台执行时出现的异常，没有时为null
        /// </summary>
        public Exception BackGroundException { get; private set; }
    }

    public class ProcessOperator
    {
        /// <summary>
        /// 等待画面显示的信息
        /// </summary>
        public string MessageInfo { get; set; }
        /// <summary>
        /// 后台执行的事情
        /// </summary>
        public Action BackgroundWork { get; set; }
        /// <summary>
        /// 后台执行完成
        /// </summary>
        public event EventHandler<BackgroundWorkerEventArgs> BackgroundWorkerCompleted;

        public void Start()
        {
            Form waitForm = new Form();
            waitForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            waitForm.ControlBox = false;
            waitForm.ShowInTaskbar = false;
            waitForm.StartPosition = FormStartPosition.CenterScreen;
            waitForm.ClientSize = new Size(240, 60);
            waitForm.Controls.Add(new Label { Text = MessageInfo, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate { BackgroundWork(); };
            worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
            {
                waitForm.Close();
                if (BackgroundWorkerCompleted != null)
                {
                    BackgroundWorkerCompleted(this, new BackgroundWorkerEventArgs(e.Error));
                }
            };
            worker.RunWorkerAsync();
            waitForm.ShowDialog();
            waitForm.Dispose();
        }
    }
}
