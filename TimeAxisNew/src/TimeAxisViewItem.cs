using System;
using System.Drawing;
using System.Windows.Forms;
using TimeAxisNew;

namespace TimeAxisControl
{
    /// <summary>
    /// A clip on a TimeAxisView: the TimeAxisItem that paints, drags ("DragItem") and stretches it,
    /// with the timeline's data. Tag holds the clip's TimeAxisItem.DorpStructR. Its mouse and drop
    /// events are handed to the timeline it sits on.
    /// </summary>
    public class TimeAxisViewItem : TimeAxisItem
    {
        internal TimeAxisView owner;
        private Timelines group;
        private TramsitionData tramsition;

        public TimeAxisViewItem()
        {
            // No trim bookkeeping in TimeAxisItem: the timeline's Tensiling handlers bound a stretch.
            this.SetVideoEndTime = -1;
            this.AllowDrop = true;
            this.IsDisplayImage = true;
            this.IsDisplayText = true;
        }

        public Timelines Group
        {
            get { return group; }
            set
            {
                group = value;
                GetItemType = value == Timelines.audioLine ? SourceType.Audio : value == Timelines.subtitleLine ? SourceType.Text
                    : value == Timelines.imageLine ? SourceType.Image : SourceType.Video;
                Refresh();
            }
        }

        public TramsitionData Tramsition
        {
            get { return tramsition; }
            set { tramsition = value; Refresh(); }
        }

        /// <summary>Selecting a clip that sits on a timeline makes it the timeline's SelectedItem.</summary>
        public bool Selected
        {
            get { return IsSelected; }
            set
            {
                if (owner == null) IsSelected = value;
                else if (value) owner.SelectedItem = this;
                else if (owner.SelectedItem == this) owner.SelectedItem = null;
            }
        }

        public Image Image
        {
            get { return Thumbnailimage; }
            set { Thumbnailimage = value; DorpImage = value; Refresh(); }
        }

        public override string Text
        {
            get { return Caption ?? ""; }
            set { Caption = value; }
        }

        public bool IsDisplayImage { get; set; }
        public bool IsDisplayText { get; set; }
        /// <summary>The clip's slot on the storyboard.</summary>
        public int SmartMovieTag { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Parent != null) Height = Parent.Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (tramsition != null && tramsition.ThumbnailImage != null)
                e.Graphics.DrawImage(tramsition.ThumbnailImage, new Rectangle(Width - 18, 2, 16, 16));
        }

        // TimeAxisItem's overlap test compares StartTime/EndTime, so they follow the pixels.
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            SyncTimes();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SyncTimes();
        }

        private void SyncTimes()
        {
            if (owner == null) return;
            StartTime = owner.GetDrawStartTime + Left * 10;
            EndTime = owner.GetDrawStartTime + Right * 10;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            bool edge = this.Cursor != Cursors.Default;
            base.OnMouseDown(e);
            if (owner != null) owner.ItemMouseDown(this, e, edge);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (owner != null) owner.ItemMouseMoving(this, e);
            base.OnMouseMove(e);
            if (owner != null) owner.ItemMouseMoved(this);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (owner != null) owner.ItemMouseUp(this);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (owner != null) owner.TrackDragOver(Parent, e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (owner != null) owner.TrackDragOver(Parent, e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (owner != null) owner.TrackDragDrop(Parent, e);
        }
    }
}
