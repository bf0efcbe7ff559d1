/*
 * Gives WinForms forms a skinned, irregular shape and localized label text. SetRangFrm calls
 * GetFrmSize, which reads the window size from an XML skin named after the form and crops the
 * matching PNG through KiCut into TempBmp. It then resizes and centres the form, hooks OnPaint to
 * draw TempBmp, and clips the window to a polygon with stepped top corners. ChangLang loads a
 * language list and passes each direct child control to FillLangInfo, which sets Label text by
 * key. getControlInfo returns a control's Name from a caller-supplied type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace PublicUntility
{
    public class Fun
    {
        /// <summary>
        /// Filled through GetFrmSize's out parameter and drawn by every OnPaint handler this
        /// instance hooked, so a later SetRangFrm call replaces the image those forms paint.
        /// </summary>
        public Bitmap TempBmp;
        #region 处理窗口形状不规则
        /// <summary>
        /// 设置窗口大小，设置窗口形状，处理绘制事件 
        /// </summary>
        /// <param name="sender"></param>
        public void SetRangFrm(Form sender)
        {
            // Both stay 0 when the skin files are missing, which makes the size check below skip
            // all shaping.
            int FrmWidth;
            int FrmHeight;
            //1.获取背景图形及窗口大小
            GetFrmSize(out FrmWidth, out FrmHeight, sender.Name, out TempBmp);
            //简单判断 ，数值可调整
            if ((FrmWidth != 0) && (FrmHeight != 0) && (FrmWidth < 2000) && (FrmHeight < 2000))
            {
                // Null when the files are missing or KiCut rejected the crop; the form is then
                // left unchanged.
                if (TempBmp != null)
                {
                    //设置窗口大小
                    sender.Width = FrmWidth;
                    sender.Height = FrmHeight;
                    sender.StartPosition = FormStartPosition.CenterScreen;
                    sender.WindowState = FormWindowState.Normal;
                    //绘制背景图形
                    sender.Paint += new PaintEventHandler(OnPaint);
                    //转换背景图像为窗口形状
                    List<Point> points = new List<Point>();
                    // Read back from the form after assignment, so the outline follows the size
                    // the form actually accepted.
                    int right = sender.Width;
                    int bottom = sender.Height;
                    // Traces the top-left corner as a staircase from (0,5) to (5,0); the points
                    // (1,3), (2,2) and (3,1) step diagonally and cut off a roughly 5-pixel round
                    // corner.
                    points.Add(new Point(0, 5));
                    points.Add(new Point(1, 5));
                    points.Add(new Point(1, 3));
                    points.Add(new Point(2, 3));
                    points.Add(new Point(2, 2));
                    points.Add(new Point(3, 2));
                    points.Add(new Point(3, 1));
                    points.Add(new Point(5, 1));
                    points.Add(new Point(5, 0));

                    // Mirrors the top-left staircase at the top-right, with offsets measured back
                    // from the right edge.
                    points.Add(new Point(right - 5, 0));
                    points.Add(new Point(right - 5, 1));
                    points.Add(new Point(right - 3, 1));
                    points.Add(new Point(right - 3, 2));
                    points.Add(new Point(right - 2, 2));
                    points.Add(new Point(right - 2, 3));
                    points.Add(new Point(right - 1, 3));
                    points.Add(new Point(right - 1, 5));
                    points.Add(new Point(right, 5));

                    // The repeated (right,bottom) and (0,bottom) vertices add no extra shape, so
                    // the bottom corners stay square; the polygon closes back to (0,5) on its own.
                    points.Add(new Point(right, bottom));
                    points.Add(new Point(right, bottom));
                    points.Add(new Point(right, bottom));
                    points.Add(new Point(right, bottom));
                    points.Add(new Point(right, bottom));

                    points.Add(new Point(right, bottom));
                    points.Add(new Point(right, bottom));
                    points.Add(new Point(right, bottom));
                    points.Add(new Point(right, bottom));

                    points.Add(new Point(0, bottom));
                    points.Add(new Point(0, bottom));
                    points.Add(new Point(0, bottom));
                    points.Add(new Point(0, bottom));
                    points.Add(new Point(0, bottom));

                    points.Add(new Point(0, bottom));
                    points.Add(new Point(0, bottom));
                    points.Add(new Point(0, bottom));
                    points.Add(new Point(0, bottom));
                    // The region clips the window to the polygon, so pixels outside the stepped
                    // corners are not shown.
                    GraphicsPath graphicsPath = new GraphicsPath();
                    graphicsPath.AddPolygon(points.ToArray());
                    sender.Region = new Region(graphicsPath);
                }
            }
        }
        /// <summary>
        /// 绘制窗口要显示的位图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnPaint(object sender, PaintEventArgs e)
        {
            // Copies TempBmp unscaled from the top-left; it must be set before this handler runs,
            // which SetRangFrm ensures by hooking it only after a non-null bitmap.
            e.Graphics.DrawImage(TempBmp, new Point(0, 0));
        }
        /// <summary>
        /// 获得显示背景图形的位图及图形大小 
        /// </summary>
        /// <param name="FrmWidth"></param>
        /// <param name="FrmHeight"></param>
        /// <param name="CurrFrmName"></param>
        /// <param name="TempBmp"></param>
        public void GetFrmSize(out int FrmWidth, out int FrmHeight, string CurrFrmName, out Bitmap TempBmp)
        {
            // Defaults returned to the caller when either skin file is absent; SetRangFrm treats 0
            // width or height as "no skin".
            FrmWidth = 0;
            FrmHeight = 0;
            TempBmp = null;
            // Both files are named after the form's Name under skins\default in the startup
            // folder; Windows accepts the mixed slash styles in the two paths.
            string skinFile = Application.StartupPath + "\\skins\\default\\" + CurrFrmName + @".xml";
            string picFile = Application.StartupPath + "/skins/default/" + CurrFrmName + @".png";
            if (!(File.Exists(skinFile) && File.Exists(picFile)))
            {
                return;

            }
            //1.通过配置文件获取窗口大小
            XmlDocument doc = new XmlDocument();
            doc.Load(skinFile);
            // Expects a Skin root with an Item child holding FrmWidth and FrmHeight attributes; a
            // missing Item gives a null element and an exception, and a missing attribute yields
            // "", which Convert.ToInt32 rejects with FormatException.
            XmlElement ele = (XmlElement)doc.SelectSingleNode("/Skin/Item");    //选择一些结点
            FrmWidth = Convert.ToInt32(ele.GetAttribute("FrmWidth"));
            FrmHeight = Convert.ToInt32(ele.GetAttribute("FrmHeight"));
            // The using block releases the loaded PNG once KiCut has drawn it into a new bitmap,
            // so TempBmp does not depend on the file.
            using (Bitmap picBmp = new Bitmap(picFile))
                TempBmp = KiCut(picBmp, 0, 0, FrmWidth, FrmHeight);
        }
        /// <summary> 
        /// 笛卡尔切图：用来随意剪裁图片，返回剪裁后的图片 
        /// </summary> 
        /// <param name="source">原图片</param> 
        /// <param name="StartX">开始真X</param> 
        /// <param name="StartY">开始真Y</param> 
        /// <param name="iWidth">宽度</param> 
        /// <param name="iHeight">高度</param> 
        /// <returns>剪裁后的图片</returns> 
        public Bitmap KiCut(Bitmap source, int StartX, int StartY, int iWidth, int iHeight)
        {
            // Returns null for a null source or a start point outside the image.
            if (source == null)
            {
                return null;
            }
            int w = source.Width;
            int h = source.Height;
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            // Clamps the crop to the image edge: a 300-pixel-wide image with StartX 0 and iWidth
            // 400 gives iWidth 300.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            try
            {
                // Reuses the source pixel format; invalid sizes or pixel formats Graphics cannot
                // draw into throw here and fall to the catch, which returns null.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, source.PixelFormat);
                Graphics g = Graphics.FromImage(bmpOut);
                // Source and destination rectangles have the same size, so pixels are copied 1:1
                // without scaling.
                g.DrawImage(source, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return bmpOut;
            }
            catch
            {
                return null;
            }
        }
        #endregion
        #region 窗口控件语言

        /// <summary>
        /// 加载窗口控件语言
        /// </summary>
        /// <param name="SelFrm"></param>
        /// <param name="LanguageNameStr"></param>
        public void ChangLang(Form SelFrm, string LanguageNameStr)
        {
            // An empty name falls back to en_us; null is not equal to "" and passes through
            // unchanged.
            if (LanguageNameStr == "")
            {
                LanguageNameStr = "en_us";
            }
            StringList langList = new StringList();
            langList.LoadFromFile(Application.StartupPath + "\\Lang\\" + LanguageNameStr + ".lan");
            // Visits only the form's direct children, so controls inside panels or group boxes are
            // not translated.
            for (int i = 0; i < SelFrm.Controls.Count; i++)
            {
                if (SelFrm.Controls[i] != null)
                {
                    FillLangInfo(SelFrm, SelFrm.Controls[i], langList);
                }
            }
        }

        /// <summary>
        /// 填写窗口控件的语言 
        /// </summary>
        /// <param name="SelFrm"></param>
        /// <param name="control"></param>
        /// <param name="langList"></param>
        public void FillLangInfo(Form SelFrm, Control control, StringList langList)
        {
            // Keys take the form FormName.ControlName.Caption, for example
            // "MainFrm.lblTitle.Caption"; only Label and its subclasses are changed, and the text
            // stays as it is when the key is absent.
            string FrmCtrl = SelFrm.Name + "." + control.Name + ".";
            if (control is Label)
            {
                string key = FrmCtrl + "Caption";
                if (langList.IndexOf(key) >= 0)
                {
                    ((Label)control).Text = langList.GetValue(key);
                }
            }
        }

        //获取控件信息
        public void getControlInfo(string SenderType, object sender, out string ControlName)
        {
            // Switches on the name the caller passes, not on sender's runtime type; a mismatched
            // name makes the cast throw InvalidCastException, and an unlisted name yields an empty
            // string.
            switch (SenderType)
            {
                case @"Button":
                    ControlName = ((Button)sender).Name;
                    break;
                case @"Label":
                    ControlName = ((Label)sender).Name;
                    break;
                case @"TextBox":
                    ControlName = ((TextBox)sender).Name;
                    break;
                case @"PictureBox":
                    ControlName = ((PictureBox)sender).Name;
                    break;
                case @"ComboBox":
                    ControlName = ((ComboBox)sender).Name;
                    break;
                case @"GroupBox":
                    ControlName = ((GroupBox)sender).Name;
                    break;
                case @"Panel":
                    ControlName = ((Panel)sender).Name;
                    break;
                case @"CheckBox":
                    ControlName = ((CheckBox)sender).Name;
                    break;
                case @"RadioButton":
                    ControlName = ((RadioButton)sender).Name;
                    break;
                case @"TrackBar":
                    ControlName = ((TrackBar)sender).Name;
                    break;
                case @"LinkLabel":
                    ControlName = ((LinkLabel)sender).Name;
                    break;
                default:
                    ControlName = String.Empty;
                    break;
            }
        }
        #endregion
    }
}
