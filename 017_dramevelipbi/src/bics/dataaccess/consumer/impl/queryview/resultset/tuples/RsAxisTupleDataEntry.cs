using System;

using java;

using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples
{
    /// <summary>
    /// Tuple of an axis used for data entry: it is always a detail, permanent and never an overall
    /// result, and it has no position on the axis, so navigation and axis index calls throw.
    /// </summary>
    public class RsAxisTupleDataEntry : RsAxisTupleBase, IObjectProviderAccess
    {
        private IProviderRsDataEntrySupport providerDataEntrySupport;

        /// <sharpen.type>IModifiableListBase&lt;RsAxisTupleElementDataEntry&gt;</sharpen.type>
        private IModifiableListBase elements;


    /// 
    ///       * Setup method.
    ///       

        /// <param name="axis">
        /// </param>
        /// <param name="providerTuple">
        /// </param>
        protected internal override void setup(IRsAxisCommon axis, IProviderRsAxisTuple providerTuple)
        {
            base.setup(axis, providerTuple);

            // The provider tuple must also offer data entry support, because validity, new values
            // and messages are all delegated to it; any other provider tuple is rejected here.
            if (providerTuple is IProviderRsDataEntrySupport)
            {
                providerDataEntrySupport = (IProviderRsDataEntrySupport)providerTuple;
            }
            else
            {
                throw new ApplicationProgramErrorException ("No Provider Data Entry Support!");
            }

            // Capacity is sized by the characteristic count of the axis, while the loop below adds
            // one element per provider element.
            elements = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList (getSessionAnchor(), axis.getAxis().countCharacteristics());
            // do not use string building - for performance reasons. use counter if needed.
            Object[] objElems = (Object[])providerTuple.getElements().toArray();
            // Element positions are cast to byte, so they only stay distinct for up to 256
            // elements; position 256 would wrap to 0.
            int count = 0;
            IResultSetBaseInt rs = axis.getResultSet();
            for (int i = 0, ilength = objElems.Length; i < ilength; i++)
            {
                IProviderRsAxisTupleElement providerElem = (IProviderRsAxisTupleElement)objElems[i];
                RsAxisTupleElementDataEntry elem = rs.allocateRsAxisTupleElementDataEntry();
                // Each element receives a new fingerprint from the axis.
                elem.setup(this, providerElem, (byte) count++, axis.createFingerprint());
                ((IModifiableList)elements).add(elem);
            }
            // Locked after filling so the list returned by getElements can no longer change.
            elements.setLocked(true);
        }


    /// <summary>
    ///         * Implementation dependent method. Needs to be implemented for
    ///         * this purpose in this class.
    ///         * @return boolean - true if the tuple contains invalid values
    ///         
    /// </summary>
        public override bool hasInvalidValue()
        {
            // Only elements with data entry enabled are checked; an invalid value on a read-only
            // element is ignored. The provider is asked only if no such element is invalid.
            for (int i = 0, length = elements.size(); i < length; i++)
            {
                IRsAxisTupleElement element = (IRsAxisTupleElement)elements.get(i);

                if (element.isDataEntryEnabled())
                {
                    if (element.hasInvalidValue())
                    {
                        return true;
                    }
                }
            }

            return providerDataEntrySupport.hasInvalidValue();
        }


    /// <summary>
    ///         * Adds data cell details to DataCellDetailsInternal.
    ///         * @param dataCellDetailsInternal
    ///         * @param tuplesIter
    ///         
    /// </summary>
    /// <param name="dataCellDetailsInternal">
    /// </param>
    /// <sharpen.type>Iterator&lt;? extends IRsAxisTuple&gt;</sharpen.type>
    /// <param name="tuplesIter">
    /// </param>
        private void processTuplesToDataCells(RsAxisTupleDataCellDetails dataCellDetailsInternal, java.util.Iterator tuplesIter)
        {
            IResultSetBaseInt rs = this.getResultSet();

            while (tuplesIter.hasNext())
            {
                IRsAxisTuple currentTuple = (IRsAxisTuple)tuplesIter.next();

                // The data cell is addressed as (column tuple, row tuple), so this tuple goes
                // first only when it lies on the columns axis.
                if (this.getAxis().getAxis().getAxisName() == Axis.COLUMNS)
                {
                    // A true result from addInfo ends the scan early, so the remaining tuples of
                    // the other axis are not visited.
                    if (dataCellDetailsInternal.addInfo(rs.getDataCell(this, currentTuple)))
                    {
                        break;
                    }
                }
                else
                {
                    if (dataCellDetailsInternal.addInfo(rs.getDataCell(currentTuple, this)))
                    {
                        break;
                    }
                }
            }
        }


    /// <summary>
    ///         * Implementation dependent method. Needs to be implemented for
    ///         * this purpose in this class.
    ///         * @return Permanent object if state is permanent else 'this'
    ///         *
    ///         
    /// </summary>
        public override IRsAxisTupleBase getPermaObject()
        {
            return this;
        }

        public override int compareTo(IRsAxisTuple o)
        {
            // All data entry tuples compare as equal, so sorting keeps them in their current
            // order.
            return 0;
        }

    /// <summary>
    ///         *
    ///         * Returns tuple element at given position. @see
    ///         * IQvAxisTupleElement
    ///         *
    ///         * @param index of the tuple element to get
    ///         * @return IQvDataMemberDescendentCache
    ///         
    /// </summary>
    /// <exception cref="IndexOutOfBoundsException"></exception>
        public override RsAxisTupleElementBase getElement(int index)
        {
            return (RsAxisTupleElementBase)this.elements.get(index);
        }


    /// <summary>
    ///         * Constructor for DatatupleImpl class.
    ///         
    /// </summary>
        public RsAxisTupleDataEntry()
        {
        }


    /// <summary>
    ///         * Constructor for DatatupleImpl class.
    ///         * @param axis The axis the tuple belongs to
    ///         * @param dtAxisTupleInternal A design time axis tuple that holds the tuple info
    ///         *
    ///         
    /// </summary>
    /// <exception cref="Exception">from other methods called</exception>
    /// <param name="axis">
    /// </param>
    /// <param name="providerTuple">
    /// </param>
        public RsAxisTupleDataEntry(IRsAxisCommon axis, IProviderRsAxisTuple providerTuple)
        {
            setup(axis, providerTuple);
        }

    /// <summary>
    ///         * Destructs the object. This is to be called only if the object is in a state in which no further
    /// </summary>
        public override void destroy()
        {
            // Guarded so that destroy may run twice, or after a setup that threw, without failing.
            if (elements != null)
            {
                ((IDestructible)elements).destroy();
                elements = null;
            }
            base.destroy();
        }


    /// <summary>
    ///         * @return
    ///         
    /// </summary>
        public override bool isValid()
        {
            if (hasInvalidValue())
            {
                return false;
            }
            return true;
        }


        public override IUnmodifiableList getElements()
        {
            return (IUnmodifiableList)elements;
        }


    /// <summary>
    ///         * @see dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase#getElementsIterator()
    ///         
    /// </summary>
    /// <sharpen.type>Iterator&lt;? extends IRsAxisTupleElement&gt;</sharpen.type>
        public override java.util.Iterator getElementsIterator()
        {
            return ((java.util.List)elements).iterator();
        }

        public override bool hasElements()
        {
            if (elements != null && elements.size() > 0)
            {
                return true;
            }
            return false;
        }


        public override int getAxisIndex()
        {
            throw new java.lang.UnsupportedOperationException();
        }


        public override IRsAxisTuple previousTuple()
        {
            throw new java.lang.UnsupportedOperationException();
        }


        public override IRsAxisTuple nextTuple()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        /// <summary>
        /// Counts the elements whose member exists and is not a result member. Example: members (A,
        /// result, B) give 2.
        /// </summary>
        public override int getGroupLevel()
        {
            int retVal = 0;

            for (int i = 0, length = elements.size(); i < length; i++)
            {
                RsAxisTupleElementDataEntry element = (RsAxisTupleElementDataEntry)elements.get(i);
                IQvCharacteristicMember charMem = element.getCharacteristicMember();

                if (charMem != null && !charMem.getType().isResult())
                {
                    retVal++;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the 1-based position of the last element whose member exists and is not a result
        /// member, not a count. Example: (A, B, result) gives 2, (A, result, B) gives 3, and all
        /// result members give 0.
        /// </summary>
        public override int getDrillLevel()
        {
            int retVal = 0;
            int drillLevel = 0;
            
            for (int i = 0, length = elements.size(); i < length; i++)
            {
                drillLevel++;
                RsAxisTupleElementDataEntry element = (RsAxisTupleElementDataEntry)elements.get(i);
                IQvCharacteristicMember charMem = element.getCharacteristicMember();

                if (charMem != null && !charMem.getType().isResult())
                {
                    retVal = drillLevel;
                }
            }

            return retVal;
        }

        public override bool isOverallResult()
        {
            return false;
        }


        public override bool isDetail()
        {
            return true;
        }


        /// <summary>
        /// Info is collected first from the ordinary tuples of the other axis and then from its
        /// data entry tuples, so with an early stop the ordinary cells take precedence.
        /// </summary>
        public override IRsAxisTupleDataCellDetails getDataCellDetails()
        {
            // --- get all the info objects for that cell and consolidate it to
            // one. Takes all available info but only the first found error.
            //

            RsAxisTupleDataCellDetails returnDetail = new RsAxisTupleDataCellDetails(getResultSet());

            IResultSetBaseInt rs = getResultSet();

            if (rs.containsDataCells())
            {
                processTuplesToDataCells(returnDetail, (getAxis().getOtherRsAxis().getTuplesIterator()));
            }

            if (getAxis().getOtherRsAxis().isDataEntryEnabled())
            {
                processTuplesToDataCells(returnDetail, (getAxis().getOtherRsAxis().getDataEntryTuplesIterator()));
            }

            return returnDetail;
        }

        public override IRsAxisHierarchyTupleInfo getAxisHierarchyInfo()
        {
            throw new java.lang.UnsupportedOperationException();
        }


    /// <summary>
    ///         * Returns if the tuple contains at least one new value.
    ///         * @return true if the tuple contains at least one new value
    ///         
    /// </summary>
        public override bool hasNewValue()
        {
            return providerDataEntrySupport.hasNewValue();
        }


    /// <summary>
    ///         * Get a list of messages for invalid values in this tuple.
    ///         * 
    ///         * @return Returns a list of invalid message or an empty list
    ///         *      if no invalid values exist.
    ///         
    /// </summary>
    /// <sharpen.type>List&lt;IMessage&gt;</sharpen.type>
        public override java.util.List getInvalidValueMessages()
        {
            return providerDataEntrySupport.getInvalidValueMessages();
        }

    /// <summary>
    ///         * @return true if data entry is enabled
    ///         
    /// </summary>
        public override bool isDataEntryEnabled()
        {
            return providerDataEntrySupport.isDataEntryEnabled();
        }

        public override bool supportsSortByValue()
        {
            return false;
        }

        public override IQvDataCell getSortingDataCell()
        {
            throw new java.lang.UnsupportedOperationException();
        }

        public override bool hasOnlyBaseMembers()
        {
            for (int i = 0; i < elements.size(); i++)
            {
                IRsAxisTupleElement tupleElement = (IRsAxisTupleElement) elements.get(i);
                IQvCharacteristicMember member = tupleElement.getCharacteristicMember();

                // A missing member also makes the result false; an empty tuple gives true.
                if (member == null || !member.getType().isSingleMember())
                {
                    return false;
                }
            }

            return true;
        }

    /// <summary>
    ///         * Implementation dependent method. Needs to be implemented for
    ///         * this purpose in this class.
    ///         * @return Supports this call.
    ///         *
    ///         
    /// </summary>
        public override bool isPermaObject()
        {
            return true;
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual IRsAxisTuple __nc2b85fe8da57f81c63840122 ()
        {
            return getPermaObject ();
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override int CompareTo (object o)
        {
            return compareTo ((IRsAxisTuple)o);
        }

        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual IRsAxisTupleElement __n8becf4b2f0d0fb0c25876336 (int i)
        {
            return getElement (i);
        }

        /// <summary>
        /// Delegates to an inherited member whose code is not shown here.
        /// </summary>
        Object IObjectProviderAccess.getProviderObject ()
        {
            return this.getProviderObject();
        }
    }
}
