/*
 * Expands a collapsed tree item after a drag has hovered over it for one second. Start records the
 * target and starts a DispatcherTimer. The first tick sets IsExpanded and stops the timer, so each
 * Start expands at most once, and Stop cancels a pending expansion.
 */
using System;
using System.Windows.Threading;
using DrameVel.Cof.ApplicationBuilder.ViewModel;

namespace DrameVel.Cof.ApplicationBuilder.View.Util
{
    internal class DragDropItemExpander
    {
        private const int ExpandTimerInterval = 1; // Expand timer default is 1 second;
        private readonly DispatcherTimer _expandTimer;
        private CofElementThreeStateViewModel _dragTargetToExpand;


        public DragDropItemExpander()
        {
            _expandTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, ExpandTimerInterval) };
            _expandTimer.Tick += ExpandCallBack;
        }

        public void Stop()
        {
            if (_expandTimer.IsEnabled)
            {
                _expandTimer.Stop();
            }
        }

        public void Start(CofElementThreeStateViewModel targetItem)
        {
            // Moving to a different target stops the pending timer before the new target is
            // checked and recorded.
            if (_expandTimer.IsEnabled && !TargetEquals(targetItem))
            {
                Stop();
            }

            // Starting on an item that is already expanded throws, so callers must check
            // IsExpanded first.
            if (targetItem.IsExpanded)
            {
                throw new NotSupportedException();
            }

            _dragTargetToExpand = targetItem;
            _expandTimer.Start();
        }

        public bool IsStarted
        {
            get
            {
                return _expandTimer.IsEnabled;
            }
        }

        public bool TargetEquals(CofElementThreeStateViewModel obj)
        {
            return _dragTargetToExpand == obj;
        }

        private void ExpandCallBack(object o, EventArgs args)
        {
            _dragTargetToExpand.IsExpanded = true;
            _expandTimer.Stop();
        }
    }
}
