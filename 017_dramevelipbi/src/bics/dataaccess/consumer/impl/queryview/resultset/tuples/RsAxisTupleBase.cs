/*
 * Models one tuple on a result-set axis: it ties the tuple to its axis and to a provider-side
 * tuple, and answers context questions (query view, selector, result set, session anchor) by
 * asking the axis. One field holds either the axis or, once alert data is needed, a rare-content
 * object built from that axis, so both getAxis and getRareContent type-test the same field. Alert
 * queries read the rare content and return defaults when there is none, while setAlertThreshold
 * creates it on demand. Report-to-report calls go to the provider tuple when it implements
 * ISender. setup must run before any axis-based call, and destroy clears both fields.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using QvException = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples {
    /// <summary>
    /// Subclasses supply the elements, navigation, validity and ordering. getElement(int),
    /// setIndexOnAxis, getSimilarTuple and getInternalHashCode throw UnsupportedOperationException
    /// here, so any method built on them fails for a subclass that does not override them.
    /// </summary>
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase",
        "dramevel.ip.bi.base.application.base.impl.IDestructible",
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess",
        "dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
    public abstract class RsAxisTupleBase : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::java.lang.Comparable, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, global::dramevel.ip.bi.@base.application.rri.ISender, global::dramevel.ip.bi.@base.application.@base.impl.IDestructible, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, global::dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        
        // After setup this holds the IRsAxisCommon. initRareContent replaces it with an
        // RsAxisTupleRareContent that wraps that axis. It is null before setup and after destroy,
        // and in that state getAxis casts null and then calls getAxis on it, so every axis-based
        // method fails with a null reference.
        private object m_multiplexedContent;
        
        // The provider-side counterpart of this tuple. getProviderObject returns it, and
        // getProviderSender uses it for the report-to-report methods when it implements ISender.
        private global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple m_providerTuple;
        
        // Leaves both fields null; a tuple is usable only after setup has stored its axis and
        // provider tuple.
        [LineNumberTable(new byte[] {
            0, 102})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RsAxisTupleBase() {
        }
        
        // The abstract members from here on are filled in by subclasses. The concrete methods
        // below build mainly on getElements, getElement, isDataEntryEnabled and
        // getInvalidValueMessages.
        [HideFromReflection()]
        public abstract int getAxisIndex();
        
        [HideFromReflection()]
        public abstract int getGroupLevel();
        
        [HideFromReflection()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisHierarchyTupleInfo getAxisHierarchyInfo();
        
        [HideFromReflection()]
        public abstract bool isOverallResult();
        
        [HideFromReflection()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple nextTuple();
        
        [HideFromReflection()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple previousTuple();
        
        [HideFromReflection()]
        public abstract global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getElements();
        
        [HideFromReflection()]
        public abstract bool isDataEntryEnabled();
        
        [HideFromReflection()]
        public abstract bool isDetail();
        
        [HideFromReflection()]
        public abstract bool hasOnlyBaseMembers();
        
        [HideFromReflection()]
        public abstract global::java.util.List getInvalidValueMessages();
        
        [HideFromReflection()]
        public abstract bool hasNewValue();
        
        [HideFromReflection()]
        public abstract bool hasInvalidValue();
        
        [HideFromReflection()]
        public abstract bool isValid();
        
        [HideFromReflection()]
        public abstract bool hasElements();
        
        [HideFromReflection()]
        public abstract global::java.util.Iterator getElementsIterator();
        
        [HideFromReflection()]
        public abstract int getDrillLevel();
        
        [HideFromReflection()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails getDataCellDetails();
        
        // CompareTo(object) casts its argument to IRsAxisTuple and delegates here, so a non-tuple
        // argument raises an InvalidCastException before this method runs.
        [HideFromReflection()]
        public abstract int compareTo(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple p0);
        
        // Throws here. size-driven callers such as isEmpty and ToString reach this only when
        // size() is above 0, while getElement(characteristic) and isElementSameAsPrevious always
        // reach it.
        [LineNumberTable(446)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase getElement(int index) {
            throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
        }
        
        [HideFromReflection()]
        public abstract bool supportsSortByValue();
        
        [HideFromReflection()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell getSortingDataCell();
        
        [HideFromReflection()]
        public abstract bool isPermaObject();
        
        // Resolves the axis in whichever state the shared field is in: directly when it still
        // holds the axis, or through the rare content's own getAxis after initRareContent has
        // replaced it.
        [LineNumberTable(new byte[] {
            42, 112, 140})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon getAxis() {
            if ((m_multiplexedContent is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon)) {
                return ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon)(m_multiplexedContent));
            }
            return ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent)(m_multiplexedContent)).getAxis();
        }
        
        // Calls getElements twice and returns 0 when it yields null, so a tuple without an element
        // list counts as empty rather than throwing.
        [LineNumberTable(new byte[] {
            81, 107, 142})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int size() {
            if ((this.getElements() != null)) {
                return this.getElements().size();
            }
            return 0;
        }
        
        [LineNumberTable(434)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setIndexOnAxis(int index) {
            throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
        }
        
        // Stores the axis straight into the shared field. If rare content already existed, calling
        // setup again replaces it, and any alert data held there is no longer reachable from this
        // tuple.
        protected internal virtual void setup(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon axis, 
                    global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple providerAxisTuple) {
            m_multiplexedContent = axis;
            m_providerTuple = providerAxisTuple;
        }
        
        // Returns null in three cases: the characteristic is null, the characteristic belongs to
        // another axis (compared by reference with the axis object behind this tuple's axis), or
        // its index is negative. Example: a characteristic on this tuple's axis with index 2
        // yields getElement(2).
        [LineNumberTable(new byte[] {
            116, 124, 162, 135, 103, 162})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase getElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic) {
            if (((characteristic == null) 
                        || !(((object)(characteristic.getAxis()) == (object)(this.getAxis().getAxis()))))) {
                return null;
            }
            int index = characteristic.getIndex();
            if ((index < 0)) {
                return null;
            }
            return this.getElement(index);
        }
        
        // The default is false; only a subclass that overrides this reports an aggregated result.
        public virtual bool isResultAggregation() {
            return false;
        }
        
        // Resolves the characteristic by position through the axis object behind this tuple's
        // axis. No bounds check is made here, so out-of-range indexes are handled by
        // getQvCharacteristic.
        [LineNumberTable(187)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicInternal getCharacteristic(int index) {
            return this.getAxis().getAxis().getQvCharacteristic(index);
        }
        
        // Returns null after destroy.
        public global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple getProviderObject() {
            return m_providerTuple;
        }
        
        [LineNumberTable(425)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase getSimilarTuple(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember[] differences) {
            throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
        }
        
        // Returns null while the field still holds the plain axis, that is, until
        // setAlertThreshold has triggered initRareContent. Callers use that null to mean that no
        // alert data exists.
        [LineNumberTable(new byte[] {
            31, 112, 140})]
        private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent getRareContent() {
            if ((m_multiplexedContent is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent)) {
                return ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent)(m_multiplexedContent));
            }
            return null;
        }
        
        // Null means that no threshold has been set on this tuple. setAlertThreshold compares
        // against this value to decide whether anything changed.
        [LineNumberTable(new byte[] {
            160, 158, 135, 102, 162})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvThreshold getMaxAlertThreshold() {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent rareContent = this.getRareContent();
            if ((rareContent == null)) {
                return null;
            }
            return rareContent.getMaxAlertThreshold();
        }
        
        // Creates the rare content at most once. It is built from getAxis() while the field still
        // holds the axis, and only then does it overwrite the field. From that point getAxis goes
        // through the rare content. A second call returns the same object.
        [LineNumberTable(new byte[] {
            22, 112, 140, 108, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent initRareContent() {
            if ((m_multiplexedContent is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent)) {
                return ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent)(m_multiplexedContent));
            }
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent rareContent = new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent(this.getAxis());
            m_multiplexedContent = rareContent;
            return rareContent;
        }
        
        // This and the following context getters (query view, selector, session anchor) all go
        // through getAxis, so they share its precondition that setup has run and destroy has not.
        [LineNumberTable(195)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt getResultSet() {
            return this.getAxis().getResultSet();
        }
        
        // Returns null when the provider tuple is null or does not implement ISender. The RRI
        // methods below turn that null into a neutral answer instead of throwing.
        [LineNumberTable(new byte[] {
            161, 38, 112, 140})]
        private global::dramevel.ip.bi.@base.application.rri.ISender getProviderSender() {
            if ((m_providerTuple is global::dramevel.ip.bi.@base.application.rri.ISender)) {
                return ((global::dramevel.ip.bi.@base.application.rri.ISender)(m_providerTuple));
            }
            return null;
        }
        
        [LineNumberTable(123)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal getQueryView() {
            return this.getAxis().getQueryView();
        }
        
        [LineNumberTable(115)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector() {
            return this.getAxis().getSelector();
        }
        
        // After this, axis-based methods fail, getProviderObject returns null, and the RRI methods
        // give their no-sender answers (false, null or an empty list, and true for
        // subComponentsHaveDifferentRRIReceivers).
        public virtual void destroy() {
            m_providerTuple = null;
            m_multiplexedContent = null;
        }
        
        // A tuple whose data entry is disabled is never reported as empty. Otherwise it is empty
        // unless some element has both a characteristic member and data entry enabled. Example:
        // with data entry on and three elements whose members are all null, the result is true;
        // with zero elements it is also true.
        [LineNumberTable(new byte[] {
            94, 107, 226, 69, 103, 136, 118, 226, 
            60, 237, 72})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isEmpty() {
            if ((!(this.isDataEntryEnabled()))) {
                return false;
            }
            // size() is read once before the loop, so the bound does not change during iteration.
            int max = this.size();
            for (int i = 0; (i < max); i = (i + 1)) {
                global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase element = this.getElement(i);
                if (((element.getCharacteristicMember() != null) 
                            && ((element.isDataEntryEnabled() != false)))) {
                    return false;
                }
            }
            return true;
        }
        
        // Compares references. The result is true when the element at index records some other
        // tuple as its first tuple, and false when this tuple is that first tuple.
        [LineNumberTable(new byte[] {
            160, 67, 104})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isElementSameAsPrevious(int index) {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase element = this.getElement(index);
            if (((object)(element.getFirstTuple()) != (object)(this))) {
                return true;
            }
            return false;
        }
        
        // Returns the last position, counted from 0, up to which both tuples have equal members,
        // or -1 when the other tuple is null or the first members differ. Example: members [A,B,C]
        // against [A,B,D] give 1. [A,B] against [A,B,C] also give 1, because only the shorter
        // length is compared.
        [LineNumberTable(new byte[] {
            160, 89, 102, 162, 98, 103, 199, 119, 
            110, 142, 120, 162, 228, 56, 241, 75})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int equalsUpToIndex(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple axisTuple) {
            if ((axisTuple == null)) {
                return -1;
            }
            int equalityIndex = -1;
            global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList elements = this.getElements();
            global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList elementsToBeCompared = axisTuple.getElements();
            // Limits the comparison to the shorter element list, so a longer tuple never causes
            // reads past the end of the shorter one.
            int count = (elements.size() < elementsToBeCompared.size()) ? elements.size() : elementsToBeCompared.size();
            for (int i = 0; ((i < count) 
                        && (i < elements.size())); i = (i + 1)) {
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement elementLeft = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)(elements.@get(i)));
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement elementRight = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)(elementsToBeCompared.@get(i)));
                // Members are compared with the static Equals, so a null member on either side is allowed.
                if (!(object.Equals(elementLeft.getCharacteristicMember(), elementRight.getCharacteristicMember()))) {
                    return equalityIndex;
                }
                equalityIndex = (equalityIndex + 1);
            }
            return equalityIndex;
        }
        
        // The returned iterator is constructed with this tuple, so it reads this tuple's state at
        // the time it is used rather than a copy.
        [Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
        [LineNumberTable(229)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.Iterator characteristicMemberIterator() {
            return new CharacteristicMemberIterator(this);
        }
        
        // Without rare content no alert was ever recorded, so the level defaults to NORMAL.
        [LineNumberTable(new byte[] {
            160, 144, 135, 102, 166})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel getMaxAlertLevel() {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent rareContent = this.getRareContent();
            if ((rareContent == null)) {
                return QvException.AlertLevel.NORMAL;
            }
            return rareContent.getMaxAlertLevel();
        }
        
        // Resets the alert data but keeps the rare-content object. The shared field therefore does
        // not go back to holding the plain axis.
        [LineNumberTable(new byte[] {
            160, 171, 135, 102, 134})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void resetAlertInfos() {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent rareContent = this.getRareContent();
            if ((rareContent != null)) {
                rareContent.resetAlertInfos();
            }
        }
        
        // Returns 0 when no rare content exists.
        [LineNumberTable(new byte[] {
            160, 183, 135, 102, 130})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int countAlerts() {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent rareContent = this.getRareContent();
            if ((rareContent == null)) {
                return 0;
            }
            return rareContent.countAlerts();
        }
        
        // Returns the shared immutable Collections.EMPTY_LIST when there is no rare content, so
        // callers cannot add to the result in that case.
        [LineNumberTable(new byte[] {
            160, 196, 135, 102, 134})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getAlertThresholds() {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent rareContent = this.getRareContent();
            if ((rareContent == null)) {
                return global::java.util.Collections.EMPTY_LIST;
            }
            return rareContent.getAlertThresholds();
        }
        
        // Does nothing when the given threshold is the same object as the current maximum
        // (reference comparison). Otherwise it creates the rare content if needed, stores the
        // threshold together with its source cell, notifies the threshold's listeners with this
        // tuple and that cell, and finally passes the threshold to the result set. Because
        // notifyListeners is called on threshold itself, it must not be null whenever it differs
        // from the current maximum.
        [LineNumberTable(new byte[] {
            160, 211, 135, 103, 173, 136, 140})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setAlertThreshold(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvThreshold threshold, 
                    global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell sourceDataCell) {
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvThreshold currentthreshold = this.getMaxAlertThreshold();
            if ((!(((object)(currentthreshold) == (object)(threshold))))) {
                global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleRareContent rareContent = this.initRareContent();
                rareContent.setAlertThreshold(threshold, sourceDataCell);
                threshold.notifyListeners(this, sourceDataCell);
                dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBaseInt resultSet = this.getResultSet();
                resultSet.setAlertThreshold(threshold);
            }
        }
        
        // False when there is no provider sender; otherwise the provider sender's answer is
        // returned as is.
        [LineNumberTable(new byte[] {
            160, 232, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isRRISender() {
            global::dramevel.ip.bi.@base.application.rri.ISender senderProvider = this.getProviderSender();
            if (((senderProvider != null) 
                        && (senderProvider.isRRISender() != false))) {
                return true;
            }
            return false;
        }
        
        // Mirrors isRRISender, but checks the generic variant on the provider sender.
        [LineNumberTable(new byte[] {
            160, 241, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isGenericRRISender() {
            global::dramevel.ip.bi.@base.application.rri.ISender senderProvider = this.getProviderSender();
            if (((senderProvider != null) 
                        && (senderProvider.isGenericRRISender() != false))) {
                return true;
            }
            return false;
        }
        
        // Returns null when the provider tuple is not a sender; otherwise the provider sender's
        // result is returned unchanged.
        [LineNumberTable(new byte[] {
            160, 250, 135, 102, 162})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.application.rri.IResult processGenericRRI() {
            global::dramevel.ip.bi.@base.application.rri.ISender senderProvider = this.getProviderSender();
            if ((senderProvider == null)) {
                return null;
            }
            return senderProvider.processGenericRRI();
        }
        
        // Returns an empty list when there is no provider sender, or when it reports a null or
        // empty receiver list. Only a non-empty list is wrapped in a ReceiverList.
        [LineNumberTable(new byte[] {
            161, 8, 135, 102, 168, 135, 113, 168})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getRRIReceivers() {
            global::dramevel.ip.bi.@base.application.rri.ISender senderProvider = this.getProviderSender();
            if ((senderProvider == null)) {
                return global::java.util.Collections.emptyList();
            }
            global::java.util.List receiverList = senderProvider.getRRIReceivers();
            if (((receiverList == null) 
                        || (receiverList.size() == 0))) {
                return global::java.util.Collections.emptyList();
            }
            return new global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.ReceiverList(receiverList);
        }
        
        // Without a provider sender the answer is true, the opposite of the false answers that the
        // other RRI queries give in that case.
        [LineNumberTable(new byte[] {
            161, 28, 135, 102, 162})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool subComponentsHaveDifferentRRIReceivers() {
            global::dramevel.ip.bi.@base.application.rri.ISender senderProvider = this.getProviderSender();
            if ((senderProvider == null)) {
                return true;
            }
            return senderProvider.subComponentsHaveDifferentRRIReceivers();
        }
        
        [LineNumberTable(459)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getInternalHashCode() {
            throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
        }
        
        [LineNumberTable(464)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return this.getAxis().getSessionAnchor();
        }
        
        // Joins the elements' strings with "; ", for example elements X, Y and Z give "X; Y; Z",
        // and zero elements give an empty string. The builder comes from BiStringBuilderFactory,
        // and the result is taken through resolveAndRelease, after which the builder is no longer
        // used.
        [LineNumberTable(new byte[] {
            161, 106, 149, 103, 102, 172, 243, 59, 
            237, 72})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            global::dramevel.ip.bi.util.builder.bi.BiStringBuilder strBuilder = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(RsAxisTupleBase).TypeHandle), 200);
            int size = this.size();
            for (int i = 0; (i < size); i = (i + 1)) {
                if ((i != 0)) {
                    strBuilder.append("; ");
                }
                strBuilder.append(this.getElement(i).ToString());
            }
            return strBuilder.resolveAndRelease();
        }
        
        // Clears the list that the subclass returns from getInvalidValueMessages. This works only
        // when that list supports clear and is the list the subclass keeps.
        [LineNumberTable(new byte[] {
            161, 124, 107})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void resetValueCheck() {
            this.getInvalidValueMessages().clear();
        }
        
        // Ignores its argument here, and isDeleteData always returns false, so delete marking has
        // effect only in a subclass that overrides both methods.
        public virtual void setDeleteData(bool deleteData) {
        }
        
        public virtual bool isDeleteData() {
            return false;
        }
        
        [HideFromReflection()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase getPermaObject();

        // Connects the untyped Comparable contract to the typed compareTo; the explicit
        // Comparable.compareTo below routes through here.
        public virtual int CompareTo(object o) {
            return this.compareTo((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)o);
        }

        // Returns the same element as getElement(int), typed as the public element interface, so
        // it throws in the same cases.
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement getElement_BRIDGE(int i) {
            return this.getElement(i);
        }

        // This and the following explicit interface members each forward to the public method of
        // the same name. They differ only in exposing the narrower interface types that the
        // implemented interfaces declare.
        [HideFromJava()]
        int global::java.lang.Comparable.compareTo(object o) {
            return this.CompareTo(o);
        }

        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getPermaObject() {
            return this.getPermaObject();
        }

        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getCharacteristic(int a) {
            return this.getCharacteristic(a);
        }
        
        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getElement(int a) {
            return this.getElement(a);
        }
        
        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic a) {
            return this.getElement(a);
        }
        
        // Returns the same IRsAxisCommon that getAxis resolves, typed as IRsAxis, so it is subject
        // to the same null-field failure.
        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple.getAxis() {
            return this.getAxis();
        }
        
        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView() {
            return this.getQueryView();
        }
        
        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet() {
            return this.getResultSet();
        }
        
        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView() {
            return this.getQueryView();
        }
        
        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() {
            return this.getSelector();
        }
        
        [HideFromJava()]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext.getMaxAlertThreshold() {
            return this.getMaxAlertThreshold();
        }
        
        // Exposes the stored provider tuple as a plain object; it is null before setup and after
        // destroy.
        [HideFromJava()]
        object global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess.getProviderObject() {
            return this.getProviderObject();
        }
    }
}
