/*
 * Wraps one characteristic's member selection inside a restriction for data binding and exposes
 * the BICS component list as plain strings: the input string and the dimension names. Each
 * instance keeps a reference back to its owning CrRestriction. It uses that reference to resolve
 * members, to read the capabilities of the base member's structure and to remove itself.
 * Constructors start empty, take an existing component list, or build a single-member selection
 * from a query view member. GetBICSSelection and GetNodeSelection hand the selection back to BICS,
 * as a fresh component list rebuilt from the input string or as the first hierarchy node it
 * contains.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.utils.display;
using System;
using System.Linq;
using System.ComponentModel;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.models.restrictions
{
	/// <summary>
	/// Allows to represent a bics member selection in an easier way. 
	/// instead of "=JP" the inputstring is assigned to a member selection object of type single member
	/// </summary>
	public class CrDimensionSelection : CrWPFModelBase
	{
		#region Attributes
		/// <summary>
		/// The owning restriction. SelectionCapabilities and the member constructor dereference it,
		/// while DeleteSelection allows it to be null.
		/// </summary>
		CrRestriction mRestriction;
        CrMemberSelection mMemberSelection;
		#endregion

        #region Properties

        public CrMemberSelection MemberSelection
        {
            get { return mMemberSelection; }
        }

        public ISelectionCapabilities SelectionCapabilities
        {
            get 
            {
                // Capabilities come from the structure of the restriction's base member, not from
                // this selection's characteristic. If the base member's characteristic is not a
                // structure, the result is null.
                IQvStructure lStructure = mRestriction.BaseMember.CharacteristicMember.getCharacteristic() as IQvStructure;
                if (lStructure != null)
                {
                    return lStructure.getRestrictionCapabilities().getSelectionCapabilities(mMemberSelection.Characteristic.Characteristic);
                }
                return null;
            }
        }

        /// <summary>
		/// 	input is the filter condition as a supported function by BICS, e.g. "=JP", ">100", "contains(str)"
		/// </summary>
		public string InputString
		{
            // Returns an empty string when no component list is set, so the owning restriction's
            // HasSelection treats such a selection as empty.
            get { return mMemberSelection ==null || mMemberSelection.ComponentList == null ? "" : mMemberSelection.ComponentList.getInputString(); }
		}

		/// <summary>
		/// 	the dimension name
		/// </summary>
        public string DimName
        {
            get { return mMemberSelection == null || mMemberSelection.Characteristic == null ? "" : mMemberSelection.Characteristic.Text; }
        }

        /// <summary>
        /// The technical name; CrRestriction.AdjustBICSRestriction matches this selection to a BICS
        /// component list by it.
        /// </summary>
        public string DimTechnicalName
        {
            get { return mMemberSelection == null || mMemberSelection.Characteristic == null ? "" : mMemberSelection.Characteristic.Name; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// constructor for GUI creation
        /// </summary>
        /// <param name="iRestriction">the restriction this selection belongs to</param>
        public CrDimensionSelection(CrRestriction iRestriction)
		{
            mRestriction = iRestriction;
            // Every constructor chains here, so MemberSelection is never null after construction.
            mMemberSelection = new CrMemberSelection();
		}

        public CrDimensionSelection(CrRestriction iRestriction, ICrCharacteristic iCharacteristic, IComponentList iComponentList=null) : this(iRestriction)
        {
            mMemberSelection.Characteristic = iCharacteristic;
            // Without a component list, the selection type stays as the new CrMemberSelection set
            // it.
            if (iComponentList != null)
            {
                mMemberSelection.Members = iComponentList;
                mMemberSelection.SelectionType.SelectionTypeValue = CreSelectionType.Members;
            }
        }

        public CrDimensionSelection(CrRestriction iRestriction, IQvCharacteristicMember iQvMember) : this(iRestriction)
        {
            if (iQvMember != null)
            {
                // iRestriction must be non-null whenever a member is passed.
                CrCharacteristicMember lMember = iRestriction.GetCrMember(iQvMember);
                mMemberSelection.Characteristic = lMember.CrCharacteristic;
                IComponentList lSelection = iQvMember.getCharacteristic().createSelectionComponentList();
                // A result member stands for the whole characteristic, so it becomes an
                // all-members selection with no member added. Any other member becomes a
                // one-member selection.
                if (iQvMember.getType().Equals(MemberType.RESULT) == false)
                {
                    lSelection.addMember(iQvMember);
                    mMemberSelection.Members = lSelection;
                    mMemberSelection.SelectionType.SelectionTypeValue = CreSelectionType.Members;
                }
                else
                {
                    mMemberSelection.SelectionType.SelectionTypeValue = CreSelectionType.AllMembers;
                }
            }
        }
        #endregion

        /// <summary>
        /// Remove dimension from restriction
        /// </summary>
        public void DeleteSelection()
        {
            if (mRestriction != null)
            {
                // The restriction also puts this characteristic back into its list of unrestricted
                // dimensions.
                mRestriction.RemoveSelection(this);
            }
        }

        public IComponentList GetBICSSelection()
        {
            // A new list is created from the characteristic on each call and filled only through
            // the input string, so anything the string does not express is not carried over.
            // Characteristic must be set.
            IComponentList lComponentList = mMemberSelection.Characteristic.Characteristic.createSelectionComponentList();
            lComponentList.setInputString(InputString);
            return lComponentList;
        }

        public INode GetNodeSelection()
	    {
            if(mMemberSelection != null && mMemberSelection.ComponentList != null){

                // Walks the components with a Java-style iterator and returns the first
                // single-member component whose member is a hierarchy node. Returns null when
                // there is none or when no component list exists.
                for (java.util.Iterator selIter = mMemberSelection.ComponentList.getComponents().iterator(); selIter.hasNext(); )
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent member = selIter.next() as dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;



                    if (member != null && member.isSingleMemberSelection(true))
                    {
                        IInfoObjectMember singleMember = member.getSingleMember();

                        if (singleMember.getType().Equals(MemberType.HIERARCHY_NODE))
                        {
                            return singleMember as INode;
                        }
                    }
                }
            }
            return null;
	    }

        /// <summary>
        /// Only InputString is announced; DimName and DimTechnicalName get no notification here.
        /// </summary>
        public void UpdateProperties()
        {
            //notify GUI that the selection string becomes invalid
            OnPropertyChanged("InputString");
        }
	}

}
