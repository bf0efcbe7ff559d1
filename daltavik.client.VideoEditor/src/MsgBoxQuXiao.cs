using System.Windows.Forms;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 是/否/取消 消息框
    /// </summary>
    public static class MsgBoxQuXiao
    {
        /// <summary>
        /// Returns "Yes", "No" or "Cancel" (also when the box is closed).
        /// </summary>
        public static string QuXiaoShow(string title, string text, int style)
        {
            return MsgBox.Ask(title, text, HorizontalAlignment.Center, DialogResult.Yes, DialogResult.No, DialogResult.Cancel).ToString();
        }
    }
}
