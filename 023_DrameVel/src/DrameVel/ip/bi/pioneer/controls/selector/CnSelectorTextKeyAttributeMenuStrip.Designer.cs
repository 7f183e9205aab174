namespace dramevel.ip.bi.pioneer.controls.selector
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    using dramevel.ip.bi.pioneer.controls.commands;
    using dramevel.ip.bi.pioneer.controls.CommonControls;
    using dramevel.ip.bi.pioneer.controls.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.selector;
    using dramevel.ip.bi.pioneer.core.selector.uiState;
    using dramevel.ip.bi.pioneer.common.commands;

    using dramevel.ip.bi.pioneer.controls.selector.commands;

    [SuppressMessage("Microsoft.Performance", "CA1001:Types that own disposable fields should be disposable", Justification = "auto generated code")]
    public class CnSelectorTextKeyAttributeMenuStrip : CnContextMenuStrip, ICnCommandEnabledControl
    {
        #region Members

        private bool mParentInfoVisible;

        private CnToolStripMenuItem mNameMenuItem = null;
        private CnToolStripMenuItem mCaptionMenuItem = null;
        private CnToolStripMenuItem mNameAndCaptionMenuItem = null;
        private CnToolStripMenuItem mCaptionAndNameMenuItem = null;
        private ToolStripSeparator mFirstSeparatorMenuItem = null;
        private ToolStripSeparator mReadModeSeparatorMenuItem = null;
        private CnToolStripMenuItem mParentInfoMenuItem = null;
        private CnToolStripMenuItem mAttributesMenuItem = null;
        private CnToolStripMenuItem mReadModeMenuItem = null;
        private ToolStripSeparator mExplicitSelectionSeparatorMenuItem = null;
        private CnToolStripMenuItem mExplicitSelectionMenuItem = null;

        private ICrSelectorCharacteristic mCharacteristic;
        private CoCommandProcessor mControlCommandProcessor;

        private CrCommandValueListReadModeMemberAccess mReadModeCommand = null;
        private bool mShowEntryAttributes = true;
        private bool mShowEntryReadMode = true;
        private bool mShowExplicitSelection = true;

        #endregion

        #region Constructors

        public CnSelectorTextKeyAttributeMenuStrip(IContainer iContainer, bool iShowEntryAttributes, bool iShowEntryReadMode, bool iShowExplicitSelection) : this(iContainer, null)
		{
            this.mShowEntryAttributes = iShowEntryAttributes;
            this.mShowEntryReadMode = iShowEntryReadMode;
            this.mShowExplicitSelection = iShowExplicitSelection;
		}

		/// <summary>
		/// the constructor
		/// </summary>
		/// <param name="iContainer">the container for this component</param>
        public CnSelectorTextKeyAttributeMenuStrip(IContainer iContainer, ICrSelectorCharacteristic iCharacteristic) : base(iContainer)
		{
			// Required for Windows.Forms Class Composition Designer support
            this.mCharacteristic = iCharacteristic;
			this.InitializeComponent();
		}

		/// <summary>
		/// determines whether the parent information commands should be visible in the menu strip
		/// </summary>
		[Browsable(true)]
		public bool ParentInfoVisible
		{
			get
			{
				return this.mParentInfoVisible;
			}
			set
			{
				this.mParentInfoVisible = value;
			}
		}

        /// <summary>
        /// Characteristic is used for display name, key and attributes operations
        /// </summary>
        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return this.mCharacteristic;
            }
            set
            {
                this.mCharacteristic = value;

                if (this.mCharacteristic != null)
                {
                    this.mCharacteristic.NameCaptionDisplayModeChanged += this.mCharacteristic_NameCaptionDisplayModeChanged;
                    this.mCharacteristic.AttributeVisibleChanged += this.mCharacteristic_AttributeVisibleChanged;

                    this.BuildEntries();
                    this.RefreshEntries();
                }
            }
        }

        [DefaultValue("Display")]
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        #endregion

        #region Initialize


		/// <summary>
		/// Initializes all the components for the Visual Designer
		/// </summary>
        private void InitializeComponent()
		{
			if (!this.DesignMode)
			{
				if (CnSession.Instance != null)
				{
					this.BuildEntries();
					this.RefreshEntries();
				}
			}
		}
        
        /// <summary>
        /// builds the entries for name caption
        /// </summary>
        private void BuildNameCaptionEntries()
        {
            bool supportCaptions = false;
            bool supportKeys = false;

            if (this.mCharacteristic != null && this.mCharacteristic.Characteristic != null && this.mCharacteristic.Characteristic.Characteristic != null)
            {
                CrSelectorTextKeyDisplayMode supportedKeyTextModes = this.mCharacteristic.GetSupportedKeyTextModes();
                supportCaptions = (supportedKeyTextModes & CrSelectorTextKeyDisplayMode.Text) == CrSelectorTextKeyDisplayMode.Text;
                supportKeys = (supportedKeyTextModes & CrSelectorTextKeyDisplayMode.Key) == CrSelectorTextKeyDisplayMode.Key;

                // because usually we need explicit caption and name display modes
                if (supportedKeyTextModes == CrSelectorTextKeyDisplayMode.Key
                    && this.mCharacteristic.IsHierarchyAssigned()
                    && this.mCharacteristic is ICrPresentable)
                {
                    CrSelectorTextKeyDisplayMode supportedKeyTextModesExtended = this.GetIntersectingSupportedKeyTextModesExtended(this.mCharacteristic);
                    supportCaptions = (supportedKeyTextModesExtended & CrSelectorTextKeyDisplayMode.Text) == CrSelectorTextKeyDisplayMode.Text;
                    supportKeys = (supportedKeyTextModesExtended & CrSelectorTextKeyDisplayMode.Key) == CrSelectorTextKeyDisplayMode.Key;
                }
            }

            this.mNameMenuItem = new CnToolStripMenuItem();
            this.mCaptionMenuItem = new CnToolStripMenuItem();
            this.mNameAndCaptionMenuItem = new CnToolStripMenuItem();
            this.mCaptionAndNameMenuItem = new CnToolStripMenuItem();

            // this.mNameMenuItem
            this.mNameMenuItem.Name = "NameMenuItem";
            this.mNameMenuItem.Text = "Key";
            this.mNameMenuItem.TextKey = "mni.selector.DisplayName";
            this.mNameMenuItem.Click += new EventHandler(NameMenuItem_Click);
            this.mNameMenuItem.Enabled = supportKeys;

            // this.mCaptionMenuItem
            this.mCaptionMenuItem.Name = "CaptionMenuItem";
            this.mCaptionMenuItem.Text = "Text";
            this.mCaptionMenuItem.TextKey = "mni.selector.DisplayCaption";
            this.mCaptionMenuItem.Click += new EventHandler(CaptionMenuItem_Click);
            this.mCaptionMenuItem.Enabled = supportCaptions;

            // this.mNameAndCaptionMenuItem
            this.mNameAndCaptionMenuItem.Name = "NameAndCaptionMenuItem";
            this.mNameAndCaptionMenuItem.Text = "Key and Text";
            this.mNameAndCaptionMenuItem.TextKey = "mni.selector.DisplayNameCaption";
            this.mNameAndCaptionMenuItem.Click += new EventHandler(NameAndCaptionMenuItem_Click);
            this.mNameAndCaptionMenuItem.Enabled = supportKeys && supportCaptions;

            // this.mCaptionAndNameMenuItem
            this.mCaptionAndNameMenuItem.Name = "CaptionAndNameMenuItem";
            this.mCaptionAndNameMenuItem.Text = "Text and Key";
            this.mCaptionAndNameMenuItem.TextKey = "mni.selector.DisplayCaptionName";
            this.mCaptionAndNameMenuItem.Click += new EventHandler(CaptionAndNameMenuItem_Click);
            this.mCaptionAndNameMenuItem.Enabled = supportCaptions && supportKeys;

            this.Items.AddRange(new ToolStripItem[] {this.mCaptionMenuItem, this.mNameMenuItem, this.mCaptionAndNameMenuItem, this.mNameAndCaptionMenuItem});
        }

        private CrSelectorTextKeyDisplayMode GetIntersectingSupportedKeyTextModesExtended(ICrSelectorCharacteristic iPresentable)
        {
            if (iPresentable == null)
            {
                return 0;
            }

            return (CrSelectorTextKeyDisplayMode.Key | CrSelectorTextKeyDisplayMode.Text | CrSelectorTextKeyDisplayMode.TextAndKey | CrSelectorTextKeyDisplayMode.KeyAndTextInverse) & iPresentable.GetSupportedKeyTextModesExtended(true);
        }

        private void BuildFirstSeparator()
        {
            if (this.mFirstSeparatorMenuItem == null)
            {
                this.mFirstSeparatorMenuItem = new ToolStripSeparator(); 
            }

            if (!this.Items.Contains(this.mFirstSeparatorMenuItem))
            {
                this.Items.Add(this.mFirstSeparatorMenuItem);
            }
        }

        private void BuildReadModeSeparator()
        {
            if (this.mReadModeSeparatorMenuItem == null)
            {
                this.mReadModeSeparatorMenuItem = new ToolStripSeparator();
            }

            if (!this.Items.Contains(this.mReadModeSeparatorMenuItem))
            {
                this.Items.Add(this.mReadModeSeparatorMenuItem);
            }
        }

        private void BuildExplicitSelectionSeparator()
        {
            if (this.mExplicitSelectionSeparatorMenuItem == null)
            {
                this.mExplicitSelectionSeparatorMenuItem = new ToolStripSeparator();
            }

            if (!this.Items.Contains(this.mExplicitSelectionSeparatorMenuItem))
            {
                this.Items.Add(this.mExplicitSelectionSeparatorMenuItem);
            }
        }

        /// <summary>
        /// builds the entries for parent info
        /// </summary>
        private void BuildParentInfoEntries()
        {
            if (this.mParentInfoMenuItem == null)
            {
                this.mParentInfoMenuItem = new CnToolStripMenuItem();
                this.mParentInfoMenuItem.Name = "ParentInfoMenuItem";
                this.mParentInfoMenuItem.Text = "Show Parent Members";
                this.mParentInfoMenuItem.TextKey = "mni.selector.DisplayParentInfo";
            }

            this.BuildFirstSeparator();
            if (!this.Items.Contains(this.mParentInfoMenuItem))
            {
                this.Items.Add(this.mParentInfoMenuItem);
            }
        }

        /// <summary>
        /// builds the entries for attributes
        /// </summary>
        private void BuildAttributeEntries()
        {
            if (!this.mShowEntryAttributes)
            {
                return;
            }

            if (this.mCharacteristic != null && this.mCharacteristic.GetAttributes(true).Count > 0)
            {
                // the attributes combined command
                if (this.mAttributesMenuItem == null)
                {
                    this.mAttributesMenuItem = new CnToolStripMenuItem();
                    this.mAttributesMenuItem.Name = "AttributesMenuItem";
                    this.mAttributesMenuItem.Text = "Attributes";
                }
                this.mAttributesMenuItem.TextKey = "mni.selector.DisplayAttributes";

                this.BuildFirstSeparator();
                if (!this.Items.Contains(this.mAttributesMenuItem))
                {
                    this.Items.Add(this.mAttributesMenuItem);
                    this.BuildAttributeSubentries();
                }
            }
        }

        /// <summary>
        /// builds the entries for read mode
        /// </summary>
        private void BuildReadModeEntries()
        {
            if (!this.mShowEntryReadMode)
            {
                return;
            }
            
            if (this.mReadModeCommand == null || !this.mReadModeCommand.Visible)
            {
                return;
            }

            // the read mode combined command
            if (this.mReadModeMenuItem == null)
            {
                this.mReadModeMenuItem = new CnToolStripMenuItem();
                this.mReadModeMenuItem.Name = "ReadModeMenuItem";
                this.mReadModeMenuItem.Text = "Read Mode";
                this.mReadModeMenuItem.TextKey = "cmd.ReadModeMemberAccess";
            }

            this.BuildReadModeSeparator();
            if (!this.Items.Contains(this.mReadModeMenuItem))
            {
                this.Items.Add(this.mReadModeMenuItem);
            }

            this.BuildReadModeSubentries();
            this.mReadModeMenuItem.Enabled = this.mReadModeCommand.Enabled;
        }

        private string GetMenuTextForAttribute(CrSelectorAttribute attribute)
        {
            string text = attribute.Caption;
            string attributeCaption;
            if (String.IsNullOrWhiteSpace(text))
            {
                attributeCaption = "[" + attribute.Name + "]";
            }
            else
            {
                attributeCaption = "[" + attribute.Name + "] " + text;
            }
            return attributeCaption;
        }
        /// <summary>
        /// builds the subentries for attributes
        /// </summary>
        private void BuildAttributeSubentries()
        {
            this.mAttributesMenuItem.DropDownItems.Clear();

            if (this.mCharacteristic != null)
            {
                foreach (CrSelectorAttribute attribute in this.mCharacteristic.GetAttributes(true))
                {
                    ToolStripMenuItem newChild = new ToolStripMenuItem(this.GetMenuTextForAttribute(attribute));
                    newChild.Checked = attribute.Visible;
                    newChild.Tag = attribute;
                    newChild.Click += new EventHandler(this.ShowAttributesMenuItem_Click);

                    this.mAttributesMenuItem.DropDownItems.Add(newChild);
                }
            }
        }

        /// <summary>
        /// builds the subentries for read mode
        /// </summary>
        private void BuildReadModeSubentries()
        {
            this.mReadModeMenuItem.DropDownItems.Clear();

            if (this.mReadModeCommand == null)
            {
                return;
            }

            if (this.mReadModeCommand.Values.Count == 0)
            {
                this.mReadModeMenuItem.DropDownItems.Add("");
            }
            else
            {
                foreach (CoCommandValue readMode in this.mReadModeCommand.Values)
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(readMode.Text);
                    menuItem.Enabled = readMode.Enabled;
                    menuItem.Checked = readMode.IconID == 100;

                    menuItem.Click += new EventHandler(this.ReadModeMenuItem_Click);
                    this.mReadModeMenuItem.DropDownItems.Add(menuItem);
                }
            }
        }

        /// <summary>
        /// builds the enry for explicit selection
        /// </summary>
        private void BuildExplicitSelectionEntry()
        {
            if (!this.mShowExplicitSelection)
            {
                return;
            }

            if (this.mExplicitSelectionMenuItem == null)
            {
                this.mExplicitSelectionMenuItem = new CnToolStripMenuItem();
                this.mExplicitSelectionMenuItem.Name = "ExplicitSelectionMenuItem";
                this.mExplicitSelectionMenuItem.Text = "Explicit Selection";
                this.mExplicitSelectionMenuItem.TextKey = "mni.selector.ExplicitSelection";
                this.mExplicitSelectionMenuItem.Click += new EventHandler(this.ExplicitSelectionMenuItem_Click);
            }

            if (this.mCharacteristic != null)
            {
                this.mExplicitSelectionMenuItem.Checked = this.mCharacteristic.ExplicitSelection;

                if (this.mCharacteristic.IsHierarchyAssigned() || this.mCharacteristic.SingleValueSelection)
                {
                    return;
                }
            }
            else
            {
                this.mExplicitSelectionMenuItem.Checked = false;
            }

            this.BuildExplicitSelectionSeparator();
            if (!this.Items.Contains(this.mExplicitSelectionMenuItem))
            {
                this.Items.Add(this.mExplicitSelectionMenuItem);
            }

            this.mExplicitSelectionMenuItem.Enabled = this.mCharacteristic != null;
        }

        private void ExplicitSelectionMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = !menuItem.Checked;
            }

            bool explicitSelection = !this.mCharacteristic.ExplicitSelection;

            if (this.ControlCommandProcessor != null)
            {
                // back end is session specific
                CnCommandChangeExplicitSelectionMode command = this.ControlCommandProcessor.GetCommandClone("CnCommandChangeExplicitSelectionMode") as CnCommandChangeExplicitSelectionMode;

                if (command != null)
                {
                    command.ExplicitSelection = explicitSelection;
                    command.Characteristic = this.mCharacteristic;

                    this.ControlCommandProcessor.DoExecuteCommand(command);
                }
            }
            else
            {
                // back end is session agnostic
                this.mCharacteristic.ExplicitSelection = explicitSelection;
            }
        }

        private void ReadModeMenuItem_Click(object sender, EventArgs e)
        {
            // clone the command since it will be serialized
            CrCommandValueListReadModeMemberAccess command = this.ControlCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.readModeMemberAccess", this.ControlCommandProcessor.CommandContext) as CrCommandValueListReadModeMemberAccess;

            if (command == null)
            {
                return;
            }

            command.SetParameters(new CoCommandValueListBaseParameters(this.mReadModeMenuItem.DropDownItems.IndexOf(sender as ToolStripMenuItem)));
            this.ControlCommandProcessor.DoExecuteCommand(command);
        }
        
        private void mAttributesMenuItem_Click(object sender, EventArgs e)
        {
            this.BuildAttributeSubentries();
        }

        private void mReadModeMenuItem_Click(object sender, EventArgs e)
        {
            this.BuildReadModeSubentries();
        }

        private void RefreshAttributeSubentries()
        {
            if (this.mAttributesMenuItem != null)
            {
                foreach (ToolStripMenuItem subItem in this.mAttributesMenuItem.DropDownItems)
                {
                    CrSelectorAttribute attribute;
                    if ((attribute = subItem.Tag as CrSelectorAttribute) != null)
                    {
                        subItem.Text = this.GetMenuTextForAttribute(attribute);
                        subItem.Checked = attribute.Visible;
                    }
                }
            }
        }

        private void ShowAttributesMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = !menuItem.Checked;
                CrSelectorAttribute attribute = menuItem.Tag as CrSelectorAttribute;
                if (attribute != null)
                {
                    attribute.Visible = menuItem.Checked;
                }

                // force to refresh the commands
                this.mCharacteristic_NameCaptionDisplayModeChanged(this, EventArgs.Empty);
            }
        }

        private void BuildEntries()
        {
            this.Items.Clear();

            this.BuildNameCaptionEntries();

            if (this.mParentInfoVisible)
            {
                this.BuildParentInfoEntries();
            }

            this.BuildAttributeEntries();
            this.BuildReadModeEntries();
            this.BuildExplicitSelectionEntry();

            this.ImageScalingSize = new Size(16, 16);
        }

        private void RefreshNameCaptionSelection()
        {
            this.mNameMenuItem.Checked = false;
            this.mCaptionMenuItem.Checked = false;
            this.mNameAndCaptionMenuItem.Checked = false;
            this.mCaptionAndNameMenuItem.Checked = false;

            if (this.mCharacteristic != null)
            {
                switch (this.mCharacteristic.TextKeyDisplayMode)
                {
                    case CrSelectorTextKeyDisplayMode.KeyAndText:
                        return;
                    case CrSelectorTextKeyDisplayMode.Key:
                        this.mNameMenuItem.Checked = true;
                        return;
                    case CrSelectorTextKeyDisplayMode.Text:
                        this.mCaptionMenuItem.Checked = true;
                        return;
                    case CrSelectorTextKeyDisplayMode.TextAndKey:
                        this.mNameAndCaptionMenuItem.Checked = true;
                        return;
                    case CrSelectorTextKeyDisplayMode.KeyAndTextInverse:
                        this.mCaptionAndNameMenuItem.Checked = true;
                        return;
                }
            }
        }

        private void RefreshParentInfoSelection()
        {
            if (this.mParentInfoMenuItem != null)
            {
                if (this.mCharacteristic != null)
                {
                    this.mParentInfoMenuItem.Checked = this.mCharacteristic.ShowParentInfo;
                }
                else
                {
                    this.mParentInfoMenuItem.Checked = false;
                }
            }
        }

        private void RefreshAttributeSelection()
        {
            if (this.mAttributesMenuItem != null)
            {
                if (this.mCharacteristic != null)
                {
                    IList<CrSelectorAttribute> attributes = this.mCharacteristic.GetAttributes(true);
                    this.mAttributesMenuItem.Visible = attributes != null && attributes.Count > 0 ;

                    if (this.mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.KeyAndKeyAndCaption || this.mCharacteristic.MemberDisplayMode == CrSelectorMemberDisplayMode.KeyAndCaption)
                    {
                        this.mAttributesMenuItem.Visible = false;
                    }
                }
                else
                {
                    this.mAttributesMenuItem.Visible = false;
                }
            }
        }

        private void RefreshEntries()
        {
            this.RefreshNameCaptionSelection();

            if (this.mParentInfoVisible)
            {
                this.RefreshParentInfoSelection();
            }

            this.RefreshAttributeSelection();
            this.RefreshAttributeSubentries();
        }

        private void mCharacteristic_NameCaptionDisplayModeChanged(object sender, EventArgs e)
        {
            this.RefreshEntries();
        }

        /// <summary>
        /// characteristic attribute visible has changed so refresh the items
        /// </summary>
        private void mCharacteristic_AttributeVisibleChanged(object sender, EventArgs e)
        {
            this.RefreshEntries();
        }

        private void NameMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeTextDisplayModeTo(CrSelectorTextKeyDisplayMode.Key);
        }

        private void CaptionMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeTextDisplayModeTo(CrSelectorTextKeyDisplayMode.Text);
        }

        private void NameAndCaptionMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeTextDisplayModeTo(CrSelectorTextKeyDisplayMode.TextAndKey);
        }

        private void CaptionAndNameMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeTextDisplayModeTo(CrSelectorTextKeyDisplayMode.KeyAndTextInverse);
        }

        private void ChangeTextDisplayModeTo(CrSelectorTextKeyDisplayMode iTextDisplayMode)
        {
            if (this.ControlCommandProcessor != null)
            {
                // back end is session specific
                CnCommandChangePresentationInSelector command = this.ControlCommandProcessor.GetCommandClone("CnCommandChangePresentationInSelector") as CnCommandChangePresentationInSelector;

                if (command != null)
                {
                    command.TextKeyDisplayMode = iTextDisplayMode;
                    command.Characteristic = this.mCharacteristic;

                    this.ControlCommandProcessor.DoExecuteCommand(command);
                }
            }
            else
            {
                // back end is session agnostic
                this.mCharacteristic.TextKeyDisplayMode = iTextDisplayMode;
            }
        }
        #endregion

        #region ICnCommandEnabledControl Members

        /// <summary>
        /// ProcessingFinishedHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            CnCommandChangePresentationInSelector command;
            if ((command = eventArgs.Command as CnCommandChangePresentationInSelector) != null)
            {
                this.mCharacteristic_NameCaptionDisplayModeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// CommandDeserializedHandler
        /// </summary>
        /// <param name="commandProcessor"></param>
        /// <param name="iEventArgs"></param>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            CnCommandChangePresentationInSelector command;
            if ((command = iEventArgs.Command as CnCommandChangePresentationInSelector) != null)
            {
                // set the characteristic - if the characteristic is not in the context the deserialized characteristic will be used ;)
                // which may cause an update of the refextings rather than update of the selector list!
                if (this.mCharacteristic != null)
                {
                    command.Characteristic = this.mCharacteristic;
                }

                switch (command.Presentation)
                {
                    case (int) CrSelectorTextKeyDisplayMode.Key:
                        command.TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.Key;
                        break;
                    case (int) CrSelectorTextKeyDisplayMode.Text:
                        command.TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.Text;
                        break;
                    case (int)CrSelectorTextKeyDisplayMode.TextAndKey:
                        command.TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.TextAndKey;
                        break;
                    case (int)CrSelectorTextKeyDisplayMode.KeyAndTextInverse:
                        command.TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.KeyAndTextInverse;
                        break;
                    default:
                        command.TextKeyDisplayMode = CrSelectorTextKeyDisplayMode.Key;
                        break;
                }
            }
        }

        /// <summary>
        /// ContextDeserializedHandler
        /// </summary>
        /// <param name="iSender"></param>
        /// <param name="iEventArgs"></param>
        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// InitializeCommandsHandler
        /// </summary>
        /// <param name="commandProcessor"></param>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            // create command instances here or prototype commands
            CnCommandChangePresentationInSelector instance1 = new CnCommandChangePresentationInSelector(commandProcessor);
            if (commandProcessor.GetCommand(instance1.Name) == null)
            {
                // the command does not exists so add it
                commandProcessor.AddCommand(instance1);
            }

            CnCommandChangeExplicitSelectionMode instance2 = new CnCommandChangeExplicitSelectionMode(commandProcessor);
            if (commandProcessor.GetCommand(instance2.Name) == null)
            {
                // the command does not exists so add it
                commandProcessor.AddCommand(instance2);
            }

            if (commandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.readModeMemberAccess") == null)
            {
                this.mReadModeCommand = new CrCommandValueListReadModeMemberAccess(commandProcessor);
                this.mReadModeCommand.CommandChanged += this.ReadModeChanged;
                commandProcessor.AddCommand(this.mReadModeCommand);
            }
            else
            {
                this.mReadModeCommand = commandProcessor.GetCommand("dramevel.ip.bi.pioneer.core.command.readModeMemberAccess") as CrCommandValueListReadModeMemberAccess;
                this.mReadModeCommand.CommandChanged += this.ReadModeChanged;
            }
        }

        private void ReadModeChanged(CoCommandBase iSender, CoCommandChangedEventArgs iE)
        {
            if((iE.ChangedProperty & CoeCommandChangedFlags.Visible) != 0)
            {
            	this.BuildReadModeEntries();
            }

            // only change the enabled if it has changes
            if((iE.ChangedProperty & CoeCommandChangedFlags.Enabled) != 0)
            {
                if (this.mReadModeCommand == null)
                {
                    return;
                }

                if(this.mReadModeMenuItem == null)
                {
                    return;
                }

                this.mReadModeMenuItem.Enabled = this.mReadModeCommand.Enabled;
            }
        }

        public CoCommandProcessor ControlCommandProcessor
        {
            get { return this.mControlCommandProcessor; }
            set { this.mControlCommandProcessor = value; }
        }
        #endregion
    }
}
