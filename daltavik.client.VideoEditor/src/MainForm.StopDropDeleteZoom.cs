/*
 * Drives the main editor window's preview and edit controls against the native editing engine
 * reached through NativeMethods. Stopping aborts the engine and resets the buttons, timers and
 * playhead. It then shows either the start of the timeline item that was playing or a still of the
 * file held in ParamLists.playerFilePath. A drop onto the timeline registers the item with the engine at
 * its pixel span scaled by TimeProportion, stores the returned id in the item's DorpStructR tag,
 * and seeds ParamLists.dicVideoSetting and dicAudioSetting from the engine's defaults. Deletion
 * later uses that id to remove the engine item and its transition, and SetShowInfoByDel then
 * rebuilds the button state.
 */
using PublicUntility;
using PublicUntility.Model;
using static PublicUntility.VideoBuilderEditor;
using daltavik.Controls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TimeAxisControl;
using TimeAxisNew;
using VideoConVerterApp;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The play flags are cleared and the engine aborted before any control changes, so a timer
        /// tick or scroll event does not see a running render. What is shown afterwards depends on
        /// ParamLists.playerFilePath. When it is empty, playback came from the timeline. Otherwise that
        /// file was previewed on its own.
        /// </summary>
        private void Stop_IB_Click(object sender, EventArgs e)
        {
            this.isPlayer = false;
            this.CheckInvoking = false;
            NativeMethods.VideoEditAbort();
            this.Play_IB.Visible = true;
            this.Play_IB.Enabled = true;
            this.Pause_IB.Visible = false;
            this.Stop_IB.Enabled = false;
            this.ProgressBar_Scoll.Stop();
            this.timer_TimeLine.Stop();
            this.progressBar.CurrentSecond = 0;
            if (string.IsNullOrEmpty(ParamLists.playerFilePath))
            {
                // When playerFilePath is empty and no item was playing, the method ends with only the
                // resets above.
                if (this.play_ViewItem != null)
                {
                    TimeAxisNew.TimeAxisItem.DorpStructR tag = (TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
                    // A previewed single item rewinds to zero. Otherwise the playhead returns to
                    // where play_ViewItem starts on the timeline. If the timeline has no items
                    // left, Play is disabled and the playhead goes to zero.
                    if (this.isPreviewItem)
                    {
                        this.timeAxisNew1.NowTimeScale = 0;
                    }
                    else if (this.timeAxisNew1.Items.Count > 0)
                    {
                        this.timeAxisNew1.NowTimeScale = this.GetStartTimeByItem(this.play_ViewItem);
                    }
                    else
                    {
                        this.Play_IB.Enabled = false;
                        this.timeAxisNew1.NowTimeScale = 0;
                    }
                    this.Player_Panel.BackgroundImage = null;
                    return;
                }
            }
            else
            {
                // The decoder info is read even for pictures, but only its thumbnail path is used,
                // and only for files whose extension is not in picExNameArr.
                DECODER_INFO media_info = MediaInfoManager.GetMediaInfo(ParamLists.playerFilePath);
                // Contains uses the default string comparer, so the extension must match an entry
                // exactly, including case. For example, ".JPG" counts as a picture only if ".JPG"
                // itself is listed.
                if (ParamLists.picExNameArr.Contains(Path.GetExtension(ParamLists.playerFilePath)))
                {
                    if (ParamLists.playerFilePath != null)
                    {
                        if (ParamLists.playerFilePath != "")
                        {
                            if (File.Exists(ParamLists.playerFilePath))
                            {
                                // Zoom layout keeps the picture's aspect ratio inside the panel.
                                this.Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
                                this.Player_Panel.BackgroundImage = Image.FromFile(ParamLists.playerFilePath);
                                return;
                            }
                            MsgBox.Show("Information", GetMessageByError("Can't find the thumbnail,please delete the secondary video and add the video again"), 1);
                            return;
                        }
                        MsgBox.Show("Information", GetMessageByError("Can't find the picture,please delete the picture and add again"), 1);
                        return;
                    }
                }
                else if (media_info.m_ThumbnailPath != null)
                {
                    if (media_info.m_ThumbnailPath != "")
                    {
                        if (File.Exists(media_info.m_ThumbnailPath))
                        {
                            this.Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
                            this.Player_Panel.BackgroundImage = Image.FromFile(media_info.m_ThumbnailPath);
                            return;
                        }
                        MsgBox.Show("Information", GetMessageByError("Can't find the thumbnail,please delete the secondary video and add the video again"), 1);
                        return;
                    }
                    MsgBox.Show("Information", GetMessageByError("Can't find the thumbnail,please delete the secondary video and add the video again"), 1);
                }
            }
        }
        /// <summary>
        /// While the button is held, the current level is shown 30 pixels above the slider. MouseUp
        /// hides it again.
        /// </summary>
        private void trackBar_Volume_MouseDown(object sender, MouseEventArgs e)
        {
            this.toolTip1.Show(this.trackBar_Volume.Value.ToString(), this.trackBar_Volume, new Point(0, -30));
        }
        /// <summary>
        /// Only a non-zero level is remembered in lastVolume, so releasing at zero keeps the last
        /// audible level. For example, a release at 40 stores 40, and a release at 0 leaves the
        /// previous value in place.
        /// </summary>
        private void trackBar_Volume_MouseUp(object sender, MouseEventArgs e)
        {
            this.toolTip1.Hide(this.trackBar_Volume);
            if (this.trackBar_Volume.Value != 0)
            {
                this.lastVolume = this.trackBar_Volume.Value;
            }
        }
        /// <summary>
        /// A drag that ends at zero is passed to Sound_IB_Click with its Tag set to "1". The first
        /// move away from zero (OldValue 0) saves the new level in lastVolume and calls Sound_IB_Click
        /// with Tag "0". Any other change writes straight to ParamLists.Volume without calling
        /// Sound_IB_Click.
        /// </summary>
        private void trackBar_Volume_DragValueChanged(object sender, PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
            if (this.trackBar_Volume.Value == 0)
            {
                this.Sound_IB.Tag = "1";
                this.Sound_IB_Click(null, null);
            }
            else
            {
                if (e.OldValue == 0)
                {
                    this.lastVolume = this.trackBar_Volume.Value;
                    this.Sound_IB.Tag = "0";
                    this.Sound_IB_Click(null, null);
                }
                else
                {
                    ParamLists.Volume = this.trackBar_Volume.Value;
                    VideoBuilderEditor.NativeMethods.SetPlayerVolume(ParamLists.Volume);
                }
            }
        }
        private void Media_PG_Scroll(object sender, ScrollEventArgs e)
        {
        }
        private void Images_PG_Scroll(object sender, ScrollEventArgs e)
        {
        }
        private void Audios_PG_Scroll(object sender, ScrollEventArgs e)
        {
        }
        /// <summary>
        /// The whole timeline is rendered into Player_Panel's window handle. The progress bar
        /// length is the engine duration divided by 1,000,000, the same factor
        /// timeAxisNew1_ScrollLocationChange multiplies by when seeking. Integer division truncates,
        /// so 45,999,999 gives 45. Any exception from the native calls is swallowed, leaving the
        /// buttons as they were.
        /// </summary>
        private void IB_PreviewMovie_Click(object sender, EventArgs e)
        {
            try
            {
                this.Player_Panel.Visible = true;
                NativeMethods.VideoEditRender(1000000L, this.Player_Panel.Handle, IntPtr.Zero);
                this.progressBar.VideoSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / 1000000L);
                this.timer_TimeLine.Start();
                this.Pause_IB.Visible = true;
                this.Play_IB.Visible = false;
                this.Stop_IB.Enabled = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies the engine's current position straight into the timeline playhead on each tick.
        /// The timer is started by IB_PreviewMovie_Click and stopped by Stop_IB_Click and
        /// Delete_IB_Click.
        /// </summary>
        private void timer_TimeLine_Tick(object sender, EventArgs e)
        {
            this.timeAxisNew1.NowTimeScale = NativeMethods.VideoEditRenderGetCurrent();
        }
        /// <summary>
        /// The seek multiplies in long arithmetic, so large positions do not overflow int. For
        /// example, 3000 becomes 3,000,000,000. Outside playback the engine is told to pause after
        /// every seek. The progress bar is then moved to the same position.
        /// </summary>
        private void timeAxisNew1_ScrollLocationChange(int currentTime)
        {
            NativeMethods.VideoEditRenderSeek((long)currentTime * 1000000L);
            if (!this.isPlayer)
            {
                NativeMethods.VideoEditRenderPause();
            }
            this.progressBar.CurrentSecond = currentTime;
        }
        private void timeAxisNew1_ScrollMouseDown(bool isStart)
        {
        }
        /// <summary>
        /// Removes the selected item from both the engine and the view. With the timeline visible,
        /// the selection's settings are captured into a SerializationDataItem and its index within
        /// its group is read. Both are needed by AddDeleteRecord after DeleteItem. With the
        /// storyboard showing instead, the current PicItem is mapped to its timeline item, handled
        /// by tile type, and the storyboard selection then moves to a neighbouring tile.
        /// </summary>
        private void Delete_IB_Click(object sender, EventArgs e)
        {
            try
            {
                // Playback references and timers are reset first, so nothing keeps pointing at an
                // item that may be removed.
                this.play_ViewItem = null;
                this.timer_TimeLine.Stop();
                this.ProgressBar_Scoll.Stop();
                this.progressBar.CurrentSecond = 0;
                TimeAxisViewItem timeAxisViewItem = null;
                if (this.timeAxisNew1.Visible)
                {
                    if (this.timeAxisNew1.SelectedItem != null)
                    {
                        SerializationDataItem setDataItem = new SerializationDataItem();
                        GetSetInfo(this.timeAxisNew1.SelectedItem, ref setDataItem);
                        // The engine is aborted before the item is removed from it.
                        NativeMethods.VideoEditAbort();
                        this.DeleteItemForDLL(this.timeAxisNew1.SelectedItem);
                        // The index is read while the item is still in its group's list, so it can
                        // be stored in the delete record.
                        int index = this.timeAxisNew1.GetArrayByTimeLine(this.timeAxisNew1.SelectedItem.Group).IndexOf(this.timeAxisNew1.SelectedItem);
                        // A null result from DeleteItem means no delete record is added.
                        timeAxisViewItem = this.timeAxisNew1.DeleteItem(null);
                        if (timeAxisViewItem != null)
                        {
                            this.timeAxisNew1.AddDeleteRecord(timeAxisViewItem, index, setDataItem);
                        }
                    }
                }
                else
                {
                    if (this.SmartMovie_PG.CurrPicItem != null)
                    {
                        PicItem pitem = this.SmartMovie_PG.CurrPicItem;
                        // If no timeline item is found for the tile, only the neighbour selection
                        // below runs.
                        TimeAxisViewItem[] items = GetTimeAxisViewItemsByPicItems(new PicItem[] { pitem });
                        if (items != null && items[0] != null)
                        {
                            timeAxisViewItem = items[0];
                            // Source tiles go through the same engine removal and delete record as
                            // the timeline path. For any other tile type, the item's transition is
                            // removed from the engine and cleared in the view.
                            if (pitem.PicItemType == PicItem.ItemType.Group || pitem.PicItemType == PicItem.ItemType.Group)
                            {
                                SerializationDataItem setDataItem = new SerializationDataItem();
                                GetSetInfo(this.timeAxisNew1.SelectedItem, ref setDataItem);
                                NativeMethods.VideoEditAbort();
                                this.DeleteItemForDLL(this.timeAxisNew1.SelectedItem);
                                int index = this.timeAxisNew1.GetArrayByTimeLine(this.timeAxisNew1.SelectedItem.Group).IndexOf(this.timeAxisNew1.SelectedItem);
                                TimeAxisViewItem delItem = this.timeAxisNew1.DeleteItem(timeAxisViewItem);
                                if (delItem != null)
                                {
                                    this.timeAxisNew1.AddDeleteRecord(delItem, index, setDataItem);
                                }
                            }
                            else if (timeAxisViewItem.Tramsition != null)
                            {
                                NativeMethods.VideoEdit_DelTranition(timeAxisViewItem.Tramsition.ItemId);
                                timeAxisViewItem.Tramsition = null;
                            }
                            // On the source-tile path, a remaining transition is removed from the
                            // engine by its own id. The storyboard selection is then re-pointed at
                            // the tile mapped back from the item.
                            if (timeAxisViewItem.Tramsition != null)
                            {
                                NativeMethods.VideoEdit_DelTranition(timeAxisViewItem.Tramsition.ItemId);
                                PicItem[] picItems = this.GetPicItemsByTimeAxisViewItems(new TimeAxisViewItem[] { items[0] });
                                this.SmartMovie_PG.CurrPicItem = picItems[0];
                            }
                            // A transition tile is reset to the placeholder at
                            // ParamLists.tranPlan, thumbnailed to 64 by 53. Its ImageName is
                            // emptied, so the neighbour logic below treats it as an empty tile.
                            if (pitem.PicItemType == PicItem.ItemType.Transition)
                            {
                                pitem.FilePath = ParamLists.tranPlan;
                                pitem.FileThumiPath = ParamLists.tranPlan;
                                pitem.ImageName = "";
                                pitem.ItemImage = ThumbAsJPG(Image.FromFile(ParamLists.tranPlan), 64, 53, false);
                                pitem.Refresh();
                                this.play_ViewItem = null;
                                this.Play_IB.Enabled = false;
                                this.Stop_IB.Enabled = false;
                            }
                        }
                        if (this.SmartMovie_PG.CurrPicItem != null)
                        {
                            // Selection moves only off an empty tile, meaning an empty name or the
                            // "Drag Item Here" placeholder. Tags hold integers as strings. Tag "2"
                            // jumps to tag "0". Other odd tags step back one and other even tags
                            // step back two, so 5 goes to 4 and 6 goes to 4. Tag "0" clears all
                            // selection. A non-numeric tag makes int.Parse throw, which ends in
                            // the catch below.
                            if (this.SmartMovie_PG.CurrPicItem.ImageName == "" || this.SmartMovie_PG.CurrPicItem.ImageName == "Drag Item Here")
                            {
                                if (this.SmartMovie_PG.CurrPicItem.Tag.ToString() == "2")
                                {
                                    // The foreach casts every child control of SmartMovie_PG to
                                    // PicItem. A child of another type throws
                                    // InvalidCastException. A tile with a null Tag throws when its
                                    // ToString is called.
                                    foreach (PicItem tile in this.SmartMovie_PG.Controls)
                                    {
                                        if (tile.Tag.ToString() == "0")
                                        {
                                            this.SmartMovie_PG.CurrPicItem = tile;
                                            break;
                                        }
                                    }
                                }
                                else if (this.SmartMovie_PG.CurrPicItem.Tag.ToString() != "0")
                                {
                                    if (int.Parse(this.SmartMovie_PG.CurrPicItem.Tag.ToString()) % 2 == 1)
                                    {
                                        foreach (PicItem tile in this.SmartMovie_PG.Controls)
                                        {
                                            if (tile.Tag.ToString() == (Convert.ToInt32(this.SmartMovie_PG.CurrPicItem.Tag) - 1).ToString())
                                            {
                                                this.SmartMovie_PG.CurrPicItem = tile;
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (PicItem tile in this.SmartMovie_PG.Controls)
                                        {
                                            if (tile.Tag.ToString() == (Convert.ToInt32(this.SmartMovie_PG.CurrPicItem.Tag) - 2).ToString())
                                            {
                                                this.SmartMovie_PG.CurrPicItem = tile;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (this.SmartMovie_PG.CurrPicItem.Tag.ToString() == "0")
                                    {
                                        // Emptying the tile tagged "0" leaves nothing to select.
                                        // The engine is aborted and both selections and
                                        // play_ViewItem are cleared.
                                        this.SmartMovie_PG.CurrPicItem = null;
                                        NativeMethods.VideoEditAbort();
                                        this.timeAxisNew1.SelectedItem = null;
                                        this.play_ViewItem = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no current tile at all, the same full clear is applied.
                            this.SmartMovie_PG.CurrPicItem = null;
                            NativeMethods.VideoEditAbort();
                            this.timeAxisNew1.SelectedItem = null;
                            this.play_ViewItem = null;
                        }
                    }
                }
                // Runs for both views, but only when the deletion path above did not throw.
                this.SetShowInfoByDel();
            }
            catch (Exception ex)
            {
                // The full exception text is shown, and SetShowInfoByDel is skipped, so the
                // buttons keep their state from before the delete.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Rebuilds the editing buttons and the player after a deletion, based on what remains. The
        /// checks run in order, and later ones override earlier ones. First comes an empty video
        /// track in storyboard mode, then an empty timeline, then whether a selection remains.
        /// Exceptions are swallowed.
        /// </summary>
        private void SetShowInfoByDel()
        {
            try
            {
                if (this.timeAxisNew1.Items.Count <= 0 || this.timeAxisNew1.VideoItems.Count <= 0)
                {
                    if (this.SmartMovie_PG.Visible)
                    {
                        this.Videos_IB_Click(null, null);
                        this.Tran_IB.Visible = false;
                        this.Trim_IB.Visible = false;
                        this.Settings_IB.Visible = false;
                        this.EffectSetting_IB.Visible = false;
                        this.CropSetting_IB.Visible = false;
                        this.Play_IB.Visible = true;
                        this.Pause_IB.Visible = false;
                        this.Play_IB.Enabled = false;
                        this.Stop_IB.Enabled = false;
                        // The bar is enabled only around its reset and ends disabled at zero.
                        this.progressBar.Enabled = true;
                        this.progressBar.CurrentSecond = 0;
                        this.progressBar.Enabled = false;
                    }
                }
                if (this.timeAxisNew1.Items.Count <= 0)
                {
                    this.timeAxisNew1.NowTimeScale = 0;
                    this.CropSetting_IB.Visible = false;
                    this.Tran_IB.Visible = false;
                    this.Settings_IB.Visible = false;
                    this.Trim_IB.Visible = false;
                    this.EffectSetting_IB.Visible = false;
                    this.progressBar.CurrentSecond = 0;
                    this.progressBar.Enabled = false;
                    this.Play_IB.Visible = true;
                    this.Play_IB.Enabled = false;
                    this.Pause_IB.Visible = false;
                    this.Stop_IB.Enabled = false;
                    this.Videos_IB_Click(this.Videos_IB, null);
                }
                // A surviving selection becomes play_ViewItem. Its thumbnail is shown if the file
                // exists, and the playhead jumps to its start. The cast requires its Tag to be a
                // DorpStructR, or the catch swallows the rest.
                if (this.timeAxisNew1.SelectedItem != null)
                {
                    this.Delete_IB.Enabled = true;
                    this.Play_IB.Enabled = true;
                    this.Stop_IB.Enabled = true;
                    if (this.SmartMovie_PG.Visible)
                    {
                        this.Trim_IB.Visible = false;
                    }
                    TimeAxisItem.DorpStructR tag = (TimeAxisItem.DorpStructR)this.timeAxisNew1.SelectedItem.Tag;
                    if (File.Exists(tag.ThumiPath))
                    {
                        this.Player_Panel.BackgroundImage = Image.FromFile(tag.ThumiPath);
                        this.Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
                    }
                    this.play_ViewItem = this.timeAxisNew1.SelectedItem;
                    this.timeAxisNew1.NowTimeScale = this.GetStartTimeByItem(this.timeAxisNew1.SelectedItem);
                }
                else
                {
                    this.timeAxisNew1.NowTimeScale = 0;
                    this.Delete_IB.Enabled = false;
                    this.Play_IB.Enabled = false;
                    this.Stop_IB.Enabled = false;
                    this.Player_Panel.BackgroundImage = null;
                }
                // The time labels are reset after every deletion. CheckSaveProject is set true
                // here, as it is after every drop.
                this.lblTotal.Text = "00:00:00";
                this.lblTime.Text = "00:00:00/";
                this.CheckSaveProject = true;
                // Dragging the playhead is allowed only while the timeline holds items.
                if (this.timeAxisNew1.Items.Count <= 0)
                {
                    this.timeAxisNew1.CanDragTimeLineButton = false;
                }
                else
                {
                    this.timeAxisNew1.CanDragTimeLineButton = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes one timeline item from the native engine, using the itemId stored in its
        /// DorpStructR when it was dropped. Subtitles use VideoEdit_DelSubTitleItem, lose their
        /// entry in ParamLists.dicTextSetting (Remove on a missing key does nothing), and reset the
        /// four text style flags. Every other source type uses VideoEdit_DelVideo. Any exception is
        /// swallowed.
        /// </summary>
        private void DeleteItemForDLL(TimeAxisViewItem delItem)
        {
            try
            {
                TimeAxisItem.DorpStructR dorp = (TimeAxisItem.DorpStructR)delItem.Tag;
                int itemId = dorp.itemId;
                Func<int, int> delegateFunc;
                if (dorp.sourcetype == TimeAxisItem.SourceType.Text)
                {
                    delegateFunc = new Func<int, int>(NativeMethods.VideoEdit_DelSubTitleItem);
                    ParamLists.dicTextSetting.Remove(itemId);
                    this.isBlod = false;
                    this.isItalic = false;
                    this.isDeleteLine = false;
                    this.isUnderLine = false;
                }
                else
                {
                    delegateFunc = new Func<int, int>(NativeMethods.VideoEdit_DelVideo);
                }
                // The delegate selects the engine call once, giving a single call site. Its int
                // result is not checked.
                delegateFunc(itemId);
                // The item's transition is a separate engine object, so it is removed by its own
                // id.
                if (delItem.Tramsition != null)
                {
                    NativeMethods.VideoEdit_DelTranition(delItem.Tramsition.ItemId);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Registers a freshly dropped item with the engine. Clearing playerFilePath makes Stop_IB_Click
        /// treat later playback as timeline playback. Drops on the video line carrying a
        /// transition are handled and return early. Other lines set the engine layer: imageLine is 1,
        /// audioLine is 2, and all others are 0.
        /// </summary>
        private void timeAxisNew1_DataDragDrop(object sender, DataDragDropEventArgs e)
        {
            if (ParamLists.playerFilePath != "")
            {
                ParamLists.playerFilePath = "";
            }
            this.Delete_IB.Enabled = true;
            TimeAxisViewItem timeAxisViewItem = e.DragData as TimeAxisViewItem;
            // DragData must be a TimeAxisViewItem whose Tag is a DorpStructR. Anything else throws
            // here, and there is no catch.
            TimeAxisItem.DorpStructR dorp = (TimeAxisItem.DorpStructR)timeAxisViewItem.Tag;
            int videoLayer = 0;
            // A video-line drop with no Tramsition falls through to the source-type handling with
            // layer 0.
            if (timeAxisViewItem.Group == Timelines.videoLine)
            {
                if (e.Tramsition != null)
                {
                    // An earlier transition on the item is removed from the engine before the new
                    // one is added.
                    if (e.OldTramsition != null)
                    {
                        NativeMethods.VideoEdit_DelTranition(e.OldTramsition.ItemId);
                    }
                    this.FitTranLength(timeAxisViewItem, e.Tramsition);
                    // FitTranLength fills in the transition's VideoTimeLength. A length of zero or
                    // less removes the transition from the engine and clears it from the item.
                    if (timeAxisViewItem.Tramsition.VideoTimeLength <= 0L)
                    {
                        NativeMethods.VideoEdit_DelTranition(timeAxisViewItem.Tramsition.ItemId);
                        timeAxisViewItem.Tramsition = null;
                        return;
                    }
                    // The transition covers the last VideoTimeLength of the item and ends at
                    // VideoEndTime. For example, an end of 10,000,000 and a length of 2,000,000
                    // give a span from 8,000,000 to 10,000,000.
                    long beginTime = dorp.VideoEndTime - timeAxisViewItem.Tramsition.VideoTimeLength;
                    long endTime = dorp.VideoEndTime;
                    int itemId = NativeMethods.VideoEdit_AddTranition(e.Tramsition.HId, beginTime, endTime);
                    e.Tramsition.ItemId = itemId;
                    this.timeAxisNew1.SelectedItem = timeAxisViewItem;
                    return;
                }
            }
            else
            {
                if (timeAxisViewItem.Group == Timelines.imageLine)
                {
                    videoLayer = 1;
                }
                else
                {
                    if (timeAxisViewItem.Group == Timelines.audioLine)
                    {
                        videoLayer = 2;
                    }
                }
            }
            // Engine times are the item's edges in pixels, less ItemHiddenLeft, times
            // TimeProportion. For example, Left 150, ItemHiddenLeft 50, Width 40 and
            // TimeProportion 1000 give 100,000 to 140,000. The path is passed through
            // ParamLists.TrimString, sized by its UTF-16 byte count.
            if (dorp.sourcetype == TimeAxisItem.SourceType.Video)
            {
                IntPtr filePathPtr = Marshal.StringToCoTaskMemUni(dorp.FilePath);
                DECODER_INFO mediaInfo = MediaInfoManager.GetMediaInfo(dorp.FilePath);
                // The last argument is 0 for video drops and 1 for still-image drops. The
                // returned pointer is cast to int and kept as the item's engine id.
                IntPtr ptr = NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(dorp.FilePath, Encoding.Unicode.GetByteCount(dorp.FilePath)), ref mediaInfo, 0L, (timeAxisViewItem.Left - this.timeAxisNew1.ItemHiddenLeft) * this.timeAxisNew1.TimeProportion, (timeAxisViewItem.Left - this.timeAxisNew1.ItemHiddenLeft + timeAxisViewItem.Width) * this.timeAxisNew1.TimeProportion, videoLayer, 0);
                dorp.itemId = (int)ptr;
                // Tag is reassigned with the updated dorp, so later deletes and settings lookups
                // find the engine id there.
                timeAxisViewItem.Tag = dorp;
                int saturation = 0;
                int brightness = 0;
                int contrast = 0;
                int showType = 0;
                // The engine's default adjustment values for the new id are read back and cached.
                // Dictionary.Add throws if the id is already a key, which ends the drop handling
                // at that point.
                NativeMethods.VideoEdit_GetAjust(dorp.itemId, ref saturation, ref brightness, ref contrast, ref showType);
                VideoAdjust adjust = default(VideoAdjust);
                adjust.m_Saturation = saturation;
                adjust.m_Brightness = brightness;
                adjust.m_Contrast = contrast;
                adjust.showType = showType;
                ParamLists.dicVideoSetting.Add(dorp.itemId, adjust);
                int volume = 0;
                int fadeIn = 0;
                int fadeOut = 0;
                int muteState = 0;
                // Audio defaults are cached the same way. Track_Volume_TrackValueChange later
                // reads this entry by the same id.
                NativeMethods.VideoEdit_GetAudio(dorp.itemId, ref volume, ref fadeIn, ref fadeOut, ref muteState);
                AudioSettings audioSettings = default(AudioSettings);
                audioSettings.isMute = muteState;
                audioSettings.m_Volume = volume;
                audioSettings.m_FadeIn = fadeIn;
                audioSettings.m_FadeOut = fadeOut;
                ParamLists.dicAudioSetting.Add(dorp.itemId, audioSettings);
                this.Trim_IB.Visible = true;
            }
            else
            {
                if (dorp.sourcetype == TimeAxisItem.SourceType.Image)
                {
                    IntPtr filePathPtr = Marshal.StringToCoTaskMemUni(dorp.FilePath);
                    DECODER_INFO mediaInfo = MediaInfoManager.GetMediaInfo(dorp.FilePath);
                    IntPtr ptr = NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(dorp.FilePath, Encoding.Unicode.GetByteCount(dorp.FilePath)), ref mediaInfo, 0L, (timeAxisViewItem.Left - this.timeAxisNew1.ItemHiddenLeft) * this.timeAxisNew1.TimeProportion, (timeAxisViewItem.Left - this.timeAxisNew1.ItemHiddenLeft + timeAxisViewItem.Width) * this.timeAxisNew1.TimeProportion, videoLayer, 1);
                    dorp.itemId = (int)ptr;
                    timeAxisViewItem.Tag = dorp;
                    int saturation = 0;
                    int brightness = 0;
                    int contrast = 0;
                    int showType = 0;
                    NativeMethods.VideoEdit_GetAjust(dorp.itemId, ref saturation, ref brightness, ref contrast, ref showType);
                    VideoAdjust adjust = default(VideoAdjust);
                    adjust.m_Saturation = saturation;
                    adjust.m_Brightness = brightness;
                    adjust.m_Contrast = contrast;
                    adjust.showType = showType;
                    ParamLists.dicVideoSetting.Add(dorp.itemId, adjust);
                    // Image drops cache only the video adjustment. They show the settings and
                    // video-setting buttons and hide the crop, audio and effect ones.
                    this.Settings_IB.Visible = true;
                    this.VideoSetting_IB.Visible = true;
                    this.CropSetting_IB.Visible = false;
                    this.AudioSetting_IB.Visible = false;
                    this.EffectSetting_IB.Visible = false;
                }
                else
                {
                    if (dorp.sourcetype == TimeAxisItem.SourceType.Text)
                    {
                        // Subtitles are added by dorp.Id over the same pixel-to-time span. The
                        // returned pointer becomes the item id and is also kept in
                        // CurrentSubtitlePtr.
                        IntPtr ptr = NativeMethods.VideoEdit_AddSubTitleItem(dorp.Id, (timeAxisViewItem.Left - this.timeAxisNew1.ItemHiddenLeft) * this.timeAxisNew1.TimeProportion, (timeAxisViewItem.Left - this.timeAxisNew1.ItemHiddenLeft + timeAxisViewItem.Width) * this.timeAxisNew1.TimeProportion);
                        dorp.itemId = (int)ptr;
                        this.CurrentSubtitlePtr = ptr;
                        timeAxisViewItem.Tag = dorp;
                        this.GetTextProperty(dorp.itemId);
                        this.Settings_IB.Visible = true;
                        this.VideoSetting_IB.Visible = false;
                        this.CropSetting_IB.Visible = false;
                        this.AudioSetting_IB.Visible = false;
                        this.EffectSetting_IB.Visible = false;
                        this.Tran_IB.Visible = false;
                        this.Trim_IB.Visible = false;
                        this.Settings_IB.Tag = "Text";
                        // Each text template whose file name without extension equals the item's
                        // text is marked pressed and queued as NextSelectTextSubItem. If several
                        // match, the last one stays queued.
                        foreach (PicTextItem current in this.textSetting_PG.Controls)
                        {
                            if (Path.GetFileNameWithoutExtension(current.FilePath) == timeAxisViewItem.Text)
                            {
                                this.textSetting_PG.NextSelectTextSubItem = current;
                                current.IsMouseDown = true;
                            }
                        }
                    }
                    else
                    {
                        if (dorp.sourcetype == TimeAxisItem.SourceType.Audio)
                        {
                            // Audio drops cache only the audio defaults. They tag Settings_IB with
                            // "Audio" and enable only the audio-setting button.
                            IntPtr filePathPtr = Marshal.StringToHGlobalUni(dorp.FilePath);
                            DECODER_INFO mediaInfo = MediaInfoManager.GetMediaInfo(dorp.FilePath);
                            IntPtr ptr = NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(dorp.FilePath, Encoding.Unicode.GetByteCount(dorp.FilePath)), ref mediaInfo, 0L, (timeAxisViewItem.Left - this.timeAxisNew1.ItemHiddenLeft) * this.timeAxisNew1.TimeProportion, (timeAxisViewItem.Left - this.timeAxisNew1.ItemHiddenLeft + timeAxisViewItem.Width) * this.timeAxisNew1.TimeProportion, videoLayer, 0);
                            dorp.itemId = (int)ptr;
                            timeAxisViewItem.Tag = dorp;
                            int volume = 0;
                            int fadeIn = 0;
                            int fadeOut = 0;
                            int muteState = 0;
                            NativeMethods.VideoEdit_GetAudio(dorp.itemId, ref volume, ref fadeIn, ref fadeOut, ref muteState);
                            AudioSettings audioSettings = default(AudioSettings);
                            audioSettings.isMute = muteState;
                            audioSettings.m_Volume = volume;
                            audioSettings.m_FadeIn = fadeIn;
                            audioSettings.m_FadeOut = fadeOut;
                            ParamLists.dicAudioSetting.Add(dorp.itemId, audioSettings);
                            this.Settings_IB.Tag = "Audio";
                            this.VideoSetting_IB.Visible = false;
                            this.CropSetting_IB.Visible = false;
                            this.AudioSetting_IB.Visible = true;
                            this.EffectSetting_IB.Visible = false;
                            this.VideoSetting_IB.Enabled = false;
                            this.CropSetting_IB.Enabled = false;
                            this.AudioSetting_IB.Enabled = true;
                            this.EffectSetting_IB.Enabled = false;
                            this.Trim_IB.Visible = true;
                        }
                    }
                }
            }
            // isDisablePlayerPanel is set true just before its test, so the still image is always
            // cleared here. Playback, volume, publish and playhead dragging are then enabled, and
            // SetPreviewEditButtonState(2) sets the edit buttons.
            this.isDisablePlayerPanel = true;
            if (this.isDisablePlayerPanel)
            {
                this.Player_Panel.BackgroundImage = null;
            }
            this.progressBar.Enabled = true;
            this.trackBar_Volume.Enabled = true;
            this.SaveAndPublish_IB.Enabled = true;
            this.timeAxisNew1.CanDragTimeLineButton = true;
            this.CheckSaveProject = true;
            this.SetPreviewEditButtonState(2);
        }
        /// <summary>
        /// Marks the pointer tool as chosen, using mouseDefault3 for every state of Mouse_IB. The
        /// cut button returns to its normal, hover and down images.
        /// </summary>
        private void Mouse_IB_Click(object sender, EventArgs e)
        {
            this.Mouse_IB.NormalImage = VideoEditor.Properties.Resources.mouseDefault3;
            this.Mouse_IB.HoverImage = VideoEditor.Properties.Resources.mouseDefault3;
            this.Mouse_IB.DownImage = VideoEditor.Properties.Resources.mouseDefault3;
            this.Mouse_IB.UpImage = VideoEditor.Properties.Resources.mouseDefault3;
            this.Cut_IB.NormalImage = VideoEditor.Properties.Resources.mouseCut1;
            this.Cut_IB.HoverImage = VideoEditor.Properties.Resources.mouseCut2;
            this.Cut_IB.DownImage = VideoEditor.Properties.Resources.mouseCut3;
            this.Cut_IB.UpImage = VideoEditor.Properties.Resources.mouseCut1;
        }
        private void Track_Narrow_DragValueChanged(object sender, PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
        }
        /// <summary>
        /// Zoom moves in steps of 5. Narrow acts only at 5 or more and Amplification only at 90 or
        /// less. Starting from a multiple of 5, Track_Narrow therefore stays between 0 and 95.
        /// </summary>
        private void Narrow_IB_Click(object sender, EventArgs e)
        {
            if (this.Track_Narrow.Value >= 5)
            {
                this.ChangeTrack(-5);
            }
        }
        private void Amplification_IB_Click(object sender, EventArgs e)
        {
            if (this.Track_Narrow.Value <= 90)
            {
                this.ChangeTrack(5);
            }
        }
        private void ChangeTrack(int offset)
        {
            this.timeAxisNew1.TimeProportion.ToString();
            this.Track_Narrow.Value += offset;
        }
        /// <summary>
        /// Applies the per-item volume track to the item being played. The item's AudioSettings is
        /// looked up by the engine id in its tag. If the level changed, the updated value is stored
        /// back in dicAudioSetting and VideoEdit_SetAudio sends all four values. An id with no
        /// cached settings throws KeyNotFoundException. An unchanged level makes no engine call.
        /// </summary>
        private void Track_Volume_TrackValueChange(int currentValue)
        {
            if (this.play_ViewItem != null)
            {
                TimeAxisItem.DorpStructR tag = (TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
                this.label_VolumeV.Text = currentValue + "%";
                AudioSettings value = ParamLists.dicAudioSetting[tag.itemId];
                if (value.m_Volume != currentValue)
                {
                    value.m_Volume = currentValue;
                    ParamLists.dicAudioSetting[tag.itemId] = value;
                    NativeMethods.VideoEdit_SetAudio(tag.itemId, value.m_Volume, value.m_FadeIn, value.m_FadeOut, value.isMute);
                }
            }
        }
    }
}
