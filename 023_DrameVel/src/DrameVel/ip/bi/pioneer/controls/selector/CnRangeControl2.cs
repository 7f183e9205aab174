/*
 * Hosts a selector range editor made of an add-members button, a clear button and a caption
 * drop-down whose menu strip follows the assigned characteristic. The add button opens value help
 * either as a command run through ControlCommandProcessor or, when there is none, as a modal
 * dialog. In both paths this control is the context provider, so value help reads the current
 * selection from ComponentList and hands its result back through applySelectionComponents, which
 * rebuilds mMembers. When the command processor reports a successful value-help command,
 * ProcessingFinishedHandler raises MembersSelected. Commands replayed from JSON are rewired in
 * CommandDeserializedHandler, and InitializeCommandsHandler registers the four commands used here,
 * each once by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.controls.CommonControls;

using dramevel.ip.bi.pioneer.common.utils;
using CSel = dramevel.ip.bi.pioneer.core.selector;
using CSelCon = dramevel.ip.bi.pioneer.core.selector.context;

using DacSel = dramevel.ip.bi.bics.dataaccess.consumer.selector;
using DacSelMem = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.models;
using System.Linq;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    public partial class CnRangeControl2 : System.Windows.Forms.UserControl, CSelCon.ICrSelectorMemberContextProvider, CSelCon.ICrSelectorMemberReceiver, dramevel.ip.bi.pioneer.controls.commands.ICnCommandEnabledControl
    {
        public delegate void MembersSelectedEventHandler();
        public event MembersSelectedEventHandler MembersSelected;

        /// <summary>
        /// When false, ProcessingFinishedHandler returns at once, so MembersSelected is not raised
        /// after value help completes; the property is write-only.
        /// </summary>
        private bool mDoCommandProcessing = true;
        public bool DoCommandProcessing
        {
            set
            {
                mDoCommandProcessing = value;
            }
        }

        private CSel.ICrSelectorCharacteristic mCharacteristic;

        /// <summary>
        /// Runs after the designer setup and overrides parts of it: the caption's layout and the
        /// tooltip texts.
        /// </summary>
        public CnRangeControl2()
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Inherit;

            // Anchor the caption to the left and aligned to the middle of the buttons when AutoSize is true
            mNameCaptionDropDownButton.Anchor = AnchorStyles.Left;
            // Moves the caption from the designer's Y of -27 to the clear button's Y of 10, so it
            // sits on the same row as the buttons.
            mNameCaptionDropDownButton.Location = new System.Drawing.Point(mNameCaptionDropDownButton.Location.X, mClearMembersButton.Location.Y);

            // Replaces the designer's fixed "Add Member" tooltip with localized text, falling back
            // to "Add Members".
            string toolTipText = CoLanguageOptions.GetLocalizedText("btn.selector.addMembers", "Add Members");
            mToolTip.SetToolTip(mButtonAddMembers, toolTipText);
            toolTipText = CoLanguageOptions.GetLocalizedText("btn.selector.clearAllMembers", "Clear All Members");
            mToolTip.SetToolTip(mClearMembersButton, toolTipText);

            mMembers = new List<CSel.ICrSelectorMemberBase>();

            SetSetAccessibleNames();
        }

        public CnButton ButtonAddMembers
        {
            get
            {
                return mButtonAddMembers;
            }
            // Only the field changes; the Click subscription and the Controls entry made in
            // InitializeComponent stay with the old button.
            set
            {
                mButtonAddMembers = value;
            }
        }

        private List<CSel.ICrSelectorMemberBase> mMembers = new List<CSel.ICrSelectorMemberBase>();


        /// <summary>
        /// Shared list that ComponentList reads and applySelectionComponents, ShowValueHelp and
        /// ClearRanges change in place; the AddRanges path in CommandDeserializedHandler replaces
        /// it with a new list.
        /// </summary>
        public List<CSel.ICrSelectorMemberBase> Members
        {
            get { return mMembers; }
            set { mMembers = value; }
        }

        public CSel.ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return mCharacteristic;
            }
            // A null value is stored but not forwarded, so the menu strip keeps whatever
            // characteristic it had before.
            set
            {
                mCharacteristic = value;
                if (mCharacteristic != null)
                {
                    mNameCaptionAttributeMenuStrip.Characteristic = mCharacteristic;
                }
            }
        }

        /// <summary>
        /// Requires Characteristic to be set, since mCharacteristic is dereferenced without a
        /// check.
        /// </summary>
        public CSel.CrSelectorCachedMembers SelectorCachedMembers
        {
            get
            {
                return mCharacteristic.GetCachedMembers();
            }
        }

        public string SearchString { get; set; }
        public bool UseRangeSelector { get; set; }

        private void SetSetAccessibleNames()
        {
            mNameCaptionDropDownButton.AccessibleName = CoLanguageOptions.GetLocalizedText("mnh.selector.Display", "Display");
            mButtonAddMembers.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.selector.addMembers", "Add Members");
            mClearMembersButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.selector.clearAllMembers", "Clear All Members");
        }

        private void mButtonAddMembers_Click(object sender, EventArgs e)
        {
            ShowValueHelp();
        }

        /// <summary>
        /// With a processor, the showValueHelp command is cloned, this control is set as its
        /// context provider and its parent handle is set to the owning form's handle, or null
        /// without a form. If the clone is not a CnCommandShowValueHelp, nothing happens. Without a
        /// processor, a CnValueHelpControl dialog is shown modally, owned by the host application
        /// window.
        /// </summary>
        private void ShowValueHelp()
        {
            if (ControlCommandProcessor != null)
            { 
                if (ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showValueHelp") is dramevel.ip.bi.pioneer.controls.commands.CnCommandShowValueHelp command)
                {
                    // Members are emptied before the command executes, so the result the value
                    // help returns through applySelectionComponents fills an empty list.
                    Members.Clear();

                    // Set self as context provider because it is only of type ICoContextProvider
                    command.ContextProvider = this;
                    command.ParentHwnd = FindForm()?.Handle;

                    ControlCommandProcessor.DoExecuteCommand(command);
                    return;
                }
            }
            else
            {
                // The dialog is created and shown inside a default WinForms DPI context block that
                // ends when the using block exits.
                using (var dpictx = new DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks.DefaultWinFormsDpiContextBlock(DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.DpiUtils.Instance))
                {
                    var valueHelp = new CnValueHelpControl { MembersContextProvider = this };
                    valueHelp.ShowDialog(new core.office.CrWin32Window(new IntPtr(controls.main.CnSession.Instance.OfficeApplication.Hwnd)));
                    valueHelp.Dispose();
                }
            }
        }

        private void mClearMembersButton_Click(object sender, EventArgs e)
        {
            ClearRanges();
        }

        /// <summary>
        /// The local list is always emptied; the clear-ranges command is only executed when a
        /// processor is present and returns a clone for that name.
        /// </summary>
        private void ClearRanges()
        {
            Members.Clear();

            if (ControlCommandProcessor != null)
            {
                // A direct cast, so a clone of another type throws instead of yielding null.
                var command = (controls.selector.commands.CnCommandClearRanges)ControlCommandProcessor.GetCommandClone("CnCommandClearRanges");
                if (command != null)
                {
                    command.Characteristic = mCharacteristic;
                    ControlCommandProcessor.DoExecuteCommand(command);
                }
            }
        }
        private CSelCon.ICrSelectorSelectionCapabilities mSelectionCapabilities;
        private CnDropDownButton mNameCaptionDropDownButton;
        private CnSelectorTextKeyAttributeMenuStrip mNameCaptionAttributeMenuStrip;

        #region ICrSelectorMemberContextProvider Members

        /// <summary>
        /// Value help sends its result back to this control, which applies it in
        /// applySelectionComponents.
        /// </summary>
        public CSelCon.ICrSelectorMemberReceiver Receiver => this;

        /// <summary>
        /// Explicit implementation returning the inner characteristic of the selector
        /// characteristic; the public Characteristic property returns the selector characteristic
        /// itself.
        /// </summary>
        ICrCharacteristic CSelCon.ICrSelectorMemberContextProvider.Characteristic => mCharacteristic.Characteristic;

        public CSelCon.ICrSelectorSelectionCapabilities SelectionCapabilities
        {
            get
            {
                // On every read of a non-null value, flags that an empty component list means no
                // selection; the cast requires the stored object to be
                // CrSelectorSelectionCapabilities.
                if (mSelectionCapabilities != null)
                {
                    ((CSelCon.CrSelectorSelectionCapabilities)mSelectionCapabilities).setSupportEmptyComponentListMeansNoSelection(true);
                }
                return mSelectionCapabilities;
            }
            set
            {
                mSelectionCapabilities = value;
            }
        }

        /// <summary>
        /// Builds a fresh list from mMembers on each read, or returns null when no characteristic
        /// is set. Null entries are skipped, a selector member contributes its characteristic
        /// member, and a literal member is added through its ILiteralMember view.
        /// </summary>
        public DacSelMem.IComponentList ComponentList
        {
            get
            {
                DacSelMem.IComponentList list = null;
                if (mCharacteristic != null)
                {
                    list = mCharacteristic.Characteristic.Characteristic.createSelectionComponentList();

                    foreach (var componentToAdd in mMembers)
                    {
                        if (componentToAdd != null)
                        {
                            if (componentToAdd is CSel.ICrSelectorMember)
                            {
                                list.addMember((DacSel.IInfoObjectMember)((CSel.ICrSelectorMember)componentToAdd).Member.CharacteristicMember);
                            }
                            if (componentToAdd is CSel.ICrSelectorLiteralMember)
                            {
                                list.addMember((DacSel.IInfoObjectMember)(componentToAdd as DacSel.ILiteralMember));
                            }
                        }
                    }
                }
                return list;
            }
        }

        #endregion

        #region ISelectorRevolvingFormMemberContextProvider Members
        #region ICrSelectorMemberReceiver Members
        /// <summary>
        /// Accepts every component list unchanged.
        /// </summary>
        public bool validateComponentsBeforeApply(DacSelMem.IComponentList iComponents)
        {
            return true;
        }
        #endregion
        #endregion

        #region ISelectorRevolvingFormMemberContextProvider Members

        /// <summary>
        /// No space restriction and no context object are offered to value help.
        /// </summary>
        public DacSel.selection.ISelection SpaceRestriction
        {
            get { return null; }
        }

        public object ContextObject
        {
            get { return null; }
        }

        #endregion
        #region ICrSelectorMemberReceiver Members

        /// <summary>
        /// Replaces mMembers with one selector member per component, created by mCharacteristic
        /// from a CrCharacteristicMember that wraps the component's object. Each component is cast
        /// to ISingleMember, and mCharacteristic must be set. iContextObject is not used.
        /// </summary>
        public void applySelectionComponents(DacSelMem.IComponentList iComponents, object iContextObject)
        {
            mMembers.Clear();

            var iterator = ((java.util.List)iComponents.getComponents()).iterator();
            while (iterator.hasNext())
            {
                var member = (DacSelMem.ISingleMember)iterator.next();
                var infoObject = new CrCharacteristicMember() 
                {
                    BicsObject = member.get(),
                    CrCharacteristic = mCharacteristic.Characteristic
                };
                mMembers.Add(mCharacteristic.CreateSelectorMember(infoObject));
            }
        }
        #endregion

        /// <summary>
        /// Raises MembersSelected only for a successfully executed value-help command, and only
        /// when processing is enabled, a characteristic is set and a subscriber exists.
        /// </summary>
        public void ProcessingFinishedHandler(Object sender, dramevel.ip.bi.pioneer.common.commands.CoProcessingFinishedEventArgs eventArgs)
        {
            if (!mDoCommandProcessing) return;
            if (mCharacteristic == null) return;

            var command = eventArgs.Command as controls.commands.CnCommandShowValueHelp;
            if ((command != null) && (MembersSelected != null) && command.ExecutionResult)
            {
                MembersSelected();
            }
        }

        public void ContextDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor,
            dramevel.ip.bi.pioneer.common.commands.CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Command deserialization is called after command is read from JSON. Objects are reinstantiated by reflection (no constructor call) and hence
        /// event handlers cannot be handled directly.
        /// </summary>
        public void CommandDeserializedHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor, dramevel.ip.bi.pioneer.common.commands.CoCommandDeserializedEventArgs iEventArgs)
        {
            // A replayed value-help command gets this control as its context provider when it has
            // none.
            if (iEventArgs.Command is controls.commands.CnCommandShowValueHelp command)
            {
                if (command.ContextProvider == null)
                {
                    command.ContextProvider = this;
                }
            }
            else if (iEventArgs.Command is dramevel.ip.bi.pioneer.controls.selector.commands.CnCommandAddRanges commandAddRange)
            {
                if (commandAddRange.MembersAsStrings != null)
                {
                    // Rebuilds members from the stored strings and replaces mMembers with the new
                    // list; the command then shares the same list instance.
                    mMembers = GetMembersFromText(commandAddRange.MembersAsStrings);
                }
                commandAddRange.Members = mMembers;
            } else if (iEventArgs.Command is controls.selector.commands.CnCommandDeleteMassDataEntry commandDeleteMassDataEntry)
            {
                // Resolves the stored index to the current range object, so mCharacteristic must
                // be set and RangeIndex must point into its range list.
                CSel.CrSelectorRange range = mCharacteristic.GetRangeList()[commandDeleteMassDataEntry.RangeIndex];
                commandDeleteMassDataEntry.Range = range;
            }

        }

        /// <summary>
        /// Resolves each text in order, and any text that does not match falls back to a literal
        /// member. For example, ["A", "B"] where only "A" matches gives [member A, literal B]. An
        /// empty input gives an empty list.
        /// </summary>
        private List<CSel.ICrSelectorMemberBase> GetMembersFromText(List<string> iText)
        {
            // Text could not be associated with member
            // create a new literal member and do a setFromString
            List<CSel.ICrSelectorMemberBase> memberList = new List<CSel.ICrSelectorMemberBase>();
            CSel.ICrSelectorMemberBase member = null;
            foreach (var text in iText)
            {
                member = mCharacteristic.GetMember(text);
                if (member == null)
                {
                    member = new CSel.CrSelectorLiteralMember(text, mCharacteristic);
                }
                memberList.Add(member);
            }
            return memberList;
        }

        /// <summary>
        /// Registers the value-help, add-ranges, delete-entry and clear-ranges commands. Each one
        /// is added only if no command with its name exists yet, so several controls can share one
        /// processor without duplicates.
        /// </summary>
        public void InitializeCommandsHandler(dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor commandProcessor)
        {
            // Command shows the Value Help Control which triggers search etc
            var commandShowValueHelp = new controls.commands.CnCommandShowValueHelp( commandProcessor );
            if (commandProcessor.GetCommand(commandShowValueHelp.Name) == null)
            {
                commandProcessor.AddCommand(commandShowValueHelp);
            }

            var commandAddRange = new controls.selector.commands.CnCommandAddRanges(commandProcessor);
            if (commandProcessor.GetCommand(commandAddRange.Name) == null)
            {
                commandProcessor.AddCommand(commandAddRange);
            }

            var commandDeleteEntry = new controls.selector.commands.CnCommandDeleteMassDataEntry(commandProcessor);
            if (commandProcessor.GetCommand(commandDeleteEntry.Name) == null)
            {
                commandProcessor.AddCommand(commandDeleteEntry);
            }

            var commandClearRanges = new controls.selector.commands.CnCommandClearRanges(commandProcessor);
            if (commandProcessor.GetCommand(commandClearRanges.Name) == null)
            {
                commandProcessor.AddCommand(commandClearRanges);
            }
        }

        /// <summary>
        /// When null, ShowValueHelp falls back to the modal dialog and ClearRanges only empties the
        /// local list.
        /// </summary>
        public dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor ControlCommandProcessor { get; set; }

    }
}
