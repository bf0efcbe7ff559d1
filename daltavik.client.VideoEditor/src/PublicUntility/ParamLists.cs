/*
 * Holds editor state for the whole process in static fields of ParamLists. Most of it is
 * dictionaries keyed by a timeline item id, alongside a few pure helpers that turn control
 * positions into percentages, milliseconds and offsets. Any form can read or write these fields
 * directly, so a value stored by one panel is exactly what every other panel sees next. An entry
 * exists only once some code has added it under that id; reading with the indexer, as MainForm
 * does with dicVideoSetting, throws KeyNotFoundException for an id never added. OverPopup
 * separately wraps a single item id fixed when the object is built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using static PublicUntility.VideoBuilderEditor;

namespace PublicUntility
{
    /// <summary>
    /// cover添加转场弹出层控制类
    /// </summary>
    public class OverPopup
    {
        /// <summary>
        /// The constructor is the only place the id is set, because the itemId property below has a
        /// getter and no setter; each OverPopup therefore stays bound to one item for its whole
        /// life.
        /// </summary>
        public OverPopup(int itemId)
        {
            m_ItemId = itemId;
        }

        /// <summary>
        /// The initializer of 0 runs before the constructor body, which always overwrites it with
        /// the passed id, so 0 is never observable through itemId.
        /// </summary>
        private int m_ItemId = 0;

        /// <summary>
        /// 玩成一个项目创建时调用一次
        /// </summary>
        public int itemId
        {
            // Read-only view of the id captured at construction; callers cannot retarget an
            // existing OverPopup to another item and must create a new one instead.
            get { return m_ItemId; }
        }
    }

     /// <summary>
    /// 参数列表（用于储存参数）
    /// </summary>
    public class ParamLists
    {
        #region Track_Trans 切换动画进度条
        /// <summary>
        ///  切换动画进度条: <int>为time 
        /// </summary>
        public static Dictionary<int, int> dicProgressBarTranTime = new Dictionary<int, int>();

        /// <summary>
        /// 切换动画进度条: 最大值
        /// </summary>
        public static int progressBarTranMax = 0;

        /// <summary>
        /// 切换动画进度条: 最小值
        /// </summary>
        public static int progressBarTranMin = 0;

        /// <summary>
        /// 切换动画进度条: 每秒移动基数
        /// </summary>
        public static int progressBarTranCoefficient = 10;

        #endregion

        #region PictureBox_settingColor 视频设置关闭按钮Tag
        /// <summary>
        /// 视频设置:关闭按钮Tag
        /// </summary>
        public static bool PictureBoxSettingColorTag = true;
        #endregion

        #region Track_Volume 视频音量设置条
        /// <summary>
        ///视频音量设置条<itemId, >
        /// </summary>
        public static Dictionary<int, int> dicTrackVolume = new Dictionary<int, int>();
        #endregion
        #region Track_FadeIn 视频自动淡入
        /// <summary>
        /// 声音淡入<GroupBox_AdioType/>视频自动淡入<FIAutomatic_IB/>
        /// </summary>
        public static Dictionary<int, bool> dicFI_IB = new Dictionary<int, bool>();

        /// <summary>
        /// 声音淡入<GroupBox_AdioType/>视频自动淡入time
        /// </summary>
        public static Dictionary<int, int> dicFI_Time = new Dictionary<int, int>();


        /// <summary>
        /// 声音淡出<GroupBox_AdioType/>视频自动淡出<FOAutomatic_IB/>
        /// </summary>
        public static Dictionary<int, bool> dicFO_IB = new Dictionary<int, bool>();

        /// <summary>
        ///  声音淡入<GroupBox_AdioType/>视频自动淡出time
        /// </summary>
        public static Dictionary<int, int> dicFO_Time = new Dictionary<int, int>();

        /// <summary>
        ///  声音淡入<GroupBox_AdioType/>视频自动淡出pictureDragR_Y
        /// </summary>
        public static Dictionary<int, int> dicFO_PictureDragR_Y = new Dictionary<int, int>();

        /// <summary>
        /// 视频自动淡入<FIAutomatic_IB/>
        /// </summary>
        public static bool FIAutomaticTag = false;

        /// <summary>
        /// 视频自动淡出<FOAutomatic_IB/>
        /// </summary>
        public static bool FOAutomaticTag = false;
        #endregion

        #region panel_CropSetting 裁剪设置 面板显示项
        /// <summary>
        /// A plain static int that starts at 1; like every member of ParamLists, it is shared by
        /// all code in the process, so whichever panel writes it last decides what the next reader
        /// sees.
        /// </summary>
        public static int PanelCropSettingShow = 1;
        #endregion
        #region Panel_CropSettingList[0]裁剪坐标
        /// <summary>
        /// The members get implicit values in declaration order, from Rotrate90Left = 0 to Zoom =
        /// 4. Inserting or reordering members changes those numbers for any code that casts or
        /// stores them as integers, so new members belong at the end.
        /// </summary>
        public enum RotationMenthod
        {
            Rotrate90Left,
            Rotate90Right,
            FlipTopBottom,
            FlipLeftRight,
            /// <summary>
            /// Zoom is the last member, so it has the value 4. lstRotationMenthod below keeps the
            /// operations in the order they were added, and duplicates are allowed since it is a
            /// List.
            /// </summary>
            Zoom
        }

        /// <summary>
        /// 记录裁剪用
        /// </summary>
        public static List<RotationMenthod> lstRotationMenthod = new List<RotationMenthod>();
        #endregion
        #region Track_Trans1 切换动画选择类
        /// <summary>
        /// 切换动画选择类
        /// itemId,transitionId
        /// </summary>
        public static Dictionary<int, Transition> dicTransItem = new Dictionary<int, Transition>();
        /// <summary>
        /// 根据Album包大小和0-255位置动态计算X轴
        /// </summary>
        /// <param name="maxRange">Album个数</param>
        /// <param name="max">0-255</param>
        /// <returns></returns>
        public static int ShowMaskTagX(double maxRange, int max, int len)
        {
            // x stays 0 for any maxRange that none of the branches below match. Because maxRange
            // is a double, values such as 1.5 or 4.5 fall between the ranges and also give 0.
            int x = 0;
            // Zero or negative counts are turned into 1 so that they take the first branch and
            // give 0 without reaching the divisions by len.
            maxRange = maxRange <= 0 ? 1 : maxRange;
            // The base step shrinks as maxRange grows: 128 for 2 to 4, 64 for 5 to 15, 32 above
            // 15. The result is max times (base / len) in integer division, so the quotient is
            // truncated before multiplying. For example, maxRange 3, max 10, len 4 gives 10 * (128
            // / 4) = 320, while len 3 gives 10 * 42 = 420. A len larger than the base makes the
            // step 0, and a len of 0 throws DivideByZeroException in every branch except maxRange
            // == 1.
            if (maxRange == 1)
                x = 0;
            else if (maxRange >= 2 && maxRange <= 4)
                x = max * (128 / len);
            else if (maxRange >= 5 && maxRange <= 15)
                x = max * (64 / len);
            else if (maxRange > 15)
                x = max * (32 / len);

            // Returns the absolute value, so a negative max (or a negative len) still yields a
            // non-negative offset; for example, max -5 with maxRange 3 and len 4 gives 160 instead
            // of -160.
            return (x >= 0) ? x : -x;
        }
        #endregion

        #region Track_Brightness 视频设置亮度调整条/Track_Contrast 视频设置对比度调整条/Track_Saturation 视频设置饱和度调整条/Track_Hue 视频设置Hue
        /// <summary>
        /// 视频设置亮度调整条/视频设置对比度调整条/视频设置饱和度调整条/视频设置Hue调整条
        /// </summary>
        public static Dictionary<int,VideoAdjust> dicVideoSetting = new Dictionary<int,VideoAdjust>();

        /// <summary>
        /// 根据TrackBar宽度和0-100范围计算X轴
        /// </summary>
        /// <param name="trackBarPoint"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int GetTrackBarValue(int trackBarPoint, int max)
        {
            // Multiplying before dividing keeps precision in integer arithmetic, and the result is
            // truncated toward zero. For example, trackBarPoint 50 with max 200 gives 5000 / 200 =
            // 25, and 1 with max 3 gives 33. A max of 0 returns 0 instead of dividing.
            return max == 0 ? 0 : trackBarPoint * 100 / max;
        }
        #endregion

        #region panel_AudioSetting/DragPicture_FadeInR 淡出
        /// <summary>
        /// 淡出
        /// </summary>
        public static int FadeInX = 68;
        #endregion

        #region panel_AudioSetting/DragPicture_FadeOutR 淡入
        /// <summary>
        ///淡入
        /// </summary>
        public static int FadeOutX = 68;
        #endregion

        #region Album 添加转场
        /// <summary>
        ///ItemId,TransitionId.
        /// </summary>
        public static Dictionary<int, List<int>> dicTranId = new Dictionary<int, List<int>>();
        #endregion

        #region timeAxisNew添加新的字幕数据

        /// <summary>
        /// 新弹出添加新的字幕特效时的字幕文本
        /// </summary>
        public static string SubtitleTexting = "";


        /// <summary>
        /// 新弹出添加新的字幕特效时的开始时间
        /// </summary>
        public static int SubtitleStartTime = 0;

        /// <summary>
        /// 新弹出添加新的字幕特效时的总时长
        /// </summary>
        public static int SubtitleAllTime = 0;
        #endregion

        #region 字幕特效各个属性值

        ///// <summary>
        ///// 字幕displayMode属性值：可以为：-1，0， 1：-1：既显示名称也显示按键（但不允许删除和编辑），0：只显示名称（不允许删除和编辑）1：既显示名称也显示按键（允许删除和编辑）
        ///// </summary>
        public static Dictionary<int, int> dicSubDisplayMode = new Dictionary<int, int>();

        ///// <summary>
        ///// 字幕AllowDelete属性值：可以为：true,false：false:但不允许删除
        ///// </summary>
        public static Dictionary<int, bool> dicSubAllowDelete = new Dictionary<int, bool>();

        ///// <summary>
        ///// 字幕AllowEdit属性值：可以为：true,false：false:但不允许编辑
        ///// </summary>
        public static Dictionary<int, bool> dicSubAllowEdit = new Dictionary<int, bool>();

        ///// <summary>
        ///// 字幕AllowMove属性值：可以为：true,false：false:不允许移动
        ///// </summary>
        public static Dictionary<int, bool> dicSubAllowMove = new Dictionary<int, bool>();

        ///// <summary>
        ///// 字幕AllowScale属性值：可以为：true,false：false:不允许缩放
        ///// </summary>
        public static Dictionary<int, bool> dicSubAllowScale = new Dictionary<int, bool>();

        ///// <summary>
        ///// 字幕AllowBlank属性值：可以为：true,false：false:不允许插到空白处
        ///// </summary>
        public static Dictionary<int, bool> dicSubAllowBlank = new Dictionary<int, bool>();
        ///// <summary>
        ///// 字幕startPoint属性值
        ///// </summary>
        public static Dictionary<int, double> dicSubStartPoint = new Dictionary<int, double>();
        #endregion

        #region 音频数据保存
        /// <summary>
        /// 音频时间开始时间
        /// </summary>
        public static Dictionary<int, int> dicStartTime = new Dictionary<int, int>();

        /// <summary>
        /// 音频总时间
        /// </summary>
        public static Dictionary<int, int> dicFullTime = new Dictionary<int, int>();

        /// <summary>
        /// 音频倍速（按1.25递加，最大8.75）
        /// </summary>
        public static Dictionary<int, int> dicDoubleSpee = new Dictionary<int, int>();

        /// <summary>
        /// 音频淡入
        /// </summary>
        public static Dictionary<int, int> dicAudioTypeFI = new Dictionary<int, int>();

        /// <summary>
        /// 音频淡出
        /// </summary>
        public static Dictionary<int, int> dicAudioTypeFO = new Dictionary<int, int>();

        /// <summary>
        /// 音频淡入(淡出)修改线的位置
        /// </summary>
        public static Dictionary<int, int> dicGBAudioTypeTop = new Dictionary<int, int>();
        #endregion

        #region 页面切换相关的方法

        #region 音频(淡入,淡出)通用的方法
        /// <summary>
        /// 根据值返回对应的比例值
        /// </summary>
        /// <param name="value">控件当前X轴值</param>
        /// <param name="point1">控件X点</param>
        /// <param name="point2">音频GroupBox</param>
        /// <returns>返回百分比例</returns>
        public static int ReturnRatio(int value, int point1, int point2)
        {
            // The sum value + point1 is divided by point2 in double arithmetic, scaled to a
            // percentage and then truncated toward zero by the int cast. For example, value 20,
            // point1 10, point2 200 gives 30 / 200 * 100 = 15, and a sum of 299 gives 149 rather
            // than 149.5. For a meaningful percentage, point2 has to be non-zero.
            return (int)(((double)(value + point1)) / ((double)point2) * 100);
        }


        /// <summary>
        /// 根据值返回对应的秒数
        /// </summary>
        /// <param name="ratio">控件ratio</param>
        /// <param name="totalTime">总时间</param>
        /// <returns>返回秒数</returns>
        public static int ReturnSeconds(int ratio, int totalTime)
        {
            // totalTime is multiplied by 1000 before the ratio is applied, so with totalTime in
            // seconds the result is in milliseconds. For example, ratio 25 with totalTime 8 gives
            // 8000 * 25 / 100 = 2000. Multiplying first keeps integer precision, and the final
            // division truncates toward zero.
            return (totalTime * 1000) * ratio / 100;
        }
        #endregion

        #region panel_AudioSetting.label_FadeIn音频淡入
        /// <summary>
        /// panel_AudioSetting.label_FadeIn音频淡入<itemId,Ratio>
        /// </summary>
        public static Dictionary<int, int> dicFIRatio = new Dictionary<int, int>();

        /// <summary>
        /// panel_AudioSetting.label_FadeIn音频淡入<itemId,Tag>
        /// </summary>
        public static Dictionary<int, bool> dicFITag = new Dictionary<int, bool>();
        #endregion

        #region panel_AudioSetting.label_FadeOut音频淡出
        /// <summary>
        /// panel_AudioSetting.label_FadeOut音频淡出<itemId,Radio>
        /// </summary>
        public static Dictionary<int, int> dicFORadio = new Dictionary<int, int>();

        /// <summary>
        /// panel_AudioSetting.label_FadeOut音频淡出<itemId,Tag>
        /// </summary>
        public static Dictionary<int, bool> dicFOTag = new Dictionary<int, bool>();
        #endregion

        #region panel_AudioSetting.FIAutomatic_IB/panel_AudioSetting.label_FadeIn声音淡入
        /// <summary>
        /// 声音淡入<FIAutomatic_IB>
        /// </summary>
        public static Dictionary<int, bool> dicFIAutomatic_IB = new Dictionary<int, bool>();

        /// <summary>
        /// 声音淡入Time
        /// </summary>
        public static Dictionary<int, int> dicFIAutomatic_Time = new Dictionary<int, int>();
        #endregion

        #region panel_AudioSetting.FOAutomatic_IB/panel_AudioSetting.label_FadeOut声音淡出
        /// <summary>
        /// 声音淡出<FIAutomatic_IB>
        /// </summary>
        public static Dictionary<int, bool> dicFOAutomatic_IB = new Dictionary<int, bool>();

        /// <summary>
        /// 声音淡出Time
        /// </summary>
        public static Dictionary<int, int> dicFOAutomatic_Time = new Dictionary<int, int>();

        /// <summary>
        /// 淡出TextBox.Text
        /// </summary>
        public static Dictionary<int, string> dicFOTextBox_Text = new Dictionary<int, string>();

        /// <summary>
        /// panel_AudioSetting.pictureDragR_FOY
        /// </summary>
        public static Dictionary<int, int> dicFOpictureDragR_Y = new Dictionary<int, int>();
        #endregion

#region Track_Volume 视频音量设置条
/// <summary>
///视频音量设置条
/// </summary>
public static int VolumeTrackBarScoll = 0;
#endregion
    #endregion

#region effect特技
#region Transform 涂色转动
        /// <summary>
        /// 涂色转动<itemId,0-255>
        /// </summary>
        public static Dictionary<int, int> dicTransform = new Dictionary<int, int>();
        #endregion

        #region Burn 燃烧
        /// <summary>
        /// 燃烧<itemId,0-255>
        /// </summary>
        public static Dictionary<int, int> dicBurn = new Dictionary<int, int>();
        #endregion

        #region ToneMapping 油画
        /// <summary>
        /// 油画<itemId,0-255>
        /// </summary>
        public static Dictionary<int, int> dicToneMapping = new Dictionary<int, int>();


        /// <summary>
        /// 油画-阈值Tag(0-2)
        /// </summary>
        public static Dictionary<int, int> dicRB_ShowToneMapping_1_1_Tag = new Dictionary<int, int>();
        #endregion

        #region Crayon 铅笔
        /// <summary>
        /// 铅笔<itemId,0-255>
        /// </summary>
        public static Dictionary<int, int> dicCrayon = new Dictionary<int, int>();
        #endregion
        #region ColourPop 彩色突出
        /// <summary>
        /// 彩色突出<itemId,0-255>
        /// </summary>
        public static Dictionary<int, int> dicColourPop = new Dictionary<int, int>();

        /// <summary> 
        /// 彩色突出label_ColourSel颜色<itemId,Color>
        /// </summary>
        public static Dictionary<int, uint> dicLabel_ColourSel = new Dictionary<int, uint>();
        #endregion

#region videoSettingProperty_GhostInvert-- 鬼影拷贝
        /// <summary>
        /// 鬼影拷贝<itemId,0-255>
        /// </summary>
        public static Dictionary<int, int> videoSettingProperty_GhostInvert = new Dictionary<int, int>();
        #endregion
        #endregion

        #region Particle_IB 闪烁粒子选中状态
        /// <summary>
        /// 闪烁粒子选中状态 <itemId,Selected>
        /// </summary>
        public static Dictionary<int, bool> dicVideoPartic = new Dictionary<int, bool>();
        #endregion

        #region 2013.4.18乱七八遭
        /// <summary>
        /// 视频特技效果组ID
        /// </summary>
        public static Dictionary<int, int> dicEffectTransfromID = new Dictionary<int, int>();

        /// <summary>
        /// 视频片头
        /// </summary>
        public static Dictionary<int, bool> videoPatOpenCloseTitle = new Dictionary<int, bool>();
        #endregion

        #region 程序信息/默认路径
        public static string CompanyName = "EvreTix";
        public static string ProdectName = "Video Editor";
        public static string VersionType = "Std";
        /// <summary>
        /// 注册状态: nonzero = unregistered. No key exists, so nothing in the program sets it to 0.
        /// </summary>
        public static int IsRegist = 1;
        /// <summary>
        /// "#from=" tag appended to the web page addresses.
        /// </summary>
        public static string LinkID = "Std";
        /// <summary>
        /// 当前项目文件(.dvep)路径; "" until the project is saved or opened.
        /// </summary>
        public static string ProjectFilePath = "";
        /// <summary>
        /// 截图、导出、缩略图目录: under the user's documents folder, created at start.
        /// </summary>
        public static string PhotoPath = DefaultFolder("Snapshot");
        public static string ConvertPath = DefaultFolder("Output");
        public static string ThumbnailPath = DefaultFolder("Thumbnail");

        private static string DefaultFolder(string name)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), CompanyName + " " + ProdectName, name);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 故事板空位、转场空位、转场占位图片
        /// </summary>
        public static string imgThur = System.Windows.Forms.Application.StartupPath + "/Thumbnail/imgThur.png";
        public static string tranGap = System.Windows.Forms.Application.StartupPath + "/Thumbnail/tranGap.png";
        public static string tranPlan = System.Windows.Forms.Application.StartupPath + "/Thumbnail/tranPlan.png";
        #endregion

        #region 媒体库/播放器
        /// <summary>
        /// 当前播放器中文件的路径
        /// </summary>
        public static string playerFilePath = "";
        /// <summary>
        /// 主音量 (trackBar_Volume)
        /// </summary>
        public static int Volume = 80;
        /// <summary>
        /// 截图格式
        /// </summary>
        public static ImageFormat PhotoFormat = ImageFormat.Jpeg;
        public static string[] picExNameArr = { ".jpg", ".jpeg", ".png", ".bmp", ".JPG", ".JPEG", ".PNG", ".BMP" };
        public static int TimeLineVideoCount = 0;
        public static int TimeLineTransitionCount = 0;
        /// <summary>
        /// 视频库、图片库、音频库中的文件路径
        /// </summary>
        public static List<string> listTitleString = new List<string>();
        public static List<string> listImage = new List<string>();
        public static List<string> listAudio = new List<string>();
        /// <summary>
        /// 视频库: 文件路径 -> 缩略图路径 / 时长(秒)
        /// </summary>
        public static Dictionary<string, string> dicTitleImage = new Dictionary<string, string>();
        public static Dictionary<string, long> dicDuration = new Dictionary<string, long>();
        public static List<string> listThumbnail = new List<string>();
        /// <summary>
        /// 时间轴项目设置 <itemId, >
        /// </summary>
        public static Dictionary<int, AudioSettings> dicAudioSetting = new Dictionary<int, AudioSettings>();
        public static Dictionary<int, CropRect> dicCropSetting = new Dictionary<int, CropRect>();
        public static Dictionary<int, SubtitleItem> dicTextSetting = new Dictionary<int, SubtitleItem>();
        #endregion

        #region 工具方法
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);

        /// <summary>
        /// 文件的MD5 (32 lower-case hex digits)
        /// </summary>
        public static string GetMD5(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// 秒数 -> "hh:mm:ss"
        /// </summary>
        public static string returnFullTimes(long seconds)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }

        /// <summary>
        /// 截取过长的文件名用于显示 (32 bytes, see TrimString)
        /// </summary>
        public static string SubString(string str)
        {
            return TrimString(str, 32);
        }

        /// <summary>
        /// 按字节截取: a character above 127 counts two bytes, others one; a longer string is cut
        /// to len bytes and ends in "...". Given its UTF-16 byte count a string stays whole.
        /// </summary>
        public static string TrimString(string str, int len)
        {
            int bytes = 0;
            for (int i = 0; i < str.Length; i++)
            {
                bytes += str[i] > 127 ? 2 : 1;
                if (bytes > len)
                    return str.Substring(0, i) + "...";
            }
            return str;
        }

        /// <summary>
        /// 结束该名称的所有进程
        /// </summary>
        public static void DelProcessByName(string name)
        {
            foreach (Process p in Process.GetProcessesByName(name))
                p.Kill();
        }

        /// <summary>
        /// 删除目录及其内容; a missing or busy folder is left as it is.
        /// </summary>
        public static void DeleteFolder(string path)
        {
            try
            {
                Directory.Delete(path, true);
            }
            catch (IOException)
            {
            }
        }
        #endregion
    }
}
