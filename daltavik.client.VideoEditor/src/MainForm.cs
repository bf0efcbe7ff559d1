/*
 * Sets up the editor's main window. The constructor runs the designer layout first, then moves,
 * shows, hides, disables and reparents controls so the window opens in a fixed starting state: the
 * video list is on top and the video colour tab is selected. Many panels share the same spot at
 * (88, 57), so which one a user sees depends on Visible flags and z-order, not on position.
 * Registration state, read from ParamLists.IsRegist, decides the title text and whether the
 * register and purchase controls appear. The constructor handles this only for the "Std" version
 * type, and UpdateTitleMiddle repeats and extends it for every version type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using PublicUntility;
using daltavik.Controls;
using PublicUntility.DwmApi;
using static PublicUntility.VideoBuilderEditor;
using daltavik.client.VideoEditor.Properties;
using VideoConVerterApp;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        #region 全局变量定义
        /// <summary>
        /// WM_USER is the standard Win32 base for application-defined messages. Every private code
        /// below is above 1024, so none can clash with a system message.
        /// </summary>
        public const int WM_USER = 1024;
        private const int WM_RENDERFINISH = 1212;
        private const int WM_ADDVIDEO = 1344;
        private const int WM_ADDIMAGE = 1345;
        private const int WM_ADDAUDIO = 1346;
        private const int WM_ADDTRANSITION = 1347;
        private const int WM_ADDTEXT = 1348;

        //拉伸边的识别值 
        private const int WM_NCHITTEST = 0x0084;
        private const int WM_DWMCOMPOSITIONCHANGED = 0x031E;
        /// <summary>
        /// These are the standard Win32 hit-test results for WM_NCHITTEST. Returning one of them
        /// makes Windows treat the point under the cursor as that edge or corner of the window for
        /// resizing.
        /// </summary>
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        //移动窗体

        private const uint WM_SYSCOMMAND = 0x112;
        private const uint SC_MOVE = 0xF010;
        private const uint HTCAPTION = 0x0002;

        //是否暂停面板释放的标记
        private bool isDisablePlayerPanel = true;

        public LoadAddItem schedule;

        /// <summary>
        /// These are placeholder tiles, 135 by 90, each captioned with the prompt for its media
        /// kind. They are built once, when the form is constructed, and live as long as the form.
        /// </summary>
        private daltavik.Controls.PicGroupItem picItemVideo = new daltavik.Controls.PicGroupItem(null, 135, 90, null, "Add Videos", null, 0d, 1);
        private daltavik.Controls.PicGroupItem picItemAudio = new daltavik.Controls.PicGroupItem(null, 135, 90, null, "Add Audios", null, 0d, 1);
        private daltavik.Controls.PicGroupItem picItemImage = new daltavik.Controls.PicGroupItem(null, 135, 90, null, "Add Images", null, 0d, 1);

        public bool isDropOver = false;
        /// <summary>
        /// The per-kind item counts all start at zero in a new window.
        /// </summary>
        private int VideoCount = 0;
        private int ImageCount = 0;
        private int AudioCount = 0;
        bool isPlayer = false;
        private bool isModifyText = false;
        private bool CheckSaveProject = false;
        private bool CheckInvoking = false;
        private bool isPreviewTimeLineItem = false;
        private bool isPreviewItem = false;
        private Option objOption = new Option();//保存优先选项信息对象
        private Rectangle rect = new Rectangle(599, 42, 389, 331);
        private string EffectFilePath = "";
        public Form DragForm;
        public Bitmap BackImg;
        private NewStripDropDown volumeDropDown = new NewStripDropDown();
        private MARGINS m_glassMargins = new MARGINS();
        private Region m_blurRegion;
        /// <summary>
        /// Separate path lists are kept for video, audio and image files, and each starts empty.
        /// </summary>
        private List<string> saveVideoFilePath = new List<string>();
        private List<string> saveAudioFilePath = new List<string>();
        private List<string> saveImageFilePath = new List<string>();
        private TimeAxisControl.TimeAxisViewItem play_ViewItem = default(TimeAxisControl.TimeAxisViewItem);
        private bool CheckSame = false;
        private string DelFilePath = null;
        /// <summary>
        /// This field is static, so one value is shared by every MainForm in the process and
        /// survives a window being closed and reopened. It is null until something assigns it.
        /// </summary>
        public static string DvepFilePath;
        private List<string> listFind = new List<string>();
        private List<string> ListAdd = new List<string>();
        private string[] OpenFiles = null;
        private bool isTextSettingFirst = false;
        private SubtitleItem CurrentSubtitleItem;
        /// <summary>
        /// Both handles start as IntPtr.Zero, the null handle, so a Zero value means nothing has
        /// been assigned since construction.
        /// </summary>
        private IntPtr CurrentTransitionPtr = IntPtr.Zero;
        private IntPtr CurrentSubtitlePtr = IntPtr.Zero;
        private uint previousFontStyle = 0;
        private Point mouseOffset;
        private bool isMouseDown = false;
        private bool isClickTransitions = false;
        private bool isDropping = false;

        private bool isBlod = true;
        private bool isItalic = true;
        private bool isUnderLine = true;
        private bool isDeleteLine = true;
        bool Is_New_form = false;

        /// <summary>
        /// This static delegate is shared by all instances and is null until assigned.
        /// </summary>
        private static System.Func<System.Diagnostics.Process, bool> f;
        #endregion
        #region 实例化组件
        private System.ComponentModel.IContainer components;
        private daltavik.Controls.PicGroup Media_PG;
        private daltavik.Controls.ImageButtonS Videos_IB;
        private daltavik.Controls.ImageButtonS Images_IB;
        private daltavik.Controls.ImageButtonS Audios_IB;
        private daltavik.Controls.ImageButtonS Texts_IB;
        private daltavik.Controls.PicGroup Images_PG;
        private daltavik.Controls.PicGroup Audios_PG;
        private System.Windows.Forms.Panel Player_Panel;
        private System.Windows.Forms.Timer ProgressBar_Scoll;
        private daltavik.Controls.ImageButton IB_PreviewMovie;
        private daltavik.Controls.ImageButtonS Menu_IB;
        private daltavik.Controls.ImageButton Play_IB;
        private daltavik.Controls.ImageButton Pause_IB;
        private daltavik.Controls.ImageButton Stop_IB;
        private daltavik.Controls.ImageButton Sound_IB;
        private daltavik.Controls.ImageButton BackPre_IB;
        private daltavik.Controls.ImageButton BackNext_IB;
        private daltavik.Controls.ImageButton Mouse_IB;
        private daltavik.Controls.ImageButton Cut_IB;
        private daltavik.Controls.ImageButtonS SaveAndPublish_IB;
        private daltavik.Controls.ImageButton Narrow_IB;
        private daltavik.Controls.ImageButton Amplification_IB;
        private daltavik.Controls.ImageButton Delete_IB;
        private System.Windows.Forms.Panel panelTrack;
        private daltavik.Controls.TrackBarPic trackBarPic1;
        private System.Windows.Forms.Panel panel_YS;
        private System.Windows.Forms.Panel panel_Volume;
        private System.Windows.Forms.ToolTip toolTip1;
        private daltavik.Controls.ImageButton imageButton1;
        private daltavik.Controls.PanelDoubleBuffer panel_SettingTrans;
        private System.Windows.Forms.Timer timer_TimeLine;
        public System.Windows.Forms.Timer Scoll_timer;
        private System.Windows.Forms.Button button1;
        public daltavik.Controls.ImageButtonS Regist_IB;
        public daltavik.Controls.ImageButtonS Purchase_IB;
        private System.Windows.Forms.Button btn_ShowTransProperty;
        private daltavik.Controls.ImageButtonS btnMin;
        private daltavik.Controls.ImageButtonS btnMax;
        private daltavik.Controls.ImageButtonS btnRestore;
        private daltavik.Controls.ImageButtonS btnClose;
        private daltavik.Controls.ImageButton VideoSetting_IB;
        private daltavik.Controls.ImageButton EffectSetting_IB;
        private daltavik.Controls.ImageButton AudioSetting_IB;
        private daltavik.Controls.ImageButton CropSetting_IB;

        private daltavik.Controls.PanelDoubleBuffer panel_AudioSetting;
        private daltavik.Controls.DRMLabel label_FadeSetting;
        private daltavik.Controls.DRMLabel label_Volume;
        private daltavik.Controls.DRMLabel label_VolumeSetting;
        private daltavik.Controls.DRMLabel label_VolumeV;
        private System.Windows.Forms.Panel panel_VolumeLine;
        private System.Windows.Forms.PictureBox pictureBox_VolumeL;
        private System.Windows.Forms.PictureBox pictureBox_VolumeR;
        private System.Windows.Forms.PictureBox pictureBox_VolumeSetting;
        private System.Windows.Forms.Panel panel_FadeLine;
        private daltavik.Controls.DRMLabel label_FadeIn;
        private daltavik.Controls.DRMLabel label_FadeInV;
        private daltavik.Controls.DRMLabel label_FadeOut;
        private daltavik.Controls.DRMLabel label_FadeOutV;
        private System.Windows.Forms.PictureBox pictureBox_FadeInL;
        private System.Windows.Forms.PictureBox pictureBox_FadeInR;
        private System.Windows.Forms.PictureBox pictureBox_FadeOutL;
        private System.Windows.Forms.PictureBox pictureBox_FadeOutR;
        private System.Windows.Forms.PictureBox pictureBox_FadeSetting;
        private daltavik.Controls.PanelDoubleBuffer Panel_CropSetting;
        private daltavik.Controls.PanelDoubleBuffer panel_VideoSetting;
        private System.Windows.Forms.PictureBox pictureBox_LightnessR;
        private System.Windows.Forms.PictureBox pictureBox_SaturationR;
        private daltavik.Controls.DRMLabel label_Brightness;
        private System.Windows.Forms.PictureBox pictureBox_LightnessL;
        private System.Windows.Forms.PictureBox pictureBox_HueR;
        private daltavik.Controls.DRMLabel label_BrightNessV;
        private System.Windows.Forms.PictureBox pictureBox_SaturationL;
        private daltavik.Controls.DRMLabel label_ContrastV;
        private System.Windows.Forms.PictureBox pictureBox_ContrastR;
        private daltavik.Controls.DRMLabel label_HueV;
        private System.Windows.Forms.PictureBox pictureBox_HueL;
        private daltavik.Controls.DRMLabel label_SaturationV;
        private System.Windows.Forms.PictureBox pictureBox_BrightR;
        private daltavik.Controls.DRMLabel label_LightNessV;
        private System.Windows.Forms.PictureBox pictureBox_ContrastL;
        private daltavik.Controls.DRMLabel label_Contrast;
        private System.Windows.Forms.PictureBox pictureBox_BrightL;
        private daltavik.Controls.DRMLabel label_Hue;
        private daltavik.Controls.DRMLabel label_Saturation;
        private System.Windows.Forms.PictureBox pictureBox_SettingColor;

        private daltavik.Controls.DRMLabel label_Lightness;
        private daltavik.Controls.DRMLabel labelLine_Color;
        private System.Windows.Forms.Panel panelLine_color;
        private System.Windows.Forms.Panel Panel_CropSettingList;
        private System.Windows.Forms.PictureBox pictureBox_CropSetting;
        private daltavik.Controls.DRMLabel label_CropSetting;
        private System.Windows.Forms.Panel panelLine_crop;
        private daltavik.Controls.ImageButton LeftRightRotate_IB;
        private daltavik.Controls.ImageButton TopBottomRotate_IB;
        private daltavik.Controls.ImageButton LeftRotate90_IB;
        private daltavik.Controls.ImageButton RightRotate90_IB;
        private daltavik.Controls.PanelDoubleBuffer Panel_SettingText;
        private System.Windows.Forms.TextBox richTextBox_Text;
        private System.Windows.Forms.Button btn_ShowTextProperty;
        private System.Windows.Forms.Panel panel_LineAlignment;
        private System.Windows.Forms.RadioButton rbBottom;
        private System.Windows.Forms.RadioButton rbCenterLineAlignment;
        private System.Windows.Forms.RadioButton rbTop;
        private System.Windows.Forms.Panel panel_Alignment;
        private System.Windows.Forms.RadioButton rbCenterAlignment;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.CheckBox ck_Warpping;

        private daltavik.Controls.DRMLabel lbl_LineAlignment;
        private daltavik.Controls.DRMLabel label_RightMargin;
        private daltavik.Controls.DRMLabel lbl_LeftMargin;
        private daltavik.Controls.DRMLabel lbl_Alignment;
        private daltavik.Controls.DRMLabel lbl_ShadowColor;
        private daltavik.Controls.DRMLabel lbl_BorderColor;
        private daltavik.Controls.DRMLabel lbl_FontColor;
        private daltavik.Controls.ImageButton Deleteline_IB;
        private daltavik.Controls.ImageButton Underline_IB;
        private daltavik.Controls.ImageButton Italic_IB;
        private daltavik.Controls.ImageButton Blod_IB;
        private System.Windows.Forms.NumericUpDown nudRightMargin;
        private System.Windows.Forms.NumericUpDown numLeftMargin;
        private System.Windows.Forms.NumericUpDown NumFontSize;
        private daltavik.Controls.FontComboBox fontComboBox1;
        private daltavik.Controls.PanelDoubleBuffer Panel_Setting;
        private daltavik.Controls.ImageButton btnFullScreen;
        private daltavik.Controls.ImageButtonS btnMenu;
        private daltavik.Controls.ImageButton Reset_IB;
        private daltavik.Controls.ImageButton ReSet_Video_IB;
        private daltavik.Controls.ImageButton Photo_IB;
        private daltavik.Controls.ImageButton SmartMove_IB;
        private OfficePickers.ColorPicker.ComboBoxColorPicker Color_Border;
        private OfficePickers.ColorPicker.ComboBoxColorPicker Color_Shadow;
        private OfficePickers.ColorPicker.ComboBoxColorPicker Color_Font;
        private System.Windows.Forms.ContextMenuStrip cms_File;
        public System.Windows.Forms.ToolStripMenuItem Import_tool;
        public System.Windows.Forms.ToolStripMenuItem Export_tool;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem Exit_tool;
        private System.Windows.Forms.ContextMenuStrip cms_Edit;
        public System.Windows.Forms.ToolStripMenuItem Delete_tool;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ContextMenuStrip cms_Help;
        public System.Windows.Forms.ToolStripMenuItem Purchase_tool;
        public System.Windows.Forms.ToolStripMenuItem Register_tool;
        private System.Windows.Forms.ToolStripMenuItem About_tool;
        private daltavik.Controls.DRMLabel lbl_Help;
        private daltavik.Controls.DRMLabel lbl_Edit;
        private daltavik.Controls.DRMLabel lbl_File;
        private daltavik.Controls.DRMLabel lblTime;
        private daltavik.Controls.DRMLabel lblTotal;
        private daltavik.Controls.PanelEx panelExMedia;
        private daltavik.Controls.ImageButton Choose_IB;
        private daltavik.Controls.ImageButton Tran_IB;
        private daltavik.Controls.ImageButton Settings_IB;
        private daltavik.Controls.ProgressBar progressBar;
        private daltavik.Controls.ImageButton Trim_IB;
        private VideoConVerterApp.PlayProgressBar trackBar_Volume;
        private daltavik.Controls.ImageButton timeLine_IB;
        private VideoConVerterApp.PlayProgressBar Track_Narrow;
        private daltavik.Controls.TrackBarPic Track_FadeIn;
        private daltavik.Controls.TrackBarPic Track_FadeOut;
        private daltavik.Controls.TrackBarPic Track_Brightness;
        private daltavik.Controls.TrackBarPic Track_Hue;
        private daltavik.Controls.TrackBarPic Track_Lightness;
        private daltavik.Controls.TrackBarPic Track_Saturation;
        private daltavik.Controls.TrackBarPic Track_Contrast;
        private daltavik.Controls.DRMLabel FIManual_Lb;
        private daltavik.Controls.ImageButton FIManual_IB;
        private daltavik.Controls.DRMLabel FIAutomatic_LB;
        private daltavik.Controls.ImageButton FIAutomatic_IB;
        private daltavik.Controls.DRMLabel FOManual_Lb;
        private daltavik.Controls.ImageButton FOManual_IB;
        private daltavik.Controls.DRMLabel FOAutomatic_Lb;
        private daltavik.Controls.ImageButton FOAutomatic_IB;
        private daltavik.Controls.TrackBarPic Track_Volume;
        private daltavik.Controls.PanelDoubleBuffer Panel_EffectSetting;
        private daltavik.Controls.ImageButtonS Removeall_IB;
        private daltavik.Controls.ImageButtonS Remove_IB;
        private daltavik.Controls.ImageButtonS Add_IB;
        private daltavik.Controls.DRMLabel label2;
        private daltavik.Controls.DRMLabel label1;
        private daltavik.Controls.PicGroup Displayed_PG;
        private daltavik.Controls.PicGroup Avaible_PG;
        private daltavik.Controls.PicGroup Tests_PG;
        private System.Windows.Forms.Panel panel1;

        private daltavik.Controls.DRMLabel label3;
        private daltavik.Controls.DRMLabel lbl_FileName;
        private daltavik.Controls.PGroup SmartMovie_PG;
        private daltavik.Controls.CustomPicBar Transitions_PG;

        private TimeAxisControl.TimeAxisView timeAxisNew1;
        private System.Windows.Forms.Panel panel_Choose;

        private daltavik.Controls.ImageButtonS PhotoJPG_IB;
        private daltavik.Controls.ImageButtonS photoPNG_IB;
        private System.Windows.Forms.ToolStripMenuItem preferences_tool;
        private System.Windows.Forms.ToolStripMenuItem Support_tool;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ComboBox comboBox1;
        private daltavik.Controls.DRMLabel lblZoom;
        private daltavik.Controls.ImageButtonS Preview_IB;
        private daltavik.Controls.ImageButtonS Edit_IB;
        private System.Windows.Forms.ToolStripMenuItem photo_tool;
        private System.Windows.Forms.ToolStripMenuItem convert_tool;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem update_tool;
        private daltavik.Controls.ImageButton FontRight_IB;
        private daltavik.Controls.ImageButton FontMid_IB;
        private daltavik.Controls.ImageButton FontLeft_IB;
        private daltavik.Controls.ImageButton Font_IB;
        private daltavik.Controls.ImageButton Bold_IB;
        private daltavik.Controls.PicGroup textSetting_PG;
        private daltavik.Controls.ImageButtonS photoBMP_IB;
        private System.Windows.Forms.ToolStripMenuItem Save_Tool;
        private System.Windows.Forms.ToolStripMenuItem SaveAS_Tool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Open_Tool;
        private System.Windows.Forms.ToolStripMenuItem NewProject_tool;
        private TimeAxisControl.DoubleBufferPanel panel_Tran;
        private daltavik.Controls.DRMLabel Tran_Numerical;
        private VideoConVerterApp.PlayProgressBar progressBar_TranTime;
        private daltavik.Controls.DRMLabel label4;
        private System.Windows.Forms.ToolStripMenuItem Help_tool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem homePage_tool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel Panel_LoadingItem;
        private System.Windows.Forms.ToolStripMenuItem OpenOutPut_Tool;
        public daltavik.Controls.DRMLabel lblTitle;
        #endregion
        /// <summary>
        /// initialPanelExMediaWidth starts at 0. PanelCropSettingWidth has no initializer, so it also
        /// defaults to 0.
        /// </summary>
        int initialPanelExMediaWidth = 0;
        int PanelCropSettingWidth;//右侧工具栏宽度值

        int lastVolume = 0;
        public MainForm()
        {
            // InitializeComponent must run first. Every control referenced below is created there,
            // and every setting that follows overrides what the designer set.
            InitializeComponent();

            // Double buffering paints into an off-screen buffer before showing the result, which
            // reduces flicker on this heavily drawn form.
            this.DoubleBuffered = true;

            BackgroundImage = Resources.Main;
            // The window icon is built by Icon.FromHandle from the handle that
            // ParamLists.ExtractIcon returns for the running executable's path.
            Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));

            // Opacity 0 makes the whole window fully transparent, so it can be shown without being
            // seen until Opacity is raised.
            Opacity = 0;
            // The maximum size is the primary screen's working area, which excludes the taskbar,
            // so a maximized window stops at the taskbar. With several monitors the limit still
            // comes from the primary screen.
            MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            // Users cannot resize the window below 1102 by 692 pixels.
            MinimumSize = new Size(1102, 692);

            // Sets the language string and the active form on a new ElementObject that is held
            // only in this local variable.
            ElementObject objEle = new ElementObject();
            objEle.CurrLangStr = "en_us";
            objEle.ActiveFrm = this;

            // These buttons are hidden or disabled at start, and nothing in the constructor turns
            // them back on.
            Mouse_IB.Visible = false;
            Cut_IB.Visible = false;
            Delete_IB.Enabled = false;
            imageButton1.Visible = false;

            Trim_IB.Visible = false;
            Settings_IB.Visible = false;
            CropSetting_IB.Visible = false;
            EffectSetting_IB.Visible = false;
            Tran_IB.Visible = false;
            //处理面板的显示
            Media_PG.Location = new Point(88, 57);
            Images_PG.Location = new Point(88, 57);
            Audios_PG.Location = new Point(88, 57);
            Transitions_PG.Location = new Point(0, 0);
            panel_Tran.Location = new Point(88, 57);
            // The File, Edit and Help labels sit 44 pixels apart on one row, at x 19, 63 and 107.
            lbl_File.Location = new Point(19, 30);
            lbl_Edit.Location = new Point(63, 30);
            lbl_Help.Location = new Point(107, 30);
            progressBar_TranTime.Location = new Point(150, 305);

            Tests_PG.Location = new Point(88, 57);
            Panel_Setting.Location = new Point(88, 57);
            panel_SettingTrans.Location = new Point(8, 110);
            Panel_SettingText.Location = new Point(88, 57);

            // The media, image, audio and test groups are all made visible at the same location,
            // so whichever is on top of the z-order is the one that appears; Media_PG.BringToFront
            // below settles that. The transitions, settings and text panels start hidden.
            Media_PG.Visible = true;
            Images_PG.Visible = true;
            Audios_PG.Visible = true;
            Transitions_PG.Visible = false;
            Tests_PG.Visible = true;
            Panel_Setting.Visible = false;
            panel_SettingTrans.Visible = false;
            Panel_SettingText.Visible = false;
            panelExMedia.Visible = true;

            Edit_IB.Enabled = false;
            Preview_IB.Enabled = false;

            // Edit and Preview form one joined pair. Edit spans x 701 to 772 (701 + 71), exactly
            // where Preview begins, and both are 26 high at y 396.
            Edit_IB.Location = new Point(701, 396);
            Edit_IB.Size = new Size(71, 26);
            Preview_IB.Location = new Point(772, 396);
            Preview_IB.Size = new Size(71, 26);

            //功能按钮的处理
            Photo_IB.Enabled = false;
            // The y position is 397 + 30 = 427 and the height is 225, so the strip ends at 652.
            // Its width uses Width as it stands here, which is the designer value, because this
            // constructor assigns the window's Width only later.
            SmartMovie_PG.Location = new Point(1, 397 + 30);
            SmartMovie_PG.Size = new Size(Width - 2, 225);
            SmartMovie_PG.Visible = false;
            // Raises Media_PG above the other visible groups that share (88, 57), so the video
            // list is the one shown first.
            Media_PG.BringToFront();

            //底部按钮的处理

            Settings_IB.Enabled = true;
            // The four media-kind buttons stack down the left edge at y 55, 136, 218 and 300, in
            // steps of 81 or 82 pixels.
            Videos_IB.Location = new Point(0, 55);
            Images_IB.Location = new Point(0, 136);
            Audios_IB.Location = new Point(0, 218);
            Texts_IB.Location = new Point(0, 300);
            Settings_IB.Location = new Point(464, 20);
            SmartMove_IB.Enabled = true;
            timeLine_IB.Enabled = false;
            //编辑功能

            SmartMove_IB.Location = new Point(1045, 396);
            SmartMove_IB.Size = new Size(41, 26);
            timeLine_IB.Location = new Point(1004, 396);
            timeLine_IB.Size = new Size(41, 26);

            // Giving a button the same image for every state means hovering or pressing does not
            // change its look. Audio gets the plain image with black text and Video gets the
            // second image with white text, marking the video tab as selected; this matches
            // panel_VideoSetting being the only settings panel made visible below.
            AudioSetting_IB.NormalImage = Resources.CropSetting_1;
            AudioSetting_IB.HoverImage = Resources.CropSetting_1;
            AudioSetting_IB.DownImage = Resources.CropSetting_1;
            AudioSetting_IB.UpImage = Resources.CropSetting_1;
            AudioSetting_IB.ForeColor = Color.Black;

            VideoSetting_IB.NormalImage = Resources.VideoSetting_2;
            VideoSetting_IB.HoverImage = Resources.VideoSetting_2;
            VideoSetting_IB.DownImage = Resources.VideoSetting_2;
            VideoSetting_IB.UpImage = Resources.VideoSetting_2;
            VideoSetting_IB.ForeColor = Color.White;

            panel_AudioSetting.Visible = false;
            panel_VideoSetting.Visible = true;
            Panel_EffectSetting.Visible = false;
            Panel_CropSetting.Visible = false;

            // Adding Panel_CropSettingList to Panel_CropSetting's Controls moves it into that
            // panel, so its location is now measured from that panel's corner.
            Panel_CropSetting.Controls.Add(Panel_CropSettingList);
            Panel_CropSetting.Location = new Point(88, 57);

            // The audio and video setting panels overlap at (0, 65) inside their parent, and only
            // the video panel is visible at start.
            panel_AudioSetting.Location = new Point(0, 65);
            panel_VideoSetting.Location = new Point(0, 65);
            Panel_EffectSetting.Location = new Point(88, 57);

            //播放器面板
            Play_IB.Parent = panelExMedia;
            Photo_IB.Parent = panelExMedia;
            Choose_IB.Parent = panelExMedia;
            Pause_IB.Parent = panelExMedia;
            Stop_IB.Parent = panelExMedia;
            Sound_IB.Parent = panelExMedia;
            progressBar.Parent = panelExMedia;
            Player_Panel.Parent = panelExMedia;
            panel_Volume.Parent = panelExMedia;
            lblTime.Parent = panelExMedia;
            trackBar_Volume.Parent = panelExMedia;
            imageButton1.Parent = panelExMedia;
            btnFullScreen.Parent = panelExMedia;
            // The player lies over the never-enabled IB_PreviewMovie (Width - 146, Height - 353).
            panelExMedia.BringToFront();

            //使右下角面板控制器
            volumeDropDown.CreateHost(panel_Volume);

            Width = 1102;
            Height = 692;
            panelTrack.Visible = false;
            fontComboBox1.Populate(false);

            // The volume, seek, save and preview controls start disabled, and nothing in the
            // constructor enables them.
            trackBar_Volume.Enabled = false;
            progressBar.Enabled = false;
            SaveAndPublish_IB.Enabled = false;
            IB_PreviewMovie.Enabled = false;

            // The comparison is exact and case-sensitive, so only the string "Std" enters this
            // block. For any other version type, the title text and the register and purchase
            // buttons keep their designer values.
            if (ParamLists.VersionType.Equals("Std"))
            {
                // IsRegist == 0 ? false : true is the same as IsRegist != 0. Zero hides both
                // buttons, and any other value, such as 1, shows them.
                Regist_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
                Purchase_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
                lblTitle.Text = ParamLists.CompanyName + " " + ParamLists.ProdectName;
                // A nonzero IsRegist marks the copy as unregistered. With IsRegist 1 the title
                // reads company, a space, the product name, then " - Unregistered"; with 0 it is
                // only the company and product.
                if (ParamLists.IsRegist != 0)
                {
                    lblTitle.Text += " - Unregistered";
                }
                // The title label is pinned to (31, 5) whichever registration text was chosen.
                lblTitle.Location = new Point(31, 5);
            }
            // button1 is hidden last, overriding whatever the designer set.
            button1.Visible = false;
        }
        /// <summary>
        /// Rebuilds the title and registration controls from the current ParamLists values, so it
        /// can be called after IsRegist changes. Unlike the constructor, it does not check
        /// VersionType, and it also sets the Register and Purchase menu items, which the
        /// constructor leaves alone. With IsRegist 0 it gives the plain title and hides both
        /// buttons and both menu items; any nonzero value appends " - Unregistered" and shows all
        /// four.
        /// </summary>
        public void UpdateTitleMiddle()
        {
            if (ParamLists.IsRegist != 0)
            {
                lblTitle.Text = ParamLists.CompanyName + " " + ParamLists.ProdectName + " - Unregistered";
            }
            else
            {
                lblTitle.Text = ParamLists.CompanyName + " " + ParamLists.ProdectName;
            }

            // Each of these visibilities is true exactly when IsRegist is nonzero, the same
            // condition that adds the Unregistered suffix above.
            Regist_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
            Purchase_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
            Register_tool.Visible = ParamLists.IsRegist == 0 ? false : true;
            Purchase_tool.Visible = ParamLists.IsRegist == 0 ? false : true;
            // The label is placed back at (31, 5), the same spot the constructor uses.
            lblTitle.Location = new Point(31, 5);
        }
    }
}
