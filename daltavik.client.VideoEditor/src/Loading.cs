using System.Drawing;
using System.Windows.Forms;
using PublicUntility;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 启动画面: shown while MainForm loads; lbl_Initializing tells the current step.
    /// </summary>
    public class Loading : Form
    {
        public Label lbl_Initializing = new Label();

        public Loading()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 140);
            BackColor = Color.FromArgb(40, 40, 40);
            ForeColor = Color.White;
            Label title = new Label();
            title.Text = ParamLists.CompanyName + " " + ParamLists.ProdectName;
            title.Font = new Font(Font.FontFamily, 16F, FontStyle.Bold);
            title.SetBounds(20, 30, 380, 40);
            lbl_Initializing.Text = "Initializing...";
            lbl_Initializing.SetBounds(20, 100, 380, 20);
            Controls.Add(title);
            Controls.Add(lbl_Initializing);
            FormClosing += (s, e) => e.Cancel = e.CloseReason == CloseReason.UserClosing && !Forms.isFinish;
        }

        /// <summary>
        /// Shows text as the current step; callable from any thread.
        /// </summary>
        public void GetLabelString(string text)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => GetLabelString(text)));
            else
            {
                lbl_Initializing.Text = text;
                lbl_Initializing.Refresh();
            }
        }

        /// <summary>
        /// Closes the splash on its own thread; the caller sets Forms.isFinish first.
        /// </summary>
        public new void Close()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(base.Close));
            else
                base.Close();
        }
    }
}
