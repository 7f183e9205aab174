/*
 * Holds the editable state of one restriction on a query structure and writes that state into a
 * BICS restriction on demand. The state is the restriction's text, its base member, one selection
 * per characteristic and the characteristics still free to restrict. It can be built from an
 * existing BICS restriction, or as a new one from a base member; in the second case the BICS
 * object is created only when SynchWithBICS first runs. AddSelection and RemoveSelection move a
 * characteristic between DimensionSelections and UnrestrictedDimensions. The Init methods rebuild
 * these lists and raise PropertyChanged for bound views. ValidateDefinition checks the same state
 * against a throwaway restriction that is never added to the structure.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.utils.display;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace dramevel.ip.bi.pioneer.core.models.restrictions
{
    public class CrRestriction : CrBicsBase, INotifyPropertyChanged
    {
	    #region Attributes
        CrQueryView mQueryView;
	    /// <summary>
	    /// Null for a restriction not yet written to BICS; NameAlreadyExists, HasCircularDependancy
	    /// and IsNameFieldEditable branch on that.
	    /// </summary>
	    dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction mBICSRestriction;
	    /// <summary>
	    /// The structure that holds the restriction; InitAvailbaleDims keeps it out of
	    /// UnrestrictedDimensions.
	    /// </summary>
	    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure mStructure;

        string mText; 
        CrCharacteristicMember mBaseMember;
        bool mSupportsBaseMemberChange;
	    #endregion

        #region Properties
        public string RestrictionText 
        {
            get { return mText; }
            set {mText = value;}
        }

        public CrCharacteristicMember BaseMember
        {
            get { return mBaseMember; }
            set 
            { 
                // Setting the base member rebuilds the available dimensions and clears
                // DimensionSelections, so any existing selections are lost on a change.
                mBaseMember = value;
                InitAvailbaleDims();
                InitDimensionSelections(null);
            }
        }
        public ObservableCollection<CrDimensionSelection> DimensionSelections{ get; set; }

        public ObservableCollection<ICrCharacteristic> UnrestrictedDimensions { get; private set; }

        public Collection<CrCharacteristicMember> StructureMembers { get; private set; }

        public CrQueryView QueryView
        {
            get { return mQueryView; }
        }


        public bool SupportsBaseMemberChange
        {
            get { return mSupportsBaseMemberChange; }
            set 
            { 
                // PropertyChanged is raised only when the value really changes.
                if (mSupportsBaseMemberChange != value)
                {
                    mSupportsBaseMemberChange = value;
                    OnPropertyChanged("SupportsBaseMemberChange");
                }
            }
        }
        #endregion

        #region Constructor
        public CrRestriction(CrQueryView iCrQueryView, dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction iBICSRestriction)
        {
            mBICSRestriction = iBICSRestriction;
            // mQueryView must be set before BaseMember, because GetCrMember and the dimension
            // setup started by the setter both read it.
            mQueryView = iCrQueryView; 
		    BaseMember = GetCrMember(iBICSRestriction.getRestrictedMember());
            RestrictionText = mBICSRestriction.getText();
                       
            // mStructure is assigned only after the BaseMember setter has run, so the dimension
            // list built there did not exclude the structure. The InitAvailbaleDims call below
            // rebuilds the list with the structure known.
            mStructure = iBICSRestriction.getCharacteristic() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure;
            SupportsBaseMemberChange = IsDataSourceSupportingChangeOfBaseMember();
            InitStructureMembers(mStructure);
            InitAvailbaleDims();
            // Runs after InitAvailbaleDims so that AddSelection can remove each loaded selection's
            // characteristic from the freshly filled UnrestrictedDimensions.
            InitDimensionSelections(iBICSRestriction.getSelection());
        }

        public CrRestriction(CrQueryView iCrQueryView, CrCharacteristicMember iBaseMember)
        {
            mBICSRestriction = null;
            // Here the setter runs before mQueryView is assigned, so InitAvailbaleDims returns at
            // once and only an empty DimensionSelections is produced. The later InitAvailbaleDims
            // call fills the dimensions.
            BaseMember = iBaseMember;
            mStructure = iBaseMember.CharacteristicMember.getCharacteristic() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure;
            mQueryView = iCrQueryView;
            // Needs mQueryView, which is why it follows that assignment. With mBICSRestriction
            // null, the name of every existing structure member counts as taken.
            RestrictionText = GetNextFreeName();
            // A restriction built here may always change its base member, whereas the other
            // constructor asks the data source.
            SupportsBaseMemberChange = true;
            DimensionSelections = new ObservableCollection<CrDimensionSelection>();
            InitStructureMembers(mStructure);
            InitAvailbaleDims();
        }

        public bool NameAlreadyExists(string iName)
        {
            // Scans every member of every structure in the query view. mBICSRestriction is
            // skipped, so a restriction can keep its own name without a clash. The comparison is
            // exact and case-sensitive, and iName must not be null.
            for (java.util.Iterator structIter = mQueryView.QueryView.getStructures().iterator(); structIter.hasNext(); )
            {
                for (java.util.Iterator memberIter = (structIter.next() as dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor).getMembers().iterator(); memberIter.hasNext(); )
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember lMember = memberIter.next() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember;
                    if (lMember != mBICSRestriction && iName.Equals(lMember.getText()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public CrCharacteristicMember GetCrMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember iQvMember)
        {
            ICrCharacteristic lCrChar = mQueryView.GetCharacteristic(iQvMember.getCharacteristic());
            // Builds a new wrapper on every call, so two calls for the same member give two
            // different objects.
            CrCharacteristicMember lCrMember = new CrCharacteristicMember { BicsObject = iQvMember, CrCharacteristic = lCrChar };
            return lCrMember;
        }

        public CrDimensionSelection GetDimensionSelection(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iQvChar)
        {
            foreach (var lDimSelection in DimensionSelections)
            {
                // Each check builds a fresh component list from the selection and compares its
                // info object with iQvChar using ==. Returns null when no selection matches.
                if (lDimSelection.GetBICSSelection().getInfoObject() == iQvChar)
                {
                    return lDimSelection;
                }
            }
            return null;
        }

        public void AddSelection(CrDimensionSelection iDimSelection)
        {
            // Added without a duplicate check. The characteristic is taken out of
            // UnrestrictedDimensions so it is not offered again.
            DimensionSelections.Add(iDimSelection);
            if (iDimSelection.MemberSelection != null && iDimSelection.MemberSelection.Characteristic != null && UnrestrictedDimensions.Contains(iDimSelection.MemberSelection.Characteristic))
            {
                UnrestrictedDimensions.Remove(iDimSelection.MemberSelection.Characteristic);
            }
        }

        public void RemoveSelection(CrDimensionSelection iDimSelection)
        {
            DimensionSelections.Remove(iDimSelection);
            if (iDimSelection.MemberSelection != null && iDimSelection.MemberSelection.Characteristic != null && UnrestrictedDimensions.Contains(iDimSelection.MemberSelection.Characteristic) == false)
            {
                // The characteristic is appended at the end, so it does not go back to its sorted
                // position.
                UnrestrictedDimensions.Add(iDimSelection.MemberSelection.Characteristic);
            }
        }
        #endregion

        public dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction SynchWithBICS()
        {
            // The first call creates the BICS restriction and adds it to the structure. Later
            // calls reuse it, so repeated syncs update the same object.
            if (mBICSRestriction == null)
            {
                mBICSRestriction=CreateRestriction(true);
            }

            AdjustBICSRestriction(mBICSRestriction);
            return mBICSRestriction;
	    }

        public bool HasSelection()
        {
            // True when at least one selection has a non-empty input string; a selection without a
            // component list counts as empty.
            return DimensionSelections.Any(lSelection => (!string.IsNullOrEmpty(lSelection.InputString)));
        }

        public bool ValidateDefinition()
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction lRestriction = null; 
            // Built with iAddToStructure false, so the check never touches the structure's
            // restriction list. Returns false when the structure does not accept new restrictions.
            lRestriction = CreateRestriction(false);
            if (lRestriction == null)
            {
                return false;
            }
            AdjustBICSRestriction(lRestriction);
            return lRestriction.validate();
        }
        #region Private methods

        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction CreateRestriction(bool iAddToStructure)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure lStructure = BaseMember.CharacteristicMember.getCharacteristic() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure;
            // Returns null when the base member's characteristic is not a structure or when the
            // structure does not allow new restrictions.
            if (lStructure == null || lStructure.getRestrictionCapabilities().supportsNewRestrictions() == false)
            {
                return null;
            }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction lRestriction = lStructure.getRestrictionCapabilities().createRestriction();
            if (iAddToStructure)
            {
                lStructure.getRestrictionCapabilities().getRestrictions().add(lRestriction);
            }
	        return lRestriction;
	    }

        /// <summary>
        /// Gibt eine Liste aller Characteristics zurück welche in der Restriction als Dimension verwendet werden können.
        /// </summary>
        /// <returns>Liste der Characteristics</returns>
        public dramevel.ip.bi.@base.application.@base.IUnmodifiableList GetAllowedCharacteristics()
        {
		    // Each missing step returns null, and SortCharacteristics turns null into an empty
		    // list.
		    if (BaseMember == null) {
			    return null;
		    }
		    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember lMember = BaseMember.CharacteristicMember as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember;
		    if (lMember == null) {
			    return null;
		    }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure lStructure = lMember.getCharacteristic() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure;
		    if (lStructure == null) {
			    return null;
		    }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestrictionCapabilities lCapabilities = lStructure.getRestrictionCapabilities();
		    if (lCapabilities == null) {
			    return null;
		    }
		    if (lCapabilities.supportsNewRestrictions() == false) {
			    return null;
		    }
            // A temporary restriction, never added to the structure, is created only to ask which
            // characteristics fit this base member.
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction lVirtualRestriction = lCapabilities.createRestriction();
            lVirtualRestriction.setRestrictedMember(lMember);
		    return lVirtualRestriction.getAllowedCharacteristicsForSelection();
	    }

        public bool IsNameFieldEditable()
        {
            // A restriction not yet in BICS, or one on a structure without capabilities, can
            // always be renamed. Otherwise renaming is allowed only when
            // checkRestrictionDependencies returns null.
            if (mBICSRestriction == null)
            {
                return true;
            }

            dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestrictionCapabilities lCapabilities = mStructure==null? null : mStructure.getRestrictionCapabilities();
            if (lCapabilities == null)
            {
                return true;
            }

            return lCapabilities.checkRestrictionDependencies(mBICSRestriction, true) == null;
        }

        private void InitDimensionSelections(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection iSelection)
        {
            // The existing collection is reused and cleared rather than replaced, so views bound
            // to it keep the same instance.
            DimensionSelections = DimensionSelections == null ? new ObservableCollection<CrDimensionSelection>() : DimensionSelections;
            DimensionSelections.Clear();
            if (iSelection != null)
            {
                for (java.util.Iterator selIterComp = iSelection.getCartesianProduct().getComponents().iterator(); selIterComp.hasNext(); )
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList comp = selIterComp.next() as dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;
                    // Skips component lists with an empty input string and those whose info object
                    // is not a query view characteristic.
                    if (comp != null && !string.IsNullOrEmpty(comp.getInputString()))
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic lQvChar = comp.getInfoObject() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
                        if (lQvChar != null)
                        {
                            ICrCharacteristic lCrChar = mQueryView.GetCharacteristic(lQvChar);
                            CrDimensionSelection lDimSelection = new CrDimensionSelection(this, lCrChar, comp);
                            // AddSelection also removes the characteristic from
                            // UnrestrictedDimensions.
                            AddSelection(lDimSelection);
                        }
                    }
                }
            }
            OnPropertyChanged("DimensionSelections");
        }
        private void InitStructureMembers(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure iStructure)
        {
            // A new collection is assigned without any change notification.
            StructureMembers = new Collection<CrCharacteristicMember>();
            ICrCharacteristic lCrCharacteristic = mQueryView.GetCharacteristic(iStructure);
            // Supported members are read from a temporary restriction created through the
            // structure's capabilities, so iStructure must not be null.
            for (java.util.Iterator structIter = (iStructure.getRestrictionCapabilities().createRestriction().getSupportedMembers() as java.lang.Iterable).iterator(); structIter.hasNext(); )
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember lObject = structIter.next() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember;
                // Leaves out members that would make the restriction depend on itself.
                if (!HasCircularDependancy(lObject))
                {
                    CrCharacteristicMember lCrMember = new CrCharacteristicMember();
                    lCrMember.BicsObject = lObject;
                    lCrMember.CrCharacteristic = lCrCharacteristic;
                    StructureMembers.Add(lCrMember);
                }
            }
        }

        private bool HasCircularDependancy(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember structureMember)
        {
            // A restriction not yet in BICS cannot be referenced by anything, so no member is
            // excluded.
            if (mBICSRestriction == null)
            {
                return false;
            }
            if (structureMember == null)
            {
                return false;
            }
            if (structureMember.Equals(mBICSRestriction))
            {
                return true;
            }
            // Only direct references are checked: the member itself, or a restriction whose
            // restricted member is this restriction.
            if (structureMember as dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction != null &&
                    (structureMember as dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction).getRestrictedMember().Equals(mBICSRestriction))
            {
                return true;
            }
            return false;
        }

        private void InitAvailbaleDims()
        {
            // Without a base member or a query view, the method returns early and leaves
            // UnrestrictedDimensions as it was, which may still be null.
            if (BaseMember == null)
            {
                return;
            }
            if (mQueryView == null || mQueryView.QueryView == null)
            {
                return;
            }
            UnrestrictedDimensions = UnrestrictedDimensions == null ? new ObservableCollection<ICrCharacteristic>() : UnrestrictedDimensions;
            UnrestrictedDimensions.Clear();
            dramevel.ip.bi.@base.application.@base.IUnmodifiableList lAllowedCharacteristics = GetAllowedCharacteristics();
            SortedList<string, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic> sortedChars = SortCharacteristics(lAllowedCharacteristics);
            for (int i = 0; i < sortedChars.Count; i++)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic lQvChar = sortedChars.Values[i];
                // The structure holding the restriction is never offered as a dimension. The other
                // characteristics are looked up by name in the query view.
                if (lQvChar != null && lQvChar != mStructure)
                {
                    ICrCharacteristic lChar = mQueryView.GetCharacteristic(lQvChar.getName());
                    UnrestrictedDimensions.Add(lChar);
                }
            }
            OnPropertyChanged("UnrestrictedDimensions");
        }

        private SortedList<string, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic> SortCharacteristics(dramevel.ip.bi.@base.application.@base.IUnmodifiableList iCharacteristics)
        {
            SortedList<string, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic> lSortedList = new SortedList<string, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic>();
            if (iCharacteristics == null)
            {
                return lSortedList;
            }

            for (java.util.Iterator iter = (iCharacteristics as java.lang.Iterable).iterator(); iter.hasNext();)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic lQvChar = iter.next() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;

                // Keyed by display text, so the list comes out ordered by text, and a repeated
                // text gets the first free number appended. Example: three characteristics with
                // the text Country get the keys Country, Country1 and Country2. For the third,
                // Country1 is found taken and lNr rises to 2.
                string lKey = lQvChar.getText();
                if (lSortedList.ContainsKey(lKey) == false)
                {
                    lSortedList.Add(lKey, lQvChar);
                }
                else
                {
                    int lNr = 1;
                    while (lSortedList.ContainsKey(lKey + lNr))
                    {
                        lNr++;
                    }
                    lSortedList.Add(lKey + lNr, lQvChar);
                }
            }
            return lSortedList;
        }
        private void AdjustBICSRestriction(dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction iRestriction)
        {
            iRestriction.setText(RestrictionText);
		    // The text and base member are written before the selections.
		    iRestriction.setRestrictedMember(BaseMember.CharacteristicMember as dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember);

            // Clear dims without selection, replace the others
            for (java.util.Iterator selIterComp = iRestriction.getSelection().getCartesianProduct().getComponents().iterator(); selIterComp.hasNext();)
            {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList comp = selIterComp.next() as dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList;
                string memberName = comp.getInfoObject().getName();

                // Matched by technical name. Only components already in the restriction's
                // cartesian product are touched, so a selection for a characteristic outside them
                // is not written.
                CrDimensionSelection lDimSelection = DimensionSelections.FirstOrDefault(x => x.DimTechnicalName == memberName);
                if (lDimSelection == null)
                {
                    comp.clear();
                }
                else
                {
                    comp.replaceComponents(lDimSelection.GetBICSSelection());
                }
            }
        }
        #endregion

        private string GetNextFreeName()
        {
            string lNamePart = "Restriction ";
            int lNumberPart = 1;
            // Counts up from 1 until NameAlreadyExists returns false. With Restriction 1 and
            // Restriction 2 taken, the result is Restriction 3.
            while (NameAlreadyExists(lNamePart + lNumberPart))
            {
                lNumberPart++;
            }
            return lNamePart + lNumberPart;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps the null check and the call on the same value, even
            // if a handler is removed in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool IsDataSourceSupportingChangeOfBaseMember() 
        {
            // Only an HTTP system info counts; a null anywhere along the chain gives false.
            return ((mQueryView?.DataProvider?.DataSourceInfo?.SystemInfo as IHttpSystemInfo) != null);
        }
        #endregion
    }
}
