/*
 * Creates every control of the main window, the timers and the File, Edit and Help menus, then runs
 * the layout parts in order: Part1 here sets up what InitializeComponentPart2 to Part5 leave out
 * (player, menus labels, title, crop panel, snapshot format chooser, timeline zoom bar, text
 * library, storyboard) and joins those controls' handlers; Part5 ends the layout.
 */
using System;
using System.Windows.Forms;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Creates the controls, suspends layout, sets the timers and menus, then runs Part1 to Part5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Media_PG = new daltavik.Controls.PicGroup();
            this.Videos_IB = new daltavik.Controls.ImageButtonS();
            this.Images_IB = new daltavik.Controls.ImageButtonS();
            this.Audios_IB = new daltavik.Controls.ImageButtonS();
            this.Texts_IB = new daltavik.Controls.ImageButtonS();
            this.Images_PG = new daltavik.Controls.PicGroup();
            this.Audios_PG = new daltavik.Controls.PicGroup();
            this.Player_Panel = new System.Windows.Forms.Panel();
            this.ProgressBar_Scoll = new System.Windows.Forms.Timer(this.components);
            this.IB_PreviewMovie = new daltavik.Controls.ImageButton();
            this.Menu_IB = new daltavik.Controls.ImageButtonS();
            this.Play_IB = new daltavik.Controls.ImageButton();
            this.Pause_IB = new daltavik.Controls.ImageButton();
            this.Stop_IB = new daltavik.Controls.ImageButton();
            this.Sound_IB = new daltavik.Controls.ImageButton();
            this.BackPre_IB = new daltavik.Controls.ImageButton();
            this.BackNext_IB = new daltavik.Controls.ImageButton();
            this.Mouse_IB = new daltavik.Controls.ImageButton();
            this.Cut_IB = new daltavik.Controls.ImageButton();
            this.SaveAndPublish_IB = new daltavik.Controls.ImageButtonS();
            this.Narrow_IB = new daltavik.Controls.ImageButton();
            this.Amplification_IB = new daltavik.Controls.ImageButton();
            this.Delete_IB = new daltavik.Controls.ImageButton();
            this.panelTrack = new System.Windows.Forms.Panel();
            this.trackBarPic1 = new daltavik.Controls.TrackBarPic();
            this.panel_YS = new System.Windows.Forms.Panel();
            this.panel_Volume = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageButton1 = new daltavik.Controls.ImageButton();
            this.panel_SettingTrans = new daltavik.Controls.PanelDoubleBuffer();
            this.timer_TimeLine = new System.Windows.Forms.Timer(this.components);
            this.Scoll_timer = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.Regist_IB = new daltavik.Controls.ImageButtonS();
            this.Purchase_IB = new daltavik.Controls.ImageButtonS();
            this.btn_ShowTransProperty = new System.Windows.Forms.Button();
            this.btnMin = new daltavik.Controls.ImageButtonS();
            this.btnMax = new daltavik.Controls.ImageButtonS();
            this.btnRestore = new daltavik.Controls.ImageButtonS();
            this.btnClose = new daltavik.Controls.ImageButtonS();
            this.VideoSetting_IB = new daltavik.Controls.ImageButton();
            this.EffectSetting_IB = new daltavik.Controls.ImageButton();
            this.AudioSetting_IB = new daltavik.Controls.ImageButton();
            this.CropSetting_IB = new daltavik.Controls.ImageButton();
            this.panel_AudioSetting = new daltavik.Controls.PanelDoubleBuffer();
            this.label_FadeSetting = new daltavik.Controls.DRMLabel();
            this.label_Volume = new daltavik.Controls.DRMLabel();
            this.label_VolumeSetting = new daltavik.Controls.DRMLabel();
            this.label_VolumeV = new daltavik.Controls.DRMLabel();
            this.panel_VolumeLine = new System.Windows.Forms.Panel();
            this.pictureBox_VolumeL = new System.Windows.Forms.PictureBox();
            this.pictureBox_VolumeR = new System.Windows.Forms.PictureBox();
            this.pictureBox_VolumeSetting = new System.Windows.Forms.PictureBox();
            this.panel_FadeLine = new System.Windows.Forms.Panel();
            this.label_FadeIn = new daltavik.Controls.DRMLabel();
            this.label_FadeInV = new daltavik.Controls.DRMLabel();
            this.label_FadeOut = new daltavik.Controls.DRMLabel();
            this.label_FadeOutV = new daltavik.Controls.DRMLabel();
            this.pictureBox_FadeInL = new System.Windows.Forms.PictureBox();
            this.pictureBox_FadeInR = new System.Windows.Forms.PictureBox();
            this.pictureBox_FadeOutL = new System.Windows.Forms.PictureBox();
            this.pictureBox_FadeOutR = new System.Windows.Forms.PictureBox();
            this.pictureBox_FadeSetting = new System.Windows.Forms.PictureBox();
            this.Panel_CropSetting = new daltavik.Controls.PanelDoubleBuffer();
            this.panel_VideoSetting = new daltavik.Controls.PanelDoubleBuffer();
            this.pictureBox_LightnessR = new System.Windows.Forms.PictureBox();
            this.pictureBox_SaturationR = new System.Windows.Forms.PictureBox();
            this.label_Brightness = new daltavik.Controls.DRMLabel();
            this.pictureBox_LightnessL = new System.Windows.Forms.PictureBox();
            this.pictureBox_HueR = new System.Windows.Forms.PictureBox();
            this.label_BrightNessV = new daltavik.Controls.DRMLabel();
            this.pictureBox_SaturationL = new System.Windows.Forms.PictureBox();
            this.label_ContrastV = new daltavik.Controls.DRMLabel();
            this.pictureBox_ContrastR = new System.Windows.Forms.PictureBox();
            this.label_HueV = new daltavik.Controls.DRMLabel();
            this.pictureBox_HueL = new System.Windows.Forms.PictureBox();
            this.label_SaturationV = new daltavik.Controls.DRMLabel();
            this.pictureBox_BrightR = new System.Windows.Forms.PictureBox();
            this.label_LightNessV = new daltavik.Controls.DRMLabel();
            this.pictureBox_ContrastL = new System.Windows.Forms.PictureBox();
            this.label_Contrast = new daltavik.Controls.DRMLabel();
            this.pictureBox_BrightL = new System.Windows.Forms.PictureBox();
            this.label_Hue = new daltavik.Controls.DRMLabel();
            this.label_Saturation = new daltavik.Controls.DRMLabel();
            this.pictureBox_SettingColor = new System.Windows.Forms.PictureBox();
            this.label_Lightness = new daltavik.Controls.DRMLabel();
            this.labelLine_Color = new daltavik.Controls.DRMLabel();
            this.panelLine_color = new System.Windows.Forms.Panel();
            this.Panel_CropSettingList = new System.Windows.Forms.Panel();
            this.pictureBox_CropSetting = new System.Windows.Forms.PictureBox();
            this.label_CropSetting = new daltavik.Controls.DRMLabel();
            this.panelLine_crop = new System.Windows.Forms.Panel();
            this.LeftRightRotate_IB = new daltavik.Controls.ImageButton();
            this.TopBottomRotate_IB = new daltavik.Controls.ImageButton();
            this.LeftRotate90_IB = new daltavik.Controls.ImageButton();
            this.RightRotate90_IB = new daltavik.Controls.ImageButton();
            this.Panel_SettingText = new daltavik.Controls.PanelDoubleBuffer();
            this.richTextBox_Text = new System.Windows.Forms.TextBox();
            this.btn_ShowTextProperty = new System.Windows.Forms.Button();
            this.panel_LineAlignment = new System.Windows.Forms.Panel();
            this.rbBottom = new System.Windows.Forms.RadioButton();
            this.rbCenterLineAlignment = new System.Windows.Forms.RadioButton();
            this.rbTop = new System.Windows.Forms.RadioButton();
            this.panel_Alignment = new System.Windows.Forms.Panel();
            this.rbCenterAlignment = new System.Windows.Forms.RadioButton();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.ck_Warpping = new System.Windows.Forms.CheckBox();
            this.lbl_LineAlignment = new daltavik.Controls.DRMLabel();
            this.label_RightMargin = new daltavik.Controls.DRMLabel();
            this.lbl_LeftMargin = new daltavik.Controls.DRMLabel();
            this.lbl_Alignment = new daltavik.Controls.DRMLabel();
            this.lbl_ShadowColor = new daltavik.Controls.DRMLabel();
            this.lbl_BorderColor = new daltavik.Controls.DRMLabel();
            this.lbl_FontColor = new daltavik.Controls.DRMLabel();
            this.Deleteline_IB = new daltavik.Controls.ImageButton();
            this.Underline_IB = new daltavik.Controls.ImageButton();
            this.Italic_IB = new daltavik.Controls.ImageButton();
            this.Blod_IB = new daltavik.Controls.ImageButton();
            this.nudRightMargin = new System.Windows.Forms.NumericUpDown();
            this.numLeftMargin = new System.Windows.Forms.NumericUpDown();
            this.NumFontSize = new System.Windows.Forms.NumericUpDown();
            this.fontComboBox1 = new daltavik.Controls.FontComboBox();
            this.Panel_Setting = new daltavik.Controls.PanelDoubleBuffer();
            this.btnFullScreen = new daltavik.Controls.ImageButton();
            this.btnMenu = new daltavik.Controls.ImageButtonS();
            this.Reset_IB = new daltavik.Controls.ImageButton();
            this.ReSet_Video_IB = new daltavik.Controls.ImageButton();
            this.Photo_IB = new daltavik.Controls.ImageButton();
            this.SmartMove_IB = new daltavik.Controls.ImageButton();
            this.Color_Border = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.Color_Shadow = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.Color_Font = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.cms_File = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewProject_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.Open_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.Save_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAS_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Import_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.Export_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenOutPut_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.preferences_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.photo_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.convert_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.Exit_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Edit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Delete_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_Help = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Help_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.Support_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.homePage_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Purchase_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.Register_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.update_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.About_tool = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Help = new daltavik.Controls.DRMLabel();
            this.lbl_Edit = new daltavik.Controls.DRMLabel();
            this.lbl_File = new daltavik.Controls.DRMLabel();
            this.lblTime = new daltavik.Controls.DRMLabel();
            this.lblTotal = new daltavik.Controls.DRMLabel();
            this.panelExMedia = new daltavik.Controls.PanelEx();
            this.Choose_IB = new daltavik.Controls.ImageButton();
            this.Tran_IB = new daltavik.Controls.ImageButton();
            this.Settings_IB = new daltavik.Controls.ImageButton();
            this.progressBar = new daltavik.Controls.ProgressBar();
            this.Trim_IB = new daltavik.Controls.ImageButton();
            this.trackBar_Volume = new VideoConVerterApp.PlayProgressBar();
            this.timeLine_IB = new daltavik.Controls.ImageButton();
            this.Track_Narrow = new VideoConVerterApp.PlayProgressBar();
            this.Track_FadeIn = new daltavik.Controls.TrackBarPic();
            this.Track_FadeOut = new daltavik.Controls.TrackBarPic();
            this.Track_Brightness = new daltavik.Controls.TrackBarPic();
            this.Track_Hue = new daltavik.Controls.TrackBarPic();
            this.Track_Lightness = new daltavik.Controls.TrackBarPic();
            this.Track_Saturation = new daltavik.Controls.TrackBarPic();
            this.Track_Contrast = new daltavik.Controls.TrackBarPic();
            this.FIManual_Lb = new daltavik.Controls.DRMLabel();
            this.FIManual_IB = new daltavik.Controls.ImageButton();
            this.FIAutomatic_LB = new daltavik.Controls.DRMLabel();
            this.FIAutomatic_IB = new daltavik.Controls.ImageButton();
            this.FOManual_Lb = new daltavik.Controls.DRMLabel();
            this.FOManual_IB = new daltavik.Controls.ImageButton();
            this.FOAutomatic_Lb = new daltavik.Controls.DRMLabel();
            this.FOAutomatic_IB = new daltavik.Controls.ImageButton();
            this.Track_Volume = new daltavik.Controls.TrackBarPic();
            this.Panel_EffectSetting = new daltavik.Controls.PanelDoubleBuffer();
            this.Removeall_IB = new daltavik.Controls.ImageButtonS();
            this.Remove_IB = new daltavik.Controls.ImageButtonS();
            this.Add_IB = new daltavik.Controls.ImageButtonS();
            this.label2 = new daltavik.Controls.DRMLabel();
            this.label1 = new daltavik.Controls.DRMLabel();
            this.Displayed_PG = new daltavik.Controls.PicGroup();
            this.Avaible_PG = new daltavik.Controls.PicGroup();
            this.Tests_PG = new daltavik.Controls.PicGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new daltavik.Controls.DRMLabel();
            this.lbl_FileName = new daltavik.Controls.DRMLabel();
            this.SmartMovie_PG = new daltavik.Controls.PGroup();
            this.Transitions_PG = new daltavik.Controls.CustomPicBar();
            this.timeAxisNew1 = new TimeAxisControl.TimeAxisView();
            this.panel_Choose = new System.Windows.Forms.Panel();
            this.PhotoJPG_IB = new daltavik.Controls.ImageButtonS();
            this.photoPNG_IB = new daltavik.Controls.ImageButtonS();
            this.photoBMP_IB = new daltavik.Controls.ImageButtonS();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblZoom = new daltavik.Controls.DRMLabel();
            this.Preview_IB = new daltavik.Controls.ImageButtonS();
            this.Edit_IB = new daltavik.Controls.ImageButtonS();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.FontRight_IB = new daltavik.Controls.ImageButton();
            this.FontMid_IB = new daltavik.Controls.ImageButton();
            this.FontLeft_IB = new daltavik.Controls.ImageButton();
            this.Font_IB = new daltavik.Controls.ImageButton();
            this.Bold_IB = new daltavik.Controls.ImageButton();
            this.textSetting_PG = new daltavik.Controls.PicGroup();
            this.panel_Tran = new TimeAxisControl.DoubleBufferPanel();
            this.Tran_Numerical = new daltavik.Controls.DRMLabel();
            this.progressBar_TranTime = new VideoConVerterApp.PlayProgressBar();
            this.label4 = new daltavik.Controls.DRMLabel();
            this.Panel_LoadingItem = new System.Windows.Forms.Panel();
            this.lblTitle = new daltavik.Controls.DRMLabel();
            this.panel_Volume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton1)).BeginInit();
            this.cms_File.SuspendLayout();
            this.cms_Edit.SuspendLayout();
            this.cms_Help.SuspendLayout();
            this.panel_Choose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.photoBMP_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoPNG_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotoJPG_IB)).BeginInit();
            this.panelTrack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Edit_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Trim_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Settings_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tran_IB)).BeginInit();
            this.Panel_CropSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Reset_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CropSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRightRotate_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopBottomRotate_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRotate90_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRotate90_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Choose_IB)).BeginInit();
            this.Panel_EffectSetting.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Removeall_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Remove_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Add_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeLine_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Photo_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFullScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmartMove_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.Panel_SettingText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontRight_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FontMid_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FontLeft_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Font_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bold_IB)).BeginInit();
            this.panel_LineAlignment.SuspendLayout();
            this.panel_Alignment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Deleteline_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Underline_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Italic_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Blod_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeftMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CropSetting_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EffectSetting_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Delete_IB)).BeginInit();
            this.panel_SettingTrans.SuspendLayout();
            this.Panel_Setting.SuspendLayout();
            this.panel_VideoSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReSet_Video_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LightnessR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaturationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LightnessL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HueR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaturationL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ContrastR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HueL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BrightR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ContrastL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BrightL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SettingColor)).BeginInit();
            this.panel_AudioSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FOManual_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FOAutomatic_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FIManual_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FIAutomatic_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VolumeL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VolumeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VolumeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeInL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeInR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeOutL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeOutR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VideoSetting_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AudioSetting_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IB_PreviewMovie)).BeginInit();
            this.panelExMedia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Purchase_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regist_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveAndPublish_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Narrow_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Amplification_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sound_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cut_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Mouse_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackNext_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackPre_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Audios_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Texts_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Videos_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Images_IB)).BeginInit();
            this.panel_Tran.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProgressBar_Scoll
            // 
            this.ProgressBar_Scoll.Interval = 1000;
            this.ProgressBar_Scoll.Tick += new System.EventHandler(this.ProgressBar_Scoll_Tick);
            // 
            // timer_TimeLine
            // 
            this.timer_TimeLine.Interval = 1000;
            this.timer_TimeLine.Tick += new System.EventHandler(this.timer_TimeLine_Tick);
            // 
            // Scoll_timer
            // 
            this.Scoll_timer.Interval = 50;
            this.Scoll_timer.Tick += new System.EventHandler(this.Scoll_timer_Tick);
            // 
            // cms_File
            // 
            this.cms_File.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewProject_tool,
            this.Open_Tool,
            this.Save_Tool,
            this.SaveAS_Tool,
            this.toolStripSeparator1,
            this.Import_tool,
            this.Export_tool,
            this.OpenOutPut_Tool,
            this.preferences_tool,
            this.toolStripSeparator6,
            this.Exit_tool});
            this.cms_File.Name = "cms_File";
            this.cms_File.Size = new System.Drawing.Size(231, 214);
            // 
            // NewProject_tool
            // 
            this.NewProject_tool.Name = "NewProject_tool";
            this.NewProject_tool.ShortcutKeyDisplayString = "Shift+N";
            this.NewProject_tool.Size = new System.Drawing.Size(230, 22);
            this.NewProject_tool.Text = "New";
            this.NewProject_tool.Click += new System.EventHandler(this.NewProject_tool_Click);
            // 
            // Open_Tool
            // 
            this.Open_Tool.Name = "Open_Tool";
            this.Open_Tool.ShortcutKeyDisplayString = "Shift+O";
            this.Open_Tool.Size = new System.Drawing.Size(230, 22);
            this.Open_Tool.Text = "Open";
            this.Open_Tool.Click += new System.EventHandler(this.Open_Tool_Click);
            // 
            // Save_Tool
            // 
            this.Save_Tool.Name = "Save_Tool";
            this.Save_Tool.ShortcutKeyDisplayString = "Shift+S";
            this.Save_Tool.Size = new System.Drawing.Size(230, 22);
            this.Save_Tool.Text = "Save";
            this.Save_Tool.Click += new System.EventHandler(this.Save_Tool_Click);
            // 
            // SaveAS_Tool
            // 
            this.SaveAS_Tool.Name = "SaveAS_Tool";
            this.SaveAS_Tool.ShortcutKeyDisplayString = "Shift+Alt+S";
            this.SaveAS_Tool.Size = new System.Drawing.Size(230, 22);
            this.SaveAS_Tool.Text = "Save As";
            this.SaveAS_Tool.Click += new System.EventHandler(this.SaveAS_Tool_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
            // 
            // Import_tool
            // 
            this.Import_tool.Name = "Import_tool";
            this.Import_tool.ShortcutKeyDisplayString = "Shift+I";
            this.Import_tool.Size = new System.Drawing.Size(230, 22);
            this.Import_tool.Text = "Import";
            this.Import_tool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Import_tool_MouseDown);
            // 
            // Export_tool
            // 
            this.Export_tool.Name = "Export_tool";
            this.Export_tool.ShortcutKeyDisplayString = "Shift+E";
            this.Export_tool.Size = new System.Drawing.Size(230, 22);
            this.Export_tool.Text = "Export";
            this.Export_tool.Click += new System.EventHandler(this.Export_tool_Click);
            // 
            // OpenOutPut_Tool
            // 
            this.OpenOutPut_Tool.Name = "OpenOutPut_Tool";
            this.OpenOutPut_Tool.ShortcutKeyDisplayString = "Shift+P";
            this.OpenOutPut_Tool.Size = new System.Drawing.Size(230, 22);
            this.OpenOutPut_Tool.Text = "Open Output Folder";
            this.OpenOutPut_Tool.Click += new System.EventHandler(this.OpenOutPut_Tool_Click);
            // 
            // preferences_tool
            // 
            this.preferences_tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.photo_tool,
            this.convert_tool});
            this.preferences_tool.Name = "preferences_tool";
            this.preferences_tool.Size = new System.Drawing.Size(230, 22);
            this.preferences_tool.Text = "Preferences";
            // 
            // photo_tool
            // 
            this.photo_tool.Name = "photo_tool";
            this.photo_tool.Size = new System.Drawing.Size(190, 22);
            this.photo_tool.Text = "Save snapshots to...";
            this.photo_tool.Click += new System.EventHandler(this.SaveFilePath);
            // 
            // convert_tool
            // 
            this.convert_tool.Name = "convert_tool";
            this.convert_tool.Size = new System.Drawing.Size(190, 22);
            this.convert_tool.Text = "Export movie to...";
            this.convert_tool.Click += new System.EventHandler(this.SaveFilePath);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(227, 6);
            // 
            // Exit_tool
            // 
            this.Exit_tool.Name = "Exit_tool";
            this.Exit_tool.ShortcutKeyDisplayString = "Shift+Q";
            this.Exit_tool.Size = new System.Drawing.Size(230, 22);
            this.Exit_tool.Text = "Exit";
            this.Exit_tool.Click += new System.EventHandler(this.Exit_tool_Click);
            // 
            // cms_Edit
            // 
            this.cms_Edit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Delete_tool,
            this.toolStripSeparator9});
            this.cms_Edit.Name = "cms_Edit";
            this.cms_Edit.Size = new System.Drawing.Size(141, 32);
            // 
            // Delete_tool
            // 
            this.Delete_tool.Name = "Delete_tool";
            this.Delete_tool.ShortcutKeyDisplayString = "Del";
            this.Delete_tool.Size = new System.Drawing.Size(140, 22);
            this.Delete_tool.Text = "Delete";
            this.Delete_tool.Click += new System.EventHandler(this.Delete_tool_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(137, 6);
            // 
            // cms_Help
            // 
            this.cms_Help.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Help_tool,
            this.Support_tool,
            this.homePage_tool,
            this.toolStripSeparator2,
            this.Purchase_tool,
            this.Register_tool,
            this.update_tool,
            this.toolStripSeparator3,
            this.About_tool});
            this.cms_Help.Name = "cms_Help";
            this.cms_Help.Size = new System.Drawing.Size(171, 170);
            // 
            // Help_tool
            // 
            this.Help_tool.Name = "Help_tool";
            this.Help_tool.Size = new System.Drawing.Size(170, 22);
            this.Help_tool.Text = "Help";
            this.Help_tool.Click += new System.EventHandler(this.Help_tool_Click);
            // 
            // Support_tool
            // 
            this.Support_tool.Name = "Support_tool";
            this.Support_tool.Size = new System.Drawing.Size(170, 22);
            this.Support_tool.Text = "Support";
            this.Support_tool.Click += new System.EventHandler(this.Support_tool_Click);
            // 
            // homePage_tool
            // 
            this.homePage_tool.Name = "homePage_tool";
            this.homePage_tool.Size = new System.Drawing.Size(170, 22);
            this.homePage_tool.Text = "Home Page";
            this.homePage_tool.Click += new System.EventHandler(this.homePage_tool_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // Purchase_tool
            // 
            this.Purchase_tool.Name = "Purchase_tool";
            this.Purchase_tool.Size = new System.Drawing.Size(170, 22);
            this.Purchase_tool.Text = "Purchase";
            this.Purchase_tool.Click += new System.EventHandler(this.Purchase_tool_Click);
            // 
            // Register_tool
            // 
            this.Register_tool.Name = "Register_tool";
            this.Register_tool.Size = new System.Drawing.Size(170, 22);
            this.Register_tool.Text = "Register";
            this.Register_tool.Click += new System.EventHandler(this.Register_tool_Click);
            // 
            // update_tool
            // 
            this.update_tool.Name = "update_tool";
            this.update_tool.Size = new System.Drawing.Size(170, 22);
            this.update_tool.Text = "Check for Update";
            this.update_tool.Click += new System.EventHandler(this.updateProductToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
            // 
            // About_tool
            // 
            this.About_tool.Name = "About_tool";
            this.About_tool.Size = new System.Drawing.Size(170, 22);
            this.About_tool.Text = "About";
            this.About_tool.Click += new System.EventHandler(this.About_tool_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            this.InitializeComponentPart1();
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        /// <summary>
        /// Sets up the controls that Part2 to Part5 do not: where they sit, what they hold and
        /// which handler each one calls. Ends with the head of Reset_IB, which Part2 goes on with.
        /// </summary>
        private void InitializeComponentPart1()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            // 
            // Player_Panel
            // 
            this.Player_Panel.BackColor = System.Drawing.Color.Black;
            this.Player_Panel.Location = new System.Drawing.Point(1, 1);
            this.Player_Panel.Name = "Player_Panel";
            this.Player_Panel.Size = new System.Drawing.Size(407, 250);
            this.Player_Panel.TabIndex = 62;
            // 
            // panel_YS
            // 
            this.panel_YS.BackColor = System.Drawing.Color.Transparent;
            this.panel_YS.Location = new System.Drawing.Point(0, 0);
            this.panel_YS.Name = "panel_YS";
            this.panel_YS.Size = new System.Drawing.Size(10, 10);
            this.panel_YS.TabIndex = 63;
            this.panel_YS.Visible = false;
            // 
            // panel_Volume
            // 
            this.panel_Volume.BackColor = System.Drawing.Color.Black;
            this.panel_Volume.Controls.Add(this.imageButton1);
            this.panel_Volume.Location = new System.Drawing.Point(299, 260);
            this.panel_Volume.Name = "panel_Volume";
            this.panel_Volume.Size = new System.Drawing.Size(30, 30);
            this.panel_Volume.TabIndex = 64;
            // 
            // imageButton1
            // 
            this.imageButton1.BackColor = System.Drawing.Color.Transparent;
            this.imageButton1.ButtonState = null;
            this.imageButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton1.DisabledImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.DisabledImage")));
            this.imageButton1.DownImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.DownImage")));
            this.imageButton1.HoverImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.HoverImage")));
            this.imageButton1.Location = new System.Drawing.Point(3, 3);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.NormalImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.NormalImage")));
            this.imageButton1.Size = new System.Drawing.Size(24, 24);
            this.imageButton1.TabIndex = 0;
            this.imageButton1.TabStop = false;
            this.imageButton1.UpImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.UpImage")));
            // 
            // panelTrack
            // 
            this.panelTrack.BackColor = System.Drawing.Color.Transparent;
            this.panelTrack.Controls.Add(this.trackBarPic1);
            this.panelTrack.Location = new System.Drawing.Point(195, 659);
            this.panelTrack.Name = "panelTrack";
            this.panelTrack.Size = new System.Drawing.Size(200, 26);
            this.panelTrack.TabIndex = 65;
            // 
            // trackBarPic1
            // 
            this.trackBarPic1.BackColor = System.Drawing.Color.Transparent;
            this.trackBarPic1.Location = new System.Drawing.Point(0, 7);
            this.trackBarPic1.Name = "trackBarPic1";
            this.trackBarPic1.Size = new System.Drawing.Size(199, 13);
            this.trackBarPic1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(600, 30);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 66;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbl_File
            // 
            this.lbl_File.AutoSize = true;
            this.lbl_File.BackColor = System.Drawing.Color.Transparent;
            this.lbl_File.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_File.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_File.ForeColor = System.Drawing.Color.White;
            this.lbl_File.Location = new System.Drawing.Point(19, 30);
            this.lbl_File.Name = "lbl_File";
            this.lbl_File.Size = new System.Drawing.Size(28, 17);
            this.lbl_File.TabIndex = 67;
            this.lbl_File.Text = "File";
            this.lbl_File.Click += new System.EventHandler(this.lbl_File_Click);
            // 
            // lbl_Edit
            // 
            this.lbl_Edit.AutoSize = true;
            this.lbl_Edit.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Edit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Edit.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Edit.ForeColor = System.Drawing.Color.White;
            this.lbl_Edit.Location = new System.Drawing.Point(63, 30);
            this.lbl_Edit.Name = "lbl_Edit";
            this.lbl_Edit.Size = new System.Drawing.Size(30, 17);
            this.lbl_Edit.TabIndex = 68;
            this.lbl_Edit.Text = "Edit";
            this.lbl_Edit.Click += new System.EventHandler(this.lbl_Edit_Click);
            // 
            // lbl_Help
            // 
            this.lbl_Help.AutoSize = true;
            this.lbl_Help.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Help.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Help.ForeColor = System.Drawing.Color.White;
            this.lbl_Help.Location = new System.Drawing.Point(107, 30);
            this.lbl_Help.Name = "lbl_Help";
            this.lbl_Help.Size = new System.Drawing.Size(34, 17);
            this.lbl_Help.TabIndex = 69;
            this.lbl_Help.Text = "Help";
            this.lbl_Help.Click += new System.EventHandler(this.lbl_Help_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(31, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(84, 18);
            this.lblTitle.TabIndex = 70;
            this.lblTitle.Text = "Video Editor";
            // 
            // panel_Choose
            // 
            this.panel_Choose.BackColor = System.Drawing.Color.Black;
            this.panel_Choose.Controls.Add(this.photoBMP_IB);
            this.panel_Choose.Controls.Add(this.photoPNG_IB);
            this.panel_Choose.Controls.Add(this.PhotoJPG_IB);
            this.panel_Choose.Location = new System.Drawing.Point(750, 370);
            this.panel_Choose.Name = "panel_Choose";
            this.panel_Choose.Size = new System.Drawing.Size(135, 26);
            this.panel_Choose.TabIndex = 71;
            // 
            // photoBMP_IB
            // 
            this.photoBMP_IB.BackColor = System.Drawing.Color.Transparent;
            this.photoBMP_IB.ButtonState = null;
            this.photoBMP_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.photoBMP_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("photoBMP_IB.DisabledImage")));
            this.photoBMP_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("photoBMP_IB.DownImage")));
            this.photoBMP_IB.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.photoBMP_IB.ForeColor = System.Drawing.Color.Black;
            this.photoBMP_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("photoBMP_IB.HoverImage")));
            this.photoBMP_IB.Location = new System.Drawing.Point(90, 0);
            this.photoBMP_IB.Name = "photoBMP_IB";
            this.photoBMP_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("photoBMP_IB.NormalImage")));
            this.photoBMP_IB.Size = new System.Drawing.Size(45, 26);
            this.photoBMP_IB.TabIndex = 2;
            this.photoBMP_IB.TabStop = false;
            this.photoBMP_IB.Text = "BMP";
            this.photoBMP_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("photoBMP_IB.UpImage")));
            this.photoBMP_IB.Click += new System.EventHandler(this.photoBMP_IB_Click);
            // 
            // photoPNG_IB
            // 
            this.photoPNG_IB.BackColor = System.Drawing.Color.Transparent;
            this.photoPNG_IB.ButtonState = null;
            this.photoPNG_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.photoPNG_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("photoPNG_IB.DisabledImage")));
            this.photoPNG_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("photoPNG_IB.DownImage")));
            this.photoPNG_IB.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.photoPNG_IB.ForeColor = System.Drawing.Color.Black;
            this.photoPNG_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("photoPNG_IB.HoverImage")));
            this.photoPNG_IB.Location = new System.Drawing.Point(45, 0);
            this.photoPNG_IB.Name = "photoPNG_IB";
            this.photoPNG_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("photoPNG_IB.NormalImage")));
            this.photoPNG_IB.Size = new System.Drawing.Size(45, 26);
            this.photoPNG_IB.TabIndex = 1;
            this.photoPNG_IB.TabStop = false;
            this.photoPNG_IB.Text = "PNG";
            this.photoPNG_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("photoPNG_IB.UpImage")));
            this.photoPNG_IB.Click += new System.EventHandler(this.photoPNG_IB_Click);
            // 
            // PhotoJPG_IB
            // 
            this.PhotoJPG_IB.BackColor = System.Drawing.Color.Transparent;
            this.PhotoJPG_IB.ButtonState = null;
            this.PhotoJPG_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PhotoJPG_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("PhotoJPG_IB.DisabledImage")));
            this.PhotoJPG_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("PhotoJPG_IB.DownImage")));
            this.PhotoJPG_IB.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhotoJPG_IB.ForeColor = System.Drawing.Color.Black;
            this.PhotoJPG_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("PhotoJPG_IB.HoverImage")));
            this.PhotoJPG_IB.Location = new System.Drawing.Point(0, 0);
            this.PhotoJPG_IB.Name = "PhotoJPG_IB";
            this.PhotoJPG_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("PhotoJPG_IB.NormalImage")));
            this.PhotoJPG_IB.Size = new System.Drawing.Size(45, 26);
            this.PhotoJPG_IB.TabIndex = 0;
            this.PhotoJPG_IB.TabStop = false;
            this.PhotoJPG_IB.Text = "JPG";
            this.PhotoJPG_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("PhotoJPG_IB.UpImage")));
            this.PhotoJPG_IB.Click += new System.EventHandler(this.PhotoJPG_IB_Click);
            // 
            // Preview_IB
            // 
            this.Preview_IB.BackColor = System.Drawing.Color.Transparent;
            this.Preview_IB.ButtonState = null;
            this.Preview_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Preview_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Preview_IB.DisabledImage")));
            this.Preview_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Preview_IB.DownImage")));
            this.Preview_IB.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Preview_IB.ForeColor = System.Drawing.Color.Black;
            this.Preview_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Preview_IB.HoverImage")));
            this.Preview_IB.Location = new System.Drawing.Point(772, 396);
            this.Preview_IB.Name = "Preview_IB";
            this.Preview_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Preview_IB.NormalImage")));
            this.Preview_IB.Size = new System.Drawing.Size(71, 26);
            this.Preview_IB.TabIndex = 72;
            this.Preview_IB.TabStop = false;
            this.Preview_IB.Text = "Preview";
            this.Preview_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Preview_IB.UpImage")));
            this.Preview_IB.Click += new System.EventHandler(this.Preview_IB_Click);
            // 
            // Edit_IB
            // 
            this.Edit_IB.BackColor = System.Drawing.Color.Transparent;
            this.Edit_IB.ButtonState = null;
            this.Edit_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Edit_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Edit_IB.DisabledImage")));
            this.Edit_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Edit_IB.DownImage")));
            this.Edit_IB.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit_IB.ForeColor = System.Drawing.Color.Black;
            this.Edit_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Edit_IB.HoverImage")));
            this.Edit_IB.Location = new System.Drawing.Point(701, 396);
            this.Edit_IB.Name = "Edit_IB";
            this.Edit_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Edit_IB.NormalImage")));
            this.Edit_IB.Size = new System.Drawing.Size(71, 26);
            this.Edit_IB.TabIndex = 73;
            this.Edit_IB.TabStop = false;
            this.Edit_IB.Text = "Edit";
            this.Edit_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Edit_IB.UpImage")));
            this.Edit_IB.Click += new System.EventHandler(this.Edit_IB_Click);
            // 
            // Trim_IB
            // 
            this.Trim_IB.BackColor = System.Drawing.Color.Transparent;
            this.Trim_IB.ButtonState = null;
            this.Trim_IB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Trim_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Trim_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Trim_IB.DisabledImage")));
            this.Trim_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Trim_IB.DownImage")));
            this.Trim_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Trim_IB.HoverImage")));
            this.Trim_IB.Location = new System.Drawing.Point(377, 389);
            this.Trim_IB.Name = "Trim_IB";
            this.Trim_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Trim_IB.NormalImage")));
            this.Trim_IB.Size = new System.Drawing.Size(39, 35);
            this.Trim_IB.TabIndex = 74;
            this.Trim_IB.TabStop = false;
            this.Trim_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Trim_IB.UpImage")));
            this.Trim_IB.Click += new System.EventHandler(this.Trim_IB_Click);
            // 
            // Tran_IB
            // 
            this.Tran_IB.BackColor = System.Drawing.Color.Transparent;
            this.Tran_IB.ButtonState = null;
            this.Tran_IB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Tran_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Tran_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Tran_IB.DisabledImage")));
            this.Tran_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Tran_IB.DownImage")));
            this.Tran_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Tran_IB.HoverImage")));
            this.Tran_IB.Location = new System.Drawing.Point(500, 389);
            this.Tran_IB.Name = "Tran_IB";
            this.Tran_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Tran_IB.NormalImage")));
            this.Tran_IB.Size = new System.Drawing.Size(39, 35);
            this.Tran_IB.TabIndex = 75;
            this.Tran_IB.TabStop = false;
            this.Tran_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Tran_IB.UpImage")));
            this.Tran_IB.Click += new System.EventHandler(this.Transitions_IB_Click);
            // 
            // Settings_IB
            // 
            this.Settings_IB.BackColor = System.Drawing.Color.Transparent;
            this.Settings_IB.ButtonState = null;
            this.Settings_IB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Settings_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Settings_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Settings_IB.DisabledImage")));
            this.Settings_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Settings_IB.DownImage")));
            this.Settings_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Settings_IB.HoverImage")));
            this.Settings_IB.Location = new System.Drawing.Point(541, 389);
            this.Settings_IB.Name = "Settings_IB";
            this.Settings_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Settings_IB.NormalImage")));
            this.Settings_IB.Size = new System.Drawing.Size(39, 35);
            this.Settings_IB.TabIndex = 76;
            this.Settings_IB.TabStop = false;
            this.Settings_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Settings_IB.UpImage")));
            this.Settings_IB.Click += new System.EventHandler(this.Settings_IB_Click);
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.Location = new System.Drawing.Point(3, 261);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(405, 12);
            this.progressBar.TabIndex = 77;
            this.progressBar.ScrollLocationChange += this.progressBar_ScrollLocationChange;
            this.progressBar.ScrollLocationChanged += this.progressBar_ScrollLocationChanged;
            this.progressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.progressBar_MouseDown);
            this.progressBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.progressBar_MouseUp);
            // 
            // Track_Narrow
            // 
            this.Track_Narrow.AlwaysChangeValue = true;
            this.Track_Narrow.AlwaysShowProgressBtn = true;
            this.Track_Narrow.BackColor = System.Drawing.Color.Transparent;
            this.Track_Narrow.CanChangeProgressByMouse = true;
            this.Track_Narrow.ElementOffset_X = 5;
            this.Track_Narrow.ForeColor = System.Drawing.Color.Yellow;
            this.Track_Narrow.ForeImage = ((System.Drawing.Bitmap)(resources.GetObject("Track_Narrow.ForeImage")));
            this.Track_Narrow.Location = new System.Drawing.Point(54, 666);
            this.Track_Narrow.MaxValue = 99;
            this.Track_Narrow.Name = "Track_Narrow";
            this.Track_Narrow.ProgressBackImage = ((System.Drawing.Bitmap)(resources.GetObject("Track_Narrow.ProgressBackImage")));
            this.Track_Narrow.ProgressHeight = 5;
            this.Track_Narrow.ProgressWidth = 90;
            this.Track_Narrow.Size = new System.Drawing.Size(100, 12);
            this.Track_Narrow.TabIndex = 78;
            this.Track_Narrow.ValueBtnColor = System.Drawing.Color.Red;
            this.Track_Narrow.ValueBtnImage = ((System.Drawing.Bitmap)(resources.GetObject("Track_Narrow.ValueBtnImage")));
            this.Track_Narrow.ValueImageBtnDefault = ((System.Drawing.Bitmap)(resources.GetObject("Track_Narrow.ValueImageBtnDefault")));
            this.Track_Narrow.ValueImageBtnDisabled = ((System.Drawing.Bitmap)(resources.GetObject("Track_Narrow.ValueImageBtnDisabled")));
            this.Track_Narrow.ValueImageBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("Track_Narrow.ValueImageBtnDown")));
            this.Track_Narrow.ValueImageBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Narrow.ValueImageBtnOn")));
            this.Track_Narrow.ValueChanged += this.Track_Narrow_ValueChanged;
            this.Track_Narrow.DragValueChanged += new VideoConVerterApp.PlayProgressBar.DragValueChangedHandler(this.Track_Narrow_DragValueChanged);
            // 
            // Tests_PG
            // 
            this.Tests_PG.AllowDrop = true;
            this.Tests_PG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tests_PG.AutoScroll = true;
            this.Tests_PG.BackColor = System.Drawing.Color.Black;
            this.Tests_PG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tests_PG.BackgroundImage")));
            this.Tests_PG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.Tests_PG.CurrobjPicGroup = null;
            this.Tests_PG.CustomobjPicGroup = null;
            this.Tests_PG.HeightGap = 0;
            this.Tests_PG.HeightInterval = 2;
            this.Tests_PG.ListSubItem = null;
            this.Tests_PG.ListTextTranSubItem = null;
            this.Tests_PG.Location = new System.Drawing.Point(88, 57);
            this.Tests_PG.Name = "Tests_PG";
            this.Tests_PG.NextSelectSubItem = null;
            this.Tests_PG.NextSelectTextSubItem = null;
            this.Tests_PG.NextSelectTextTranSubItem = null;
            this.Tests_PG.Size = new System.Drawing.Size(579, 321);
            this.Tests_PG.SubItemCount = 0;
            this.Tests_PG.TabIndex = 45;
            this.Tests_PG.WithGap = 0;
            this.Tests_PG.WithInterval = 1;
            this.Tests_PG.TabIndexChanged += new System.EventHandler(this.Tests_PG_TabIndexChanged);
            // 
            // Transitions_PG
            // 
            this.Transitions_PG.TabIndexChanged += new System.EventHandler(this.Transitions_PG_TabIndexChanged);
            // 
            // SmartMovie_PG
            // 
            this.SmartMovie_PG.BackColor = System.Drawing.Color.Black;
            this.SmartMovie_PG.Location = new System.Drawing.Point(1, 427);
            this.SmartMovie_PG.Name = "SmartMovie_PG";
            this.SmartMovie_PG.Size = new System.Drawing.Size(1100, 225);
            this.SmartMovie_PG.TabIndex = 79;
            this.SmartMovie_PG.Visible = false;
            // 
            // Panel_LoadingItem
            // 
            this.Panel_LoadingItem.BackColor = System.Drawing.Color.Transparent;
            this.Panel_LoadingItem.Location = new System.Drawing.Point(88, 57);
            this.Panel_LoadingItem.Name = "Panel_LoadingItem";
            this.Panel_LoadingItem.Size = new System.Drawing.Size(579, 321);
            this.Panel_LoadingItem.TabIndex = 80;
            this.Panel_LoadingItem.Visible = false;
            // 
            // timeAxisNew1
            // 
            this.timeAxisNew1.ScrollLocationChange += this.timeAxisNew1_ScrollLocationChange;
            this.timeAxisNew1.ScrollMouseDown += this.timeAxisNew1_ScrollMouseDown;
            // 
            // Panel_CropSetting
            // 
            this.Panel_CropSetting.BackColor = System.Drawing.Color.Black;
            this.Panel_CropSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel_CropSetting.BackgroundImage")));
            this.Panel_CropSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Panel_CropSetting.Controls.Add(this.Reset_IB);
            this.Panel_CropSetting.Controls.Add(this.comboBox1);
            this.Panel_CropSetting.Controls.Add(this.lblZoom);
            this.Panel_CropSetting.Controls.Add(this.LeftRightRotate_IB);
            this.Panel_CropSetting.Controls.Add(this.TopBottomRotate_IB);
            this.Panel_CropSetting.Controls.Add(this.RightRotate90_IB);
            this.Panel_CropSetting.Controls.Add(this.LeftRotate90_IB);
            this.Panel_CropSetting.Controls.Add(this.panelLine_crop);
            this.Panel_CropSetting.Controls.Add(this.label_CropSetting);
            this.Panel_CropSetting.Controls.Add(this.pictureBox_CropSetting);
            this.Panel_CropSetting.Location = new System.Drawing.Point(88, 57);
            this.Panel_CropSetting.Name = "Panel_CropSetting";
            this.Panel_CropSetting.Size = new System.Drawing.Size(579, 321);
            this.Panel_CropSetting.TabIndex = 81;
            this.Panel_CropSetting.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(310, 283);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(90, 21);
            this.comboBox1.TabIndex = 15;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.BackColor = System.Drawing.Color.Transparent;
            this.lblZoom.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoom.ForeColor = System.Drawing.Color.White;
            this.lblZoom.Location = new System.Drawing.Point(265, 285);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(43, 17);
            this.lblZoom.TabIndex = 16;
            this.lblZoom.Text = "Zoom:";
            // 
            // Reset_IB
            // 
            this.Reset_IB.BackColor = System.Drawing.Color.Transparent;
            this.Reset_IB.ButtonState = null;
            this.Reset_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Reset_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Reset_IB.DisabledImage")));
            this.Reset_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Reset_IB.DownImage")));
            this.Reset_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Reset_IB.HoverImage")));
        }
    }
}
