/*
 * Keeps a bounded list of recent items with the newest at index 0. Add removes the entries that
 * the equality predicate matches, makes room when the list is full and inserts at the front;
 * AddRange does the same for each item but raises ListChanged only once at the end. A maximum of
 * zero turns the list off, so adds are ignored, and shrinking MaxElements trims the oldest
 * entries. Without an equality predicate duplicates are kept, although RemoveAll and Contains fall
 * back to default equality.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DrameVel.Cof.Framework.Extensions;

namespace dramevel.ip.bi.pioneer.common.models
{
    [Serializable]
    public class RecentList<T> : IEnumerable<T>
    {
        public delegate void RecentListChangedEventHandler();

        private int _maxElements = 0;
        private readonly Func<T, T, bool> _equalsPredicate;
        private readonly Func<T, bool> _validPredicate;
        private readonly List<T> _values;

        /// <summary>
        /// Handlers are not serialized, so a deserialized list starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event RecentListChangedEventHandler ListChanged;

        public RecentList(int maxElements, Func<T, T, bool> equalsPredicate = null, Func<T, bool> validPredicate = null)
        {
            if (maxElements < 1)
                maxElements = 0;

            _maxElements = maxElements;
            _equalsPredicate = equalsPredicate;
            _validPredicate = validPredicate;
            _values = new List<T>(_maxElements + 1);
        }

        public int MaxElements
        {
            get
            {
                return _maxElements;
            }
            set
            {
                if (value < 0)
                    value = 0;

                if (_maxElements == value)
                    return;

                _maxElements = value;

                // Growing the limit, or shrinking it to a value still at least Count, keeps every
                // item and raises no event.
                if (_maxElements >= _values.Count)
                    return;

                if (_maxElements < _values.Count)
                {
                    if (_maxElements == 0)
                    {
                        _values.Clear();
                    }
                    else
                    {
                        // Drops the entries from index value onward, which are the oldest; for
                        // example, a maximum of 2 over [c, b, a] leaves [c, b].
                        _values.RemoveRange(value, _values.Count - value);
                    }
                    
                    FireListChangedEvent();
                }
            }
        }

        public void AddRange(IEnumerable<T> values)
        {
            if (values == null)
                throw new ArgumentNullException("values");

            // A disabled list ignores the input without raising ListChanged and without checking
            // the items for null or validity.
            if (_maxElements == 0)
                return;

            // Each value goes to the front, so input [a, b, c] into an empty list with a maximum
            // of 2 ends as [c, b]: a is pushed out when c arrives.
            foreach (var value in values)
                AddInternal(value, false);

            // Fires once, even when every added value only repeated the front item.
            FireListChangedEvent();
        }

        public void Add(T value)
        {
            AddInternal(value, true);
        }

        private void AddInternal(T value, bool triggerEvent)
        {
            // The null check runs before the disabled check, so null throws even when the maximum
            // is zero.
            if (value == null)
                throw new ArgumentNullException("value");

            if (_maxElements == 0)
                return;

            // A missing validity predicate yields null, not false, so every value passes.
            if (_validPredicate?.Invoke(value) == false)
                throw new ArgumentException("Tried to add invalid item", "value");

            if (_values.Count > 0 && _equalsPredicate != null)
            {
                // Re-adding the item already at the front suppresses the event.
                if (_equalsPredicate(_values[0], value))
                    triggerEvent = false;

                _values.RemoveAll(dsInfo => _equalsPredicate(dsInfo, value));
            }

            // Runs after duplicates are removed, so re-adding an existing item never evicts
            // another; with a maximum of 3, adding b to [c, b, a] gives [b, c, a].
            if (_values.Count >= _maxElements)
                _values.RemoveLast();

            _values.Insert(0, value);

            if (triggerEvent)
                FireListChangedEvent();
        }

        public void ReplaceAll(T oldValue, T newValue)
        {
            // Needs an equality predicate; a list built without one throws here.
            var oldIndices = _values.FindAllIndices(value => _equalsPredicate(value, oldValue)).ToList();
            if (oldIndices.Count == 0)
                return;

            foreach (var oldIndex in oldIndices)
                _values[oldIndex] = newValue;

            FireListChangedEvent();
        }

        public int RemoveAll(T valueToRemove)
        {
            int removed = _equalsPredicate != null
                ? _values.RemoveAll(value => _equalsPredicate(value, valueToRemove))
                : _values.RemoveAll(value => EqualityComparer<T>.Default.Equals(value, valueToRemove));

            // Only fire event if something was actually removed
            if (removed > 0)
                FireListChangedEvent();

            return removed;
        }

        protected void FireListChangedEvent()
        {
            ListChanged?.Invoke();
        }

        public int Count { get { return _values.Count; } }

        public T this[int index] { get { return _values[index]; } }

        public bool Contains(T value)
        {
            if (_equalsPredicate != null)
                return _values.Any(dsInfo => _equalsPredicate(dsInfo, value));

            return _values.Contains(value);
        }

        public T[] ToArray()
        {
            return _values.ToArray();
        }

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _values.GetEnumerator();
        }

        #endregion
    }
}
