/*
 * Holds the thresholds of one QvException and keeps them in their natural sort order, so a scan
 * from the front meets entries in sorted order. Typed add and set reject thresholds owned by a
 * different exception and then re-sort at once. The untyped overloads route into those typed
 * methods. getMaxThreshold and getMaxAlertLevel sort before reading. Sorting temporarily lifts the
 * list's lock when one is set.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.message;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception
{
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;

    [Modifiers(Modifiers.Super)]
    internal sealed class QvThresholdList : dramevel.ip.bi.@base.application.@base.impl.ModifiableList /* <IQvThreshold> */, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, java.util.Collection, java.util.List
    {
        /// <summary>
        /// Each typed add or set clears this flag, and sort() sets it again. While the flag is
        /// true, sort() skips its work.
        /// </summary>
        private bool sorted;
        /// <summary>
        /// True only while Collections.sort is running. Any sort() reached from a nested add or set
        /// during that run returns without starting a second sort.
        /// </summary>
        private bool blockSorting;

        /// <summary>
        /// The owner of every threshold accepted by the typed add and set. The owner check compares
        /// by reference.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private QvException exception;

        internal QvThresholdList(QvException exception)
            : base()
        {
            sorted = false;
            blockSorting = false;
            // The list is set up with the owning exception's session anchor and 0 before the
            // exception field is assigned.
            setup(exception.getSessionAnchor(), 0);
            this.exception = exception;
        }

        /// <summary>
        /// Sorts first, then scans from the front and returns the first threshold whose check
        /// accepts the cell, or null if none does. Because of the sort, the match returned is the
        /// earliest one in sort order.
        /// </summary>
        internal IQvThreshold getMaxThreshold(IRsDataCell rsLocator)
        {
            sort();
            sorted = true;
            for (int i = 0, iu = this.size(); i < iu; ++i)
            {
                QvThreshold qvThreshold = (QvThreshold)this.get(i);
                if (qvThreshold.check(rsLocator))
                {
                    return qvThreshold;
                }
            }
            return null;
        }

        private void sort()
        {
            // Sorting happens only with at least two elements, when the list is not already sorted
            // and no other sort is running. In every case, sorted ends up true.
            if (!blockSorting && !sorted && size() > 1)
            {
                blockSorting = true;
                // The lock state is remembered and lifted for Collections.sort, then restored only
                // if it was set, so an unlocked list stays unlocked.
                bool lockSettings = isLocked();
                if (lockSettings)
                {
                    setLocked(false);
                }

                Collections.sort(this);

                if (lockSettings)
                {
                    setLocked(true);
                }
                blockSorting = false;
            }
            sorted = true;
        }

        public IQvThreshold set(int index, IQvThreshold element)
        {
            // The element is cast to QvThreshold, so another IQvThreshold implementation fails
            // with a cast error. A threshold from a different exception raises
            // InvalidExceptionComponent before the list changes.
            if (((QvThreshold)element).getException() != this.exception)
            {
                BicsBaseRuntimeException.dky();
                throw new BicsBaseRuntimeException("InvalidExceptionComponent");
            }
            // Returns the replaced element. The new element is then moved to its sorted place, so
            // it may not stay at index.
            IQvThreshold ret = (IQvThreshold)base.set(index, element);
            sorted = false;
            sort();
            return ret;
        }

        public void add(int index, IQvThreshold element)
        {
            // Same owner check as set. The index only decides where the element is inserted before
            // the re-sort moves it.
            if (((QvThreshold)element).getException() != this.exception)
            {
                BicsBaseRuntimeException.dky();
                throw new BicsBaseRuntimeException("InvalidExceptionComponent");
            }
            base.add(index, element);
            sorted = false;
            sort();
        }

        public bool add(IQvThreshold element)
        {
            if (((QvThreshold)element).getException() != this.exception)
            {
                BicsBaseRuntimeException.dky();
                throw new BicsBaseRuntimeException("InvalidExceptionComponent");
            }
            // Appends the element, then re-sorts. The result is whatever ModifiableList.add
            // returned.
            bool ret = base.add(element);
            sorted = false;
            sort();
            return ret;
        }

        /// <summary>
        /// Collects, in list order, every threshold whose check accepts the cell. Returns null
        /// rather than an empty list when none match, and does no sorting itself.
        /// </summary>
        internal List /* <QvThreshold> */ getValidThresholds(IRsDataCell rsLocator)
        {
            ArrayList /* <QvThreshold> */ validThresholds = null;
            for (int i = 0, iu = this.size(); i < iu; ++i)
            {
                QvThreshold qvThreshold = (QvThreshold)this.get(i);
                if (qvThreshold.check(rsLocator))
                {
                    if (validThresholds == null)
                    {
                        // The capacity is the number of elements left from the first match, which
                        // is the most that can still match. With 5 thresholds and a first match at
                        // index 2, the list starts with room for 3.
                        validThresholds = new ArrayList(iu - i);
                    }
                    validThresholds.add(qvThreshold);
                }
            }
            return validThresholds;
        }


        /// <summary>
        /// After sorting, the first element's alert level stands for the whole list. An empty list
        /// reports NORMAL.
        /// </summary>
        internal dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getMaxAlertLevel()
        {
            sort();
            sorted = true;
            if (this.size() > 0)
            {
                return ((QvThreshold)this.get(0)).getAlertLevel();
            }
            else
            {
                return dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel.NORMAL;
            }
        }


        /// <summary>
        /// The untyped set, add(int, object) and add(object) cast and delegate to the typed
        /// versions, so Java-side callers also go through the owner check and the re-sort.
        /// </summary>
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override object set(int index, object element)
        {
            return set(index, (IQvThreshold)element);
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable((ushort)1)]
        public override void add(int index, object element)
        {
            add(index, (IQvThreshold)element);
        }

        [LineNumberTable((ushort)1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override bool add(object element)
        {
            return add((IQvThreshold)element);
        }

        #region Methods: ohne IKBC Implementierung

        /// <summary>
        /// These explicit interface members forward to ModifiableList's implementations, or to this
        /// object's Equals and GetHashCode, and are hidden from the Java view.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        bool java.util.List.addAll(int index, java.util.Collection c) { return base.addAll(index, c); }

        [IKVM.Attributes.HideFromJava]
        bool java.util.List.containsAll(java.util.Collection c) { return base.containsAll(c); }

        [IKVM.Attributes.HideFromJava]
        bool java.util.List.Equals(object o) { return Equals(o); }

        [IKVM.Attributes.HideFromJava]
        int java.util.List.GetHashCode() { return GetHashCode(); }

        [IKVM.Attributes.HideFromJava]
        java.util.ListIterator java.util.List.listIterator(int index) { return base.listIterator(index); }

        [IKVM.Attributes.HideFromJava]
        bool java.util.List.removeAll(java.util.Collection c) { return base.removeAll(c); }

        [IKVM.Attributes.HideFromJava]
        bool java.util.List.retainAll(java.util.Collection c) { return base.retainAll(c); }

        [IKVM.Attributes.HideFromJava]
        java.util.List java.util.List.subList(int fromIndex, int toIndex) { return base.subList(fromIndex, toIndex); }

        [IKVM.Attributes.HideFromJava]
        object[] java.util.List.toArray(object[] a) { return base.toArray(a); }

        [IKVM.Attributes.HideFromJava]
        bool java.util.Collection.containsAll(java.util.Collection c) { return base.containsAll(c); }

        [IKVM.Attributes.HideFromJava]
        bool java.util.Collection.Equals(object o) { return Equals(o); }

        [IKVM.Attributes.HideFromJava]
        int java.util.Collection.GetHashCode() { return GetHashCode(); }

        [IKVM.Attributes.HideFromJava]
        bool java.util.Collection.removeAll(java.util.Collection c) { return base.removeAll(c); }

        [IKVM.Attributes.HideFromJava]
        bool java.util.Collection.retainAll(java.util.Collection c) { return base.retainAll(c); }

        [IKVM.Attributes.HideFromJava]
        object[] java.util.Collection.toArray(object[] a) { return base.toArray(a); }

        [IKVM.Attributes.HideFromJava]
        bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection c) { return base.containsAll(c); }

        [IKVM.Attributes.HideFromJava]
        object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] a) { return base.toArray(a); }

        #endregion
	}

}
