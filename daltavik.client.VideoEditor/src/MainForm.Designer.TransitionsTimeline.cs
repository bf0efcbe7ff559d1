/*
 * Finishes window setup: configures media buttons, transition panel, timeline events and form
 * behaviour, then resumes layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TimeAxisControl;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Ends every control's initialization and layout, so it must run after all other setup.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Texts_IB.Location = new System.Drawing.Point(529, 4);
            this.Texts_IB.Name = "Texts_IB";
            this.Texts_IB.NormalImage = null;
            this.Texts_IB.Size = new System.Drawing.Size(88, 87);
            this.Texts_IB.TabIndex = 0;
            this.Texts_IB.TabStop = false;
            this.Texts_IB.UpImage = null;
            this.Texts_IB.Click += new System.EventHandler(this.Texts_IB_Click);
            // 
            // Videos_IB
            // 
            this.Videos_IB.BackColor = System.Drawing.Color.Transparent;
            this.Videos_IB.ButtonState = null;
            this.Videos_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Videos_IB.DisabledImage = null;
            this.Videos_IB.DownImage = null;
            this.Videos_IB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Videos_IB.ForeColor = System.Drawing.Color.Black;
            this.Videos_IB.HoverImage = null;
            this.Videos_IB.Location = new System.Drawing.Point(75, 5);
            this.Videos_IB.Name = "Videos_IB";
            this.Videos_IB.NormalImage = null;
            this.Videos_IB.Size = new System.Drawing.Size(88, 87);
            this.Videos_IB.TabIndex = 0;
            this.Videos_IB.TabStop = false;
            this.Videos_IB.UpImage = null;
            this.Videos_IB.Click += new System.EventHandler(this.Videos_IB_Click);
            // 
            // Images_IB
            // 
            this.Images_IB.BackColor = System.Drawing.Color.Transparent;
            this.Images_IB.ButtonState = null;
            this.Images_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Images_IB.DisabledImage = null;
            this.Images_IB.DownImage = null;
            this.Images_IB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Images_IB.ForeColor = System.Drawing.Color.Black;
            this.Images_IB.HoverImage = null;
            this.Images_IB.Location = new System.Drawing.Point(180, 5);
            this.Images_IB.Name = "Images_IB";
            this.Images_IB.NormalImage = null;
            this.Images_IB.Size = new System.Drawing.Size(88, 87);
            this.Images_IB.TabIndex = 0;
            this.Images_IB.TabStop = false;
            this.Images_IB.UpImage = null;
            this.Images_IB.Click += new System.EventHandler(this.Images_IB_Click);
            // 
            // panel_Tran
            // 
            this.panel_Tran.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel_Tran.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Tran.BackgroundImage")));
            this.panel_Tran.Controls.Add(this.label4);
            this.panel_Tran.Controls.Add(this.progressBar_TranTime);
            this.panel_Tran.Controls.Add(this.Tran_Numerical);
            this.panel_Tran.Controls.Add(this.Transitions_PG);
            this.panel_Tran.Location = new System.Drawing.Point(6, 163);
            this.panel_Tran.Name = "panel_Tran";
            this.panel_Tran.Size = new System.Drawing.Size(611, 215);
            this.panel_Tran.TabIndex = 110;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(8, 174);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 17);
            this.label4.TabIndex = 112;
            this.label4.Text = "Transition Duration";
            // 
            // progressBar_TranTime
            // 
            this.progressBar_TranTime.AlwaysChangeValue = true;
            this.progressBar_TranTime.AlwaysShowProgressBtn = true;
            this.progressBar_TranTime.BackColor = System.Drawing.Color.Transparent;
            this.progressBar_TranTime.CanChangeProgressByMouse = true;
            this.progressBar_TranTime.ElementOffset_X = 11;
            this.progressBar_TranTime.Enabled = false;
            this.progressBar_TranTime.ForeColor = System.Drawing.Color.Yellow;
            this.progressBar_TranTime.ForeImage = ((System.Drawing.Bitmap)(resources.GetObject("progressBar_TranTime.ForeImage")));
            this.progressBar_TranTime.Location = new System.Drawing.Point(75, 174);
            this.progressBar_TranTime.MaxValue = 10;
            this.progressBar_TranTime.Name = "progressBar_TranTime";
            this.progressBar_TranTime.ProgressBackImage = ((System.Drawing.Bitmap)(resources.GetObject("progressBar_TranTime.ProgressBackImage")));
            this.progressBar_TranTime.ProgressHeight = 5;
            this.progressBar_TranTime.ProgressWidth = 238;
            this.progressBar_TranTime.Size = new System.Drawing.Size(260, 12);
            this.progressBar_TranTime.TabIndex = 111;
            this.progressBar_TranTime.Value = 9;
            this.progressBar_TranTime.ValueBtnColor = System.Drawing.Color.Red;
            this.progressBar_TranTime.ValueBtnImage = ((System.Drawing.Bitmap)(resources.GetObject("progressBar_TranTime.ValueBtnImage")));
            this.progressBar_TranTime.ValueImageBtnDefault = ((System.Drawing.Bitmap)(resources.GetObject("progressBar_TranTime.ValueImageBtnDefault")));
            this.progressBar_TranTime.ValueImageBtnDisabled = ((System.Drawing.Bitmap)(resources.GetObject("progressBar_TranTime.ValueImageBtnDisabled")));
            this.progressBar_TranTime.ValueImageBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("progressBar_TranTime.ValueImageBtnDown")));
            this.progressBar_TranTime.ValueImageBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("progressBar_TranTime.ValueImageBtnOn")));
            this.progressBar_TranTime.DragValueChanged += new VideoConVerterApp.PlayProgressBar.DragValueChangedHandler(this.progressBar_TranTime_DragValueChanged);
            this.progressBar_TranTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.progressBar_TranTime_MouseDown);
            // 
            // Tran_Numerical
            // 
            this.Tran_Numerical.AutoSize = true;
            this.Tran_Numerical.BackColor = System.Drawing.Color.Transparent;
            this.Tran_Numerical.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Tran_Numerical.ForeColor = System.Drawing.Color.White;
            this.Tran_Numerical.Location = new System.Drawing.Point(361, 174);
            this.Tran_Numerical.Name = "Tran_Numerical";
            this.Tran_Numerical.Size = new System.Drawing.Size(0, 15);
            this.Tran_Numerical.TabIndex = 110;
            // 
            // Transitions_PG
            // 
            this.Transitions_PG.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Transitions_PG.BackColor = System.Drawing.Color.Black;
            this.Transitions_PG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Transitions_PG.BackgroundImage")));
            this.Transitions_PG.ListItem = null;
            this.Transitions_PG.Location = new System.Drawing.Point(135, 24);
            this.Transitions_PG.Name = "Transitions_PG";
            this.Transitions_PG.Size = new System.Drawing.Size(273, 192);
            this.Transitions_PG.TabIndex = 102;
            // 
            // timeAxisNew1
            // 
            this.timeAxisNew1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.timeAxisNew1.CanDragDrop = true;
            this.timeAxisNew1.CanDragTimeLineButton = false;
            this.timeAxisNew1.CanMoveItem = true;
            this.timeAxisNew1.Location = new System.Drawing.Point(249, 491);
            this.timeAxisNew1.Name = "timeAxisNew1";
            this.timeAxisNew1.NowTimeScale = ((long)(0));
            this.timeAxisNew1.SelectedItem = null;
            this.timeAxisNew1.Size = new System.Drawing.Size(745, 246);
            this.timeAxisNew1.TabIndex = 103;
            this.timeAxisNew1.TimeProportion = ((long)(80000));
            this.timeAxisNew1.ViewAudioHeight = 37;
            this.timeAxisNew1.ViewEditLeftWidth = 95;
            this.timeAxisNew1.ViewHeaderBackImage = ((System.Drawing.Bitmap)(resources.GetObject("timeAxisNew1.ViewHeaderBackImage")));
            this.timeAxisNew1.ViewHeaderEachWidth = 20;
            this.timeAxisNew1.ViewHeaderHeight = 16;
            this.timeAxisNew1.ViewImageHeight = 45;
            this.timeAxisNew1.ViewLeftBackImage = ((System.Drawing.Bitmap)(resources.GetObject("timeAxisNew1.ViewLeftBackImage")));
            this.timeAxisNew1.ViewTextHeight = 44;
            this.timeAxisNew1.ViewVideoHeight = 64;
            this.timeAxisNew1.AudioButtonClick += new TimeAxisControl.AudioButtonClickEventHandler(this.timeAxisNew1_AudioButtonClick);
            this.timeAxisNew1.DataDragDrop += new TimeAxisControl.DataDragDropEventHandler(this.timeAxisNew1_DataDragDrop);
            this.timeAxisNew1.NowTimeScaleChanging += new TimeAxisControl.NowTimeScaleChangeHandler(this.timeAxisNew1_NowTimeScaleChanging);
            this.timeAxisNew1.NowTimeScaleChanged += new System.EventHandler(this.timeAxisNew1_NowTimeScaleChanged);
            this.timeAxisNew1.Tensiling += new TimeAxisControl.TensileEventHandler(this.timeAxisNew1_Tensiling);
            this.timeAxisNew1.Tensiled += new TimeAxisControl.TensileEventHandler(this.timeAxisNew1_Tensiled);
            this.timeAxisNew1.ItemMoved += new TimeAxisControl.ItemMovedEventHandler(this.timeAxisNew1_ItemLocationChanged);
            this.timeAxisNew1.TramsitionChanged += new System.EventHandler(this.timeAxisNew1_TramsitionChanged);
            this.timeAxisNew1.SelectedChanged += new System.EventHandler(this.timeAxisNew1_SelectedChanged);
            this.timeAxisNew1.TimeProportionChanged += new TimeAxisControl.TimeProportionChangedHandler(this.timeAxisNew1_TimeProportionChanged);
            this.timeAxisNew1.AddRecorded += new System.EventHandler(this.timeAxisNew1_AddRecorded);
            this.timeAxisNew1.ItemDeleted += new System.EventHandler(this.timeAxisNew1_ItemDeleted);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // The layout is in pixels for a 6x13 font; Mono's wider stand-in font scaled the panels out of the window.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1412, 920);
            this.Controls.Add(this.panel_Choose);
            this.Controls.Add(this.Preview_IB);
            this.Controls.Add(this.Edit_IB);
            this.Controls.Add(this.SmartMovie_PG);
            this.Controls.Add(this.Panel_LoadingItem);
            this.Controls.Add(this.panel_Tran);
            this.Controls.Add(this.Tests_PG);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.timeAxisNew1);
            this.Controls.Add(this.Track_Narrow);
            this.Controls.Add(this.Trim_IB);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.Settings_IB);
            this.Controls.Add(this.Tran_IB);
            this.Controls.Add(this.Panel_CropSetting);
            this.Controls.Add(this.Choose_IB);
            this.Controls.Add(this.Panel_EffectSetting);
            this.Controls.Add(this.timeLine_IB);
            this.Controls.Add(this.trackBar_Volume);
            this.Controls.Add(this.lbl_File);
            this.Controls.Add(this.lbl_Edit);
            this.Controls.Add(this.lbl_Help);
            this.Controls.Add(this.Photo_IB);
            this.Controls.Add(this.btnFullScreen);
            this.Controls.Add(this.SmartMove_IB);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.Panel_SettingText);
            this.Controls.Add(this.btnMax);
            this.Controls.Add(this.CropSetting_IB);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.EffectSetting_IB);
            this.Controls.Add(this.Delete_IB);
            this.Controls.Add(this.panel_Volume);
            this.Controls.Add(this.Audios_PG);
            this.Controls.Add(this.panel_SettingTrans);
            this.Controls.Add(this.Panel_Setting);
            this.Controls.Add(this.panel_YS);
            this.Controls.Add(this.Images_PG);
            this.Controls.Add(this.panelTrack);
            this.Controls.Add(this.Media_PG);
            this.Controls.Add(this.IB_PreviewMovie);
            this.Controls.Add(this.Player_Panel);
            this.Controls.Add(this.panelExMedia);
            this.Controls.Add(this.Purchase_IB);
            this.Controls.Add(this.Stop_IB);
            this.Controls.Add(this.Pause_IB);
            this.Controls.Add(this.SaveAndPublish_IB);
            this.Controls.Add(this.Narrow_IB);
            this.Controls.Add(this.Regist_IB);
            this.Controls.Add(this.Amplification_IB);
            this.Controls.Add(this.Sound_IB);
            this.Controls.Add(this.Cut_IB);
            this.Controls.Add(this.Menu_IB);
            this.Controls.Add(this.Mouse_IB);
            this.Controls.Add(this.BackNext_IB);
            this.Controls.Add(this.BackPre_IB);
            this.Controls.Add(this.Play_IB);
            this.Controls.Add(this.Audios_IB);
            this.Controls.Add(this.Texts_IB);
            this.Controls.Add(this.Videos_IB);
            this.Controls.Add(this.Images_IB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Video Editor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.panel_Volume.ResumeLayout(false);
            this.panel_Volume.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton1)).EndInit();
            this.cms_File.ResumeLayout(false);
            this.cms_Edit.ResumeLayout(false);
            this.cms_Help.ResumeLayout(false);
            this.panel_Choose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.photoBMP_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.photoPNG_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhotoJPG_IB)).EndInit();
            this.panelTrack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Preview_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Edit_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Trim_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Settings_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tran_IB)).EndInit();
            this.Panel_CropSetting.ResumeLayout(false);
            this.Panel_CropSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Reset_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CropSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRightRotate_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopBottomRotate_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRotate90_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRotate90_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Choose_IB)).EndInit();
            this.Panel_EffectSetting.ResumeLayout(false);
            this.Panel_EffectSetting.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Removeall_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Remove_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Add_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeLine_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Photo_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFullScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmartMove_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.Panel_SettingText.ResumeLayout(false);
            this.Panel_SettingText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontRight_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FontMid_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FontLeft_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Font_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bold_IB)).EndInit();
            this.panel_LineAlignment.ResumeLayout(false);
            this.panel_LineAlignment.PerformLayout();
            this.panel_Alignment.ResumeLayout(false);
            this.panel_Alignment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Deleteline_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Underline_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Italic_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Blod_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeftMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CropSetting_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EffectSetting_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Delete_IB)).EndInit();
            this.panel_SettingTrans.ResumeLayout(false);
            this.Panel_Setting.ResumeLayout(false);
            this.Panel_Setting.PerformLayout();
            this.panel_VideoSetting.ResumeLayout(false);
            this.panel_VideoSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReSet_Video_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LightnessR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaturationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LightnessL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HueR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SaturationL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ContrastR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_HueL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BrightR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ContrastL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BrightL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SettingColor)).EndInit();
            this.panel_AudioSetting.ResumeLayout(false);
            this.panel_AudioSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FOManual_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FOAutomatic_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FIManual_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FIAutomatic_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VolumeL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VolumeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VolumeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeInL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeInR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeOutL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeOutR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FadeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VideoSetting_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AudioSetting_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IB_PreviewMovie)).EndInit();
            this.panelExMedia.ResumeLayout(false);
            this.panelExMedia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Purchase_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regist_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveAndPublish_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Narrow_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Amplification_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sound_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cut_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Mouse_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackNext_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackPre_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Audios_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Texts_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Videos_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Images_IB)).EndInit();
            this.panel_Tran.ResumeLayout(false);
            this.panel_Tran.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
