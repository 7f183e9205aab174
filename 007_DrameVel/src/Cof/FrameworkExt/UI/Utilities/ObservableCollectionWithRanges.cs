/*
 * Extends ObservableCollection with bulk add and remove that raise a single Reset notification
 * instead of one event per item. A protected flag, shared with subclasses, makes
 * OnCollectionChanged drop events while a batch runs. The finally blocks clear the flag and,
 * unless the caller opted out, raise the Reset. The protected Inner methods let a subclass run the
 * batch without that Reset and raise its own after extra work.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities
{
    public class ObservableCollectionWithRanges<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Only collection-changed events are dropped. ObservableCollection still raises
        /// PropertyChanged for Count and the indexer on each item.
        /// </summary>
        protected volatile bool SuppressCollectionChangedNotifications;

        //
        // Summary:
        //     Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection`1
        //     class.
        public ObservableCollectionWithRanges()
        {
        }
        
        //
        // Summary:
        //     Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection`1
        //     class that contains elements copied from the specified collection.
        //
        // Parameters:
        //   collection:
        //     The collection from which the elements are copied.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     The collection parameter cannot be null.
        public ObservableCollectionWithRanges(IEnumerable<T> collection)
            : base(collection)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the System.Collections.ObjectModel.ObservableCollection`1
        //     class that contains elements copied from the specified list
        //
        // Parameters:
        //   list:
        //     The list from which the elements are copied.
        //
        // Exceptions:
        //   T:System.ArgumentNullException:
        //     The list parameter cannot be null.
        public ObservableCollectionWithRanges(List<T> list)
            : base(list)
        { }


        /// <summary>
        /// Every notification passes through here, including those from single Add or Remove calls,
        /// and each one is discarded while the flag is set.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!SuppressCollectionChangedNotifications)
            {
                base.OnCollectionChanged(e);
            }
        }

        public virtual void AddRange(IEnumerable<T> collection, bool clear=false)
        {
            AddRangeInner(collection, clear, true);
        }

        /// <summary>
        /// A List&lt;T&gt; argument is used directly; any other sequence is copied once, so a lazy
        /// sequence is enumerated only once.
        /// </summary>
        protected void AddRangeInner(IEnumerable<T> collection, bool clear, bool notifyChanges)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection parameter is null");
            }

            var items = collection as List<T> ?? collection.ToList();
            var doClearInsteadOfAdding = clear && Count > 0;

            // When there is nothing to add and nothing to clear, the method returns without
            // raising an event. An empty sequence with clear set on a three-item collection still
            // clears it and raises Reset.
            if (!items.Any() && !doClearInsteadOfAdding)
            {
                return;
            }

            try
            {
                SuppressCollectionChangedNotifications = true;

                if (doClearInsteadOfAdding)
                {
                    Clear();
                }

                foreach (T item in items)
                {
                    Add(item);
                }

            }
            catch (Exception ex)
            {
                // Failures while adding are logged, not thrown. Items added before the failure
                // stay, and the Reset below still fires.
                TraceLog.Error(FrameworkLogCategory.Default, ex);
            }
            finally
            {
                SuppressCollectionChangedNotifications = false;
                if(notifyChanges)
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        public virtual void RemoveRange(IEnumerable<T> collection)
        {
            RemoveRangeInner(collection, true);
        }

        protected void RemoveRangeInner(IEnumerable<T> collection, bool notifyChanges)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection parameter is null");
            }

            // Each input item removes at most one equal element, the first found. Duplicates in
            // the input therefore remove that many occurrences, and items not present are skipped.
            var items = collection.ToList();

            if (!items.Any())
            {
                return;
            }

            try
            {
                SuppressCollectionChangedNotifications = true;

                foreach (T item in items)
                {
                    if (Contains(item))
                    {
                        Remove(item);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Error(FrameworkLogCategory.Default, ex);
            }
            finally
            {
                // For a non-empty input, Reset is raised even when no item matched.
                SuppressCollectionChangedNotifications = false;
                if (notifyChanges)
                {
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }
        }
    }
}
