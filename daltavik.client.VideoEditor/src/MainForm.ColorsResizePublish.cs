/*
 * Event handlers of the main editor window. Most of them act on the timeline item held in
 * play_ViewItem, whose Tag carries the item id used both as the ParamLists key and in the native
 * VideoEdit calls. The subtitle colour handlers store the picked colour on CurrentSubtitleItem and
 * send the same value to the engine so that the preview changes at once. The ratio combo box
 * rewrites showType in ParamLists.dicVideoSetting and resends all adjust values. On every size
 * change, the resize handler places controls mostly at fixed pixel positions. The save button
 * stops playback and its timers before opening the modal publish dialog, and the settings panel is
 * clipped to a polygon with stepped top corners.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ProFile.Controls;
using PublicUntility;
using System.Media;
using TimeAxisControl;
using TimeAxisNew;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        #region 字幕属性

        /// <summary>
        /// 阴影颜色值改变，实时显示
        /// </summary>
        private void Color_Shadow_SelectedColorChanged(object sender, EventArgs e)
        {
            // Runs only when an item is selected and it belongs to the subtitle group; in any
            // other case the colour change touches neither CurrentSubtitleItem nor the engine.
            if (play_ViewItem != null && play_ViewItem.Group == Timelines.subtitleLine)
            {
                // The cast assumes the selected item's Tag holds a DorpStructR; any other object
                // there throws InvalidCastException.
                TimeAxisItem.DorpStructR itemstructR = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                // ToArgb returns a signed int with alpha in the top byte, and the cast to uint
                // keeps the same bits in the default unchecked context. For example, opaque black
                // is -16777216, which becomes 0xFF000000.
                CurrentSubtitleItem.m_ShadowColor = (uint)Color_Shadow.Color.ToArgb();
                // The value is stored on CurrentSubtitleItem before being sent, so the in-memory
                // subtitle and the engine always get the same number for this item id.
                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectShadowColor(itemstructR.itemId, CurrentSubtitleItem.m_ShadowColor);

            }

        }

        /// <summary>
        /// 字体颜色值改变，实时显示
        /// </summary>
        private void Color_Font_SelectedColorChanged(object sender, EventArgs e)
        {
            // Same selection rule as the shadow handler: nothing happens unless a subtitle item is
            // selected.
            if (play_ViewItem != null && play_ViewItem.Group == Timelines.subtitleLine)
            {
                TimeAxisItem.DorpStructR itemstructR = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                // Converted the same way as the shadow colour, keeping the ARGB bits in a uint
                // with alpha in the top byte.
                CurrentSubtitleItem.m_FontColor = (uint)Color_Font.Color.ToArgb();
                // Sends the stored font colour for this item id so the preview shows it while the
                // user is still picking.
                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectFontColor(itemstructR.itemId, CurrentSubtitleItem.m_FontColor);
            }
        }
        #endregion


        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)//改变视频比例
        {
            // Applies only to clips that are neither subtitles nor background, since the ratio
            // setting is kept in the per-clip video adjust entry.
            if (play_ViewItem != null && play_ViewItem.Group != Timelines.subtitleLine && play_ViewItem.Group != Timelines.audioLine)
            {
                TimeAxisItem.DorpStructR itemstructR = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                // The indexer throws KeyNotFoundException if no VideoAdjust was stored for this
                // item id before the ratio is changed.
                PublicUntility.VideoBuilderEditor.VideoAdjust value = ParamLists.dicVideoSetting[itemstructR.itemId];
                // Convert.ToInt32 turns a null SelectedValue into 0 and throws FormatException for
                // a string that is not a number.
                value.showType = Convert.ToInt32(comboBox1.SelectedValue);
                // Writing the entry back keeps the dictionary in step with the new showType
                // whether VideoAdjust is a class or a struct.
                ParamLists.dicVideoSetting[itemstructR.itemId] = value;
                // The engine call below needs saturation, brightness, contrast and the ratio
                // together, so the current values are taken from the same entry; the other stored
                // settings are not sent here.
                // Item id 0 is not sent to the engine, but the dictionary entry for it has already
                // been updated above.
                if (itemstructR.itemId != 0)
                {
                    // The argument order is saturation (饱和度值), brightness (亮度值), contrast
                    // (对比度值), then showType.
                    PublicUntility.VideoBuilderEditor.NativeMethods.VideoEdit_SetAjust(itemstructR.itemId, value.m_Saturation, value.m_Brightness, value.m_Contrast, value.showType);
                }
            }
        }

        /// <summary>
        /// Almost every position and size below is a fixed pixel value, so most controls stay where
        /// they are however large the window becomes. Only a few values follow the window: btnMenu,
        /// Menu_IB, the width of timeAxisNew1, IB_PreviewMovie and Cut_IB use Width or Height. The
        /// media-bar buttons scale a base offset by panelExMedia.Width / initialPanelExMediaWidth, falling
        /// back to a ratio of 1 when initialPanelExMediaWidth is 0. For example, a base of 290 with widths
        /// 600 and 400 gives 290 * 1.5 = 435.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)//窗体最大化最小化重新布局控件位置
        {
            //VideoSetting
            VideoSetting_IB.Location = new Point(224, 33);
            VideoSetting_IB.Size = new Size(79, 30);
            //AudioSetting
            AudioSetting_IB.Location = new Point(224 + 79, 33);
            AudioSetting_IB.Size = new Size(79, 30);
            //btnClose
            this.btnClose.Location = new Point(1056, 1);
            //btnMin
            this.btnMin.Location = new Point(1031, 1);
            //btnMenu
            this.btnMenu.Location = new Point(this.Width - 5 - this.btnClose.Width - btnMin.Width - this.btnMenu.Width + 1, 0);
            // btnMenu is still positioned before being hidden. With Width 1100 and three 25-pixel
            // buttons, its X is 1100 - 5 - 25 - 25 - 25 + 1 = 1021.
            this.btnMenu.Visible = false;
            //Regist_IB
            this.Regist_IB.Location = new Point(918, 27);
            // Purchase_IB
            this.Purchase_IB.Location = new Point(1005, 26);
            // Memu_IB
            this.Menu_IB.Location = new Point(this.Width - 108, 4);
            //
            this.SaveAndPublish_IB.BringToFront();
             // BringToFront moves the button to the top of its container's z-order, so it is drawn
             // above any sibling that overlaps it.
             this.SaveAndPublish_IB.Visible = true;
            this.SaveAndPublish_IB.Location = new Point(989, 659);
            //timeAxisNew1
            this.timeAxisNew1.Location = new Point(0, 426);
            // The timeline always spans the full form width; for example, Width 1100 gives an 1100
            // by 225 strip starting at y 426 and ending at y 651.
            this.timeAxisNew1.Size = new Size(this.Width, 225);
            //Track_Narrow
            this.Track_Narrow.Location = new Point(54, 666);
            //trackBar_Volume
            this.trackBar_Volume.Size = new Size(95, 14);
            //Narrow_IB
            this.Narrow_IB.Location = new Point(19, 659);
            this.Narrow_IB.Size = new Size(26, 26);
            //Amplification_IB
            this.Amplification_IB.Location = new Point(160, 659);
            this.Amplification_IB.Size = new Size(26, 26);
            //IB_PreviewMovie
            this.IB_PreviewMovie.Location = new Point(this.Width - 146, this.Height - 353);
            //Cut_IB
            this.Cut_IB.Location = new Point(146, this.Height - 353);
            //Delete_IB
            this.Delete_IB.Location = new Point(112, 394);
            //BackPre_IB
            this.BackPre_IB.Location = new Point(10, 394);
            //BackNext_IB
            this.BackNext_IB.Location = new Point(54, 394);
            //Play_IB
            this.Play_IB.Location = new Point(1, 277);
            //Stop_IB
            this.Stop_IB.Location = new Point(35, 277);
            //Pause_IB
            this.Pause_IB.Location = new Point(1, 277);
            //Photo_IB
            this.Photo_IB.Location = new Point(80, 277);
            //Choose_IB
            this.Choose_IB.Location = new Point(115, 277);
            //截图与镜框
            //CropSetting_IB
            this.CropSetting_IB.Location = new Point(418, 389);
            //EffectSetting_IB
            this.EffectSetting_IB.Location = new Point(459, 389);
            //Settings_IB
            this.Settings_IB.Location = new Point(541, 389);
            //Tran_IB
            this.Tran_IB.Location = new Point(500, 389);
            //Trim_IB
            this.Trim_IB.Location = new Point(377, 389);
            //trackBar_Volume
            this.trackBar_Volume.Location = new Point(312, 288);
            //Sound_IB
            this.Sound_IB.Location = new Point(299, 290);
            //progressBar
            this.progressBar.Location = new Point(Player_Panel.Location.X + 2, Player_Panel.Location.Y + Player_Panel.Height + 10);
            // progressBar's position reads Player_Panel's size before Player_Panel is set to 407
            // by 250 further down. A size changed elsewhere since the last resize therefore only
            // shows up in this placement on the next size change.
            this.progressBar.Size = new Size(panelExMedia.Width - 1, this.progressBar.Height);
            //imageButton1
            imageButton1.Location = new Point(Pause_IB.Location.X + (int)(290 * ((double)panelExMedia.Width / (double)(initialPanelExMediaWidth == 0 ? panelExMedia.Width : initialPanelExMediaWidth))), panelExMedia.Height - 35 + 5);
            //lblTime
            lblTime.Location = new Point(Pause_IB.Location.X + (int)(178 * ((double)panelExMedia.Width / (double)(initialPanelExMediaWidth == 0 ? panelExMedia.Width : initialPanelExMediaWidth))), panelExMedia.Height - 35 + 11);
            //lblTotal
            lblTotal.Location = new Point(Pause_IB.Location.X + (int)(232 * ((double)panelExMedia.Width / (double)(initialPanelExMediaWidth == 0 ? panelExMedia.Width : initialPanelExMediaWidth))), panelExMedia.Height - 35 + 11);
            //btnFullScreen
            this.btnFullScreen.Location = new Point(Pause_IB.Location.X + (int)(415 * ((double)panelExMedia.Width / (double)(initialPanelExMediaWidth == 0 ? panelExMedia.Width : initialPanelExMediaWidth))), panelExMedia.Height - 40 + 5);
            //Player_Panel         
            this.Player_Panel.Size = new Size(407, 250);
            //Media_PG
            this.Media_PG.Size = new Size(579, 321);
            //Audios_PG
            this.Audios_PG.Size = new Size(579, 321);
            //Images_PG
            this.Images_PG.Size = new Size(579, 321);
            //panel_Tran
            this.panel_Tran.Size = new Size(579, 323);
            // Setting Parent removes the control from its current container and adds it to
            // panel_Tran, so from here on its Location counts from panel_Tran's client area.
            // Repeating this on later resizes leaves it in the same parent.
            this.Transitions_PG.Parent = panel_Tran;
            this.progressBar_TranTime.Parent = panel_Tran;
            this.label4.Parent = panel_Tran;
            // label4 has just been moved into panel_Tran, so (10, 303) is measured inside that
            // panel.
            this.label4.Location = new Point(10, 303);
            this.label4.Size = new Size(100, 13);
            // Location is kept when the parent changes, so setting it before the Parent assignment
            // on the next line still places Tran_Numerical at (420, 303) inside panel_Tran.
            this.Tran_Numerical.Location = new Point(420, 303);
            this.Tran_Numerical.Parent = panel_Tran;
            //Transitions_PG
            this.Transitions_PG.Size = new Size(579, 300);
            //Tests_PG
            this.Tests_PG.Size = new Size(579, 321);
            //textSetting_PG
            this.textSetting_PG.Size = new Size(579 - 27, 321 - 141);
            //Panel_Setting
            this.Panel_Setting.Size = new Size(579, 321);
            //panel_SettingTrans
            this.panel_SettingTrans.Size = new Size(579, 321);
            //Panel_SettingText
            this.Panel_SettingText.Size = new Size(579, 321);
            //panel_VideoSetting
            this.panel_VideoSetting.Size = new Size(579, 255);
            //panel_AudioSetting
            this.panel_AudioSetting.Size = new Size(579, 255);
            //Panel_EffectSetting
            this.Panel_EffectSetting.Size = new Size(579, 321);
            //Panel_CropSetting
            this.Panel_CropSetting.Size = new Size(Media_PG.Width, Media_PG.Height);
            //Track_Brightness
            this.Track_Brightness.Location = new Point(206, 55);
            this.Track_Brightness.Size = new Size(199, 13);
            //pictureBox_BrightR
            this.pictureBox_BrightR.Location = new Point(407, 55);
            this.pictureBox_BrightR.Size = new Size(16, 16);
            //label_BrightNessV
            this.label_BrightNessV.Location = new Point(433, 55);
            this.label_BrightNessV.Size = new Size(341, 13);
            //label_Brightness
            this.label_Brightness.Location = new Point(95, 55);
            this.label_Brightness.Size = new Size(61, 13);
            //pictureBox_BrightL
            this.pictureBox_BrightL.Location = new Point(187, 55);
            this.pictureBox_BrightL.Size = new Size(16, 16);
            //Track_Contrast
            this.Track_Contrast.Location = new Point(206, 80);
            this.Track_Contrast.Size = new Size(199, 13);
            //pictureBox_ContrastR
            this.pictureBox_ContrastR.Location = new Point(408, 80);
            this.pictureBox_ContrastR.Size = new Size(16, 16);
            //label_ContrastV
            this.label_ContrastV.Location = new Point(433, 80);
            this.label_ContrastV.Size = new Size(341, 13);
            //label_Contrast
            this.label_Contrast.Location = new Point(106, 80);
            this.label_Contrast.Size = new Size(48, 13);
            //pictureBox_ContrastL
            this.pictureBox_ContrastL.Location = new Point(184, 80);
            this.pictureBox_ContrastL.Size = new Size(16, 16);
            //Track_Hue
            this.Track_Hue.Location = new Point(206, 105);
            this.Track_Hue.Size = new Size(199, 13);
            //pictureBox_HueR
            this.pictureBox_HueR.Location = new Point(408, 105);
            this.pictureBox_HueR.Size = new Size(16, 16);
            //label_HueV
            this.label_HueV.Location = new Point(433, 105);
            this.label_HueV.Size = new Size(341, 13);
            //label_Hue
            this.label_Hue.Location = new Point(130, 105);
            this.label_Hue.Size = new Size(48, 13);
            //pictureBox_HueL
            this.pictureBox_HueL.Location = new Point(184, 105);
            this.pictureBox_HueL.Size = new Size(16, 16);
            // The Hue row is hidden on every resize, and the Saturation row below is put at the
            // same y of 105. If the Hue row were shown again, it would overlap Saturation.
            this.Track_Hue.Visible = false;
            this.pictureBox_HueR.Visible = false;
            this.label_HueV.Visible = false;
            this.label_Hue.Visible = false;
            this.pictureBox_HueL.Visible = false;
            //Track_Saturation
            this.Track_Saturation.Location = new Point(206, 105);
            this.Track_Saturation.Size = new Size(199, 13);
            //pictureBox_SaturationR
            this.pictureBox_SaturationR.Location = new Point(408, 105);
            this.pictureBox_SaturationR.Size = new Size(16, 16);
            //label_SaturationV
            this.label_SaturationV.Location = new Point(433, 105);
            this.label_SaturationV.Size = new Size(341, 13);
            //label_Saturation
            this.label_Saturation.Location = new Point(94, 105);
            this.label_Saturation.Size = new Size(57, 13);
            //pictureBox_SaturationL
            this.pictureBox_SaturationL.Location = new Point(185, 105);
            // Like the other adjust rows, the left icon sits just before its track bar at x 206,
            // and the right icon and value label follow at 408 and 433.
            this.pictureBox_SaturationL.Size = new Size(16, 16);
            //pictureBox_SettingColor
            this.pictureBox_SettingColor.Location = new Point(18, 75);
            //ReSet_Video_IB
            this.ReSet_Video_IB.Location = new Point(this.EffectSetting_IB.Location.X, 180);
            //panel_VolumeLine
            this.panel_VolumeLine.Location = new Point(42, 38);
            // Uses panel_AudioSetting's width as just set to 579 above, so the line is 519 wide.
            // Moving this line above that size assignment would take the old width instead.
            this.panel_VolumeLine.Size = new Size(panel_AudioSetting.Width - 60, 2);
            //label_VolumeSetting
            this.label_VolumeSetting.Location = new Point(80, 30);
            //pictureBox_VolumeSetting
            this.pictureBox_VolumeSetting.Location = new Point(80, 50);
            //label_Volume
            this.label_Volume.Location = new Point(89, 35);
            this.label_Volume.Size = new Size(44, 12);
            //pictureBox_VolumeL
            this.pictureBox_VolumeL.Location = new Point(145, 35);
            this.pictureBox_VolumeL.Size = new Size(16, 16);
            //Track_Volume
            this.Track_Volume.Location = new Point(168, 37);
            this.Track_Volume.Size = new Size(263, 13);
            //pictureBox_VolumeR
            this.pictureBox_VolumeR.Location = new Point(437, 35);
            this.pictureBox_VolumeR.Size = new Size(16, 16);
            //label_VolumeV
            this.label_VolumeV.Location = new Point(463, 35);
            this.label_VolumeV.Size = new Size(30, 12);
            //panel_FadeLine
            this.panel_FadeLine.Location = new Point(42, 148);
            // Same width rule as the volume line: 579 - 60 = 519, and it depends on the audio
            // panel being sized first.
            this.panel_FadeLine.Size = new Size(panel_AudioSetting.Width - 60, 2);
            //label_FadeSetting
            this.label_FadeSetting.Location = new Point(80, 140);
            //pictureBox_FadeSetting
            this.pictureBox_FadeSetting.Location = new Point(80, 140);
            //FIAutomatic_IB
            this.FIAutomatic_IB.Location = new Point(145, 102);
            //FIAutomatic_LB
            this.FIAutomatic_LB.Location = new Point(165, 102);
            this.FIAutomatic_LB.Size = new Size(53, 13);
            //FIManual_IB
            this.FIManual_IB.Location = new Point(145, 127);
            //FIManual_Lb
            this.FIManual_Lb.Size = new Size(40, 13);
            this.FIManual_Lb.Location = new Point(165, 127);
            //label_FadeIn
            this.label_FadeIn.Location = new Point(79, 102);
            this.label_FadeIn.Size = new Size(42, 13);
            //pictureBox_FadeInL
            this.pictureBox_FadeInL.Location = new Point(212, 127);
            //Track_FadeIn
            this.Track_FadeIn.Location = new Point(236, 128);
            //pictureBox_FadeInR
            this.pictureBox_FadeInR.Location = new Point(436, 127);
            //label_FadeInV
            this.label_FadeInV.Location = new Point(463, 127);
            this.label_FadeInV.Size = new Size(26, 13);
            // The fade-in track bar is disabled on every size change, so any enabled state set
            // elsewhere is lost whenever the window is resized.
            this.Track_FadeIn.Enabled = false;
            //FOAutomatic_IB
            this.FOAutomatic_IB.Location = new Point(145, 157);
            //FOAutomatic_Lb
            this.FOAutomatic_Lb.Location = new Point(165, 157);
            this.FOAutomatic_Lb.Size = new Size(53, 13);
            //FOManual_IB
            this.FOManual_IB.Location = new Point(145, 180);
            //FOManual_Lb
            this.FOManual_Lb.Location = new Point(165, 180);
            this.FOManual_Lb.Size = new Size(40, 13);
            //label_FadeOut
            this.label_FadeOut.Location = new Point(79, 157);
            this.label_FadeOut.Size = new Size(50, 13);
            //pictureBox_FadeOutL
            this.pictureBox_FadeOutL.Location = new Point(212, 180);
            //Track_FadeOut
            this.Track_FadeOut.Location = new Point(236, 181);
            //pictureBox_FadeOutR
            this.pictureBox_FadeOutR.Location = new Point(436, 180);
            //label_FadeOutV
            this.label_FadeOutV.Location = new Point(463, 180);
            this.label_FadeOutV.Size = new Size(26, 13);
            // Same as fade-in: every resize disables the fade-out track bar again.
            this.Track_FadeOut.Enabled = false;
            //panelLine_crop
            this.panelLine_crop.Location = new Point(42, 18);
            // panel_VideoSetting was set to 579 wide above, so the crop line is also 519 wide.
            this.panelLine_crop.Size = new Size(panel_VideoSetting.Width - 60, 2);
            //label_CropSetting
            this.label_CropSetting.Location = new Point(80, 10);
            //pictureBox_CropSetting
            this.pictureBox_CropSetting.Location = new Point(50, 70);
            //Panel_CropSettingList
            this.Panel_CropSettingList.Size = new Size(Player_Panel.Width, Player_Panel.Height);
            // Player_Panel has been set to 407 by 250 earlier in this method, so the crop list
            // takes exactly that size.
            this.Panel_CropSettingList.Location = new Point(89, 12);
            //LeftRotate90_IB
            this.LeftRotate90_IB.Location = new Point(73, 281);
            //RightRotate90_IB
            this.RightRotate90_IB.Location = new Point(LeftRotate90_IB.Location.X + 45, 281);
            //TopBottomRotate_IB
            this.TopBottomRotate_IB.Location = new Point(163, 281);
            //LeftRightRotate_IB
            this.LeftRightRotate_IB.Location = new Point(208, 281);
            //lblZoom
            this.lblZoom.Location = new Point(265, 285);
            //comboBox1
            this.comboBox1.Location = new Point(265 + this.lblZoom.Width, 283);
            //Reset_IB
            this.Reset_IB.Location = new Point(460, 281);
            //Avaible_PG
            this.Avaible_PG.Location = new Point(9, 61);
            //Displayed_PG
            this.Displayed_PG.Location = new Point(420, 61);
            //Add_IB
            this.Add_IB.Location = new Point(323, 83);
            //Remove_IB
            this.Remove_IB.Location = new Point(323, 122);
            //Removeall_IB
            this.Removeall_IB.Location = new Point(323, 159);
        }

        private void SaveAndPublish_IB_Click(object sender, EventArgs e)  //保存项目或者发布(Save and Publish),,对话框2)
        {
            // With an empty timeline, the user gets a message and the method returns before
            // playback or timers are touched.
            if (this.timeAxisNew1.Items.Count <= 0)
            {
                MsgBox.Show("Information", "No files on the timeline, please add files", 10);
                return;
            }
            // The stop handler is called directly with null for both sender and event args,
            // reusing it as a plain stop.
            Stop_IB_Click(null, null);
            // Both timers are stopped so they do not tick while the modal dialog is open; nothing
            // here restarts them after the dialog closes.
            timer_TimeLine.Stop();
            ProgressBar_Scoll.Stop();
            // Hands this form to the dialog object before showing it, so the dialog can reach the
            // main window while it is open.
            objOption.objMainForm = this;
            // ShowDialog with this form as owner blocks this handler until the dialog closes and
            // keeps the dialog above the main window.
            objOption.ShowDialog(this);
        }

        /// <summary>
        /// Builds the outline of the panel's new Region. The top-left and top-right corners step
        /// inward over 6 pixels, while the bottom corners stay square. For example, on a 300 by 200
        /// panel the top edge runs from (6, 0) to (294, 0), and the sides start at y 6. The handler
        /// runs again on every client-size change, so the shape follows the panel's current size.
        /// </summary>
        private void Panel_Setting_ClientSizeChanged(object sender, EventArgs e)
        {
            List<Point> points = new List<Point>();
            // Casting sender to Panel ties this handler to Panel controls; attaching it to
            // anything else throws InvalidCastException.
            int width = ((Panel)sender).Width, height = ((Panel)sender).Height;

            // Left corner: the outline climbs from (0, 6) to (6, 0) one pixel at a time,
            // alternating vertical and horizontal steps so the edge looks rounded.
            points.Add(new Point(0, 6));
            points.Add(new Point(1, 6));
            points.Add(new Point(1, 5));
            points.Add(new Point(1, 4));
            points.Add(new Point(2, 4));
            points.Add(new Point(2, 3));
            points.Add(new Point(3, 3));
            points.Add(new Point(3, 2));
            points.Add(new Point(4, 2));
            points.Add(new Point(4, 1));
            points.Add(new Point(5, 1));
            points.Add(new Point(6, 1));
            points.Add(new Point(6, 0));
            // Straight top edge to width - 6, where the right corner mirrors the left one.
            points.Add(new Point(width - 6, 0));
            points.Add(new Point(width - 6, 1));
            points.Add(new Point(width - 5, 1));
            points.Add(new Point(width - 4, 1));
            points.Add(new Point(width - 4, 2));
            points.Add(new Point(width - 3, 2));
            points.Add(new Point(width - 3, 3));
            points.Add(new Point(width - 2, 3));
            points.Add(new Point(width - 2, 4));
            points.Add(new Point(width - 1, 4));
            points.Add(new Point(width - 1, 5));
            points.Add(new Point(width - 1, 6));
            // After the right-corner steps, the outline reaches the full width at y 6 and then
            // runs down the right side.
            points.Add(new Point(width, 6));
            // These repeated (width, height) vertices add zero-length edges only, so the filled
            // shape is the same as with a single copy.
            points.Add(new Point(width, height));
            points.Add(new Point(width, height));
            points.Add(new Point(width, height));
            points.Add(new Point(width, height));
            points.Add(new Point(width, height));
            points.Add(new Point(width, height));
            points.Add(new Point(width, height));
            points.Add(new Point(width, height));
            points.Add(new Point(width, height));
            // Same for the bottom-left vertex: the repeats add no area, and the figure is closed
            // back to (0, 6) from here.
            points.Add(new Point(0, height));
            points.Add(new Point(0, height));
            points.Add(new Point(0, height));
            points.Add(new Point(0, height));
            points.Add(new Point(0, height));
            points.Add(new Point(0, height));
            points.Add(new Point(0, height));
            points.Add(new Point(0, height));
            points.Add(new Point(0, height));
            // AddPolygon takes an array, so the list is converted once all vertices are in place.
            Point[] ps = points.ToArray();

            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            // AddPolygon closes the figure by joining the last point to the first, so no explicit
            // return edge to (0, 6) is needed.
            gp.AddPolygon(ps);


            Region oldRegion = ((Panel)sender).Region;
            ((Panel)sender).Region = new Region(gp);
            gp.Dispose();
            if (oldRegion != null)
                oldRegion.Dispose();
            ((Panel)sender).Refresh();
        }
    }
}
