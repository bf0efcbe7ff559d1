/*
 * Shows a timeline of clip controls held in four per-track lists, each list's clips parented to
 * that track's PictureBox inside the edit panel, with a ruler, a playhead, track headers with mute
 * buttons and a horizontal scroll bar around them. Insert and Remove keep list, parent control and
 * owner together, and Relayout packs the video clips end to end after each change. Horizontal
 * scrolling shifts every clip's Left by the change in itemHiddenLeft. A clip's mouse work arrives
 * through the internal Item methods in the order down, moving, moved, up, which share the grab and
 * start fields. Adds, stretches and transition drops are written to ControlHistory, and the events
 * tell the host what changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TimeAxisNew;

namespace TimeAxisControl
{
    /// <summary>
    /// The timeline (the main window's timeAxisNew1): a ruler with the playhead over four tracks of
    /// clips (TimeAxisViewItem), each track with a header and, where it holds sound, a mute button.
    /// Times are engine units (1e6 a second), TimeProportion is units per pixel, and a clip's Left
    /// is its start / TimeProportion + ItemHiddenLeft (the pixels scrolled off, 0 or less). The
    /// video track is gapless: its clips follow one another in list order.
    /// </summary>
    public class TimeAxisView : UserControl
    {
        /// <summary>
        /// Parallel to lineNames: index i gives one track and its label, and this order sets the
        /// tracks' top-to-bottom layout and the order of Items.
        /// </summary>
        private static readonly Timelines[] lines = { Timelines.videoLine, Timelines.imageLine, Timelines.subtitleLine, Timelines.audioLine };
        private static readonly string[] lineNames = { "Video", "Image", "Text", "Audio" };

        /// <summary>
        /// TimeAxisItem's pixel-to-time steps per zoom level. This timeline zooms by TimeProportion,
        /// so it has one level, where a step is one pixel worth 10 units.
        /// </summary>
        public static readonly int[] incremental = { 0 };

        /// <summary>
        /// One list per track. On the video track list order is play order, since Relayout places
        /// clips by it; on the others a clip's place comes from its Left and new clips are
        /// appended.
        /// </summary>
        private readonly Dictionary<Timelines, List<TimeAxisViewItem>> lists = new Dictionary<Timelines, List<TimeAxisViewItem>>();
        private readonly Dictionary<Timelines, PictureBox> tracks = new Dictionary<Timelines, PictureBox>();
        private readonly Dictionary<Timelines, Label> heads = new Dictionary<Timelines, Label>();
        /// <summary>
        /// Holds no entry for the subtitle track, which gets no mute button, so lookups by track
        /// check ContainsKey first.
        /// </summary>
        private readonly Dictionary<Timelines, CheckBox> mutes = new Dictionary<Timelines, CheckBox>();
        private readonly DoubleBufferPanel header = new DoubleBufferPanel();
        private readonly DoubleBufferPanel leftPanel = new DoubleBufferPanel();
        private readonly DoubleBufferPanel editPanel = new DoubleBufferPanel();
        /// <summary>
        /// Its Left is derived from nowTimeScale by the NowTimeScale setter, and Header_Paint draws
        /// its marker at the same x.
        /// </summary>
        private readonly Panel playhead = new Panel();
        private readonly HScrollBar hScroll = new HScrollBar();

        private long nowTimeScale;
        /// <summary>
        /// At the default 100000 units per pixel, one second (1000000 units) is 10 pixels.
        /// </summary>
        private long timeProportion = 100000;
        /// <summary>
        /// Always 0 or negative: ScrollTo sets it to minus the scroll bar value.
        /// </summary>
        private int itemHiddenLeft;
        private TimeAxisViewItem selectedItem;
        /// <summary>
        /// draggingHead lasts from a ruler mouse down to its mouse up; resettingMutes keeps
        /// SetAudioVolume from raising AudioButtonClick; repaintPosted lets Relayout post at most
        /// one pending repaint.
        /// </summary>
        private bool draggingHead, resettingMutes, repaintPosted;
        /// <summary>
        /// startLeft and startWidth are the clip's bounds at mouse down, used for the Crop record;
        /// lastLeft and lastWidth are the last bounds a stretch accepted; grabRight is the pixels
        /// from the cursor to the right edge when that edge was grabbed, else -1.
        /// </summary>
        private int startLeft, startWidth, lastLeft, lastWidth, grabRight = -1;
        private int viewHeaderHeight = 16, viewHeaderEachWidth = 20, viewEditLeftWidth = 95;
        /// <summary>
        /// Track heights in pixels, read by LineHeight.
        /// </summary>
        private int viewVideoHeight = 64, viewImageHeight = 45, viewTextHeight = 44, viewAudioHeight = 37;

        public event AudioButtonClickEventHandler AudioButtonClick;
        public event DataDragDropEventHandler DataDragDrop;
        public event NowTimeScaleChangeHandler NowTimeScaleChanging;
        public event EventHandler NowTimeScaleChanged;
        public event TensileEventHandler Tensiling;
        public event TensileEventHandler Tensiled;
        public event ItemMovedEventHandler ItemMoved;
        /// <summary>A clip's transition changed; sender is the clip.</summary>
        public event EventHandler TramsitionChanged;
        public event EventHandler SelectedChanged;
        public event TimeProportionChangedHandler TimeProportionChanged;
        public event EventHandler AddRecorded;
        public event EventHandler ItemDeleted;
        /// <summary>The playhead was dragged to this second.</summary>
        public event ScrollLocationChangeEventHandler ScrollLocationChange;
        /// <summary>A playhead drag starts (true) or ends (false).</summary>
        public event ScrollMouseDownEventHandler ScrollMouseDown;

        public TimeAxisView()
        {
            // Created first, so AddItem and the mouse handlers always find a history to record
            // into.
            ControlHistory = new OperationHistory(this);
            CanDragDrop = CanMoveItem = CanTensile = CanSelectSubItem = CanDragTimeLineButton = true;
            for (int i = 0; i < lines.Length; i++)
            {
                Timelines line = lines[i];
                lists[line] = new List<TimeAxisViewItem>();
                PictureBox track = new PictureBox();
                track.Tag = line;
                track.AllowDrop = true;
                // Alternating shades: video and text (even indexes) are lighter than image and
                // audio.
                track.BackColor = i % 2 == 0 ? Color.FromArgb(225, 225, 225) : Color.FromArgb(210, 210, 210);
                track.DragEnter += (s, e) => TrackDragOver((Control)s, e);
                track.DragOver += (s, e) => TrackDragOver((Control)s, e);
                track.DragDrop += (s, e) => TrackDragDrop((Control)s, e);
                // A click on empty track space clears the selection.
                track.MouseDown += (s, e) => { if (CanSelectSubItem) SelectedItem = null; };
                tracks[line] = track;
                editPanel.Controls.Add(track);
                Label head = new Label();
                head.Text = lineNames[i];
                head.BackColor = Color.Transparent;
                heads[line] = head;
                leftPanel.Controls.Add(head);
                // Every track but subtitles gets a mute button, so mutes ends with three entries.
                if (line != Timelines.subtitleLine)
                {
                    CheckBox mute = new CheckBox();
                    mute.Name = line.ToString();
                    mute.Text = "Mute";
                    mute.Appearance = Appearance.Button;
                    mute.AutoSize = true;
                    // line is declared inside the loop body, so each handler reports its own
                    // track.
                    mute.CheckedChanged += (s, e) =>
                    {
                        if (!resettingMutes && AudioButtonClick != null) AudioButtonClick(this, new AudioButtonClickEventArgs(line, ((CheckBox)s).Checked));
                    };
                    mutes[line] = mute;
                    leftPanel.Controls.Add(mute);
                }
            }
            playhead.BackColor = Color.Red;
            playhead.Width = 2;
            editPanel.Controls.Add(playhead);
            // Keeps the playhead drawn over the track picture boxes added before it.
            playhead.BringToFront();
            header.Paint += Header_Paint;
            // Ruler drag: mouse down starts it and seeks, each move seeks again, and mouse up ends
            // it; NowTimeScaleChanged is raised once, at the end, while SeekTo raises
            // NowTimeScaleChanging on every step.
            header.MouseDown += (s, e) =>
            {
                if (!CanDragTimeLineButton) return;
                draggingHead = true;
                if (ScrollMouseDown != null) ScrollMouseDown(true);
                SeekTo(e.X);
            };
            header.MouseMove += (s, e) => { if (draggingHead) SeekTo(e.X); };
            header.MouseUp += (s, e) =>
            {
                if (!draggingHead) return;
                draggingHead = false;
                if (ScrollMouseDown != null) ScrollMouseDown(false);
                if (NowTimeScaleChanged != null) NowTimeScaleChanged(this, EventArgs.Empty);
            };
            // The scroll bar value is pixels scrolled; ScrollTo turns it into itemHiddenLeft.
            hScroll.Scroll += (s, e) => ScrollTo(e.NewValue);
            Controls.Add(header);
            Controls.Add(leftPanel);
            Controls.Add(editPanel);
            Controls.Add(hScroll);
            // Laid out last, once every child control exists.
            DoLayout();
        }

        #region Properties

        /// <summary>
        /// Hidden from the designer, so it is not serialized.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OperationHistory ControlHistory { get; private set; }

        /// <summary>Every clip, track by track (video, image, text, audio).</summary>
        public List<TimeAxisViewItem> Items
        {
            get
            {
                // A new list on each call, so changing it leaves the tracks alone, and the loops
                // over Items read a snapshot while they move clips.
                List<TimeAxisViewItem> all = new List<TimeAxisViewItem>();
                foreach (Timelines line in lines) all.AddRange(lists[line]);
                return all;
            }
        }

        /// <summary>
        /// These return the live lists; adding or removing through them skips Insert and Remove, so
        /// owner, parent control and layout are not updated.
        /// </summary>
        public List<TimeAxisViewItem> VideoItems { get { return lists[Timelines.videoLine]; } }
        public List<TimeAxisViewItem> ImageItems { get { return lists[Timelines.imageLine]; } }
        public List<TimeAxisViewItem> TextItems { get { return lists[Timelines.subtitleLine]; } }
        public List<TimeAxisViewItem> AudioItems { get { return lists[Timelines.audioLine]; } }

        public TimeAxisViewItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Assigning the current value does nothing and raises no event; otherwise the old
                // clip loses its selected look, the new one gains it, and SelectedChanged is
                // raised even when the new value is null.
                if (selectedItem == value) return;
                if (selectedItem != null) selectedItem.IsSelected = false;
                selectedItem = value;
                if (value != null) value.IsSelected = true;
                if (SelectedChanged != null) SelectedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The playhead, in engine units. Setting it moves the playhead and raises nothing.</summary>
        public long NowTimeScale
        {
            get { return nowTimeScale; }
            set
            {
                // Clamped at 0. Example: 3000000 units at 100000 per pixel is 30 pixels, and with
                // itemHiddenLeft -10 the playhead's Left is 20; the division truncates, so times
                // within one pixel share a position.
                nowTimeScale = Math.Max(0, value);
                playhead.Left = (int)(nowTimeScale / timeProportion) + itemHiddenLeft;
                header.Invalidate();
            }
        }

        /// <summary>Engine units per pixel. Changing it rescales the clips and raises TimeProportionChanged.</summary>
        public long TimeProportion
        {
            get { return timeProportion; }
            set
            {
                // Zero or negative values are ignored, which also keeps the divisions below from
                // dividing by zero.
                if (value == timeProportion || value <= 0) return;
                long old = timeProportion;
                int oldHidden = itemHiddenLeft;
                timeProportion = value;
                // Scaled so the same time stays at the view's left edge: going from 100000 to
                // 50000 units per pixel, -40 becomes -80.
                itemHiddenLeft = (int)(oldHidden * old / value);
                foreach (TimeAxisViewItem item in Items)
                {
                    // Each width scales by old/value with a 1-pixel floor; each Left is unscrolled
                    // with the old offset, scaled and rescrolled. Example: Left 60 with offset -40
                    // is pixel 100, which becomes 200 at half the units per pixel and, with the
                    // new offset -80, Left 120.
                    item.Width = Math.Max(1, (int)(item.Width * old / value));
                    item.Left = (int)((item.Left - oldHidden) * old / value) + itemHiddenLeft;
                }
                // Video clips are then repacked end to end, so only the other tracks keep the
                // scaled Left.
                Relayout();
                // Reassigning the same time repositions the playhead at the new scale.
                NowTimeScale = nowTimeScale;
                if (TimeProportionChanged != null) TimeProportionChanged(this, new TimeProportionChangedEventArgs());
            }
        }

        /// <summary>Pixels scrolled off the left, as a Left offset (0 or less).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemHiddenLeft { get { return itemHiddenLeft; } }

        /// <summary>TimeAxisItem's time of pixel 0, in its units (see incremental).</summary>
        [Browsable(false)]
        public int GetDrawStartTime { get { return -itemHiddenLeft * 10; } }
        /// <summary>
        /// Always level 0, the only entry in incremental.
        /// </summary>
        [Browsable(false)]
        public int Zoom { get { return 0; } }

        /// <summary>
        /// CanDragDrop gates drops of new clips and transitions, CanMoveItem drops of dragged
        /// clips, CanTensile stretching, and CanSelectSubItem selection by click.
        /// </summary>
        public bool CanDragDrop { get; set; }
        public bool CanMoveItem { get; set; }
        public bool CanTensile { get; set; }
        public bool CanSelectSubItem { get; set; }
        /// <summary>Whether the playhead may be dragged on the ruler.</summary>
        public bool CanDragTimeLineButton { get; set; }

        /// <summary>
        /// Each size setter reruns DoLayout so tracks, headers and clips take the new sizes.
        /// </summary>
        public int ViewHeaderHeight { get { return viewHeaderHeight; } set { viewHeaderHeight = value; DoLayout(); } }
        /// <summary>Pixels between ruler ticks.</summary>
        public int ViewHeaderEachWidth { get { return viewHeaderEachWidth; } set { viewHeaderEachWidth = Math.Max(1, value); header.Invalidate(); } }
        public int ViewEditLeftWidth { get { return viewEditLeftWidth; } set { viewEditLeftWidth = value; DoLayout(); } }
        public int ViewVideoHeight { get { return viewVideoHeight; } set { viewVideoHeight = value; DoLayout(); } }
        public int ViewImageHeight { get { return viewImageHeight; } set { viewImageHeight = value; DoLayout(); } }
        public int ViewTextHeight { get { return viewTextHeight; } set { viewTextHeight = value; DoLayout(); } }
        public int ViewAudioHeight { get { return viewAudioHeight; } set { viewAudioHeight = value; DoLayout(); } }
        public Bitmap ViewHeaderBackImage { get { return (Bitmap)header.BackgroundImage; } set { header.BackgroundImage = value; } }
        public Bitmap ViewLeftBackImage { get { return (Bitmap)leftPanel.BackgroundImage; } set { leftPanel.BackgroundImage = value; } }

        #endregion

        #region Public methods

        public List<TimeAxisViewItem> GetArrayByTimeLine(Timelines line)
        {
            // The live list, as with VideoItems.
            return lists[line];
        }

        /// <summary>Puts item on line at index (-1: at the end) and records it, unless ControlHistory.IsUndoing.</summary>
        public void AddItem(TimeAxisViewItem item, Timelines line, int index)
        {
            // Group is set first because Insert picks the track list by it.
            item.Group = line;
            // Insert may move index to the list's end, so the record and ItemMoved use the place
            // the clip actually took.
            index = Insert(item, index);
            ControlHistory.Record(new OperationHistory.OperationInfo { OperationMode = OperationHistory.OperationMode.Add, OperationItem = item, Index = index });
            OnItemMoved(item, -1, index);
        }

        /// <summary>Puts the items on their Group's track, unrecorded (a project being opened), then calls done.</summary>
        public void AddRange(TimeAxisViewItem[] items, Action done)
        {
            // Each item is appended to its Group's list and laid out, with no record and no
            // ItemMoved.
            foreach (TimeAxisViewItem item in items) Insert(item, -1);
            if (done != null) done();
        }

        public void RemoveAll()
        {
            // Cleared first so no removed clip stays selected; SelectedChanged is raised if one
            // was.
            SelectedItem = null;
            foreach (Timelines line in lines)
            {
                // Owner is cleared, so DeleteItem refuses these clips afterwards.
                foreach (TimeAxisViewItem item in lists[line]) { item.owner = null; tracks[line].Controls.Remove(item); }
                lists[line].Clear();
            }
            // The lists are already empty, so this only resets itemHiddenLeft to 0 and moves the
            // playhead; UpdateScroll then shrinks the bar to half a view.
            ScrollTo(0);
            UpdateScroll();
        }

        /// <summary>Takes item (null: the selected one) off the timeline; returns it, or null if there was none.</summary>
        public TimeAxisViewItem DeleteItem(TimeAxisViewItem item)
        {
            item = item ?? selectedItem;
            // Clips of another timeline, or already removed, have a different owner and are
            // refused.
            if (item == null || item.owner != this) return null;
            // Take records nothing; a Delete record is made separately through AddDeleteRecord,
            // with the index and itemSetInfo the caller supplies.
            Take(item);
            if (ItemDeleted != null) ItemDeleted(this, EventArgs.Empty);
            return item;
        }

        public void AddDeleteRecord(TimeAxisViewItem item, int index, object itemSetInfo)
        {
            ControlHistory.Record(new OperationHistory.OperationInfo { OperationMode = OperationHistory.OperationMode.Delete, OperationItem = item, Index = index, ItemSetInfo = itemSetInfo });
        }

        /// <summary>item was split at its left: newItem is the left part, already added.</summary>
        public void AddSplitRecord(TimeAxisViewItem item, TimeAxisViewItem newItem)
        {
            // The index is newItem's current place in its track, or -1 if it is not there.
            ControlHistory.Record(new OperationHistory.OperationInfo { OperationMode = OperationHistory.OperationMode.Splitting, OperationItem = item, SplitItemNew = newItem, Index = lists[newItem.Group].IndexOf(newItem) });
        }

        /// <summary>Moves the video clip dragItem into receiveItem's place; the clips between shift over.</summary>
        public void MoveVideoItem(TimeAxisViewItem dragItem, TimeAxisViewItem receiveItem)
        {
            List<TimeAxisViewItem> list = VideoItems;
            // Example: [A, B, C, D] with A dropped on C gives from 0 and to 2; after RemoveAt the
            // list is [B, C, D] and A goes in at 2, giving [B, C, A, D]. Moving later puts
            // dragItem after receiveItem, moving earlier puts it before; nothing is recorded.
            int from = list.IndexOf(dragItem), to = list.IndexOf(receiveItem);
            if (from < 0 || to < 0 || from == to) return;
            list.RemoveAt(from);
            list.Insert(to, dragItem);
            Relayout();
            OnItemMoved(dragItem, from, to);
        }

        /// <summary>Sounds every track again (the mute buttons up), raising nothing.</summary>
        public void SetAudioVolume()
        {
            resettingMutes = true;
            // Setting Checked raises CheckedChanged, whose handler skips AudioButtonClick while
            // resettingMutes is set.
            foreach (CheckBox mute in mutes.Values) mute.Checked = false;
            resettingMutes = false;
        }

        #endregion

        #region Placing clips (also used by OperationHistory)

        internal int Insert(TimeAxisViewItem item, int index)
        {
            List<TimeAxisViewItem> list = lists[item.Group];
            // A negative or too large index appends.
            if (index < 0 || index > list.Count) index = list.Count;
            list.Insert(index, item);
            item.owner = this;
            // The clip is reset to the track's top and full height, with a width of at least 1
            // pixel, before it is parented to the track.
            item.IsSelected = false;
            item.Top = 0;
            item.Height = tracks[item.Group].Height;
            item.Width = Math.Max(1, item.Width);
            tracks[item.Group].Controls.Add(item);
            // Relayout places it if it is a video clip; other clips keep the Left they came with.
            Relayout();
            UpdateLength(item);
            return index;
        }

        internal int Remove(TimeAxisViewItem item)
        {
            List<TimeAxisViewItem> list = lists[item.Group];
            // -1 when the clip is not on its Group's track; nothing changes then.
            int index = list.IndexOf(item);
            if (index < 0) return -1;
            list.RemoveAt(index);
            item.owner = null;
            tracks[item.Group].Controls.Remove(item);
            if (selectedItem == item)
            {
                // The clip keeps its look of being selected, so a caller can pass the selection on.
                selectedItem = null;
                if (SelectedChanged != null) SelectedChanged(this, EventArgs.Empty);
            }
            // Video clips after the removed one close the gap.
            Relayout();
            return index;
        }

        /// <summary>Removes item; the video clips after it close up (ItemMoved).</summary>
        internal void Take(TimeAxisViewItem item)
        {
            int index = Remove(item);
            // Only a video removal raises ItemMoved (nowIndex -1), since only there do other clips
            // change place.
            if (index >= 0 && item.Group == Timelines.videoLine) OnItemMoved(item, index, -1);
        }

        internal void Put(TimeAxisViewItem item, int index)
        {
            // Insert plus ItemMoved from -1, with no history record.
            OnItemMoved(item, -1, Insert(item, index));
        }

        /// <summary>Moves item's left edge by changeLeft and widens it by changeWidth pixels, then raises Tensiled.</summary>
        internal void Stretch(TimeAxisViewItem item, int changeLeft, int changeWidth)
        {
            item.Width = Math.Max(1, item.Width + changeWidth);
            // A video clip's Left is left to Relayout, which packs it; other clips move their left
            // edge.
            if (item.Group != Timelines.videoLine) item.Left += changeLeft;
            Relayout();
            // Nothing is recorded here; OnTensiled updates the stored length and raises Tensiled.
            OnTensiled(item, changeLeft, changeWidth);
        }

        /// <summary>Lines the video clips up one after another from time 0.</summary>
        private void Relayout()
        {
            // Packs from the scrolled origin. Example: offset -20 and widths 50 and 30 give Lefts
            // -20 and 30.
            int x = itemHiddenLeft;
            foreach (TimeAxisViewItem item in VideoItems)
            {
                item.Left = x;
                x += item.Width;
            }
            // A clip moved during a drop keeps its old picture under Mono until it is painted
            // again after the drop: one repaint is posted for however many layouts come first.
            if (IsHandleCreated && !repaintPosted)
            {
                // BeginInvoke needs a window handle, hence the check; the flag is cleared when the
                // posted call runs, so a later layout may post again.
                repaintPosted = true;
                BeginInvoke((MethodInvoker)delegate { repaintPosted = false; foreach (TimeAxisViewItem item in VideoItems) item.Refresh(); });
            }
            // Every layout refreshes the scroll range, as clip ends may have moved.
            UpdateScroll();
        }

        private void UpdateLength(TimeAxisViewItem item)
        {
            // Only clips whose Tag is a DorpStructR carry a length.
            if (!(item.Tag is TimeAxisItem.DorpStructR)) return;
            TimeAxisItem.DorpStructR ds = (TimeAxisItem.DorpStructR)item.Tag;
            // Whole seconds from the width: 150 pixels at 100000 units per pixel is 15000000
            // units, so 15; 155 pixels also gives 15, as the division truncates.
            ds.VideoTimeLengthNow = item.Width * timeProportion / 1000000;
            // The updated value is stored back into Tag.
            item.Tag = ds;
        }

        private void OnItemMoved(TimeAxisViewItem item, int oldIndex, int nowIndex)
        {
            if (ItemMoved != null) ItemMoved(this, new ItemMovedEventArgs(item, oldIndex, nowIndex));
        }

        private void OnTensiled(TimeAxisViewItem item, int changeLeft, int changeWidth)
        {
            UpdateLength(item);
            // Unlike the other events, sender is the clip, not the timeline.
            if (Tensiled != null) Tensiled(item, new TensileEventArgs(item, changeLeft, changeWidth));
        }

        internal void OnAddRecorded()
        {
            if (AddRecorded != null) AddRecorded(this, EventArgs.Empty);
        }

        #endregion

        #region Clip mouse: select, stretch

        internal void ItemMouseDown(TimeAxisViewItem item, MouseEventArgs e, bool onEdge)
        {
            // Bounds are captured at mouse down for both the Crop totals and the stretch steps.
            if (CanSelectSubItem) SelectedItem = item;
            startLeft = lastLeft = item.Left;
            startWidth = lastWidth = item.Width;
            // Only a grab on the edge in the clip's right half sets grabRight. Example: width 100
            // and X 97 give 3, so the right edge stays 3 pixels right of the cursor; any other
            // grab gives -1.
            grabRight = onEdge && e.X > item.Width / 2 ? item.Width - e.X : -1;
        }

        /// <summary>Before TimeAxisItem stretches a video clip's right edge, the clips after it make room.</summary>
        internal void ItemMouseMoving(TimeAxisViewItem item, MouseEventArgs e)
        {
            // Acts only on a left-button, right-edge drag of a video clip.
            if (grabRight < 0 || !CanTensile || e.Button != MouseButtons.Left || item.Group != Timelines.videoLine) return;
            // The following clips start at the coming right edge, with a width floor of 8 pixels.
            // Example: Left 40, X 120 and grabRight 3 put them at 163.
            ShiftAfter(item, item.Left + Math.Max(8, e.X + grabRight));
        }

        /// <summary>TimeAxisItem has stretched item: Tensiling may bound the new edges before they stay.</summary>
        internal void ItemMouseMoved(TimeAxisViewItem item)
        {
            // Nothing to do unless the clip is mid-change and its bounds moved since the last
            // accepted step.
            if (!item.isChange || (item.Left == lastLeft && item.Width == lastWidth)) return;
            int left = item.Left, width = item.Width;
            // The clip goes back to its last accepted bounds while handlers see the proposed ones;
            // without CanTensile it stays there, so the stretch is refused.
            item.SetBounds(lastLeft, item.Top, lastWidth, item.Height);
            if (CanTensile)
            {
                TensileEventArgs args = new TensileEventArgs(item, left, width);
                if (Tensiling != null) Tensiling(item, args);
                // Whatever Tensiling leaves is applied, width at least 1, and becomes the new
                // accepted bounds.
                item.SetBounds(args.ChangeLeft, item.Top, Math.Max(1, args.ChangeWidth), item.Height);
                lastLeft = item.Left;
                lastWidth = item.Width;
            }
            // The following video clips are moved to start at the clip's new right edge.
            if (item.Group == Timelines.videoLine) ShiftAfter(item, item.Right);
        }

        internal void ItemMouseUp(TimeAxisViewItem item)
        {
            // The grab ends on every mouse up, even when nothing changed.
            grabRight = -1;
            if (!item.isChange) return;
            // The change flags are cleared and the clip repainted before the totals are taken.
            item.isChange = item.isLeftK = item.isRightK = false;
            item.Refresh();
            // Totals are measured from mouse down, so a stretch that returns to its start records
            // nothing.
            int changeLeft = item.Left - startLeft, changeWidth = item.Width - startWidth;
            if (changeLeft == 0 && changeWidth == 0) return;
            // Repacks the video clips, so a video clip's Left returns to its packed place.
            Relayout();
            // The pixel totals are stored as engine units: 5 pixels at 100000 units per pixel is
            // 500000.
            ControlHistory.Record(new OperationHistory.OperationInfo
            {
                OperationMode = OperationHistory.OperationMode.Crop,
                OperationItem = item,
                LeftTime = changeLeft * timeProportion,
                WidthTime = changeWidth * timeProportion
            });
            OnTensiled(item, changeLeft, changeWidth);
        }

        private void ShiftAfter(TimeAxisViewItem item, int x)
        {
            List<TimeAxisViewItem> list = VideoItems;
            // For a clip not on the video track IndexOf gives -1, i starts at 0 and the loop does
            // not run; otherwise each following clip starts where the one before ends, from x.
            for (int i = list.IndexOf(item) + 1; i > 0 && i < list.Count; i++)
            {
                list[i].Left = x;
                x += list[i].Width;
            }
        }

        #endregion

        #region Drops

        private bool Accepts(IDataObject data)
        {
            // && binds tighter than ||: new clips and transitions need CanDragDrop, "DragItem"
            // moves need CanMoveItem.
            return CanDragDrop && (data.GetDataPresent(typeof(TimeAxisViewItem)) || data.GetDataPresent(typeof(TramsitionData)))
                || CanMoveItem && data.GetDataPresent("DragItem");
        }

        internal void TrackDragOver(Control track, DragEventArgs e)
        {
            // Accepted data may only be copied or moved, and only as the source allows.
            e.Effect = Accepts(e.Data) ? e.AllowedEffect & (DragDropEffects.Copy | DragDropEffects.Move) : DragDropEffects.None;
        }

        /// <summary>
        /// A new clip goes on its Group's track where it is dropped (on the video track, between the
        /// clips there); a transition goes on the video clip under it; a dragged clip ("DragItem")
        /// moves along its own track.
        /// </summary>
        internal void TrackDragDrop(Control track, DragEventArgs e)
        {
            if (!Accepts(e.Data)) return;
            Timelines line = (Timelines)track.Tag;
            // The drop point comes in screen coordinates; only its x within the track is used.
            int x = track.PointToClient(new Point(e.X, e.Y)).X;
            // Transitions are tested first, so data carrying both a transition and a clip counts
            // as a transition.
            if (CanDragDrop && e.Data.GetDataPresent(typeof(TramsitionData)))
            {
                TramsitionData tramsition = (TramsitionData)e.Data.GetData(typeof(TramsitionData));
                // Transitions are only taken on the video track, by the clip whose span holds x
                // (Left included, Right excluded); elsewhere the drop is ignored.
                TimeAxisViewItem clip = line == Timelines.videoLine ? VideoItems.Find(c => x >= c.Left && x < c.Right) : null;
                if (clip == null) return;
                TramsitionData old = clip.Tramsition;
                clip.Tramsition = tramsition;
                // The replaced transition is kept in the record, and DataDragDrop is raised before
                // TramsitionChanged.
                ControlHistory.Record(new OperationHistory.OperationInfo { OperationMode = OperationHistory.OperationMode.Transition, OperationItem = clip, OperationTramsition = old });
                if (DataDragDrop != null) DataDragDrop(this, new DataDragDropEventArgs(clip, tramsition, old));
                if (TramsitionChanged != null) TramsitionChanged(clip, EventArgs.Empty);
            }
            else if (CanDragDrop && e.Data.GetDataPresent(typeof(TimeAxisViewItem)))
            {
                TimeAxisViewItem item = (TimeAxisViewItem)e.Data.GetData(typeof(TimeAxisViewItem));
                // A clip cannot start before time 0, which sits at itemHiddenLeft.
                item.Left = Math.Max(x, itemHiddenLeft);
                // On non-video tracks a drop onto another clip is refused with no event; video
                // drops always go in, as the track repacks.
                if (item.Group != Timelines.videoLine && Overlaps(item)) return;
                // Placed on its own Group's track, not necessarily the one dropped on: video at
                // IndexAt(x), others appended.
                int index = Insert(item, item.Group == Timelines.videoLine ? IndexAt(x) : -1);
                if (DataDragDrop != null) DataDragDrop(this, new DataDragDropEventArgs(item, null, null));
                ControlHistory.Record(new OperationHistory.OperationInfo { OperationMode = OperationHistory.OperationMode.Add, OperationItem = item, Index = index });
                OnItemMoved(item, -1, index);
            }
            else if (CanMoveItem && e.Data.GetDataPresent("DragItem"))
            {
                TimeAxisItem.DorpStructR ds = (TimeAxisItem.DorpStructR)e.Data.GetData("DragItem");
                TimeAxisViewItem item = ds.DorpTimeAxisItem as TimeAxisViewItem;
                // Only clips of this timeline dragged within their own track are moved.
                if (item == null || item.owner != this || item.Group != line) return;
                List<TimeAxisViewItem> list = lists[line];
                int from = list.IndexOf(item), to = from;
                if (line == Timelines.videoLine)
                {
                    // The clip is taken out first so IndexAt counts only the others; x - ds.PX is
                    // its dropped left edge, and half its width is added to get its middle.
                    list.RemoveAt(from);
                    to = IndexAt(x - ds.PX + item.Width / 2);
                    list.Insert(to, item);
                    Relayout();
                    // A video clip dropped back in its own place raises nothing.
                    if (to == from) return;
                }
                else
                {
                    int old = item.Left;
                    item.Left = Math.Max(x - ds.PX, itemHiddenLeft);
                    // A move onto another clip is undone with no event.
                    if (Overlaps(item)) { item.Left = old; return; }
                    // Only the scroll range needs updating; the list index stays, so ItemMoved is
                    // raised with from equal to to.
                    UpdateScroll();
                }
                OnItemMoved(item, from, to);
            }
        }

        /// <summary>The place in the video track for a clip whose middle is at x.</summary>
        private int IndexAt(int x)
        {
            int index = 0;
            // Counts the clips whose middle lies left of x. Example: middles at 25, 75 and 125
            // with x 90 give 2.
            foreach (TimeAxisViewItem c in VideoItems) if (c.Left + c.Width / 2 < x) index++;
            return index;
        }

        private bool Overlaps(TimeAxisViewItem item)
        {
            // Half-open spans: a clip ending exactly where another starts does not overlap it.
            return lists[item.Group].Exists(c => c != item && item.Left < c.Right && c.Left < item.Right);
        }

        #endregion

        #region Ruler, playhead, scrolling, layout

        private void SeekTo(int x)
        {
            // Pixel to time: x 50 with offset -30 is pixel 80, so 8000000 units at 100000 per
            // pixel; a handler may change the value before it is applied.
            NowTimeScaleChangeEventArgs args = new NowTimeScaleChangeEventArgs(Math.Max(0, (x - itemHiddenLeft) * timeProportion));
            if (NowTimeScaleChanging != null) NowTimeScaleChanging(this, args);
            NowTimeScale = args.NewTimeValue;
            // Reported in whole seconds, 8 in that example, after NowTimeScale's clamp at 0.
            if (ScrollLocationChange != null) ScrollLocationChange((int)(nowTimeScale / 1000000));
        }

        private void Header_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int h = header.Height;
            // Ticks every ViewHeaderEachWidth pixels of time, a label on every fifth.
            int first = -itemHiddenLeft / viewHeaderEachWidth;
            // Runs until a tick's x passes the header's right edge; the long cast keeps the
            // product from overflowing int. Example: offset -45 and 20-pixel ticks give first 2,
            // drawn at x -5.
            for (int n = first; (long)n * viewHeaderEachWidth + itemHiddenLeft < header.Width; n++)
            {
                int x = n * viewHeaderEachWidth + itemHiddenLeft;
                bool major = n % 5 == 0;
                g.DrawLine(Pens.DimGray, x, major ? 0 : h / 2, x, h);
                if (major)
                {
                    // Example: at 20 pixels and 100000 units per pixel, tick 5 is 10 seconds and
                    // reads 00:00:10.
                    long seconds = (long)n * viewHeaderEachWidth * timeProportion / 1000000;
                    g.DrawString(string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60), Font, Brushes.Black, x + 2, 0);
                }
            }
            int px = playhead.Left;
            // header and editPanel both start at viewEditLeftWidth, so playhead.Left is also the
            // marker's x in the ruler.
            g.FillPolygon(Brushes.Red, new Point[] { new Point(px - 5, 0), new Point(px + 6, 0), new Point(px + 1, h) });
        }

        private void ScrollTo(int value)
        {
            // Example: offset -100 and new value 40 give shift 60, moving every clip 60 pixels
            // right.
            int shift = -value - itemHiddenLeft;
            if (shift == 0) return;
            itemHiddenLeft = -value;
            foreach (TimeAxisViewItem item in Items) item.Left += shift;
            // Reassigning the time moves the playhead by the new offset and repaints the ruler.
            NowTimeScale = nowTimeScale;
        }

        /// <summary>The scroll bar reaches past the last clip's end by half a view.</summary>
        private void UpdateScroll()
        {
            int end = 0;
            // end is the furthest clip right edge in unscrolled pixels.
            foreach (TimeAxisViewItem item in Items) end = Math.Max(end, item.Right - itemHiddenLeft);
            hScroll.LargeChange = Math.Max(1, editPanel.Width);
            hScroll.Maximum = Math.Max(0, end + editPanel.Width / 2);
            // If the view lies past the new range, as after clips are removed, it scrolls back to
            // the bar's Maximum first, so the Value set below is in range.
            if (-itemHiddenLeft > hScroll.Maximum) ScrollTo(hScroll.Maximum);
            hScroll.Value = -itemHiddenLeft;
        }

        private int LineHeight(Timelines line)
        {
            return line == Timelines.videoLine ? viewVideoHeight : line == Timelines.imageLine ? viewImageHeight
                : line == Timelines.subtitleLine ? viewTextHeight : viewAudioHeight;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoLayout();
        }

        private void DoLayout()
        {
            // Sizes are floored at 0 for a control smaller than the header and left column.
            int bar = hScroll.Height, w = Math.Max(0, Width - viewEditLeftWidth), h = Math.Max(0, Height - viewHeaderHeight - bar);
            // The ruler, edit panel and scroll bar share left edge and width, so ruler x, clip x
            // and scroll pixels line up.
            header.SetBounds(viewEditLeftWidth, 0, w, viewHeaderHeight);
            leftPanel.SetBounds(0, viewHeaderHeight, viewEditLeftWidth, h);
            editPanel.SetBounds(viewEditLeftWidth, viewHeaderHeight, w, h);
            hScroll.SetBounds(viewEditLeftWidth, Height - bar, w, bar);
            int y = 0;
            foreach (Timelines line in lines)
            {
                int lh = LineHeight(line);
                // Tracks stack from the top in lines order, each as wide as the view, and their
                // clips take the track height.
                tracks[line].SetBounds(0, y, w, lh);
                foreach (TimeAxisViewItem item in lists[line]) item.Height = lh;
                heads[line].SetBounds(4, y + 2, viewEditLeftWidth - 8, 14);
                // The mute button sits below the track label.
                if (mutes.ContainsKey(line)) mutes[line].Location = new Point(4, y + 18);
                y += lh;
            }
            // The playhead spans every track.
            playhead.Height = h;
            UpdateScroll();
        }

        #endregion
    }
}
