/*
 * Responds to a change of the selected timeline item by resetting playback, redrawing the preview,
 * loading the item's stored settings and effects into the property panels, and laying out the tool
 * buttons for its kind of source. Control first stops any native edit, then returns early while
 * the preview mode is active. Otherwise the item's Tag chooses a branch for video, image, text or
 * audio. Each branch reads the shared ParamLists dictionaries and queries the native editor. The
 * closing block syncs the picture group, sets the total time, and reopens whichever setting panel
 * was active before the switch.
 */
using System.IO;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PublicUntility;
using daltavik.Controls;
using NativeMethods = PublicUntility.VideoBuilderEditor.NativeMethods;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// timeAxisNew1单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timeAxisNew1_SelectedChanged(object sender, EventArgs e)
        {
            // Clearing the selection raises this event too, so a null item must end here before
            // any code reads its Tag or Group.
            if (timeAxisNew1.SelectedItem == null)
                return;

            #region CheckPlayer
            // Any native edit or render still running is aborted first, so neither the preview
            // branch below nor the full reload draws over a previous item.
            NativeMethods.VideoEditAbort();
            // In preview mode the selection only moves the time cursor to the item's start and
            // leaves the panels alone; while playback runs, even that is skipped.
            if (isPreviewItem)//一定需要
            {
                if (isPlayer)
                    return;
                play_ViewItem = timeAxisNew1.SelectedItem;
                timeAxisNew1.NowTimeScale = GetStartTimeByItem(play_ViewItem);

                return;
            }
            #endregion

            #region 属性栏
            // The full reload starts by resetting transport state: Play is shown, Pause hidden,
            // both timers stopped, the progress bar zeroed and the time label reset, so the new
            // item always starts from its beginning.
            Edit_IB.Enabled = false;
            Preview_IB.Enabled = true;
            play_ViewItem = timeAxisNew1.SelectedItem;
            SetPicGroupSelectedItem(null);
            Play_IB.Visible = true ;
            Play_IB.Enabled = true;
            Pause_IB.Visible = false;
            Pause_IB.Enabled = false;
            Delete_IB.Enabled = true;
            timer_TimeLine.Stop();
            ProgressBar_Scoll.Stop();
            progressBar.CurrentSecond = 0;
            progressBar.Enabled = true;
            SaveAndPublish_IB.Enabled = true;
            lblTime.Text = "00:00:00/";
            timeAxisNew1.NowTimeScale = GetStartTimeByItem(play_ViewItem);

            // The pressed state is cleared on the current thumbnail of every transitions sidebar
            // group, so no transition still looks selected once a timeline item takes the focus.
            for (int i = 0; i < Transitions_PG.SideBarItems.Count; i++)
            {
                if (Transitions_PG.SideBarItems[i].NextSelectSubItem.CurrobjPicGroup != null)
                {
                    Transitions_PG.SideBarItems[i].NextSelectSubItem.CurrobjPicGroup.IsMouseDown = false;
                }
            }

            // The item's Tag must hold a DorpStructR; any other type throws at this cast. Its
            // sourcetype picks the branch, and itemId keys both the native calls and the
            // ParamLists dictionaries.
            TimeAxisNew.TimeAxisItem.DorpStructR dorp = (TimeAxisNew.TimeAxisItem.DorpStructR)play_ViewItem.Tag;
            switch (((TimeAxisNew.TimeAxisItem.DorpStructR)play_ViewItem.Tag).sourcetype)
            {
                case TimeAxisNew.TimeAxisItem.SourceType.Video:

                        // A button whose NormalImage equals its HoverImage marks the setting panel
                        // that is open. The preview is redrawn only when none of crop, settings,
                        // effect or transition is open, which leaves an open panel's own drawing
                        // in place.
                        if (CropSetting_IB.NormalImage == null || CropSetting_IB.NormalImage != CropSetting_IB.HoverImage)
                        {
                            if (Settings_IB.NormalImage == null || Settings_IB.NormalImage != Settings_IB.HoverImage)
                            {
                                if (EffectSetting_IB.NormalImage == null || EffectSetting_IB.NormalImage != EffectSetting_IB.HoverImage)
                                {
                                    if (Tran_IB.NormalImage == null || Tran_IB.NormalImage != Tran_IB.HoverImage)
                                    {
                                        // The media info gives the source's pixel size, used for
                                        // the default display rectangle, and the path of its
                                        // thumbnail.
                                        DECODER_INFO mediaInfo = PublicUntility.MediaInfoManager.GetMediaInfo(dorp.FilePath);
                                        // On videoLine the preview is only a still: the
                                        // thumbnail becomes the panel background, and nothing is
                                        // drawn if that file does not exist.
                                        if (play_ViewItem.Group == TimeAxisControl.Timelines.videoLine)
                                        {
                                            if (File.Exists(mediaInfo.m_ThumbnailPath))
                                            {
                                                Image oldBackground = Player_Panel.BackgroundImage;
                                                Player_Panel.BackgroundImage = Image.FromFile(mediaInfo.m_ThumbnailPath);
                                                if (oldBackground != null)
                                                    oldBackground.Dispose();
                                                Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
                                            }
                                        }
                                        else if (play_ViewItem.Group == TimeAxisControl.Timelines.imageLine)
                                        {
                                            // On imageLine the background is cleared and the
                                            // native editor renders the item into the panel's
                                            // window handle. This is skipped while the crop panel
                                            // is visible.
                                            Player_Panel.BackgroundImage = null;
                                            if (!Panel_CropSetting.Visible)
                                            {
                                                int showLeft = 0;
                                                int showTop = 0;
                                                int showWidth = 0;
                                                int showHeight = 0;

                                                NativeMethods.VideoEdit_GetShowRect(dorp.itemId, ref showLeft, ref showTop, ref showWidth, ref showHeight);
                                                // An all-zero rectangle is taken as not set yet. A
                                                // default then fits the source, aspect kept, into
                                                // half the panel and centres it. Example: panel
                                                // 800x600 gives a box of 400x300; a 1920x1080 source
                                                // has 1920*300 > 1080*400, so height becomes
                                                // 1080*400/1920 = 225, left = (800-400)/2 = 200 and
                                                // top = (600-225)/2 = 187.
                                                if (showLeft == 0 && showTop == 0 && showWidth == 0 && showHeight == 0)
                                                {
                                                    showWidth = Player_Panel.Width / 2;
                                                    showHeight = Player_Panel.Height / 2;
                                                    if (mediaInfo.m_Width * showHeight > mediaInfo.m_Height * showWidth)
                                                    {
                                                        // A zero width or height is replaced by 1 as the
                                                        // divisor, so media info without dimensions cannot
                                                        // throw DivideByZeroException. The result then comes
                                                        // out as zero.
                                                        showHeight = mediaInfo.m_Height * showWidth / (mediaInfo.m_Width == 0 ? 1 : mediaInfo.m_Width);
                                                    }
                                                    else
                                                    {
                                                        showWidth = mediaInfo.m_Width * showHeight / (mediaInfo.m_Height == 0 ? 1 : mediaInfo.m_Height);
                                                    }
                                                    showLeft = (Player_Panel.Width - showWidth) / 2;
                                                    showTop = (Player_Panel.Height - showHeight) / 2;

                                                    // The computed rectangle is stored in the native
                                                    // editor, so the next selection of this item reads
                                                    // it back and keeps its place.
                                                    NativeMethods.VideoEdit_SetShowRect(dorp.itemId, showLeft, showTop, showWidth, showHeight);
                                                }
                                                NativeMethods.VideoEditRender2(dorp.itemId,Player_Panel.Handle);
                                            }

                                        }
                                        // Pausing straight after the render leaves the first frame
                                        // in the panel as a still picture rather than playing it.
                                        NativeMethods.VideoEditRenderPause();

                                    }
                                }
                            }
                        }

                        // Items without a stored entry keep whatever values the tracks held from
                        // the previous selection. Each stored value is shifted by a fixed offset
                        // into the track's range: a stored brightness of -10 shows as 245, a hue
                        // of -180 shows as 0.
                        if (ParamLists.dicVideoSetting != null && ParamLists.dicVideoSetting.ContainsKey(dorp.itemId))
                        {
                            Track_Brightness.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Brightness + 255;
                            Track_Contrast.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Contrast + 100;
                            Track_Hue.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Hue + 180;
                            Track_Saturation.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Saturation + 100;
                            Track_Lightness.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Lightness + 100;
                            comboBox1.SelectedValue=ParamLists.dicVideoSetting[dorp.itemId].showType.ToString();
                        }
                        // Video items carry audio too, so the audio panel is filled the same way
                        // as for an audio item.
                        if (ParamLists.dicAudioSetting != null && ParamLists.dicAudioSetting.ContainsKey(dorp.itemId))
                        {
                            Track_Volume.CurrentValue = ParamLists.dicAudioSetting[dorp.itemId].m_Volume;
                            Track_FadeIn.Enabled = true;
                            // The track is enabled before its value and label are written; the
                            // final Enabled then follows the flag. A flag of "1" enables the track
                            // and gives the automatic button the automatic image, while any other
                            // value swaps the two images.
                            Track_FadeIn.CurrentValue = Convert.ToInt32(ParamLists.dicAudioSetting[dorp.itemId].m_FadeIn);
                            label_FadeInV.Text = Track_FadeIn.CurrentValue.ToString() + " sec";
                            Track_FadeIn.Enabled = ParamLists.dicAudioSetting[dorp.itemId].isFadeInDefault.ToString() == "1" ? true : false;
                            Track_FadeOut.Enabled = true;
                            Track_FadeOut.CurrentValue = Convert.ToInt32(ParamLists.dicAudioSetting[dorp.itemId].m_FadeOut);
                            label_FadeOutV.Text = Track_FadeOut.CurrentValue.ToString() + " sec";
                            Track_FadeOut.Enabled = ParamLists.dicAudioSetting[dorp.itemId].isFadeOutDefault.ToString() == "1" ? true : false;
                            FIAutomatic_IB.NormalImage = ParamLists.dicAudioSetting[dorp.itemId].isFadeInDefault.ToString() == "1" ? Properties.Resources.btnAutomatic : Properties.Resources.btnManual;
                            FIManual_IB.NormalImage = ParamLists.dicAudioSetting[dorp.itemId].isFadeInDefault.ToString() == "1" ? Properties.Resources.btnManual : Properties.Resources.btnAutomatic;
                            FOAutomatic_IB.NormalImage = ParamLists.dicAudioSetting[dorp.itemId].isFadeOutDefault.ToString() == "1" ? Properties.Resources.btnAutomatic : Properties.Resources.btnManual;
                            FOManual_IB.NormalImage = ParamLists.dicAudioSetting[dorp.itemId].isFadeOutDefault.ToString() == "1" ? Properties.Resources.btnManual : Properties.Resources.btnAutomatic;
               
                        }

                        // The list of displayed effects is emptied one control at a time. The loop
                        // ends only once deleteItem has removed each first control from
                        // Displayed_PG.Controls.
                        while (Displayed_PG.Controls.Count > 0)
                        {
                            PicTextTranItem picEffect = Displayed_PG.Controls[0] as PicTextTranItem;
                            Displayed_PG.deleteItem(picEffect.ImageName);
                            Displayed_PG.Refresh();
                        }
                        // The native editor is the source of which effects the item has. Each
                        // index gives a parent ID, which looks up the icon in Effect.xml, and an
                        // instance ID, which is kept in the thumbnail's Tag for the click handler.
                        // Example: a group 400 wide shows 400/80 = 5 thumbnails of 77x60 per row.
                        int countEffect = NativeMethods.VideoEdit_GetEffectCount(dorp.itemId);
                        Displayed_PG.SubItemCount = Displayed_PG.Width / 80;
                        if (countEffect > 0)
                        {
                            for (int i = 0; i < countEffect; i++)
                            {
                                int effID=NativeMethods.VideoEdit_GetEffectParentID(dorp.itemId,i);

                                string icon = XmlFiles.GetXmlElementValue(Application.StartupPath + @"\Thumbnail\Effect\Effect.xml", "Group", "Item", "id", effID.ToString(), "icon");
                                string pathEffect = Application.StartupPath + "/Thumbnail/Effect/Effects/" + icon;
                                PicTextTranItem picItemBackGroupEffect = new PicTextTranItem(ThumbAsJPG(Image.FromFile(pathEffect), 77, 60, false), 77, 60, pathEffect, System.IO.Path.GetFileNameWithoutExtension(pathEffect), pathEffect, 10.0, 2, 5, 14);
                                picItemBackGroupEffect.PicItemType = PicTextTranItem.ItemType.Effect;
                                int EffectInstanceID = NativeMethods.VideoEdit_GetEffectInsanceID(dorp.itemId, i);
                                picItemBackGroupEffect.Tag = EffectInstanceID.ToString();
                                picItemBackGroupEffect.CurItemType = PicTextTranItem.ItemType.Effect;
                                picItemBackGroupEffect.ItemClicks += new PicTextTranItem._ItemClicks(picItemBackGroupEffect_ItemClicks);
                                Displayed_PG.AddSubItem(picItemBackGroupEffect);
                                // CurrobjPicGroup is reassigned on every pass, so it ends up
                                // pointing at the last effect added.
                                Displayed_PG.CurrobjPicGroup = picItemBackGroupEffect;
                                Displayed_PG.Refresh();
                            }
                        }


                        #region 属性设置面板
                        // Every tool button is hidden first, and then only those the item supports
                        // are shown again. Settings_IB.Tag records the source kind.
                        Trim_IB.Visible = false;
                        Tran_IB.Visible = false;
                        Settings_IB.Visible = false;
                        CropSetting_IB.Visible = false;
                        EffectSetting_IB.Visible = false;
                        Settings_IB.Tag = "Video";
                        // The buttons sit 41 pixels apart at x = 377, 418, 459, 500, 541.
                        // videoLine items also show the transition button, so Trim starts at
                        // 377. Elsewhere there is no transition and Trim moves one slot right to
                        // 418.
                        if (timeAxisNew1.SelectedItem.Group == TimeAxisControl.Timelines.videoLine)
                        {
                            Tran_IB.Visible = true;

                            Trim_IB.Location = new Point(377, 389);
                            CropSetting_IB.Location = new Point(418, 389);
                            EffectSetting_IB.Location = new Point(459, 389);
                            Tran_IB.Location = new Point(500, 389);
                            Settings_IB.Location = new Point(541, 389);

                            if (play_ViewItem.Tramsition != null)
                            {
                                progressBar_TranTime.Enabled = true;
                                Tran_Numerical.Visible = true;
                                // The transition length is divided by 1,000,000 and offset by one
                                // for the track. A length of 3,000,000 gives a track value of 2
                                // and the text "3S".
                                progressBar_TranTime.Value = (int)(play_ViewItem.Tramsition.VideoTimeLength / VideoBuilderEditor.NativeConstants.MEDIA_TIME_UNITS) - 1;
                                Tran_Numerical.Text = (progressBar_TranTime.Value + 1).ToString() + "S";
                            }
                            else
                            {
                                // With no transition the duration track is disabled and reset to
                                // 0, so no value from another item is left showing.
                                progressBar_TranTime.Enabled = false;
                                Tran_Numerical.Visible = false;
                                progressBar_TranTime.Value = 0;
                            }
                        }
                        else
                        {
                            Tran_IB.Visible = false;
                            Trim_IB.Location = new Point(418, 389);
                            CropSetting_IB.Location = new Point(459, 389);
                            EffectSetting_IB.Location = new Point(500, 389);
                            Tran_IB.Location = new Point(500, 389);
                            Settings_IB.Location = new Point(541, 389);
                        }
                        VideoSetting_IB.Visible = true;
                        CropSetting_IB.Visible = true;
                        AudioSetting_IB.Visible = true;
                        EffectSetting_IB.Visible = true;
                        VideoSetting_IB.Enabled = true;
                        CropSetting_IB.Enabled = true;
                        AudioSetting_IB.Enabled = true;
                        EffectSetting_IB.Enabled = true;
                        // Trim is offered only while the smart movie picture group is hidden.
                        if (SmartMovie_PG.Visible == false)
                        {
                            Trim_IB.Visible = true;
                            
                        }
                        trackBar_Volume.Enabled = true;
                        timeAxisNew1.CanDragTimeLineButton = true;
                        Sound_IB.Enabled = true;

                        #endregion
                    break;
                case TimeAxisNew.TimeAxisItem.SourceType.Image:
                    Settings_IB.Tag = "Image";
                    // Here the redraw is skipped only when every one of the four buttons shows its
                    // hover image.
                    if (CropSetting_IB.NormalImage == null || CropSetting_IB.NormalImage != CropSetting_IB.HoverImage
                       || Settings_IB.NormalImage == null || Settings_IB.NormalImage != Settings_IB.HoverImage
                       || EffectSetting_IB.NormalImage == null || EffectSetting_IB.NormalImage != EffectSetting_IB.HoverImage
                       || Tran_IB.NormalImage == null || Tran_IB.NormalImage != Tran_IB.HoverImage)

                    {
                        if (play_ViewItem.Group == TimeAxisControl.Timelines.videoLine)
                        {
                            // On videoLine the image file itself is loaded as the preview
                            // background, with no thumbnail lookup; nothing is drawn if that file
                            // does not exist.
                            if (File.Exists(dorp.FilePath))
                            {
                                Image oldBackground = Player_Panel.BackgroundImage;
                                Player_Panel.BackgroundImage = Image.FromFile(dorp.FilePath);
                                if (oldBackground != null)
                                    oldBackground.Dispose();
                                Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
                            }
                        }
                        else if (play_ViewItem.Group == TimeAxisControl.Timelines.imageLine)
                        {
                            Player_Panel.BackgroundImage = null;
                            if (!Panel_CropSetting.Visible)
                            {
                                int showLeft = 0;
                                int showTop = 0;
                                int showWidth = 0;
                                int showHeight = 0;
                                NativeMethods.VideoEdit_GetShowRect(dorp.itemId, ref showLeft, ref showTop, ref showWidth, ref showHeight);

                               
                                
                                // Media info is read only when a default rectangle has to be
                                // computed. The fit-to-half-panel math matches the video branch,
                                // including the substitute divisor of 1 for a zero size.
                                if (showLeft == 0 && showTop == 0 && showWidth == 0 && showHeight == 0)
                                {

                                    DECODER_INFO mediaInfo = PublicUntility.MediaInfoManager.GetMediaInfo(dorp.FilePath);
                                    showWidth = Player_Panel.Width / 2;
                                    showHeight = Player_Panel.Height / 2;
                                    if (mediaInfo.m_Width * showHeight > mediaInfo.m_Height * showWidth)
                                    {
                                        showHeight = mediaInfo.m_Height * showWidth / (mediaInfo.m_Width == 0 ? 1 : mediaInfo.m_Width);
                                    }
                                    else
                                    {
                                        showWidth = mediaInfo.m_Width * showHeight / (mediaInfo.m_Height == 0 ? 1 : mediaInfo.m_Height);
                                    }
                                    showLeft = (Player_Panel.Width - showWidth) / 2;
                                    showTop = (Player_Panel.Height - showHeight) / 2;

                                    NativeMethods.VideoEdit_SetShowRect(dorp.itemId, showLeft, showTop, showWidth, showHeight);

                                }
                                NativeMethods.VideoEditRender2(dorp.itemId, Player_Panel.Handle);
                            }
                        }

                        NativeMethods.VideoEditRenderPause();

                    }
                    // Image items share the colour settings with video, so the same offsets map
                    // stored values onto the tracks.
                    if (ParamLists.dicVideoSetting != null && ParamLists.dicVideoSetting.ContainsKey(dorp.itemId))
                    {
                        Track_Brightness.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Brightness + 255;
                        Track_Contrast.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Contrast + 100;
                        Track_Hue.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Hue + 180;
                        Track_Saturation.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Saturation + 100;
                        Track_Lightness.CurrentValue = ParamLists.dicVideoSetting[dorp.itemId].m_Lightness + 100;
                        comboBox1.SelectedValue = ParamLists.dicVideoSetting[dorp.itemId].showType.ToString();
                    }

                    #region Effects
                    while (Displayed_PG.Controls.Count > 0)
                    {
                        PicTextTranItem picEffect = Displayed_PG.Controls[0] as PicTextTranItem;
                        Displayed_PG.deleteItem(picEffect.ImageName);
                        Displayed_PG.Refresh();
                    }
                    // Unlike the video branch, the group is refreshed once after all effect
                    // thumbnails are added, not once per thumbnail.
                    Displayed_PG.SubItemCount = Displayed_PG.Width / 80;

                    int countEffect2 = NativeMethods.VideoEdit_GetEffectCount(dorp.itemId);
                    if (countEffect2 > 0)
                    {
                        for (int i = 0; i < countEffect2; i++)
                        {
                            int effID=NativeMethods.VideoEdit_GetEffectParentID(dorp.itemId,i);

                            string icon = XmlFiles.GetXmlElementValue(Application.StartupPath + @"\Thumbnail\Effect\Effect.xml", "Group", "Item", "id", effID.ToString(), "icon");
                            string pathEffect = Application.StartupPath + "/Thumbnail/Effect/Effects/" + icon;
                            PicTextTranItem picItemBackGroupEffect = new PicTextTranItem(ThumbAsJPG(Image.FromFile(pathEffect), 77, 60, false), 77, 60, pathEffect, System.IO.Path.GetFileNameWithoutExtension(pathEffect), pathEffect, 10.0, 2, 5, 14);
                            picItemBackGroupEffect.PicItemType = PicTextTranItem.ItemType.Effect;
                            int EffectInstanceID = NativeMethods.VideoEdit_GetEffectInsanceID(dorp.itemId, i);
                            picItemBackGroupEffect.Tag = EffectInstanceID.ToString();
                            picItemBackGroupEffect.CurItemType = PicTextTranItem.ItemType.Effect;
                            picItemBackGroupEffect.ItemClicks += new PicTextTranItem._ItemClicks(picItemBackGroupEffect_ItemClicks);
                            Displayed_PG.AddSubItem(picItemBackGroupEffect);
                            Displayed_PG.CurrobjPicGroup = picItemBackGroupEffect;
                        }
                        Displayed_PG.Refresh();
                    }
                    #endregion

                    #region 属性设置面板
                    Trim_IB.Visible = false;
                    Tran_IB.Visible = false;
                    Settings_IB.Visible = false;
                    CropSetting_IB.Visible = false;
                    EffectSetting_IB.Visible = false;
                    // The transition duration track follows the same rule as for video: value =
                    // length / 1,000,000 - 1, or disabled at 0 when there is no transition.
                    if (play_ViewItem.Tramsition != null)
                    {
                        progressBar_TranTime.Enabled = true;
                        Tran_Numerical.Visible = true;
                        progressBar_TranTime.Value = (int)(play_ViewItem.Tramsition.VideoTimeLength / VideoBuilderEditor.NativeConstants.MEDIA_TIME_UNITS) - 1;
                        Tran_Numerical.Text = (progressBar_TranTime.Value + 1).ToString() + "S";
                    }
                    else
                    {
                        progressBar_TranTime.Enabled = false;
                        Tran_Numerical.Visible = false;
                        progressBar_TranTime.Value = 0;
                    }
                    if (SmartMovie_PG.Visible == false)
                    {
                        Trim_IB.Visible = true;
                        
                    }
                    
                    
                    
                    // Only the left positions move here; the vertical positions stay as set by
                    // earlier layouts. Off videoLine, Trim, crop and effect shift one 41-pixel
                    // slot right to fill the gap of the hidden transition button.
                    if (play_ViewItem.Group == TimeAxisControl.Timelines.videoLine)
                    {
                        Tran_IB.Visible = true;
                        Trim_IB.Left = 377;
                        CropSetting_IB.Left = 418;
                        EffectSetting_IB.Left = 459;
                    }
                    else
                    {
                        Tran_IB.Visible = false;
                        EffectSetting_IB.Left = 500;
                        CropSetting_IB.Left = 459;
                        Trim_IB.Left = 418;
                    }
                    // Images have no sound, so the audio button is shown but disabled.
                    AudioSetting_IB.Enabled = false;
                    Settings_IB.Enabled = true;
                  
                    VideoSetting_IB.Visible = true;
                    CropSetting_IB.Visible = true;
                    AudioSetting_IB.Visible = true;
                    EffectSetting_IB.Visible = true;
                    VideoSetting_IB.Enabled = true;
                    CropSetting_IB.Enabled = true;
                    EffectSetting_IB.Enabled = true;

                    #endregion
                    break;
                case TimeAxisNew.TimeAxisItem.SourceType.Text:
                    // Text items have no preview redraw and no effect list. After their properties
                    // are loaded, only the settings button stays visible among the tool buttons.
                    GetTextProperty(dorp.itemId);

                    Settings_IB.Visible = true;

                    VideoSetting_IB.Visible = false;
                    CropSetting_IB.Visible = false;
                    AudioSetting_IB.Visible = false;
                    EffectSetting_IB.Visible = false;
                    Tran_IB.Visible = false;
                    Trim_IB.Visible = false;
                    Settings_IB.Tag = "Text";
                    // Each control in textSetting_PG is cast to PicTextItem, so any other control
                    // type there throws. The preset whose file name without extension equals the
                    // item's text becomes the selected, pressed one.
                    foreach (PicTextItem pti in textSetting_PG.Controls)
                    {
                        if (System.IO.Path.GetFileNameWithoutExtension(pti.FilePath) == timeAxisNew1.SelectedItem.Text)
                        {
                            textSetting_PG.NextSelectTextSubItem = pti;
                            pti.IsMouseDown = true;
                        }
                    
                    }
                    break;
                case TimeAxisNew.TimeAxisItem.SourceType.Audio:
                    Settings_IB.Tag = "Audio";
                    // Fade values and the automatic or manual images are loaded exactly as in the
                    // video branch, and only when the item has a stored audio entry.
                    if (ParamLists.dicAudioSetting != null && ParamLists.dicAudioSetting.ContainsKey(dorp.itemId))
                    {
                        Track_Volume.CurrentValue = ParamLists.dicAudioSetting[dorp.itemId].m_Volume;
                        Track_FadeIn.Enabled = true;
                        Track_FadeIn.CurrentValue = Convert.ToInt32(ParamLists.dicAudioSetting[dorp.itemId].m_FadeIn);
                        label_FadeInV.Text = Track_FadeIn.CurrentValue.ToString() + " sec";
                        Track_FadeIn.Enabled = ParamLists.dicAudioSetting[dorp.itemId].isFadeInDefault.ToString() == "1" ? true : false;
                        Track_FadeOut.Enabled = true;
                        Track_FadeOut.CurrentValue = Convert.ToInt32(ParamLists.dicAudioSetting[dorp.itemId].m_FadeOut);
                        label_FadeOutV.Text = Track_FadeOut.CurrentValue.ToString() + " sec";
                        Track_FadeOut.Enabled = ParamLists.dicAudioSetting[dorp.itemId].isFadeOutDefault.ToString() == "1" ? true : false;
                        FIAutomatic_IB.NormalImage = ParamLists.dicAudioSetting[dorp.itemId].isFadeInDefault.ToString() == "1" ? Properties.Resources.btnAutomatic : Properties.Resources.btnManual;
                        FIManual_IB.NormalImage = ParamLists.dicAudioSetting[dorp.itemId].isFadeInDefault.ToString() == "1" ? Properties.Resources.btnManual : Properties.Resources.btnAutomatic;
                        FOAutomatic_IB.NormalImage = ParamLists.dicAudioSetting[dorp.itemId].isFadeOutDefault.ToString() == "1" ? Properties.Resources.btnAutomatic : Properties.Resources.btnManual;
                        FOManual_IB.NormalImage = ParamLists.dicAudioSetting[dorp.itemId].isFadeOutDefault.ToString() == "1" ? Properties.Resources.btnManual : Properties.Resources.btnAutomatic;

                    }
                    Tran_IB.Visible = false;
                    CropSetting_IB.Visible = false;
                    EffectSetting_IB.Visible = false;
                    // Video settings are shown but disabled for audio. Trim takes the slot at x
                    // 500 that the transition button uses for video.
                    VideoSetting_IB.Enabled = false;

                    VideoSetting_IB.Visible = true;
                    AudioSetting_IB.Visible = true;
                    CropSetting_IB.Enabled = true;
                    AudioSetting_IB.Enabled = true;
                    EffectSetting_IB.Enabled = true;

                    Settings_IB.Visible = true;
                    Settings_IB.Enabled = true;
                    Trim_IB.Visible = true;
                    trackBar_Volume.Enabled = true;
                    Sound_IB.Enabled = true;
                    Trim_IB.Location = new Point(500, 389);
                    CropSetting_IB.Location = new Point(418, 389);
                    EffectSetting_IB.Location = new Point(459, 389);
                    Tran_IB.Location = new Point(500, 389);
                    Settings_IB.Location = new Point(541, 389);
                    break;
            }
            // The settings button is made visible whatever the source kind, including any kind
            // that matched no case.
            Settings_IB.Visible = true;

            #endregion
            {
                // For videoLine the matching picture in the smart movie group becomes the
                // current, pressed one, unless a transition click is in progress. Other timelines
                // clear both current picture and transition there.
                if (timeAxisNew1.SelectedItem.Group == TimeAxisControl.Timelines.videoLine)
                {
                    // Only the first returned picture is used, since exactly one timeline item is
                    // passed in.
                    PicItem[] pcs = GetPicItemsByTimeAxisViewItems(new TimeAxisControl.TimeAxisViewItem[] { timeAxisNew1.SelectedItem });
                    if (pcs != null && !isClickTransitions)
                    {
                        SmartMovie_PG.CurrPicItem = pcs[0];
                        pcs[0].IsMouseDown = true;
                    }
                    if (timeAxisNew1.SelectedItem.Tramsition != null)
                    {
                        progressBar_TranTime.Enabled = true;
                    }
                    else
                    {
                        progressBar_TranTime.Enabled = false;
                    }
                }
                else
                {
                    SmartMovie_PG.CurrPicItem = null;
                    SmartMovie_PG.CurrPicTranItem = null;
                }
                isPlayer = false;
                // The total length is the item's width times the time proportion, divided by
                // 1,000,000. A width of 100 with a proportion of 50,000 gives 5 seconds, and
                // lblTotal shows that total formatted.
                progressBar.VideoSecond = (int)((play_ViewItem.Width * timeAxisNew1.TimeProportion) / VideoBuilderEditor.NativeConstants.MEDIA_TIME_UNITS);
                lblTotal.Text = ParamLists.returnFullTimes(progressBar.VideoSecond);
             
                // CheckInvoking is true only for imageLine items and false for any other
                // group.
                if (play_ViewItem.Group == TimeAxisControl.Timelines.imageLine)
                {
                    CheckInvoking = true;
                }
                else
                {
                    CheckInvoking = false;
                }
                if (play_ViewItem.Group == TimeAxisControl.Timelines.imageLine)
                {
                    isPlayer = false;
                }

                #region CurrClickFunctioin
                // The panel open before the switch is reopened for the new item. Effect and crop
                // panels reopen only on videoLine or imageLine, the transition panel only on
                // videoLine; otherwise the settings panel opens instead.
                if (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage)
                {
                    Settings_IB_Click(null, null);
                }
                else if (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage)
                {
                    if (play_ViewItem.Group == TimeAxisControl.Timelines.videoLine
                   || play_ViewItem.Group == TimeAxisControl.Timelines.imageLine)
                    {
                        EffectSetting_IB_Click(null, null);
                    }
                    else
                    {
                        Settings_IB_Click(null, null);
                    }
                }
                else if (Tran_IB.NormalImage != null && Tran_IB.NormalImage == Tran_IB.HoverImage)
                {
                    if (play_ViewItem.Group == TimeAxisControl.Timelines.videoLine)
                    {
                        Transitions_IB_Click(null, null);
                    }
                    else
                    {
                        Settings_IB_Click(null, null);
                    }
                }
                else if (CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage)
                {
                    if (play_ViewItem.Group == TimeAxisControl.Timelines.videoLine
                  || play_ViewItem.Group == TimeAxisControl.Timelines.imageLine)
                    {
                        CropSetting_IB_Click(null, null);
                    }
                    else
                    {
                        Settings_IB_Click(null, null);
                    }
                }
                #endregion
                // The shared file string is cleared, Stop is enabled and the delete menu entry
                // disabled after every full reload.
                ParamLists.playerFilePath = "";
                Stop_IB.Enabled = true;
                Delete_tool.Enabled = false;
                // When the edit button is not showing the Edit_03 resource image, the preview and
                // edit buttons are put into state 2 through SetPreviewEditButtonState.
                if (Edit_IB.NormalImage != Properties.Resources.Edit_03)
                {
                    SetPreviewEditButtonState(2);
                }
                //切换时间轴上的视频
                Play_IB.Enabled = true;
            }
        }
    }
}
