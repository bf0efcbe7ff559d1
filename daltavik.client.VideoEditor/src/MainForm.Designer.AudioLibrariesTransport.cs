/*
 * Lays out the audio settings panel, media and image lists, and playback buttons, wiring their
 * event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using daltavik.Controls;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Loads bitmaps from the form's resources; the volume slider spans 1–100, fade sliders
        /// 0–10, and each Manual/Automatic label reuses its button's click handler.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            // 
            // labelLine_Color
            // 
            this.labelLine_Color.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelLine_Color.ForeColor = Color.White;
            this.labelLine_Color.Location = new Point(132, 5);
            this.labelLine_Color.Name = "labelLine_Color";
            this.labelLine_Color.Size = new Size(52, 23);
            this.labelLine_Color.TabIndex = 6;
            this.labelLine_Color.Text = "Color";
            this.labelLine_Color.Visible = false;
            this.panelLine_color.BackgroundImage = ((Image)(resources.GetObject("panelLine_color.BackgroundImage")));
            this.panelLine_color.Location = new Point(102, 16);
            this.panelLine_color.Name = "panelLine_color";
            this.panelLine_color.Size = new Size(400, 2);
            this.panelLine_color.TabIndex = 5;
            this.panelLine_color.Visible = false;
            // 
            // panel_AudioSetting
            // 
            this.panel_AudioSetting.BackColor = Color.Transparent;
            this.panel_AudioSetting.Controls.Add(this.Track_Volume);
            this.panel_AudioSetting.Controls.Add(this.FOManual_Lb);
            this.panel_AudioSetting.Controls.Add(this.FOManual_IB);
            this.panel_AudioSetting.Controls.Add(this.FOAutomatic_Lb);
            this.panel_AudioSetting.Controls.Add(this.FOAutomatic_IB);
            this.panel_AudioSetting.Controls.Add(this.FIManual_Lb);
            this.panel_AudioSetting.Controls.Add(this.FIManual_IB);
            this.panel_AudioSetting.Controls.Add(this.FIAutomatic_LB);
            this.panel_AudioSetting.Controls.Add(this.FIAutomatic_IB);
            this.panel_AudioSetting.Controls.Add(this.Track_FadeIn);
            this.panel_AudioSetting.Controls.Add(this.Track_FadeOut);
            this.panel_AudioSetting.Controls.Add(this.label_FadeSetting);
            this.panel_AudioSetting.Controls.Add(this.label_Volume);
            this.panel_AudioSetting.Controls.Add(this.label_VolumeSetting);
            this.panel_AudioSetting.Controls.Add(this.label_VolumeV);
            this.panel_AudioSetting.Controls.Add(this.panel_VolumeLine);
            this.panel_AudioSetting.Controls.Add(this.pictureBox_VolumeL);
            this.panel_AudioSetting.Controls.Add(this.pictureBox_VolumeR);
            this.panel_AudioSetting.Controls.Add(this.pictureBox_VolumeSetting);
            this.panel_AudioSetting.Controls.Add(this.panel_FadeLine);
            this.panel_AudioSetting.Controls.Add(this.label_FadeIn);
            this.panel_AudioSetting.Controls.Add(this.label_FadeInV);
            this.panel_AudioSetting.Controls.Add(this.label_FadeOut);
            this.panel_AudioSetting.Controls.Add(this.label_FadeOutV);
            this.panel_AudioSetting.Controls.Add(this.pictureBox_FadeInL);
            this.panel_AudioSetting.Controls.Add(this.pictureBox_FadeInR);
            this.panel_AudioSetting.Controls.Add(this.pictureBox_FadeOutL);
            this.panel_AudioSetting.Controls.Add(this.pictureBox_FadeOutR);
            this.panel_AudioSetting.Controls.Add(this.pictureBox_FadeSetting);
            this.panel_AudioSetting.Location = new Point(175, 77);
            this.panel_AudioSetting.Name = "panel_AudioSetting";
            this.panel_AudioSetting.Size = new Size(527, 263);
            this.panel_AudioSetting.TabIndex = 7;
            this.panel_AudioSetting.Visible = false;
            // 
            // Track_Volume
            // 
            this.Track_Volume.BackColor = Color.Transparent;
            this.Track_Volume.BtnRect = new Rectangle(239, 2, 24, 10);
            this.Track_Volume.CurrentValue = 100;
            this.Track_Volume.IsMove = false;
            this.Track_Volume.Location = new Point(271, 53);
            this.Track_Volume.MaxNum = 100;
            this.Track_Volume.MinNum = 1;
            this.Track_Volume.Name = "Track_Volume";
            this.Track_Volume.PlanBtnDown = ((Bitmap)(resources.GetObject("Track_Volume.PlanBtnDown")));
            this.Track_Volume.PlanBtnNol = ((Bitmap)(resources.GetObject("Track_Volume.PlanBtnNol")));
            this.Track_Volume.PlanBtnOn = ((Bitmap)(resources.GetObject("Track_Volume.PlanBtnOn")));
            this.Track_Volume.PlanLeft = ((Bitmap)(resources.GetObject("Track_Volume.PlanLeft")));
            this.Track_Volume.PlanMid = ((Bitmap)(resources.GetObject("Track_Volume.PlanMid")));
            this.Track_Volume.PlanMidOn = ((Bitmap)(resources.GetObject("Track_Volume.PlanMidOn")));
            this.Track_Volume.PlanRight = ((Bitmap)(resources.GetObject("Track_Volume.PlanRight")));
            this.Track_Volume.Size = new Size(263, 14);
            this.Track_Volume.SmallChange = 1;
            this.Track_Volume.TabIndex = 22;
            this.Track_Volume.TrackValueChange += new daltavik.Controls.TrackBarPic._TrackValueChange(this.Track_Volume_TrackValueChange);
            // 
            // FOManual_Lb
            // 
            this.FOManual_Lb.AutoSize = true;
            this.FOManual_Lb.BackColor = Color.Transparent;
            this.FOManual_Lb.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.FOManual_Lb.ForeColor = Color.White;
            this.FOManual_Lb.Location = new Point(251, 247);
            this.FOManual_Lb.Name = "FOManual_Lb";
            this.FOManual_Lb.Size = new Size(53, 17);
            this.FOManual_Lb.TabIndex = 21;
            this.FOManual_Lb.Text = "Manual";
            this.FOManual_Lb.Click += new EventHandler(this.FOManual_IB_Click);
            // 
            // FOManual_IB
            // 
            this.FOManual_IB.ButtonState = null;
            this.FOManual_IB.DialogResult = DialogResult.None;
            this.FOManual_IB.DisabledImage = null;
            this.FOManual_IB.DownImage = null;
            this.FOManual_IB.HoverImage = null;
            this.FOManual_IB.Location = new Point(234, 245);
            this.FOManual_IB.Name = "FOManual_IB";
            this.FOManual_IB.NormalImage = ((Image)(resources.GetObject("FOManual_IB.NormalImage")));
            this.FOManual_IB.Size = new Size(16, 17);
            this.FOManual_IB.TabIndex = 20;
            this.FOManual_IB.TabStop = false;
            this.FOManual_IB.Text = "imageButton4";
            this.FOManual_IB.UpImage = null;
            this.FOManual_IB.Click += new EventHandler(this.FOManual_IB_Click);
            // 
            // FOAutomatic_Lb
            // 
            this.FOAutomatic_Lb.AutoSize = true;
            this.FOAutomatic_Lb.BackColor = Color.Transparent;
            this.FOAutomatic_Lb.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.FOAutomatic_Lb.ForeColor = Color.White;
            this.FOAutomatic_Lb.Location = new Point(253, 219);
            this.FOAutomatic_Lb.Name = "FOAutomatic_Lb";
            this.FOAutomatic_Lb.Size = new Size(69, 17);
            this.FOAutomatic_Lb.TabIndex = 19;
            this.FOAutomatic_Lb.Text = "Automatic";
            this.FOAutomatic_Lb.Click += new EventHandler(this.FOAutomatic_IB_Click);
            // 
            // FOAutomatic_IB
            // 
            this.FOAutomatic_IB.ButtonState = null;
            this.FOAutomatic_IB.DialogResult = DialogResult.None;
            this.FOAutomatic_IB.DisabledImage = null;
            this.FOAutomatic_IB.DownImage = null;
            this.FOAutomatic_IB.HoverImage = null;
            this.FOAutomatic_IB.Location = new Point(234, 217);
            this.FOAutomatic_IB.Name = "FOAutomatic_IB";
            this.FOAutomatic_IB.NormalImage = ((Image)(resources.GetObject("FOAutomatic_IB.NormalImage")));
            this.FOAutomatic_IB.Size = new Size(16, 17);
            this.FOAutomatic_IB.TabIndex = 18;
            this.FOAutomatic_IB.TabStop = false;
            this.FOAutomatic_IB.Text = "imageButton5";
            this.FOAutomatic_IB.UpImage = null;
            this.FOAutomatic_IB.Click += new EventHandler(this.FOAutomatic_IB_Click);
            // 
            // FIManual_Lb
            // 
            this.FIManual_Lb.AutoSize = true;
            this.FIManual_Lb.BackColor = Color.Transparent;
            this.FIManual_Lb.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.FIManual_Lb.ForeColor = Color.White;
            this.FIManual_Lb.Location = new Point(251, 168);
            this.FIManual_Lb.Name = "FIManual_Lb";
            this.FIManual_Lb.Size = new Size(53, 17);
            this.FIManual_Lb.TabIndex = 17;
            this.FIManual_Lb.Text = "Manual";
            this.FIManual_Lb.Click += new EventHandler(this.FIManual_IB_Click);
            // 
            // FIManual_IB
            // 
            this.FIManual_IB.ButtonState = null;
            this.FIManual_IB.DialogResult = DialogResult.None;
            this.FIManual_IB.DisabledImage = null;
            this.FIManual_IB.DownImage = null;
            this.FIManual_IB.HoverImage = null;
            this.FIManual_IB.Location = new Point(234, 166);
            this.FIManual_IB.Name = "FIManual_IB";
            this.FIManual_IB.NormalImage = ((Image)(resources.GetObject("FIManual_IB.NormalImage")));
            this.FIManual_IB.Size = new Size(16, 17);
            this.FIManual_IB.TabIndex = 16;
            this.FIManual_IB.TabStop = false;
            this.FIManual_IB.Text = "imageButton3";
            this.FIManual_IB.UpImage = null;
            this.FIManual_IB.Click += new EventHandler(this.FIManual_IB_Click);
            // 
            // FIAutomatic_LB
            // 
            this.FIAutomatic_LB.AutoSize = true;
            this.FIAutomatic_LB.BackColor = Color.Transparent;
            this.FIAutomatic_LB.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.FIAutomatic_LB.ForeColor = Color.White;
            this.FIAutomatic_LB.Location = new Point(253, 138);
            this.FIAutomatic_LB.Name = "FIAutomatic_LB";
            this.FIAutomatic_LB.Size = new Size(69, 17);
            this.FIAutomatic_LB.TabIndex = 15;
            this.FIAutomatic_LB.Text = "Automatic";
            this.FIAutomatic_LB.Click += new EventHandler(this.FIAutomatic_IB_Click);
            // 
            // FIAutomatic_IB
            // 
            this.FIAutomatic_IB.ButtonState = null;
            this.FIAutomatic_IB.DialogResult = DialogResult.None;
            this.FIAutomatic_IB.DisabledImage = null;
            this.FIAutomatic_IB.DownImage = null;
            this.FIAutomatic_IB.HoverImage = null;
            this.FIAutomatic_IB.Location = new Point(234, 138);
            this.FIAutomatic_IB.Name = "FIAutomatic_IB";
            this.FIAutomatic_IB.NormalImage = ((Image)(resources.GetObject("FIAutomatic_IB.NormalImage")));
            this.FIAutomatic_IB.Size = new Size(16, 17);
            this.FIAutomatic_IB.TabIndex = 14;
            this.FIAutomatic_IB.TabStop = false;
            this.FIAutomatic_IB.Text = "imageButton2";
            this.FIAutomatic_IB.UpImage = null;
            this.FIAutomatic_IB.Click += new EventHandler(this.FIAutomatic_IB_Click);
            // 
            // Track_FadeIn
            // 
            this.Track_FadeIn.BackColor = Color.Transparent;
            this.Track_FadeIn.BtnRect = new Rectangle(1750, 2, 24, 10);
            this.Track_FadeIn.CurrentValue = 100;
            this.Track_FadeIn.IsMove = false;
            this.Track_FadeIn.Location = new Point(341, 172);
            this.Track_FadeIn.MaxNum = 10;
            this.Track_FadeIn.MinNum = 0;
            this.Track_FadeIn.Name = "Track_FadeIn";
            this.Track_FadeIn.PlanBtnDown = ((Bitmap)(resources.GetObject("Track_FadeIn.PlanBtnDown")));
            this.Track_FadeIn.PlanBtnNol = ((Bitmap)(resources.GetObject("Track_FadeIn.PlanBtnNol")));
            this.Track_FadeIn.PlanBtnOn = ((Bitmap)(resources.GetObject("Track_FadeIn.PlanBtnOn")));
            this.Track_FadeIn.PlanLeft = ((Bitmap)(resources.GetObject("Track_FadeIn.PlanLeft")));
            this.Track_FadeIn.PlanMid = ((Bitmap)(resources.GetObject("Track_FadeIn.PlanMid")));
            this.Track_FadeIn.PlanMidOn = ((Bitmap)(resources.GetObject("Track_FadeIn.PlanMidOn")));
            this.Track_FadeIn.PlanRight = ((Bitmap)(resources.GetObject("Track_FadeIn.PlanRight")));
            this.Track_FadeIn.Size = new Size(199, 14);
            this.Track_FadeIn.SmallChange = 1;
            this.Track_FadeIn.TabIndex = 13;
            this.Track_FadeIn.TrackValueChange += new daltavik.Controls.TrackBarPic._TrackValueChange(this.Track_FadeIn_TrackValueChange);
            // 
            // Track_FadeOut
            // 
            this.Track_FadeOut.BackColor = Color.Transparent;
            this.Track_FadeOut.BtnRect = new Rectangle(1750, 2, 24, 10);
            this.Track_FadeOut.CurrentValue = 100;
            this.Track_FadeOut.IsMove = false;
            this.Track_FadeOut.Location = new Point(339, 249);
            this.Track_FadeOut.MaxNum = 10;
            this.Track_FadeOut.MinNum = 0;
            this.Track_FadeOut.Name = "Track_FadeOut";
            this.Track_FadeOut.PlanBtnDown = ((Bitmap)(resources.GetObject("Track_FadeOut.PlanBtnDown")));
            this.Track_FadeOut.PlanBtnNol = ((Bitmap)(resources.GetObject("Track_FadeOut.PlanBtnNol")));
            this.Track_FadeOut.PlanBtnOn = ((Bitmap)(resources.GetObject("Track_FadeOut.PlanBtnOn")));
            this.Track_FadeOut.PlanLeft = ((Bitmap)(resources.GetObject("Track_FadeOut.PlanLeft")));
            this.Track_FadeOut.PlanMid = ((Bitmap)(resources.GetObject("Track_FadeOut.PlanMid")));
            this.Track_FadeOut.PlanMidOn = ((Bitmap)(resources.GetObject("Track_FadeOut.PlanMidOn")));
            this.Track_FadeOut.PlanRight = ((Bitmap)(resources.GetObject("Track_FadeOut.PlanRight")));
            this.Track_FadeOut.Size = new Size(199, 14);
            this.Track_FadeOut.SmallChange = 1;
            this.Track_FadeOut.TabIndex = 12;
            this.Track_FadeOut.TrackValueChange += new daltavik.Controls.TrackBarPic._TrackValueChange(this.Track_FadeOut_TrackValueChange);
            // 
            // label_FadeSetting
            // 
            this.label_FadeSetting.AutoSize = true;
            this.label_FadeSetting.BackColor = Color.Transparent;
            this.label_FadeSetting.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_FadeSetting.ForeColor = Color.White;
            this.label_FadeSetting.Location = new Point(256, 25);
            this.label_FadeSetting.Name = "label_FadeSetting";
            this.label_FadeSetting.Size = new Size(109, 23);
            this.label_FadeSetting.TabIndex = 10;
            this.label_FadeSetting.Text = "Fade in / out";
            this.label_FadeSetting.Visible = false;
            // 
            // label_Volume
            // 
            this.label_Volume.AutoSize = true;
            this.label_Volume.BackColor = Color.Transparent;
            this.label_Volume.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_Volume.ForeColor = Color.White;
            this.label_Volume.Location = new Point(161, 48);
            this.label_Volume.Name = "label_Volume";
            this.label_Volume.Size = new Size(56, 17);
            this.label_Volume.TabIndex = 0;
            this.label_Volume.Text = "Volume:";
            // 
            // label_VolumeSetting
            // 
            this.label_VolumeSetting.AutoSize = true;
            this.label_VolumeSetting.BackColor = Color.Transparent;
            this.label_VolumeSetting.Font = new Font("Calibri", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_VolumeSetting.ForeColor = Color.White;
            this.label_VolumeSetting.Location = new Point(144, 4);
            this.label_VolumeSetting.Name = "label_VolumeSetting";
            this.label_VolumeSetting.Size = new Size(70, 23);
            this.label_VolumeSetting.TabIndex = 8;
            this.label_VolumeSetting.Text = "Volume";
            this.label_VolumeSetting.Visible = false;
            // 
            // label_VolumeV
            // 
            this.label_VolumeV.AutoSize = true;
            this.label_VolumeV.BackColor = Color.Transparent;
            this.label_VolumeV.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_VolumeV.ForeColor = Color.White;
            this.label_VolumeV.Location = new Point(521, 51);
            this.label_VolumeV.Name = "label_VolumeV";
            this.label_VolumeV.Size = new Size(39, 17);
            this.label_VolumeV.TabIndex = 0;
            this.label_VolumeV.Text = "100%";
            // 
            // panel_VolumeLine
            // 
            this.panel_VolumeLine.BackgroundImage = ((Image)(resources.GetObject("panel_VolumeLine.BackgroundImage")));
            this.panel_VolumeLine.Location = new Point(114, 15);
            this.panel_VolumeLine.Name = "panel_VolumeLine";
            this.panel_VolumeLine.Size = new Size(400, 2);
            this.panel_VolumeLine.TabIndex = 7;
            this.panel_VolumeLine.Visible = false;
            // 
            // pictureBox_VolumeL
            // 
            this.pictureBox_VolumeL.BackColor = Color.Transparent;
            this.pictureBox_VolumeL.Image = ((Image)(resources.GetObject("pictureBox_VolumeL.Image")));
            this.pictureBox_VolumeL.Location = new Point(238, 51);
            this.pictureBox_VolumeL.Name = "pictureBox_VolumeL";
            this.pictureBox_VolumeL.Size = new Size(16, 16);
            this.pictureBox_VolumeL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_VolumeL.TabIndex = 5;
            this.pictureBox_VolumeL.TabStop = false;
            // 
            // pictureBox_VolumeR
            // 
            this.pictureBox_VolumeR.BackColor = Color.Transparent;
            this.pictureBox_VolumeR.Image = ((Image)(resources.GetObject("pictureBox_VolumeR.Image")));
            this.pictureBox_VolumeR.Location = new Point(489, 51);
            this.pictureBox_VolumeR.Name = "pictureBox_VolumeR";
            this.pictureBox_VolumeR.Size = new Size(16, 16);
            this.pictureBox_VolumeR.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_VolumeR.TabIndex = 5;
            this.pictureBox_VolumeR.TabStop = false;
            // 
            // pictureBox_VolumeSetting
            // 
            this.pictureBox_VolumeSetting.BackColor = Color.Transparent;
            this.pictureBox_VolumeSetting.Image = ((Image)(resources.GetObject("pictureBox_VolumeSetting.Image")));
            this.pictureBox_VolumeSetting.Location = new Point(80, 38);
            this.pictureBox_VolumeSetting.Name = "pictureBox_VolumeSetting";
            this.pictureBox_VolumeSetting.Size = new Size(56, 62);
            this.pictureBox_VolumeSetting.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_VolumeSetting.TabIndex = 11;
            this.pictureBox_VolumeSetting.TabStop = false;
            this.pictureBox_VolumeSetting.Visible = false;
            // 
            // panel_FadeLine
            // 
            this.panel_FadeLine.BackgroundImage = ((Image)(resources.GetObject("panel_FadeLine.BackgroundImage")));
            this.panel_FadeLine.Location = new Point(226, 36);
            this.panel_FadeLine.Name = "panel_FadeLine";
            this.panel_FadeLine.Size = new Size(400, 11);
            this.panel_FadeLine.TabIndex = 9;
            this.panel_FadeLine.Visible = false;
            // 
            // label_FadeIn
            // 
            this.label_FadeIn.AutoSize = true;
            this.label_FadeIn.BackColor = Color.Transparent;
            this.label_FadeIn.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_FadeIn.ForeColor = Color.White;
            this.label_FadeIn.Location = new Point(161, 138);
            this.label_FadeIn.Name = "label_FadeIn";
            this.label_FadeIn.Size = new Size(54, 17);
            this.label_FadeIn.TabIndex = 0;
            this.label_FadeIn.Text = "Fade in:";
            // 
            // label_FadeInV
            // 
            this.label_FadeInV.AutoSize = true;
            this.label_FadeInV.BackColor = Color.Transparent;
            this.label_FadeInV.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_FadeInV.ForeColor = Color.White;
            this.label_FadeInV.Location = new Point(601, 170);
            this.label_FadeInV.Name = "label_FadeInV";
            this.label_FadeInV.Size = new Size(37, 17);
            this.label_FadeInV.TabIndex = 0;
            this.label_FadeInV.Text = "0 sec";
            // 
            // label_FadeOut
            // 
            this.label_FadeOut.AutoSize = true;
            this.label_FadeOut.BackColor = Color.Transparent;
            this.label_FadeOut.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_FadeOut.ForeColor = Color.White;
            this.label_FadeOut.Location = new Point(161, 219);
            this.label_FadeOut.Name = "label_FadeOut";
            this.label_FadeOut.Size = new Size(64, 17);
            this.label_FadeOut.TabIndex = 0;
            this.label_FadeOut.Text = "Fade out:";
            // 
            // label_FadeOutV
            // 
            this.label_FadeOutV.AutoSize = true;
            this.label_FadeOutV.BackColor = Color.Transparent;
            this.label_FadeOutV.Font = new Font("Calibri", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_FadeOutV.ForeColor = Color.White;
            this.label_FadeOutV.Location = new Point(583, 248);
            this.label_FadeOutV.Name = "label_FadeOutV";
            this.label_FadeOutV.Size = new Size(37, 17);
            this.label_FadeOutV.TabIndex = 0;
            this.label_FadeOutV.Text = "0 sec";
            // 
            // pictureBox_FadeInL
            // 
            this.pictureBox_FadeInL.BackColor = Color.Transparent;
            this.pictureBox_FadeInL.Image = ((Image)(resources.GetObject("pictureBox_FadeInL.Image")));
            this.pictureBox_FadeInL.Location = new Point(307, 170);
            this.pictureBox_FadeInL.Name = "pictureBox_FadeInL";
            this.pictureBox_FadeInL.Size = new Size(20, 12);
            this.pictureBox_FadeInL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_FadeInL.TabIndex = 5;
            this.pictureBox_FadeInL.TabStop = false;
            // 
            // pictureBox_FadeInR
            // 
            this.pictureBox_FadeInR.BackColor = Color.Transparent;
            this.pictureBox_FadeInR.Image = ((Image)(resources.GetObject("pictureBox_FadeInR.Image")));
            this.pictureBox_FadeInR.Location = new Point(561, 173);
            this.pictureBox_FadeInR.Name = "pictureBox_FadeInR";
            this.pictureBox_FadeInR.Size = new Size(26, 12);
            this.pictureBox_FadeInR.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_FadeInR.TabIndex = 5;
            this.pictureBox_FadeInR.TabStop = false;
            // 
            // pictureBox_FadeOutL
            // 
            this.pictureBox_FadeOutL.BackColor = Color.Transparent;
            this.pictureBox_FadeOutL.Image = ((Image)(resources.GetObject("pictureBox_FadeOutL.Image")));
            this.pictureBox_FadeOutL.Location = new Point(307, 249);
            this.pictureBox_FadeOutL.Name = "pictureBox_FadeOutL";
            this.pictureBox_FadeOutL.Size = new Size(20, 12);
            this.pictureBox_FadeOutL.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_FadeOutL.TabIndex = 5;
            this.pictureBox_FadeOutL.TabStop = false;
            // 
            // pictureBox_FadeOutR
            // 
            this.pictureBox_FadeOutR.BackColor = Color.Transparent;
            this.pictureBox_FadeOutR.Image = ((Image)(resources.GetObject("pictureBox_FadeOutR.Image")));
            this.pictureBox_FadeOutR.Location = new Point(543, 249);
            this.pictureBox_FadeOutR.Name = "pictureBox_FadeOutR";
            this.pictureBox_FadeOutR.Size = new Size(26, 12);
            this.pictureBox_FadeOutR.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_FadeOutR.TabIndex = 5;
            this.pictureBox_FadeOutR.TabStop = false;
            // 
            // pictureBox_FadeSetting
            // 
            this.pictureBox_FadeSetting.BackColor = Color.Transparent;
            this.pictureBox_FadeSetting.Image = ((Image)(resources.GetObject("pictureBox_FadeSetting.Image")));
            this.pictureBox_FadeSetting.Location = new Point(80, 131);
            this.pictureBox_FadeSetting.Name = "pictureBox_FadeSetting";
            this.pictureBox_FadeSetting.Size = new Size(53, 56);
            this.pictureBox_FadeSetting.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_FadeSetting.TabIndex = 11;
            this.pictureBox_FadeSetting.TabStop = false;
            this.pictureBox_FadeSetting.Visible = false;
            // 
            // VideoSetting_IB
            // 
            this.VideoSetting_IB.BackColor = Color.Transparent;
            this.VideoSetting_IB.ButtonState = null;
            this.VideoSetting_IB.Cursor = Cursors.Hand;
            this.VideoSetting_IB.DialogResult = DialogResult.None;
            this.VideoSetting_IB.DisabledImage = ((Image)(resources.GetObject("VideoSetting_IB.DisabledImage")));
            this.VideoSetting_IB.DownImage = ((Image)(resources.GetObject("VideoSetting_IB.DownImage")));
            this.VideoSetting_IB.ForeColor = Color.White;
            this.VideoSetting_IB.HoverImage = ((Image)(resources.GetObject("VideoSetting_IB.HoverImage")));
            this.VideoSetting_IB.Location = new Point(226, 38);
            this.VideoSetting_IB.Name = "VideoSetting_IB";
            this.VideoSetting_IB.NormalImage = ((Image)(resources.GetObject("VideoSetting_IB.NormalImage")));
            this.VideoSetting_IB.Size = new Size(79, 30);
            this.VideoSetting_IB.SizeMode = PictureBoxSizeMode.AutoSize;
            this.VideoSetting_IB.TabIndex = 4;
            this.VideoSetting_IB.TabStop = false;
            this.VideoSetting_IB.Text = "Video";
            this.VideoSetting_IB.UpImage = ((Image)(resources.GetObject("VideoSetting_IB.UpImage")));
            this.VideoSetting_IB.Visible = false;
            this.VideoSetting_IB.Click += new EventHandler(this.VideoSetting_IB_Click);
            // 
            // AudioSetting_IB
            // 
            this.AudioSetting_IB.BackColor = Color.Transparent;
            this.AudioSetting_IB.ButtonState = null;
            this.AudioSetting_IB.Cursor = Cursors.Hand;
            this.AudioSetting_IB.DialogResult = DialogResult.None;
            this.AudioSetting_IB.DisabledImage = ((Image)(resources.GetObject("AudioSetting_IB.DisabledImage")));
            this.AudioSetting_IB.DownImage = ((Image)(resources.GetObject("AudioSetting_IB.DownImage")));
            this.AudioSetting_IB.ForeColor = Color.White;
            this.AudioSetting_IB.HoverImage = ((Image)(resources.GetObject("AudioSetting_IB.HoverImage")));
            this.AudioSetting_IB.Location = new Point(305, 38);
            this.AudioSetting_IB.Name = "AudioSetting_IB";
            this.AudioSetting_IB.NormalImage = ((Image)(resources.GetObject("AudioSetting_IB.NormalImage")));
            this.AudioSetting_IB.Size = new Size(79, 30);
            this.AudioSetting_IB.SizeMode = PictureBoxSizeMode.AutoSize;
            this.AudioSetting_IB.TabIndex = 5;
            this.AudioSetting_IB.TabStop = false;
            this.AudioSetting_IB.Text = "Audio";
            this.AudioSetting_IB.UpImage = ((Image)(resources.GetObject("AudioSetting_IB.UpImage")));
            this.AudioSetting_IB.Visible = false;
            this.AudioSetting_IB.Click += new EventHandler(this.AudioSetting_IB_Click);
            // 
            // Images_PG
            // 
            this.Images_PG.AllowDrop = true;
            this.Images_PG.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Images_PG.AutoScroll = true;
            this.Images_PG.BackColor = Color.Transparent;
            this.Images_PG.BackgroundImage = ((Image)(resources.GetObject("Images_PG.BackgroundImage")));
            this.Images_PG.BackgroundImageLayout = ImageLayout.Stretch;
            this.Images_PG.CurrobjPicGroup = null;
            this.Images_PG.CustomobjPicGroup = null;
            this.Images_PG.HeightGap = 0;
            this.Images_PG.HeightInterval = 2;
            this.Images_PG.ListSubItem = null;
            this.Images_PG.ListTextTranSubItem = null;
            this.Images_PG.Location = new Point(148, 35);
            this.Images_PG.Name = "Images_PG";
            this.Images_PG.NextSelectSubItem = null;
            this.Images_PG.NextSelectTextSubItem = null;
            this.Images_PG.NextSelectTextTranSubItem = null;
            this.Images_PG.Size = new Size(18, 27);
            this.Images_PG.SubItemCount = 0;
            this.Images_PG.TabIndex = 44;
            this.Images_PG.WithGap = 0;
            this.Images_PG.WithInterval = 1;
            this.Images_PG.Scroll += new ScrollEventHandler(this.Images_PG_Scroll);
            this.Images_PG.DragDrop += new DragEventHandler(this.Images_PG_DragDrop);
            this.Images_PG.DragEnter += new DragEventHandler(this.PicGroupItem_DragOver);
            this.Images_PG.DragOver += new DragEventHandler(this.PicGroupItem_DragOver);
            // 
            // Media_PG
            // 
            this.Media_PG.AllowDrop = true;
            this.Media_PG.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Media_PG.AutoScroll = true;
            this.Media_PG.BackColor = Color.Transparent;
            this.Media_PG.BackgroundImage = ((Image)(resources.GetObject("Media_PG.BackgroundImage")));
            this.Media_PG.BackgroundImageLayout = ImageLayout.Stretch;
            this.Media_PG.CurrobjPicGroup = null;
            this.Media_PG.CustomobjPicGroup = null;
            this.Media_PG.HeightGap = 0;
            this.Media_PG.HeightInterval = 2;
            this.Media_PG.ListSubItem = null;
            this.Media_PG.ListTextTranSubItem = null;
            this.Media_PG.Location = new Point(46, 38);
            this.Media_PG.Name = "Media_PG";
            this.Media_PG.NextSelectSubItem = null;
            this.Media_PG.NextSelectTextSubItem = null;
            this.Media_PG.NextSelectTextTranSubItem = null;
            this.Media_PG.Size = new Size(15, 20);
            this.Media_PG.SubItemCount = 0;
            this.Media_PG.TabIndex = 2;
            this.Media_PG.WithGap = 0;
            this.Media_PG.WithInterval = 0;
            this.Media_PG.Scroll += new ScrollEventHandler(this.Media_PG_Scroll);
            this.Media_PG.DragDrop += new DragEventHandler(this.Media_PG_DragDrop);
            this.Media_PG.DragEnter += new DragEventHandler(this.PicGroupItem_DragEnter);
            this.Media_PG.DragOver += new DragEventHandler(this.PicGroupItem_DragOver);
            this.Media_PG.KeyUp += new KeyEventHandler(this.Media_PG_KeyUp);
            // 
            // IB_PreviewMovie
            // 
            this.IB_PreviewMovie.BackColor = SystemColors.Control;
            this.IB_PreviewMovie.ButtonState = null;
            this.IB_PreviewMovie.DialogResult = DialogResult.None;
            this.IB_PreviewMovie.DisabledImage = null;
            this.IB_PreviewMovie.DownImage = null;
            this.IB_PreviewMovie.HoverImage = null;
            this.IB_PreviewMovie.Location = new Point(1055, 442);
            this.IB_PreviewMovie.Name = "IB_PreviewMovie";
            this.IB_PreviewMovie.NormalImage = null;
            this.IB_PreviewMovie.Size = new Size(75, 24);
            this.IB_PreviewMovie.TabIndex = 48;
            this.IB_PreviewMovie.TabStop = false;
            this.IB_PreviewMovie.UpImage = null;
            this.IB_PreviewMovie.Click += new EventHandler(this.IB_PreviewMovie_Click);
            // 
            // panelExMedia
            // 
            this.panelExMedia.BackColor = Color.Transparent;
            this.panelExMedia.Controls.Add(this.lblTotal);
            this.panelExMedia.Controls.Add(this.lblTime);
            this.panelExMedia.Location = new Point(670, 57);
            this.panelExMedia.Name = "panelExMedia";
            this.panelExMedia.Size = new Size(430, 314);
            this.panelExMedia.TabIndex = 61;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal.ForeColor = Color.White;
            this.lblTotal.Location = new Point(227, 277);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(55, 15);
            this.lblTotal.TabIndex = 73;
            this.lblTotal.Text = "00:00:00";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.ForeColor = Color.White;
            this.lblTime.Location = new Point(170, 277);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(58, 15);
            this.lblTime.TabIndex = 72;
            this.lblTime.Text = "00:00:00/";
            // 
            // Purchase_IB
            // 
            this.Purchase_IB.BackColor = Color.Transparent;
            this.Purchase_IB.ButtonState = null;
            this.Purchase_IB.DialogResult = DialogResult.None;
            this.Purchase_IB.DisabledImage = ((Image)(resources.GetObject("Purchase_IB.DisabledImage")));
            this.Purchase_IB.DownImage = ((Image)(resources.GetObject("Purchase_IB.DownImage")));
            this.Purchase_IB.HoverImage = ((Image)(resources.GetObject("Purchase_IB.HoverImage")));
            this.Purchase_IB.Location = new Point(863, 55);
            this.Purchase_IB.Name = "Purchase_IB";
            this.Purchase_IB.NormalImage = ((Image)(resources.GetObject("Purchase_IB.NormalImage")));
            this.Purchase_IB.Size = new Size(77, 24);
            this.Purchase_IB.TabIndex = 1;
            this.Purchase_IB.TabStop = false;
            this.Purchase_IB.UpImage = ((Image)(resources.GetObject("Purchase_IB.UpImage")));
            this.Purchase_IB.Click += new EventHandler(this.Purchase_IB_Click);
            // 
            // Regist_IB
            // 
            this.Regist_IB.BackColor = Color.Transparent;
            this.Regist_IB.ButtonState = null;
            this.Regist_IB.DialogResult = DialogResult.None;
            this.Regist_IB.DisabledImage = ((Image)(resources.GetObject("Regist_IB.DisabledImage")));
            this.Regist_IB.DownImage = ((Image)(resources.GetObject("Regist_IB.DownImage")));
            this.Regist_IB.HoverImage = ((Image)(resources.GetObject("Regist_IB.HoverImage")));
            this.Regist_IB.Location = new Point(949, 38);
            this.Regist_IB.Name = "Regist_IB";
            this.Regist_IB.NormalImage = ((Image)(resources.GetObject("Regist_IB.NormalImage")));
            this.Regist_IB.Size = new Size(77, 24);
            this.Regist_IB.TabIndex = 1;
            this.Regist_IB.TabStop = false;
            this.Regist_IB.UpImage = ((Image)(resources.GetObject("Regist_IB.UpImage")));
            this.Regist_IB.Click += new EventHandler(this.Regist_IB_Click);
            // 
            // Stop_IB
            // 
            this.Stop_IB.BackColor = SystemColors.Control;
            this.Stop_IB.ButtonState = null;
            this.Stop_IB.DialogResult = DialogResult.None;
            this.Stop_IB.DisabledImage = null;
            this.Stop_IB.DownImage = null;
            this.Stop_IB.HoverImage = null;
            this.Stop_IB.Location = new Point(1055, 195);
            this.Stop_IB.Name = "Stop_IB";
            this.Stop_IB.NormalImage = null;
            this.Stop_IB.Size = new Size(50, 35);
            this.Stop_IB.TabIndex = 1;
            this.Stop_IB.TabStop = false;
            this.Stop_IB.UpImage = null;
            this.Stop_IB.Click += new EventHandler(this.Stop_IB_Click);
            // 
            // Pause_IB
            // 
            this.Pause_IB.BackColor = SystemColors.Control;
            this.Pause_IB.ButtonState = null;
            this.Pause_IB.DialogResult = DialogResult.None;
            this.Pause_IB.DisabledImage = null;
            this.Pause_IB.DownImage = null;
            this.Pause_IB.HoverImage = null;
            this.Pause_IB.Location = new Point(1055, 155);
            this.Pause_IB.Name = "Pause_IB";
            this.Pause_IB.NormalImage = null;
            this.Pause_IB.Size = new Size(50, 35);
            this.Pause_IB.TabIndex = 1;
            this.Pause_IB.TabStop = false;
            this.Pause_IB.UpImage = null;
            this.Pause_IB.Click += new EventHandler(this.Pause_IB_Click);
            // 
            // SaveAndPublish_IB
            // 
            this.SaveAndPublish_IB.BackColor = SystemColors.Control;
            this.SaveAndPublish_IB.ButtonState = null;
            this.SaveAndPublish_IB.DialogResult = DialogResult.None;
            this.SaveAndPublish_IB.DisabledImage = null;
            this.SaveAndPublish_IB.DownImage = null;
            this.SaveAndPublish_IB.HoverImage = null;
            this.SaveAndPublish_IB.Location = new Point(791, 460);
            this.SaveAndPublish_IB.Name = "SaveAndPublish_IB";
            this.SaveAndPublish_IB.NormalImage = null;
            this.SaveAndPublish_IB.Size = new Size(50, 35);
            this.SaveAndPublish_IB.TabIndex = 1;
            this.SaveAndPublish_IB.TabStop = false;
            this.SaveAndPublish_IB.UpImage = null;
            this.SaveAndPublish_IB.Click += new EventHandler(this.SaveAndPublish_IB_Click);
            // 
            // Narrow_IB
            // 
            this.Narrow_IB.BackColor = SystemColors.Control;
            this.Narrow_IB.ButtonState = null;
            this.Narrow_IB.DialogResult = DialogResult.None;
            this.Narrow_IB.DisabledImage = null;
            this.Narrow_IB.DownImage = null;
            this.Narrow_IB.HoverImage = null;
            this.Narrow_IB.Location = new Point(411, 782);
            this.Narrow_IB.Name = "Narrow_IB";
            this.Narrow_IB.NormalImage = null;
            this.Narrow_IB.Size = new Size(50, 35);
            this.Narrow_IB.TabIndex = 1;
            this.Narrow_IB.TabStop = false;
            this.Narrow_IB.UpImage = null;
            this.Narrow_IB.Click += new EventHandler(this.Narrow_IB_Click);
            // 
            // Amplification_IB
            // 
            this.Amplification_IB.BackColor = SystemColors.Control;
            this.Amplification_IB.ButtonState = null;
            this.Amplification_IB.DialogResult = DialogResult.None;
            this.Amplification_IB.DisabledImage = null;
            this.Amplification_IB.DownImage = null;
            this.Amplification_IB.HoverImage = null;
            this.Amplification_IB.Location = new Point(475, 782);
            this.Amplification_IB.Name = "Amplification_IB";
            this.Amplification_IB.NormalImage = null;
            this.Amplification_IB.Size = new Size(50, 35);
            this.Amplification_IB.TabIndex = 1;
            this.Amplification_IB.TabStop = false;
            this.Amplification_IB.UpImage = null;
            this.Amplification_IB.Click += new EventHandler(this.Amplification_IB_Click);
            // 
            // Sound_IB
            // 
            this.Sound_IB.BackColor = Color.Transparent;
            this.Sound_IB.ButtonState = null;
            this.Sound_IB.DialogResult = DialogResult.None;
            this.Sound_IB.DisabledImage = ((Image)(resources.GetObject("Sound_IB.DisabledImage")));
            this.Sound_IB.DownImage = ((Image)(resources.GetObject("Sound_IB.DownImage")));
            this.Sound_IB.HoverImage = ((Image)(resources.GetObject("Sound_IB.HoverImage")));
            this.Sound_IB.Location = new Point(1033, 352);
            this.Sound_IB.Name = "Sound_IB";
            this.Sound_IB.NormalImage = ((Image)(resources.GetObject("Sound_IB.NormalImage")));
            this.Sound_IB.Size = new Size(14, 11);
            this.Sound_IB.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Sound_IB.TabIndex = 1;
            this.Sound_IB.TabStop = false;
            this.Sound_IB.Tag = "80";
            this.Sound_IB.UpImage = ((Image)(resources.GetObject("Sound_IB.UpImage")));
            this.Sound_IB.Click += new EventHandler(this.Sound_IB_Click);
            // 
            // Cut_IB
            // 
            this.Cut_IB.BackColor = SystemColors.Control;
            this.Cut_IB.ButtonState = null;
            this.Cut_IB.DialogResult = DialogResult.None;
            this.Cut_IB.DisabledImage = null;
            this.Cut_IB.DownImage = null;
            this.Cut_IB.HoverImage = null;
            this.Cut_IB.Location = new Point(373, 460);
            this.Cut_IB.Name = "Cut_IB";
            this.Cut_IB.NormalImage = null;
            this.Cut_IB.Size = new Size(50, 35);
            this.Cut_IB.TabIndex = 1;
            this.Cut_IB.TabStop = false;
            this.Cut_IB.UpImage = null;
            // 
            // Menu_IB
            // 
            this.Menu_IB.BackColor = Color.Transparent;
            this.Menu_IB.ButtonState = null;
            this.Menu_IB.DialogResult = DialogResult.None;
            this.Menu_IB.DisabledImage = null;
            this.Menu_IB.DownImage = null;
            this.Menu_IB.HoverImage = null;
            this.Menu_IB.Location = new Point(947, 65);
            this.Menu_IB.Name = "Menu_IB";
            this.Menu_IB.NormalImage = null;
            this.Menu_IB.Size = new Size(50, 35);
            this.Menu_IB.TabIndex = 1;
            this.Menu_IB.TabStop = false;
            this.Menu_IB.UpImage = null;
            // 
            // Mouse_IB
            // 
            this.Mouse_IB.BackColor = SystemColors.Control;
            this.Mouse_IB.ButtonState = null;
            this.Mouse_IB.DialogResult = DialogResult.None;
            this.Mouse_IB.DisabledImage = null;
            this.Mouse_IB.DownImage = null;
            this.Mouse_IB.HoverImage = null;
            this.Mouse_IB.Location = new Point(317, 460);
            this.Mouse_IB.Name = "Mouse_IB";
            this.Mouse_IB.NormalImage = null;
            this.Mouse_IB.Size = new Size(50, 35);
            this.Mouse_IB.TabIndex = 1;
            this.Mouse_IB.TabStop = false;
            this.Mouse_IB.UpImage = null;
            this.Mouse_IB.Click += new EventHandler(this.Mouse_IB_Click);
            // 
            // BackNext_IB
            // 
            this.BackNext_IB.BackColor = SystemColors.Control;
            this.BackNext_IB.ButtonState = null;
            this.BackNext_IB.DialogResult = DialogResult.None;
            this.BackNext_IB.DisabledImage = null;
            this.BackNext_IB.DownImage = null;
            this.BackNext_IB.HoverImage = null;
            this.BackNext_IB.Location = new Point(253, 460);
            this.BackNext_IB.Name = "BackNext_IB";
            this.BackNext_IB.NormalImage = null;
            this.BackNext_IB.Size = new Size(50, 35);
            this.BackNext_IB.TabIndex = 1;
            this.BackNext_IB.TabStop = false;
            this.BackNext_IB.UpImage = null;
            this.BackNext_IB.Click += new EventHandler(this.BackNext_IB_Click);
            // 
            // BackPre_IB
            // 
            this.BackPre_IB.BackColor = SystemColors.Control;
            this.BackPre_IB.ButtonState = null;
            this.BackPre_IB.DialogResult = DialogResult.None;
            this.BackPre_IB.DisabledImage = null;
            this.BackPre_IB.DownImage = null;
            this.BackPre_IB.HoverImage = null;
            this.BackPre_IB.Location = new Point(197, 460);
            this.BackPre_IB.Name = "BackPre_IB";
            this.BackPre_IB.NormalImage = null;
            this.BackPre_IB.Size = new Size(50, 35);
            this.BackPre_IB.TabIndex = 1;
            this.BackPre_IB.TabStop = false;
            this.BackPre_IB.UpImage = null;
            this.BackPre_IB.Click += new EventHandler(this.BackPre_IB_Click);
            // 
            // Play_IB
            // 
            this.Play_IB.BackColor = SystemColors.Control;
            this.Play_IB.ButtonState = null;
            this.Play_IB.DialogResult = DialogResult.None;
            this.Play_IB.DisabledImage = null;
            this.Play_IB.DownImage = null;
            this.Play_IB.HoverImage = null;
            this.Play_IB.Location = new Point(1055, 112);
            this.Play_IB.Name = "Play_IB";
            this.Play_IB.NormalImage = null;
            this.Play_IB.Size = new Size(39, 35);
            this.Play_IB.TabIndex = 1;
            this.Play_IB.TabStop = false;
            this.Play_IB.UpImage = null;
            this.Play_IB.Click += new EventHandler(this.Play_IB_Click);
            // 
            // Audios_IB
            // 
            this.Audios_IB.BackColor = Color.Transparent;
            this.Audios_IB.ButtonState = null;
            this.Audios_IB.DialogResult = DialogResult.None;
            this.Audios_IB.DisabledImage = null;
            this.Audios_IB.DownImage = null;
            this.Audios_IB.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Audios_IB.ForeColor = Color.Black;
            this.Audios_IB.HoverImage = null;
            this.Audios_IB.Location = new Point(293, 4);
            this.Audios_IB.Name = "Audios_IB";
            this.Audios_IB.NormalImage = null;
            this.Audios_IB.Size = new Size(88, 87);
            this.Audios_IB.TabIndex = 0;
            this.Audios_IB.TabStop = false;
            this.Audios_IB.UpImage = null;
            this.Audios_IB.Click += new EventHandler(this.Audios_IB_Click);
            // 
            // Texts_IB
            // 
            this.Texts_IB.BackColor = Color.Transparent;
            this.Texts_IB.ButtonState = null;
            this.Texts_IB.DialogResult = DialogResult.None;
            this.Texts_IB.DisabledImage = null;
            this.Texts_IB.DownImage = null;
            this.Texts_IB.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Texts_IB.ForeColor = Color.Black;
            this.Texts_IB.HoverImage = null;
        }
    }
}
