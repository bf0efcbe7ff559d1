/*
 * Sets layout, resource images and event wiring on controls that already exist, and nests child
 * controls into their panels; SmartMove_IB and timeLine_IB share one click handler and differ only
 * by their Tag strings.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Timers;
using Microsoft.Win32;


using daltavik.Controls;
using System.Runtime.InteropServices.ComTypes;
using PermissionSvc;
using ProFile.Controls;






#endregion


namespace daltavik.client.VideoEditor
{
partial class MainForm : Form
{
   
    #region Methods

    #region InitializeComponentPart2
    /// <summary>
    /// Only assigns properties and never creates controls, so every control field must already be
    /// constructed before this runs.
    /// </summary>
    private void InitializeComponentPart2()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.Reset_IB.Location = new System.Drawing.Point(534, 209);
        this.Reset_IB.Name = "Reset_IB";
        this.Reset_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Reset_IB.NormalImage")));
        this.Reset_IB.Size = new System.Drawing.Size(60, 27);
        this.Reset_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Reset_IB.TabIndex = 14;
        this.Reset_IB.TabStop = false;
        this.Reset_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Reset_IB.UpImage")));
        this.Reset_IB.Click += new System.EventHandler(this.Reset_IB_Click);
        // 
        // pictureBox_CropSetting
        // 
        this.pictureBox_CropSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(246)))), ((int)(((byte)(249)))));
        this.pictureBox_CropSetting.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_CropSetting.Image")));
        this.pictureBox_CropSetting.Location = new System.Drawing.Point(42, 104);
        this.pictureBox_CropSetting.Name = "pictureBox_CropSetting";
        this.pictureBox_CropSetting.Size = new System.Drawing.Size(48, 61);
        this.pictureBox_CropSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox_CropSetting.TabIndex = 12;
        this.pictureBox_CropSetting.TabStop = false;
        this.pictureBox_CropSetting.Visible = false;
        // 
        // label_CropSetting
        // 
        this.label_CropSetting.AutoSize = true;
        this.label_CropSetting.BackColor = System.Drawing.Color.Transparent;
        this.label_CropSetting.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label_CropSetting.ForeColor = System.Drawing.Color.White;
        this.label_CropSetting.Location = new System.Drawing.Point(99, 31);
        this.label_CropSetting.Name = "label_CropSetting";
        this.label_CropSetting.Size = new System.Drawing.Size(47, 23);
        this.label_CropSetting.TabIndex = 11;
        this.label_CropSetting.Text = "Crop";
        this.label_CropSetting.Visible = false;
        // 
        // panelLine_crop
        // 
        this.panelLine_crop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLine_crop.BackgroundImage")));
        this.panelLine_crop.Location = new System.Drawing.Point(69, 42);
        this.panelLine_crop.Name = "panelLine_crop";
        this.panelLine_crop.Size = new System.Drawing.Size(400, 2);
        this.panelLine_crop.TabIndex = 10;
        this.panelLine_crop.Visible = false;
        // 
        // Panel_CropSettingList
        // 
        this.Panel_CropSettingList.BackColor = System.Drawing.Color.Black;
        this.Panel_CropSettingList.Location = new System.Drawing.Point(168, 79);
        this.Panel_CropSettingList.Name = "Panel_CropSettingList";
        this.Panel_CropSettingList.Size = new System.Drawing.Size(217, 99);
        this.Panel_CropSettingList.TabIndex = 13;
        // 
        // LeftRightRotate_IB
        // 
        this.LeftRightRotate_IB.BackColor = System.Drawing.Color.Transparent;
        this.LeftRightRotate_IB.ButtonState = null;
        this.LeftRightRotate_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.LeftRightRotate_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("LeftRightRotate_IB.DisabledImage")));
        this.LeftRightRotate_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("LeftRightRotate_IB.DownImage")));
        this.LeftRightRotate_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("LeftRightRotate_IB.HoverImage")));
        this.LeftRightRotate_IB.Location = new System.Drawing.Point(253, 204);
        this.LeftRightRotate_IB.Name = "LeftRightRotate_IB";
        this.LeftRightRotate_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("LeftRightRotate_IB.NormalImage")));
        this.LeftRightRotate_IB.Size = new System.Drawing.Size(45, 29);
        this.LeftRightRotate_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.LeftRightRotate_IB.TabIndex = 1;
        this.LeftRightRotate_IB.TabStop = false;
        this.LeftRightRotate_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("LeftRightRotate_IB.UpImage")));
        this.LeftRightRotate_IB.Click += new System.EventHandler(this.LeftRightRotate_IB_Click);
        // 
        // TopBottomRotate_IB
        // 
        this.TopBottomRotate_IB.BackColor = System.Drawing.Color.Transparent;
        this.TopBottomRotate_IB.ButtonState = null;
        this.TopBottomRotate_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.TopBottomRotate_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("TopBottomRotate_IB.DisabledImage")));
        this.TopBottomRotate_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("TopBottomRotate_IB.DownImage")));
        this.TopBottomRotate_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("TopBottomRotate_IB.HoverImage")));
        this.TopBottomRotate_IB.Location = new System.Drawing.Point(191, 202);
        this.TopBottomRotate_IB.Name = "TopBottomRotate_IB";
        this.TopBottomRotate_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("TopBottomRotate_IB.NormalImage")));
        this.TopBottomRotate_IB.Size = new System.Drawing.Size(45, 29);
        this.TopBottomRotate_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.TopBottomRotate_IB.TabIndex = 1;
        this.TopBottomRotate_IB.TabStop = false;
        this.TopBottomRotate_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("TopBottomRotate_IB.UpImage")));
        this.TopBottomRotate_IB.Click += new System.EventHandler(this.TopBottomRotate_IB_Click);
        // 
        // LeftRotate90_IB
        // 
        this.LeftRotate90_IB.BackColor = System.Drawing.Color.Transparent;
        this.LeftRotate90_IB.ButtonState = null;
        this.LeftRotate90_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.LeftRotate90_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("LeftRotate90_IB.DisabledImage")));
        this.LeftRotate90_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("LeftRotate90_IB.DownImage")));
        this.LeftRotate90_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("LeftRotate90_IB.HoverImage")));
        this.LeftRotate90_IB.Location = new System.Drawing.Point(90, 200);
        this.LeftRotate90_IB.Name = "LeftRotate90_IB";
        this.LeftRotate90_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("LeftRotate90_IB.NormalImage")));
        this.LeftRotate90_IB.Size = new System.Drawing.Size(45, 29);
        this.LeftRotate90_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.LeftRotate90_IB.TabIndex = 1;
        this.LeftRotate90_IB.TabStop = false;
        this.LeftRotate90_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("LeftRotate90_IB.UpImage")));
        this.LeftRotate90_IB.Click += new System.EventHandler(this.LeftRotate90_IB_Click);
        // 
        // RightRotate90_IB
        // 
        this.RightRotate90_IB.BackColor = System.Drawing.Color.Transparent;
        this.RightRotate90_IB.ButtonState = null;
        this.RightRotate90_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.RightRotate90_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("RightRotate90_IB.DisabledImage")));
        this.RightRotate90_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("RightRotate90_IB.DownImage")));
        this.RightRotate90_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("RightRotate90_IB.HoverImage")));
        this.RightRotate90_IB.Location = new System.Drawing.Point(140, 202);
        this.RightRotate90_IB.Name = "RightRotate90_IB";
        this.RightRotate90_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("RightRotate90_IB.NormalImage")));
        this.RightRotate90_IB.Size = new System.Drawing.Size(45, 29);
        this.RightRotate90_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.RightRotate90_IB.TabIndex = 1;
        this.RightRotate90_IB.TabStop = false;
        this.RightRotate90_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("RightRotate90_IB.UpImage")));
        this.RightRotate90_IB.Click += new System.EventHandler(this.RightRotate90_IB_Click);
        // 
        // Choose_IB
        // 
        this.Choose_IB.BackColor = System.Drawing.SystemColors.Control;
        this.Choose_IB.ButtonState = null;
        this.Choose_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.Choose_IB.DisabledImage = null;
        this.Choose_IB.DownImage = null;
        this.Choose_IB.HoverImage = null;
        this.Choose_IB.Location = new System.Drawing.Point(1055, 280);
        this.Choose_IB.Name = "Choose_IB";
        this.Choose_IB.NormalImage = null;
        this.Choose_IB.Size = new System.Drawing.Size(50, 35);
        this.Choose_IB.TabIndex = 88;
        this.Choose_IB.TabStop = false;
        this.Choose_IB.UpImage = null;
        this.Choose_IB.Click += new System.EventHandler(this.Choose_IB_Click);
        // 
        // Panel_EffectSetting
        // 
        this.Panel_EffectSetting.AutoScroll = true;
        this.Panel_EffectSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(246)))), ((int)(((byte)(249)))));
        this.Panel_EffectSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel_EffectSetting.BackgroundImage")));
        this.Panel_EffectSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Panel_EffectSetting.Controls.Add(this.panel1);
        this.Panel_EffectSetting.Controls.Add(this.Avaible_PG);
        this.Panel_EffectSetting.Controls.Add(this.Displayed_PG);
        this.Panel_EffectSetting.Controls.Add(this.label2);
        this.Panel_EffectSetting.Controls.Add(this.label1);
        this.Panel_EffectSetting.Controls.Add(this.Removeall_IB);
        this.Panel_EffectSetting.Controls.Add(this.Remove_IB);
        this.Panel_EffectSetting.Controls.Add(this.Add_IB);
        this.Panel_EffectSetting.ForeColor = System.Drawing.Color.Black;
        this.Panel_EffectSetting.Location = new System.Drawing.Point(8, 35);
        this.Panel_EffectSetting.Margin = new System.Windows.Forms.Padding(0);
        this.Panel_EffectSetting.Name = "Panel_EffectSetting";
        this.Panel_EffectSetting.Size = new System.Drawing.Size(35, 39);
        this.Panel_EffectSetting.TabIndex = 99;
        this.Panel_EffectSetting.Visible = false;
        // 
        // panel1
        // 
        this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
        this.panel1.Controls.Add(this.lbl_FileName);
        this.panel1.Controls.Add(this.label3);
        this.panel1.Location = new System.Drawing.Point(7, 9);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(313, 29);
        this.panel1.TabIndex = 106;
        // 
        // lbl_FileName
        // 
        this.lbl_FileName.AutoSize = true;
        this.lbl_FileName.BackColor = System.Drawing.Color.Transparent;
        this.lbl_FileName.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_FileName.ForeColor = System.Drawing.Color.Transparent;
        this.lbl_FileName.Location = new System.Drawing.Point(84, 5);
        this.lbl_FileName.Name = "lbl_FileName";
        this.lbl_FileName.Size = new System.Drawing.Size(67, 17);
        this.lbl_FileName.TabIndex = 1;
        this.lbl_FileName.Text = "spring.png";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.BackColor = System.Drawing.Color.Transparent;
        this.label3.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label3.ForeColor = System.Drawing.Color.Transparent;
        this.label3.Location = new System.Drawing.Point(4, 5);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(77, 17);
        this.label3.TabIndex = 0;
        this.label3.Text = "The  hope of";
        // 
        // Avaible_PG
        // 
        this.Avaible_PG.AllowDrop = true;
        this.Avaible_PG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Avaible_PG.AutoScroll = true;
        this.Avaible_PG.BackColor = System.Drawing.Color.White;
        this.Avaible_PG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Avaible_PG.BackgroundImage")));
        this.Avaible_PG.CurrobjPicGroup = null;
        this.Avaible_PG.CustomobjPicGroup = null;
        this.Avaible_PG.HeightGap = 5;
        this.Avaible_PG.HeightInterval = 0;
        this.Avaible_PG.ListSubItem = null;
        this.Avaible_PG.ListTextTranSubItem = null;
        this.Avaible_PG.Location = new System.Drawing.Point(14, 64);
        this.Avaible_PG.Name = "Avaible_PG";
        this.Avaible_PG.NextSelectSubItem = null;
        this.Avaible_PG.NextSelectTextSubItem = null;
        this.Avaible_PG.NextSelectTextTranSubItem = null;
        this.Avaible_PG.Size = new System.Drawing.Size(17878, 159);
        this.Avaible_PG.SubItemCount = 0;
        this.Avaible_PG.TabIndex = 105;
        this.Avaible_PG.WithGap = 15;
        this.Avaible_PG.WithInterval = 0;
        // 
        // Displayed_PG
        // 
        this.Displayed_PG.AllowDrop = true;
        this.Displayed_PG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Displayed_PG.AutoScroll = true;
        this.Displayed_PG.BackColor = System.Drawing.Color.White;
        this.Displayed_PG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Displayed_PG.BackgroundImage")));
        this.Displayed_PG.CurrobjPicGroup = null;
        this.Displayed_PG.CustomobjPicGroup = null;
        this.Displayed_PG.HeightGap = 5;
        this.Displayed_PG.HeightInterval = 0;
        this.Displayed_PG.ListSubItem = null;
        this.Displayed_PG.ListTextTranSubItem = null;
        this.Displayed_PG.Location = new System.Drawing.Point(420, 68);
        this.Displayed_PG.Name = "Displayed_PG";
        this.Displayed_PG.NextSelectSubItem = null;
        this.Displayed_PG.NextSelectTextSubItem = null;
        this.Displayed_PG.NextSelectTextTranSubItem = null;
        this.Displayed_PG.Size = new System.Drawing.Size(17878, 158);
        this.Displayed_PG.SubItemCount = 0;
        this.Displayed_PG.TabIndex = 104;
        this.Displayed_PG.WithGap = 35;
        this.Displayed_PG.WithInterval = 0;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label2.ForeColor = System.Drawing.Color.White;
        this.label2.Location = new System.Drawing.Point(421, 42);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(107, 17);
        this.label2.TabIndex = 101;
        this.label2.Text = "Displayed effects:";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.ForeColor = System.Drawing.Color.White;
        this.label1.Location = new System.Drawing.Point(7, 38);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(94, 17);
        this.label1.TabIndex = 100;
        this.label1.Text = "Avaible effects:";
        // 
        // Removeall_IB
        // 
        this.Removeall_IB.BackColor = System.Drawing.Color.Transparent;
        this.Removeall_IB.ButtonState = null;
        this.Removeall_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.Removeall_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Removeall_IB.DisabledImage")));
        this.Removeall_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Removeall_IB.DownImage")));
        this.Removeall_IB.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Removeall_IB.ForeColor = System.Drawing.Color.White;
        this.Removeall_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Removeall_IB.HoverImage")));
        this.Removeall_IB.Location = new System.Drawing.Point(324, 173);
        this.Removeall_IB.Name = "Removeall_IB";
        this.Removeall_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Removeall_IB.NormalImage")));
        this.Removeall_IB.Size = new System.Drawing.Size(84, 31);
        this.Removeall_IB.TabIndex = 4;
        this.Removeall_IB.TabStop = false;
        this.Removeall_IB.Text = "Remove All";
        this.Removeall_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Removeall_IB.UpImage")));
        this.Removeall_IB.Click += new System.EventHandler(this.Removeall_IB_Click);
        // 
        // Remove_IB
        // 
        this.Remove_IB.BackColor = System.Drawing.Color.Transparent;
        this.Remove_IB.ButtonState = null;
        this.Remove_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.Remove_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Remove_IB.DisabledImage")));
        this.Remove_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Remove_IB.DownImage")));
        this.Remove_IB.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Remove_IB.ForeColor = System.Drawing.Color.White;
        this.Remove_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Remove_IB.HoverImage")));
        this.Remove_IB.Location = new System.Drawing.Point(324, 126);
        this.Remove_IB.Name = "Remove_IB";
        this.Remove_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Remove_IB.NormalImage")));
        this.Remove_IB.Size = new System.Drawing.Size(84, 31);
        this.Remove_IB.TabIndex = 3;
        this.Remove_IB.TabStop = false;
        this.Remove_IB.Text = "Remove";
        this.Remove_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Remove_IB.UpImage")));
        this.Remove_IB.Click += new System.EventHandler(this.Remove_IB_Click);
        // 
        // Add_IB
        // 
        this.Add_IB.BackColor = System.Drawing.Color.Transparent;
        this.Add_IB.ButtonState = null;
        this.Add_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.Add_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Add_IB.DisabledImage")));
        this.Add_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Add_IB.DownImage")));
        this.Add_IB.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Add_IB.ForeColor = System.Drawing.Color.White;
        this.Add_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Add_IB.HoverImage")));
        this.Add_IB.Location = new System.Drawing.Point(324, 74);
        this.Add_IB.Name = "Add_IB";
        this.Add_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Add_IB.NormalImage")));
        this.Add_IB.Size = new System.Drawing.Size(84, 31);
        this.Add_IB.TabIndex = 2;
        this.Add_IB.TabStop = false;
        this.Add_IB.Text = "Add";
        this.Add_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Add_IB.UpImage")));
        this.Add_IB.Click += new System.EventHandler(this.Add_IB_Click);
        // 
        // timeLine_IB
        // 
        this.timeLine_IB.ButtonState = null;
        this.timeLine_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.timeLine_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("timeLine_IB.DisabledImage")));
        this.timeLine_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("timeLine_IB.DownImage")));
        this.timeLine_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("timeLine_IB.HoverImage")));
        this.timeLine_IB.Location = new System.Drawing.Point(980, 472);
        this.timeLine_IB.Name = "timeLine_IB";
        this.timeLine_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("timeLine_IB.NormalImage")));
        this.timeLine_IB.Size = new System.Drawing.Size(41, 28);
        this.timeLine_IB.TabIndex = 97;
        this.timeLine_IB.TabStop = false;
        this.timeLine_IB.Tag = "timeLine";
        this.timeLine_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("timeLine_IB.UpImage")));
        this.timeLine_IB.Click += new System.EventHandler(this.timeLine_IB_Click);
        // 
        // trackBar_Volume
        // 
        this.trackBar_Volume.AlwaysChangeValue = false;
        this.trackBar_Volume.AlwaysShowProgressBtn = true;
        this.trackBar_Volume.BackColor = System.Drawing.Color.Transparent;
        this.trackBar_Volume.CanChangeProgressByMouse = true;
        this.trackBar_Volume.ElementOffset_X = 5;
        this.trackBar_Volume.ForeColor = System.Drawing.Color.Yellow;
        this.trackBar_Volume.ForeImage = ((System.Drawing.Bitmap)(resources.GetObject("trackBar_Volume.ForeImage")));
        this.trackBar_Volume.Location = new System.Drawing.Point(939, 405);
        this.trackBar_Volume.Name = "trackBar_Volume";
        this.trackBar_Volume.ProgressBackImage = ((System.Drawing.Bitmap)(resources.GetObject("trackBar_Volume.ProgressBackImage")));
        this.trackBar_Volume.ProgressHeight = 5;
        this.trackBar_Volume.ProgressWidth = 60;
        this.trackBar_Volume.Size = new System.Drawing.Size(70, 12);
        this.trackBar_Volume.TabIndex = 95;
        this.trackBar_Volume.Value = 80;
        this.trackBar_Volume.ValueBtnColor = System.Drawing.Color.Red;
        this.trackBar_Volume.ValueBtnImage = ((System.Drawing.Bitmap)(resources.GetObject("trackBar_Volume.ValueBtnImage")));
        this.trackBar_Volume.ValueImageBtnDefault = ((System.Drawing.Bitmap)(resources.GetObject("trackBar_Volume.ValueImageBtnDefault")));
        this.trackBar_Volume.ValueImageBtnDisabled = ((System.Drawing.Bitmap)(resources.GetObject("trackBar_Volume.ValueImageBtnDisabled")));
        this.trackBar_Volume.ValueImageBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("trackBar_Volume.ValueImageBtnDown")));
        this.trackBar_Volume.ValueImageBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("trackBar_Volume.ValueImageBtnOn")));
        this.trackBar_Volume.DragValueChanged += new VideoConVerterApp.PlayProgressBar.DragValueChangedHandler(this.trackBar_Volume_DragValueChanged);
        this.trackBar_Volume.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBar_Volume_MouseDown);
        this.trackBar_Volume.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBar_Volume_MouseUp);
        // 
        // Photo_IB
        // 
        this.Photo_IB.BackColor = System.Drawing.SystemColors.Control;
        this.Photo_IB.ButtonState = null;
        this.Photo_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.Photo_IB.DisabledImage = null;
        this.Photo_IB.DownImage = null;
        this.Photo_IB.HoverImage = null;
        this.Photo_IB.Location = new System.Drawing.Point(1055, 236);
        this.Photo_IB.Name = "Photo_IB";
        this.Photo_IB.NormalImage = null;
        this.Photo_IB.Size = new System.Drawing.Size(50, 35);
        this.Photo_IB.TabIndex = 79;
        this.Photo_IB.TabStop = false;
        this.Photo_IB.UpImage = null;
        this.Photo_IB.Click += new System.EventHandler(this.Photo_IB_Click);
        // 
        // btnFullScreen
        // 
        this.btnFullScreen.BackColor = System.Drawing.SystemColors.Control;
        this.btnFullScreen.ButtonState = null;
        this.btnFullScreen.DialogResult = System.Windows.Forms.DialogResult.None;
        this.btnFullScreen.DisabledImage = null;
        this.btnFullScreen.DownImage = null;
        this.btnFullScreen.HoverImage = null;
        this.btnFullScreen.Location = new System.Drawing.Point(1033, 79);
        this.btnFullScreen.Name = "btnFullScreen";
        this.btnFullScreen.NormalImage = null;
        this.btnFullScreen.Size = new System.Drawing.Size(10, 13);
        this.btnFullScreen.TabIndex = 77;
        this.btnFullScreen.TabStop = false;
        this.btnFullScreen.UpImage = null;
        this.btnFullScreen.Visible = false;
        this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
        // 
        // SmartMove_IB
        // 
        
        this.SmartMove_IB.ButtonState = null;
        this.SmartMove_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.SmartMove_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("SmartMove_IB.DisabledImage")));
        this.SmartMove_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("SmartMove_IB.DownImage")));
        this.SmartMove_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("SmartMove_IB.HoverImage")));
        this.SmartMove_IB.Location = new System.Drawing.Point(972, 427);
        this.SmartMove_IB.Name = "SmartMove_IB";
        this.SmartMove_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("SmartMove_IB.NormalImage")));
        this.SmartMove_IB.Size = new System.Drawing.Size(41, 28);
        this.SmartMove_IB.TabIndex = 81;
        this.SmartMove_IB.TabStop = false;
        this.SmartMove_IB.Tag = "smartMove";
        this.SmartMove_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("SmartMove_IB.UpImage")));
        this.SmartMove_IB.Click += new System.EventHandler(this.timeLine_IB_Click);
        // 
        // btnMenu
        // 
        this.btnMenu.BackColor = System.Drawing.Color.Transparent;
        this.btnMenu.ButtonState = null;
        this.btnMenu.DialogResult = System.Windows.Forms.DialogResult.None;
        this.btnMenu.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnMenu.DisabledImage")));
        this.btnMenu.DownImage = ((System.Drawing.Image)(resources.GetObject("btnMenu.DownImage")));
        this.btnMenu.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnMenu.HoverImage")));
        this.btnMenu.Location = new System.Drawing.Point(958, 4);
        this.btnMenu.Name = "btnMenu";
        this.btnMenu.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnMenu.NormalImage")));
        this.btnMenu.Size = new System.Drawing.Size(38, 28);
        this.btnMenu.TabIndex = 78;
        this.btnMenu.TabStop = false;
        this.btnMenu.UpImage = ((System.Drawing.Image)(resources.GetObject("btnMenu.UpImage")));
        // 
        // btnClose
        // 
        this.btnClose.BackColor = System.Drawing.Color.Transparent;
        this.btnClose.ButtonState = null;
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
        this.btnClose.DisabledImage = ((System.Drawing.Image)(resources.GetObject("btnClose.DisabledImage")));
        this.btnClose.DownImage = ((System.Drawing.Image)(resources.GetObject("btnClose.DownImage")));
        this.btnClose.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnClose.HoverImage")));
        this.btnClose.Location = new System.Drawing.Point(1080, 2);
        this.btnClose.Name = "btnClose";
        this.btnClose.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnClose.NormalImage")));
        this.btnClose.Size = new System.Drawing.Size(33, 23);
        this.btnClose.TabIndex = 76;
        this.btnClose.TabStop = false;
        this.btnClose.UpImage = ((System.Drawing.Image)(resources.GetObject("btnClose.UpImage")));
        this.btnClose.Click += new System.EventHandler(this.btn_close_Click);
        // 
        // Panel_SettingText
        // 
        this.Panel_SettingText.BackColor = System.Drawing.Color.Black;
        this.Panel_SettingText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel_SettingText.BackgroundImage")));
        this.Panel_SettingText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.Panel_SettingText.Controls.Add(this.textSetting_PG);
        this.Panel_SettingText.Controls.Add(this.FontRight_IB);
        this.Panel_SettingText.Controls.Add(this.FontMid_IB);
        this.Panel_SettingText.Controls.Add(this.FontLeft_IB);
        this.Panel_SettingText.Controls.Add(this.Font_IB);
        this.Panel_SettingText.Controls.Add(this.Bold_IB);
        this.Panel_SettingText.Controls.Add(this.Color_Shadow);
        this.Panel_SettingText.Controls.Add(this.Color_Font);
        this.Panel_SettingText.Controls.Add(this.richTextBox_Text);
        this.Panel_SettingText.Controls.Add(this.btn_ShowTextProperty);
        this.Panel_SettingText.Controls.Add(this.Color_Border);
        this.Panel_SettingText.Controls.Add(this.panel_LineAlignment);
        this.Panel_SettingText.Controls.Add(this.panel_Alignment);
        this.Panel_SettingText.Controls.Add(this.ck_Warpping);
        this.Panel_SettingText.Controls.Add(this.lbl_LineAlignment);
        this.Panel_SettingText.Controls.Add(this.label_RightMargin);
        this.Panel_SettingText.Controls.Add(this.lbl_LeftMargin);
        this.Panel_SettingText.Controls.Add(this.lbl_Alignment);
        this.Panel_SettingText.Controls.Add(this.lbl_ShadowColor);
        this.Panel_SettingText.Controls.Add(this.lbl_BorderColor);
        this.Panel_SettingText.Controls.Add(this.lbl_FontColor);
        this.Panel_SettingText.Controls.Add(this.Deleteline_IB);
        this.Panel_SettingText.Controls.Add(this.Underline_IB);
        this.Panel_SettingText.Controls.Add(this.Italic_IB);
        this.Panel_SettingText.Controls.Add(this.Blod_IB);
        this.Panel_SettingText.Controls.Add(this.nudRightMargin);
        this.Panel_SettingText.Controls.Add(this.numLeftMargin);
        this.Panel_SettingText.Controls.Add(this.NumFontSize);
        this.Panel_SettingText.Controls.Add(this.fontComboBox1);
        this.Panel_SettingText.Location = new System.Drawing.Point(9, 135);
        this.Panel_SettingText.Name = "Panel_SettingText";
        this.Panel_SettingText.Size = new System.Drawing.Size(87, 21);
        this.Panel_SettingText.TabIndex = 68;
        this.Panel_SettingText.Visible = false;
        this.Panel_SettingText.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Panel_SettingText_Scroll);
        this.Panel_SettingText.ClientSizeChanged += new System.EventHandler(this.Panel_Setting_ClientSizeChanged);
        // 
        // textSetting_PG
        // 
        this.textSetting_PG.AllowDrop = true;
        this.textSetting_PG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.textSetting_PG.AutoScroll = true;
        this.textSetting_PG.BackColor = System.Drawing.Color.Black;
        this.textSetting_PG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textSetting_PG.BackgroundImage")));
        this.textSetting_PG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.textSetting_PG.CurrobjPicGroup = null;
        this.textSetting_PG.CustomobjPicGroup = null;
        this.textSetting_PG.HeightGap = 0;
        this.textSetting_PG.HeightInterval = 0;
        this.textSetting_PG.ListSubItem = null;
        this.textSetting_PG.ListTextTranSubItem = null;
        this.textSetting_PG.Location = new System.Drawing.Point(22, 126);
        this.textSetting_PG.Name = "textSetting_PG";
        this.textSetting_PG.NextSelectSubItem = null;
        this.textSetting_PG.NextSelectTextSubItem = null;
        this.textSetting_PG.NextSelectTextTranSubItem = null;
        this.textSetting_PG.Size = new System.Drawing.Size(77, 221);
        this.textSetting_PG.SubItemCount = 0;
        this.textSetting_PG.TabIndex = 91;
        this.textSetting_PG.WithGap = 0;
        this.textSetting_PG.WithInterval = 0;
        // 
        // FontRight_IB
        // 
        this.FontRight_IB.BackColor = System.Drawing.Color.Transparent;
        this.FontRight_IB.ButtonState = null;
        this.FontRight_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.FontRight_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("FontRight_IB.DisabledImage")));
        this.FontRight_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("FontRight_IB.DownImage")));
        this.FontRight_IB.ForeColor = System.Drawing.Color.Black;
        this.FontRight_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("FontRight_IB.HoverImage")));
        this.FontRight_IB.Location = new System.Drawing.Point(491, 88);
        this.FontRight_IB.Name = "FontRight_IB";
        this.FontRight_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("FontRight_IB.NormalImage")));
        this.FontRight_IB.Size = new System.Drawing.Size(22, 22);
        this.FontRight_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.FontRight_IB.TabIndex = 90;
        this.FontRight_IB.TabStop = false;
        this.FontRight_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("FontRight_IB.UpImage")));
        this.FontRight_IB.Click += new System.EventHandler(this.FontRight_IB_Click);
        // 
        // FontMid_IB
        // 
        this.FontMid_IB.BackColor = System.Drawing.Color.Transparent;
        this.FontMid_IB.ButtonState = null;
        this.FontMid_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.FontMid_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("FontMid_IB.DisabledImage")));
        this.FontMid_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("FontMid_IB.DownImage")));
        this.FontMid_IB.ForeColor = System.Drawing.Color.Black;
        this.FontMid_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("FontMid_IB.HoverImage")));
        this.FontMid_IB.Location = new System.Drawing.Point(464, 88);
        this.FontMid_IB.Name = "FontMid_IB";
        this.FontMid_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("FontMid_IB.NormalImage")));
        this.FontMid_IB.Size = new System.Drawing.Size(22, 22);
        this.FontMid_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.FontMid_IB.TabIndex = 89;
        this.FontMid_IB.TabStop = false;
        this.FontMid_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("FontMid_IB.UpImage")));
        this.FontMid_IB.Click += new System.EventHandler(this.FontMid_IB_Click);
        // 
        // FontLeft_IB
        // 
        this.FontLeft_IB.BackColor = System.Drawing.Color.Transparent;
        this.FontLeft_IB.ButtonState = null;
        this.FontLeft_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.FontLeft_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("FontLeft_IB.DisabledImage")));
        this.FontLeft_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("FontLeft_IB.DownImage")));
        this.FontLeft_IB.ForeColor = System.Drawing.Color.Black;
        this.FontLeft_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("FontLeft_IB.HoverImage")));
        this.FontLeft_IB.Location = new System.Drawing.Point(437, 88);
        this.FontLeft_IB.Name = "FontLeft_IB";
        this.FontLeft_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("FontLeft_IB.NormalImage")));
        this.FontLeft_IB.Size = new System.Drawing.Size(22, 22);
        this.FontLeft_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.FontLeft_IB.TabIndex = 88;
        this.FontLeft_IB.TabStop = false;
        this.FontLeft_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("FontLeft_IB.UpImage")));
        this.FontLeft_IB.Click += new System.EventHandler(this.FontLeft_IB_Click);
        // 
        // Font_IB
        // 
        this.Font_IB.BackColor = System.Drawing.Color.Transparent;
        this.Font_IB.ButtonState = null;
        this.Font_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.Font_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Font_IB.DisabledImage")));
        this.Font_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Font_IB.DownImage")));
        this.Font_IB.ForeColor = System.Drawing.Color.Black;
        this.Font_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Font_IB.HoverImage")));
        this.Font_IB.Location = new System.Drawing.Point(409, 88);
        this.Font_IB.Name = "Font_IB";
        this.Font_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Font_IB.NormalImage")));
        this.Font_IB.Size = new System.Drawing.Size(22, 22);
        this.Font_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Font_IB.TabIndex = 87;
        this.Font_IB.TabStop = false;
        this.Font_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Font_IB.UpImage")));
        this.Font_IB.Click += new System.EventHandler(this.Font_IB_Click);
        // 
        // Bold_IB
        // 
        this.Bold_IB.BackColor = System.Drawing.Color.Transparent;
        this.Bold_IB.ButtonState = null;
        this.Bold_IB.DialogResult = System.Windows.Forms.DialogResult.None;
        this.Bold_IB.DisabledImage = ((System.Drawing.Image)(resources.GetObject("Bold_IB.DisabledImage")));
        this.Bold_IB.DownImage = ((System.Drawing.Image)(resources.GetObject("Bold_IB.DownImage")));
        this.Bold_IB.HoverImage = ((System.Drawing.Image)(resources.GetObject("Bold_IB.HoverImage")));
        this.Bold_IB.Location = new System.Drawing.Point(380, 88);
        this.Bold_IB.Name = "Bold_IB";
        this.Bold_IB.NormalImage = ((System.Drawing.Image)(resources.GetObject("Bold_IB.NormalImage")));
        this.Bold_IB.Size = new System.Drawing.Size(22, 22);
        this.Bold_IB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.Bold_IB.TabIndex = 86;
        this.Bold_IB.TabStop = false;
        this.Bold_IB.UpImage = ((System.Drawing.Image)(resources.GetObject("Bold_IB.UpImage")));
        this.Bold_IB.Click += new System.EventHandler(this.Bold_IB_Click);
        // 
        // Color_Shadow
        // 
        this.Color_Shadow.Color = System.Drawing.Color.BlanchedAlmond;
        this.Color_Shadow.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.Color_Shadow.DropDownHeight = 1;
        this.Color_Shadow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Color_Shadow.DropDownWidth = 1;
        this.Color_Shadow.FormattingEnabled = true;
        this.Color_Shadow.IntegralHeight = false;
        this.Color_Shadow.ItemHeight = 16;
        this.Color_Shadow.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
        this.Color_Shadow.Location = new System.Drawing.Point(358, 322);
        this.Color_Shadow.Name = "Color_Shadow";
        this.Color_Shadow.Size = new System.Drawing.Size(33, 22);
        this.Color_Shadow.TabIndex = 85;
        this.Color_Shadow.Visible = false;
        this.Color_Shadow.SelectedColorChanged += new System.EventHandler(this.Color_Shadow_SelectedColorChanged);
        // 
        // Color_Font
        // 
        this.Color_Font.Color = System.Drawing.Color.BlanchedAlmond;
        this.Color_Font.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.Color_Font.DropDownHeight = 1;
        this.Color_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Color_Font.DropDownWidth = 1;
        this.Color_Font.FormattingEnabled = true;
        this.Color_Font.IntegralHeight = false;
        this.Color_Font.ItemHeight = 16;
        this.Color_Font.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
        this.Color_Font.Location = new System.Drawing.Point(227, 312);
        this.Color_Font.Name = "Color_Font";
        this.Color_Font.Size = new System.Drawing.Size(28, 22);
        this.Color_Font.TabIndex = 84;
        this.Color_Font.Visible = false;
        this.Color_Font.SelectedColorChanged += new System.EventHandler(this.Color_Font_SelectedColorChanged);
        // 
        // richTextBox_Text
        // 
        this.richTextBox_Text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
        this.richTextBox_Text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.richTextBox_Text.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.richTextBox_Text.ForeColor = System.Drawing.SystemColors.WindowText;
        this.richTextBox_Text.Location = new System.Drawing.Point(17, 27);
        this.richTextBox_Text.Multiline = true;
        this.richTextBox_Text.Name = "richTextBox_Text";
        this.richTextBox_Text.Size = new System.Drawing.Size(541, 53);
        this.richTextBox_Text.TabIndex = 10;
        this.richTextBox_Text.TextChanged += new System.EventHandler(this.richTextBox_Text_TextChanged);
        // 
        // btn_ShowTextProperty
        // 
        this.btn_ShowTextProperty.Location = new System.Drawing.Point(388, 321);
        this.btn_ShowTextProperty.Name = "btn_ShowTextProperty";
        this.btn_ShowTextProperty.Size = new System.Drawing.Size(138, 25);
        this.btn_ShowTextProperty.TabIndex = 9;
        this.btn_ShowTextProperty.Text = "Save as Template";
        this.btn_ShowTextProperty.UseVisualStyleBackColor = true;
        this.btn_ShowTextProperty.Visible = false;
        this.btn_ShowTextProperty.Click += new System.EventHandler(this.btn_ShowTextProperty_Click);
        // 
        // Color_Border
        // 
        this.Color_Border.Color = System.Drawing.Color.BlanchedAlmond;
        this.Color_Border.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        this.Color_Border.DropDownHeight = 1;
        this.Color_Border.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.Color_Border.DropDownWidth = 1;
        this.Color_Border.FormattingEnabled = true;
        this.Color_Border.IntegralHeight = false;
        this.Color_Border.ItemHeight = 16;
        this.Color_Border.Items.AddRange(new object[] {
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color",
            "Color"});
        this.Color_Border.Location = new System.Drawing.Point(237, 289);
        this.Color_Border.Name = "Color_Border";
        this.Color_Border.Size = new System.Drawing.Size(28, 22);
        this.Color_Border.TabIndex = 83;
        this.Color_Border.Visible = false;
        this.Color_Border.SelectedColorChanged += new System.EventHandler(this.Color_Border_SelectedColorChanged);
        // 
        // panel_LineAlignment
        // 
        this.panel_LineAlignment.BackColor = System.Drawing.Color.Transparent;
        this.panel_LineAlignment.Controls.Add(this.rbBottom);
        this.panel_LineAlignment.Controls.Add(this.rbCenterLineAlignment);
        this.panel_LineAlignment.Controls.Add(this.rbTop);
        this.panel_LineAlignment.Location = new System.Drawing.Point(111, 314);
        this.panel_LineAlignment.Name = "panel_LineAlignment";
        this.panel_LineAlignment.Size = new System.Drawing.Size(23, 25);
        this.panel_LineAlignment.TabIndex = 8;
        this.panel_LineAlignment.Visible = false;
        // 
        // rbBottom
        // 
        this.rbBottom.AutoSize = true;
        this.rbBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.rbBottom.ForeColor = System.Drawing.Color.White;
        this.rbBottom.Location = new System.Drawing.Point(240, 2);
        this.rbBottom.Name = "rbBottom";
        this.rbBottom.Size = new System.Drawing.Size(64, 19);
        this.rbBottom.TabIndex = 0;
        this.rbBottom.TabStop = true;
        this.rbBottom.Text = "Bottom";
        this.rbBottom.UseVisualStyleBackColor = true;
        this.rbBottom.CheckedChanged += new System.EventHandler(this.rbBottom_CheckedChanged);
        // 
        // rbCenterLineAlignment
        // 
        this.rbCenterLineAlignment.AutoSize = true;
        this.rbCenterLineAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.rbCenterLineAlignment.ForeColor = System.Drawing.Color.White;
        this.rbCenterLineAlignment.Location = new System.Drawing.Point(129, 3);
        this.rbCenterLineAlignment.Name = "rbCenterLineAlignment";
        this.rbCenterLineAlignment.Size = new System.Drawing.Size(61, 19);
        this.rbCenterLineAlignment.TabIndex = 0;
        this.rbCenterLineAlignment.TabStop = true;
        this.rbCenterLineAlignment.Text = "Center";
        this.rbCenterLineAlignment.UseVisualStyleBackColor = true;
        this.rbCenterLineAlignment.CheckedChanged += new System.EventHandler(this.rbCenterLineAlignment_CheckedChanged);
        // 
        // rbTop
        // 
        this.rbTop.AutoSize = true;
        this.rbTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.rbTop.ForeColor = System.Drawing.Color.White;
        this.rbTop.Location = new System.Drawing.Point(4, 4);
        this.rbTop.Name = "rbTop";
        this.rbTop.Size = new System.Drawing.Size(46, 19);
        this.rbTop.TabIndex = 0;
        this.rbTop.TabStop = true;
        this.rbTop.Text = "Top";
        this.rbTop.UseVisualStyleBackColor = true;
        this.rbTop.CheckedChanged += new System.EventHandler(this.rbTop_CheckedChanged);
        // 
        // panel_Alignment
        // 
        this.panel_Alignment.BackColor = System.Drawing.Color.Transparent;
        this.panel_Alignment.Controls.Add(this.rbCenterAlignment);
        this.panel_Alignment.Controls.Add(this.rbRight);
        this.panel_Alignment.Controls.Add(this.rbLeft);
        this.panel_Alignment.Location = new System.Drawing.Point(111, 285);
        this.panel_Alignment.Name = "panel_Alignment";
        this.panel_Alignment.Size = new System.Drawing.Size(23, 27);
        this.panel_Alignment.TabIndex = 8;
        this.panel_Alignment.Visible = false;
        // 
        // rbCenterAlignment
        // 
        this.rbCenterAlignment.AutoSize = true;
        this.rbCenterAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.rbCenterAlignment.ForeColor = System.Drawing.Color.White;
        this.rbCenterAlignment.Location = new System.Drawing.Point(129, 3);
        this.rbCenterAlignment.Name = "rbCenterAlignment";
        this.rbCenterAlignment.Size = new System.Drawing.Size(61, 19);
        this.rbCenterAlignment.TabIndex = 0;
        this.rbCenterAlignment.TabStop = true;
        this.rbCenterAlignment.Text = "Center";
        this.rbCenterAlignment.UseVisualStyleBackColor = true;
        this.rbCenterAlignment.CheckedChanged += new System.EventHandler(this.rbCenterAlignment_CheckedChanged);
        // 
        // rbRight
        // 
        this.rbRight.AutoSize = true;
        this.rbRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.rbRight.ForeColor = System.Drawing.Color.White;
        this.rbRight.Location = new System.Drawing.Point(240, 2);
    }
    #endregion
        
    #endregion
}
}
