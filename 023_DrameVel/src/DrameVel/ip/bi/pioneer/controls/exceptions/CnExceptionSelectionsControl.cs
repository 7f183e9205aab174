using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using java.lang;
using dramevel.ip.bi.pioneer.controls.main;

/// <summary>
/// This control represents an exception's selections
/// </summary>
namespace dramevel.ip.bi.pioneer.controls.exceptions
{
    /// <summary>
    /// Panel that lists one child control per selection of an exception and routes focus and
    /// deserialized commands to them. Init must follow setting ControlCommandProcessor, because
    /// Redisplay subscribes each child to that processor.
    /// </summary>
    public class CnExceptionSelectionsControl : UserControl, ICnCommandEnabledControl
    {
        private CoCommandProcessor mCommandProcessor = null;
        private CrQueryView mQueryView = null;  // Needed for Structures, which are different between query views
        private CrException mException = null;
        /// <summary>
        /// When true, every child control is created read-only.
        /// </summary>
        private bool mDisplayMode = false;   // True -> Display mode (Inherited Exception Selections)

        private System.ComponentModel.IContainer components = null;
        private CnLabel mSelectionLabel;
        private FlowLayoutPanel mSelectionsLayout;
        private CnLabel mNoSelectionsLabel;
        
        /// <summary>
        /// The exception that we are viewing.
        /// </summary>
        public CrException Exception
        {
            get { return mException; }
        }

        /// <summary>
        /// Get/set the command processor
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor
        {
            get
            {
                return mCommandProcessor;
            }
            set
            {
                mCommandProcessor = value;
            }
        }

        public CnExceptionSelectionsControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sorts the exception's selections in place before building the display, so the exception
        /// itself is reordered, not just the view.
        /// </summary>
        public void Init(CrException iException, CrQueryView iQueryView, bool iDisplayMode)
        {
            mException = iException;
            mQueryView = iQueryView;
            mDisplayMode = iDisplayMode;

            SortSelections();
            Redisplay();
        }

        /// <summary>
        /// We want to sort the selections by Characteristic text
        /// </summary>
        private void SortSelections()
        {
            // Build a list sorted by characteristic text; duplicate texts get a unique suffix.
            CrSelection unstructuredSelection = null;
            // Shared across all duplicates, so the suffixes grow globally: three selections with
            // text "Region" become "Region", "Region1", "Region2".
            int itemsSoFar = 0;    // for generating a unique key
            if (mException != null)
            {
                SortedList<string, CrSelection> theSortedList = new SortedList<string, CrSelection>();
                foreach (CrSelection theSelection in mException.CustomSelections)
                {
                    // if it is a structured selection, move it to the front
                    if (theSelection.SelectionType.SelectionTypeValue == CreSelectionType.Structure)
                    {
                        // Only one structured selection is kept; if several exist, the last one
                        // wins and the others are dropped when the list is rebuilt.
                        unstructuredSelection = theSelection;
                    }

                    else
                    if ((theSelection.Characteristic != null) && (theSelection.Characteristic.Characteristic != null))
                    {
                        // Selections with no characteristic are never added to the sorted list, so
                        // the Clear below removes them from the exception.
                        if (!theSortedList.ContainsKey(theSelection.Characteristic.Characteristic.getText()))
                        {
                            theSortedList.Add(theSelection.Characteristic.Characteristic.getText(), theSelection);
                        }
                        else
                        {
                            // The suffix skips any key already in the list, such as a real text
                            // "Region1".
                            do
                            {
                                itemsSoFar++;
                            } while (theSortedList.ContainsKey(theSelection.Characteristic.Characteristic.getText() + itemsSoFar));
                            theSortedList.Add(theSelection.Characteristic.Characteristic.getText() + itemsSoFar, theSelection);
                        }
                    }
                }

                // Rebuilt order: the structured selection first, then the others in ordinal key
                // order of their characteristic texts.
                mException.CustomSelections.Clear();
                if (unstructuredSelection != null)
                {
                    mException.CustomSelections.Add(unstructuredSelection);
                }

                mException.CustomSelections.AddRange(theSortedList.Values);
            }
        }

        /// <summary>
        /// Update the selections in the given exception from what the user has done using our custom controls.
        /// </summary>
        /// <param name="iException"></param>
        public void UpdateException(CrException iException)
        {
            // The exception's list is replaced with the children's current selections in layout
            // order; the no-selections label is skipped because it matches neither type.
            iException.CustomSelections.Clear();

            foreach (Control theSelectionControl in mSelectionsLayout.Controls)
            {
                
                if (theSelectionControl is CnExceptionSelectionControl)
                {
                    CrSelection theSelection = ((CnExceptionSelectionControl)theSelectionControl).UpdateSelection();
                    iException.CustomSelections.Add(theSelection);
                }
                if (theSelectionControl is CnExceptionStructureSelectionControl)
                {
                    CrStructureSelection theStructureSelection = ((CnExceptionStructureSelectionControl)theSelectionControl).UpdateSelection();
                    iException.CustomSelections.Add(theStructureSelection);
                }
            }
        }

        /// <summary>
        /// Clear our existing controls and recreates them from the selections of our exception.
        /// </summary>
        private void Redisplay()
        {
            // All user controls in our display are cleared. A label saying no selections is redisplayed if the
            // exception is null or if there are no selections....
            mSelectionsLayout.SuspendLayout();   // suspend till we are done
            // Clearing removes the children from the layout but does not unsubscribe them from
            // ProcessingFinished; RemoveEventHandlers must run first to detach them.
            mSelectionsLayout.Controls.Clear();

            if (mException != null)
            {
                foreach (CrSelection theSelection in mException.CustomSelections)
                {
                    // choose one kind of user control to present the Structured vs unstructured options.
                    if (theSelection.SelectionType.SelectionTypeValue == CreSelectionType.Structure)
                    {
                        CnExceptionStructureSelectionControl theStructureSelectionControl = new CnExceptionStructureSelectionControl();
                        theStructureSelectionControl.Init((CrStructureSelection)theSelection, mQueryView, mDisplayMode);
                        // ControlCommandProcessor must be set before this point; a null processor
                        // throws at the subscription below.
                        theStructureSelectionControl.InitializeCommandsHandler(ControlCommandProcessor);
                        theStructureSelectionControl.ItemEntered += this.SelectionControl_ItemEntered;

                        // Need this to always be called after the above three which are destined for controls to get called first.
                        ControlCommandProcessor.ProcessingFinished += theStructureSelectionControl.ProcessingFinishedHandler;

                        mSelectionsLayout.Controls.Add(theStructureSelectionControl);
                    }
                    else
                    {
                        CnExceptionSelectionControl theSelectionControl = new CnExceptionSelectionControl();
                        theSelectionControl.Init(theSelection, mDisplayMode);
                        theSelectionControl.InitializeCommandsHandler(ControlCommandProcessor);
                        theSelectionControl.ItemEntered += this.SelectionControl_ItemEntered;

                        // Need this to always be called after the above three which are destined for controls to get called first.
                        ControlCommandProcessor.ProcessingFinished += theSelectionControl.ProcessingFinishedHandler;

                        mSelectionsLayout.Controls.Add(theSelectionControl);
                    }
                }
            }

            // The no-selections label is shown both for a null exception and for one with no
            // selections.
            if (mSelectionsLayout.Controls.Count == 0)
            {
                mSelectionsLayout.Controls.Add(mNoSelectionsLabel);
            }

            mSelectionsLayout.ResumeLayout();
        }

        /// <summary>
        /// This is called by the the sub-controls whenever the user enters a control.
        /// This is a user action, so the command processor calculates a context
        /// containing the user's entered selection.
        /// </summary>
        /// <param name="iSender"></param>
        /// <param name="iTag"></param>
        void SelectionControl_ItemEntered(object iSender, object iTag)
        {
            // The context is built from the entered selection's characteristic name; entries
            // without a characteristic, or with no processor set, produce no context.
            CnSession.Instance.DoControlUserAction(this, delegate ()
            {
                CrSelection cs = iTag as CrSelection;
                if (cs == null || cs.Characteristic?.Characteristic == null || mCommandProcessor == null)
                    return;

                var queryObject = new CnExceptionSelectionView { ModelObject = cs, Key = cs.Characteristic.Characteristic.getName() };
                var taggedObjList = new List<ICoSelectable> { queryObject };
                this.ControlCommandProcessor.CalculateContext(taggedObjList);
            }, CoUseWaitCursorEnum.No);
        }

        #region CnCommandEnabledControl Members

        /// <summary>
        /// Present for ICnCommandEnabledControl; children subscribe their own handlers in
        /// Redisplay.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            // If message is for us
            if (!ControlCommandProcessor.Equals(commandProcessor))
                return;

            // Only these two command types are dispatched to children; anything else is ignored.
            if ((!(iEventArgs.Command is CrCommandMultiPropertyChange)) && (!(iEventArgs.Command is CnCommandShowValueHelp)))
                return;

            CoCommandBase aCommand = iEventArgs.Command as CoCommandBase;

            // If there is any context
            if (aCommand.CommandContext == null)
                return;

            // Look through the view/models in the context
            foreach (ICoSelectable view in aCommand.CommandContext.Views)
            {
                // A child receives the command only when its characteristic name equals the view's
                // Key, the same key set in SelectionControl_ItemEntered.
                if(view is CnExceptionSelectionView)
                {
                    foreach (Control theSelectionControl in mSelectionsLayout.Controls)
                    {
                        var selectionControl = theSelectionControl as CnExceptionSelectionControl;
                        if (selectionControl != null)
                        {
                            if (selectionControl.Selection?.Characteristic?.Characteristic != null && selectionControl.Selection.Characteristic.Characteristic.getName().Equals(view.Key))
                            {
                                selectionControl.CommandDeserializedHandler(commandProcessor, iEventArgs);
                            }
                        }

                        var structureControl = theSelectionControl as CnExceptionStructureSelectionControl;
                        if (structureControl != null)
                        {
                            if (structureControl.StructureSelection?.Characteristic?.Characteristic != null && structureControl.StructureSelection.Characteristic.Characteristic.getName().Equals(view.Key))
                            {
                                structureControl.CommandDeserializedHandler(commandProcessor, iEventArgs);
                            }
                        }
                    }                    
                }                
            }
        }

        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Registers the two commands once per processor; repeated calls reuse existing
        /// registrations by name.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            CrCommandMultiPropertyChange commandMultiPropertyChange = new CrCommandMultiPropertyChange(commandProcessor);

            if (commandProcessor.GetCommand(commandMultiPropertyChange.Name) == null)
            {
                commandProcessor.AddCommand(commandMultiPropertyChange);
            }

            CnCommandShowValueHelp valueHelpCommand = new CnCommandShowValueHelp(commandProcessor);

            if (commandProcessor.GetCommand(valueHelpCommand.Name) == null)
            {
                commandProcessor.AddCommand(valueHelpCommand);
            }
        }

        #endregion

        /// <summary>
        /// Detaches any handlers that this component added to other components.  Any
        /// subcontrols will also have their handlers removed.  On Closing of this window 
        /// or other component.  Note - predefined handler which are not part of a sole component 
        /// are not included.  I'm generally talking about the Command Handlers and events
        /// handled or generated.
        /// </summary>
        public void RemoveEventHandlers()
        {
            // Only children present in the layout at the time are detached.
            if (mSelectionsLayout == null)
                return;

            foreach (Control theSelectionControl in mSelectionsLayout.Controls)
            {
                if (theSelectionControl is CnExceptionSelectionControl)
                {
                    ((CnExceptionSelectionControl)theSelectionControl).RemoveEventHandlers();
                }
                
                if (theSelectionControl is CnExceptionStructureSelectionControl)
                {
                    ((CnExceptionStructureSelectionControl)theSelectionControl).RemoveEventHandlers();
                }
            }
        }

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
            this.mSelectionLabel = new CnLabel();
            this.mSelectionsLayout = new FlowLayoutPanel();
            this.mNoSelectionsLabel = new CnLabel();
            this.mSelectionsLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSelectionLabel
            // 
            this.mSelectionLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.mSelectionLabel.ImageListKey = "";
            this.mSelectionLabel.Location = new Point(9, 12);
            this.mSelectionLabel.Margin = new Padding(3);
            this.mSelectionLabel.Name = "mSelectionLabel";
            this.mSelectionLabel.Size = new Size(249, 13);
            this.mSelectionLabel.TabIndex = 0;
            this.mSelectionLabel.Text = "Conditional Formatting Applies to:";
            this.mSelectionLabel.TextKey = "lbl.Exc.SelApply";
            // 
            // mSelectionsLayout
            // 
            this.mSelectionsLayout.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.mSelectionsLayout.AutoScroll = true;
            this.mSelectionsLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mSelectionsLayout.Controls.Add(this.mNoSelectionsLabel);
            this.mSelectionsLayout.Location = new Point(3, 28);
            this.mSelectionsLayout.Name = "mSelectionsLayout";
            this.mSelectionsLayout.Size = new Size(278, 220);
            this.mSelectionsLayout.TabIndex = 1;
            // 
            // mNoSelectionsLabel
            // 
            this.mNoSelectionsLabel.Dock = DockStyle.Top;
            this.mNoSelectionsLabel.ImageListKey = "";
            this.mNoSelectionsLabel.Location = new Point(3, 0);
            this.mNoSelectionsLabel.Name = "mNoSelectionsLabel";
            this.mNoSelectionsLabel.Size = new Size(224, 46);
            this.mNoSelectionsLabel.TabIndex = 0;
            this.mNoSelectionsLabel.Text = "No Selections Have Been Defined";
            this.mNoSelectionsLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.mNoSelectionsLabel.TextKey = "lbl.Exc.SelNoSel";
            // 
            // CnExceptionSelectionsControl
            // 
            this.Controls.Add(this.mSelectionsLayout);
            this.Controls.Add(this.mSelectionLabel);
            this.Name = "CnExceptionSelectionsControl";
            this.Size = new Size(281, 251);
            this.mSelectionsLayout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
