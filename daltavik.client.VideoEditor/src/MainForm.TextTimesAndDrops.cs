/*
 * Connects the editor window's controls to the timeline and to native subtitle data. A text item's
 * style is read from the native layer once, cached in ParamLists.dicTextSetting, and pushed into
 * the style buttons and fields. Timeline pixels become times by subtracting the hidden scroll
 * offset and scaling by TimeProportion, and those times bound the playhead and transition lengths;
 * every drag of the transition slider goes through FitTranLength. Dropped files are handed to a
 * background STA worker while a modal loading dialog blocks, and failures and name clashes are
 * then reported in one message.
 */
using daltavik.client.VideoEditor.Properties;
using daltavik.Controls;
using PublicUntility;
using static PublicUntility.VideoBuilderEditor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TimeAxisControl;
using VideoConVerterApp;

namespace daltavik.client.VideoEditor
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Shows one subtitle item's style in the text panel. A cached dictionary entry is used as
		/// is; otherwise VideoEdit_getSubtitleEffectParam fills a default SubtitleItem and the
		/// result is cached, so the native layer is asked only once per itemId.
		/// </summary>
		private void GetTextProperty(int itemId)
		{
			SubtitleItem subtitleItem;
			if (ParamLists.dicTextSetting.ContainsKey(itemId))
			{
				subtitleItem = ParamLists.dicTextSetting[itemId];
			}
			else
			{
				subtitleItem = default(SubtitleItem);
				IntPtr destination = Marshal.AllocHGlobal(Marshal.SizeOf(subtitleItem));
				Marshal.StructureToPtr(subtitleItem, destination, true);
				Marshal.FreeHGlobal(destination);
				NativeMethods.VideoEdit_getSubtitleEffectParam(itemId, ref subtitleItem);
				ParamLists.dicTextSetting.Add(itemId, subtitleItem);
			}
			// m_FontStyle acts as a bit set (1 bold, 2 italic, 4 underline, 8 deleteline), so case
			// 5 is 1 + 4 and marks bold and underline. All four buttons are first reset to _01
			// with flags true, so nothing is left from the previous item; then a set bit gives its
			// button the _03 image and sets its flag to false. Values above 15 keep the reset.
			this.Blod_IB.NormalImage = Resources.B_01;
			this.Blod_IB.UpImage = Resources.B_01;
			this.Italic_IB.NormalImage = Resources.I_01;
			this.Italic_IB.UpImage = Resources.I_01;
			this.Underline_IB.NormalImage = Resources.U_01;
			this.Underline_IB.UpImage = Resources.U_01;
			this.Deleteline_IB.NormalImage = Resources.U_01;
			this.Deleteline_IB.UpImage = Resources.U_01;
			this.isUnderLine = true;
			this.isItalic = true;
			this.isDeleteLine = true;
			this.isBlod = true;
			switch (subtitleItem.m_FontStyle)
			{
			case 1:
				this.Blod_IB.NormalImage = Resources.B_03;
				this.Blod_IB.UpImage = Resources.B_03;
				this.isBlod = false;
				break;
			case 2:
				this.Italic_IB.NormalImage = Resources.I_03;
				this.Italic_IB.UpImage = Resources.I_03;
				this.isItalic = false;
				break;
			case 3:
				this.Blod_IB.NormalImage = Resources.B_03;
				this.Blod_IB.UpImage = Resources.B_03;
				this.Italic_IB.NormalImage = Resources.I_03;
				this.Italic_IB.UpImage = Resources.I_03;
				this.isBlod = false;
				this.isItalic = false;
				break;
			case 4:
				this.Underline_IB.NormalImage = Resources.U_03;
				this.Underline_IB.UpImage = Resources.U_03;
				this.isUnderLine = false;
				break;
			case 5:
				this.Blod_IB.NormalImage = Resources.B_03;
				this.Blod_IB.UpImage = Resources.B_03;
				this.Underline_IB.NormalImage = Resources.U_03;
				this.Underline_IB.UpImage = Resources.U_03;
				this.isBlod = false;
				this.isUnderLine = false;
				break;
			case 6:
				this.Italic_IB.NormalImage = Resources.I_03;
				this.Italic_IB.UpImage = Resources.I_03;
				this.Underline_IB.NormalImage = Resources.U_03;
				this.Underline_IB.UpImage = Resources.U_03;
				this.isItalic = false;
				this.isUnderLine = false;
				break;
			case 7:
				this.Blod_IB.NormalImage = Resources.B_03;
				this.Blod_IB.UpImage = Resources.B_03;
				this.Italic_IB.NormalImage = Resources.I_03;
				this.Italic_IB.UpImage = Resources.I_03;
				this.Underline_IB.NormalImage = Resources.U_03;
				this.Underline_IB.UpImage = Resources.U_03;
				this.isBlod = false;
				this.isItalic = false;
				this.isUnderLine = false;
				break;
			case 8:
				this.Deleteline_IB.NormalImage = Resources.U_03;
				this.Deleteline_IB.UpImage = Resources.U_03;
				this.isDeleteLine = false;
				break;
			case 9:
				this.Blod_IB.NormalImage = Resources.B_03;
				this.Blod_IB.UpImage = Resources.B_03;
				this.Deleteline_IB.NormalImage = Resources.U_03;
				this.Deleteline_IB.UpImage = Resources.U_03;
				this.isBlod = false;
				this.isDeleteLine = false;
				break;
			case 10:
				this.Italic_IB.NormalImage = Resources.I_03;
				this.Italic_IB.UpImage = Resources.I_03;
				this.Deleteline_IB.NormalImage = Resources.U_03;
				this.Deleteline_IB.UpImage = Resources.U_03;
				this.isItalic = false;
				this.isDeleteLine = false;
				break;
			case 11:
				this.Blod_IB.NormalImage = Resources.B_03;
				this.Blod_IB.UpImage = Resources.B_03;
				this.Italic_IB.NormalImage = Resources.I_03;
				this.Italic_IB.UpImage = Resources.I_03;
				this.Deleteline_IB.NormalImage = Resources.U_03;
				this.Deleteline_IB.UpImage = Resources.U_03;
				this.isBlod = false;
				this.isItalic = false;
				this.isDeleteLine = false;
				break;
			case 12:
				this.Underline_IB.NormalImage = Resources.U_03;
				this.Underline_IB.UpImage = Resources.U_03;
				this.Deleteline_IB.NormalImage = Resources.U_03;
				this.Deleteline_IB.UpImage = Resources.U_03;
				this.isUnderLine = false;
				this.isDeleteLine = false;
				break;
			case 13:
				this.Blod_IB.NormalImage = Resources.B_03;
				this.Blod_IB.UpImage = Resources.B_03;
				this.Underline_IB.NormalImage = Resources.U_03;
				this.Underline_IB.UpImage = Resources.U_03;
				this.Deleteline_IB.NormalImage = Resources.U_03;
				this.Deleteline_IB.UpImage = Resources.U_03;
				this.isBlod = false;
				this.isUnderLine = false;
				this.isDeleteLine = false;
				break;
			case 14:
				this.Italic_IB.NormalImage = Resources.I_03;
				this.Italic_IB.UpImage = Resources.I_03;
				this.Underline_IB.NormalImage = Resources.U_03;
				this.Underline_IB.UpImage = Resources.U_03;
				this.Deleteline_IB.NormalImage = Resources.U_03;
				this.Deleteline_IB.UpImage = Resources.U_03;
				this.isItalic = false;
				this.isUnderLine = false;
				this.isDeleteLine = false;
				break;
			case 15:
				this.Blod_IB.NormalImage = Resources.B_03;
				this.Blod_IB.UpImage = Resources.B_03;
				this.Italic_IB.NormalImage = Resources.I_03;
				this.Italic_IB.UpImage = Resources.I_03;
				this.Underline_IB.NormalImage = Resources.U_03;
				this.Underline_IB.UpImage = Resources.U_03;
				this.Deleteline_IB.NormalImage = Resources.U_03;
				this.Deleteline_IB.UpImage = Resources.U_03;
				this.isBlod = false;
				this.isItalic = false;
				this.isUnderLine = false;
				this.isDeleteLine = false;
				break;
			}
			this.CurrentSubtitleItem = subtitleItem;
			this.isTextSettingFirst = true;
			this.richTextBox_Text.Text = subtitleItem.m_Text;
			this.fontComboBox1.SelectedItem = subtitleItem.m_FontName;
			this.NumFontSize.Value = subtitleItem.m_FontSize;
			this.nudRightMargin.Value = subtitleItem.m_Top;
			this.numLeftMargin.Value = subtitleItem.m_Left;
			// The codes map directly: m_NoWrap 1 checks ck_Warpping, and alignment codes 0, 1, 2
			// pick one radio button per group; any other code leaves that whole group unchecked.
			this.ck_Warpping.Checked = (subtitleItem.m_NoWrap == 1);
			this.rbLeft.Checked = (subtitleItem.m_Alignment == 0);
			this.rbCenterAlignment.Checked = (subtitleItem.m_Alignment == 1);
			this.rbRight.Checked = (subtitleItem.m_Alignment == 2);
			this.rbTop.Checked = (subtitleItem.m_LineAlignment == 0);
			this.rbCenterLineAlignment.Checked = (subtitleItem.m_LineAlignment == 1);
			this.rbBottom.Checked = (subtitleItem.m_LineAlignment == 2);
			// Colors are integers written as base-16 text of at least six digits, so 0xFF8000
			// becomes "#ff8000" and 0xFF (blue) "#0000ff".
			this.Color_Border.Color = ColorTranslator.FromHtml("#" + Convert.ToString((long)subtitleItem.m_BorderColor, 16).PadLeft(6, '0'));
			this.Color_Font.Color = ColorTranslator.FromHtml("#" + Convert.ToString((long)subtitleItem.m_FontColor, 16).PadLeft(6, '0'));
			this.Color_Shadow.Color = ColorTranslator.FromHtml("#" + Convert.ToString((long)subtitleItem.m_ShadowColor, 16).PadLeft(6, '0'));
			this.isTextSettingFirst = false;
		}
		/// <summary>
		/// Left edge less the hidden scroll offset, times TimeProportion: Left 150, ItemHiddenLeft
		/// 50 and TimeProportion 40000 give 100 × 40000 = 4,000,000.
		/// </summary>
		private long GetStartTimeByItem(TimeAxisViewItem tavi)
		{
			return (tavi.Left - this.timeAxisNew1.ItemHiddenLeft) * this.timeAxisNew1.TimeProportion;
		}
		/// <summary>
		/// Same scale at the right edge: with those numbers and Width 25, (150 − 50 + 25) × 40000 =
		/// 5,000,000.
		/// </summary>
		private long GetEndTimeByItem(TimeAxisViewItem tavi)
		{
			return (tavi.Left - this.timeAxisNew1.ItemHiddenLeft + tavi.Width) * this.timeAxisNew1.TimeProportion;
		}
		/// <summary>
		/// With a selected item and isPreviewItem false, the time is bounded to that item's
		/// VideoStartTime..VideoEndTime. Otherwise it is capped at the latest end time over the
		/// four tracks: ends of 8,000,000 and 10,000,000 with nowTime 12,000,000 give 10,000,000,
		/// and an empty timeline gives 0.
		/// </summary>
		private long CheckNowTimeScale(long nowTime)
		{
			long result = 0L;
			if (!this.isPreviewItem && this.timeAxisNew1.SelectedItem != null)
			{
				result = nowTime;
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.timeAxisNew1.SelectedItem.Tag;
				if (result < dorpStructR.VideoStartTime)
				{
					result = dorpStructR.VideoStartTime;
				}
				if (result > dorpStructR.VideoEndTime)
				{
					result = dorpStructR.VideoEndTime;
				}
			}
			else
			{
				result = this.GetMaxEndTime(result, this.timeAxisNew1.VideoItems);
				result = this.GetMaxEndTime(result, this.timeAxisNew1.ImageItems);
				result = this.GetMaxEndTime(result, this.timeAxisNew1.AudioItems);
				result = this.GetMaxEndTime(result, this.timeAxisNew1.TextItems);
				if (result > nowTime)
				{
					result = nowTime;
				}
			}
			return result;
		}
		/// <summary>
		/// Finds the first slot still named "Drag Item Here", or null once every slot is filled;
		/// AddItem clears ImageName when it fills a slot, which removes that slot from this search.
		/// </summary>
		private PicItem GetPicItemRight()
		{
			foreach (Control control in this.SmartMovie_PG.Controls)
			{
				PicItem candidate = control as PicItem;
				if (candidate != null && candidate.ImageName == "Drag Item Here")
				{
					return candidate;
				}
			}
			return null;
		}
		/// <summary>
		/// For a PicGroupItem, every video item from the first one whose SmartMovieTag text equals
		/// item.Tag onward has its tag raised by 2, or reset to 0 when the track holds a single
		/// item. Tags 0, 2, 4 with item.Tag 2 become 0, 4, 6.
		/// </summary>
		private void ShiftSmartMovieTags(object PItem, PicItem item)
		{
			if (PItem is PicItem)
			{
				PicItem picItem = PItem as PicItem;
                string filePath = picItem.FilePath;
                string fileThumiPath = picItem.FileThumiPath;
				int curItemType = (int)item.CurItemType;
				var duration = picItem.Duration;
				return;
			}
			if (!(PItem is PicGroupItem))
			{
				return;
			}
			PicGroupItem picGroupItem = PItem as PicGroupItem;
			string filePath2 = picGroupItem.FilePath;
			string fileThumiPath2 = picGroupItem.FileThumiPath;
			int curItemType2 = (int)item.CurItemType;
			var duration2 = picGroupItem.Duration;
			for (int i = 0; i < this.timeAxisNew1.VideoItems.Count; i++)
			{
				if (this.timeAxisNew1.VideoItems[i].SmartMovieTag.ToString() == item.Tag.ToString())
				{
					for (int j = 0; j < this.timeAxisNew1.VideoItems.Count; j++)
					{
						if (i <= j)
						{
							if (this.timeAxisNew1.VideoItems.Count == 1)
							{
								this.timeAxisNew1.VideoItems[j].SmartMovieTag = 0;
							}
							else
							{
								this.timeAxisNew1.VideoItems[j].SmartMovieTag = Convert.ToInt32(this.timeAxisNew1.VideoItems[j].SmartMovieTag) + 2;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// A PicTextTranItem fills the slot whose Tag text matches its own; a PicGroupItem is
		/// placed using the slot that follows ViewItem on the video track. Other types are ignored.
		/// </summary>
		private void AddItem(object item, TimeAxisViewItem ViewItem)
		{
			if (item is PicTextTranItem)
			{
				PicTextTranItem picTextTranItem = item as PicTextTranItem;
                // The foreach casts every control in SmartMovie_PG to PicItem, so the panel must
                // hold only PicItems here; only the first matching slot is filled.
                foreach (PicItem current in this.SmartMovie_PG.Controls)
				{
					if (current.Tag.ToString() == picTextTranItem.Tag.ToString())
					{
						current.FilePath = picTextTranItem.FilePath;
						current.FileThumiPath = picTextTranItem.FileThumiPath;
						current.ImageName = "";
						current.ItemImage = ThumbAsJPG(Image.FromFile(picTextTranItem.FileThumiPath), 64, 53, false);
						return;
					}
				}
				return;
			}
			if (item is PicGroupItem)
			{
				PicGroupItem picGroupItem = item as PicGroupItem;
				PicItem nextPicItem = null;
				// When ViewItem is last, or the track is empty so IndexOf's −1 equals Count − 1,
				// the placeholder slot is used; otherwise the slot mapped from the following view
				// item is used, and nextPicItem stays null if that lookup finds none.
				int index = this.timeAxisNew1.VideoItems.IndexOf(ViewItem);
				if (index == this.timeAxisNew1.VideoItems.Count - 1)
				{
					nextPicItem = this.GetPicItemRight();
				}
				else
				{
					PicItem[] picItemsByTimeAxisViewItems = this.GetPicItemsByTimeAxisViewItems(new TimeAxisViewItem[]
					{
						this.timeAxisNew1.VideoItems[index + 1]
					});
					if (picItemsByTimeAxisViewItems != null && picItemsByTimeAxisViewItems[0] != null)
					{
						nextPicItem = picItemsByTimeAxisViewItems[0];
					}
				}

				this.AddPicitemForSmartMovie(picGroupItem, nextPicItem);
			}
		}
        /// <summary>
        /// Shortens a requested transition so it fits both clips it touches. Each clip length is
        /// scaled by 1,000,000 and reduced by the other transition already on that clip, and the
        /// request drops to the smaller budget. Request 3,000,000, next clip 5 with a 1,000,000
        /// transition gives 4,000,000, and current clip 2 after a 500,000 transition gives
        /// 1,500,000, so the result is 1,500,000. An item not on the track leaves tranData
        /// unchanged.
        /// </summary>
        private void FitTranLength(TimeAxisViewItem item, TramsitionData tranData)
		{
			int index = this.timeAxisNew1.VideoItems.IndexOf(item);
			if (index < 0)
			{
				return;
			}
			if (index != this.timeAxisNew1.VideoItems.Count - 1)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.timeAxisNew1.VideoItems[index + 1].Tag;
				long nextLength = dorpStructR.VideoTimeLengthNow * NativeConstants.MEDIA_TIME_UNITS;
				if (this.timeAxisNew1.VideoItems[index + 1].Tramsition != null)
				{
					nextLength -= this.timeAxisNew1.VideoItems[index + 1].Tramsition.VideoTimeLength;
				}
				if (nextLength <= tranData.VideoTimeLength)
				{
					tranData.VideoTimeLength = nextLength;
				}
			}
			TimeAxisNew.TimeAxisItem.DorpStructR currentStruct = (TimeAxisNew.TimeAxisItem.DorpStructR)item.Tag;
			long currentLength = currentStruct.VideoTimeLengthNow * NativeConstants.MEDIA_TIME_UNITS;
			if (index > 0 && this.timeAxisNew1.VideoItems[index - 1].Tramsition != null)
			{
				currentLength -= this.timeAxisNew1.VideoItems[index - 1].Tramsition.VideoTimeLength;
			}
			if (currentLength <= tranData.VideoTimeLength)
			{
				tranData.VideoTimeLength = currentLength;
			}
		}
		/// <summary>
		/// Only the last item is read, so the list must be in time order for its VideoEndTime to be
		/// the track's end; null or empty lists return sourceTime.
		/// </summary>
		private long GetMaxEndTime(long sourceTime, List<TimeAxisViewItem> targetTimeItems)
		{
			if (targetTimeItems != null && targetTimeItems.Count > 0)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)targetTimeItems[targetTimeItems.Count - 1].Tag;
				if (dorpStructR.VideoEndTime > sourceTime)
				{
					sourceTime = dorpStructR.VideoEndTime;
				}
			}
			return sourceTime;
		}


        /// <summary>
        /// ModifierKeys is compared with ==, so an extra modifier such as Ctrl stops a match, and
        /// Shift+Alt+S skips the Shift+S branch and reaches Save As. Each action runs only while
        /// its button is enabled, and handlers get null arguments.
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.I)   // 组合键
            {
                if (this.Import_tool.Enabled)
                {
                    MouseEventArgs mouseArgs = new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0);   // 建立鼠标事件
                    Import_tool_MouseDown(null, mouseArgs);
                }
            }
            else if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.Q)   // 组合键
            {
                if (this.Exit_tool.Enabled)
                {
                    Exit_tool_Click(null, null);
                }
            }
            else if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.E)   // 组合键
            {
                if (this.Export_tool.Enabled)
                {
                    Export_tool_Click(null, null);
                }
            }
            else if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.S)   // 组合键
            {
                if (this.Save_Tool.Enabled)
                {
                    Save_Tool_Click(null, null);
                }
            }
            else if (Control.ModifierKeys == (Keys.Shift | Keys.Alt) && e.KeyCode == Keys.S)   // 组合键
            {
                if (this.SaveAS_Tool.Enabled)
                {
                    SaveAS_Tool_Click(null, null);
                }
            }
            else if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.O)   // 组合键
            {
                if (this.Open_Tool.Enabled)
                {
                    Open_Tool_Click(null, null);
                }
            }
            else if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.N)   // 组合键
            {
                if (this.NewProject_tool.Enabled)
                {
                    NewProject_tool_Click(null, null);
                }
            }
            else if (Control.ModifierKeys == Keys.Shift && e.KeyCode == Keys.P)   // 组合键
            {
                if (this.OpenOutPut_Tool.Enabled)
                {
                    OpenOutPut_Tool_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.Delete)  // 删除
            {
                // No modifier is tested here, so Delete fires even with modifiers held.
                if (this.Delete_tool.Enabled)
                {
                    Delete_tool_Click(null, null);
                }
            }
        }
        /// <summary>
        /// The slider value plus one is the requested seconds, so position 0 asks for 1. The
        /// request is clamped by FitTranLength and stored, then the slider and label show the
        /// clamped length in whole seconds: 5,000,000 clamped to 1,500,000 shows "1S" while the
        /// stored length stays 1,500,000. The new span goes to the engine as a dragged transition's does.
        /// </summary>
        private void progressBar_TranTime_DragValueChanged(object sender, PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
            if (play_ViewItem != null && play_ViewItem.Tramsition != null)
            {
                int transiValue = progressBar_TranTime.Value + 1;

                TramsitionData value = new TramsitionData();
                value.VideoTimeLength = transiValue * 1000000L;
                FitTranLength(play_ViewItem,value);

                this.play_ViewItem.Tramsition.VideoTimeLength = value.VideoTimeLength;
                this.progressBar_TranTime.Value = (int)(value.VideoTimeLength / NativeConstants.MEDIA_TIME_UNITS) - 1;
                this.Tran_Numerical.Text = (this.progressBar_TranTime.Value + 1).ToString() + "S";
                timeAxisNew1_TramsitionChanged(play_ViewItem, EventArgs.Empty);
            }
        }
        /// <summary>
        /// ShowDialog blocks, so the registration form's Activate runs only after it is closed.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            Forms.isFinish = true;
            Forms.mainForm.Activate();
            Forms.loading.Close();
            if (Forms.regist != null)
            {
                Forms.regist.ShowDialog();
                Forms.regist.Activate();
            }

        }
		private void Media_PG_DragDrop(object sender, DragEventArgs e)
		{
			this.DragDropAddItem(e);
		}
		/// <summary>
		/// Only file-drop data is given an effect; the same test is used in PicGroupItem_DragEnter.
		/// </summary>
		private void PicGroupItem_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.All;
			}
		}
		private void Images_PG_DragDrop(object sender, DragEventArgs e)
		{
			this.DragDropAddItem(e);
		}
		private void Audios_PG_DragDrop(object sender, DragEventArgs e)
		{
			this.DragDropAddItem(e);
		}
		/// <summary>
		/// The dropped paths go to OpenFiles and DropMediaItem runs on a new STA thread while
		/// ShowDialog blocks this method. listFind and ListAdd are read only after the dialog
		/// closes, so the worker's results must be complete by then. CheckSaveProject is set only
		/// when a message is shown.
		/// </summary>
		private void DragDropAddItem(DragEventArgs e)
		{
			this.listFind.Clear();
			this.ListAdd.Clear();
			this.listFind = new System.Collections.Generic.List<string>();
			this.ListAdd = new System.Collections.Generic.List<string>();
			string message = "";
			this.CheckSame = false;
			this.OpenFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
            Thread thread = new Thread(new ThreadStart(this.DropMediaItem));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Name = "InfraServiceThread";
			thread.Start();
			Forms.loadAddItem = new LoadAddItem();
			Forms.loadAddItem.ShowDialog();
			if (this.listFind.Count > 0)
			{
				message = this.GetMessageByError(this.listFind, "File was not added.\n\r");
			}
			if (this.ListAdd.Count > 0)
			{
				// When both groups exist, the not-added text becomes the prefix, so a single box
				// lists both.
				string heading = (message != "") ? (message + "\n\rFile with the same name already exists.\n") : "File with the same name already exists.\n";
				message = this.GetMessageByError(this.ListAdd, heading);
			}
			if (message != "")
			{
                MsgBox.Show("Information", message, MsgBox.MsgButton.OK);
				this.CheckSaveProject = true;
			}
		}
		private void progressBar_TranTime_MouseDown(object sender, MouseEventArgs e)
		{
		}
		/// <summary>
		/// Before the handle exists only the managed bounds are updated. After that SetWindowPos
		/// gets base flags 20, plus 2 when Location already equals (x, y) and 1 when the size
		/// already matches.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, width, height, specified);
            if (!IsHandleCreated)
			{
				this.UpdateBounds(x, y, width, height);
				return;
			}
			int flags = 20;
			if (this.Location.X == x)
			{
				if (this.Location.Y == y)
				{
					flags |= 2;
				}
			}
			if (this.Width == width && this.Height == height)
			{
				flags |= 1;
			}
            PublicUntility.ffPlayer.NativeMethods.SetWindowPos(new HandleRef(this, base.Handle), default(HandleRef), x, y, width, height, flags);
		}
		/// <summary>
		/// Quoting keeps a folder path with spaces as one Explorer argument; a null ConvertPath
		/// does nothing.
		/// </summary>
		private void OpenOutPut_Tool_Click(object sender, EventArgs e)
		{
			if (ParamLists.ConvertPath != null)
			{
				System.Diagnostics.Process.Start("Explorer.exe", "\"" + ParamLists.ConvertPath + "\"");
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// This handler only enables SaveAndPublish_IB; deleting the last item leaves the button as
		/// it was.
		/// </summary>
		private void timeAxisNew1_ItemDeleted(object sender, System.EventArgs e)
		{
			if (this.timeAxisNew1.Items.Count > 0)
			{
				this.SaveAndPublish_IB.Enabled = true;
			}
		}
        private void PicGroupItem_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) // 判断拖拽是否是文件
            {
                e.Effect = DragDropEffects.All;        // 设置拖拽效果
            }
        }

     
	}
}
