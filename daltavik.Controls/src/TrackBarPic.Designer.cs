namespace daltavik.Controls
{
    partial class TrackBarPic
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TrackBarPic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "TrackBarPic";
            this.Size = new System.Drawing.Size(180, 13);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TrackBarPic_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackBarPic_MouseDown);
            this.MouseLeave += new System.EventHandler(this.TrackBarPic_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TrackBarPic_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackBarPic_MouseUp);
            this.Resize += new System.EventHandler(this.TrackBarPic_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
