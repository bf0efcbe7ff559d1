/*
 * Handles the editor's side-panel buttons: each click marks its button selected and brings a
 * library page or a settings panel to the front. The effect, crop and settings handlers can also
 * stop the running preview and re-render the selected timeline item into Player_Panel through
 * NativeMethods. They then seek to the timeline cursor, start timer_TimeLine and swap Play for
 * Pause. TabIndex values on Transitions_PG double as signals: Transitions_PG_TabIndexChanged shows
 * the transitions page only when the index is neither 44 nor 48. The audio settings view reads
 * per-item volume and fade values from ParamLists.dicAudioSetting. The shared CheckInvoking flag
 * decides whether a settings click restarts rendering or only swaps panels.
 */
#region using

using daltavik.Controls;
using PublicUntility;
using System;
using System.Windows.Forms; 

using System.Drawing;
using System.IO;
using System.Web; 

using System.Text;
using System.Runtime.InteropServices;
using TimeAxisControl;
using static PublicUntility.VideoBuilderEditor;
using System.Drawing.Imaging;
using TimeAxisNew;

#endregion

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        #region Texts_IB_Click()
        /// <summary>
        /// Shows the text library page. Transitions_PG.TabIndex is set to 48, a value
        /// Transitions_PG_TabIndexChanged ignores, so the change never pulls the transitions page
        /// forward.
        /// </summary>
        private void Texts_IB_Click(object sender,EventArgs e)
        {
            SetFilesSelectedStateByIB(Texts_IB);
            Transitions_PG.TabIndex = 48;
            Tests_PG.TabIndex = 145;
            // panel_SettingTrans and Panel_SettingText are reset to 165 and 168 here and in the
            // other library and settings handlers. The "+= 1" bumps in Settings_IB_Click therefore
            // always start from a known value.
            panel_SettingTrans.TabIndex = 165;
            Panel_SettingText.TabIndex = 168;
            Tests_PG.BringToFront();
            Tests_PG.Visible = true;
        }

        #endregion

        #region Audios_IB_Click()
        /// <summary>
        /// Shows the audio library page and picks its background according to AudioCount.
        /// </summary>
        private void Audios_IB_Click(object sender, EventArgs e)
        {
            SetFilesSelectedStateByIB(Audios_IB);
            Audios_PG.Visible = true;
            // 44 is the other value Transitions_PG_TabIndexChanged ignores, so the transitions
            // page stays where it is.
            Transitions_PG.TabIndex = 44;
            Tests_PG.TabIndex = 45;

            panel_SettingTrans.TabIndex = 165;
            Panel_SettingText.TabIndex = 168;
            Audios_PG.BringToFront();
            // With at least one audio loaded, the page tiles PicGroupBackImg behind the items. At
            // zero, it stretches the Guide image across the empty page.
            if (AudioCount > 0)
            {
                Audios_PG.BackgroundImageLayout = ImageLayout.Tile;
                Audios_PG.BackgroundImage = Properties.Resources.PicGroupBackImg;
            }
            else
            {
                Audios_PG.BackgroundImageLayout = ImageLayout.Stretch;
                Audios_PG.BackgroundImage = Properties.Resources.Guide;
            }
        }
        #endregion

        #region Transitions_IB_Click()
        /// <summary>
        /// Shows the transitions page and panel_Tran.
        /// </summary>
        private void Transitions_IB_Click(object sender, EventArgs e)
        {
            SetFilesSelectedStateByIB(Tran_IB);
            panel_Tran.Visible = true;
            panel_Tran.BringToFront();
            // 144 is neither 44 nor 48, so when the index actually changes,
            // Transitions_PG_TabIndexChanged hides the media, audio, text and image pages. If the
            // index is already 144, no event fires, and the explicit Visible and BringToFront
            // calls here still show the panels.
            Transitions_PG.TabIndex = 144;
            Tests_PG.TabIndex = 49;
            panel_SettingTrans.TabIndex = 165;
            Panel_SettingText.TabIndex = 168;
            // isPlayer is set true here without starting any render.
            isPlayer = true;
            Transitions_PG.Visible = true;

        }
        #endregion

        #region EffectSetting_IB_Click()
        /// <summary>
        /// 特效设置
        /// </summary>
        private void EffectSetting_IB_Click(object sender, EventArgs e)
        {
            // play_ViewItem is a shared field; the effect, crop and settings handlers all
            // overwrite it with the current selection.
            play_ViewItem = this.timeAxisNew1.SelectedItem;
            int itemIndex = 0;
            if (play_ViewItem != null)
            {
                #region play_ViewItem

                // Maps the timeline group to the second argument of VideoEditRender_Item2: 0 for
                // videoLine, 1 for imageLine and 2 for audioLine. Any other group returns at
                // once, so the effect panel is not shown either.
                if (play_ViewItem.Group == Timelines.videoLine)
                {
                    itemIndex = 0;
                }
                else if (play_ViewItem.Group == Timelines.imageLine)
                {
                    itemIndex = 1;
                }
                else if (play_ViewItem.Group == Timelines.audioLine)
                {
                    itemIndex = 2;
                }
                else
                {
                    return;
                }
                // Re-renders only in four cases: no preview has been started by a settings click
                // yet, the sender is null, the item is on the image line, or the crop, effect
                // and settings panels are all hidden. Clicking between those panels while one is
                // open keeps the running preview.
                if (!CheckInvoking || sender == null || play_ViewItem.Group == Timelines.imageLine
                    || ((Panel_CropSetting.Visible == false) && (Panel_EffectSetting.Visible == false) && (Panel_Setting.Visible == false)))
                {
                    // Stops the current native render before a new one starts on the same
                    // Player_Panel.
                    NativeMethods.VideoEditAbort();
                    // Tag is cast to DorpStructR without a check, so the selected item's Tag must
                    // hold that struct or the cast throws.
                    TimeAxisItem.DorpStructR dorpStruct = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                    // Duration is end minus start in timeline units, and dividing by 1,000,000
                    // gives whole seconds, truncated. For example, an item from 2,000,000 to
                    // 12,500,000 gives 10,500,000 and so 10 seconds.
                    long duration = GetEndTimeByItem(play_ViewItem) - GetStartTimeByItem(play_ViewItem);
                    int seconds = Convert.ToInt32(duration / 1000000);
                    progressBar.VideoSecond = seconds;
                    lblTotal.Text = ParamLists.returnFullTimes(seconds);
                    long existTime = timeAxisNew1.NowTimeScale;

                    // Each time is truncated to seconds before subtracting: a cursor at 7,900,000
                    // and a start at 2,000,000 give 7 - 2 = 5 seconds played. Convert.ToInt32
                    // throws if the result is outside the int range.
                    long runTime = existTime / 1000000 - GetStartTimeByItem(play_ViewItem) / 1000000;
                    progressBar.CurrentSecond = Convert.ToInt32(runTime);
                    // The crop-visible branch and the final else make the same call. Image-line items
                    // go to VideoEditRender2, which takes only the item id and the player handle.
                    if (Panel_CropSetting.Visible == true && play_ViewItem.Group != Timelines.imageLine)
                    {
                        NativeMethods.VideoEditRender_Item2(dorpStruct.itemId, itemIndex, Panel_CropSettingList.Handle, Player_Panel.Handle);
                    }
                    else if (play_ViewItem.Group == Timelines.imageLine)
                    {
                        NativeMethods.VideoEditRender2(dorpStruct.itemId, Player_Panel.Handle);
                    }
                    else
                    {
                        NativeMethods.VideoEditRender_Item2(dorpStruct.itemId, itemIndex, Panel_CropSettingList.Handle, Player_Panel.Handle);
                    }
                    // Seeks the new render to the timeline cursor, then starts timer_TimeLine.
                    NativeMethods.VideoEditRenderSeek(timeAxisNew1.NowTimeScale);
                    timer_TimeLine.Start();
                    // Puts the transport buttons in the playing state: Pause shown and enabled,
                    // Play hidden, Stop enabled.
                    Pause_IB.Visible = true;
                    Pause_IB.Enabled = true;
                    Play_IB.Visible = false;
                    Stop_IB.Enabled = true;
                    string desFileName = Path.GetFileName(dorpStruct.FilePath);
                    // The file name is trimmed by ParamLists.TrimString, which is given the name's
                    // UTF-16 byte count, two bytes per character for most names.
                    lbl_FileName.Text = ParamLists.TrimString(desFileName, Encoding.Unicode.GetByteCount(desFileName));
                    isPlayer = true;
                    // Marks a preview as started, so later clicks made while a settings panel is
                    // open skip the re-render branch.
                    CheckInvoking = true; 
                }
                #endregion
            }
            // These steps also run when nothing is selected, so the effect panel still opens
            // without starting a preview.
            SetFilesSelectedStateByIB(EffectSetting_IB);
            Panel_EffectSetting.BringToFront();
            Panel_EffectSetting.Visible = true;
            // Update forces an immediate repaint of the panel before the handler returns.
            Panel_EffectSetting.Update();
        }
        #endregion

        #region Settings_IB_Click()
        /// <summary>
        /// 设置属性
        /// </summary>
        private void Settings_IB_Click(object sender, EventArgs e)
        {
            // Opens the settings view chosen by the string in Settings_IB.Tag: "Video", "Audio",
            // "Trans", "Text" or "Image". Before that, it may restart the preview under the same
            // CheckInvoking rule as the effect handler.
            SetFilesSelectedStateByIB(Settings_IB);
            // 44 is ignored by Transitions_PG_TabIndexChanged, so this does not bring the
            // transitions page forward.
            Transitions_PG.TabIndex = 44;
            Tests_PG.TabIndex = 45;
            play_ViewItem = this.timeAxisNew1.SelectedItem;
            int itemIndex = 0;
            if (play_ViewItem != null)
            {
                #region play_ViewItem
                // Unlike the effect and crop handlers, an unmatched group does not return here.
                // itemIndex stays 0, and subtitle-line items get their own render call below.
                if (play_ViewItem.Group == Timelines.videoLine)
                {
                    itemIndex = 0;
                }
                else if (play_ViewItem.Group == Timelines.imageLine)
                {
                    itemIndex = 1;
                }
                else if (play_ViewItem.Group == Timelines.audioLine)
                {
                    itemIndex = 2;
                }
                if (!CheckInvoking || sender == null || play_ViewItem.Group == Timelines.imageLine
                    || ((Panel_CropSetting.Visible == false) && (Panel_EffectSetting.Visible == false) && (Panel_Setting.Visible == false)))
                {
                    NativeMethods.VideoEditAbort();
                    TimeAxisItem.DorpStructR dorpStruct = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                    // Duration comes from the item's width times timeAxisNew1.TimeProportion, then
                    // is converted to seconds. For example, width 250 at proportion 40,000 gives
                    // 10,000,000 and so 10 seconds.
                    int seconds = Convert.ToInt32(play_ViewItem.Width * this.timeAxisNew1.TimeProportion / 1000000);
                    progressBar.VideoSecond = seconds;
                    lblTotal.Text = ParamLists.returnFullTimes(seconds);
                    long existTime = timeAxisNew1.NowTimeScale;

                    long runTime = existTime / 1000000 - GetStartTimeByItem(play_ViewItem) / 1000000;
                    progressBar.CurrentSecond = Convert.ToInt32(runTime);
                    if (play_ViewItem.Group == Timelines.imageLine)
                    {
                        NativeMethods.VideoEditRender2(dorpStruct.itemId, Player_Panel.Handle);
                    }
                    else if (play_ViewItem.Group == Timelines.subtitleLine)
                    {
                        // Text items are rendered by time range, from the cursor to the item's end
                        // time, rather than by item id; the last handle passed is IntPtr.Zero.
                        NativeMethods.VideoEditRender3(timeAxisNew1.NowTimeScale, GetEndTimeByItem(play_ViewItem), Player_Panel.Handle, IntPtr.Zero);
                    }
                    else
                    {
                        NativeMethods.VideoEditRender_Item2(dorpStruct.itemId, itemIndex, Panel_CropSettingList.Handle, Player_Panel.Handle);
                    }
                    NativeMethods.VideoEditRenderSeek(timeAxisNew1.NowTimeScale);
                    timer_TimeLine.Start();
                    Pause_IB.Visible = true;
                    Pause_IB.Enabled = true;
                    Play_IB.Visible = false;
                    Stop_IB.Enabled = true;
                    isPlayer = true;
                    CheckInvoking = true; 
                }
                #endregion
            }
           
            // The Tag string is compared with exact, case-sensitive equality. A value matching
            // none of the five branches changes no panel.
            if (Settings_IB.Tag.ToString().Equals("Video"))
            {
                panel_VideoSetting.Visible = true;
                Panel_Setting.Visible = true;
                Panel_Setting.BringToFront();
                panel_SettingTrans.TabIndex = 165;
                Panel_SettingText.TabIndex = 168;
                // Calling VideoSetting_IB_Click with null arguments selects the video tab: it
                // hides the audio, effect and crop panels and swaps the tab images.
                VideoSetting_IB_Click(null, null);
                VideoSetting_IB.Enabled = true;
                CropSetting_IB.Enabled = true;
                EffectSetting_IB.Enabled = true;
            }
            else if (Settings_IB.Tag.ToString().Equals("Audio"))
            {
                Panel_Setting.Visible = true;
                Panel_Setting.BringToFront();
                panel_SettingTrans.TabIndex = 165;
                Panel_SettingText.TabIndex = 168;
                AudioSetting_IB_Click(null, null);
                // The Audio branch disables the video, crop and effect buttons, and only the Video
                // branch enables them again.
                VideoSetting_IB.Enabled = false;
                CropSetting_IB.Enabled = false;
                EffectSetting_IB.Enabled = false;
            }
            else if (Settings_IB.Tag.ToString().Equals("Trans"))
            {
                Transitions_PG.Visible = true;
                panel_SettingTrans.BringToFront();
                // Increments the index instead of setting it; the library and settings handlers
                // reset it to 165 each time.
                panel_SettingTrans.TabIndex += 1;
            }
            else if (Settings_IB.Tag.ToString().Equals("Text"))
            {
                Panel_SettingText.BringToFront();
                Panel_SettingText.TabIndex += 1;
                Panel_SettingText.Visible = true;
                VideoSetting_IB.Enabled = false;
                CropSetting_IB.Enabled = false;
                EffectSetting_IB.Enabled = false;
                Panel_SettingText.Visible = true;
                // Loads text properties only when an item is selected and on the subtitle line, using
                // the itemId from its DorpStructR Tag.
                if (timeAxisNew1.SelectedItem != null && timeAxisNew1.SelectedItem.Group == Timelines.subtitleLine)
                {
                    TimeAxisItem.DorpStructR dorpStruct = (TimeAxisItem.DorpStructR)this.timeAxisNew1.SelectedItem.Tag;
                    GetTextProperty(dorpStruct.itemId);
                }
            }
            else if (Settings_IB.Tag.ToString().Equals("Image"))
            {
                // Image items open the same video settings view as "Video", but the video, crop
                // and effect buttons keep whatever Enabled state they already had.
                panel_VideoSetting.Visible = true;
                Panel_Setting.Visible = true;
                Panel_Setting.BringToFront();
                panel_SettingTrans.TabIndex = 165;
                Panel_SettingText.TabIndex = 168;

                Panel_Setting.Visible = true;
                VideoSetting_IB_Click(null, null);
            }
        }
        #endregion

        #region CropSetting_IB_Click()
        /// <summary>
        /// 视频裁剪
        /// </summary>
        private void CropSetting_IB_Click(object sender, EventArgs e)
        {
            play_ViewItem = this.timeAxisNew1.SelectedItem;
            int itemIndex = 0;
            if (play_ViewItem != null)
            {
                #region play_ViewItem
                if (play_ViewItem.Group == Timelines.videoLine)
                {
                    itemIndex = 0;
                }
                else if (play_ViewItem.Group == Timelines.imageLine)
                {
                    itemIndex = 1;
                }
                else if (play_ViewItem.Group == Timelines.audioLine)
                {
                    itemIndex = 2;
                }
                else
                {
                    return;
                }
                // The same CheckInvoking rule as in EffectSetting_IB_Click decides whether the
                // preview restarts.
                if (!CheckInvoking || sender == null || play_ViewItem.Group == Timelines.imageLine
                    || ((Panel_CropSetting.Visible == false) && (Panel_EffectSetting.Visible == false) && (Panel_Setting.Visible == false)))
                {
                    NativeMethods.VideoEditAbort();
                    TimeAxisItem.DorpStructR dorpStruct = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;

                    int seconds = Convert.ToInt32(play_ViewItem.Width * this.timeAxisNew1.TimeProportion / 1000000);
                    progressBar.VideoSecond = seconds;
                    lblTotal.Text = ParamLists.returnFullTimes(seconds);
                    long existTime = timeAxisNew1.NowTimeScale;

                    long runTime = existTime / 1000000 - GetStartTimeByItem(play_ViewItem) / 1000000;
                    progressBar.CurrentSecond = Convert.ToInt32(runTime);
                    MediaInfoManager.GetMediaInfo(dorpStruct.FilePath);
                    NativeMethods.VideoEditRender_Item2(dorpStruct.itemId, itemIndex, Panel_CropSettingList.Handle, Player_Panel.Handle);
                    // Reads the item's stored crop rectangle. If width and height are both 0, a
                    // full-panel rectangle at Player_Panel's size is stored instead, so a 640 by
                    // 360 panel gives 0,0,640,360. Otherwise, the stored rectangle is written back
                    // unchanged.
                    int x=0, y=0, w=0, h=0;
                    NativeMethods.VideoEdit_GetCropRect(dorpStruct.itemId, ref x, ref y, ref w, ref h);
                    if (w == 0 && h == 0)
                    {
                        NativeMethods.VideoEdit_SetCropRect(dorpStruct.itemId, 0, 0, Player_Panel.Width, Player_Panel.Height);
                    }
                    else
                    {
                        NativeMethods.VideoEdit_SetCropRect(dorpStruct.itemId, x, y, w, h);
                    }
                    NativeMethods.VideoEditRenderSeek(timeAxisNew1.NowTimeScale);
                    timer_TimeLine.Start();
                    // Unlike the effect and settings handlers, this one also enables progressBar.
                    progressBar.Enabled = true;
                    Pause_IB.Visible = true;
                    Pause_IB.Enabled = true;
                    Play_IB.Visible = false;
                    Stop_IB.Enabled = true;
                    isPlayer = true; 
                    CheckInvoking = true;
                }
                #endregion
            }
            SetFilesSelectedStateByIB(CropSetting_IB);
            Panel_CropSetting.Visible = true;
            Panel_CropSetting.BringToFront();
            Panel_CropSetting.Update();
        }
        #endregion

        #region VideoSetting_IB_Click()
        /// <summary>
        /// 视频音频
        /// </summary>
        private void VideoSetting_IB_Click(object sender, EventArgs e)
        {
            isDisablePlayerPanel = true;
            if (isDisablePlayerPanel == true)
            {
                // Clears any background image left on Player_Panel.
                Player_Panel.BackgroundImage = null;
            }
            // Leaves only the video sub-panel visible, hiding the audio, effect and crop panels.
            panel_AudioSetting.Visible = false;
            panel_VideoSetting.Visible = true;
            Panel_EffectSetting.Visible = false;
            Panel_CropSetting.Visible = false;
            // The audio tab gets the _1 images with black text, and the video tab gets the _3
            // images with white text. AudioSetting_IB_Click applies the reverse pairing.
            AudioSetting_IB.NormalImage = Properties.Resources.AudioSetting_1;
            AudioSetting_IB.HoverImage = Properties.Resources.AudioSetting_1;
            AudioSetting_IB.DownImage = Properties.Resources.AudioSetting_1;
            AudioSetting_IB.UpImage = Properties.Resources.AudioSetting_1;
            AudioSetting_IB.ForeColor = System.Drawing.Color.Black;

            VideoSetting_IB.NormalImage = Properties.Resources.VideoSetting_3;
            VideoSetting_IB.HoverImage = Properties.Resources.VideoSetting_3;
            VideoSetting_IB.DownImage = Properties.Resources.VideoSetting_3;
            VideoSetting_IB.UpImage = Properties.Resources.VideoSetting_3;
            VideoSetting_IB.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        #region AudioSetting_IB_Click();
        /// <summary>
        /// Shows the audio sub-panel, highlights the audio tab and loads the selected item's saved
        /// audio values into the volume and fade controls.
        /// </summary>
        private void AudioSetting_IB_Click(object sender, EventArgs e)
        {
            Panel_Setting.Visible = true;
            Panel_Setting.BringToFront();
            panel_AudioSetting.Visible = true;
            panel_VideoSetting.Visible = false;
            Panel_EffectSetting.Visible = false;
            Panel_CropSetting.Visible = false;
            panel_AudioSetting.BringToFront();
            AudioSetting_IB.NormalImage = Properties.Resources.AudioSetting_3;
            AudioSetting_IB.HoverImage = Properties.Resources.AudioSetting_3;
            AudioSetting_IB.DownImage = Properties.Resources.AudioSetting_3;
            AudioSetting_IB.UpImage = Properties.Resources.AudioSetting_3;
            AudioSetting_IB.ForeColor = System.Drawing.Color.White;

            VideoSetting_IB.NormalImage = Properties.Resources.VideoSetting_1;
            VideoSetting_IB.HoverImage = Properties.Resources.VideoSetting_1;
            VideoSetting_IB.DownImage = Properties.Resources.VideoSetting_1;
            VideoSetting_IB.UpImage = Properties.Resources.VideoSetting_1;
            VideoSetting_IB.ForeColor = System.Drawing.Color.Black;

            // Values load only for a selected item whose source type is Video or Audio. With no
            // selection or another type, the controls keep their previous values.
            if (timeAxisNew1.SelectedItem != null)
            {
                TimeAxisItem.DorpStructR dorpStruct = (TimeAxisItem.DorpStructR)this.timeAxisNew1.SelectedItem.Tag;
                if (dorpStruct.sourcetype == TimeAxisItem.SourceType.Video || dorpStruct.sourcetype == TimeAxisItem.SourceType.Audio)
                {
                    // Settings are looked up by itemId. A missing entry shows an information box
                    // naming the id instead of loading values.
                    if (ParamLists.dicAudioSetting != null && ParamLists.dicAudioSetting.ContainsKey(dorpStruct.itemId))
                    {
                        Track_Volume.CurrentValue = ParamLists.dicAudioSetting[dorpStruct.itemId].m_Volume;
                        // Each fade track bar is enabled and given its value. It then stays
                        // enabled only when the matching isFadeInDefault or isFadeOutDefault flag
                        // is 1.
                        Track_FadeIn.Enabled = true;
                        Track_FadeIn.CurrentValue = ParamLists.dicAudioSetting[dorpStruct.itemId].m_FadeIn;
                        Track_FadeIn.Enabled = ParamLists.dicAudioSetting[dorpStruct.itemId].isFadeInDefault == 1;
                        Track_FadeOut.Enabled = true;
                        Track_FadeOut.CurrentValue = ParamLists.dicAudioSetting[dorpStruct.itemId].m_FadeOut;
                        Track_FadeOut.Enabled = ParamLists.dicAudioSetting[dorpStruct.itemId].isFadeOutDefault == 1;

                        // The automatic and manual buttons swap images on the same flag. With the
                        // flag at 1, the automatic button shows btnAutomatic and the manual one
                        // btnManual; any other value exchanges the two.
                        FIAutomatic_IB.NormalImage = ParamLists.dicAudioSetting[dorpStruct.itemId].isFadeInDefault == 1 ? Properties.Resources.btnAutomatic : Properties.Resources.btnManual;
                        FIManual_IB.NormalImage = ParamLists.dicAudioSetting[dorpStruct.itemId].isFadeInDefault == 1 ? Properties.Resources.btnManual : Properties.Resources.btnAutomatic;

                        FOAutomatic_IB.NormalImage = ParamLists.dicAudioSetting[dorpStruct.itemId].isFadeOutDefault == 1 ? Properties.Resources.btnAutomatic : Properties.Resources.btnManual;
                        FOManual_IB.NormalImage = ParamLists.dicAudioSetting[dorpStruct.itemId].isFadeOutDefault == 1 ? Properties.Resources.btnManual : Properties.Resources.btnAutomatic;
                    }
                    else
                    {
                        MsgBox.Show("Information", "Config not exist, ID: " + dorpStruct.itemId, 10);
                    }
                }
            }




        }
        #endregion

        #region Transitions_PG_TabIndexChanged()
        /// <summary>
        /// Shows the transitions page when its TabIndex becomes anything but 44 or 48, hiding the
        /// media, audio, text and image pages first.
        /// </summary>
        private void Transitions_PG_TabIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Transitions_PG.TabIndex != 44 && Transitions_PG.TabIndex != 48)
                {
                    Media_PG.Visible = false;
                    Audios_PG.Visible = false;
                    Tests_PG.Visible = false;
                    Images_PG.Visible = false;
                    Transitions_PG.BringToFront();
                    Transitions_PG.Visible = true;
                }
            }
            catch (Exception ex)
            {
               ex.ToString();
               return;
            }
        }

        private void Tests_PG_TabIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion


        
        private void btn_ShowTransProperty_Click(object sender, EventArgs e)
        {



            // Opens transition properties only when CurrentTransitionPtr is non-zero.
            // Panel_Setting is hidden and sent back so that panel_SettingTrans stands alone in
            // front.
            if (CurrentTransitionPtr != IntPtr.Zero)
            {
                Panel_Setting.Visible = false;
                Panel_Setting.SendToBack();
                panel_SettingTrans.Visible = true;
                panel_SettingTrans.BringToFront();
                // Copies the native memory at CurrentTransitionPtr into a managed
                // TransitionTemplate.
                PublicUntility.VideoBuilderEditor.TransitionTemplate template = (PublicUntility.VideoBuilderEditor.TransitionTemplate)Marshal.PtrToStructure(CurrentTransitionPtr, typeof(PublicUntility.VideoBuilderEditor.TransitionTemplate));
            }
        }
        private void btn_ShowTextProperty_Click(object sender, EventArgs e)
        {
            // Same pattern for text properties, gated on CurrentSubtitlePtr and showing
            // Panel_SettingText.
            if (CurrentSubtitlePtr != IntPtr.Zero)
            {
                Panel_Setting.Visible = false;
                Panel_Setting.SendToBack();
                Panel_SettingText.Visible = true;
                Panel_SettingText.BringToFront();
                isTextSettingFirst = true;
                isTextSettingFirst = false;

              
            }
        }



        #region progressBar_ScrollLocationChange()

        /// <summary>
        /// Runs with the new scroll position in seconds. It sets isDropping, stops the
        /// ProgressBar_Scoll timer and shows the position with a trailing slash; for example, 75
        /// becomes returnFullTimes(75) followed by "/".
        /// </summary>
        private void progressBar_ScrollLocationChange(int currentValue)
        {
            isDropping = true;
            ProgressBar_Scoll.Stop();
            lblTime.Text = ParamLists.returnFullTimes(currentValue) + "/";
            
        } 
        #endregion
    }
}
