/*
 * Configures text-style, window, audio-group and video color-slider controls and wires their
 * events to MainForm handlers.
 */
#pragma warning disable 126,162,219,436,612,693
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm: Form
    {

          /// <summary>
          /// Images load from MainForm's resources by "ControlName.Property" keys, so renaming a
          /// control breaks its lookups.
          /// </summary>
          private void InitializeComponentPart3()
          {
               var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
               // 
               // rbRight
               // 
               this.rbRight.Name = "rbRight";
               this.rbRight.Size = new System.Drawing.Size(54, 19);
               this.rbRight.TabIndex = 0;
               this.rbRight.TabStop = true;
               this.rbRight.Text = "Right";
               this.rbRight.UseVisualStyleBackColor = true;
               this.rbRight.CheckedChanged += new System.EventHandler(this.rbRight_CheckedChanged);
               // 
               // rbLeft
               // 
               this.rbLeft.AutoSize = true;
               this.rbLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.rbLeft.ForeColor = System.Drawing.Color.White;
               this.rbLeft.Location = new System.Drawing.Point(4, 2);
               this.rbLeft.Name = "rbLeft";
               this.rbLeft.Size = new System.Drawing.Size(45, 19);
               this.rbLeft.TabIndex = 0;
               this.rbLeft.TabStop = true;
               this.rbLeft.Text = "Left";
               this.rbLeft.UseVisualStyleBackColor = true;
               this.rbLeft.CheckedChanged += new System.EventHandler(this.rbLeft_CheckedChanged);
               // 
               // ck_Warpping
               // 
               this.ck_Warpping.AutoSize = true;
               this.ck_Warpping.BackColor = System.Drawing.Color.Transparent;
               this.ck_Warpping.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.ck_Warpping.ForeColor = System.Drawing.Color.White;
               this.ck_Warpping.Location = new System.Drawing.Point(18, 329);
               this.ck_Warpping.Name = "ck_Warpping";
               this.ck_Warpping.Size = new System.Drawing.Size(128, 19);
               this.ck_Warpping.TabIndex = 7;
               this.ck_Warpping.Text = "Forbid a line break";
               this.ck_Warpping.UseVisualStyleBackColor = false;
               this.ck_Warpping.Visible = false;
               this.ck_Warpping.CheckedChanged += new System.EventHandler(this.ck_Warpping_CheckedChanged);
               // 
               // lbl_LineAlignment
               // 
               this.lbl_LineAlignment.AutoSize = true;
               this.lbl_LineAlignment.BackColor = System.Drawing.Color.Transparent;
               this.lbl_LineAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.lbl_LineAlignment.ForeColor = System.Drawing.Color.White;
               this.lbl_LineAlignment.Location = new System.Drawing.Point(11, 314);
               this.lbl_LineAlignment.Name = "lbl_LineAlignment";
               this.lbl_LineAlignment.Size = new System.Drawing.Size(89, 15);
               this.lbl_LineAlignment.TabIndex = 5;
               this.lbl_LineAlignment.Text = "LineAlignment:";
               this.lbl_LineAlignment.Visible = false;
               // 
               // label_RightMargin
               // 
               this.label_RightMargin.BackColor = System.Drawing.Color.Transparent;
               this.label_RightMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.label_RightMargin.ForeColor = System.Drawing.Color.White;
               this.label_RightMargin.Location = new System.Drawing.Point(276, 291);
               this.label_RightMargin.Name = "label_RightMargin";
               this.label_RightMargin.Size = new System.Drawing.Size(73, 17);
               this.label_RightMargin.TabIndex = 5;
               this.label_RightMargin.Text = "Top Margin:";
               this.label_RightMargin.Visible = false;
               // 
               // lbl_LeftMargin
               // 
               this.lbl_LeftMargin.BackColor = System.Drawing.Color.Transparent;
               this.lbl_LeftMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.lbl_LeftMargin.ForeColor = System.Drawing.Color.White;
               this.lbl_LeftMargin.Location = new System.Drawing.Point(425, 291);
               this.lbl_LeftMargin.Name = "lbl_LeftMargin";
               this.lbl_LeftMargin.Size = new System.Drawing.Size(72, 17);
               this.lbl_LeftMargin.TabIndex = 5;
               this.lbl_LeftMargin.Text = "Left Margin:";
               this.lbl_LeftMargin.Visible = false;
               // 
               // lbl_Alignment
               // 
               this.lbl_Alignment.AutoSize = true;
               this.lbl_Alignment.BackColor = System.Drawing.Color.Transparent;
               this.lbl_Alignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.lbl_Alignment.ForeColor = System.Drawing.Color.White;
               this.lbl_Alignment.Location = new System.Drawing.Point(34, 293);
               this.lbl_Alignment.Name = "lbl_Alignment";
               this.lbl_Alignment.Size = new System.Drawing.Size(65, 15);
               this.lbl_Alignment.TabIndex = 5;
               this.lbl_Alignment.Text = "Alignment:";
               this.lbl_Alignment.Visible = false;
               // 
               // lbl_ShadowColor
               // 
               this.lbl_ShadowColor.AutoSize = true;
               this.lbl_ShadowColor.BackColor = System.Drawing.Color.Transparent;
               this.lbl_ShadowColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.lbl_ShadowColor.ForeColor = System.Drawing.Color.White;
               this.lbl_ShadowColor.Location = new System.Drawing.Point(266, 319);
               this.lbl_ShadowColor.Name = "lbl_ShadowColor";
               this.lbl_ShadowColor.Size = new System.Drawing.Size(87, 15);
               this.lbl_ShadowColor.TabIndex = 5;
               this.lbl_ShadowColor.Text = "Shadow Color:";
               this.lbl_ShadowColor.Visible = false;
               // 
               // lbl_BorderColor
               // 
               this.lbl_BorderColor.AutoSize = true;
               this.lbl_BorderColor.BackColor = System.Drawing.Color.Transparent;
               this.lbl_BorderColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.lbl_BorderColor.ForeColor = System.Drawing.Color.White;
               this.lbl_BorderColor.Location = new System.Drawing.Point(154, 293);
               this.lbl_BorderColor.Name = "lbl_BorderColor";
               this.lbl_BorderColor.Size = new System.Drawing.Size(79, 15);
               this.lbl_BorderColor.TabIndex = 5;
               this.lbl_BorderColor.Text = "Border Color:";
               this.lbl_BorderColor.Visible = false;
               // 
               // lbl_FontColor
               // 
               this.lbl_FontColor.AutoSize = true;
               this.lbl_FontColor.BackColor = System.Drawing.Color.Transparent;
               this.lbl_FontColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.lbl_FontColor.ForeColor = System.Drawing.Color.White;
               this.lbl_FontColor.Location = new System.Drawing.Point(153, 314);
               this.lbl_FontColor.Name = "lbl_FontColor";
               this.lbl_FontColor.Size = new System.Drawing.Size(66, 15);
               this.lbl_FontColor.TabIndex = 5;
               this.lbl_FontColor.Text = "Font Color:";
               this.lbl_FontColor.Visible = false;
               // 
               // Deleteline_IB
               // 
               this.Deleteline_IB.BackColor = System.Drawing.Color.Transparent;
               this.Deleteline_IB.ButtonState = null;
               this.Deleteline_IB.DialogResult = System.Windows.Forms.DialogResult.None;
               this.Deleteline_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Deleteline_IB.DisabledImage")));
               this.Deleteline_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Deleteline_IB.DownImage")));
               this.Deleteline_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Deleteline_IB.HoverImage")));
               this.Deleteline_IB.Location = new System.Drawing.Point(7, 289);
               this.Deleteline_IB.Name = "Deleteline_IB";
               this.Deleteline_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Deleteline_IB.NormalImage")));
               this.Deleteline_IB.Size = new System.Drawing.Size(22, 22);
               this.Deleteline_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.Deleteline_IB.TabIndex = 4;
               this.Deleteline_IB.TabStop = false;
               this.Deleteline_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Deleteline_IB.UpImage")));
               this.Deleteline_IB.Visible = false;
               this.Deleteline_IB.Click += new System.EventHandler(this.Deleteline_IB_Click);
               // 
               // Underline_IB
               // 
               this.Underline_IB.BackColor = System.Drawing.Color.Transparent;
               this.Underline_IB.ButtonState = null;
               this.Underline_IB.DialogResult = System.Windows.Forms.DialogResult.None;
               this.Underline_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Underline_IB.DisabledImage")));
               this.Underline_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Underline_IB.DownImage")));
               this.Underline_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Underline_IB.HoverImage")));
               this.Underline_IB.Location = new System.Drawing.Point(319, 88);
               this.Underline_IB.Name = "Underline_IB";
               this.Underline_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Underline_IB.NormalImage")));
               this.Underline_IB.Size = new System.Drawing.Size(22, 22);
               this.Underline_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.Underline_IB.TabIndex = 4;
               this.Underline_IB.TabStop = false;
               this.Underline_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Underline_IB.UpImage")));
               this.Underline_IB.Click += new System.EventHandler(this.Underline_IB_Click);
               // 
               // Italic_IB
               // 
               this.Italic_IB.BackColor = System.Drawing.Color.Transparent;
               this.Italic_IB.ButtonState = null;
               this.Italic_IB.DialogResult = System.Windows.Forms.DialogResult.None;
               this.Italic_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Italic_IB.DisabledImage")));
               this.Italic_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Italic_IB.DownImage")));
               this.Italic_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Italic_IB.HoverImage")));
               this.Italic_IB.Location = new System.Drawing.Point(291, 88);
               this.Italic_IB.Name = "Italic_IB";
               this.Italic_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Italic_IB.NormalImage")));
               this.Italic_IB.Size = new System.Drawing.Size(22, 22);
               this.Italic_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.Italic_IB.TabIndex = 4;
               this.Italic_IB.TabStop = false;
               this.Italic_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Italic_IB.UpImage")));
               this.Italic_IB.Click += new System.EventHandler(this.Italic_IB_Click);
               // 
               // Blod_IB
               // 
               this.Blod_IB.BackColor = System.Drawing.Color.Transparent;
               this.Blod_IB.ButtonState = null;
               this.Blod_IB.DialogResult = System.Windows.Forms.DialogResult.None;
               this.Blod_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Blod_IB.DisabledImage")));
               this.Blod_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Blod_IB.DownImage")));
               this.Blod_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Blod_IB.HoverImage")));
               this.Blod_IB.Location = new System.Drawing.Point(260, 88);
               this.Blod_IB.Name = "Blod_IB";
               this.Blod_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Blod_IB.NormalImage")));
               this.Blod_IB.Size = new System.Drawing.Size(22, 22);
               this.Blod_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.Blod_IB.TabIndex = 4;
               this.Blod_IB.TabStop = false;
               this.Blod_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Blod_IB.UpImage")));
               this.Blod_IB.Click += new System.EventHandler(this.Blod_IB_Click);
               // 
               // nudRightMargin
               // 
               this.nudRightMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.nudRightMargin.Location = new System.Drawing.Point(358, 288);
               this.nudRightMargin.Maximum = new decimal(new int[] {
1000,
0,
0,
0});
               this.nudRightMargin.Minimum = new decimal(new int[] {
1000,
0,
0,
-2147483648});
               this.nudRightMargin.Name = "nudRightMargin";
               this.nudRightMargin.Size = new System.Drawing.Size(60, 21);
               this.nudRightMargin.TabIndex = 3;
               this.nudRightMargin.Visible = false;
               this.nudRightMargin.ValueChanged += new System.EventHandler(this.nudRightMargin_ValueChanged);
               // 
               // numLeftMargin
               // 
               this.numLeftMargin.Location = new System.Drawing.Point(503, 289);
               this.numLeftMargin.Maximum = new decimal(new int[] {
1000,
0,
0,
0});
               this.numLeftMargin.Minimum = new decimal(new int[] {
1000,
0,
0,
-2147483648});
               this.numLeftMargin.Name = "numLeftMargin";
               this.numLeftMargin.Size = new System.Drawing.Size(60, 20);
               this.numLeftMargin.TabIndex = 3;
               this.numLeftMargin.Visible = false;
               this.numLeftMargin.ValueChanged += new System.EventHandler(this.numLeftMargin_ValueChanged);
               // 
               // NumFontSize
               // 
               this.NumFontSize.Location = new System.Drawing.Point(172, 88);
               this.NumFontSize.Name = "NumFontSize";
               this.NumFontSize.Size = new System.Drawing.Size(65, 20);
               this.NumFontSize.TabIndex = 3;
               this.NumFontSize.Value = new decimal(new int[] {
32,
0,
0,
0});
               this.NumFontSize.ValueChanged += new System.EventHandler(this.NumFontSize_ValueChanged);
               // 
               // fontComboBox1
               // 
               this.fontComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
               this.fontComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.fontComboBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134)	);
               this.fontComboBox1.FormattingEnabled = true;
               this.fontComboBox1.IntegralHeight = false;
               this.fontComboBox1.Location = new System.Drawing.Point(18, 87);
               this.fontComboBox1.MaxDropDownItems = 20;
               this.fontComboBox1.Name = "fontComboBox1";
               this.fontComboBox1.Size = new System.Drawing.Size(125, 24);
               this.fontComboBox1.TabIndex = 1;
               this.fontComboBox1.SelectedIndexChanged += new System.EventHandler(this.fontComboBox1_SelectedIndexChanged);
               // 
               // btnMax
               // 
               this.btnMax.BackColor = System.Drawing.Color.Transparent;
               this.btnMax.ButtonState = null;
               this.btnMax.DialogResult = System.Windows.Forms.DialogResult.None;
               this.btnMax.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnMax.DisabledImage")));
               this.btnMax.DownImage = ((System.Drawing.Image)(resources.GetObject("btnMax.DownImage")));
               this.btnMax.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnMax.HoverImage")));
               this.btnMax.Location = new System.Drawing.Point(1042, 2);
               this.btnMax.Name = "btnMax";
               this.btnMax.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnMax.NormalImage")));
               this.btnMax.Size = new System.Drawing.Size(38, 28);
               this.btnMax.TabIndex = 74;
               this.btnMax.TabStop = false;
               this.btnMax.UpImage = ((System.Drawing.Image)(resources.GetObject("btnMax.UpImage")));
               this.btnMax.Visible = false;
               this.btnMax.Click += new System.EventHandler(this.btn_max_Click);
               // 
               // CropSetting_IB
               // 
               this.CropSetting_IB.BackColor = System.Drawing.Color.Transparent;
               this.CropSetting_IB.ButtonState = null;
               this.CropSetting_IB.Cursor = System.Windows.Forms.Cursors.Hand;
               this.CropSetting_IB.DialogResult = System.Windows.Forms.DialogResult.None;
               this.CropSetting_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("CropSetting_IB.DisabledImage")));
               this.CropSetting_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("CropSetting_IB.DownImage")));
               this.CropSetting_IB.ForeColor = System.Drawing.Color.White;
               this.CropSetting_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("CropSetting_IB.HoverImage")));
               this.CropSetting_IB.Location = new System.Drawing.Point(1055, 524);
               this.CropSetting_IB.Name = "CropSetting_IB";
               this.CropSetting_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("CropSetting_IB.NormalImage")));
               this.CropSetting_IB.Size = new System.Drawing.Size(39, 35);
               this.CropSetting_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.CropSetting_IB.TabIndex = 5;
               this.CropSetting_IB.TabStop = false;
               this.CropSetting_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("CropSetting_IB.UpImage")));
               this.CropSetting_IB.Click += new System.EventHandler(this.CropSetting_IB_Click);
               // 
               // btnRestore
               // 
               this.btnRestore.BackColor = System.Drawing.Color.Transparent;
               this.btnRestore.ButtonState = null;
               this.btnRestore.DialogResult = System.Windows.Forms.DialogResult.None;
               this.btnRestore.DisabledImage = null;
               this.btnRestore.DownImage = null;
               this.btnRestore.HoverImage = null;
               this.btnRestore.Location = new System.Drawing.Point(1042, 31);
               this.btnRestore.Name = "btnRestore";
               this.btnRestore.NormalImage = null;
               this.btnRestore.Size = new System.Drawing.Size(38, 28);
               this.btnRestore.TabIndex = 75;
               this.btnRestore.TabStop = false;
               this.btnRestore.UpImage = null;
               this.btnRestore.Visible = false;
               this.btnRestore.Click += new System.EventHandler(this.btn_restore_Click);
               // 
               // btnMin
               // 
               this.btnMin.BackColor = System.Drawing.Color.Transparent;
               this.btnMin.ButtonState = null;
               this.btnMin.DialogResult = System.Windows.Forms.DialogResult.None;
               this.btnMin.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnMin.DisabledImage")));
               this.btnMin.DownImage = ((System.Drawing.Image)(resources.GetObject("btnMin.DownImage")));
               this.btnMin.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnMin.HoverImage")));
               this.btnMin.Location = new System.Drawing.Point(1004, 2);
               this.btnMin.Name = "btnMin";
               this.btnMin.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnMin.NormalImage")));
               this.btnMin.Size = new System.Drawing.Size(25, 23);
               this.btnMin.TabIndex = 73;
               this.btnMin.TabStop = false;
               this.btnMin.UpImage = ((System.Drawing.Image)(resources.GetObject("btnMin.UpImage")));
               this.btnMin.Click += new System.EventHandler(this.btn_mini_Click);
               // 
               // EffectSetting_IB
               // 
               this.EffectSetting_IB.BackColor = System.Drawing.Color.Transparent;
               this.EffectSetting_IB.ButtonState = null;
               this.EffectSetting_IB.Cursor = System.Windows.Forms.Cursors.Hand;
               this.EffectSetting_IB.DialogResult = System.Windows.Forms.DialogResult.None;
               this.EffectSetting_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("EffectSetting_IB.DisabledImage")));
               this.EffectSetting_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("EffectSetting_IB.DownImage")));
               this.EffectSetting_IB.ForeColor = System.Drawing.Color.White;
               this.EffectSetting_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("EffectSetting_IB.HoverImage")));
               this.EffectSetting_IB.Location = new System.Drawing.Point(1055, 573);
               this.EffectSetting_IB.Name = "EffectSetting_IB";
               this.EffectSetting_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("EffectSetting_IB.NormalImage")));
               this.EffectSetting_IB.Size = new System.Drawing.Size(39, 35);
               this.EffectSetting_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.EffectSetting_IB.TabIndex = 6;
               this.EffectSetting_IB.TabStop = false;
               this.EffectSetting_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("EffectSetting_IB.UpImage")));
               this.EffectSetting_IB.Click += new System.EventHandler(this.EffectSetting_IB_Click);
               // 
               // Delete_IB
               // 
               this.Delete_IB.BackColor = System.Drawing.SystemColors.Control;
               this.Delete_IB.ButtonState = null;
               this.Delete_IB.DialogResult = System.Windows.Forms.DialogResult.None;
               this.Delete_IB.DisabledImage = null;
               this.Delete_IB.DownImage = null;
               this.Delete_IB.HoverImage = null;
               this.Delete_IB.Location = new System.Drawing.Point(974, 442);
               this.Delete_IB.Name = "Delete_IB";
               this.Delete_IB.NormalImage = null;
               this.Delete_IB.Size = new System.Drawing.Size(50, 35);
               this.Delete_IB.TabIndex = 1;
               this.Delete_IB.TabStop = false;
               this.Delete_IB.UpImage = null;
               this.Delete_IB.Click += new System.EventHandler(this.Delete_IB_Click);
               // 
               // Audios_PG
               // 
               this.Audios_PG.AllowDrop = true;
               this.Audios_PG.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right));
               this.Audios_PG.AutoScroll = true;
               this.Audios_PG.BackColor = System.Drawing.Color.Transparent;
               this.Audios_PG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Audios_PG.BackgroundImage")));
               this.Audios_PG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
               this.Audios_PG.CurrobjPicGroup = null;
               this.Audios_PG.CustomobjPicGroup = null;
               this.Audios_PG.HeightGap = 0;
               this.Audios_PG.HeightInterval = 2;
               this.Audios_PG.ListSubItem = null;
               this.Audios_PG.ListTextTranSubItem = null;
               this.Audios_PG.Location = new System.Drawing.Point(259, 38);
               this.Audios_PG.Name = "Audios_PG";
               this.Audios_PG.NextSelectSubItem = null;
               this.Audios_PG.NextSelectTextSubItem = null;
               this.Audios_PG.NextSelectTextTranSubItem = null;
               this.Audios_PG.Size = new System.Drawing.Size(2, 24);
               this.Audios_PG.SubItemCount = 0;
               this.Audios_PG.TabIndex = 44;
               this.Audios_PG.WithGap = 0;
               this.Audios_PG.WithInterval = 1;
               this.Audios_PG.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Audios_PG_Scroll);
               this.Audios_PG.DragDrop += new System.Windows.Forms.DragEventHandler(this.Audios_PG_DragDrop);
               this.Audios_PG.DragEnter += new System.Windows.Forms.DragEventHandler(this.PicGroupItem_DragOver);
               this.Audios_PG.DragOver += new System.Windows.Forms.DragEventHandler(this.PicGroupItem_DragOver);
               // 
               // panel_SettingTrans
               // 
               this.panel_SettingTrans.BackColor = System.Drawing.Color.Transparent;
               this.panel_SettingTrans.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
               this.panel_SettingTrans.Controls.Add(this.btn_ShowTransProperty);
               this.panel_SettingTrans.Location = new System.Drawing.Point(767, 13);
               this.panel_SettingTrans.Name = "panel_SettingTrans";
               this.panel_SettingTrans.Size = new System.Drawing.Size(141, 38);
               this.panel_SettingTrans.TabIndex = 65;
               this.panel_SettingTrans.ClientSizeChanged += new System.EventHandler(this.Panel_Setting_ClientSizeChanged);
               // 
               // btn_ShowTransProperty
               // 
               this.btn_ShowTransProperty.Location = new System.Drawing.Point(15, 9);
               this.btn_ShowTransProperty.Name = "btn_ShowTransProperty";
               this.btn_ShowTransProperty.Size = new System.Drawing.Size(95, 25);
               this.btn_ShowTransProperty.TabIndex = 10;
               this.btn_ShowTransProperty.Text = "Show Property";
               this.btn_ShowTransProperty.UseVisualStyleBackColor = true;
               this.btn_ShowTransProperty.Click += new System.EventHandler(this.btn_ShowTransProperty_Click);
               // 
               // Panel_Setting
               // 
               this.Panel_Setting.AutoScroll = true;
               this.Panel_Setting.BackColor = System.Drawing.Color.Black;
               this.Panel_Setting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel_Setting.BackgroundImage")));
               this.Panel_Setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
               this.Panel_Setting.Controls.Add(this.panel_VideoSetting);
               this.Panel_Setting.Controls.Add(this.panel_AudioSetting);
               this.Panel_Setting.Controls.Add(this.VideoSetting_IB);
               this.Panel_Setting.Controls.Add(this.AudioSetting_IB);
               this.Panel_Setting.Font = new System.Drawing.Font("宋体", 10F);
               this.Panel_Setting.ForeColor = System.Drawing.Color.Transparent;
               this.Panel_Setting.Location = new System.Drawing.Point(6, 85);
               this.Panel_Setting.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
               this.Panel_Setting.Name = "Panel_Setting";
               this.Panel_Setting.Size = new System.Drawing.Size(41, 25);
               this.Panel_Setting.TabIndex = 60;
               this.Panel_Setting.ClientSizeChanged += new System.EventHandler(this.Panel_Setting_ClientSizeChanged);
               this.Panel_Setting.Resize += new System.EventHandler(this.Panel_Setting_Resize);
               // 
               // panel_VideoSetting
               // 
               this.panel_VideoSetting.BackColor = System.Drawing.Color.Transparent;
               this.panel_VideoSetting.Controls.Add(this.Track_Hue);
               this.panel_VideoSetting.Controls.Add(this.Track_Lightness);
               this.panel_VideoSetting.Controls.Add(this.Track_Saturation);
               this.panel_VideoSetting.Controls.Add(this.Track_Contrast);
               this.panel_VideoSetting.Controls.Add(this.Track_Brightness);
               this.panel_VideoSetting.Controls.Add(this.ReSet_Video_IB);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_LightnessR);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_SaturationR);
               this.panel_VideoSetting.Controls.Add(this.label_Brightness);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_LightnessL);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_HueR);
               this.panel_VideoSetting.Controls.Add(this.label_BrightNessV);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_SaturationL);
               this.panel_VideoSetting.Controls.Add(this.label_ContrastV);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_ContrastR);
               this.panel_VideoSetting.Controls.Add(this.label_HueV);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_HueL);
               this.panel_VideoSetting.Controls.Add(this.label_SaturationV);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_BrightR);
               this.panel_VideoSetting.Controls.Add(this.label_LightNessV);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_ContrastL);
               this.panel_VideoSetting.Controls.Add(this.label_Contrast);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_BrightL);
               this.panel_VideoSetting.Controls.Add(this.label_Hue);
               this.panel_VideoSetting.Controls.Add(this.label_Saturation);
               this.panel_VideoSetting.Controls.Add(this.pictureBox_SettingColor);
               this.panel_VideoSetting.Controls.Add(this.label_Lightness);
               this.panel_VideoSetting.Controls.Add(this.labelLine_Color);
               this.panel_VideoSetting.Controls.Add(this.panelLine_color);
               this.panel_VideoSetting.Location = new System.Drawing.Point(91, 24);
               this.panel_VideoSetting.Name = "panel_VideoSetting";
               this.panel_VideoSetting.Size = new System.Drawing.Size(10, 37);
               this.panel_VideoSetting.TabIndex = 0;
               this.panel_VideoSetting.Visible = false;
               // 
               // Track_Hue
               // 
               this.Track_Hue.BackColor = System.Drawing.Color.Transparent;
               this.Track_Hue.BtnRect = new System.Drawing.Rectangle(87, 2, 24, 10);
               this.Track_Hue.CurrentValue = 180;
               this.Track_Hue.IsMove = false;
               this.Track_Hue.Location = new System.Drawing.Point(294, 135);
               this.Track_Hue.MaxNum = 360;
               this.Track_Hue.MinNum = 1;
               this.Track_Hue.Name = "Track_Hue";
               this.Track_Hue.PlanBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("Track_Hue.PlanBtnDown")));
               this.Track_Hue.PlanBtnNol = ((System.Drawing.Bitmap)(resources.GetObject("Track_Hue.PlanBtnNol")));
               this.Track_Hue.PlanBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Hue.PlanBtnOn")));
               this.Track_Hue.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("Track_Hue.PlanLeft")));
               this.Track_Hue.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("Track_Hue.PlanMid")));
               this.Track_Hue.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Hue.PlanMidOn")));
               this.Track_Hue.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("Track_Hue.PlanRight")));
               this.Track_Hue.Size = new System.Drawing.Size(199, 14);
               this.Track_Hue.SmallChange = 1;
               this.Track_Hue.TabIndex = 20;
               this.Track_Hue.TrackValueChange += new daltavik.Controls.TrackBarPic._TrackValueChange(this.Track_Hue_TrackValueChange);
               // 
               // Track_Lightness
               // 
               this.Track_Lightness.BackColor = System.Drawing.Color.Transparent;
               this.Track_Lightness.BtnRect = new System.Drawing.Rectangle(87, 2, 24, 10);
               this.Track_Lightness.CurrentValue = 100;
               this.Track_Lightness.IsMove = false;
               this.Track_Lightness.Location = new System.Drawing.Point(294, 189);
               this.Track_Lightness.MaxNum = 200;
               this.Track_Lightness.MinNum = 1;
               this.Track_Lightness.Name = "Track_Lightness";
               this.Track_Lightness.PlanBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("Track_Lightness.PlanBtnDown")));
               this.Track_Lightness.PlanBtnNol = ((System.Drawing.Bitmap)(resources.GetObject("Track_Lightness.PlanBtnNol")));
               this.Track_Lightness.PlanBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Lightness.PlanBtnOn")));
               this.Track_Lightness.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("Track_Lightness.PlanLeft")));
               this.Track_Lightness.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("Track_Lightness.PlanMid")));
               this.Track_Lightness.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Lightness.PlanMidOn")));
               this.Track_Lightness.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("Track_Lightness.PlanRight")));
               this.Track_Lightness.Size = new System.Drawing.Size(199, 16);
               this.Track_Lightness.SmallChange = 1;
               this.Track_Lightness.TabIndex = 19;
               this.Track_Lightness.Visible = false;
               this.Track_Lightness.TrackValueChange += new daltavik.Controls.TrackBarPic._TrackValueChange(this.Track_Lightness_TrackValueChange);
               // 
               // Track_Saturation
               // 
               this.Track_Saturation.BackColor = System.Drawing.Color.Transparent;
               this.Track_Saturation.BtnRect = new System.Drawing.Rectangle(87, 2, 24, 10);
               this.Track_Saturation.CurrentValue = 100;
               this.Track_Saturation.IsMove = false;
               this.Track_Saturation.Location = new System.Drawing.Point(294, 159);
               this.Track_Saturation.MaxNum = 200;
               this.Track_Saturation.MinNum = 1;
               this.Track_Saturation.Name = "Track_Saturation";
               this.Track_Saturation.PlanBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("Track_Saturation.PlanBtnDown")));
               this.Track_Saturation.PlanBtnNol = ((System.Drawing.Bitmap)(resources.GetObject("Track_Saturation.PlanBtnNol")));
               this.Track_Saturation.PlanBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Saturation.PlanBtnOn")));
               this.Track_Saturation.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("Track_Saturation.PlanLeft")));
               this.Track_Saturation.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("Track_Saturation.PlanMid")));
               this.Track_Saturation.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Saturation.PlanMidOn")));
               this.Track_Saturation.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("Track_Saturation.PlanRight")));
               this.Track_Saturation.Size = new System.Drawing.Size(199, 14);
               this.Track_Saturation.SmallChange = 1;
               this.Track_Saturation.TabIndex = 18;
               this.Track_Saturation.TrackValueChange += new daltavik.Controls.TrackBarPic._TrackValueChange(this.Track_Saturation_TrackValueChange);
               // 
               // Track_Contrast
               // 
               this.Track_Contrast.BackColor = System.Drawing.Color.Transparent;
               this.Track_Contrast.BtnRect = new System.Drawing.Rectangle(87, 2, 24, 10);
               this.Track_Contrast.CurrentValue = 100;
               this.Track_Contrast.IsMove = false;
               this.Track_Contrast.Location = new System.Drawing.Point(294, 105);
               this.Track_Contrast.MaxNum = 200;
               this.Track_Contrast.MinNum = 1;
               this.Track_Contrast.Name = "Track_Contrast";
               this.Track_Contrast.PlanBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("Track_Contrast.PlanBtnDown")));
               this.Track_Contrast.PlanBtnNol = ((System.Drawing.Bitmap)(resources.GetObject("Track_Contrast.PlanBtnNol")));
               this.Track_Contrast.PlanBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Contrast.PlanBtnOn")));
               this.Track_Contrast.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("Track_Contrast.PlanLeft")));
               this.Track_Contrast.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("Track_Contrast.PlanMid")));
               this.Track_Contrast.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Contrast.PlanMidOn")));
               this.Track_Contrast.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("Track_Contrast.PlanRight")));
               this.Track_Contrast.Size = new System.Drawing.Size(199, 14);
               this.Track_Contrast.SmallChange = 1;
               this.Track_Contrast.TabIndex = 17;
               this.Track_Contrast.TrackValueChange += new daltavik.Controls.TrackBarPic._TrackValueChange(this.Track_Contrast_TrackValueChange);
               // 
               // Track_Brightness
               // 
               this.Track_Brightness.BackColor = System.Drawing.Color.Transparent;
               this.Track_Brightness.BtnRect = new System.Drawing.Rectangle(87, 2, 24, 10);
               this.Track_Brightness.CurrentValue = 255;
               this.Track_Brightness.IsMove = false;
               this.Track_Brightness.Location = new System.Drawing.Point(294, 85);
               this.Track_Brightness.MaxNum = 510;
               this.Track_Brightness.MinNum = 1;
               this.Track_Brightness.Name = "Track_Brightness";
               this.Track_Brightness.PlanBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("Track_Brightness.PlanBtnDown")));
               this.Track_Brightness.PlanBtnNol = ((System.Drawing.Bitmap)(resources.GetObject("Track_Brightness.PlanBtnNol")));
               this.Track_Brightness.PlanBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Brightness.PlanBtnOn")));
               this.Track_Brightness.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("Track_Brightness.PlanLeft")));
               this.Track_Brightness.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("Track_Brightness.PlanMid")));
               this.Track_Brightness.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("Track_Brightness.PlanMidOn")));
               this.Track_Brightness.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("Track_Brightness.PlanRight")));
               this.Track_Brightness.Size = new System.Drawing.Size(199, 14);
               this.Track_Brightness.SmallChange = 1;
               this.Track_Brightness.TabIndex = 16;
               this.Track_Brightness.TrackValueChange += new daltavik.Controls.TrackBarPic._TrackValueChange(this.Track_Brightness_TrackValueChange);
               // 
               // ReSet_Video_IB
               // 
               this.ReSet_Video_IB.BackColor = System.Drawing.Color.Transparent;
               this.ReSet_Video_IB.ButtonState = null;
               this.ReSet_Video_IB.DialogResult = System.Windows.Forms.DialogResult.None;
               this.ReSet_Video_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("ReSet_Video_IB.DisabledImage")));
               this.ReSet_Video_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("ReSet_Video_IB.DownImage")));
               this.ReSet_Video_IB.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.ReSet_Video_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("ReSet_Video_IB.HoverImage")));
               this.ReSet_Video_IB.Location = new System.Drawing.Point(452, 223);
               this.ReSet_Video_IB.Name = "ReSet_Video_IB";
               this.ReSet_Video_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("ReSet_Video_IB.NormalImage")));
               this.ReSet_Video_IB.Size = new System.Drawing.Size(60, 27);
               this.ReSet_Video_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.ReSet_Video_IB.TabIndex = 15;
               this.ReSet_Video_IB.TabStop = false;
               this.ReSet_Video_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("ReSet_Video_IB.UpImage")));
               this.ReSet_Video_IB.Click += new System.EventHandler(this.ReSet_Video_IB_Click);
               // 
               // pictureBox_LightnessR
               // 
               this.pictureBox_LightnessR.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_LightnessR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_LightnessR.Image")));
               this.pictureBox_LightnessR.Location = new System.Drawing.Point(521, 183);
               this.pictureBox_LightnessR.Name = "pictureBox_LightnessR";
               this.pictureBox_LightnessR.Size = new System.Drawing.Size(13, 13);
               this.pictureBox_LightnessR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_LightnessR.TabIndex = 8;
               this.pictureBox_LightnessR.TabStop = false;
               this.pictureBox_LightnessR.Visible = false;
               // 
               // pictureBox_SaturationR
               // 
               this.pictureBox_SaturationR.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_SaturationR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_SaturationR.Image")));
               this.pictureBox_SaturationR.Location = new System.Drawing.Point(521, 154);
               this.pictureBox_SaturationR.Name = "pictureBox_SaturationR";
               this.pictureBox_SaturationR.Size = new System.Drawing.Size(16, 16);
               this.pictureBox_SaturationR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_SaturationR.TabIndex = 8;
               this.pictureBox_SaturationR.TabStop = false;
               // 
               // label_Brightness
               // 
               this.label_Brightness.AutoSize = true;
               this.label_Brightness.BackColor = System.Drawing.Color.Transparent;
               this.label_Brightness.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_Brightness.ForeColor = System.Drawing.Color.White;
               this.label_Brightness.Location = new System.Drawing.Point(139, 79);
               this.label_Brightness.Name = "label_Brightness";
               this.label_Brightness.Size = new System.Drawing.Size(82, 19);
               this.label_Brightness.TabIndex = 0;
               this.label_Brightness.Text = "Brightness:";
               // 
               // pictureBox_LightnessL
               // 
               this.pictureBox_LightnessL.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_LightnessL.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_LightnessL.Image")));
               this.pictureBox_LightnessL.Location = new System.Drawing.Point(248, 189);
               this.pictureBox_LightnessL.Name = "pictureBox_LightnessL";
               this.pictureBox_LightnessL.Size = new System.Drawing.Size(13, 13);
               this.pictureBox_LightnessL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_LightnessL.TabIndex = 8;
               this.pictureBox_LightnessL.TabStop = false;
               this.pictureBox_LightnessL.Visible = false;
               // 
               // pictureBox_HueR
               // 
               this.pictureBox_HueR.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_HueR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_HueR.Image")));
               this.pictureBox_HueR.Location = new System.Drawing.Point(521, 133);
               this.pictureBox_HueR.Name = "pictureBox_HueR";
               this.pictureBox_HueR.Size = new System.Drawing.Size(16, 16);
               this.pictureBox_HueR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_HueR.TabIndex = 8;
               this.pictureBox_HueR.TabStop = false;
               // 
               // label_BrightNessV
               // 
               this.label_BrightNessV.AutoSize = true;
               this.label_BrightNessV.BackColor = System.Drawing.Color.Transparent;
               this.label_BrightNessV.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_BrightNessV.ForeColor = System.Drawing.Color.White;
               this.label_BrightNessV.Location = new System.Drawing.Point(543, 82);
               this.label_BrightNessV.Name = "label_BrightNessV";
               this.label_BrightNessV.Size = new System.Drawing.Size(17, 19);
               this.label_BrightNessV.TabIndex = 0;
               this.label_BrightNessV.Text = "0";
               // 
               // pictureBox_SaturationL
               // 
               this.pictureBox_SaturationL.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_SaturationL.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_SaturationL.Image")));
               this.pictureBox_SaturationL.Location = new System.Drawing.Point(244, 159);
               this.pictureBox_SaturationL.Name = "pictureBox_SaturationL";
               this.pictureBox_SaturationL.Size = new System.Drawing.Size(16, 16);
               this.pictureBox_SaturationL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_SaturationL.TabIndex = 8;
               this.pictureBox_SaturationL.TabStop = false;
               // 
               // label_ContrastV
               // 
               this.label_ContrastV.AutoSize = true;
               this.label_ContrastV.BackColor = System.Drawing.Color.Transparent;
               this.label_ContrastV.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_ContrastV.ForeColor = System.Drawing.Color.White;
               this.label_ContrastV.Location = new System.Drawing.Point(543, 106);
               this.label_ContrastV.Name = "label_ContrastV";
               this.label_ContrastV.Size = new System.Drawing.Size(17, 19);
               this.label_ContrastV.TabIndex = 0;
               this.label_ContrastV.Text = "0";
               // 
               // pictureBox_ContrastR
               // 
               this.pictureBox_ContrastR.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_ContrastR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_ContrastR.Image")));
               this.pictureBox_ContrastR.Location = new System.Drawing.Point(521, 106);
               this.pictureBox_ContrastR.Name = "pictureBox_ContrastR";
               this.pictureBox_ContrastR.Size = new System.Drawing.Size(16, 16);
               this.pictureBox_ContrastR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_ContrastR.TabIndex = 8;
               this.pictureBox_ContrastR.TabStop = false;
               // 
               // label_HueV
               // 
               this.label_HueV.AutoSize = true;
               this.label_HueV.BackColor = System.Drawing.Color.Transparent;
               this.label_HueV.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_HueV.ForeColor = System.Drawing.Color.White;
               this.label_HueV.Location = new System.Drawing.Point(543, 134);
               this.label_HueV.Name = "label_HueV";
               this.label_HueV.Size = new System.Drawing.Size(17, 19);
               this.label_HueV.TabIndex = 0;
               this.label_HueV.Text = "0";
               // 
               // pictureBox_HueL
               // 
               this.pictureBox_HueL.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_HueL.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_HueL.Image")));
               this.pictureBox_HueL.Location = new System.Drawing.Point(245, 139);
               this.pictureBox_HueL.Name = "pictureBox_HueL";
               this.pictureBox_HueL.Size = new System.Drawing.Size(16, 16);
               this.pictureBox_HueL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_HueL.TabIndex = 8;
               this.pictureBox_HueL.TabStop = false;
               // 
               // label_SaturationV
               // 
               this.label_SaturationV.AutoSize = true;
               this.label_SaturationV.BackColor = System.Drawing.Color.Transparent;
               this.label_SaturationV.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_SaturationV.ForeColor = System.Drawing.Color.White;
               this.label_SaturationV.Location = new System.Drawing.Point(543, 158);
               this.label_SaturationV.Name = "label_SaturationV";
               this.label_SaturationV.Size = new System.Drawing.Size(17, 19);
               this.label_SaturationV.TabIndex = 0;
               this.label_SaturationV.Text = "0";
               // 
               // pictureBox_BrightR
               // 
               this.pictureBox_BrightR.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_BrightR.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_BrightR.Image")));
               this.pictureBox_BrightR.Location = new System.Drawing.Point(521, 88);
               this.pictureBox_BrightR.Name = "pictureBox_BrightR";
               this.pictureBox_BrightR.Size = new System.Drawing.Size(17, 20);
               this.pictureBox_BrightR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_BrightR.TabIndex = 8;
               this.pictureBox_BrightR.TabStop = false;
               // 
               // label_LightNessV
               // 
               this.label_LightNessV.AutoSize = true;
               this.label_LightNessV.BackColor = System.Drawing.Color.Transparent;
               this.label_LightNessV.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_LightNessV.ForeColor = System.Drawing.Color.White;
               this.label_LightNessV.Location = new System.Drawing.Point(543, 184);
               this.label_LightNessV.Name = "label_LightNessV";
               this.label_LightNessV.Size = new System.Drawing.Size(17, 19);
               this.label_LightNessV.TabIndex = 0;
               this.label_LightNessV.Text = "0";
               this.label_LightNessV.Visible = false;
               // 
               // pictureBox_ContrastL
               // 
               this.pictureBox_ContrastL.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_ContrastL.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_ContrastL.Image")));
               this.pictureBox_ContrastL.Location = new System.Drawing.Point(248, 112);
               this.pictureBox_ContrastL.Name = "pictureBox_ContrastL";
               this.pictureBox_ContrastL.Size = new System.Drawing.Size(16, 16);
               this.pictureBox_ContrastL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_ContrastL.TabIndex = 8;
               this.pictureBox_ContrastL.TabStop = false;
               // 
               // label_Contrast
               // 
               this.label_Contrast.AutoSize = true;
               this.label_Contrast.BackColor = System.Drawing.Color.Transparent;
               this.label_Contrast.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_Contrast.ForeColor = System.Drawing.Color.White;
               this.label_Contrast.Location = new System.Drawing.Point(153, 106);
               this.label_Contrast.Name = "label_Contrast";
               this.label_Contrast.Size = new System.Drawing.Size(68, 19);
               this.label_Contrast.TabIndex = 0;
               this.label_Contrast.Text = "Contrast:";
               // 
               // pictureBox_BrightL
               // 
               this.pictureBox_BrightL.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_BrightL.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_BrightL.Image")));
               this.pictureBox_BrightL.Location = new System.Drawing.Point(248, 85);
               this.pictureBox_BrightL.Name = "pictureBox_BrightL";
               this.pictureBox_BrightL.Size = new System.Drawing.Size(16, 16);
               this.pictureBox_BrightL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_BrightL.TabIndex = 8;
               this.pictureBox_BrightL.TabStop = false;
               // 
               // label_Hue
               // 
               this.label_Hue.AutoSize = true;
               this.label_Hue.BackColor = System.Drawing.Color.Transparent;
               this.label_Hue.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_Hue.ForeColor = System.Drawing.Color.White;
               this.label_Hue.Location = new System.Drawing.Point(188, 139);
               this.label_Hue.Name = "label_Hue";
               this.label_Hue.Size = new System.Drawing.Size(39, 19);
               this.label_Hue.TabIndex = 0;
               this.label_Hue.Text = "Hue:";
               // 
               // label_Saturation
               // 
               this.label_Saturation.AutoSize = true;
               this.label_Saturation.BackColor = System.Drawing.Color.Transparent;
               this.label_Saturation.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_Saturation.ForeColor = System.Drawing.Color.White;
               this.label_Saturation.Location = new System.Drawing.Point(139, 160);
               this.label_Saturation.Name = "label_Saturation";
               this.label_Saturation.Size = new System.Drawing.Size(79, 19);
               this.label_Saturation.TabIndex = 0;
               this.label_Saturation.Text = "Saturation:";
               // 
               // pictureBox_SettingColor
               // 
               this.pictureBox_SettingColor.BackColor = System.Drawing.Color.Transparent;
               this.pictureBox_SettingColor.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_SettingColor.Image")));
               this.pictureBox_SettingColor.Location = new System.Drawing.Point(63, 75);
               this.pictureBox_SettingColor.Name = "pictureBox_SettingColor";
               this.pictureBox_SettingColor.Size = new System.Drawing.Size(60, 58);
               this.pictureBox_SettingColor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
               this.pictureBox_SettingColor.TabIndex = 7;
               this.pictureBox_SettingColor.TabStop = false;
               // 
               // label_Lightness
               // 
               this.label_Lightness.AutoSize = true;
               this.label_Lightness.BackColor = System.Drawing.Color.Transparent;
               this.label_Lightness.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0)	);
               this.label_Lightness.ForeColor = System.Drawing.Color.White;
               this.label_Lightness.Location = new System.Drawing.Point(146, 186);
               this.label_Lightness.Name = "label_Lightness";
               this.label_Lightness.Size = new System.Drawing.Size(75, 19);
               this.label_Lightness.TabIndex = 0;
               this.label_Lightness.Text = "Lightness:";
               this.label_Lightness.Visible = false;
               // 
               // labelLine_Color
               // 
               this.labelLine_Color.AutoSize = true;
               this.labelLine_Color.BackColor = System.Drawing.Color.Transparent;
          }

}
}
#pragma warning restore 126,162,219,436,612,693
