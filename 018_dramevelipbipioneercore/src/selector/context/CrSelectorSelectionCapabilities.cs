/*
 * Answers selection-capability queries for a characteristic by layering local overrides on top of
 * an optional source ISelectionCapabilities. Each nullable flag acts as an override: null means
 * defer to the source, a value wins outright, and with no source the answer is false. The
 * parameterless constructor pins most flags and has no source, while the wrapping constructor
 * leaves every flag null so each query passes through until a setter pins it. Queries with no flag
 * simply forward to the source, and three queries ignore the source and return local values only.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using java.util;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.selector.context
{
    /// <summary>
    /// This class allows one to overwrite business object selection infos and
    /// capabilities. Unsupported functions can be switched off and supported
    /// functions can be implemented.
    /// </summary>
    public class CrSelectorSelectionCapabilities : ICrSelectorSelectionCapabilities, ISelectionCapabilities
    {
        /// <summary>
        /// Each nullable flag is an override: null means ask mSourceCapabilities, a value is
        /// returned as is.
        /// </summary>
        private bool? mAttributeSelectionsSupport;
        private bool? mExcludingSupport;
        private bool? mExcludingOfNodesSupport;
        private bool? mExitsSupport;
        private bool? mIntervalSupport;
        private bool? mMultipleComponentsSupport;
        private bool? mMultipleHierarchiesSupport;
        private bool? mNodeSelectionSupport;
        private bool? mPatternSupport;
        private bool? mRangeSupport;
        private bool? mSingleMemberSupport;
        private bool? mSingleMemberLiteralsSupport;

        /// <summary>
        /// Set only by the wrapping constructor; null after the parameterless one, which makes
        /// every deferred query return false or null.
        /// </summary>
        private readonly ISelectionCapabilities mSourceCapabilities;

        /// <summary>
        /// These two are returned raw and never consult the source, so they are null after the
        /// wrapping constructor.
        /// </summary>
        private bool? mPropagateSelectionInHierarchiesSupport;
        private bool? mEmptyComponentListMeansNoSelection;
        /// <summary>
        /// Plain bool, never taken from the source; false after either constructor until
        /// setSupportsLeafOnlySelection is called.
        /// </summary>
        private bool mLeafOnlySelectionSupport;

        /// <summary>
        /// Union and intersect follow the same override-then-source rule as the other flags.
        /// </summary>
        private bool? mUnionSelectionSupport;
        private bool? mIntersectSelectionSupport;

        /// <summary>
        /// Standalone capabilities with no source: all flags are pinned false except propagation
        /// (true) and single-member literals, which stays null but still yields false because there
        /// is no source.
        /// </summary>
        public CrSelectorSelectionCapabilities()
        {
            mAttributeSelectionsSupport = false;
            mExcludingSupport = false;
            mExcludingOfNodesSupport = false;
            mExitsSupport = false;
            mIntervalSupport = false;
            mMultipleComponentsSupport = false;
            mMultipleHierarchiesSupport = false;
            mNodeSelectionSupport = false;
            mPatternSupport = false;
            mRangeSupport = false;
            mSingleMemberSupport = false;
            // Propagation defaults to true here, unlike the wrapping constructor where it stays
            // null.
            mPropagateSelectionInHierarchiesSupport = true;
            mEmptyComponentListMeansNoSelection = false;
            mLeafOnlySelectionSupport = false;
            mUnionSelectionSupport = false;
            mIntersectSelectionSupport = false;
        }

        /// <summary>
        /// All flags stay null, so for example supportsExcluding returns the source's answer until
        /// setSupportsExcluding pins a value.
        /// </summary>
        public CrSelectorSelectionCapabilities(ISelectionCapabilities iSelectionCapabilities)
        {
            mSourceCapabilities = iSelectionCapabilities;
        }
        
        public ISelectionCapabilities getAttributeSelectionCapabilities(IAttribute ia)
        {
            // The null-conditional returns null when there is no source instead of throwing.
            return mSourceCapabilities?.getAttributeSelectionCapabilities(ia);
        }

        public dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedLiteralPresentations()
        {
            return mSourceCapabilities?.getSupportedLiteralPresentations();
        }

        public dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributesForSelection()
        {
            return mSourceCapabilities?.getAttributesForSelection();
        }

        public bool supportsHierarchyNodeVariableUsingFlatMode()
        {
            // Has no override; without a source the result is false.
            return mSourceCapabilities != null && mSourceCapabilities.supportsHierarchyNodeVariableUsingFlatMode();
        }

        /// <summary>
        /// Example: with no override and a source reporting true the result is true, and after
        /// SetSupportsUnionSelection(false) it is false whatever the source says.
        /// </summary>
        public bool supportsUnionSelection()
        {
            if (mUnionSelectionSupport != null) return mUnionSelectionSupport.Value;
            return mSourceCapabilities != null && mSourceCapabilities.supportsUnionSelection();
        }

        /// <summary>
        /// Each supports method from here to supportsSingleMemberLiterals follows this shape:
        /// override if set, else the source, else false.
        /// </summary>
        public bool supportsAttributeSelections()
        {
            bool result = false;
            if (mAttributeSelectionsSupport != null)
            {
                result = mAttributeSelectionsSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsAttributeSelections();
            }
            return result;
        }

        public bool supportsExcluding()
        {
            bool result = false;
            if (mExcludingSupport != null)
            {
                result = mExcludingSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsExcluding();
            }
            return result;
        }

        public bool supportsExcludingOfNodes()
        {
            bool result = false;
            if (mExcludingOfNodesSupport != null)
            {
                result = mExcludingOfNodesSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsExcludingOfNodes();
            }
            return result;
        }

        public bool supportsExits()
        {
            bool result = false;
            if (mExitsSupport != null)
            {
                result = mExitsSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsExits();
            }
            return result;
        }

        public bool supportsInterval()
        {
            bool result = false;
            if (mIntervalSupport != null)
            {
                result = mIntervalSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsInterval();
            }
            return result;
        }

        public bool supportsMultipleComponents()
        {
            bool result = false;
            if (mMultipleComponentsSupport != null)
            {
                result = mMultipleComponentsSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsMultipleComponents();
            }
            return result;
        }

        public bool supportsMultipleHierarchies()
        {
            bool result = false;
            if (mMultipleHierarchiesSupport != null)
            {
                result = mMultipleHierarchiesSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsMultipleHierarchies();
            }
            return result;
        }

        public bool supportsNodeSelection()
        {
            bool result = false;
            if (mNodeSelectionSupport != null)
            {
                result = mNodeSelectionSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsNodeSelection();
            }
            return result;
        }

        public bool supportsPattern()
        {
            bool result = false;
            if (mPatternSupport != null)
            {
                result = mPatternSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsPattern();
            }
            return result;
        }

        public bool supportsRange()
        {
            bool result = false;
            if (mRangeSupport != null)
            {
                result = mRangeSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsRange();
            }
            return result;
        }

        public bool supportsSingleMember()
        {
            bool result = false;
            if (mSingleMemberSupport != null)
            {
                result = mSingleMemberSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsSingleMember();
            }
            return result;
        }

        public bool supportsSingleMemberLiterals()
        {
            bool result = false;
            if (mSingleMemberLiteralsSupport != null)
            {
                result = mSingleMemberLiteralsSupport.Value;
            }
            else if (mSourceCapabilities != null)
            {
                result = mSourceCapabilities.supportsSingleMemberLiterals();
            }
            return result;
        }

        public bool supportsIntersectSelection()
        {
            // Same rule as supportsUnionSelection, written as an early return followed by a
            // short-circuit.
            if (mIntersectSelectionSupport != null) return mIntersectSelectionSupport.Value;
            return mSourceCapabilities != null && mSourceCapabilities.supportsIntersectSelection();
        }

        /// <summary>
        /// Returns the stored nullable as is, so callers must handle null when this object wraps a
        /// source.
        /// </summary>
        public bool? supportsPropagateSelectionInHierarchies()
        {
            return mPropagateSelectionInHierarchiesSupport;
        }

        /// <summary>
        /// Also nullable and never taken from the source; false after the parameterless
        /// constructor, null after the wrapping one.
        /// </summary>
        public bool? supportsEmptyComponentListMeansNoSelection()
        {
            return mEmptyComponentListMeansNoSelection;
        }

        /// <summary>
        /// Local value only; the source is not asked.
        /// </summary>
        public bool supportsLeafOnlySelection()
        {
            return mLeafOnlySelectionSupport;
        }

        /// <summary>
        /// Overwrite the info that AttributeSelections are supported for a characteristic
        /// </summary>
        public void setSupportsAttributeSelections(bool iSupported)
        {
            // Every setter stores a non-null value, so once a flag is pinned no setter can hand it
            // back to the source.
            mAttributeSelectionsSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that Excluding is supported for a characteristic
        /// </summary>
        public void setSupportsExcluding(bool iSupported)
        {
            mExcludingSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that ExcludingOfNodes is supported for a characteristic
        /// </summary>
        public void setSupportsExcludingOfNodes(bool iSupported)
        {
            mExcludingOfNodesSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that exits are supported for a characteristic
        /// </summary>
        public void setSupportsExits(bool iSupported)
        {
            mExitsSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that Interval are supported for a characteristic
        /// </summary>
        public void setSupportsInterval(bool iSupported)
        {
            mIntervalSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that multiple components are supported for a characteristic
        /// </summary>
        public void setSupportsMultipleComponents(bool iSupported)
        {
            mMultipleComponentsSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that multiple hierarchies are supported for a characteristic
        /// </summary>
        public void setSupportsMultipleHierarchies(bool iSupported)
        {
            mMultipleHierarchiesSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that node selections are supported for a characteristic
        /// </summary>
        public void setSupportsNodeSelection(bool iSupported)
        {
            mNodeSelectionSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that patterns are supported for a characteristic
        /// </summary>
        public void setSupportsPattern(bool iSupported)
        {
            mPatternSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that ranges are supported for a characteristic
        /// </summary>
        public void setSupportsRange(bool iSupported)
        {
            mRangeSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that a single member is supported for a characteristic
        /// </summary>
        public void setSupportsSingleMember(bool iSupported)
        {
            mSingleMemberSupport = iSupported;
        }

        /// <summary>
        /// Overwrite the info that single member literals are supported for a characteristic
        /// </summary>
        public void setSupportsSingleMemberLiterals(bool iSupported)
        {
            mSingleMemberLiteralsSupport = iSupported;
        }

        /// <summary>
        /// Pins the value that supportsPropagateSelectionInHierarchies returns, replacing a null
        /// from the wrapping constructor.
        /// </summary>
        public void setSupportPropagateSelectionInHierarchies(bool iSupported)
        {
            mPropagateSelectionInHierarchiesSupport = iSupported;
        }

        public void setSupportEmptyComponentListMeansNoSelection(bool iSupported)
        {
            mEmptyComponentListMeansNoSelection = iSupported;
        }

        public void setSupportsLeafOnlySelection(bool iSupported)
        {
            mLeafOnlySelectionSupport = iSupported;
        }

        /// <summary>
        /// After this call supportsIntersectSelection stops consulting the source.
        /// </summary>
        public void SetSupportsIntersectSelection(bool iSupported)
        {
            mIntersectSelectionSupport = iSupported;
        }

        public void SetSupportsUnionSelection(bool iSupported)
        {
            mUnionSelectionSupport = iSupported;
        }
    }
}
