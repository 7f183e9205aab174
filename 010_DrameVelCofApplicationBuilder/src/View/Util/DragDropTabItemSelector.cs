/*
 * Selects a tab after the dragged pointer has rested over it for one second. Start records the
 * target and tab control and starts a dispatcher timer; on its tick the target becomes the
 * selected tab and the timer stops. Starting with a different target while the timer runs cancels
 * the pending selection first. Stop cancels it without selecting.
 */
using System;
using System.Windows.Threading;
using DrameVel.Cof.ApplicationBuilder.ViewModel.Interfaces;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
    internal class DragDropTabItemSelector
    {

        private readonly DispatcherTimer _expandTimer;
        private ICofArtefactTabItemViewModel _dragTargetToSelect;
        private ICofArtefactTabControlViewModel _tabControlViewModel;
        private const int ExpandTimerInterval = 1; //seconds between element selection

        public DragDropTabItemSelector()
        {
            _expandTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, ExpandTimerInterval) };
            _expandTimer.Tick += SelectCallBack;
        }

        public void Stop()
        {
            // State is cleared only while the timer runs; after a tick the last target is kept, so
            // TargetEquals still matches it.
            if(_expandTimer.IsEnabled)
            {
                _expandTimer.Stop();
                _tabControlViewModel = null;
                _dragTargetToSelect = null;
            }
        }

        public void Start(ICofArtefactTabItemViewModel targetItem, ICofArtefactTabControlViewModel tabControlViewModel)
        {
            if(_expandTimer.IsEnabled && !TargetEquals(targetItem))
            {
                Stop();
            }

            // Callers must not start on the tab that is already selected; that case throws instead
            // of doing nothing.
            if(tabControlViewModel.SelectedTabItem == targetItem)
            {
                throw new NotSupportedException();
            }

            _tabControlViewModel = tabControlViewModel;
            _dragTargetToSelect = targetItem;
            _expandTimer.Start();
        }


        public bool IsStarted
        {
            get { return _expandTimer.IsEnabled; }
        }

        public bool TargetEquals(ICofArtefactTabItemViewModel obj)
        {
            return _dragTargetToSelect == obj;
        }

        /// <summary>
        /// Runs on the dispatcher thread, so the tab selection is set on the UI thread.
        /// </summary>
        private void SelectCallBack(object o, EventArgs args)
        {
            _tabControlViewModel.SelectedTabItem = _dragTargetToSelect;
            _expandTimer.Stop();
        }
    }
}
