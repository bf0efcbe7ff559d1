/*
 * Drives the preview player's transport: seeking from the progress bar, a periodic tick that
 * copies the native renderer's position into the bar and time labels, and the play and pause
 * buttons. Three playback sources are checked in priority order: a standalone file in
 * ParamLists.playerFilePath, a whole-timeline preview when isPreviewItem is set, and a single timeline
 * item in play_ViewItem. The handlers share CheckInvoking (renderer already opened), isPlayer
 * (playing or paused), isDropping and the two timers, and these decide whether a handler opens the
 * media again or only seeks and resumes. Native times count 1,000,000 units per second and are
 * divided down to the whole seconds the progress bar shows.
 */
using PublicUntility;
using static PublicUntility.VideoBuilderEditor;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TimeAxisControl;
using TimeAxisNew;
namespace daltavik.client.VideoEditor
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Both timers are stopped first so the tick handler cannot overwrite CurrentSecond while
		/// the seek is applied; they are restarted further down according to isPlayer.
		/// </summary>
		private void progressBar_ScrollLocationChanged(object sender, EventArgs e)
		{
			this.ProgressBar_Scoll.Stop();
			this.timer_TimeLine.Stop();
			if (!string.IsNullOrEmpty(ParamLists.playerFilePath))
			{
				// The file branch does nothing while Images_IB has a normal image equal to its
				// hover image; with no normal image set, the seek goes ahead.
				if (this.Images_IB.NormalImage == null || this.Images_IB.NormalImage != this.Images_IB.HoverImage)
				{
					// The renderer is opened only once per source; CheckInvoking records that
					// VideoEdit_Play already ran, so later position changes only seek.
					if (!this.CheckInvoking)
					{
						DECODER_INFO media = MediaInfoManager.GetMediaInfo(ParamLists.playerFilePath);
						IntPtr pwMedia = Marshal.AllocHGlobal(Marshal.SizeOf(media));
						Marshal.StructureToPtr(media, pwMedia, true);
						Marshal.FreeHGlobal(pwMedia);
						// The path goes through TrimString together with its UTF-16 byte count,
						// the decoder info is passed by reference, and frames are drawn into
						// Player_Panel.
						NativeMethods.VideoEdit_Play(ParamLists.TrimString(ParamLists.playerFilePath, Encoding.Unicode.GetByteCount(ParamLists.playerFilePath)), ref media, this.Player_Panel.Handle, 0);
						// The duration arrives in native units, so 95,000,000 becomes VideoSecond
						// 95, which returnFullTimes formats for lblTotal.
						this.progressBar.VideoSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / 1000000);
						this.lblTotal.Text = ParamLists.returnFullTimes(this.progressBar.VideoSecond);
						this.CheckInvoking = true;
					}
					// The seek target is the bar's whole second scaled to native units, so second
					// 12 becomes 12,000,000.
					NativeMethods.VideoEditRenderSeek((long)this.progressBar.CurrentSecond * 1000000);
					// A seek while paused pauses the renderer again and shows Play; a seek while
					// playing only swaps the buttons to show Pause.
					if (!this.isPlayer)
					{
						NativeMethods.VideoEditRenderPause();
						this.Play_IB.Visible = true;
						this.Pause_IB.Enabled = false;
						this.Pause_IB.Visible = false;
					}
					else
					{
						this.Pause_IB.Enabled = true;
						this.Pause_IB.Visible = true;
						this.Play_IB.Visible = false;
					}
					this.Stop_IB.Enabled = true;
					this.ProgressBar_Scoll.Start();
				}
			}
			else if (this.isPreviewItem)
			{
				// In whole-timeline preview the bar's seconds map straight onto timeline time, so
				// the same value moves the timeline cursor unless isDropping is set, in which case
				// NowTimeScale is left as it is.
				NativeMethods.VideoEditRenderSeek((long)this.progressBar.CurrentSecond * 1000000);
				if (!this.isDropping)
				{
					this.timeAxisNew1.NowTimeScale = (long)this.progressBar.CurrentSecond * 1000000;
				}
				// The renderer is resumed after the seek; when not playing, Pause_IB_Click pauses
				// it again and also runs one tick to refresh the bar and labels.
				NativeMethods.VideoEditRenderResume();
				if (!this.isPlayer)
				{
					this.Pause_IB_Click(null, null);
				}
				else
				{
					this.ProgressBar_Scoll.Start();
				}
				this.timer_TimeLine.Start();
			}
			else if (this.play_ViewItem != null)
			{
				// For a single timeline item the renderer is set up only while CheckInvoking is
				// false, and the render call is chosen by the item's track group.
				if (!this.CheckInvoking)
				{
					if (this.play_ViewItem != null)
					{
						int result = 0;
						// Tag is cast directly, so an item whose Tag is not a DorpStructR throws
						// InvalidCastException here.
						TimeAxisItem.DorpStructR itemTag = (TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
						DECODER_INFO itemMedia = MediaInfoManager.GetMediaInfo(itemTag.FilePath);
						if (this.play_ViewItem.Group == Timelines.videoLine || this.play_ViewItem.Group == Timelines.audioLine)
						{
							// With the crop, effect and setting panels all hidden, the item
							// renders into Player_Panel alone; with any of them shown, it renders
							// into Panel_CropSettingList and Player_Panel is passed as the second
							// handle.
							if (!this.Panel_CropSetting.Visible && !this.Panel_EffectSetting.Visible && !this.Panel_Setting.Visible)
							{
								result = NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 2, this.Player_Panel.Handle, IntPtr.Zero);
							}
							else
							{
								result = NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 2, this.Panel_CropSettingList.Handle, this.Player_Panel.Handle);
							}
							// A nonzero result means the render call failed; the handler returns at
							// once, leaving both timers stopped and isDropping as it was.
							if (result != 0)
							{
								return;
							}
							if (this.play_ViewItem.Group == Timelines.videoLine)
							{
								int x = 0;
								int y = 0;
								int h = 0;
								int w = 0;
								// The crop values come back into x, y, h, w in that order and are
								// passed to VideoEdit_SetCropRect in the same order.
								NativeMethods.VideoEdit_GetCropRect(itemTag.itemId, ref x, ref y, ref h, ref w);
								// Zero h and w count as an unset crop, which then defaults to the
								// panel's full size at the returned x and y.
								if (h == 0 && w == 0)
								{
									result = NativeMethods.VideoEdit_SetCropRect(itemTag.itemId, x, y, this.Player_Panel.Width, this.Player_Panel.Height);
								}
								else
								{
									result = NativeMethods.VideoEdit_SetCropRect(itemTag.itemId, x, y, h, w);
								}
							}
						}
						else if (this.play_ViewItem.Group == Timelines.imageLine)
						{
							if (!this.Panel_CropSetting.Visible)
							{
								int left = 0;
								int top = 0;
								int width = 0;
								int height = 0;
								NativeMethods.VideoEdit_GetShowRect(itemTag.itemId, ref left, ref top, ref width, ref height);
								// An all-zero show rectangle counts as unset; a default is fitted
								// inside half the panel with the image's aspect ratio kept, then
								// centred.
								if (left == 0 && top == 0 && width == 0 && height == 0)
								{
									width = this.Player_Panel.Width / 2;
									height = this.Player_Panel.Height / 2;
									// Example: an 800x600 panel gives a 400x300 box; a 1920x1080
									// image has 1920*300 > 1080*400, so height = 1080*400/1920 =
									// 225, left = 200 and top = 187.
									if (itemMedia.m_Width * height > itemMedia.m_Height * width)
									{
										// The divisor falls back to 1 when the media reports zero
										// width, which avoids a DivideByZeroException; the same
										// holds for zero height below.
										height = itemMedia.m_Height * width / ((itemMedia.m_Width == 0) ? 1 : itemMedia.m_Width);
									}
									else
									{
										width = itemMedia.m_Width * height / ((itemMedia.m_Height == 0) ? 1 : itemMedia.m_Height);
									}
									left = (this.Player_Panel.Width - width) / 2;
									top = (this.Player_Panel.Height - height) / 2;
									NativeMethods.VideoEdit_SetShowRect(itemTag.itemId, left, top, width, height);
								}
								result = NativeMethods.VideoEditRender2(itemTag.itemId, this.Player_Panel.Handle);
							}
							else
							{
								result = NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 1, this.Panel_CropSettingList.Handle, this.Player_Panel.Handle);
							}
						}
						else if (this.play_ViewItem.Group == Timelines.subtitleLine)
						{
							// A subtitle-line item renders from the current cursor position NowTimeScale up to
							// the item's end time.
							result = NativeMethods.VideoEditRender3(this.timeAxisNew1.NowTimeScale, this.GetEndTimeByItem(this.play_ViewItem), this.Player_Panel.Handle, IntPtr.Zero);
						}
					}
					this.CheckInvoking = true;
				}
				// The seek position is the item's start plus the bar offset, so a start of
				// 30,000,000 and bar second 5 give 35,000,000.
				NativeMethods.VideoEditRenderSeek(this.GetStartTimeByItem(this.play_ViewItem) + (long)this.progressBar.CurrentSecond * 1000000);
				NativeMethods.VideoEditRenderResume();
				// Item length comes from its pixel width times TimeProportion, the native units
				// per pixel: 200 px at 250,000 gives 50,000,000, so 50 seconds.
				this.progressBar.VideoSecond = (int)(this.play_ViewItem.Width * this.timeAxisNew1.TimeProportion / 1000000);
				this.lblTotal.Text = ParamLists.returnFullTimes(this.progressBar.VideoSecond);
				this.lblTime.Text = ParamLists.returnFullTimes(this.progressBar.CurrentSecond) + "/";
				// Here a paused player stops both timers; a playing one restarts them, and
				// timer_TimeLine is started again below in either case.
				if (!this.isPlayer)
				{
					NativeMethods.VideoEditRenderPause();
					this.Play_IB.Visible = true;
					this.Pause_IB.Visible = false;
					this.Pause_IB.Enabled = false;
					this.timer_TimeLine.Stop();
					this.ProgressBar_Scoll.Stop();
				}
				else
				{
					this.Pause_IB.Visible = true;
					this.Pause_IB.Enabled = true;
					this.Play_IB.Visible = false;
					this.timer_TimeLine.Start();
					this.ProgressBar_Scoll.Start();
				}
				this.Stop_IB.Enabled = true;
				if (!this.isDropping)
				{
					this.timeAxisNew1.NowTimeScale = this.GetStartTimeByItem(this.play_ViewItem) + (long)this.progressBar.CurrentSecond * 1000000;
				}
				this.timer_TimeLine.Start();
			}
			// isDropping is cleared at the end of every call that reaches this line, so it
			// suppresses the cursor update for one position change only; the early return on a
			// failed render skips this.
			this.isDropping = false;
		}

		private void progressBar_MouseDown(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Only a playing standalone file reacts to the release: the renderer resumes,
		/// progressBar.IsMove is cleared and Pause is shown again.
		/// </summary>
		private void progressBar_MouseUp(object sender, MouseEventArgs e)
		{
			if (!string.IsNullOrEmpty(ParamLists.playerFilePath) && this.isPlayer)
			{
				NativeMethods.VideoEditRenderResume();
				this.progressBar.IsMove = false;
				this.Pause_IB.Visible = true;
				this.Play_IB.Visible = false;
				this.Stop_IB.Enabled = true;
			}
		}

		/// <summary>
		/// Copies the renderer position into the bar and labels, then runs end detection;
		/// previousSecond keeps the earlier second so a jump back to 0 can be told apart from a
		/// real start.
		/// </summary>
		private void ProgressBar_Scoll_Tick(object sender, EventArgs e)
		{
			int previousSecond = 0;
			if (this.isPreviewItem || !string.IsNullOrEmpty(ParamLists.playerFilePath))
			{
				// Image files have no renderer clock, so CurrentSecond just rises by one per tick;
				// previousSecond then equals it and only the reached-the-end test below can
				// fire.
				if (ParamLists.picExNameArr.Contains(Path.GetExtension(ParamLists.playerFilePath)))
				{
					this.progressBar.CurrentSecond++;
					this.lblTime.Text = ParamLists.returnFullTimes(this.progressBar.CurrentSecond) + "/";
					previousSecond = this.progressBar.CurrentSecond;
				}
				else
				{
					this.progressBar.VideoSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / 1000000);
					// The previous second is saved before the renderer is read, so that a wrap
					// from, for example, 40 back to 0 is caught below.
					previousSecond = this.progressBar.CurrentSecond;
					this.progressBar.CurrentSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetCurrent() / 1000000);
					this.lblTime.Text = ParamLists.returnFullTimes(this.progressBar.CurrentSecond) + "/";
				}
			}
			else if (this.play_ViewItem != null)
			{
				// For a single item, duration and position are measured from the item's start: a
				// duration of 60,000,000 and a start of 20,000,000 give 40 seconds.
				this.progressBar.VideoSecond = Convert.ToInt32((NativeMethods.VideoEditRenderGetDuration() - this.GetStartTimeByItem(this.play_ViewItem)) / 1000000);
				long current = 0L;
				// When nothing is playing, current stays 0, so elapsed goes negative and is
				// clamped to 0.
				if (NativeMethods.IsPlaying)
				{
					current = NativeMethods.VideoEditRenderGetCurrent();
				}
				long elapsed = current - this.GetStartTimeByItem(this.play_ViewItem);
				if (elapsed < 0L)
				{
					elapsed = 0L;
				}
				this.progressBar.CurrentSecond = Convert.ToInt32(elapsed / 1000000);
				previousSecond = this.progressBar.CurrentSecond;
				this.lblTime.Text = ParamLists.returnFullTimes(this.progressBar.CurrentSecond) + "/";
			}
			// Playback counts as ended when the second fell back to 0 from a higher value, or when
			// it reached VideoSecond, for example 5 == 5 on an image.
			if ((this.progressBar.CurrentSecond < previousSecond && this.progressBar.CurrentSecond == 0) || this.progressBar.VideoSecond == this.progressBar.CurrentSecond)
			{
				if (!string.IsNullOrEmpty(ParamLists.playerFilePath))
				{
					if (!string.IsNullOrEmpty(ParamLists.playerFilePath))
					{
						this.ProgressBar_Scoll.Stop();
						this.progressBar.CurrentSecond = 0;
						this.isPreviewTimeLineItem = false;
						// At the end of a video file the player is opened again at the start; an
						// image file needs no renderer.
						if (!ParamLists.picExNameArr.Contains(Path.GetExtension(ParamLists.playerFilePath)))
						{
							DECODER_INFO media = MediaInfoManager.GetMediaInfo(ParamLists.playerFilePath);
							IntPtr pwMedia = Marshal.AllocHGlobal(Marshal.SizeOf(media));
							Marshal.StructureToPtr(media, pwMedia, true);
							NativeMethods.VideoEdit_Play(ParamLists.TrimString(ParamLists.playerFilePath, Encoding.Unicode.GetByteCount(ParamLists.playerFilePath)), ref media, this.Player_Panel.Handle, 0);
						}
						this.Play_IB.Visible = true;
						this.Pause_IB.Visible = false;
						this.Pause_IB.Visible = false;
						this.isPlayer = true;
						this.lblTime.Text = "00:00:00/";
					}
				}
				else
				{
					// At the end of a timeline source, a whole-timeline preview is rendered again
					// from 0 and paused, while a single item is rendered again and the cursor
					// returns to its left edge.
					this.isPreviewTimeLineItem = false;
					if (this.play_ViewItem != null)
					{
						if (this.isPreviewItem)
						{
							NativeMethods.VideoEditRender(0L, this.Player_Panel.Handle, IntPtr.Zero);
							NativeMethods.VideoEditRenderPause();
							this.progressBar.VideoSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / 1000000);
							this.progressBar.CurrentSecond = 0;
							this.timeAxisNew1.NowTimeScale = 0L;
							this.ProgressBar_Scoll.Stop();
							this.timer_TimeLine.Stop();
							this.Play_IB.Visible = true;
							this.Play_IB.Enabled = true;
							this.Pause_IB.Enabled = false;
							this.Pause_IB.Visible = false;
							this.isPlayer = false;
							this.lblTime.Text = "00:00:00/";
							this.lblTotal.Text = ParamLists.returnFullTimes(this.progressBar.VideoSecond);
						}
						else
						{
							TimeAxisItem.DorpStructR itemTag = (TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
							if (this.play_ViewItem.Group == Timelines.videoLine || this.play_ViewItem.Group == Timelines.audioLine)
							{
								if (!this.Panel_CropSetting.Visible && !this.Panel_EffectSetting.Visible && !this.Panel_Setting.Visible)
								{
									NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 1, this.Player_Panel.Handle, IntPtr.Zero);
								}
								else
								{
									NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 1, this.Panel_CropSettingList.Handle, this.Player_Panel.Handle);
								}
							}
							else if (this.play_ViewItem.Group == Timelines.imageLine)
							{
								if (!this.Panel_CropSetting.Visible)
								{
									int left = 0;
									int top = 0;
									int width = 0;
									int height = 0;
									NativeMethods.VideoEdit_GetShowRect(itemTag.itemId, ref left, ref top, ref width, ref height);
									if (left == 0 && top == 0 && width == 0 && height == 0)
									{
										// This default uses a quarter offset and half size without
										// aspect fitting: an 800x600 panel gives 200, 150, 400,
										// 300.
										NativeMethods.VideoEdit_SetShowRect(itemTag.itemId, this.Player_Panel.Width / 4, this.Player_Panel.Height / 4, this.Player_Panel.Width / 2, this.Player_Panel.Height / 2);
									}
									NativeMethods.VideoEditRender2(itemTag.itemId, this.Player_Panel.Handle);
								}
								else
								{
									NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 1, this.Panel_CropSettingList.Handle, this.Player_Panel.Handle);
								}
							}
							else if (this.play_ViewItem.Group == Timelines.subtitleLine)
							{
								NativeMethods.VideoEditRender3(this.GetStartTimeByItem(this.play_ViewItem), this.GetEndTimeByItem(this.play_ViewItem), this.Player_Panel.Handle, IntPtr.Zero);
							}
							// The cursor goes to the item's left edge less the hidden scroll
							// offset, in native units: Left 500, ItemHiddenLeft 100 and
							// TimeProportion 250,000 give 100,000,000.
							this.timeAxisNew1.NowTimeScale = (this.play_ViewItem.Left - this.timeAxisNew1.ItemHiddenLeft) * this.timeAxisNew1.TimeProportion;
							this.progressBar.CurrentSecond = 0;
						}
					}
					else if (this.isPreviewItem)
					{
						NativeMethods.VideoEditRender(0L, this.Player_Panel.Handle, IntPtr.Zero);
						NativeMethods.VideoEditRenderPause();
						this.progressBar.VideoSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / 1000000);
						this.progressBar.CurrentSecond = 0;
						this.timeAxisNew1.NowTimeScale = 0L;
						this.ProgressBar_Scoll.Stop();
						this.timer_TimeLine.Stop();
						this.Play_IB.Visible = true;
						this.Play_IB.Enabled = true;
						this.Pause_IB.Enabled = false;
						this.Pause_IB.Visible = false;
						this.isPlayer = false;
						this.lblTime.Text = "00:00:00/";
						this.lblTotal.Text = ParamLists.returnFullTimes(this.progressBar.VideoSecond);
					}
				}
			}
		}

		/// <summary>
		/// Both the axis location and the mouse location pass through PointToClient before the
		/// containment test, and the result is true when the point lies inside the axis rectangle.
		/// </summary>
		private bool IsEnter(MouseEventArgs e)
		{
			bool isInside = false;
			Rectangle axisBounds = new Rectangle(base.PointToClient(this.timeAxisNew1.Location), this.timeAxisNew1.Size);
			if (axisBounds.Contains(base.PointToClient(e.Location)))
			{
				isInside = true;
			}
			return isInside;
		}

		/// <summary>
		/// An image file is shown as the zoomed panel background with a fixed 5-second length,
		/// which the tick handler counts up; it returns before the shared tail, so the background
		/// stays.
		/// </summary>
		private void Play_IB_Click(object sender, EventArgs e)
		{
			int result = 0;
			if (!string.IsNullOrEmpty(ParamLists.playerFilePath))
			{
				if (ParamLists.picExNameArr.Contains(Path.GetExtension(ParamLists.playerFilePath)))
				{
					this.isDisablePlayerPanel = true;
					if (this.isDisablePlayerPanel)
					{
						this.Player_Panel.BackgroundImage = Image.FromFile(ParamLists.playerFilePath);
						this.Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
					}
					this.progressBar.VideoSecond = 5;
					this.lblTotal.Text = "00:00:05";
					this.ProgressBar_Scoll.Start();
					this.Pause_IB.Visible = true;
					this.Pause_IB.Enabled = true;
					this.Play_IB.Visible = false;
					this.Stop_IB.Enabled = true;
					this.progressBar.Enabled = true;
					return;
				}
				// A paused source that is already open only resumes; otherwise the file is opened
				// from scratch.
				if (!this.isPlayer && this.CheckInvoking)
				{
					if (!ParamLists.picExNameArr.Contains(Path.GetExtension(ParamLists.playerFilePath)))
					{
						NativeMethods.VideoEditRenderResume();
					}
				}
				else
				{
					if (ParamLists.picExNameArr.Contains(Path.GetExtension(ParamLists.playerFilePath)))
					{
						this.progressBar.VideoSecond = 5;
						this.lblTotal.Text = "00:00:05";
						this.Pause_IB.Visible = true;
						this.Pause_IB.Enabled = true;
						this.Play_IB.Visible = false;
						this.progressBar.Enabled = true;
						this.Stop_IB.Enabled = true;
						return;
					}
					DECODER_INFO media = MediaInfoManager.GetMediaInfo(ParamLists.playerFilePath);
					IntPtr pwMedia = Marshal.AllocHGlobal(Marshal.SizeOf(media));
					Marshal.StructureToPtr(media, pwMedia, true);
					result = NativeMethods.VideoEdit_Play(ParamLists.TrimString(ParamLists.playerFilePath, Encoding.Unicode.GetByteCount(ParamLists.playerFilePath)), ref media, this.Player_Panel.Handle, 0);
					// A nonzero result from VideoEdit_Play returns before any button or state
					// changes, so Play stays visible.
					if (result != 0)
					{
						return;
					}
					this.CheckInvoking = true;
					this.progressBar.VideoSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / 1000000);
					this.lblTotal.Text = ParamLists.returnFullTimes(this.progressBar.VideoSecond);
					// At bar second 0 the renderer is sent back to the very start explicitly.
					if (this.progressBar.CurrentSecond == 0)
					{
						NativeMethods.VideoEditRenderSeek(0L);
					}
				}
			}
			else if (!this.isPlayer && this.CheckInvoking)
			{
				// When resuming a timeline source at bar second 0, the renderer first seeks to the
				// cursor position NowTimeScale.
				if (this.play_ViewItem != null)
				{
					if (this.progressBar.CurrentSecond == 0)
					{
						NativeMethods.VideoEditRenderSeek(this.timeAxisNew1.NowTimeScale);
					}
					if (this.isPreviewItem)
					{
						this.progressBar.VideoSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / 1000000);
					}
					else
					{
						this.progressBar.VideoSecond = Convert.ToInt32((NativeMethods.VideoEditRenderGetDuration() - this.GetStartTimeByItem(this.play_ViewItem)) / 1000000);
					}
					this.lblTotal.Text = ParamLists.returnFullTimes(this.progressBar.VideoSecond);
				}
				NativeMethods.VideoEditRenderResume();
				this.timer_TimeLine.Start();
			}
			else
			{
				if (this.isPreviewItem)
				{
					// A whole-timeline preview is rendered from the current cursor position, and a
					// failure returns before the timers start.
					result = NativeMethods.VideoEditRender(this.timeAxisNew1.NowTimeScale, this.Player_Panel.Handle, IntPtr.Zero);
					if (result != 0)
					{
						return;
					}
					this.progressBar.VideoSecond = Convert.ToInt32(NativeMethods.VideoEditRenderGetDuration() / 1000000);
					this.lblTotal.Text = ParamLists.returnFullTimes(this.progressBar.VideoSecond);
					this.timer_TimeLine.Start();
				}
				else if (this.play_ViewItem != null)
				{
					TimeAxisItem.DorpStructR itemTag = (TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					DECODER_INFO itemMedia = MediaInfoManager.GetMediaInfo(itemTag.FilePath);
					if (this.play_ViewItem.Group == Timelines.videoLine || this.play_ViewItem.Group == Timelines.audioLine)
					{
						if (!this.Panel_CropSetting.Visible && !this.Panel_Setting.Visible && !this.Panel_EffectSetting.Visible)
						{
							result = NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 2, this.Player_Panel.Handle, IntPtr.Zero);
						}
						else
						{
							result = NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 2, this.Panel_CropSettingList.Handle, this.Player_Panel.Handle);
						}
						if (result != 0)
						{
							return;
						}
						if (this.play_ViewItem.Group == Timelines.videoLine)
						{
							int left = 0;
							int top = 0;
							int width = 0;
							int height = 0;
							NativeMethods.VideoEdit_GetCropRect(itemTag.itemId, ref left, ref top, ref width, ref height);
						}
					}
					else if (this.play_ViewItem.Group == Timelines.imageLine)
					{
						if (!this.Panel_CropSetting.Visible)
						{
							int left = 0;
							int top = 0;
							int width = 0;
							int height = 0;
							NativeMethods.VideoEdit_GetShowRect(itemTag.itemId, ref left, ref top, ref width, ref height);
							// An unset (all-zero) rectangle is replaced by the aspect-fitted,
							// centred box from half the panel, computed as in the seek handler.
							if (left == 0 && top == 0 && width == 0 && height == 0)
							{
								width = this.Player_Panel.Width / 2;
								height = this.Player_Panel.Height / 2;
								if (itemMedia.m_Width * height > itemMedia.m_Height * width)
								{
									height = itemMedia.m_Height * width / ((itemMedia.m_Width == 0) ? 1 : itemMedia.m_Width);
								}
								else
								{
									width = itemMedia.m_Width * height / ((itemMedia.m_Height == 0) ? 1 : itemMedia.m_Height);
								}
								left = (this.Player_Panel.Width - width) / 2;
								top = (this.Player_Panel.Height - height) / 2;
								NativeMethods.VideoEdit_SetShowRect(itemTag.itemId, left, top, width, height);
							}
							result = NativeMethods.VideoEditRender2(itemTag.itemId, this.Player_Panel.Handle);
						}
						else
						{
							result = NativeMethods.VideoEditRender_Item2(itemTag.itemId, (this.play_ViewItem.Group == Timelines.videoLine) ? 0 : 1, this.Panel_CropSettingList.Handle, this.Player_Panel.Handle);
						}
					}
					else if (this.play_ViewItem.Group == Timelines.subtitleLine)
					{
						result = NativeMethods.VideoEditRender3(this.timeAxisNew1.NowTimeScale, this.GetEndTimeByItem(this.play_ViewItem), this.Player_Panel.Handle, IntPtr.Zero);
					}
					// A failed item render returns before VideoSecond is set, so the bar keeps its
					// earlier length.
					if (result != 0)
					{
						return;
					}
					this.progressBar.VideoSecond = Convert.ToInt32(this.play_ViewItem.Width * this.timeAxisNew1.TimeProportion / 1000000);
					this.lblTotal.Text = ParamLists.returnFullTimes(this.progressBar.VideoSecond);
					this.timer_TimeLine.Start();
				}
				this.CheckInvoking = true;
			}
			// Every path that gets here clears the panel background so rendered frames are not
			// covered, then marks the player as playing and shows Pause.
			this.isDisablePlayerPanel = true;
			if (this.isDisablePlayerPanel)
			{
				this.Player_Panel.BackgroundImage = null;
			}
			this.Stop_IB.Enabled = true;
			this.isPlayer = true;
			this.ProgressBar_Scoll.Start();
			this.Pause_IB.Visible = true;
			this.Pause_IB.Enabled = true;
			this.Play_IB.Visible = false;
			this.progressBar.Enabled = true;
			this.Photo_IB.Enabled = true;
		}

		/// <summary>
		/// Both branches pause the renderer, stop ProgressBar_Scoll, clear isPlayer and show Play;
		/// only the timeline branch also stops timer_TimeLine.
		/// </summary>
		private void Pause_IB_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(ParamLists.playerFilePath))
			{
				NativeMethods.VideoEditRenderPause();
				this.isPreviewTimeLineItem = false;
				this.Play_IB.Visible = true;
				this.Play_IB.Enabled = true;
				this.Pause_IB.Visible = false;
				this.ProgressBar_Scoll.Stop();
				this.isPlayer = false;
			}
			else
			{
				this.isPlayer = false;
				NativeMethods.VideoEditRenderPause();
				this.timer_TimeLine.Stop();
				this.isPreviewTimeLineItem = false;
				this.Play_IB.Visible = true;
				this.Play_IB.Enabled = true;
				this.Pause_IB.Visible = false;
				this.ProgressBar_Scoll.Stop();
			}
			// One tick is run directly so the bar and labels show the paused position at once;
			// this also runs the end detection of ProgressBar_Scoll_Tick.
			this.ProgressBar_Scoll_Tick(this.ProgressBar_Scoll, new EventArgs());
			this.Stop_IB.Enabled = true;
		}
	}
}
