/*
 * Handles the editor's toolbar clicks and rebuilds project clips in the native editing engine. The
 * sound toggle keeps its mute state in Sound_IB.Tag and copies the track bar value into
 * ParamLists.Volume. The subtitle colour and alignment handlers take the selected item's
 * DorpStructR from play_ViewItem.Tag, change its SubtitleItem entry in ParamLists.dicTextSetting
 * and send the same value to the engine. AddItem_Project must run first for a clip: it gives the
 * clip its engine itemId and fills the settings dictionaries. After that, GetSetInfo copies the
 * clip's settings out of the engine into a SerializationDataItem, and SetSetInfo writes them back.
 * The format buttons set ParamLists.PhotoFormat, which Photo_IB_Click uses for both the file extension
 * and the encoder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using daltavik.Controls;
using daltavik.client.VideoEditor.Properties;
using static PublicUntility.VideoBuilderEditor;
using TimeAxisControl;
using PublicUntility;
using PublicUntility.Model;
using ProFile.Controls;
using TimeAxisNew;
using VideoBuilderEditor = PublicUntility.VideoBuilderEditor;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        #region 方法

        /// <summary>
        /// Tag holds the mute state and must not be null, because ToString is called on it. Empty
        /// or "0" means the sound is muted, so a click puts the stored lastVolume back on the track bar
        /// and shows the volume icons. Any other value mutes the sound by setting the track bar to
        /// 0.
        /// </summary>
        private void Sound_IB_Click(object sender, EventArgs e)
        {
            if (Sound_IB.Tag.ToString() == "" || Sound_IB.Tag.ToString() == "0")
            {
                Sound_IB.Tag = "1";
                Sound_IB.NormalImage = Resources.Volumn_01;
                Sound_IB.HoverImage = Resources.Volumn_02;
                Sound_IB.DownImage = Resources.Volumn_03;
                Sound_IB.UpImage = Resources.Volumn_02;
                trackBar_Volume.Value = lastVolume;
            }
            else
            {
                Sound_IB.NormalImage = Resources.UnVolumn_01;
                Sound_IB.HoverImage = Resources.UnVolumn_02;
                Sound_IB.DownImage = Resources.UnVolumn_03;
                Sound_IB.UpImage = Resources.UnVolumn_02;
                Sound_IB.Tag = "0";
                trackBar_Volume.Value = 0;
                
            }
            // This runs on both paths, so ParamLists.Volume always matches the value just set:
            // lastVolume when unmuting, 0 when muting.
            ParamLists.Volume = trackBar_Volume.Value;
            VideoBuilderEditor.NativeMethods.SetPlayerVolume(ParamLists.Volume);
        }
        /// <summary>
        /// Sets the subtitle border colour of the selected item. It returns at once while
        /// isTextSettingFirst is set. If isModifyText is set, the engine's current edit is aborted
        /// before the new value is applied. isModifyText is cleared on every path past the guard,
        /// even when nothing is selected or the dialog is cancelled.
        /// </summary>
        private void Bold_IB_Click(object sender, EventArgs e)
        {
            if (isTextSettingFirst)
                return;
            if (isModifyText)
            {
                VideoBuilderEditor.NativeMethods.VideoEditAbort();
            }
            if (play_ViewItem != null)
            {
                ColorDialog colorDialog = new ColorDialog();
                if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The entry is read, changed and stored back, so the dictionary and the engine
                    // end up with the same value; drpTxt.itemId must already have an entry.
                    TimeAxisItem.DorpStructR drpTxt = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                      SubtitleItem sti=  ParamLists.dicTextSetting[drpTxt.itemId];
                    // ToArgb packs alpha, red, green and blue into one int, and the cast to uint
                    // keeps those bits. For example, opaque red, 0xFFFF0000, is -65536 as an int
                    // and becomes 4294901760 here.
                    sti.m_BorderColor =  (uint)colorDialog.Color.ToArgb();
                    ParamLists.dicTextSetting[drpTxt.itemId]=sti;
                    VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectBorderColor(drpTxt.itemId, sti.m_BorderColor);
                }
            }
            isModifyText = false;
        }
        /// <summary>
        /// Works like the border colour handler, but writes m_FontColor and calls the engine's font
        /// colour setter.
        /// </summary>
        private void Font_IB_Click(object sender, EventArgs e)
        {
            if (isTextSettingFirst)
                return;
            if (isModifyText)
            {
                VideoBuilderEditor.NativeMethods.VideoEditAbort();
            }
            if (play_ViewItem != null)
            {
                ColorDialog colorDialog = new ColorDialog();
                if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    TimeAxisItem.DorpStructR drpTxt = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                    SubtitleItem sti = ParamLists.dicTextSetting[drpTxt.itemId];
                    sti.m_FontColor = (uint)colorDialog.Color.ToArgb();
                    ParamLists.dicTextSetting[drpTxt.itemId] = sti;
                    VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectFontColor(drpTxt.itemId, sti.m_FontColor);
                }
            }
            isModifyText = false;
        }
        /// <summary>
        /// The three alignment handlers differ only in the value stored in m_Alignment: 0 here, 1
        /// in FontMid_IB_Click and 2 in FontRight_IB_Click. No dialog is shown, and the same guard
        /// and abort rules apply.
        /// </summary>
        private void FontLeft_IB_Click(object sender, EventArgs e)
        {
            if (isTextSettingFirst)
                return;
            if (isModifyText)
            {
                VideoBuilderEditor.NativeMethods.VideoEditAbort();
            }
            if (play_ViewItem != null)
            {
                TimeAxisItem.DorpStructR drpTxt = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                SubtitleItem sti = ParamLists.dicTextSetting[drpTxt.itemId];
                sti.m_Alignment = 0;
                ParamLists.dicTextSetting[drpTxt.itemId] = sti;
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectTextAlignment(drpTxt.itemId, sti.m_Alignment);
            }
            isModifyText = false;
        }

        private void FontMid_IB_Click(object sender, EventArgs e)
        {
            if (isTextSettingFirst)
                return;
            if (isModifyText)
            {
                VideoBuilderEditor.NativeMethods.VideoEditAbort();
            }
            if (play_ViewItem != null)
            {
                TimeAxisItem.DorpStructR drpTxt = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                SubtitleItem sti = ParamLists.dicTextSetting[drpTxt.itemId];
                sti.m_Alignment = 1;
                ParamLists.dicTextSetting[drpTxt.itemId] = sti;
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectTextAlignment(drpTxt.itemId, sti.m_Alignment);
            }
            isModifyText = false;
        }

        private void FontRight_IB_Click(object sender, EventArgs e)
        {
            if (isTextSettingFirst)
                return;
            if (isModifyText)
            {
                VideoBuilderEditor.NativeMethods.VideoEditAbort();
            }
            if (play_ViewItem != null)
            {
                TimeAxisItem.DorpStructR drpTxt = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                SubtitleItem sti = ParamLists.dicTextSetting[drpTxt.itemId];
                sti.m_Alignment = 2;
                ParamLists.dicTextSetting[drpTxt.itemId] = sti;
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectTextAlignment(drpTxt.itemId, sti.m_Alignment);
            }
            isModifyText = false;
        }

        /// <summary>
        /// Each format button records its choice in ParamLists.PhotoFormat and hides panel_Choose. The
        /// choice applies from the next Photo_IB_Click onward.
        /// </summary>
        private void PhotoJPG_IB_Click(object sender, EventArgs e)
        {
            ParamLists.PhotoFormat = ImageFormat.Jpeg;
            panel_Choose.Visible = false;
        }
        private void photoPNG_IB_Click(object sender, EventArgs e)
        {
            ParamLists.PhotoFormat = ImageFormat.Png;
            panel_Choose.Visible = false;
        }

        private void photoBMP_IB_Click(object sender, EventArgs e)
        {
            ParamLists.PhotoFormat = ImageFormat.Bmp;
            panel_Choose.Visible = false;
        }

        /// <summary>
        /// Opens Windows Explorer on ParamLists.PhotoPath so saved snapshots can be found.
        /// </summary>
        private void Choose_IB_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", ParamLists.PhotoPath);
        }

        /// <summary>
        /// Takes the frame the engine is currently showing and saves it under ParamLists.PhotoPath.
        /// Any exception is swallowed, so a failed snapshot leaves no file and shows no message.
        /// </summary>
        private void Photo_IB_Click(object sender, EventArgs e)
        {
            try
            {
                int width = 0, height = 0, pixelFormat = 0, lineSize = 0;
                IntPtr pixelData = (System.IntPtr)0;
                // The engine returns a pointer to its pixel buffer along with the width, height
                // and bytes per row.
                VideoBuilderEditor.NativeMethods.VideoEditGetCurrentBitmap(ref pixelData, ref width, ref height, ref lineSize, ref pixelFormat);
                // This Bitmap constructor wraps the memory at pixelData without copying it, so the
                // buffer must stay valid until Save returns. The data is read as 32bpp
                // premultiplied ARGB with lineSize bytes per row.
                Bitmap fileBitmap = new Bitmap(width, height, lineSize, PixelFormat.Format32bppPArgb, pixelData);
                string picName = "";
                // The base name comes from ParamLists.playerFilePath when that is set, otherwise from the
                // selected clip's caption, and otherwise stays empty.
                if (!string.IsNullOrEmpty(ParamLists.playerFilePath))
                {
                    picName = Path.GetFileNameWithoutExtension(ParamLists.playerFilePath);
                }
                else if (play_ViewItem != null)
                {
               TimeAxisItem.DorpStructR drpTxt = (TimeAxisItem.DorpStructR)play_ViewItem.Tag;
               picName = drpTxt.caption;
                }
                // A time stamp makes each name distinct: 12-hour hours, minutes, seconds and four
                // fraction digits. For example, 3:04:05.1234 PM turns "clip" into
                // "clip0304051234".
                picName = picName + DateTime.Now.ToString("hhmmssffff");
                string strGetFormat=ParamLists.PhotoFormat.ToString();
                string strPhoto= ParamLists.PhotoPath;
                // For the built-in formats, ImageFormat.ToString gives names such as Jpeg, Png or
                // Bmp, so the file gets an extension like .Jpeg. The same format object chooses
                // the encoder.
                fileBitmap.Save(ParamLists.PhotoPath + "/" + picName + "." + ParamLists.PhotoFormat.ToString(), ParamLists.PhotoFormat);
            }
            catch
            {
            }
        }
        //得到设置的数据
        static  void GetSetInfo(TimeAxisViewItem item ,ref SerializationDataItem tempData)
        {
            // Copies one timeline item's current engine settings into tempData, using the itemId
            // kept in the item's Tag. What is read depends on the group and the source type.
            // imageLine items give their show rect. Video and audio sources give audio. Everything
            // except text and audio gives crop, rotation and colour adjustment. Subtitle items
            // give their text parameters, and videoLine and imageLine items give their effect ids.
            // Fields that are not read keep what tempData already held.
            TimeAxisItem.DorpStructR drpItem = (TimeAxisItem.DorpStructR)item.Tag;
            if(item.Group ==Timelines.imageLine)
            {
                int showX = 0, showY = 0, showWidth = 0, showHeight = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetShowRect(drpItem.itemId, ref showX, ref showY, ref showWidth, ref showHeight);
                tempData.showRect = new Rectangle(showX, showY, showWidth, showHeight);
            }
            // A video stream carries sound as well as picture, so it gets this audio read and also
            // the picture reads below.
            if (drpItem.sourcetype == TimeAxisItem.SourceType.Video || drpItem.sourcetype == TimeAxisItem.SourceType.Audio)
            {
                VideoBuilderEditor.NativeMethods.VideoEdit_GetAudio(drpItem.itemId, ref tempData.audioSetInfo.m_Volume, ref tempData.audioSetInfo.m_FadeIn, ref tempData.audioSetInfo.m_FadeOut, ref tempData.audioSetInfo.isMute);
            }
            if (drpItem.sourcetype != TimeAxisItem.SourceType.Text && drpItem.sourcetype != TimeAxisItem.SourceType.Audio)
            {
                int cropX = 0, cropY = 0, cropWidth = 0, cropHeight = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetCropRect(drpItem.itemId, ref cropX, ref cropY, ref cropWidth, ref cropHeight);
                tempData.cropRect = new Rectangle(cropX, cropY, cropWidth, cropHeight);
                VideoBuilderEditor.NativeMethods.VideoEdit_GetVideoRotate(drpItem.itemId, ref tempData.angle, ref tempData.flipx, ref tempData.flipy);
                VideoBuilderEditor.NativeMethods.VideoEdit_GetAjust(drpItem.itemId, ref tempData.videoSetInfo.m_Saturation, ref tempData.videoSetInfo.m_Brightness, ref tempData.videoSetInfo.m_Contrast, ref tempData.videoSetInfo.showType);
            }
            if (item.Group == Timelines.subtitleLine)
            {
                VideoBuilderEditor.NativeMethods.VideoEdit_getSubtitleEffectParam(drpItem.itemId,ref tempData.textSetInfo);
            }

            if (item.Group == Timelines.videoLine || item.Group == Timelines.imageLine)
            {
                // effectsId_xml is replaced only when at least one effect exists; with none it
                // keeps its previous value, which may be null. For example, a count of 2 gives a
                // two-element array holding the parent id of effect 0 and then effect 1.
                int countEffect=VideoBuilderEditor.NativeMethods.VideoEdit_GetEffectCount(drpItem.itemId);
                if(countEffect>0)
                {
                    tempData.effectsId_xml = new int[countEffect];
                    for(int i=0;i<countEffect;i++)
                    {
                        tempData.effectsId_xml[i]=VideoBuilderEditor.NativeMethods.VideoEdit_GetEffectParentID(drpItem.itemId,i);
                    }
                }
            }
        }
        //设置通用的Info
        static void SetSetInfo(SerializationDataItem itemData, TimeAxisViewItem item)
        {
            // Does the reverse of GetSetInfo: it pushes a saved SerializationDataItem into the
            // engine for an item that already has its engine itemId. It also refreshes the
            // matching ParamLists dictionaries so the settings panels show the restored values.
            // Dictionary entries are only overwritten when the itemId is already present; none are
            // added here.
            TimeAxisItem.DorpStructR drpItem = (TimeAxisItem.DorpStructR)item.Tag;
            if (item.Group == Timelines.imageLine)
            {
                VideoBuilderEditor.NativeMethods.VideoEdit_SetShowRect(drpItem.itemId, itemData.showRect.X, itemData.showRect.Y, itemData.showRect.Width, itemData.showRect.Height);
            }
            if(drpItem.sourcetype ==TimeAxisItem.SourceType.Video ||drpItem.sourcetype ==TimeAxisItem.SourceType.Audio)
            {
       VideoBuilderEditor.NativeMethods.VideoEdit_SetAudio(drpItem.itemId,itemData.audioSetInfo.m_Volume,itemData.audioSetInfo.m_FadeIn,itemData.audioSetInfo.m_FadeOut,itemData.audioSetInfo.isMute);
                // Before the dictionary copy is stored, a positive saved fade time sets its
                // default flag to 1. For example, m_FadeIn 2 sets isFadeInDefault, while an
                // m_FadeOut of 0 leaves isFadeOutDefault as it was saved.
                if(ParamLists.dicAudioSetting.ContainsKey(drpItem.itemId))
                {
                    AudioSettings audioSetData = itemData.audioSetInfo;
                    if(audioSetData.m_FadeIn>0)
                    {
                        audioSetData.isFadeInDefault = 1;
                    }
                    if (audioSetData.m_FadeOut>0)
                    {
                        audioSetData.isFadeOutDefault = 1;
                    }
                  ParamLists.dicAudioSetting[drpItem.itemId] = audioSetData ;
                }
            }
            if (drpItem.sourcetype != TimeAxisItem.SourceType.Text && drpItem.sourcetype != TimeAxisItem.SourceType.Audio)
            {
                VideoBuilderEditor.NativeMethods.VideoEdit_SetCropRect(drpItem.itemId, itemData.cropRect.X, itemData.cropRect.Y, itemData.cropRect.Width, itemData.cropRect.Height);
                if(ParamLists.dicCropSetting.ContainsKey(drpItem.itemId))
                {
                  // Only the four rectangle fields are replaced; any other fields of the existing
                  // CropRect entry are kept.
                  CropRect cropData =  ParamLists.dicCropSetting[drpItem.itemId];
                    cropData.x = itemData.cropRect.X;
                    cropData.y = itemData.cropRect.Y;
                    cropData.width = itemData.cropRect.Width;
                    cropData.height = itemData.cropRect.Height;
                    ParamLists.dicCropSetting[drpItem.itemId]=cropData;
                }
                VideoBuilderEditor.NativeMethods.VideoEdit_SetVideoRotate(drpItem.itemId, itemData.angle, itemData.flipx, itemData.flipy);
                VideoBuilderEditor.NativeMethods.VideoEdit_SetAjust(drpItem.itemId, itemData.videoSetInfo.m_Saturation, itemData.videoSetInfo.m_Brightness,itemData. videoSetInfo.m_Contrast, itemData.videoSetInfo.showType);
                if (ParamLists.dicVideoSetting.ContainsKey(drpItem.itemId))
                {
                    ParamLists.dicVideoSetting[drpItem.itemId] = itemData.videoSetInfo ;
                }
            }
            if (item.Group == Timelines.subtitleLine)
            {
                // The text and the font name are copied into unmanaged memory as ANSI strings and
                // passed to the engine as pointers.
                IntPtr textBuff =  System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(itemData.textSetInfo.m_Text);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectText(drpItem.itemId, textBuff);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(textBuff);
                IntPtr fontBuff = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(itemData.textSetInfo.m_FontName);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectFontName(drpItem.itemId, fontBuff);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(fontBuff);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectFontSize(drpItem.itemId, itemData.textSetInfo.m_FontSize);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectFontStyle(drpItem.itemId, itemData.textSetInfo.m_FontStyle);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectFontColor(drpItem.itemId, itemData.textSetInfo.m_FontColor);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectBorderColor(drpItem.itemId, itemData.textSetInfo.m_BorderColor);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectShadowColor(drpItem.itemId, itemData.textSetInfo.m_ShadowColor);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectTextPosition(drpItem.itemId, itemData.textSetInfo.m_Left, itemData.textSetInfo.m_Top);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectTextAlignment(drpItem.itemId, itemData.textSetInfo.m_Alignment);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectLineAlignment(drpItem.itemId, itemData.textSetInfo.m_LineAlignment);
                VideoBuilderEditor.NativeMethods.VideoEdit_setSubtitleEffectNoWrap(drpItem.itemId, itemData.textSetInfo.m_NoWrap);
                if (ParamLists.dicTextSetting.ContainsKey(drpItem.itemId))
                {
                    ParamLists.dicTextSetting[drpItem.itemId] = itemData.textSetInfo;
                }
            }
            if (item.Group == Timelines.videoLine || item.Group == Timelines.imageLine)
            {
                // Each saved effect id is added again in array order, with both trailing arguments
                // 0. A null array means no effects were saved for this item.
                if(itemData.effectsId_xml!=null)
                {
                    foreach(int effectId in itemData.effectsId_xml)
                    {
                        VideoBuilderEditor.NativeMethods.VideoEdit_AddEffect(drpItem.itemId, effectId, 0, 0);
                    }
                }
            }
        }
        /// <summary>
        /// 移除全部文件方法
        /// </summary>
        private void RemoveAllFiles()
        {
            // Empties the video, image and audio libraries one group at a time, and only when a
            // group holds more than one control. The index i is never advanced, so each pass reads
            // control 0 and passes its FilePath to that group's delete handler. The loop ends when
            // control 0 has a null FilePath or the group has no controls left.
            if (Media_PG.Controls.Count > 1)
            {
                for (int i = 0; i < Media_PG.Controls.Count; )
                {
                    if ((Media_PG.Controls[i] as daltavik.Controls.PicGroupItem).FilePath == null) break;
                    picItemBackGroup_ItemDeleteClick((Media_PG.Controls[i] as daltavik.Controls.PicGroupItem).FilePath);
                }
                Media_PG.Update();
            }

            if (Images_PG.Controls.Count > 1)
            {
                for (int i = 0; i < Images_PG.Controls.Count; )
                {
                    if ((Images_PG.Controls[i] as daltavik.Controls.PicGroupItem).FilePath == null) break;
                    picItemBackGroupImages_ItemDeleteClick((Images_PG.Controls[i] as daltavik.Controls.PicGroupItem).FilePath);
                }
                Images_PG.Update();
            }

            if (Audios_PG.Controls.Count > 1)
            {
                
                for (int i = 0; i < Audios_PG.Controls.Count; )
                {
                    if ((Audios_PG.Controls[i] as daltavik.Controls.PicGroupItem).FilePath == null) break;
                    picItemBackGroupAudio_ItemDeleteClick((Audios_PG.Controls[i] as daltavik.Controls.PicGroupItem).FilePath);
                }
                Audios_PG.Update();
            }

        }
        /// <summary>
        /// 工程导入方法
        /// </summary>
        /// <param name="item"></param>
        private void AddItem_Project(TimeAxisViewItem item)
        {
            // Registers one project timeline item with the engine and seeds the settings
            // dictionaries from the engine's starting values. The handle the engine returns
            // becomes drpItem.itemId and is written back to item.Tag, so later reads of Tag see
            // it. GetSetInfo, SetSetInfo and the subtitle handlers all look items up by that
            // itemId.
            TimeAxisItem.DorpStructR drpItem = (TimeAxisItem.DorpStructR)item.Tag;
            #region 播放器索引
            // playerIndex picks the engine track: 0 for videoLine, 1 for imageLine and 2 for audioLine.
            // Any other group, such as subtitleLine, keeps 0.
            int playerIndex = 0;
            
            if (item.Group == Timelines.videoLine )
            {
                // Only videoLine items get their transition added, spanning the clip's start and
                // end times. The id the engine returns is stored on the transition object.
                if (item.Tramsition != null)
                {
                    int transitionId = VideoBuilderEditor.NativeMethods.VideoEdit_AddTranition(item.Tramsition.HId, drpItem.VideoStartTime, drpItem.VideoEndTime);
                    item.Tramsition.ItemId = transitionId;
                }
                playerIndex = 0;
            }
            else if (item.Group == Timelines.imageLine)
            {
                playerIndex = 1;
            }
            else if (item.Group == Timelines.audioLine)
            {
                playerIndex = 2;
            }

            #endregion

            //如果是视频格式
            if (drpItem.sourcetype == TimeAxisItem.SourceType.Video)
            {
                IntPtr strPathPtr= new System.IntPtr(Marshal.SizeOf(typeof(System.Char)));  
               strPathPtr = Marshal.StringToCoTaskMemUni(drpItem.FilePath);
                Marshal.FreeCoTaskMem(strPathPtr);
                DECODER_INFO decoderInfo = MediaInfoManager.GetMediaInfo(drpItem.FilePath);
                // TrimString receives the path and its UTF-16 byte count; for example, "C:\a.mp4"
                // has 8 chars and 16 bytes. This call differs from the still-image branch only in
                // its last argument, which is 1 there.
                IntPtr itemPtr = VideoBuilderEditor.NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(drpItem.FilePath, Encoding.Unicode.GetByteCount(drpItem.FilePath)), ref decoderInfo, drpItem.MediaStartPos, drpItem.VideoStartTime, drpItem.VideoEndTime, playerIndex, 0);
                drpItem.itemId = (int)itemPtr;
                item.Tag = drpItem;
                int videoSat = 0, videoBri = 0, videoCon = 0, showType = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetAjust(drpItem.itemId, ref  videoSat, ref videoBri, ref videoCon, ref showType);
                VideoAdjust videoAdjust = new VideoAdjust();
                videoAdjust.m_Saturation = videoSat;
                videoAdjust.m_Brightness = videoBri;
                videoAdjust.m_Contrast = videoCon;
                videoAdjust.showType = showType;
                // The Add calls in each branch expect itemId to be new in each dictionary, so the
                // dictionaries must not still hold an entry for the same handle.
                ParamLists.dicVideoSetting.Add(drpItem.itemId, videoAdjust);
                int volume = 0, fadeIn = 0, fadeOut = 0, isMute = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetAudio(drpItem.itemId, ref volume, ref fadeIn, ref fadeOut, ref isMute);
                AudioSettings audioData = new AudioSettings();
                audioData.isMute = isMute;
                audioData.m_Volume = volume;
                audioData.m_FadeIn = fadeIn;
                audioData.m_FadeOut = fadeOut;
                ParamLists.dicAudioSetting.Add(drpItem.itemId, audioData);
                int cropX = 0, cropY = 0, cropWidth = 0, cropHeight = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetCropRect(drpItem.itemId, ref  cropX, ref cropY, ref cropWidth, ref cropHeight);
                CropRect cropData = new CropRect();
                cropData.height = cropHeight;
                cropData.width = cropWidth;
                cropData.x = cropX;
                cropData.y = cropY;
                ParamLists.dicCropSetting.Add(drpItem.itemId, cropData);
                // Trim is offered for video streams and audio, but not for stills or text.
                Trim_IB.Visible = true;
            }
            //如果是图片格式
            else if (drpItem.sourcetype == TimeAxisItem.SourceType.Image)
            {
               IntPtr strPathPtr = new System.IntPtr(Marshal.SizeOf(typeof(System.Char)));  
               strPathPtr = Marshal.StringToCoTaskMemUni(drpItem.FilePath);
                Marshal.FreeCoTaskMem(strPathPtr);
                DECODER_INFO decoderInfo = MediaInfoManager.GetMediaInfo(drpItem.FilePath);
                IntPtr itemPtr = VideoBuilderEditor.NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(drpItem.FilePath, Encoding.Unicode.GetByteCount(drpItem.FilePath)), ref decoderInfo, drpItem.MediaStartPos, drpItem.VideoStartTime, drpItem.VideoEndTime, playerIndex, 1);
                drpItem.itemId = (int)itemPtr;
                item.Tag = drpItem;
                int videoSat = 0, videoBri = 0, videoCon = 0, showType = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetAjust(drpItem.itemId, ref  videoSat, ref videoBri, ref videoCon, ref showType);
                VideoAdjust videoAdjust = new VideoAdjust();
                videoAdjust.m_Saturation = videoSat;
                videoAdjust.m_Brightness = videoBri;
                videoAdjust.m_Contrast = videoCon;
                videoAdjust.showType = showType;
                ParamLists.dicVideoSetting.Add(drpItem.itemId, videoAdjust);
                int volume = 0, fadeIn = 0, fadeOut = 0, isMute = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetAudio(drpItem.itemId, ref volume, ref fadeIn, ref fadeOut, ref isMute);
                AudioSettings audioData = new AudioSettings();
                audioData.isMute = isMute;
                audioData.m_Volume = volume;
                audioData.m_FadeIn = fadeIn;
                audioData.m_FadeOut = fadeOut;
                ParamLists.dicAudioSetting.Add(drpItem.itemId, audioData);
                int cropX = 0, cropY = 0, cropWidth = 0, cropHeight = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetCropRect(drpItem.itemId, ref  cropX, ref cropY, ref cropWidth, ref cropHeight);
                CropRect cropData = new CropRect();
                cropData.height = cropHeight;
                cropData.width = cropWidth;
                cropData.x = cropX;
                cropData.y = cropY;
                ParamLists.dicCropSetting.Add(drpItem.itemId, cropData);
                // A still shows only the settings and video settings buttons; crop, audio and
                // effect settings are hidden.
                Settings_IB.Visible = true;
                VideoSetting_IB.Visible = true;
                CropSetting_IB.Visible = false;
                AudioSetting_IB.Visible = false;
                EffectSetting_IB.Visible = false;
            }

            else if (drpItem.sourcetype == TimeAxisItem.SourceType.Text)
            {
               // A text item needs no file: the subtitle is created from drpItem.Id and its time
               // span, and its handle is also kept in CurrentSubtitlePtr.
               IntPtr itemPtr= VideoBuilderEditor.NativeMethods.VideoEdit_AddSubTitleItem(drpItem.Id,drpItem.VideoStartTime,drpItem.VideoEndTime);
               drpItem.itemId = (int)itemPtr;
                item.Tag = drpItem;
                CurrentSubtitlePtr = itemPtr;
                GetTextProperty(drpItem.itemId);
                Settings_IB.Visible = true;
                VideoSetting_IB.Visible = false;
                CropSetting_IB.Visible = false;
                AudioSetting_IB.Visible = false;
                EffectSetting_IB.Visible = false;
                Tran_IB.Visible = false;
                Trim_IB.Visible = false;
                // Settings_IB.Tag records which kind of settings the button serves: "Text" here
                // and "Audio" in the audio branch.
                Settings_IB.Tag = "Text";
            }
            else if (drpItem.sourcetype == TimeAxisItem.SourceType.Audio)
            {
                IntPtr strPathPtr =  new System.IntPtr(Marshal.SizeOf(typeof(System.Char)));  
                  strPathPtr =  Marshal.StringToHGlobalUni(drpItem.FilePath);
                DECODER_INFO decoderInfo = MediaInfoManager.GetMediaInfo(drpItem.FilePath);
                // Audio goes through the same engine add call as video. Only audio settings are
                // captured here, with no video adjustment or crop entries, which matches
                // GetSetInfo and SetSetInfo skipping those reads for audio sources.
                IntPtr itemPtr = VideoBuilderEditor.NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(drpItem.FilePath, Encoding.Unicode.GetByteCount(drpItem.FilePath)), ref decoderInfo, drpItem.MediaStartPos, drpItem.VideoStartTime, drpItem.VideoEndTime, playerIndex, 0);
                drpItem.itemId = (int)itemPtr;
                item.Tag = drpItem;
                int volume = 0, fadeIn = 0, fadeOut = 0, isMute = 0;
                VideoBuilderEditor.NativeMethods.VideoEdit_GetAudio(drpItem.itemId, ref volume, ref fadeIn, ref fadeOut, ref isMute);
                AudioSettings audioData = new AudioSettings();
                audioData.isMute = isMute;
                audioData.m_Volume = volume;
                audioData.m_FadeIn = fadeIn;
                audioData.m_FadeOut = fadeOut;
                ParamLists.dicAudioSetting.Add(drpItem.itemId, audioData);

                Settings_IB.Tag = "Audio";
                VideoSetting_IB.Visible = false;
                CropSetting_IB.Visible = false;
                AudioSetting_IB.Visible = true;
                EffectSetting_IB.Visible = false;
                VideoSetting_IB.Enabled = false;
                CropSetting_IB.Enabled = false;
                AudioSetting_IB.Enabled = true;
                EffectSetting_IB.Enabled = false;
                Trim_IB.Visible = true;
            }
            // The flag is set just before it is tested, so the player panel's background image is
            // always cleared here.
            isDisablePlayerPanel = true;
            if (isDisablePlayerPanel)
            {
                Player_Panel.BackgroundImage = null;
            }
            // These controls are enabled after every call, including when the source type matched
            // none of the branches above.
            progressBar.Enabled = true;
            trackBar_Volume.Enabled = true;
            SaveAndPublish_IB.Enabled = true;
            timeAxisNew1.CanDragTimeLineButton = true;
        }
        #endregion
    }
}
