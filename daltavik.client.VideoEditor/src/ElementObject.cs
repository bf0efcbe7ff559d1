using System.Windows.Forms;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 界面元素对象: the language ("en_us") and the form it applies to.
    /// </summary>
    public class ElementObject
    {
        public string CurrLangStr { get; set; }
        public Form ActiveFrm { get; set; }
    }
}
