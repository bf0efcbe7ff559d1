/*
 * Applies the property-panel edits to the clip selected on the timeline. Each handler does nothing
 * unless play_ViewItem is set. Otherwise it reads the item id from the DorpStructR stored in the
 * item's Tag and updates that id's record in the ParamLists dictionaries (through
 * CurrentSubtitleItem for position, wrapping, alignment and border). It then pushes the values to
 * the engine through NativeMethods. Subtitle handlers also need the item to be in the subtitle
 * group and skip all work while isTextSettingFirst is set. Most of them call VideoEditAbort first
 * when isModifyText is set and clear that flag afterwards.
 */
using daltavik.client;
using daltavik.client.VideoEditor;
using ProFile;
using PublicUntility;
using static PublicUntility.VideoBuilderEditor;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TimeAxisControl;
using TimeAxisNew;


namespace daltavik.client.VideoEditor
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Shows and stores the fade-in length, clamped to the clip length. For example, with
		/// VideoTimeLenght 5 and a slider value of 8, the label reads "5 sec" and m_FadeIn becomes
		/// 5. VideoEdit_SetAudio resends volume, both fades and mute together, so the stored
		/// fade-out and volume are sent unchanged.
		/// </summary>
		private void Track_FadeIn_TrackValueChange(int currentValue)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				if (currentValue <= dorpStructR.VideoTimeLenght)
				{
					this.label_FadeInV.Text = currentValue.ToString() + " sec";
				}
				else
				{
					this.label_FadeInV.Text = dorpStructR.VideoTimeLenght.ToString() + " sec";
				}
				AudioSettings audioSettings = ParamLists.dicAudioSetting[dorpStructR.itemId];
				// The test compares against the unclamped slider value. So with the slider beyond
				// the clip length and m_FadeIn already clamped, the same clamped value is stored
				// and sent again.
				if (audioSettings.m_FadeIn != currentValue)
				{
					audioSettings.m_FadeIn = ((currentValue <= dorpStructR.VideoTimeLenght) ? currentValue : dorpStructR.VideoTimeLenght);
					// Writing the entry back keeps ParamLists the single record that the other
					// audio handlers read when they send the full set.
					ParamLists.dicAudioSetting[dorpStructR.itemId] = audioSettings;
					NativeMethods.VideoEdit_SetAudio(dorpStructR.itemId, audioSettings.m_Volume, audioSettings.m_FadeIn, audioSettings.m_FadeOut, audioSettings.isMute);
				}
			}
		}

		/// <summary>
		/// Switches fade-in to automatic mode. It zeroes and locks the slider, swaps the two button
		/// images, stores m_FadeIn 0 with isFadeInDefault 0 and sends the audio set at once.
		/// </summary>
		private void FIAutomatic_IB_Click(object sender, EventArgs e)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				this.Track_FadeIn.CurrentValue = 0;
				this.Track_FadeIn.Enabled = false;
				this.FIAutomatic_IB.NormalImage = global::daltavik.client.VideoEditor.Properties.Resources.btnManual;
				this.FIManual_IB.NormalImage = global::daltavik.client.VideoEditor.Properties.Resources.btnAutomatic;
				this.label_FadeInV.Text = "0 sec";
				AudioSettings audioSettings = ParamLists.dicAudioSetting[dorpStructR.itemId];
				audioSettings.m_FadeIn = 0;
				audioSettings.isFadeInDefault = 0;
				ParamLists.dicAudioSetting[dorpStructR.itemId] = audioSettings;
				NativeMethods.VideoEdit_SetAudio(dorpStructR.itemId, audioSettings.m_Volume, audioSettings.m_FadeIn, audioSettings.m_FadeOut, audioSettings.isMute);
			}
		}

		/// <summary>
		/// Switches fade-in to manual mode and unlocks the slider. It stores m_FadeIn 0 with
		/// isFadeInDefault 1, but the label shows the slider's current value.
		/// </summary>
		private void FIManual_IB_Click(object sender, EventArgs e)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				this.Track_FadeIn.Enabled = true;
				this.FIAutomatic_IB.NormalImage = global::daltavik.client.VideoEditor.Properties.Resources.btnAutomatic;
				this.FIManual_IB.NormalImage = global::daltavik.client.VideoEditor.Properties.Resources.btnManual;
				this.label_FadeInV.Text = this.Track_FadeIn.CurrentValue.ToString() + " sec";
				AudioSettings audioSettings = ParamLists.dicAudioSetting[dorpStructR.itemId];
				audioSettings.m_FadeIn = 0;
				audioSettings.isFadeInDefault = 1;
				// No engine call is made here. The stored zero reaches the engine only with a
				// later VideoEdit_SetAudio call, such as the one in the slider handler.
				ParamLists.dicAudioSetting[dorpStructR.itemId] = audioSettings;
			}
		}

		/// <summary>
		/// Mirrors the fade-in slider for m_FadeOut, using the same clamp to VideoTimeLenght. For
		/// example, length 3 and slider 7 give "3 sec" and a stored 3.
		/// </summary>
		private void Track_FadeOut_TrackValueChange(int currentValue)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				if (currentValue <= dorpStructR.VideoTimeLenght)
				{
					this.label_FadeOutV.Text = currentValue.ToString() + " sec";
				}
				else
				{
					this.label_FadeOutV.Text = dorpStructR.VideoTimeLenght.ToString() + " sec";
				}
				AudioSettings audioSettings = ParamLists.dicAudioSetting[dorpStructR.itemId];
				// As with fade-in, the comparison uses the raw slider value, so an out-of-range
				// slider resends the clamped length.
				if (audioSettings.m_FadeOut != currentValue)
				{
					audioSettings.m_FadeOut = ((currentValue <= dorpStructR.VideoTimeLenght) ? currentValue : dorpStructR.VideoTimeLenght);
					ParamLists.dicAudioSetting[dorpStructR.itemId] = audioSettings;
					NativeMethods.VideoEdit_SetAudio(dorpStructR.itemId, audioSettings.m_Volume, audioSettings.m_FadeIn, audioSettings.m_FadeOut, audioSettings.isMute);
				}
			}
		}

		/// <summary>
		/// Automatic fade-out resets the slider to 0 and disables it. It stores m_FadeOut 0 with
		/// isFadeOutDefault 0 and sends all audio values.
		/// </summary>
		private void FOAutomatic_IB_Click(object sender, EventArgs e)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				this.FOAutomatic_IB.NormalImage = global::daltavik.client.VideoEditor.Properties.Resources.btnManual;
				this.FOManual_IB.NormalImage = global::daltavik.client.VideoEditor.Properties.Resources.btnAutomatic;
				this.Track_FadeOut.CurrentValue = 0;
				this.Track_FadeOut.Enabled = false;
				this.label_FadeOutV.Text = "0 sec";
				AudioSettings audioSettings = ParamLists.dicAudioSetting[dorpStructR.itemId];
				audioSettings.m_FadeOut = 0;
				audioSettings.isFadeOutDefault = 0;
				ParamLists.dicAudioSetting[dorpStructR.itemId] = audioSettings;
				NativeMethods.VideoEdit_SetAudio(dorpStructR.itemId, audioSettings.m_Volume, audioSettings.m_FadeIn, audioSettings.m_FadeOut, audioSettings.isMute);
			}
		}

		/// <summary>
		/// Manual fade-out enables the slider and records isFadeOutDefault 1 with m_FadeOut 0. Like
		/// the fade-in counterpart, it only updates ParamLists and leaves the engine call to a
		/// later change.
		/// </summary>
		private void FOManual_IB_Click(object sender, EventArgs e)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				this.FOAutomatic_IB.NormalImage = global::daltavik.client.VideoEditor.Properties.Resources.btnAutomatic;
				this.FOManual_IB.NormalImage = global::daltavik.client.VideoEditor.Properties.Resources.btnManual;
				this.Track_FadeOut.Enabled = true;
				this.label_FadeOutV.Text = this.Track_FadeOut.CurrentValue.ToString() + " sec";
				AudioSettings audioSettings = ParamLists.dicAudioSetting[dorpStructR.itemId];
				audioSettings.m_FadeOut = 0;
				audioSettings.isFadeOutDefault = 1;
				ParamLists.dicAudioSetting[dorpStructR.itemId] = audioSettings;
			}
		}

		/// <summary>
		/// The slider is offset by 255, so a slider value of 0 gives −255, 255 gives 0 and 300
		/// gives 45. That signed value is both displayed and stored as m_Brightness.
		/// </summary>
		private void Track_Brightness_TrackValueChange(int currentValue)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				this.label_BrightNessV.Text = (currentValue - 255).ToString();
				VideoAdjust videoAdjust = ParamLists.dicVideoSetting[dorpStructR.itemId];
				videoAdjust.m_Brightness = currentValue - 255;
				ParamLists.dicVideoSetting[dorpStructR.itemId] = videoAdjust;
				// The engine call takes saturation, brightness, contrast and showType together, so
				// the two values not being edited are read back from the stored entry.
				NativeMethods.VideoEdit_SetAjust(dorpStructR.itemId, videoAdjust.m_Saturation, videoAdjust.m_Brightness, videoAdjust.m_Contrast, videoAdjust.showType);
			}
		}

		/// <summary>
		/// Contrast is the slider value minus 100, so 100 is neutral and 150 gives 50. The full
		/// adjust set is then resent as in the brightness handler.
		/// </summary>
		private void Track_Contrast_TrackValueChange(int currentValue)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				this.label_ContrastV.Text = (currentValue - 100).ToString();
				VideoAdjust videoAdjust = ParamLists.dicVideoSetting[dorpStructR.itemId];
				videoAdjust.m_Contrast = currentValue - 100;
				ParamLists.dicVideoSetting[dorpStructR.itemId] = videoAdjust;
				NativeMethods.VideoEdit_SetAjust(dorpStructR.itemId, videoAdjust.m_Saturation, videoAdjust.m_Brightness, videoAdjust.m_Contrast, videoAdjust.showType);
			}
		}

		private void Track_Hue_TrackValueChange(int currentValue)
		{
		}

		/// <summary>
		/// Saturation uses the same offset of 100 as contrast. For example, a slider value of 60
		/// stores and shows −40 before the adjust set is sent.
		/// </summary>
		private void Track_Saturation_TrackValueChange(int currentValue)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				this.label_SaturationV.Text = (currentValue - 100).ToString();
				VideoAdjust videoAdjust = ParamLists.dicVideoSetting[dorpStructR.itemId];
				videoAdjust.m_Saturation = currentValue - 100;
				ParamLists.dicVideoSetting[dorpStructR.itemId] = videoAdjust;
				NativeMethods.VideoEdit_SetAjust(dorpStructR.itemId, videoAdjust.m_Saturation, videoAdjust.m_Brightness, videoAdjust.m_Contrast, videoAdjust.showType);
			}
		}

		/// <summary>
		/// Lightness is offset by 100 and stored as m_Lightness. The engine call passes the stored
		/// saturation, brightness, contrast and showType.
		/// </summary>
		private void Track_Lightness_TrackValueChange(int currentValue)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				this.label_LightNessV.Text = (currentValue - 100).ToString();
				VideoAdjust videoAdjust = ParamLists.dicVideoSetting[dorpStructR.itemId];
				videoAdjust.m_Lightness = currentValue - 100;
				ParamLists.dicVideoSetting[dorpStructR.itemId] = videoAdjust;
				NativeMethods.VideoEdit_SetAjust(dorpStructR.itemId, videoAdjust.m_Saturation, videoAdjust.m_Brightness, videoAdjust.m_Contrast, videoAdjust.showType);
			}
		}

		/// <summary>
		/// The engine fills the current angle and the two flips by reference, in the order angle,
		/// flipX, flipY.
		/// </summary>
		private void RightRotate90_IB_Click(object sender, EventArgs e)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				int angle = 0;
				int flipY = 0;
				int flipX = 0;
				NativeMethods.VideoEdit_GetVideoRotate(dorpStructR.itemId, ref angle, ref flipX, ref flipY);
				// Adding 270 and taking the remainder by 360 turns the angle a quarter step the
				// other way from the left-rotate handler. For example, 0 becomes 270 and 90
				// becomes 0. The other two values are passed back unchanged.
				NativeMethods.VideoEdit_SetVideoRotate(dorpStructR.itemId, (angle + 270) % 360, flipX, flipY);
			}
		}

		private void LeftRotate90_IB_Click(object sender, EventArgs e)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				int angle = 0;
				int flipY = 0;
				int flipX = 0;
				NativeMethods.VideoEdit_GetVideoRotate(dorpStructR.itemId, ref angle, ref flipX, ref flipY);
				// Adding 90 modulo 360 keeps the angle in 0–359. For example, 270 becomes 0 and
				// 180 becomes 270.
				NativeMethods.VideoEdit_SetVideoRotate(dorpStructR.itemId, (angle + 90) % 360, flipX, flipY);
			}
		}

		private void TopBottomRotate_IB_Click(object sender, EventArgs e)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				int angle = 0;
				int flipY = 0;
				int flipX = 0;
				NativeMethods.VideoEdit_GetVideoRotate(dorpStructR.itemId, ref angle, ref flipX, ref flipY);
				// XOR with 1 toggles the last value between 0 and 1 while keeping the angle and
				// the middle value. This assumes the engine reports that value as 0 or 1.
				NativeMethods.VideoEdit_SetVideoRotate(dorpStructR.itemId, angle, flipX, 1 ^ flipY);
			}
		}

		private void LeftRightRotate_IB_Click(object sender, EventArgs e)
		{
			if (this.play_ViewItem != null)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				int angle = 0;
				int flipY = 0;
				int flipX = 0;
				NativeMethods.VideoEdit_GetVideoRotate(dorpStructR.itemId, ref angle, ref flipX, ref flipY);
				// Here XOR with 1 toggles the middle value, flipX, and the angle and last value are
				// sent back as read.
				NativeMethods.VideoEdit_SetVideoRotate(dorpStructR.itemId, angle, 1 ^ flipX, flipY);
			}
		}

		/// <summary>
		/// Copies the box text into the subtitle record and sends it to the engine. Any exception
		/// in this path is caught and ignored, so a failed update leaves the edit box and engine
		/// out of step silently.
		/// </summary>
		private void richTextBox_Text_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!this.isTextSettingFirst)
				{
					if (this.isModifyText)
					{
						NativeMethods.VideoEditAbort();
					}
					if (this.play_ViewItem != null)
					{
						TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
						SubtitleItem value = ParamLists.dicTextSetting[dorpStructR.itemId];
						value.m_Text = this.richTextBox_Text.Text;
						ParamLists.dicTextSetting[dorpStructR.itemId] = value;
						// The text is converted to an ANSI string in unmanaged memory, and the
						// engine receives the pointer rather than a managed string.
						IntPtr text = Marshal.StringToHGlobalAnsi(value.m_Text);
						NativeMethods.VideoEdit_setSubtitleEffectText(dorpStructR.itemId, text);
						Marshal.FreeHGlobal(text);
					}
					this.isModifyText = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Stores the chosen font name and passes it to the engine as an ANSI pointer. The
		/// subtitle-group check keeps non-subtitle items from being looked up in dicTextSetting.
		/// </summary>
		private void fontComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.isModifyText)
				{
					NativeMethods.VideoEditAbort();
				}
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					SubtitleItem value = ParamLists.dicTextSetting[dorpStructR.itemId];
					value.m_FontName = this.fontComboBox1.SelectedItem.ToString();
					ParamLists.dicTextSetting[dorpStructR.itemId] = value;
					IntPtr fontName = Marshal.StringToHGlobalAnsi(value.m_FontName);
					NativeMethods.VideoEdit_setSubtitleEffectFontName(dorpStructR.itemId, fontName);
					Marshal.FreeHGlobal(fontName);
				}
				this.isModifyText = false;
			}
		}

		private void NumFontSize_ValueChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.isModifyText)
				{
					NativeMethods.VideoEditAbort();
				}
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					SubtitleItem value = ParamLists.dicTextSetting[dorpStructR.itemId];
					// NumericUpDown gives a decimal, and Convert.ToInt32 rounds half to even. So
					// 12.5 becomes 12 and 13.5 becomes 14.
					value.m_FontSize = Convert.ToInt32(this.NumFontSize.Value);
					ParamLists.dicTextSetting[dorpStructR.itemId] = value;
					NativeMethods.VideoEdit_setSubtitleEffectFontSize(dorpStructR.itemId, value.m_FontSize);
				}
				this.isModifyText = false;
				// Focus moves to SaveAndPublish_IB after each size change.
				this.SaveAndPublish_IB.Focus();
			}
		}

		/// <summary>
		/// Toggles the bold weight 1 in m_FontStyle, which holds the style weights as a sum: bold
		/// 1, italic 2, underline 4 and strikethrough 8. The button images are set before the flag
		/// flips. So when isBlod is true on entry, the image becomes B_03 and 1 is added; the next
		/// click shows B_01 and subtracts 1.
		/// </summary>
		private void Blod_IB_Click(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.isModifyText)
				{
					NativeMethods.VideoEditAbort();
				}
				this.Blod_IB.NormalImage = ((!this.isBlod) ? global::daltavik.client.VideoEditor.Properties.Resources.B_01 : global::daltavik.client.VideoEditor.Properties.Resources.B_03);
				this.Blod_IB.UpImage = ((!this.isBlod) ? global::daltavik.client.VideoEditor.Properties.Resources.B_01 : global::daltavik.client.VideoEditor.Properties.Resources.B_03);
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					SubtitleItem value = ParamLists.dicTextSetting[dorpStructR.itemId];
					if (this.isBlod)
					{
						// Starting from style 0, bold on gives 1, adding italic then gives 3, and
						// adding underline gives 7.
						value.m_FontStyle = value.m_FontStyle + 1u;
					}
					else
					{
						value.m_FontStyle = value.m_FontStyle - 1u;
					}
					// The flag is flipped only inside the subtitle branch. If no subtitle item is
					// selected, the image changes but isBlod keeps its value.
					this.isBlod = !this.isBlod;
					ParamLists.dicTextSetting[dorpStructR.itemId] = value;
					NativeMethods.VideoEdit_setSubtitleEffectFontStyle(dorpStructR.itemId, value.m_FontStyle);
				}
				this.isModifyText = false;
			}
		}

		/// <summary>
		/// Same pattern as the bold handler, using weight 2 and the I_01/I_03 images. previousFontStyle
		/// keeps the style value from before this click.
		/// </summary>
		private void Italic_IB_Click(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.isModifyText)
				{
					NativeMethods.VideoEditAbort();
				}
				this.Italic_IB.NormalImage = ((!this.isItalic) ? global::daltavik.client.VideoEditor.Properties.Resources.I_01 : global::daltavik.client.VideoEditor.Properties.Resources.I_03);
				this.Italic_IB.UpImage = ((!this.isItalic) ? global::daltavik.client.VideoEditor.Properties.Resources.I_01 : global::daltavik.client.VideoEditor.Properties.Resources.I_03);
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					SubtitleItem value = ParamLists.dicTextSetting[dorpStructR.itemId];
					this.previousFontStyle = value.m_FontStyle;
					if (this.isItalic)
					{
						value.m_FontStyle = value.m_FontStyle + 2u;
					}
					else
					{
						value.m_FontStyle = value.m_FontStyle - 2u;
					}
					this.isItalic = !this.isItalic;
					ParamLists.dicTextSetting[dorpStructR.itemId] = value;
					NativeMethods.VideoEdit_setSubtitleEffectFontStyle(dorpStructR.itemId, value.m_FontStyle);
				}
				this.isModifyText = false;
			}
		}

		/// <summary>
		/// Same pattern as the bold and italic handlers, using weight 4 and the U_01/U_03 images,
		/// with previousFontStyle holding the prior style.
		/// </summary>
		private void Underline_IB_Click(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.isModifyText)
				{
					NativeMethods.VideoEditAbort();
				}
				this.Underline_IB.NormalImage = ((!this.isUnderLine) ? global::daltavik.client.VideoEditor.Properties.Resources.U_01 : global::daltavik.client.VideoEditor.Properties.Resources.U_03);
				this.Underline_IB.UpImage = ((!this.isUnderLine) ? global::daltavik.client.VideoEditor.Properties.Resources.U_01 : global::daltavik.client.VideoEditor.Properties.Resources.U_03);
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					SubtitleItem value = ParamLists.dicTextSetting[dorpStructR.itemId];
					this.previousFontStyle = value.m_FontStyle;
					if (this.isUnderLine)
					{
						value.m_FontStyle = value.m_FontStyle + 4u;
					}
					else
					{
						value.m_FontStyle = value.m_FontStyle - 4u;
						// When removing underline leaves 0, the italic and bold weights are added
						// back if the Italic_IB and Bold_IB images are the I_03 and B_03
						// resources. For example, 0 can become 3 when both comparisons hold. Image
						// compares object references here, not pixels.
						if (value.m_FontStyle == 0u)
						{
							if (this.Italic_IB.Image == global::daltavik.client.VideoEditor.Properties.Resources.I_03)
							{
								value.m_FontStyle = value.m_FontStyle + 2u;
							}
							if (this.Bold_IB.Image == global::daltavik.client.VideoEditor.Properties.Resources.B_03)
							{
								value.m_FontStyle = value.m_FontStyle + 1u;
							}
						}
					}
					this.isUnderLine = !this.isUnderLine;
					ParamLists.dicTextSetting[dorpStructR.itemId] = value;
					NativeMethods.VideoEdit_setSubtitleEffectFontStyle(dorpStructR.itemId, value.m_FontStyle);
				}
				this.isModifyText = false;
			}
		}

		/// <summary>
		/// Unlike the other style buttons, this one ignores isTextSettingFirst and isModifyText. It
		/// also flips its flag first, so the new value drives both the image and the arithmetic:
		/// becoming true shows U_03 and adds 8, and becoming false subtracts 8.
		/// </summary>
		private void Deleteline_IB_Click(object sender, EventArgs e)
		{
			this.isDeleteLine = !this.isDeleteLine;
			this.Deleteline_IB.NormalImage = ((!this.isDeleteLine) ? global::daltavik.client.VideoEditor.Properties.Resources.U_01 : global::daltavik.client.VideoEditor.Properties.Resources.U_03);
			this.Deleteline_IB.UpImage = ((!this.isDeleteLine) ? global::daltavik.client.VideoEditor.Properties.Resources.U_01 : global::daltavik.client.VideoEditor.Properties.Resources.U_03);
			if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
			{
				TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
				SubtitleItem value = ParamLists.dicTextSetting[dorpStructR.itemId];
				if (this.isDeleteLine)
				{
					value.m_FontStyle = value.m_FontStyle + 8u;
				}
				else
				{
					value.m_FontStyle = value.m_FontStyle - 8u;
				}
				ParamLists.dicTextSetting[dorpStructR.itemId] = value;
				NativeMethods.VideoEdit_setSubtitleEffectFontStyle(dorpStructR.itemId, value.m_FontStyle);
			}
		}

		/// <summary>
		/// Both coordinates are sent, so m_Top keeps its last value while m_Left changes.
		/// </summary>
		private void numLeftMargin_ValueChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_Left = Convert.ToInt32(this.numLeftMargin.Value);
					NativeMethods.VideoEdit_setSubtitleEffectTextPosition(dorpStructR.itemId, this.CurrentSubtitleItem.m_Left, this.CurrentSubtitleItem.m_Top);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// This control feeds m_Top. The call resends the stored m_Left with the new m_Top.
		/// </summary>
		private void nudRightMargin_ValueChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_Top = Convert.ToInt32(this.nudRightMargin.Value);
					NativeMethods.VideoEdit_setSubtitleEffectTextPosition(dorpStructR.itemId, this.CurrentSubtitleItem.m_Left, this.CurrentSubtitleItem.m_Top);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// A checked box maps to m_NoWrap 1 and an unchecked box to 0, which is sent to the engine
		/// directly.
		/// </summary>
		private void ck_Warpping_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_NoWrap = (this.ck_Warpping.Checked ? 1 : 0);
					NativeMethods.VideoEdit_setSubtitleEffectNoWrap(dorpStructR.itemId, this.CurrentSubtitleItem.m_NoWrap);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// RadioButton raises CheckedChanged on both the button losing the check and the one
		/// gaining it. The Checked test makes only the newly selected button act. Left alignment is
		/// 0.
		/// </summary>
		private void rbLeft_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.rbLeft.Checked && this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_Alignment = 0;
					NativeMethods.VideoEdit_setSubtitleEffectTextAlignment(dorpStructR.itemId, this.CurrentSubtitleItem.m_Alignment);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// Center alignment is 1. Only the button that became checked applies it.
		/// </summary>
		private void rbCenterAlignment_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.rbCenterAlignment.Checked && this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_Alignment = 1;
					NativeMethods.VideoEdit_setSubtitleEffectTextAlignment(dorpStructR.itemId, this.CurrentSubtitleItem.m_Alignment);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// Right alignment is 2, stored in CurrentSubtitleItem.m_Alignment and sent through the
		/// alignment call.
		/// </summary>
		private void rbRight_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.rbRight.Checked && this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_Alignment = 2;
					NativeMethods.VideoEdit_setSubtitleEffectTextAlignment(dorpStructR.itemId, this.CurrentSubtitleItem.m_Alignment);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// The vertical choices store m_LineAlignment values 0, 1 and 2 and send them with
		/// VideoEdit_setSubtitleEffectLineAlignment.
		/// </summary>
		private void rbTop_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.rbTop.Checked && this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_LineAlignment = 0;
					NativeMethods.VideoEdit_setSubtitleEffectLineAlignment(dorpStructR.itemId, this.CurrentSubtitleItem.m_LineAlignment);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// Stores 1 as the line alignment when this button becomes the checked one.
		/// </summary>
		private void rbCenterLineAlignment_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.rbCenterLineAlignment.Checked && this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_LineAlignment = 1;
					NativeMethods.VideoEdit_setSubtitleEffectLineAlignment(dorpStructR.itemId, this.CurrentSubtitleItem.m_LineAlignment);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// Stores 2 as the line alignment when this button becomes the checked one.
		/// </summary>
		private void rbBottom_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.isTextSettingFirst)
			{
				if (this.rbBottom.Checked && this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					this.CurrentSubtitleItem.m_LineAlignment = 2;
					NativeMethods.VideoEdit_setSubtitleEffectLineAlignment(dorpStructR.itemId, this.CurrentSubtitleItem.m_LineAlignment);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
		}

		/// <summary>
		/// Sends the border colour to the engine, and any exception is caught and ignored.
		/// </summary>
		private void Color_Border_SelectedColorChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.play_ViewItem != null && this.play_ViewItem.Group == TimeAxisControl.Timelines.subtitleLine)
				{
					TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = (TimeAxisNew.TimeAxisItem.DorpStructR)this.play_ViewItem.Tag;
					// ToArgb packs alpha, red, green and blue into an int, and the cast keeps the
					// bits. Opaque red, 0xFFFF0000, is negative as an int and becomes 4294901760
					// as a uint in the default unchecked context.
					this.CurrentSubtitleItem.m_BorderColor = (uint)this.Color_Border.Color.ToArgb();
					NativeMethods.VideoEdit_setSubtitleEffectBorderColor(dorpStructR.itemId, this.CurrentSubtitleItem.m_BorderColor);
					ParamLists.dicTextSetting[dorpStructR.itemId] = this.CurrentSubtitleItem;
				}
			}
			catch
			{
			}
		}
	}
}
