using PublicUntility;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 全局窗体: the forms that the start and the loaders share.
    /// </summary>
    public static class Forms
    {
        public static Loading loading;
        public static LoadAddItem loadAddItem;
        /// <summary>
        /// Set before loading.Close(): only then may the splash close.
        /// </summary>
        public static bool isFinish;
        /// <summary>
        /// Set before loadAddItem.Close(): only then may the progress form close.
        /// </summary>
        public static bool isFinishLoadAddItem;
        public static MainForm mainForm;
        public static Regist regist;
    }
}
