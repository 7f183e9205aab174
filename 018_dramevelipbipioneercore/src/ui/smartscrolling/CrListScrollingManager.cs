/*
 * Turns a list of models into the few controls that fit a container of a given height, so only the
 * visible entries get controls. Heights are measured through one cached control per entry runtime
 * type, which is given each model before its Height is read. The scroll methods move mScrollIndex
 * and the alignment flag. GetVisibleCount derives the visible count and mTopIndex from that state.
 * GetControls then lays out pooled controls, shifting them to the bottom edge when not
 * top-aligned. Set ContainerHeight before querying, since every fit calculation compares against
 * it.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.ui.smartscrolling
{
    public class CrListScrollingManager<T>
    {
        /// <summary>
        /// Only the reference is stored, so changes to the caller's list show up in the next
        /// calculation.
        /// </summary>
        private readonly IList<T> mEntries;
        private readonly ICrComponentFactory<T> mComponentFactory;

        private int mContainerHeight;
        private int mContainerWidth;
        private int mScrollIndex;
        /// <summary>
        /// Measuring controls, one per runtime type, kept apart from the pooled display controls in
        /// mControlPools.
        /// </summary>
        private IDictionary<Type, ICrControl<T>> mControlMap;
        /// <summary>
        /// Written only as a side effect of GetVisibleCount; read it through GetTopVisibleIndex so
        /// it is current.
        /// </summary>
        private int mTopIndex;

        /// <summary>
        /// True when the first visible control sits at the container top; false after scrolling
        /// down, when GetControls aligns the last control to the bottom edge instead.
        /// </summary>
        private bool mIsTopAlligned = true;

        private IDictionary<Type, ControlPool> mControlPools = new Dictionary<Type, ControlPool>();

        public CrListScrollingManager(IList<T> list, ICrComponentFactory<T> componentFactory)
        {
            mEntries = list;
            mComponentFactory = componentFactory;

            mControlMap = new Dictionary<Type, ICrControl<T>>();
        }

        internal int EntryCount
        {
            get { return mEntries.Count; }
        }

        public int ContainerHeight
        {
            get { return mContainerHeight; }
            set { mContainerHeight = value; }
        }

        public int ContainerWidth
        {
            get { return mContainerWidth; }
            set { mContainerWidth = value; }
        }

        internal int Index
        {
            get
            {
                //1. Validation
                return GetIndex();
            }
        }

        /// <summary>
        /// Clamps mScrollIndex into 0..Count-1 and writes the clamped value back. On an empty list
        /// both checks fire and the result is -1.
        /// </summary>
        private int GetIndex()
        {
            //1. Validation
            if (mScrollIndex < 0)
            {
                mScrollIndex = 0;
            }

            if (mScrollIndex >= mEntries.Count)
            {
                mScrollIndex = mEntries.Count - 1;
            }

            return mScrollIndex;
        }

        internal bool IsTopAlligned
        {
            get { return mIsTopAlligned; }
        }

        /// <summary>
        /// Counts entries from the start of the list, not from the scroll index, whose running
        /// height stays within the container. With heights 10, 10, 20 and a container of 30 it
        /// returns 2. The loop never stops early, so later entries are measured too.
        /// </summary>
        private int GetVisibleControlsCount()
        {
            int iCount = 0;
            int iSumHeight = 0;

            //2. Loop through from the index to find out, how many are going to be visible
            foreach (var entry in mEntries)
            {
                iSumHeight += GetControlHeight(entry);
                if (iSumHeight <= mContainerHeight)
                {
                    iCount++;
                }
            }

            return iCount;
        }

        /// <summary>
        /// Returns how many entries get a control, including the one cut off at the bottom, and
        /// sets mTopIndex as a side effect.
        /// </summary>
        internal int GetVisibleCount()
        {
            if (mEntries.Count == 0)
            {
                return 0;
            }

            //1. Valdation
            int indexer = GetIndex();
            if (indexer < 0)
            {
                return 0;
            }

            int iCount = 1;

            var currentEntry = mEntries[indexer];
            int currentIndex = indexer;
            int sumHeight = GetControlHeight(currentEntry);

            //2. Find out how many controls are going to fit
            while (sumHeight < mContainerHeight && currentIndex < mEntries.Count - 1)
            {
                iCount++;
                currentIndex = indexer + iCount - 1;
                currentEntry = mEntries[currentIndex];

                sumHeight += GetControlHeight(currentEntry);
            }

            mTopIndex = indexer;

            // When the list ends before the container fills, entries above the scroll index are
            // added and mTopIndex moves up. With heights of 10, 5 entries, a container of 35 and
            // index 3: forward gives 2 (sum 20), then backward adds entries 2 and 1, returning 4
            // with mTopIndex 1.
            currentIndex = indexer;
            //3. If our VisibleCount does not fill up the entire panel,
            //   we are looking ahead at the end of the entries
            while (sumHeight < mContainerHeight && currentIndex > 0)
            {
                iCount++;
                currentIndex--;
                currentEntry = mEntries[currentIndex];

                sumHeight += GetControlHeight(currentEntry);

                mTopIndex = currentIndex;
            }

            return iCount;
        }

        /// <summary>
        /// Measures through the cached control for the entry's runtime type. An existing control
        /// gets the entry as Model before Height is read, so the height can follow the model. A new
        /// control comes from the factory with the entry. A null entry throws at GetType.
        /// </summary>
        private int GetControlHeight(T currentEntry)
        {
            Type currentType = currentEntry.GetType();
            ICrControl<T> currentControl;

            mControlMap.TryGetValue(currentType, out currentControl);

            if (currentControl != null)
            {
                mControlMap[currentType].Model = currentEntry;
                return mControlMap[currentType].Height;
            }
            else
            {
                currentControl = mComponentFactory.CreateControl(currentEntry);
                mControlMap.Add(currentType, currentControl);
                return currentControl.Height;
            }
        }

        //Go down
        public void ScrollDownBy(int iAmount)
        {
            if(iAmount == 0)
            {
                return;
            }

            // Moves forward at most iAmount entries and never past the last one; a zero or
            // negative amount leaves the index unchanged.
            int indexStart = GetIndex();

            int index = indexStart;
            int tempIndex = 0;
            int sumHeight = 0;

            while (index < mEntries.Count - 1 && tempIndex < iAmount)
            {
                tempIndex++;
                index = indexStart + tempIndex;

                var currentEntry = mEntries[index];

                int currentEntryHeight = GetControlHeight(currentEntry);

                sumHeight += currentEntryHeight;
            }

            // When top-aligned with a cut-off bottom control, the index steps back one, so
            // switching to bottom alignment first reveals that control. From index 0 with amount
            // 1, the index ends at 0, now bottom-aligned.
            if (mIsTopAlligned && PartiallyDisplayedControl())
            {
                index--;
            }

            if (index < 0)
            {
                mScrollIndex = 0;
            }
            else
            {
                mScrollIndex = index;
            }

            mIsTopAlligned = false;
        }

        /// <summary>
        /// True when the entries from the top visible index overflow the container, meaning the
        /// last shown control is cut off; an exact fit or a short list gives false.
        /// </summary>
        private bool PartiallyDisplayedControl()
        {
            if (mEntries.Count == 0)
            {
                return false;
            }

            int topVisibleIndex = GetTopVisibleIndex();

            int sumHeight = 0;

            while (sumHeight < mContainerHeight && topVisibleIndex < mEntries.Count)
            {
                var currentEntry = mEntries[topVisibleIndex];

                int currentEntryHeight = GetControlHeight(currentEntry);

                sumHeight += currentEntryHeight;

                topVisibleIndex++;
            }

            return sumHeight > mContainerHeight;
        }
        
        public void ScrollUpBy(int iAmount)
        {
            if (iAmount == 0)
            {
                return;
            }

            // Starts from the raw field, not GetIndex, so the result is clamped only at zero
            // below.
            int index = mScrollIndex - iAmount;

            // Leaving bottom alignment with a cut-off control, the index goes up one so the
            // control cut at the top becomes fully shown. Bottom-aligned at 2, ScrollUpBy(1) ends
            // top-aligned at 2.
            if (!mIsTopAlligned && PartiallyDisplayedControl())
            {
                index++;
            }

            if (index < 0)
            {
                mScrollIndex = 0;
            }
            else
            {
                mScrollIndex = index;
            }

            mIsTopAlligned = true;
        }

        /// <summary>
        /// Compares the number of entries that fit from the list start with the total count. When
        /// everything fits, it also resets to the top, so calling it changes scroll state.
        /// </summary>
        public bool ShowScrollBar()
        {
            //4. When all entries are being displayed, this the condition
            bool showScrollBar = mEntries.Count != GetVisibleControlsCount();
            if (!showScrollBar)
            {
                mIsTopAlligned = true;
                mScrollIndex = 0;
            }

            return showScrollBar;
        }

        public void ScrollDown()
        {
            ScrollDownBy(1);
        }

        public void ScrollUp()
        {
            ScrollUpBy(1);
        }

        /// <summary>
        /// Sum of all entry heights, each measured through GetControlHeight with its own model.
        /// </summary>
        internal int GetTotalHeight()
        {
            int iSumHeight = 0;

            foreach (var entry in mEntries)
            {
                int currentEntryHeight = GetControlHeight(entry);

                iSumHeight += currentEntryHeight;
            }

            return iSumHeight;
        }

        #region Scrollbar stuff

        public int ScrollBarMinimum { get { return 0; } }

        public int ScrollBarMaximum
        {
            get
            {
                // For example, 10 entries with 4 getting controls and the last one cut off gives
                // 10 - 4 + 1 + 1 = 8.
                int max = mEntries.Count - GetVisibleCount() + 1;
                if (PartiallyDisplayedControl())
                {
                    max++;
                }
                return max;
            }
        }

        public int ScrollBarValue
        {
            get
            {
                int top = GetTopVisibleIndex();
                // Bottom alignment with a cut-off control counts as one step further, matching the
                // extra step in ScrollBarMaximum.
                if (!mIsTopAlligned && PartiallyDisplayedControl())
                {
                    top++;
                }
                return top;
            }
        }

        public int GetTopVisibleIndex()
        {
            //we need to fill mTopIndex
            GetVisibleCount();
            return mTopIndex;
        }
        #endregion

        /// <summary>
        /// Lays out display controls for the visible range, with Top offsets relative to the
        /// container. The pools are reset on each call, so controls in a previously returned list
        /// are handed out again; only the newest list is valid.
        /// </summary>
        public IList<ICrControl<T>> GetControls()
        {
            int iCount = GetVisibleCount();

            IList<ICrControl<T>> controls = new List<ICrControl<T>>(iCount);

            int currentTop = 0;

            int index = GetIndex();

            // When GetVisibleCount filled from above, the range would run past the end. Pulling
            // the index back to Count - iCount starts it at mTopIndex instead: index 3, count 4
            // and 5 entries gives index 1.
            int maxPossibleIndex = mEntries.Count - iCount;

            if (maxPossibleIndex < index)
            {
                index = maxPossibleIndex;
            }

            //Reset all control pools
            foreach (var controlPoolEntry in mControlPools)
            {
                controlPoolEntry.Value.ReleaseAllControls();
            }

            //1. Fill up the control collection
            for (int i = 0; i < iCount; i++)
            {
                T currentModel = mEntries[index + i];


                //1. Get the control pool for the specified type

                //1.2 Create new control pool if non existant

                Type currentType = currentModel.GetType();
                if (!mControlPools.ContainsKey(currentType))
                {
                    mControlPools.Add(currentType, new ControlPool());
                }

                var controlPool = mControlPools[currentType];

                // Pools hand out controls in order. On a miss, a control is created through the
                // factory and added, so the second request returns that new control.
                var currentControl = controlPool.RequestControl();
                if (currentControl == null)
                {
                    currentControl = mComponentFactory.CreateControl(currentModel);
                    controlPool.Add(currentControl);
                    currentControl = controlPool.RequestControl();
                }


                currentControl.Top = currentTop;

                // Reused controls that refuse model updates keep whatever Model they already hold.
                if(currentControl.AllowModelUpdate)
                {
                    currentControl.Model = currentModel;
                }

                controls.Add(currentControl);

                currentTop += currentControl.Height;
            }

            if (!mIsTopAlligned)
            {
                // Shifts all controls so the last one ends at the container bottom. Four controls
                // of height 10 in a container of 35 give dif -5 and tops -5, 5, 15, 25.
                int dif = mContainerHeight - currentTop;

                foreach (var control in controls)
                {
                    control.Top += dif;
                }
            }

            return controls;
        }

        /// <summary>
        /// Per-type list of reusable controls plus a cursor counting how many are handed out.
        /// ReleaseAllControls rewinds the cursor without dropping any controls, so the list only
        /// grows.
        /// </summary>
        private class ControlPool
        {
            private IList<ICrControl<T>> mControls = new List<ICrControl<T>>(20);
            private int mInUseCount = 0;

            public void Add(ICrControl<T> iControl)
            {
                mControls.Add(iControl);
            }

            public ICrControl<T> RequestControl()
            {
                if (mInUseCount >= mControls.Count)
                {
                    return null;
                }

                var requestedControl = mControls[mInUseCount];
                mInUseCount++;
                
                return requestedControl;
            }

            public void ReleaseAllControls()
            {
                mInUseCount = 0;
            }
        }
    }
}
