using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.@base.application;
using java.lang;
using java.util;
using java;
using Boolean = System.Boolean;
using Object = System.Object;
using String = System.String;

/// <summary>
/// This control represents a structure member selection for one of a CrException's selections.
/// </summary>
namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    /// <summary>
    /// Shows one combo of structure members for a CrStructureSelection; entry 0 is always the "All"
    /// item when the structure is valid.
    /// </summary>
    public class CnExceptionStructureSelectionControl : UserControl
    {
        private CoCommandProcessor mCommandProcessor = null;
        private CrStructureSelection mStructureSelection = null;
        private CrQueryView mQueryView = null;
        private CrPropertyBICSBase mPropertyQvStructureMember = null;
        private bool mDisplayMode = false;

        private System.ComponentModel.IContainer components = null;
        private CnLabel mCharacteristicNameLabel;
        private CnCommandComboBox mSelectionCombo;
        private CnGroupBox mSelectionGroup;

        public delegate void ItemEnteredEventHandler(object iSender, object iTag);

        public event ItemEnteredEventHandler ItemEntered;

        /// <summary>
        /// Passes the selection itself as the tag, which the parent uses to build the command
        /// context.
        /// </summary>
        protected virtual void RaiseItemEntered()
        {
            if (ItemEntered != null)
                ItemEntered(this, mStructureSelection);
        }
        
        /// <summary>
        /// Get/set the selection kept in this control
        /// </summary>
        public CrStructureSelection StructureSelection
        {
            get
            {
                return mStructureSelection;
            }
            set
            {
                mStructureSelection = value;
            }
        }

        #region Public Members
        
        public CnExceptionStructureSelectionControl() : base()
        {
            InitializeComponent();

            // The combo is bound to this property; ProcessingFinishedHandler compares against the
            // same instance to detect changes to it.
            mPropertyQvStructureMember = new CrPropertyBICSBase();
            mPropertyQvStructureMember.Name = "_QvStructureMember";

            mSelectionCombo.Property = mPropertyQvStructureMember;
        }

        /// <summary>
        /// Initialize the usercontrol.
        /// </summary>
        /// <param name="iSelection">CrStructureSelection</param>
        /// <param name="iQueryView">CrQueryView</param>
        /// <param name="iDisplayMode">True for read-only mode</param>
        public void Init(CrStructureSelection iSelection, CrQueryView iQueryView, bool iDisplayMode)
        {
            mStructureSelection = iSelection;
            mQueryView = iQueryView;
            mDisplayMode = iDisplayMode;
            // If the selection, query view or structure is missing, the combo stays empty, and
            // no entry is selected for an ALL selection.
            mSelectionCombo.Items.Clear();

            if (iSelection != null && iQueryView != null && iSelection.QvStructure != null && 
                 iSelection.QvStructure.Characteristic is IQvStructure)
            {
                CoPropertyString theNoSelectionName = new CoPropertyString();
                theNoSelectionName.Value = "All";
                mSelectionCombo.Items.Add(theNoSelectionName);

                List<IQvStructureMember> theMembers = null;

                // Duplicate members are removed, keeping first-seen order, so the combo index of a
                // member is 1 plus its position here.
                theMembers = GetMembers((IQvStructure) iSelection.QvStructure.Characteristic);

                if (theMembers != null)
                {
                    foreach (IQvStructureMember theMember in theMembers)
                    {
                        CrPropertyBICSBase theMemberBICSProperty = new CrPropertyBICSBase();
                        // The cast assumes the query view wraps every structure member as a
                        // CrQvCharacteristicMember; otherwise InvalidCastException.
                        theMemberBICSProperty.CrBICSBaseValue = (CrQvCharacteristicMember)iQueryView.GetBicsWrapper(theMember);
                        mSelectionCombo.Items.Add(theMemberBICSProperty);
                    }
                }
            }

            Redisplay();
        }
        
        /// <summary>
        /// Returns the list of query view structure members from the given structure.
        /// </summary>
        /// <param name="iStructure"></param>
        /// <returns>List of IQvStructureMembers</returns>
        private List<IQvStructureMember> GetMembers(IQvStructure iStructure)
        {
            // Stays null for a null structure or member list; callers must check for null, not
            // just empty.
            List<IQvStructureMember> resultMembers = null;
            IQvStructureMember theMember = null;

            List theMembers = null;
            Iterator it = null;

            if (iStructure != null)
            {
                theMembers = ((IInfoObjectMemberAccessor)iStructure).getMembers();

                if (theMembers != null)
                {
                    it = theMembers.iterator();

                    if (it != null)
                    {
                        resultMembers = new List<IQvStructureMember>();

                        while (it.hasNext())
                        {
                            theMember = (IQvStructureMember)it.next();

                            if (!resultMembers.Contains(theMember))
                            {
                                resultMembers.Add(theMember);
                            }
                        }
                    }
                }
            }
            return resultMembers;
        }

        /// <summary>
        /// Returns the selection kept in this control.
        /// </summary>
        /// <returns>CrStructureSelection that was updated</returns>
        public CrStructureSelection UpdateSelection()
        {
            // Edits are made through the combo's bound property, not copied back here; the stored
            // selection is returned as is.
            return mStructureSelection;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Redisplay contents of this usercontrol.
        /// </summary>
        private void Redisplay()
        {
            if (mStructureSelection != null)
            {

                //filtering by structure member
                if (mStructureSelection.Characteristic != null && 
                    mStructureSelection.Characteristic.Characteristic != null)
                {    
                    mCharacteristicNameLabel.Text = mStructureSelection.Characteristic.Characteristic.getText();
                    // Falls back to the technical name when the characteristic has no text.
                    if (String.IsNullOrEmpty(mCharacteristicNameLabel.Text))
                    {
                        mCharacteristicNameLabel.Text = mStructureSelection.Characteristic.Characteristic.getName();
                    }
                }

                // Force it to be NO_SELECTION, if it's ALL
                if (mStructureSelection.StructureSelectionType == CreStructureSelectionType.All)
                {
                    // ALL is shown as the "All" entry with a null member value.
                    mPropertyQvStructureMember.Value = null;
                    if (mSelectionCombo.Items.Count > 0)
                        mSelectionCombo.SelectedIndex = 0;
                }
                else
                {
                    mPropertyQvStructureMember.Value = mStructureSelection.QvStructureMember;
                }
            }

            // If the display mode is on, the combos are read only
            if (mDisplayMode)
            {
                mSelectionCombo.Enabled = false;
            }
        }
        
        /// <summary>
        /// Raised on combo focus so the parent can compute the command context.
        /// </summary>
        private void Control_Enter(object sender, EventArgs e)
        {
            RaiseItemEntered();
        }

        #endregion

        #region CnCommandEnabledControl methods
        /// <summary>
        /// A command has been deserialized.  We need to determine if it applies to us.  If it
        /// does apply to us, the command processor's context is calculated from our selection.
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        /// <param name="iEventArgs"></param>
        public void CommandDeserializedHandler(CoCommandProcessor iCommandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // If the command came from our Processor.

            if (mCommandProcessor.Equals(iCommandProcessor))
            {
                // CrModel and CrSubModel are similar.  This is the assignment into the command context
                // that will be used when we send off the command processor...
                ICoModel theModel = null;

                // The commands that can setup the command processor's context with a CrProperty with a CrModel...
                if ((iEventArgs.Command is CrCommandMultiPropertyChange))
                {
                    // For other commands the view carries a null model, so its CommandAllowed
                    // returns false.
                    theModel = mStructureSelection;
                }
                
                CnExceptionSelectionView selView = new CnExceptionSelectionView();
                selView.ModelObject = theModel;
                // Throws if the selection has no characteristic; the parent only calls this for
                // matching names, which implies one exists.
                selView.Key = mStructureSelection.Characteristic.Characteristic.getName();

                // push it to the command processor
                List<ICoSelectable> taggedObjectList = new List<ICoSelectable>();
                taggedObjectList.Add(selView);
                mCommandProcessor.CalculateContext(taggedObjectList);
            }
        }

        /// <summary>
        /// Initialze the command bindings.
        /// </summary>
        /// <param name="iCommandProcessor"></param>
        public void InitializeCommandsHandler(CoCommandProcessor iCommandProcessor)
        {
            mCommandProcessor = iCommandProcessor;
            mSelectionCombo.ControlCommandProcessor = iCommandProcessor;
        }

        /// <summary>
        /// Called when processing has finished.  Updates/Redisplays based on the
        /// command that was executed.
        /// </summary>
        /// <param name="iSender"></param>
        /// <param name="iEventArgs"></param>
        public void ProcessingFinishedHandler(Object iSender, CoProcessingFinishedEventArgs iEventArgs)
        {
            Boolean bIsRedisplayNeeded = false;

            // Only the processor given to InitializeCommandsHandler triggers a redisplay.
            if (iSender.Equals(mCommandProcessor))
            {
                // If it's a property deserialize command
                if (iEventArgs.Command is CrCommandMultiPropertyChange)
                {
                    foreach (CoPropertyBase theProperty in ((CrCommandMultiPropertyChange)iEventArgs.Command).SourceProperties)
                    {
                        // If the property deserialized is our structure member property
                        if (theProperty.Equals(mPropertyQvStructureMember))
                        {
                            bIsRedisplayNeeded = true;
                            break;
                        }
                    }
                }

                if (bIsRedisplayNeeded)
                    Redisplay();
            }
        }

        /// <summary>
        /// Detaches any handlers that this component added to other components.  Any
        /// subcontrols will also have their handlers removed.  On Closing of this window 
        /// or other component.  Note - predefined handler which are not part of a sole component 
        /// are not included.  I'm generally talking about the Command Handlers and events
        /// handled or generated.
        /// </summary>
        public void RemoveEventHandlers()
        {
            // Must be called before the control is discarded, since the parent subscribed this
            // handler to the processor.
            if (mCommandProcessor != null)
            {
                mCommandProcessor.ProcessingFinished -= ProcessingFinishedHandler;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mSelectionGroup = new CnGroupBox();
            this.mCharacteristicNameLabel = new CnLabel();
            this.mSelectionCombo = new CnCommandComboBox();
            this.mSelectionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSelectionCombo)).BeginInit();
            this.SuspendLayout();
            // 
            // mSelectionGroup
            // 
            this.mSelectionGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.mSelectionGroup.Controls.Add(this.mCharacteristicNameLabel);
            this.mSelectionGroup.Controls.Add(this.mSelectionCombo);
            this.mSelectionGroup.Location = new Point(0, 0);
            this.mSelectionGroup.Name = "mSelectionGroup";
            this.mSelectionGroup.Size = new Size(255, 63);
            this.mSelectionGroup.TabIndex = 5;
            this.mSelectionGroup.TabStop = false;
            this.mSelectionGroup.TextKey = "";
            // 
            // mCharacteristicNameLabel
            // 
            this.mCharacteristicNameLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.mCharacteristicNameLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.mCharacteristicNameLabel.ImageListKey = "";
            this.mCharacteristicNameLabel.Location = new Point(3, 16);
            this.mCharacteristicNameLabel.Name = "mCharacteristicNameLabel";
            this.mCharacteristicNameLabel.Size = new Size(249, 18);
            this.mCharacteristicNameLabel.TabIndex = 0;
            this.mCharacteristicNameLabel.Text = "QvCharacteristic Name";
            this.mCharacteristicNameLabel.TextKey = "";
            // 
            // mSelectionCombo
            // 
            this.mSelectionCombo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.mSelectionCombo.ControlCommandProcessor = null;
            this.mSelectionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mSelectionCombo.FlatStyle = FlatStyle.System;
            this.mSelectionCombo.Location = new Point(6, 36);
            this.mSelectionCombo.Name = "mSelectionCombo";
            this.mSelectionCombo.Property = null;
            this.mSelectionCombo.Size = new Size(243, 21);
            this.mSelectionCombo.TabIndex = 2;
            this.mSelectionCombo.Enter += new EventHandler(this.Control_Enter);
            // 
            // CnExceptionStructureSelectionControl
            // 
            this.Controls.Add(this.mSelectionGroup);
            this.Margin = new Padding(0);
            this.Name = "CnExceptionStructureSelectionControl";
            this.Size = new Size(255, 63);
            this.mSelectionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mSelectionCombo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
