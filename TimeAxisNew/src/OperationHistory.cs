/*
 * Keeps two stacks of operation records. Record pushes onto the back stack and empties the forward
 * stack. Back pops a record, reverses it and pushes it forward, and Forward does the opposite.
 * Apply replays a record with IsUndoing set, so its own changes are not recorded again, and
 * restores the flag even if a call throws. Each record serves both directions, so Apply leaves it
 * ready for the next replay.
 */
using System;
using System.Collections.Generic;

namespace TimeAxisControl
{
    /// <summary>
    /// The timeline's undo/redo list (TimeAxisView.ControlHistory). Back undoes the newest record on
    /// the timeline's own items and moves it to the forward list (GetNextForwardInfo), Forward
    /// redoes it and moves it back (GetNextBackInfo); the caller then mends the engine.
    /// </summary>
    public class OperationHistory
    {
        public enum OperationMode
        {
            Add,
            Delete,
            Transition,
            Splitting,
            Crop
        }

        public class OperationInfo
        {
            public OperationMode OperationMode;
            public TimeAxisViewItem OperationItem;
            /// <summary>Splitting: the new left half. OperationItem is the right half.</summary>
            public TimeAxisViewItem SplitItemNew;
            /// <summary>Transition: the transition the item does not hold now.</summary>
            public TramsitionData OperationTramsition;
            /// <summary>The item's engine settings, kept by the caller.</summary>
            public object ItemSetInfo;
            /// <summary>
            /// Add, Delete and Splitting: the position passed to view.Put when the item is put
            /// back.
            /// </summary>
            internal int Index;
            /// <summary>
            /// Crop: the left-edge and width changes in time units, turned into pixels through
            /// TimeProportion when replayed.
            /// </summary>
            internal long LeftTime, WidthTime;
        }

        private readonly TimeAxisView view;
        private readonly Stack<OperationInfo> back = new Stack<OperationInfo>();
        private readonly Stack<OperationInfo> forward = new Stack<OperationInfo>();

        internal OperationHistory(TimeAxisView view)
        {
            this.view = view;
        }

        /// <summary>While set, changes to the timeline add no record.</summary>
        public bool IsUndoing { get; set; }
        public bool CanBack { get { return back.Count > 0; } }
        public bool CanForward { get { return forward.Count > 0; } }

        /// <summary>
        /// Peek only: the record stays on its stack.
        /// </summary>
        public OperationInfo GetNextBackInfo() { return back.Count > 0 ? back.Peek() : null; }
        public OperationInfo GetNextForwardInfo() { return forward.Count > 0 ? forward.Peek() : null; }

        public void ClearRecord()
        {
            back.Clear();
            forward.Clear();
        }

        public void Back()
        {
            if (!CanBack) return;
            OperationInfo info = back.Pop();
            Apply(info, true);
            forward.Push(info);
        }

        public void Forward()
        {
            if (!CanForward) return;
            OperationInfo info = forward.Pop();
            Apply(info, false);
            back.Push(info);
        }

        internal void Record(OperationInfo info)
        {
            // Skipped while undoing or redoing, which keeps Back and Forward from corrupting the
            // stacks.
            if (IsUndoing) return;
            back.Push(info);
            // A new operation makes the redo records unreachable, so they are dropped.
            forward.Clear();
            view.OnAddRecorded();
        }

        private void Apply(OperationInfo info, bool undo)
        {
            TimeAxisViewItem item = info.OperationItem;
            // Saves the flag so that a nested call restores the outer value instead of clearing
            // it.
            bool wasUndoing = IsUndoing;
            IsUndoing = true;
            try
            {
                switch (info.OperationMode)
                {
                    case OperationMode.Add:
                    case OperationMode.Delete:
                        // Undoing an Add or redoing a Delete takes the item out; the other two
                        // cases put it back at Index.
                        if ((info.OperationMode == OperationMode.Add) == undo) view.Take(item);
                        else view.Put(item, info.Index);
                        break;
                    case OperationMode.Transition:
                        // Swaps the current and stored transitions, so one piece of code serves
                        // undo and redo and the record always holds the one not shown.
                        TramsitionData now = item.Tramsition;
                        item.Tramsition = info.OperationTramsition;
                        info.OperationTramsition = now;
                        break;
                    case OperationMode.Splitting:
                        // Width is read before Take. Undo removes the left half and passes left
                        // and width changes of -w and +w, so the right half grows leftwards; redo
                        // reverses both.
                        int w = info.SplitItemNew.Width;
                        if (undo)
                        {
                            view.Take(info.SplitItemNew);
                            view.Stretch(item, -w, w);
                        }
                        else
                        {
                            view.Stretch(item, w, -w);
                            view.Put(info.SplitItemNew, info.Index);
                        }
                        break;
                    case OperationMode.Crop:
                        // Undo applies the negated changes: LeftTime 2000 with TimeProportion 100
                        // moves the left edge 20 pixels on redo and -20 on undo. The casts cut the
                        // result to whole pixels.
                        int sign = undo ? -1 : 1;
                        view.Stretch(item, (int)(sign * info.LeftTime / view.TimeProportion), (int)(sign * info.WidthTime / view.TimeProportion));
                        break;
                }
            }
            finally
            {
                IsUndoing = wasUndoing;
            }
        }
    }
}
