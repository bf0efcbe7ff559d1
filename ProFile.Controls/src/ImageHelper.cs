/*
 * Reads the icon rectangles of one named section of an icon XML file and cuts single icons out of
 * the sprite sheet. A caller first gets the rectangles and the sheet's file name from
 * getImageScopeFromXML, loads that sheet, then passes one rectangle's coordinates to
 * getImageFromImageFile for each icon.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace Profile
{
    /// <summary>
    /// 图标XML与拼图(sprite sheet)的读取。图标XML的格式:
    /// &lt;Icons&gt;&lt;ProfileIcons image="ProfileIcons.png"&gt;&lt;Icon name="mp4" x="0" y="0" width="74" height="74" /&gt;...
    /// 每个段落以 image 属性指明自己在 Skins 目录下的拼图文件。
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 读取一个段落: 返回 图标名 -> 拼图中的位置, imageFilePath 返回该段落的拼图文件名。
        /// 段落不存在时返回空词典, imageFilePath 为空串。
        /// </summary>
        public static Dictionary<string, Rectangle> getImageScopeFromXML(string fileName, out string imageFilePath, string scope)
        {
            Dictionary<string, Rectangle> icons = new Dictionary<string, Rectangle>();
            imageFilePath = string.Empty;
            XmlDocument XMLDoc = new XmlDocument();
            // No resolver, so external DTDs and entities are not fetched while loading.
            XMLDoc.XmlResolver = null;
            XMLDoc.Load(fileName);
            // The first direct child element of the root with this name.
            XmlElement section = XMLDoc.DocumentElement[scope];
            if (section == null)
                return icons;
            imageFilePath = section.GetAttribute("image");
            foreach (XmlNode node in section.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                // Text, comments and other non-Icon children are skipped.
                if (element == null || element.LocalName != "Icon")
                    continue;
                // A repeated name overwrites the earlier rectangle; a missing or non-numeric
                // coordinate makes int.Parse throw.
                icons[element.GetAttribute("name")] = new Rectangle(
                    int.Parse(element.GetAttribute("x")), int.Parse(element.GetAttribute("y")),
                    int.Parse(element.GetAttribute("width")), int.Parse(element.GetAttribute("height")));
            }
            return icons;
        }

        /// <summary>
        /// 从拼图中截取一块; 空区域(图标名未找到时)返回 null。
        /// </summary>
        public static Bitmap getImageFromImageFile(Bitmap image, int x, int y, int width, int height)
        {
            // A zero-size rectangle, such as a default Rectangle, returns null instead of making
            // the Bitmap constructor throw.
            if (width <= 0 || height <= 0)
                return null;
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Copies the source rectangle at pixel scale into a new bitmap that the caller
                // then owns.
                g.DrawImage(image, new Rectangle(0, 0, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
            }
            return bmp;
        }
    }
}
