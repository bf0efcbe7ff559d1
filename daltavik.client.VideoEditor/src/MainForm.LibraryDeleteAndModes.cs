/*
 * Removes media-library entries and switches the editor between timeline and storyboard modes, all
 * as event handlers that act on whichever library page or editing mode is showing. The delete
 * handlers find the Media, Images or Audios page by which one is visible. They remove the entry
 * from that page and from the shared PublicUntility.ParamLists and MediaInfoManager caches, which
 * are keyed by file path. The mode handler reads the clicked button's Tag, then uses the time axis
 * selection to decide what the native VideoEditor renders into Player_Panel and which editing and
 * transport buttons appear. The fields play_ViewItem, CheckInvoking and isPlayer keep the preview
 * state from one click to the next.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using daltavik.Controls;
using TimeAxisControl;

#endregion

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Deletes the single entry named by DelFilePath from the visible library page; nothing
        /// happens when the path is null or empty or when none of the three pages is visible.
        /// </summary>
        private void Delete_File_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(DelFilePath))
            {
                return;
            }
            // Videos and audio share the same four path-keyed caches (durations, media info, title
            // strings and title images), so both branches clear that same set after the page's own
            // delete handler runs.
            if (Media_PG.Visible)
            {
                this.picItemBackGroup_ItemDeleteClick(DelFilePath);
                PublicUntility.ParamLists.dicDuration.Remove(DelFilePath);
                PublicUntility.MediaInfoManager.RemoveMediaInfo(DelFilePath);
                PublicUntility.ParamLists.listTitleString.Remove(DelFilePath);
                PublicUntility.ParamLists.dicTitleImage.Remove(DelFilePath);
            }
            else if (Images_PG.Visible)
            {

                this.picItemBackGroupImages_ItemDeleteClick(DelFilePath);
                // Images_PG is keyed by bare file name, so a path such as C:\clips\beach.png is
                // removed from the page as beach.
                Images_PG.deleteItem((Path.GetFileNameWithoutExtension(DelFilePath)));
                PublicUntility.ParamLists.listImage.Remove(DelFilePath);
            }
            else if (Audios_PG.Visible)
            {
                this.picItemBackGroupAudio_ItemDeleteClick(DelFilePath);
                PublicUntility.ParamLists.dicDuration.Remove(DelFilePath);
                PublicUntility.MediaInfoManager.RemoveMediaInfo(DelFilePath);
                PublicUntility.ParamLists.listTitleString.Remove(DelFilePath);
                PublicUntility.ParamLists.dicTitleImage.Remove(DelFilePath);
            }
        }

        /// <summary>
        /// Deletes every entry on the visible page by passing each stored path to that page's
        /// single-item delete handler, then resets the transport controls.
        /// </summary>
        private void Delete_All_File_Click(object sender, EventArgs e)
        {
            int count = 0;
            if (Media_PG.Visible)
            {
                count = saveVideoFilePath.Count;
                // The count is read once and the loop counts down from the last index, so if the
                // delete handler removes its own entry, the indexes still to visit stay valid;
                // with a count of 0 the body never runs.
                for (int i = count - 1; i >= 0; i--)
                {
                    this.picItemBackGroup_ItemDeleteClick(saveVideoFilePath[i].ToString());
                }
            }
            else if (Images_PG.Visible)
            {
                count = PublicUntility.ParamLists.listImage.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    this.picItemBackGroupImages_ItemDeleteClick(PublicUntility.ParamLists.listImage[i].ToString());
                }
            }
            else if (Audios_PG.Visible)
            {
                count = PublicUntility.ParamLists.listAudio.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    this.picItemBackGroupAudio_ItemDeleteClick(PublicUntility.ParamLists.listAudio[i].ToString());
                }
            }
            // This reset runs after every branch, even when no page was visible: the progress bar
            // goes back to zero and is disabled, scrolling stops, and Play shows but stays
            // disabled next to a disabled Stop.
            progressBar.CurrentSecond = 0;
            ProgressBar_Scoll.Stop();
            progressBar.Enabled = false;
            Play_IB.Enabled = false;
            Play_IB.Visible = true;
            Pause_IB.Visible = false;
            Stop_IB.Enabled = false;
        }

        #region Smartmovie Editing

        /// <summary>
        /// Shared click handler for the timeline and storyboard buttons: a Tag of "timeLine"
        /// selects timeline mode and any other Tag selects storyboard mode. In timeline mode the
        /// group of the selected time axis item decides the preview and the tool buttons. In
        /// storyboard mode the first video item, if there is one, becomes the current storyboard
        /// picture.
        /// </summary>
        private void timeLine_IB_Click(object sender, EventArgs e)
        {
            ImageButton button = sender as ImageButton;
            // Before the mode changes, clears the pressed state of each transition sidebar item's
            // next pic group, so no transition stays shown as held down.
            for (int i = 0; i < this.Transitions_PG.SideBarItems.Count; i++)
            {
                if (this.Transitions_PG.SideBarItems[i].NextSelectSubItem.CurrobjPicGroup != null)
                {
                   this.Transitions_PG.SideBarItems[i].NextSelectSubItem.CurrobjPicGroup.IsMouseDown = false;
                }
            }
            if (button.Tag.ToString() == "timeLine")
            {
                // The timeline branch passes 2 to SetTimelineSmartMovieButtonState; the storyboard
                // branch passes 3.
                this.SetTimelineSmartMovieButtonState(2);
                // panel_Choose is brought forward only if it is already visible, so an open
                // chooser stays on top.
                if (panel_Choose.Visible)
                    panel_Choose.BringToFront();
                if (this.timeAxisNew1.SelectedItem != null)
                {
                    this.Delete_IB.Enabled = true;
                    // The item's Tag holds its DorpStructR, whose itemId, FilePath and sourcetype
                    // drive the native rendering and the Trim rule below.
                    TimeAxisNew.TimeAxisItem.DorpStructR ds = (TimeAxisNew.TimeAxisItem.DorpStructR)this.timeAxisNew1.SelectedItem.Tag;
                    // play_ViewItem remembers this item, so a later timeline click with no
                    // selection can restore it.
                    play_ViewItem = this.timeAxisNew1.SelectedItem;

                    // Video clips get all five tools in a row 41 pixels apart starting
                    // at x 377: Trim, Crop, Effect, Transition, Settings.
                    if (this.timeAxisNew1.SelectedItem.Group == Timelines.videoLine)
                    {
                        Tran_IB.Visible = true;
                        Trim_IB.Visible = true;
                        EffectSetting_IB.Visible = true;
                        Settings_IB.Visible = true;
                        CropSetting_IB.Visible = true;

                        Trim_IB.Location = new Point(377, 389);
                        CropSetting_IB.Location = new Point(418, 389);
                        EffectSetting_IB.Location = new Point(459, 389);
                        Tran_IB.Location = new Point(500, 389);
                        Settings_IB.Location = new Point(541, 389);

                    }
                    else if (this.timeAxisNew1.SelectedItem.Group == Timelines.imageLine)
                    {
                        // For imageLine items, any running native edit is stopped, the axis cursor
                        // moves to the item's start and the progress bar is reset before a paused
                        // frame is previewed.
                        PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                        this.timeAxisNew1.Enabled = true;
                        this.timeAxisNew1.NowTimeScale = GetStartTimeByItem(this.timeAxisNew1.SelectedItem);

                        this.progressBar.CurrentSecond = 0;
                        this.timer_TimeLine.Stop();
                        this.ProgressBar_Scoll.Stop();
                        this.Trim_IB.Visible = true;
                        this.EffectSetting_IB.Visible = true;
                        this.Settings_IB.Visible = true;
                        this.CropSetting_IB.Visible = true;
                        this.Tran_IB.Visible = false;
                        this.progressBar.Enabled = true;
                        // Transition is hidden for imageLine, so Trim, Crop and Effect shift to x 418,
                        // 459 and 500, and Settings keeps whatever position it last had.
                        this.EffectSetting_IB.Left = 500;
                        this.CropSetting_IB.Left = 459;
                        this.Trim_IB.Left = 418;
                        // While the crop panel is open, the show rectangle is left alone and no
                        // new render is started.
                        if (!Panel_CropSetting.Visible)
                        {
                            PublicUntility.DECODER_INFO decoderInfo = PublicUntility.MediaInfoManager.GetMediaInfo(ds.FilePath);
                            int x = 0; int y = 0; int w = 0; int h = 0;
                            PublicUntility.VideoBuilderEditor.NativeMethods.VideoEdit_GetShowRect(ds.itemId, ref x, ref y, ref w, ref h);
                            // An all-zero rectangle is treated as having no stored rectangle. A
                            // default is then built: half the player size, reduced on one side to
                            // keep the source aspect ratio, centered and saved for the item.
                            if (x == 0 && y == 0 && w == 0 && h == 0)
                            {
                                w = this.Player_Panel.Width / 2;
                                h = this.Player_Panel.Height / 2;
                                // Cross-multiplying compares the aspect ratios without dividing.
                                // With a 640x480 panel (w 320, h 240) and a 1920x1080 source,
                                // 1920*240 is greater than 1080*320, so h becomes 1080*320/1920 =
                                // 180, giving x = 160 and y = 150. A zero source side is divided
                                // as 1.
                                if (decoderInfo.m_Width * h > decoderInfo.m_Height * w)
                                {
                                    h = decoderInfo.m_Height * w / (decoderInfo.m_Width == 0 ? 1 : decoderInfo.m_Width);
                                }
                                else
                                {
                                    w = decoderInfo.m_Width * h / (decoderInfo.m_Height == 0 ? 1 : decoderInfo.m_Height);
                                }
                                x = (this.Player_Panel.Width - w) / 2;
                                y = (this.Player_Panel.Height - h) / 2;
                                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEdit_SetShowRect(ds.itemId, x, y, w, h);
                            }
                            // Renders the item into Player_Panel through the panel's window
                            // handle.
                            PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditRender2(ds.itemId, this.Player_Panel.Handle);
                        }
                        // Pausing right after the render leaves a still frame instead of playback;
                        // CheckInvoking is set true here and is read by the button logic below.
                        PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditRenderPause();
                        CheckInvoking = true;
                        isPlayer = false;
                    }
                    else if (this.timeAxisNew1.SelectedItem.Group == Timelines.subtitleLine)
                    {
                        // subtitleLine items are not rendered in this branch; only the axis cursor and the
                        // progress bar are reset, and every tool except Settings is hidden.
                        this.timeAxisNew1.Enabled = true;
                        this.progressBar.Enabled = true;
                        this.timeAxisNew1.NowTimeScale = GetStartTimeByItem(this.timeAxisNew1.SelectedItem);
                        this.progressBar.CurrentSecond = 0;
                        this.timer_TimeLine.Stop();
                        this.ProgressBar_Scoll.Stop();
                        Settings_IB.Visible = true;
                        VideoSetting_IB.Visible = false;
                        CropSetting_IB.Visible = false;
                        AudioSetting_IB.Visible = false;
                        EffectSetting_IB.Visible = false;
                        Tran_IB.Visible = false;
                        Trim_IB.Visible = false;
                    }
                    else if (this.timeAxisNew1.SelectedItem.Group == Timelines.audioLine)
                    {
                        // audioLine items are rendered with VideoEditRender_Item2. play_ViewItem was
                        // set to this audioLine item above, so the group test always passes 1 here.
                        PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                        this.timeAxisNew1.Enabled = true;
                        this.timeAxisNew1.NowTimeScale = GetStartTimeByItem(this.timeAxisNew1.SelectedItem);
                        PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditRender_Item2(ds.itemId, play_ViewItem.Group == Timelines.videoLine ? 0 : 1, Player_Panel.Handle, IntPtr.Zero);
                        PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditRenderPause();
                        CheckInvoking = true;
                        isPlayer = false;
                        this.progressBar.CurrentSecond = 0;
                        this.timer_TimeLine.Stop();
                        this.ProgressBar_Scoll.Stop();
                        Tran_IB.Visible = false;
                        CropSetting_IB.Visible = false;
                        EffectSetting_IB.Visible = false;
                        EffectSetting_IB.Enabled = true;
                        Settings_IB.Visible = true;
                        Settings_IB.Enabled = true;
                        this.progressBar.Enabled = true;
                        // Trim takes x 500, the same slot given to Transition, which stays hidden;
                        // Crop and Effect are positioned even though they are hidden.
                        Trim_IB.Visible = true;
                        Trim_IB.Location = new Point(500, 389);
                        CropSetting_IB.Location = new Point(418, 389);
                        EffectSetting_IB.Location = new Point(459, 389);
                        Tran_IB.Location = new Point(500, 389);
                        Settings_IB.Location = new Point(541, 389);
                    }
                    // Delete_IB was enabled at the top of this branch, so for any source type
                    // other than Text, Trim is shown whenever Edit_IB is disabled,
                    // overriding the hiding done in the subtitleLine branch.
                    if (ds.sourcetype != TimeAxisNew.TimeAxisItem.SourceType.Text)
                    {
                        if (!Edit_IB.Enabled)
                        {
                            if (Delete_IB.Enabled)
                            {
                                Trim_IB.Visible = true;
                            }
                        }
                    }

                    // CheckInvoking is true after the audioLine branch and keeps its earlier value for
                    // videoLine and subtitleLine items. imageLine always gets Play, because its preview was
                    // paused above.
                    if ((this.CheckInvoking) && (this.timeAxisNew1.SelectedItem.Group != Timelines.imageLine))
                    {
                        this.Delete_IB.Enabled = true;
                        this.Pause_IB.Visible = true;
                        this.Pause_IB.Enabled = true;
                        this.Play_IB.Visible = false;
                        this.Play_IB.Enabled = false;
                        this.Stop_IB.Enabled = true;
                    }
                    else
                    {
                        this.Delete_IB.Enabled = true;
                        this.Play_IB.Visible = true;
                        this.Play_IB.Enabled = true;
                        this.Pause_IB.Visible = false;
                        this.Stop_IB.Enabled = true;
                    }

                }
                else
                {
                    // With nothing selected, the remembered play_ViewItem is selected again.
                    // Failing that, the first item is chosen in the order video, image, text,
                    // audio.
                    if (play_ViewItem != null)
                    {
                        this.timeAxisNew1.SelectedItem = play_ViewItem;
                    }
                    else
                    {
                        if (this.timeAxisNew1.Items.Count > 0)
                        {
                            if (this.timeAxisNew1.VideoItems.Count > 0)
                            {
                                play_ViewItem = timeAxisNew1.SelectedItem = this.timeAxisNew1.VideoItems[0];
                            }
                            else if (this.timeAxisNew1.ImageItems.Count > 0)
                            {
                                play_ViewItem = timeAxisNew1.SelectedItem = this.timeAxisNew1.ImageItems[0];
                                TimeAxisNew.TimeAxisItem.DorpStructR ds = (TimeAxisNew.TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                                // Only the image fallback renders and pauses a frame right away.
                                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditRender2(ds.itemId, this.Player_Panel.Handle);
                                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditRenderPause();
                                CheckInvoking = true;
                                isPlayer = false;
                            }
                            else if (this.timeAxisNew1.TextItems.Count > 0)
                            {
                                play_ViewItem = timeAxisNew1.SelectedItem = this.timeAxisNew1.TextItems[0];
                            }
                            else if (this.timeAxisNew1.AudioItems.Count > 0)
                            {
                                play_ViewItem = timeAxisNew1.SelectedItem = this.timeAxisNew1.AudioItems[0];
                            }
                        }
                        else
                        {
                            // An empty time axis leaves nothing to delete or play, so those
                            // controls are disabled.
                            this.Delete_IB.Enabled = false;
                            this.Play_IB.Visible = true;
                            this.Play_IB.Enabled = false;
                            this.Pause_IB.Visible = false;
                            this.Stop_IB.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                // In storyboard mode the pic group selection is cleared, native editing is
                // aborted, isPlayer is set true and CheckInvoking false, and then SmartMovie_PG is
                // brought forward.
                SetTimelineSmartMovieButtonState(3);
                this.SetPicGroupSelectedItem(null);
                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                isPlayer = true;
                CheckInvoking = false;
                SmartMovie_PG.BringToFront();
                panelExMedia.AllowDrop = true;
                if (panel_Choose.Visible)
                    panel_Choose.BringToFront();
                // The storyboard is filled from video items only; with none, everything is cleared
                // in the final branch.
                if (timeAxisNew1.VideoItems.Count > 0)
                {
                    if (this.timeAxisNew1.SelectedItem != null)
                    {
                        if (this.timeAxisNew1.SelectedItem.Group == Timelines.videoLine)
                        {

                            // Maps the selected time axis item to its storyboard pictures; when
                            // two come back, the second becomes the current transition item.
                            PicItem[] picItems = GetPicItemsByTimeAxisViewItems(new TimeAxisViewItem[] { timeAxisNew1.SelectedItem });
                            // While isClickTransitions is set, the current storyboard picture is
                            // left unchanged.
                            if ((picItems[0] != null) && (isClickTransitions == false))
                            {
                                SmartMovie_PG.CurrPicItem = picItems[0];
                                if (picItems.Length == 2)
                                {
                                    SmartMovie_PG.CurrPicTranItem = picItems[1];
                                }
                                picItems[0].IsMouseDown = true;
                            }

                            if (!CheckInvoking)
                            {
                                Delete_IB.Enabled = true;
                                this.Play_IB.Visible = true;
                                Play_IB.Enabled = true;
                                Pause_IB.Visible = false;
                                this.Stop_IB.Enabled = false;
                            }
                            else
                            {
                                this.Pause_IB.Visible = true;
                                this.Pause_IB.Enabled = true;
                                this.Play_IB.Visible = false;
                                this.Play_IB.Enabled = false;

                            }
                        }
                        else
                        {
                            // A non-video selection has no storyboard picture, so playback is
                            // stopped, the tools are hidden, and the first video item becomes both
                            // the storyboard picture and the time axis selection.
                            SmartMovie_PG.CurrPicTranItem = null;
                            SmartMovie_PG.CurrPicItem = null;
                            this.Delete_IB.Enabled = false;
                            play_ViewItem = null;
                            this.Play_IB.Visible = true;
                            Play_IB.Enabled = false;
                            Pause_IB.Visible = false;
                            Pause_IB.Enabled = false;
                            ProgressBar_Scoll.Stop();
                            timer_TimeLine.Stop();
                            progressBar.CurrentSecond = 0;
                            PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                            Trim_IB.Visible = false;
                            Tran_IB.Visible = false;
                            Settings_IB.Visible = false;
                            EffectSetting_IB.Visible = false;
                            CropSetting_IB.Visible = false;
                            Videos_IB_Click(null, null);

                            PicItem[] picItems = GetPicItemsByTimeAxisViewItems(new TimeAxisViewItem[] { timeAxisNew1.VideoItems[0] });
                            if ((picItems[0] != null) && (isClickTransitions == false))
                            {
                                SmartMovie_PG.CurrPicItem = picItems[0];
                                if (picItems.Length == 2)
                                {
                                    SmartMovie_PG.CurrPicTranItem = picItems[1];
                                }
                                picItems[0].IsMouseDown = true;
                            }

                            this.play_ViewItem = this.timeAxisNew1.VideoItems[0];
                            this.timeAxisNew1.SelectedItem = this.timeAxisNew1.VideoItems[0];
                            Stop_IB.Enabled = false;
                        }
                    }
                    else if (isPreviewItem)
                    {
                        SmartMovie_PG.CurrPicTranItem = null;
                        SmartMovie_PG.CurrPicItem = null;
                        this.Delete_IB.Enabled = false;
                        this.Play_IB.Enabled = true;
                        Stop_IB.Enabled = false;
                    }
                    else
                    {
                        if (this.timeAxisNew1.VideoItems.Count > 0)
                        {
                            // Selects the first video item as both the storyboard picture and the
                            // time axis selection, and clears ParamLists.playerFilePath.
                            PicItem[] picItems = GetPicItemsByTimeAxisViewItems(new TimeAxisViewItem[] { timeAxisNew1.VideoItems[0] });
                            this.SmartMovie_PG.CurrPicItem = picItems[0];
                            this.SmartMovie_PG.CurrPicTranItem = picItems[1];
                            if (picItems[0] != null)
                                this.SmartMovie_PG.CurrPicItem.IsMouseDown = true;
                            this.Delete_IB.Enabled = true;
                            this.Play_IB.Enabled = true;
                            Play_IB.Visible = true;
                            this.Pause_IB.Visible = false;
                            this.Stop_IB.Enabled = true;
                            play_ViewItem = this.timeAxisNew1.VideoItems[0];
                            PublicUntility.ParamLists.playerFilePath = "";
                            this.timeAxisNew1.SelectedItem = this.play_ViewItem;
                        }
                        else
                        {
                            SmartMovie_PG.CurrPicTranItem = null;
                            SmartMovie_PG.CurrPicItem = null;
                            this.Delete_IB.Enabled = false;
                            this.play_ViewItem = null;
                            this.Play_IB.Enabled = false;
                            this.Stop_IB.Enabled = false;
                        }
                        // On this path the progress bar goes back to zero whether or not a video
                        // item was picked.
                        this.progressBar.CurrentSecond = 0;
                    }
                }
                else
                {
                    // With no video items the preview timers stop, the transport and tool buttons
                    // are disabled or hidden, and Videos_IB_Click runs with VideoSetting_IB as its
                    // sender.
                    this.ProgressBar_Scoll.Stop();
                    this.progressBar.CurrentSecond = 0;
                    this.timer_TimeLine.Stop();
                    SmartMovie_PG.CurrPicTranItem = null;
                    SmartMovie_PG.CurrPicItem = null;
                    this.play_ViewItem = null;
                    this.Delete_IB.Enabled = false;
                    this.Play_IB.Visible = true;
                    this.Play_IB.Enabled = false;
                    this.Pause_IB.Visible = false;
                    this.Stop_IB.Enabled = false;
                    this.CropSetting_IB.Visible = false;
                    this.Settings_IB.Visible = false;
                    this.Tran_IB.Visible = false;
                    this.progressBar.Enabled = false;
                    this.EffectSetting_IB.Visible = false;
                    Videos_IB_Click(VideoSetting_IB, null);
                }
                // Trim is hidden on every storyboard path, including after branches that left it
                // visible.
                Trim_IB.Visible = false;
            }
        
        }
        #endregion
    }
}
