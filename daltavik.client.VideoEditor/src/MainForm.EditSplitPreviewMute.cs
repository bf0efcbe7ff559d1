/*
 * Handles four window actions: entering editing mode, splitting the clip under the playhead into
 * two, entering whole-project preview, and muting a timeline track. timeAxisNew1 holds the
 * timeline items, and each item's tag (a DorpStructR) carries the file path, source type, native
 * item id and time range. NativeMethods drives the native editing engine, which owns the real
 * media items and renders them into panels. A split reads every setting from the source's native
 * item, applies it to the new one, and registers the new id in the ParamLists dictionaries. Edit
 * and preview modes turn the same controls on or off, and play_ViewItem tracks the item shown in
 * the player.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Threading;
using PublicUntility;
using static PublicUntility.VideoBuilderEditor;
using System.Runtime.InteropServices;
using daltavik.client.VideoEditor.Properties;
using daltavik.Controls;
using System.Text.RegularExpressions;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// brileDex Video Editor 功能描述：
    /// brileDex Video Editor主要包括去片头片尾、视频编辑、分割合并三大模块，
    /// 另外还有视频格式转换和提取音频功能。
    /// </summary>
    /// 
    public partial class MainForm : Form
    {
        #region 视频编辑
        /// <summary>
        /// 视频编辑
        /// </summary>
        private void Edit_IB_Click(object sender, EventArgs e)
        {
            // Playback is stopped before anything else, so the mode switch never runs while the
            // player is still running.
            Stop_IB_Click(null, null);
            // The sender's text picks the call mode: the literal "ClickState" only refreshes the
            // button image and returns, while a null sender or any other sender runs the full
            // switch into editing mode.
            string callMode = sender == null ? "" : sender.ToString();
            if (callMode == "ClickState")
            {
                this.Edit_IB.Image = Resources.Edit_03;
                return;
            }
            this.trackBar_Volume.Enabled = true;
            // Runs the timeline button's own click handler, so the timeline view is the one shown
            // while editing.
            this.timeLine_IB_Click(this.timeLine_IB, null);

            this.timeLine_IB.Visible = true;
            this.SmartMove_IB.Visible = true;
            this.Import_tool.Enabled = true;
            isPreviewItem = false;
            // Clears the pressed state of the current thumbnail in every transition group, so no
            // transition stays marked as held down when editing resumes.
            for (int i = 0; i < this.Transitions_PG.SideBarItems.Count; i++)
            {
                if (this.Transitions_PG.SideBarItems[i].NextSelectSubItem.CurrobjPicGroup!=null)
                {
                    this.Transitions_PG.SideBarItems[i].NextSelectSubItem.CurrobjPicGroup.IsMouseDown = false;
                }
                
            }
            // These four flags let the user drag items onto the timeline, move them, stretch them
            // and select sub-items; preview mode turns all four off again.
            timeAxisNew1.CanDragDrop = true;
            timeAxisNew1.CanMoveItem = true;
            timeAxisNew1.CanTensile = true;
            timeAxisNew1.CanSelectSubItem = true;
            this.SmartMovie_PG.Enabled = true;
            // Chooses the item to show in the player. An existing play_ViewItem is kept and
            // selected if nothing is selected. Otherwise the first item is taken in the order
            // video, image, text, then audio.
            if (this.timeAxisNew1.Items.Count > 0)
            {
                if (play_ViewItem != null)
                {
                    if (timeAxisNew1.SelectedItem == null)
                        timeAxisNew1.SelectedItem = play_ViewItem;
                    Delete_IB.Enabled = true;
                }
                else
                {
                    // Play and the progress bar stay disabled until an item has been rendered,
                    // because no item was being viewed.
                    this.Play_IB.Enabled = false;
                    this.progressBar.Enabled = false;

                    if (timeAxisNew1.Items.Count > 0)
                    {
                        if (timeAxisNew1.VideoItems.Count > 0)
                            play_ViewItem = timeAxisNew1.SelectedItem = timeAxisNew1.VideoItems[0];
                        else if (timeAxisNew1.ImageItems.Count > 0)
                            play_ViewItem = timeAxisNew1.SelectedItem = timeAxisNew1.ImageItems[0];
                        else if (timeAxisNew1.TextItems.Count > 0)
                            play_ViewItem = timeAxisNew1.SelectedItem = timeAxisNew1.TextItems[0];
                        else if (timeAxisNew1.AudioItems.Count > 0)
                            play_ViewItem = timeAxisNew1.SelectedItem = timeAxisNew1.AudioItems[0];
                    }
                }
            }
            else
            {
                // With an empty timeline there is nothing to view, so the reference to the
                // previous item is dropped.
                play_ViewItem = null;
            }
            // Each library panel is allowed to drag items onto the timeline again; preview mode
            // sets the same flags to false.
            Tests_PG.CanDragDrop = true;
            Audios_PG.CanDragDrop = true;
            Images_PG.CanDragDrop = true;
            Media_PG.CanDragDrop = true;
            textSetting_PG.CanDragDrop = true;
            // Edit and Preview act as a toggle pair: the mode that is active has its button
            // disabled. State 2 is the editing state; Preview_IB_Click also uses it when the
            // timeline is empty.
            Edit_IB.Enabled = false;
            Preview_IB.Enabled = true;
            SetPreviewEditButtonState(2);
            // The redo and undo buttons are enabled only as far as the timeline's history allows.
            this.BackNext_IB.Enabled = this.timeAxisNew1.ControlHistory.CanForward;
            this.BackPre_IB.Enabled = this.timeAxisNew1.ControlHistory.CanBack;

            // The split button is shown only when an item is being viewed, the smart-movie panel
            // is hidden, and the item is not on subtitleLine.
            if (this.play_ViewItem != null)
            {
                if (!this.SmartMovie_PG.Visible)
                {
                    if (play_ViewItem.Group != TimeAxisControl.Timelines.subtitleLine)
                    {
                        this.Trim_IB.Visible = true;
                    }
                    else
                    {
                        this.Trim_IB.Visible = false;
                    }
                }
                else
                {
                    this.Trim_IB.Visible = false;
                }
            }
            else
            {
                this.Trim_IB.Visible = false;
            }
        }
        #endregion

        #region 视频分割
        /// <summary>
        /// 视频分割
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trim_IB_Click(object sender, EventArgs e)
        {
            // GetTrimItem fills items with the list that holds the chosen item; the chosen item
            // must sit on one of the two video tracks or the voice track.
            List<TimeAxisControl.TimeAxisViewItem> items = null;
            TimeAxisControl.TimeAxisViewItem item = GetTrimItem(TimeAxisControl.Timelines.videoLine | TimeAxisControl.Timelines.imageLine | TimeAxisControl.Timelines.audioLine, ref items);
            if (item == null || items == null)
            {
                return;
            }
            TimeAxisNew.TimeAxisItem.DorpStructR ds = (TimeAxisNew.TimeAxisItem.DorpStructR)item.Tag;
            // Time values use units where 1,000,000 is one second, as the later divisions into
            // seconds show. The split is refused if the playhead is less than one second from
            // either end of the clip, so neither half can be shorter than one second.
            if (timeAxisNew1.NowTimeScale - ds.VideoStartTime < NativeConstants.MEDIA_TIME_UNITS || ds.VideoEndTime - timeAxisNew1.NowTimeScale < NativeConstants.MEDIA_TIME_UNITS)
                return;
            // NewTag becomes the left half, ending at the playhead, and ds becomes the right half,
            // which the existing item keeps. For example, a clip from 2,000,000 to 10,000,000
            // split at 5,000,000 gives a left half of 2,000,000 to 5,000,000.
            TimeAxisNew.TimeAxisItem.DorpStructR NewTag = ds;
            int Index = items.IndexOf(item);
            TimeAxisControl.TimeAxisViewItem newItem = new TimeAxisControl.TimeAxisViewItem();
            newItem.Image = item.Image;
            newItem.Text = item.Text;

            NewTag.VideoEndTime = timeAxisNew1.NowTimeScale;
            NewTag.MediaStartPos = ds.MediaStartPos;
            newItem.Tag = NewTag;
            // Pixel width is duration divided by TimeProportion. With TimeProportion 100,000, the
            // left half of the example is 3,000,000 / 100,000 = 30 pixels wide and starts where
            // the original item started.
            newItem.Width = (int)((NewTag.VideoEndTime - NewTag.VideoStartTime) / timeAxisNew1.TimeProportion);
            newItem.Left = item.Left;

            // The right half starts at the playhead, and its media offset moves forward by the
            // time cut off. In the example, MediaStartPos grows by 3,000,000, so playback resumes
            // at the same frame where the left half stops.
            ds.MediaStartPos += timeAxisNew1.NowTimeScale - ds.VideoStartTime;
            ds.VideoStartTime = timeAxisNew1.NowTimeScale;
            item.Width = (int)((ds.VideoEndTime - ds.VideoStartTime) / timeAxisNew1.TimeProportion);
            // The existing item moves right by the new item's width, so the two halves together
            // fill the original span: 30 pixels for the left half and 50 for the right.
            item.Left += newItem.Width;
            item.Tag = ds;
            // The native engine is told to stop before new native items are created and the
            // source's settings are read.
            NativeMethods.VideoEditAbort();

            DECODER_INFO decInfo;
            // The unmanaged buffer receives the source item's decoder information. It is copied
            // into decInfo, which is passed when the native item for the new half is created.
            IntPtr decInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DECODER_INFO)));

            NativeMethods.VideoEdit_GetItemCodeInfo(ds.itemId, decInfoPtr);

            decInfo = (DECODER_INFO)Marshal.PtrToStructure(decInfoPtr, typeof(DECODER_INFO));
            Marshal.FreeHGlobal(decInfoPtr);

            // The new half is created in the native engine on the same track as the source. Track
            // number 0 is videoLine, 1 is imageLine and 2 is the voice track, and the
            // last argument is 0 for video and 1 for an image.
            if (item.Group == TimeAxisControl.Timelines.videoLine || item.Group == TimeAxisControl.Timelines.imageLine)
            {
                if (NewTag.sourcetype == TimeAxisNew.TimeAxisItem.SourceType.Video)
                {
                    IntPtr intPtr = NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(ds.FilePath,System.Text.Encoding.Unicode.GetByteCount (ds.FilePath )),
                    ref decInfo, 0, NewTag.VideoStartTime, NewTag.VideoEndTime, item.Group == TimeAxisControl.Timelines.videoLine ? 0 : 1, 0);

                    TimeAxisNew.TimeAxisItem.DorpStructR newHalfTag = (TimeAxisNew.TimeAxisItem.DorpStructR)newItem.Tag;
                    // The pointer returned by VideoEdit_AddVideo is used as the new native item id
                    // and stored in the new half's tag.
                    newHalfTag.itemId = (int)intPtr;

                    NativeMethods.VideoEdit_SetVideoTime(newHalfTag.itemId, newHalfTag.MediaStartPos,
                        newHalfTag.VideoStartTime, newHalfTag.VideoEndTime);
                    newItem.Tag = newHalfTag;


                    int Saturation = 0;
                    int Brightness = 0;
                    int Contrast = 0;
                    int showType = 0;

                    // The colour adjustment is copied from the source's native item to the new
                    // one, so both halves look the same.
                    NativeMethods.VideoEdit_GetAjust(ds.itemId, ref Saturation, ref Brightness,
                        ref Contrast, ref showType);
                    NativeMethods.VideoEdit_SetAjust(newHalfTag.itemId, Saturation, Brightness,
                        Contrast, showType);


                    int x = 0;
                    int y = 0;
                    int width = 0;
                    int height = 0;
                    // The crop rectangle is copied the same way.
                    NativeMethods.VideoEdit_GetCropRect(ds.itemId, ref x, ref y, ref width, ref height);
                    NativeMethods.VideoEdit_SetCropRect(newHalfTag.itemId, x, y, width, height);



                    int volume = 0;
                    int fadeIn = 0;
                    int fadeOut = 0;
                    int isMute = 0;
                    // The four audio values are copied from the source item to the new native
                    // item.
                    NativeMethods.VideoEdit_GetAudio(ds.itemId, ref volume, ref fadeIn, ref fadeOut, ref isMute);
                    NativeMethods.VideoEdit_SetAudio(newHalfTag.itemId, volume, fadeIn, fadeOut, isMute);


                    // The indexer throws if the source id has no audio settings entry, and Add
                    // throws if the new id already has one. The new record takes the four values
                    // just read, in the pairing shown, plus the source's fade-default flags.
                    AudioSettings sourceAudio = ParamLists.dicAudioSetting[ds.itemId];
                    AudioSettings newAudio = new AudioSettings();
                    newAudio.isMute = isMute;
                    newAudio.m_Volume = volume;
                    newAudio.m_FadeIn = fadeIn;
                    newAudio.m_FadeOut = fadeOut;
                    newAudio.isFadeInDefault = sourceAudio.isFadeInDefault;
                    newAudio.isFadeOutDefault = sourceAudio.isFadeOutDefault;

                    ParamLists.dicAudioSetting.Add(newHalfTag.itemId, newAudio);


                    int angle = 0;
                    int flipX = 0;
                    int flipY = 0;
                    // The rotation and the horizontal and vertical flip values are copied to the
                    // new item.
                    NativeMethods.VideoEdit_GetVideoRotate(ds.itemId, ref angle, ref flipX, ref flipY);
                    NativeMethods.VideoEdit_SetVideoRotate(newHalfTag.itemId, angle, flipX, flipY);

                    // The new id is given colour and crop entries in ParamLists, matching the
                    // audio entry, so the settings panels can find values for the new half.
                    VideoAdjust videoAdjust = new VideoAdjust();
                    videoAdjust.m_Brightness = Brightness;
                    videoAdjust.m_Contrast = Contrast;
                    videoAdjust.m_Saturation = Saturation;
                    videoAdjust.showType = showType;


                    ParamLists.dicVideoSetting.Add(newHalfTag.itemId, videoAdjust);

                    CropRect cropRect = new CropRect();
                    cropRect.height = height;
                    cropRect.width = width;
                    cropRect.x = x;
                    cropRect.y = y;
                    ParamLists.dicCropSetting.Add(newHalfTag.itemId, cropRect);





                    // Each effect on the source item is added again to the new item, and a
                    // thumbnail is shown for it in Displayed_PG. Its icon file name is looked up
                    // in Effect.xml by the effect's parent id.
                    int itemEffectCount = NativeMethods.VideoEdit_GetEffectCount(ds.itemId);
                    // Thumbnails per row come from the panel width in 80-pixel steps; for example,
                    // a 400-pixel panel gives 5.
                    Displayed_PG.SubItemCount = Displayed_PG.Width / 80;
                    if ( itemEffectCount > 0)
                    {
                        for (int i = 0; i < itemEffectCount; i++)
                        {
                            int itemEffectId=NativeMethods.VideoEdit_GetEffectParentID(ds.itemId, i);
                            string imgIcon = XmlFiles.GetXmlElementValue
                                   (Application.StartupPath + "\\Thumbnail\\Effect\\Effect.xml",
                                   "Group", "Item", "id", itemEffectId.ToString(), "icon");
                            string FilePath = Application.StartupPath + "/Thumbnail/Effect/Effects/" + imgIcon;
                            // The icon file is loaded and scaled to a 77 by 60 thumbnail for the
                            // banner list.
                            PicTextTranItem effectItem = new PicTextTranItem(ThumbAsJPG(Image.FromFile(FilePath), 77, 60, false),
                                        77, 60, FilePath, Path.GetFileNameWithoutExtension(FilePath), FilePath, 10d, 2, 5, 14);

                            effectItem.PicItemType = PicTextTranItem.ItemType.Effect;

                            int instanceId = NativeMethods.VideoEdit_GetEffectInsanceID(ds.itemId, i);
                            effectItem.Tag = instanceId.ToString();
                            effectItem.CurItemType = PicTextTranItem.ItemType.Effect;
                            
                            effectItem.XmlId = itemEffectId;
                            effectItem.ItemClicks += new PicTextTranItem._ItemClicks(picItemBackGroupEffect_ItemClicks);
                            Displayed_PG.AddSubItem(effectItem);
                            Displayed_PG.CurrobjPicGroup= effectItem;
                            Displayed_PG.Refresh();

                            // The effect is attached to the new native item with the same parent
                            // effect id as on the source; the entry's Tag takes the new instance id,
                            // which Remove hands to DelEffect for the new half shown in the player.
                            effectItem.Tag = NativeMethods.VideoEdit_AddEffect(newHalfTag.itemId, itemEffectId, 0, 0).ToString();
                        }
                    }

                }

                else if (NewTag.sourcetype == TimeAxisNew.TimeAxisItem.SourceType.Image)
                {
                    // An image is created with the last argument set to 1. Only its rotation,
                    // colour values and crop are taken from the source; it has no audio settings
                    // to copy.
                    IntPtr intPtr = NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(ds.FilePath,
                        System.Text.Encoding.Unicode.GetByteCount(ds.FilePath)),
                        ref decInfo, 0, NewTag.VideoStartTime, NewTag.VideoEndTime, item.Group == TimeAxisControl.Timelines.videoLine ? 0 : 1, 1);

                    TimeAxisNew.TimeAxisItem.DorpStructR newHalfTag = (TimeAxisNew.TimeAxisItem.DorpStructR)newItem.Tag;
                    newHalfTag.itemId = (int)intPtr;
                    newItem.Tag = newHalfTag;


                    int angle = 0;
                    int flipX = 0;
                    int flipY = 0;
                    NativeMethods.VideoEdit_GetVideoRotate(ds.itemId, ref angle, ref flipX, ref flipY);
                    NativeMethods.VideoEdit_SetVideoRotate(newHalfTag.itemId, angle, flipX, flipY);


                    int Saturation = 0;
                    int Brightness = 0;
                    int Contrast = 0;
                    int showType = 0;

                    // The colour values are read from the source, set on the new item and
                    // recorded in dicVideoSetting under the new id.
                    NativeMethods.VideoEdit_GetAjust(ds.itemId, ref Saturation, ref Brightness,
                        ref Contrast, ref showType);
                    NativeMethods.VideoEdit_SetAjust(newHalfTag.itemId, Saturation, Brightness,
                        Contrast, showType);

                    VideoAdjust videoAdjust = new VideoAdjust();
                    videoAdjust.m_Saturation = Saturation;
                    videoAdjust.m_Brightness = Brightness;
                    videoAdjust.m_Contrast = Contrast;
                    videoAdjust.showType = showType;
                    ParamLists.dicVideoSetting.Add(newHalfTag.itemId, videoAdjust);

                    int x = 0;
                    int y = 0;
                    int width = 0;
                    int height = 0;
                    NativeMethods.VideoEdit_GetCropRect(ds.itemId, ref x, ref y, ref width, ref height);
                    NativeMethods.VideoEdit_SetCropRect(newHalfTag.itemId, x, y, width, height);


                    int itemEffectCount = NativeMethods.VideoEdit_GetEffectCount(ds.itemId);
                    Displayed_PG.SubItemCount = Displayed_PG.Width / 80;
                    if (itemEffectCount > 0)
                    {
                        for (int i = 0; i < itemEffectCount; i++)
                        {
                            int itemEffectId = NativeMethods.VideoEdit_GetEffectParentID(ds.itemId, i);
                            string imgIcon = XmlFiles.GetXmlElementValue
                                (Application.StartupPath + "\\Thumbnail\\Effect\\Effect.xml",
                                "Group", "Item", "id", itemEffectId.ToString(), "icon");
                            string FilePath = Application.StartupPath + "/Thumbnail/Effect/Effects/" + imgIcon;
                            PicTextTranItem effectItem = new PicTextTranItem(ThumbAsJPG(Image.FromFile(FilePath), 77, 60, false),
                           77, 60, FilePath, Path.GetFileNameWithoutExtension(FilePath), FilePath, 10, 2, 5, 14);

                            effectItem.PicItemType = PicTextTranItem.ItemType.Effect;
                            int instanceId = NativeMethods.VideoEdit_GetEffectInsanceID(ds.itemId, i);
                            effectItem.Tag = instanceId.ToString();
                            effectItem.CurItemType = PicTextTranItem.ItemType.Effect;
                            
                            effectItem.XmlId = itemEffectId;
                            effectItem.ItemClicks += new PicTextTranItem._ItemClicks(picItemBackGroupEffect_ItemClicks);
                            Displayed_PG.AddSubItem(effectItem);
                            Displayed_PG.CurrobjPicGroup = effectItem;
                            Displayed_PG.Refresh();
                            effectItem.Tag = NativeMethods.VideoEdit_AddEffect(newHalfTag.itemId, itemEffectId, 0, 0).ToString();
                        }
                    }
                }


                // On the second video track, the position and size at which the clip is drawn
                // inside the frame are copied to the new half.
                if (item.Group == TimeAxisControl.Timelines.imageLine)
                {
                    int ShowX = 0;
                    int ShowY = 0;
                    int ShowWidth = 0;
                    int ShowHeight = 0;
                    NativeMethods.VideoEdit_GetShowRect(ds.itemId, ref ShowX, ref ShowY, ref ShowWidth, ref ShowHeight);

                    TimeAxisNew.TimeAxisItem.DorpStructR newHalfTag = (TimeAxisNew.TimeAxisItem.DorpStructR)newItem.Tag;
                    NativeMethods.VideoEdit_SetShowRect(newHalfTag.itemId, ShowX, ShowY, ShowWidth, ShowHeight);
                }
            }

            else if (item.Group == TimeAxisControl.Timelines.audioLine)
            {
                // The voice track uses track number 2 and copies only the audio values and audio
                // settings entry, in the same way as the video branch.
                IntPtr intPtr = NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(ds.FilePath,
                       System.Text.Encoding.Unicode.GetByteCount(ds.FilePath)),
                    ref decInfo, NewTag.MediaStartPos, NewTag.VideoStartTime, NewTag.VideoEndTime, 2, 0);

                TimeAxisNew.TimeAxisItem.DorpStructR newHalfTag = (TimeAxisNew.TimeAxisItem.DorpStructR)newItem.Tag;
                newHalfTag.itemId = (int)intPtr;
                newItem.Tag = newHalfTag;


                int volume = 0;
                int fadeIn = 0;
                int fadeOut = 0;
                int isMute = 0;
                NativeMethods.VideoEdit_GetAudio(ds.itemId, ref volume, ref fadeIn, ref fadeOut, ref isMute);
                NativeMethods.VideoEdit_SetAudio(newHalfTag.itemId, volume, fadeIn, fadeOut, isMute);


                AudioSettings sourceAudio = ParamLists.dicAudioSetting[ds.itemId];
                AudioSettings newAudio = new AudioSettings();
                newAudio.isMute = isMute;
                newAudio.m_Volume = volume;
                newAudio.m_FadeIn = fadeIn;
                newAudio.m_FadeOut = fadeOut;
                newAudio.isFadeInDefault = sourceAudio.isFadeInDefault;
                newAudio.isFadeOutDefault = sourceAudio.isFadeOutDefault;

                ParamLists.dicAudioSetting.Add(newHalfTag.itemId, newAudio);



                // After an audio split, only the audio settings button is shown and enabled.
                Settings_IB.Tag = "Audio";
                this.VideoSetting_IB.Visible = false;
                this.CropSetting_IB.Visible = false;
                this.AudioSetting_IB.Visible = true;
                this.EffectSetting_IB.Visible = false;
                this.VideoSetting_IB.Enabled = false;
                this.CropSetting_IB.Enabled = false;
                this.AudioSetting_IB.Enabled = true;
                this.EffectSetting_IB.Enabled = false;
            }

            int hr = 0;
            TimeAxisNew.TimeAxisItem.DorpStructR newItemTag = (TimeAxisNew.TimeAxisItem.DorpStructR)newItem.Tag;

            // The preview target is chosen from the track of play_ViewItem, the item shown before
            // the split. With no settings panel open, the new half renders into Player_Panel.
            // Otherwise it renders into the crop settings list with the player panel as a second
            // target, using mode 0 for the main video track and 2 for voice.
            if (play_ViewItem.Group == TimeAxisControl.Timelines.videoLine ||
                play_ViewItem.Group == TimeAxisControl.Timelines.audioLine)
            {
                if (!this.Panel_CropSetting.Visible && !this.Panel_EffectSetting.Visible &&
                    !this.Panel_Setting.Visible)
                {
                    hr = NativeMethods.VideoEditRender_Item2(newItemTag.itemId,
                        play_ViewItem.Group == TimeAxisControl.Timelines.videoLine ? 0 : 2,
                        this.Player_Panel.Handle, (IntPtr)0);
                }

                else
                {
                    hr = NativeMethods.VideoEditRender_Item2(newItemTag.itemId,
                        play_ViewItem.Group == TimeAxisControl.Timelines.videoLine ? 0 : 2,
                        this.Panel_CropSettingList.Handle, this.Player_Panel.Handle);
                }
            }
            else if (play_ViewItem.Group == TimeAxisControl.Timelines.imageLine)
            {
                if (!this.Panel_CropSetting.Visible)
                {
                    int ShowX = 0;
                    int ShowY = 0;
                    int ShowWidth = 0;
                    int ShowHeight = 0;
                    NativeMethods.VideoEdit_GetShowRect(newItemTag.itemId, ref ShowX, ref ShowY, ref ShowWidth, ref ShowHeight);

                    // An unset (all-zero) display size is fitted to half the player panel while
                    // keeping the media's aspect ratio. For a 640 by 480 panel and a 1920 by 1080
                    // video, 1920 × 240 = 460,800 is greater than 1080 × 320 = 345,600, so the
                    // height becomes 1080 × 320 / 1920 = 180. The result is centred at x = 160,
                    // y = 150.
                    if (ShowX == 0 && ShowY == 0 && ShowWidth == 0 && ShowHeight == 0)
                    {
                        DECODER_INFO mediaInfo = MediaInfoManager.GetMediaInfo(newItemTag.FilePath);

                        ShowWidth = Player_Panel.Width / 2;
                        ShowHeight = Player_Panel.Height / 2;
                        if (mediaInfo.m_Width * ShowHeight > mediaInfo.m_Height * ShowWidth)
                        {
                            // A zero width or height from the media info is replaced by 1 as the
                            // divisor, so the division cannot fail.
                            ShowHeight = mediaInfo.m_Height * ShowWidth / (mediaInfo.m_Width == 0 ? 1 : mediaInfo.m_Width);
                        }
                        else
                        {
                            ShowWidth = mediaInfo.m_Width * ShowHeight / (mediaInfo.m_Height == 0 ? 1 : mediaInfo.m_Height);
                        }

                        ShowX = (Player_Panel.Width - ShowWidth) / 2;
                        ShowY = (Player_Panel.Height - ShowHeight) / 2;

                        NativeMethods.VideoEdit_SetShowRect(newItemTag.itemId, ShowX, ShowY, ShowWidth, ShowHeight);
                    }

                    hr = NativeMethods.VideoEditRender2(newItemTag.itemId, Player_Panel.Handle);
                }
                else
                {
                    hr = NativeMethods.VideoEditRender_Item2(newItemTag.itemId,
                        play_ViewItem.Group == TimeAxisControl.Timelines.videoLine ? 0 : 1,
                        this.Panel_CropSettingList.Handle, this.Player_Panel.Handle);
                }
            }

            // The source's native item is cut down to the right half only after the new half
            // exists, so the two halves together cover the original range.
            NativeMethods.VideoEdit_SetVideoTime(ds.itemId, ds.MediaStartPos,
                    ds.VideoStartTime, ds.VideoEndTime);
            // The new item is inserted at the source's old index while ControlHistory.IsUndoing is
            // set. AddSplitRecord then records both halves together for the history.
            timeAxisNew1.ControlHistory.IsUndoing = true;
            this.timeAxisNew1.AddItem(newItem, item.Group, Index);
            timeAxisNew1.ControlHistory.IsUndoing = false;
            this.timeAxisNew1.AddSplitRecord(item, newItem);
            // A non-zero render result of the new half ends the method here, once both halves
            // are on the timeline, before the player is pointed at the new half.
            if (hr != 0)
            {
                return;
            }

            // The timeline and progress timers are stopped only when none of the crop, settings,
            // effect and transition buttons shows its hover image as its normal image.
            if (this.CropSetting_IB.NormalImage == null || this.CropSetting_IB.NormalImage != this.CropSetting_IB.HoverImage)
                if (this.Settings_IB.NormalImage == null || this.Settings_IB.NormalImage != this.Settings_IB.HoverImage)
                    if (this.EffectSetting_IB.NormalImage == null || this.EffectSetting_IB.NormalImage != this.EffectSetting_IB.HoverImage)
                        if (this.Tran_IB.NormalImage == null || this.Tran_IB.NormalImage != this.Tran_IB.HoverImage)
                        {
                            this.timer_TimeLine.Stop();
                            this.ProgressBar_Scoll.Stop();
                        }
            // The progress bar length in seconds is pixel width × TimeProportion / 1,000,000. For
            // example, 50 pixels at 100,000 gives 5 seconds.
            progressBar.VideoSecond = (int)((play_ViewItem.Width) * timeAxisNew1.TimeProportion / NativeConstants.MEDIA_TIME_UNITS);
            progressBar.CurrentSecond = 0;

            if (timeAxisNew1.SelectedItem != null)
            {

                // The playhead moves to the start of the selected item.
                timeAxisNew1.NowTimeScale = GetStartTimeByItem(timeAxisNew1.SelectedItem);
            }
            // The new left half becomes the item shown in the player.
            play_ViewItem = newItem;
            isPlayer = true;
        }

        #endregion

        #region 预览
        /// <summary>
        /// 视频预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Preview_IB_Click(object sender, EventArgs e)
        {
            // An empty timeline shows a message and leaves the editor in the editing state.
            if (this.timeAxisNew1.Items.Count <=0)
            {
                //消息框显示
                MsgBox.Show("Information", "No files on the timeline, please add files", HorizontalAlignment.Left);
                this.progressBar.Enabled = false;
                // 设置状态
                SetPreviewEditButtonState(2);
                return;
            }
            int hr = 0;
            if (timeAxisNew1.Items.Count > 0)
            {
                // Item id 0 asks the engine to render the whole project into the player panel. If
                // that fails, the native session is destroyed and the method waits half a second
                // before the message is shown.
                hr = NativeMethods.VideoEditRender(0, this.Player_Panel.Handle, (IntPtr)0);
                if (hr != 0)
                {
                    NativeMethods.VideoEditDestory();
                    Thread.Sleep(500);
                    MsgBox.Show("Information", "Failed to preview, please try again!", HorizontalAlignment.Left);
                    return;
                }
                // Rendering is paused at once, so preview starts stopped with Play enabled. The
                // duration becomes whole seconds by integer division; for example, 12,500,000
                // gives 12.
                NativeMethods.VideoEditRenderPause();
                progressBar.VideoSecond = System.Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / NativeConstants.MEDIA_TIME_UNITS);
                CheckInvoking = true;
                Play_IB.Visible = true;
                Play_IB.Enabled = true;
                Pause_IB.Enabled = false;
                Pause_IB.Visible = false;

            }
            this.timeLine_IB.Visible = false;
            this.SmartMove_IB.Visible = false;
            timeAxisNew1.Visible = true;
            this.SmartMovie_PG.Visible = false;
            Texts_IB.Enabled = true;
            Audios_IB.Enabled = true;
            this.Import_tool.Enabled = false;
            this.trackBar_Volume.Enabled = true;
            // isPreviewItem is set true just before it is tested, so the block below always runs in
            // preview.
            isPreviewItem = true;
            if (isPreviewItem)
            {
                for (int i = 0; i < this.Transitions_PG.SideBarItems.Count; i++)
                {
                    if (this.Transitions_PG.SideBarItems[i].NextSelectSubItem.CurrobjPicGroup != null)
                    {
                        this.Transitions_PG.SideBarItems[i].NextSelectSubItem.CurrobjPicGroup.IsMouseDown = false;
                    }

                }
                // All item-level editing controls and settings panels are hidden, because preview
                // shows the whole project rather than one item.
                ParamLists.playerFilePath = "";
                this.Delete_IB.Enabled = false;
                this.CropSetting_IB.Visible = false;
                this.Tran_IB.Visible = false;
               
                this.Trim_IB.Visible = false;
                this.Settings_IB.Visible = false;
                this.EffectSetting_IB.Visible = false;
                this.Panel_CropSetting.Visible = false;
                this.Panel_EffectSetting.Visible = false;
                this.Panel_Setting.Visible = false;
                this.Panel_SettingText.Visible = false;
                // The library tab is chosen from the selected item's source type, and the video
                // library is used when nothing is selected.
                if (timeAxisNew1.SelectedItem != null)
                {
                    TimeAxisNew.TimeAxisItem.DorpStructR ds =
                         (TimeAxisNew.TimeAxisItem.DorpStructR)timeAxisNew1.SelectedItem.Tag;
                    if (ds.sourcetype == TimeAxisNew.TimeAxisItem.SourceType.Video)
                    {
                        this.Videos_IB_Click(null, null);
                    }
                    else if (ds.sourcetype == TimeAxisNew.TimeAxisItem.SourceType.Audio)
                    {
                        this.Audios_IB_Click(null, null);
                    }
                    else if (ds.sourcetype == TimeAxisNew.TimeAxisItem.SourceType.Image)
                    {
                        this.Images_IB_Click(null, null);
                    }
                    else if (ds.sourcetype == TimeAxisNew.TimeAxisItem.SourceType.Text)
                    {
                        this.Texts_IB_Click(null, null);
                    }
                }
                else
                {
                    this.Videos_IB_Click(null, null);
                }

                // Every editing permission turned on by Edit_IB_Click is turned off here,
                // including undo and redo, so the project cannot change during preview.
                timeAxisNew1.CanDragDrop = false;
                timeAxisNew1.CanMoveItem = false;
                timeAxisNew1.CanTensile = false;
                timeAxisNew1.CanSelectSubItem = false;
                Tests_PG.CanDragDrop = false;
                Audios_PG.CanDragDrop = false;
                Images_PG.CanDragDrop = false;
                Media_PG.CanDragDrop = false;
                textSetting_PG.CanDragDrop = false;
                BackNext_IB.Enabled = false;
                BackPre_IB.Enabled = false;
                this.timer_TimeLine.Stop();
                this.ProgressBar_Scoll.Stop();
                this.progressBar.Enabled = true;
                progressBar.CurrentSecond = 0;
                // Preview always starts from the beginning, with the playhead and progress reset
                // to zero.
                timeAxisNew1.NowTimeScale = 0;
                isPlayer =false;
                Edit_IB.Enabled = true;
                Preview_IB.Enabled = false;
                this.SmartMovie_PG.Enabled = false;

                // State 3 is the preview state, the counterpart of state 2 used for editing.
                SetPreviewEditButtonState(3);

                // The smart-movie selections are cleared so no item or transition stays selected
                // there.
                SmartMovie_PG.CurrPicItem = null;
                SmartMovie_PG.CurrPicTranItem = null;
            }

        }
        #endregion

        private void timeAxisNew1_AudioButtonClick(object sender, TimeAxisControl.AudioButtonClickEventArgs e)
        {
            // The track is mapped to the engine's track number, the same numbering used when items
            // are created: voice is 2, the second video track is 1, and any other track is 0.
            int track = 0;
            if (e.TimeLine == TimeAxisControl.Timelines.audioLine)
                track = 2;
            else if (e.TimeLine == TimeAxisControl.Timelines.imageLine)
                track = 1;
            else
                track = 0;
            // The mute flag is passed as 1 for muted and 0 for audible, for the whole track.
            NativeMethods.VideoEdit_SetTimelineMute((e.IsMute ? 1 : 0), track);
        }


    }





}
