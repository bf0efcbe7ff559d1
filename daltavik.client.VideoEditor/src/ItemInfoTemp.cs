using System.Drawing;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 创建媒体库项目的参数，由工作线程交给 UI 线程的 CreateItem
    /// </summary>
    public class ItemInfoTemp
    {
        public Image itemImage;
        public int imageWidth;
        public int imageHeight;
        public string filePath;
        public string imageName;
        public string fileThumiPath;
        public double duration;
        public int type;
    }
}
