/*
 * Wraps the data area's work status manager and translates a cell context dictionary into its work
 * status context. FillContext creates a fresh context on every call and fills it through
 * SetContextSelection. It sets the driver characteristic first, then 0INFOPROV, then every other
 * lock characteristic, and gives up with null as soon as one has no valid value.
 * GetWorkStatusListForContext reads the current and available statuses for a context.
 * SetWorkStatus changes the status, and TransferWorkStatus submits the changes.
 * WorkStatusCharacteristic holds one characteristic's value, built from a tuple element, a
 * characteristic's filter, a selection component or an info provider, together with a localized
 * display text.
 */
using java.util;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;

using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
using dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

using dramevel.ip.bi.@base.application.@base;


using dramevel.ip.bi.bics.dataaccess.@base.constants;

using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models.grid;


namespace dramevel.ip.bi.pioneer.core.models.workstatus
{
    public class CrWorkStatusManager : CrModelBase
    {
        /// <summary>
        /// These are runtime handles and are not serialized. The constructor sets the data area and
        /// the manager, FillContext sets the context, and GetWorkStatusListForContext sets the
        /// current status.
        /// </summary>
        [NonSerialized()]
        private CrDataArea mDataArea;

        [NonSerialized()]
        private IWorkStatusManager mBicsWorkStatusManager;

        [NonSerialized()]
        private IWorkStatusContext mWorkStatusContext;

        [NonSerialized()]
        private IWorkStatus mCurrentWorkStatus;

        public const string cINFOPROV = "0INFOPROV";

        /// <summary>
        /// IncludeAllDescendants reaches the context only while SetDescendantInclusionForContexts
        /// is true; otherwise the context keeps its own setting.
        /// </summary>
        public bool IncludeAllDescendants { get; set; }
        public bool SetDescendantInclusionForContexts { get; set; }

        /// <summary>
        /// True when the lock characteristic list has an entry under the 0INFOPROV key.
        /// CrWorkStatusContext uses this to decide whether to add 0INFOPROV to a cell context.
        /// </summary>
        public bool IsInfoProvRequested
        {
            get { return GetLockCharacteristics().get(cINFOPROV) != null; }
        }

        public CrWorkStatusManager(CrDataArea iDataArea)
            : base(iDataArea)
        {
            mDataArea = iDataArea;
            mBicsWorkStatusManager = mDataArea.BicsDataArea.getWorkStatusManager();
        }

        public IWorkStatus CurrentWorkStatus
        {
            get { return mCurrentWorkStatus; }
        }

        public ICharacteristic GetDriverCharacteristic()
        {
            return mBicsWorkStatusManager.getDriverCharacteristic();
        }

        public IUnmodifiableList GetLockCharacteristics()
        {
            return mBicsWorkStatusManager.getLockCharacteristics();
        }

        /// <summary>
        /// Returns null when the context cannot be filled or no information comes back. On success
        /// it also replaces CurrentWorkStatus, and it returns null if the available statuses are
        /// not a List.
        /// </summary>
        public List GetWorkStatusListForContext(Dictionary<string, WorkStatusCharacteristic> iCellContext)
        {
            IWorkStatusContext newContext = FillContext(iCellContext);
            if (newContext == null)
            {
                return null;
            }
            
            IWorkStatusInformation workStatusInformation = mBicsWorkStatusManager.getWorkStatusInformation(newContext, false);
            if (workStatusInformation == null)
            {
                return null;
            }

            mCurrentWorkStatus = workStatusInformation.getWorkStatus();
            return workStatusInformation.getAvailableWorkStatuses() as List;
        }

        /// <summary>
        /// The information for the context is read with the flag set to true before setWorkStatus
        /// is called on the same context. TransferWorkStatus later calls submit on this manager.
        /// </summary>
        public void SetWorkStatus(Dictionary<string, WorkStatusCharacteristic> iCellContext, IWorkStatus iWorkStatus)
        {
            IWorkStatusContext newContext = FillContext(iCellContext);
            
            mBicsWorkStatusManager.getWorkStatusInformation(newContext, true);
            mBicsWorkStatusManager.setWorkStatus(newContext, iWorkStatus);
        }

        public bool TransferWorkStatus()
        {
            return mBicsWorkStatusManager.submit();
        }

        /// <summary>
        /// Every call replaces mWorkStatusContext, and SetContextSelection writes into that shared
        /// field, so both must use the same call. When null is returned, the field still holds the
        /// partly filled context.
        /// </summary>
        private IWorkStatusContext FillContext(Dictionary<string, WorkStatusCharacteristic> iCellContext)
        {
            mWorkStatusContext = mBicsWorkStatusManager.createContext();
            if (mWorkStatusContext == null)
            {
                return null;
            }

            ICharacteristic workstatusChar = GetDriverCharacteristic();
            // The driver characteristic must have an entry that is Valid and has an input string.
            // For example, an entry built from a multi-member filter has MultiSelection set, is
            // not Valid, and ends the method with null.
            iCellContext.TryGetValue(workstatusChar.getName(), out WorkStatusCharacteristic workstatus);
            if (workstatus == null || !workstatus.Valid || string.IsNullOrEmpty(workstatus.InputString))
            {
                return null;
            }
            IComponent member = workstatusChar.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
            member.setInputString(workstatus.InputString);

            if (!SetContextSelection(workstatusChar, member))
            {
                return null;
            }

            IUnmodifiableList lockChars = GetLockCharacteristics();
            // 0INFOPROV is handled apart from the loop below. Its member is looked up by input
            // string through getMember, and that member's own selection is used instead of a
            // single member component.
            ICharacteristic infoprovChar = lockChars.get(cINFOPROV) as ICharacteristic;
            if (infoprovChar != null)
            {
                iCellContext.TryGetValue(infoprovChar.getName(), out workstatus);
                if (workstatus == null || !workstatus.Valid || string.IsNullOrEmpty(workstatus.InputString))
                {
                    return null;
                }

                IInfoObjectMember infoProvMember = ((IInfoObjectMemberAccessor)infoprovChar).getMember(workstatus.InputString);
                if (!SetContextSelection(infoprovChar, infoProvMember.createSelection()))
                {
                    return null;
                }
            }

            // Every other lock characteristic is required. If, say, two lock characteristics exist
            // and the cell context lacks one of them, the whole context is null. 0INFOPROV and
            // entries that are not characteristics are skipped here.
            for (int i = 0; i < lockChars.size(); i++)
            {
                if (!(lockChars.get(i) is ICharacteristic infoObject && !infoObject.getName().Equals(cINFOPROV)))
                {
                    continue;
                }


                iCellContext.TryGetValue(infoObject.getName(), out WorkStatusCharacteristic workStatusCharacteristic);
                if (workStatusCharacteristic == null || !workStatusCharacteristic.Valid || string.IsNullOrEmpty(workStatusCharacteristic.InputString))
                {
                    return null;
                }

                IComponent member2 = infoObject.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
                member2.setInputString(workStatusCharacteristic.InputString);

                if (!SetContextSelection(infoObject, member2))
                {
                    return null;
                }
            }

            if (SetDescendantInclusionForContexts)
            {
                mWorkStatusContext.setIncludeChildren(IncludeAllDescendants);
            }
            return mWorkStatusContext;
        }

        /// <summary>
        /// Returns false when no context exists yet; otherwise returns the result of setSelection.
        /// </summary>
        private bool SetContextSelection(ICharacteristic iDimension, IComponent iMember)
        {
            if (mWorkStatusContext == null)
            {
                return false;
            }
            return mWorkStatusContext.setSelection(iDimension, iMember);
        }
    }

    /// <summary>
    /// Holds one characteristic's value in a cell context. Id is the technical name that matches
    /// the dictionary key and FillContext's lookups, and InputString is the value passed to
    /// setInputString or getMember.
    /// </summary>
    public class WorkStatusCharacteristic
    {
        private string mDisplayString;

        public string Id { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public string Name { get; private set; }
        public string InputString { get; set; }

        /// <summary>
        /// When the value is not Valid, one message is shown, checked in this order: unsuitable
        /// hierarchy, then multi-selection, then missing filter. A valid value shows
        /// mDisplayString, or InputString if no display string was set.
        /// </summary>
        public string DisplayString
        {
            get
            {
                if (!Valid)
                {

                    if (!HierarchyValid)
                    {
                        return CoLanguageOptions.GetLocalizedText("lbl.xl.plan.WsInfo.HierNotValid2", "The assigned hierarchy is not suitable.");
                    }
                    else if (MultiSelection)
                    {
                        return CoLanguageOptions.GetLocalizedText("lbl.xl.plan.WsInfo.MultiSel", "The Selection is not definite enough. You have to restrict your filter values further.");
                    }
                    else
                    {
                        return CoLanguageOptions.GetLocalizedText("lbl.xl.plan.WsInfo.SelNotDef", "The Selection is not definite enough. You have to set a filter.");
                    }
                }

                if (string.IsNullOrEmpty(mDisplayString))
                {
                    return InputString;
                }
                return mDisplayString;
            }
        }

        /// <summary>
        /// Only an entry with a non-empty InputString, a valid hierarchy and no multi-selection is
        /// Valid. For example, InputString "A" with HierarchyValid true and MultiSelection false
        /// gives true; the same with MultiSelection true gives false.
        /// </summary>
        public bool Valid
        {
            get
            {
                if ((string.IsNullOrEmpty(InputString) || !HierarchyValid) | MultiSelection)
                {
                    return false;
                }
                return true;
            }
        }

        public bool HierarchyValid { get; set; }

        public bool MultiSelection { get; set; }

        private WorkStatusCharacteristic()
        {
        }

        public WorkStatusCharacteristic(String iId, String iName, String iInputString, Boolean iMultiSelection = false, Boolean iHierarchyValid = true)
        {
            Id = iId;
            Name = iName;
            InputString = iInputString;
            MultiSelection = iMultiSelection;
            HierarchyValid = iHierarchyValid;
        }

        /// <summary>
        /// Without a member on the tuple element, InputString stays null and the entry reports a
        /// missing filter. The member is checked here because SetDisplayString throws on null.
        /// </summary>
        public WorkStatusCharacteristic(IRsAxisTupleElement iTupleElement, bool iPreventServerCall = false)
        {
            Id = iTupleElement.getCharacteristic().getName();
            Name = iTupleElement.getCharacteristic().getText();
            HierarchyValid = true;

            IQvCharacteristicMember filterMember = iTupleElement.getCharacteristicMember();
            if (filterMember == null)
            {
                return;
            }
            InputString = GetInputStringFromInfoObjectMember(filterMember, iPreventServerCall);

            SetDisplayString(iTupleElement.getCharacteristic(), filterMember);
        }

        /// <summary>
        /// A member is taken only when the effective selection is exactly one single member.
        /// Otherwise InputString stays null, and because MultiSelection stays false, DisplayString
        /// asks for a filter.
        /// </summary>
        public WorkStatusCharacteristic(ICharacteristic iCharacteristic, bool iPreventServerCall = false)
        {
            Id = iCharacteristic.getName();
            Name = iCharacteristic.getText();
            HierarchyValid = true;

            IComponentList filter = iCharacteristic.getEffectiveSelection();
            IInfoObjectMember member = null;
            if (filter != null
                && filter.isOnlySingleMembersSelection(true)
                && filter.size() == 1
                && filter.getSingleMembers().size() == 1)
            {
                member = filter.getSingleMember();
            }

            if (member == null)
            {
                return;
            }
            InputString = GetInputStringFromInfoObjectMember(member, iPreventServerCall);

            SetDisplayString(iCharacteristic, member);
        }

        /// <summary>
        /// Uses the provider's name as the input string and shows "text (name)"; for example, text
        /// T and name N give "T (N)".
        /// </summary>
        public WorkStatusCharacteristic(string iName, IMdInfoProvider iInfoProvider)
        {
            Id = iName;
            Name = Id;
            HierarchyValid = true;
            InputString = iInfoProvider.getName();
            mDisplayString = iInfoProvider.getText() + " (" + iInfoProvider.getName()+ ")";
        }

        /// <summary>
        /// More than one single member, or any selection that is not purely single members, sets
        /// MultiSelection. Otherwise an input string, if present, is taken along with the single
        /// member.
        /// </summary>
        public WorkStatusCharacteristic(IComponent iComponent)
        {
            IInfoObject infoObj = iComponent.getInfoObject();
            Id = infoObj.getName();
            Name = infoObj.getText();
            HierarchyValid = true;

            IInfoObjectMember im = null;
            try
            {
                if (iComponent.getSingleMembers() != null)
                {
                    if (iComponent.getSingleMembers().size() > 1 || !iComponent.isOnlySingleMembersSelection(true))
                    {
                        MultiSelection = true;
                    }
                    else if (iComponent.hasInputString())
                    {
                        InputString = iComponent.getInputString();
                        im = iComponent.getSingleMember();
                    }
                }
            }
            catch
            {

            }

            if (im != null)
            {
                SetDisplayString(infoObj, im);
            }
        }

        /// <summary>
        /// The presentable's result set key/text mode picks the format. For example, KeyAndText
        /// with key K and text T gives "K - T".
        /// </summary>
        private void SetDisplayString(IInfoObject iInfoObject, IInfoObjectMember iMember)
        {
            if (iInfoObject == null)
            {
                throw new ArgumentNullException(nameof(iInfoObject));
            }
            if (iMember == null)
            {
                throw new ArgumentNullException(nameof(iMember));
            }
            CrPresentable presentable = new CrPresentable(iInfoObject);
            CrSelectorTextKeyDisplayMode partialMode = presentable.GetResultSetKeyTextMode();
            PresentationType partialAllPresType = PresentationType.RESULT_SET;

            // Any other mode leaves mDisplayString unchanged, so DisplayString falls back to
            // InputString.
            switch (partialMode)
            {
                case CrSelectorTextKeyDisplayMode.Key:
                    mDisplayString = presentable.GetKey(iMember, partialAllPresType);
                    break;
                case CrSelectorTextKeyDisplayMode.KeyAndText:
                    mDisplayString = presentable.GetKey(iMember, partialAllPresType) + " - " + presentable.GetText(iMember);
                    break;
                case CrSelectorTextKeyDisplayMode.Text:
                    mDisplayString = presentable.GetText(iMember);
                    break;
                case CrSelectorTextKeyDisplayMode.TextAndKey:
                    mDisplayString = presentable.GetText(iMember) + " - " + presentable.GetKey(iMember, partialAllPresType);
                    break;
            }
        }

        /// <summary>
        /// Returns an empty string when there is no member or it has no input string for selection,
        /// and that makes the entry invalid. When the flag is set and the member has a name, the
        /// name is used instead of getInputStringForSelection.
        /// </summary>
        private string GetInputStringFromInfoObjectMember(IInfoObjectMember infoObjectMember, bool tryToPreventServerCall)
        {
            if (infoObjectMember == null || !infoObjectMember.hasInputStringForSelection())
            {
                return String.Empty;
            }

            if (tryToPreventServerCall && !string.IsNullOrEmpty(infoObjectMember.getName()))
            {
                return infoObjectMember.getName();
            }
            return infoObjectMember.getInputStringForSelection();
        }
    }
}
