using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 添加文件进度窗体: shown modally while a worker thread adds files; FileName_label names the
    /// file in hand. The worker closes it.
    /// </summary>
    public class LoadAddItem : Form
    {
        public Label FileName_label = new Label();
        private readonly int ownerThread = Thread.CurrentThread.ManagedThreadId;
        private readonly ManualResetEvent shown = new ManualResetEvent(false);

        public LoadAddItem()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 90);
            BackColor = Color.FromArgb(40, 40, 40);
            ForeColor = Color.White;
            Label title = new Label();
            title.Text = "Loading, please wait...";
            title.SetBounds(15, 12, 330, 20);
            ProgressBar bar = new ProgressBar();
            bar.Style = ProgressBarStyle.Marquee;
            bar.SetBounds(15, 36, 330, 14);
            FileName_label.SetBounds(15, 58, 330, 20);
            Controls.Add(title);
            Controls.Add(bar);
            Controls.Add(FileName_label);
            FormClosing += (s, e) => e.Cancel = e.CloseReason == CloseReason.UserClosing && !Forms.isFinishLoadAddItem;
        }

        /// <summary>
        /// Shows text in FileName_label; callable from any thread.
        /// </summary>
        public void GetLabelString(string text)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => GetLabelString(text)));
            else
                FileName_label.Text = text;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            shown.Set();
        }

        /// <summary>
        /// Closes the form on its own thread and waits for it, so that Forms.isFinishLoadAddItem,
        /// which the worker sets around this call, is still set while the form closes. A worker
        /// that ends before the form has shown waits for it first; a form already closed stays so.
        /// </summary>
        public new void Close()
        {
            if (Thread.CurrentThread.ManagedThreadId == ownerThread)
                base.Close();
            else if (shown.WaitOne(10000) && !IsDisposed && IsHandleCreated)
                Invoke(new MethodInvoker(base.Close));
        }
    }
}
