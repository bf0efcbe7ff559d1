/*
 * Keeps an effect panel, subtitle templates and timeline items in step with a native editing
 * engine reached through NativeMethods. The panel handlers add, delete or clear effects on the
 * clip held in play_ViewItem. Each engine effect handle is stored as a string in the panel item's
 * Tag, so deletion can find the effect again. Moving or resizing timeline items turns pixel
 * positions into engine times through TimeProportion and pushes those times back to the engine.
 * Resizing enforces a minimum length of 1000000 time units and, for clips, the length and start of
 * the underlying media.
 */
using System;
namespace daltavik.client.VideoEditor
{
    using daltavik.Controls;
    using ProFile.Controls;
    using PublicUntility;
    using static PublicUntility.VideoBuilderEditor;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Timers;
    using System.Windows.Forms;
    using TimeAxisControl;
    using TimeAxisNew;
    using DorpStructR = TimeAxisNew.TimeAxisItem.DorpStructR;

    public partial class MainForm : Form
    {
        private void Add_IB_Click(object sender, EventArgs e)
        {
            // An effect is added only when a template file has been picked, a timeline item is
            // selected and the panel holds fewer than five effects.
            if (!string.IsNullOrEmpty(this.EffectFilePath) && (this.timeAxisNew1.SelectedItem != null) && (this.Displayed_PG.Controls.Count < 5))
            {
                string fileName = Path.GetFileName(this.EffectFilePath);
                this.Displayed_PG.SubItemCount = this.Displayed_PG.Width / 80;
                // The template's name and numeric id are read from Effect.xml by matching the icon
                // attribute against the picked file's name; the id is what the engine receives.
                string effectName = XmlFiles.GetXmlElementValue(Application.StartupPath + @"\Thumbnail\Effect\" + "Effect.xml", "Group", "Item", "icon", fileName, "name");
                string effectId = XmlFiles.GetXmlElementValue(Application.StartupPath + @"\Thumbnail\Effect\" + "Effect.xml", "Group", "Item", "icon", fileName, "id");
                // If an effect with the same name is already shown, nothing is added, so each
                // template appears on a clip at most once.
                foreach (PicTextTranItem item in this.Displayed_PG.Controls)
                {
                    if (item.ImageName.ToString() == effectName.ToString())
                    {
                        return;
                    }
                }
                PicTextTranItem effectItem = new PicTextTranItem(ThumbAsJPG(Image.FromFile(this.EffectFilePath), 77, 60, false), 77, 60, this.EffectFilePath, Path.GetFileNameWithoutExtension(this.EffectFilePath), this.EffectFilePath, 10.0, 2, 5, 14) {
                    PicItemType = PicTextTranItem.ItemType.Effect,
                    CurItemType = PicTextTranItem.ItemType.Effect,
                    XmlId = Convert.ToInt32(effectId)
                };
                effectItem.ItemClicks += new PicTextTranItem._ItemClicks(this.picItemBackGroupEffect_ItemClicks);
                effectItem.Name = Path.GetFileNameWithoutExtension(this.EffectFilePath);
                this.Displayed_PG.AddSubItem(effectItem);
                this.Displayed_PG.Refresh();
                // The effect is attached to the clip in play_ViewItem, which can differ from the
                // timeline's SelectedItem checked above.
                DorpStructR tag = (DorpStructR) this.play_ViewItem.Tag;
                int effectHandle = NativeMethods.VideoEdit_AddEffect(tag.itemId, Convert.ToInt32(effectId), 0L, 0L);
                // The engine's returned effect handle is kept as text in Tag; Remove_IB_Click and
                // Removeall_IB_Click parse it back to delete the effect.
                effectItem.Tag = effectHandle.ToString();
                // The new effect becomes the current panel selection, so Remove acts on it next.
                this.Displayed_PG.CurrobjPicGroup = effectItem;
                effectItem.IsMouseDown = true;
            }
        }
        private void Remove_IB_Click(object sender, EventArgs e)
        {
            if (this.Displayed_PG.CurrobjPicGroup != null)
            {
                DorpStructR tag = (DorpStructR) this.play_ViewItem.Tag;
                // The engine effect is deleted first, using the handle stored in Tag, and then the
                // panel entry is deleted by its ImageName.
                NativeMethods.VideoEdit_DelEffect(tag.itemId, Convert.ToInt32(this.Displayed_PG.CurrobjPicGroup.Tag.ToString()));
                this.Displayed_PG.deleteItem(this.Displayed_PG.CurrobjPicGroup.ImageName);
                // After a removal, the first remaining effect becomes selected so that
                // CurrobjPicGroup does not stay on the deleted entry; if none remain, nothing is
                // selected.
                if (this.Displayed_PG.Controls.Count > 0)
                {
                    PicTextTranItem item = this.Displayed_PG.Controls[0] as PicTextTranItem;
                    this.picItemBackGroupEffect_ItemClicks(item, null);
                    this.Displayed_PG.CurrobjPicGroup = item;
                    item.IsMouseDown = true;
                }
                else
                {
                    this.Displayed_PG.CurrobjPicGroup = null;
                }
            }
        }
        private void Removeall_IB_Click(object sender, EventArgs e)
        {
            if (this.play_ViewItem != null)
            {
                DorpStructR tag = (DorpStructR) this.play_ViewItem.Tag;
                NativeMethods.VideoEdit_GetEffectCount(tag.itemId);
                if (this.Displayed_PG.Controls.Count != 0)
                {
                    // The index is never advanced, so every pass takes the entry now at position
                    // 0; the loop depends on deleteItem taking that entry out of Controls.
                    int index = 0;
                    while (index < this.Displayed_PG.Controls.Count)
                    {
                        PicTextTranItem item = this.Displayed_PG.Controls[index] as PicTextTranItem;
                        // Each effect is removed from the engine through its stored handle before
                        // its panel entry is deleted.
                        NativeMethods.VideoEdit_DelEffect(tag.itemId, Convert.ToInt32(item.Tag.ToString()));
                        this.Displayed_PG.deleteItem(item.ImageName);
                    }
                }
            }
        }
        private void picEffectItemBackGroup_ItemClick(object sender, MouseEventArgs e)
        {
            PicTextTranItem item = sender as PicTextTranItem;
            // Remembers the clicked template's file so that Add_IB_Click knows which effect to
            // add.
            this.EffectFilePath = item.FilePath;
            // Selecting a text template stops engine playback and returns the controls to a
            // stopped state with no clip selected.
            if (item.CurItemType == PicTextTranItem.ItemType.TextSub)
            {
                NativeMethods.VideoEditAbort();
                this.CheckInvoking = false;
                this.Play_IB.Visible = true;
                this.Play_IB.Enabled = false;
                this.Pause_IB.Visible = false;
                this.Stop_IB.Enabled = false;
                this.timer_TimeLine.Stop();
                this.timeAxisNew1.NowTimeScale = 0L;
                this.ProgressBar_Scoll.Stop();
                this.progressBar.CurrentSecond = 0;
                this.progressBar.Enabled = false;
                this.play_ViewItem = null;
                this.timeAxisNew1.SelectedItem = null;
                // Edit and Preview stay usable only while the timeline still has items.
                if (this.timeAxisNew1.Items.Count > 0)
                {
                    this.Edit_IB.Enabled = true;
                    this.Preview_IB.Enabled = true;
                }
                this.SetPreviewEditButtonState(1);
                this.setControlVisible();
            }
        }
        private void itemtext_ItemClick(object sender, MouseEventArgs e)
        {
            PicTextItem item = sender as PicTextItem;
            if ((this.play_ViewItem != null) && (item != null))
            {
                // Playback is stopped before the subtitle item is replaced in the engine.
                this.Stop_IB_Click(null, null);
                DorpStructR tag = (DorpStructR) this.play_ViewItem.Tag;
                // The old item's text settings are taken out of dicTextSetting before its id is
                // dropped, so they can be applied again to the new item.
                SubtitleItem textSetting = ParamLists.dicTextSetting[tag.itemId];
                ParamLists.dicTextSetting.Remove(tag.itemId);
                NativeMethods.VideoEdit_DelSubTitleItem(tag.itemId);
                // The new subtitle item uses the clicked template's id from its Tag and keeps the
                // old item's start and end times, so only the look changes and the timing stays
                // the same.
                IntPtr itemId = NativeMethods.VideoEdit_AddSubTitleItem(Convert.ToInt32(item.Tag), tag.VideoStartTime, tag.VideoEndTime);
                tag.itemId = (int) itemId;
                tag.caption = Path.GetFileNameWithoutExtension(item.FilePath);
                tag.dorpImage = Image.FromFile(item.FilePath);
                tag.FilePath = item.FilePath;
                tag.ThumiPath = item.FilePath;
                // The updated tag is stored back on the view item so that later handlers read the
                // new engine id and file paths.
                this.play_ViewItem.Tag = tag;
                this.play_ViewItem.Text = tag.caption;
                this.play_ViewItem.Image = (Bitmap) Image.FromFile(item.FilePath);
                // The saved settings are filed under the new engine id, so dicTextSetting stays
                // keyed by the ids the engine currently holds.
                ParamLists.dicTextSetting.Add((int) itemId, textSetting);
                // Text and font name go to the engine as ANSI strings in unmanaged memory; every
                // other setting is then applied again in turn to the new item.
                IntPtr textPtr = Marshal.StringToHGlobalAnsi(textSetting.m_Text);
                NativeMethods.VideoEdit_setSubtitleEffectText(tag.itemId, textPtr);
                Marshal.FreeHGlobal(textPtr);
                IntPtr fontNamePtr = Marshal.StringToHGlobalAnsi(textSetting.m_FontName);
                NativeMethods.VideoEdit_setSubtitleEffectFontName(tag.itemId, fontNamePtr);
                Marshal.FreeHGlobal(fontNamePtr);
                NativeMethods.VideoEdit_setSubtitleEffectFontSize(tag.itemId, textSetting.m_FontSize);
                NativeMethods.VideoEdit_setSubtitleEffectFontStyle(tag.itemId, textSetting.m_FontStyle);
                NativeMethods.VideoEdit_setSubtitleEffectFontColor(tag.itemId, textSetting.m_FontColor);
                NativeMethods.VideoEdit_setSubtitleEffectBorderColor(tag.itemId, textSetting.m_BorderColor);
                NativeMethods.VideoEdit_setSubtitleEffectShadowColor(tag.itemId, textSetting.m_ShadowColor);
                NativeMethods.VideoEdit_setSubtitleEffectTextPosition(tag.itemId, textSetting.m_Left, textSetting.m_Top);
                NativeMethods.VideoEdit_setSubtitleEffectTextAlignment(tag.itemId, textSetting.m_Alignment);
                NativeMethods.VideoEdit_setSubtitleEffectLineAlignment(tag.itemId, textSetting.m_LineAlignment);
                NativeMethods.VideoEdit_setSubtitleEffectNoWrap(tag.itemId, textSetting.m_NoWrap);
                this.GetTextProperty(tag.itemId);
            }
            // Playback is restarted after every click, even when nothing was swapped.
            this.Play_IB_Click(null, null);
        }
        private void picItemBackGroupEffect_ItemClicks(PicTextTranItem CurrEffectItem, MouseEventArgs e)
        {
            this.Displayed_PG.CurrobjPicGroup = CurrEffectItem;
        }
        private void timeAxisNew1_ItemLocationChanged(object sender, ItemMovedEventArgs e)
        {
            TimeAxisViewItem tavi = e.Tavi;
            if ((tavi != null) && (tavi.Group == Timelines.videoLine))
            {
                // For a move within the video track, the transitions on the clip before the old
                // slot and on the clip at the new slot have their lengths recomputed; for a newly
                // inserted clip, only the transition on the clip before it is recomputed.
                if (e.OldIndex != -1)
                {
                    if ((e.OldIndex != 0) && (this.timeAxisNew1.VideoItems[e.OldIndex - 1].Tramsition != null))
                    {
                        this.FitTranLength(this.timeAxisNew1.VideoItems[e.OldIndex - 1], this.timeAxisNew1.VideoItems[e.OldIndex - 1].Tramsition);
                    }
                    if ((e.NowIndex != -1) && (this.timeAxisNew1.VideoItems[e.NowIndex].Tramsition != null))
                    {
                        this.FitTranLength(this.timeAxisNew1.VideoItems[e.NowIndex], this.timeAxisNew1.VideoItems[e.NowIndex].Tramsition);
                    }
                }
                else if (((e.NowIndex != -1) && (e.NowIndex != 0)) && (this.timeAxisNew1.VideoItems[e.NowIndex - 1].Tramsition != null))
                {
                    this.FitTranLength(this.timeAxisNew1.VideoItems[e.NowIndex - 1], this.timeAxisNew1.VideoItems[e.NowIndex - 1].Tramsition);
                }
            }
            // Both checks need an index above 0 whose predecessor is below 0, which cannot happen,
            // so firstIndex stays 0 and the loop below re-times every video clip from the first.
            int firstIndex = 0;
            if ((e.OldIndex > 0) && ((e.OldIndex - 1) < firstIndex))
            {
                firstIndex = e.OldIndex - 1;
            }
            if ((e.NowIndex > 0) && ((e.NowIndex - 1) < firstIndex))
            {
                firstIndex = e.NowIndex - 1;
            }
            if (tavi.Group == Timelines.videoLine)
            {
                for (int j = firstIndex; j < this.timeAxisNew1.VideoItems.Count; j++)
                {
                    DorpStructR tag = (DorpStructR) this.timeAxisNew1.VideoItems[j].Tag;
                    long mediaStartTime = this.GetStartTimeByItem(this.timeAxisNew1.VideoItems[j]);
                    long mediaEndTime = this.GetEndTimeByItem(this.timeAxisNew1.VideoItems[j]);
                    // Each clip's engine time comes from its current timeline position, and the
                    // new start and end times are written into its tag.
                    NativeMethods.VideoEdit_SetVideoTime(tag.itemId, tag.MediaStartPos, mediaStartTime, mediaEndTime);
                    tag.VideoStartTime = mediaStartTime;
                    tag.VideoEndTime = mediaEndTime;
                    if (this.timeAxisNew1.VideoItems[j].Tramsition != null)
                    {
                        // A transition sits at the end of its clip. With an end of 10000000 and a
                        // transition length of 2000000, it spans 8000000 to 10000000.
                        mediaStartTime = tag.VideoEndTime - this.timeAxisNew1.VideoItems[j].Tramsition.VideoTimeLength;
                        mediaEndTime = tag.VideoEndTime;
                        this.timeAxisNew1.VideoItems[j].Tramsition.MediaTime = mediaStartTime;
                        NativeMethods.VideoEdit_SetTranition(this.timeAxisNew1.VideoItems[j].Tramsition.ItemId, mediaStartTime, mediaEndTime);
                    }
                    this.timeAxisNew1.VideoItems[j].Tag = tag;
                }
                // Called once after all clips and transitions have been re-timed.
                this.UpdateSmartMovieByTimelines();
            }
            else
            {
                DorpStructR itemTag = (DorpStructR) tavi.Tag;
                // For text and other non-video items, time is the pixel offset past ItemHiddenLeft
                // multiplied by TimeProportion. With Left 300, ItemHiddenLeft 100, Width 50 and
                // TimeProportion 10000, the item spans 2000000 to 2500000.
                long startTime = (tavi.Left - this.timeAxisNew1.ItemHiddenLeft) * this.timeAxisNew1.TimeProportion;
                long endTime = ((tavi.Left - this.timeAxisNew1.ItemHiddenLeft) + tavi.Width) * this.timeAxisNew1.TimeProportion;
                itemTag.VideoStartTime = startTime;
                itemTag.VideoEndTime = endTime;
                tavi.Tag = itemTag;
                // Subtitles are timed through the subtitle call, while other items keep their
                // MediaStartPos.
                if (tavi.Group == Timelines.subtitleLine)
                {
                    NativeMethods.VideoEdit_setSubTitleTime(itemTag.itemId, startTime, endTime);
                }
                else
                {
                    NativeMethods.VideoEdit_SetVideoTime(itemTag.itemId, itemTag.MediaStartPos, startTime, endTime);
                }
            }
            // Refreshes the selected item's source times after any move.
            if (this.timeAxisNew1.SelectedItem != null)
            {
                this.SetTimeToItemSource(this.timeAxisNew1.SelectedItem);
            }
        }
        private void timeAxisNew1_Tensiling(object sender, TensileEventArgs e)
        {
            TimeAxisViewItem item = sender as TimeAxisViewItem;
            DorpStructR tag = (DorpStructR) item.Tag;
            if (item != null)
            {
                // A changed left value means the left edge is being dragged; the right edge stays
                // fixed because every change to ChangeLeft is offset in ChangeWidth.
                if (e.ChangeLeft != item.Left)
                {
                    // A clip that is neither text nor a still image cannot start before its media
                    // does. With Left 500, MediaStartPos 2000000 and TimeProportion 10000, the
                    // limit is pixel 300; a drag to 250 gives overshoot 50, so the item becomes left 300
                    // and 50 pixels narrower.
                    if (((item.Group != Timelines.subtitleLine) && (tag.sourcetype != TimeAxisItem.SourceType.Image)) && ((tag.MediaStartPos + ((e.ChangeLeft - item.Left) * this.timeAxisNew1.TimeProportion)) < 0L))
                    {
                        int overshoot = (item.Left - ((int) (tag.MediaStartPos / this.timeAxisNew1.TimeProportion))) - e.ChangeLeft;
                        e.ChangeLeft += overshoot;
                        e.ChangeWidth -= overshoot;
                    }
                    // An item shorter than 1000000 time units is widened to that length by moving
                    // its left edge back. With TimeProportion 10000 the minimum is 100 pixels, so
                    // a width of 60 gains 40.
                    if ((e.ChangeWidth * this.timeAxisNew1.TimeProportion) < NativeConstants.MEDIA_TIME_UNITS)
                    {
                        int shortfall = (((int) (NativeConstants.MEDIA_TIME_UNITS / this.timeAxisNew1.TimeProportion))) - e.ChangeWidth;
                        e.ChangeLeft -= shortfall;
                        e.ChangeWidth += shortfall;
                    }
                }
                else
                {
                    // When the right edge is dragged, a clip that is neither text nor a still
                    // image cannot run longer than the media left after its start MediaStartPos;
                    // VideoTimeLenght is scaled by 1000000 to match timeline time units.
                    if (((item.Group != Timelines.subtitleLine) && (tag.sourcetype != TimeAxisItem.SourceType.Image)) && ((e.ChangeWidth * this.timeAxisNew1.TimeProportion) > (tag.VideoTimeLenght * 1000000L - tag.MediaStartPos)))
                    {
                        e.ChangeWidth = (int) ((tag.VideoTimeLenght * 1000000L - tag.MediaStartPos) / this.timeAxisNew1.TimeProportion);
                    }
                    // The same 1000000-unit minimum applies when the right edge is dragged.
                    if ((e.ChangeWidth * this.timeAxisNew1.TimeProportion) < NativeConstants.MEDIA_TIME_UNITS)
                    {
                        e.ChangeWidth = ((int) (NativeConstants.MEDIA_TIME_UNITS / this.timeAxisNew1.TimeProportion));
                    }
                }
            }
            // Shows the item's new length, converting time units back to whole seconds by dividing
            // by 1000000.
            this.lblTotal.Text = ParamLists.returnFullTimes(e.ChangeWidth * this.timeAxisNew1.TimeProportion / NativeConstants.MEDIA_TIME_UNITS);
        }
    }
}
