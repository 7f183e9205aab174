/*
 * A WinForms panel for editing a member-based condition: Init reads the condition and query view
 * from a context provider, keeps a receiver for validation and apply, and fills a hierarchy-level
 * drop-down, a measure combo and a structure-member combo from the query view's structures. The
 * two combos are bound to private named properties, so a selection change comes back through the
 * command processor as a multi-property change, which ProcessingFinishedHandler matches by
 * property name before calling Redisplay. Redisplay sets visibility from flags set in Init and
 * copies the condition's chosen structure members into the bound properties. ValidateRules and
 * ApplyRules pass the condition's rules, or a draft rule in simple mode, to the receiver. Entering
 * a combo, or deserializing a command or context, makes the processor recalculate its context
 * around a view that wraps the current condition.
 */
using java.util;
using BiControls.Models;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.selector;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.conditions
{
	/// <summary>
	/// This Control is used to edit the characteristic conditions of the BEx Analyzer Plug-In (ConditionCharacteristic).
	/// </summary>
	public class CnMemberBasedConditionControl : UserControl, ICnCommandEnabledControl
	{
          /// <summary>
          /// Taken from the provider in Init; stays null if Init got no provider or receiver, and
          /// then Redisplay and ApplyRules do nothing.
          /// </summary>
          private CrMemberBasedCondition mCondition;
          private CrQueryView mQueryView;
          /// <summary>
          /// Set in Init only when the condition already has a key figure in its filter; the
          /// measure combo then holds one fixed text entry instead of structure members.
          /// </summary>
          private bool mWithKyf = false;
          /// <summary>
          /// Set when a key-figure structure was found; with mWithKyf it decides whether Redisplay
          /// shows the measure combo.
          /// </summary>
          private bool mWithKyfStructure = false;
          /// <summary>
          /// Set when a structure without key figures was found; decides whether Redisplay shows
          /// the second structure combo and its label.
          /// </summary>
          private bool mWithCharStructure = false;

          /// <summary>
          /// Bound to mComboMeasure; its Name is what ProcessingFinishedHandler compares against
          /// the properties of a finished command.
          /// </summary>
          private CrPropertyBICSBase mPropertyKyfStructureMember;
          /// <summary>
          /// Bound to mCombo2Structure; matched by Name in the same way as the key-figure property.
          /// </summary>
          private CrPropertyBICSBase mPropertyCharStructureMember;

          private ICrSelectorConditionContextProvider mProvider;
          private ICrSelectorConditionReceiver mReceiver;
          /// <summary>
          /// Created only when the level drop-down is set up in Init; ApplyRules reads the chosen
          /// hierarchy level from it and sends null when it is unset.
          /// </summary>
          private ICrSelectorCharacteristic mSelectorCharacteristic = null;

          /// <summary>
          /// Needed by Control_Enter and the deserialization handlers; the handlers call Equals on
          /// it, so it must be assigned before those events arrive.
          /// </summary>
          private CoCommandProcessor mControlCommandProcessor;

          /// <summary> 
          /// Required designer variable.
          /// </summary>
          private System.ComponentModel.IContainer components;

        private CnLabel mLabelMeasure;
        private CnCommandComboBox mComboMeasure;
        private CnSelectorHierarchyLevelDropDown mComboLevel;
        private CnLabel mLabelLevel;
        private CnConditionRulesControl mRulesControl;
        private CnLabel mLabel2Structure;
        private CnCommandComboBox mCombo2Structure;
        private SplitContainer mSplitContainer;
        private CnSeparatorLabel mDefinitionLabel;
        private CnSeparatorLabel mSettingsLabel;

        /// <summary>
        /// Public constructor
        /// </summary>
        public CnMemberBasedConditionControl()
        {
            // Must run first: the combos are created here, and the designer sets their Property to
            // null, which the next lines replace with the named properties.
            InitializeComponent();
            mPropertyKyfStructureMember = new CrPropertyBICSBase();
            mPropertyKyfStructureMember.Name = "_KyfStructureMember";
            mComboMeasure.Property = mPropertyKyfStructureMember;
            mPropertyCharStructureMember = new CrPropertyBICSBase();
            mPropertyCharStructureMember.Name = "_CharStructureMember";
            mCombo2Structure.Property = mPropertyCharStructureMember;
            //Don't use the default style in BEx!
            mComboMeasure.FlatStyle = FlatStyle.System;
            mCombo2Structure.FlatStyle = FlatStyle.System;

        }

          /// <summary>
          /// Returns false only when the provider or receiver is null. A null condition or query
          /// view still returns true but leaves every combo empty. Redisplay runs on every path.
          /// </summary>
          public bool Init(ICrSelectorConditionContextProvider iContextProvider, ICrSelectorConditionReceiver iContextReceiver)
          {
               bool retVal = true;
               mProvider = iContextProvider;
               mReceiver = iContextReceiver;
               if (mProvider == null || mReceiver == null)
               {
                    retVal = false;
               }
               else
               {
                    mCondition = mProvider.Condition;
                    mQueryView = mProvider.QueryView;
                    // Disabled by default; only the hierarchy branch below enables it, so
                    // conditions without level restriction or without an assigned hierarchy show
                    // no usable level choice.
                    mComboLevel.Enabled = false;
                    if (mCondition != null && mQueryView != null)
                    {
                         //Init the level display
                         if (mCondition.SupportsLevelRestriction && mCondition.QvCharacteristic != null && mCondition.QvCharacteristic.isHierarchyAssigned())
                         {
                              mComboLevel.Enabled = true;
                              mComboLevel.Visible = true;
                              mLabelLevel.Visible = true;
                              // The wrapper from the query view is cast to ICrCharacteristic, so
                              // the selector model can be built from it.
                              ICrCharacteristic characteristic = (ICrCharacteristic)mQueryView.GetBicsWrapper(mCondition.QvCharacteristic);
                              mSelectorCharacteristic = CrSelectorModelFactory.CreateSelectorCharacteristic(characteristic);
                              mComboLevel.Characteristic = mSelectorCharacteristic;
                              // The first level is the default selection. The loop below replaces
                              // it only when the condition's stored level equals one of the items;
                              // otherwise the first level stays selected.
                              if (mComboLevel.Items.Count > 0)
                              {
                                   mComboLevel.SelectedIndex = 0;
                                   CrSelectorHierarchyLevel selectorHierarchyLevel = (CrSelectorHierarchyLevel)mComboLevel.SelectedItem;
                              }

                              if (mCondition.LevelSelection.Level != null)
                              {
                                   foreach (CrSelectorHierarchyLevel level in mComboLevel.Items)
                                   {
                                        if (level.Equals(mCondition.LevelSelection.Level))
                                        {
                                             mComboLevel.SelectedItem = level;
                                             break;
                                        }
                                   }
                              }
                         }

                         //Init the combos for switching between kyfs
                         if (mCondition.HasKeyfInFilter)
                         {
                              // A key figure fixed in the filter is shown as a single text entry,
                              // and the structure branches below are skipped, so mWithKyfStructure
                              // and mWithCharStructure stay false.
                              mWithKyf = true;
                              mComboMeasure.Items.Add(mCondition.GetKeyfigureText());
                              mComboMeasure.SelectedItem = mComboMeasure.Items[0];
                         }
                         else
                         {
                              mComboMeasure.Items.Clear();
                              //KyF from kyf structure
                              List<IQvStructureMember> kyfMembers = GetMembers(mProvider.QueryView.QueryView, true);
                              if (kyfMembers != null)
                              {
                                   mWithKyfStructure = true;
                                   // Starts with a null value that acts as a marker meaning
                                   // nothing is chosen yet; AssignFrom fills it from the first
                                   // member that qualifies.
                                   CrPropertyBicsBaseWithoutLineBreak selectedKyf = new CrPropertyBicsBaseWithoutLineBreak(new CrPropertyBICSBase(), null);
                                   foreach (IQvStructureMember member in kyfMembers)
                                   {
                                        CrPropertyBicsBaseWithoutLineBreak kyfToAdd = new CrPropertyBicsBaseWithoutLineBreak(new CrPropertyBICSBase(), mQueryView.GetBicsWrapper(member));
                                        // In simple mode with exactly one rule, the member equal
                                        // to that rule's key-figure structure selection is chosen.
                                        // In every other case the first member is chosen. If
                                        // simple mode finds no equal member, nothing is chosen.
                                        if (IsSimpleConditionMode() && mCondition.Rules.Count == 1)
                                        {
                                             //Select the kyf for which the simple condition was defined
                                             CrQvCharacteristicMember kyfProperties = mCondition.Rules[0].KyfStructureSelection.QvStructureMember;
                                             if (member.Equals(kyfProperties.CharacteristicMember))
                                             {
                                                  selectedKyf.AssignFrom(kyfToAdd);
                                             }
                                        }
                                        else
                                        {
                                             if (selectedKyf.CrBICSBaseValue == null) //In other cases just select the first item in list
                                             {
                                                  selectedKyf.AssignFrom(kyfToAdd);
                                             }
                                        }
                                        // Every member is added, whether or not it was chosen, so
                                        // the combo order matches the structure's member order.
                                        mComboMeasure.Items.Add(kyfToAdd);
                                   }

                                   // The condition's key-figure member is overwritten only when
                                   // one was chosen, so an unmatched simple rule keeps the
                                   // condition's existing value.
                                   if (selectedKyf.CrBICSBaseValue != null)
                                   {
                                        mCondition._KyfStructureMember.CrBICSBaseValue = selectedKyf.CrBICSBaseValue;
                                   }
                              }

                              mCombo2Structure.Items.Clear();
                              //Measure from char structure
                              List<IQvStructureMember> charMembers = GetMembers(mProvider.QueryView.QueryView, false);
                              if (charMembers != null)
                              {
                                   mWithCharStructure = true;
                                   // The localized entry is appended after any key-figure members,
                                   // and Items[0] is then selected. With members kf1, kf2 and kf3
                                   // the items are kf1, kf2, kf3 and the text, so kf1 is selected;
                                   // with no key-figure structure the text is selected.
                                   mComboMeasure.Items.Add(CoLanguageOptions.GetLocalizedText("lbl.con.BasedOnFix", "Based Measure in Filter"));
                                   mComboMeasure.SelectedItem = mComboMeasure.Items[0];
                                   CrPropertyBicsBaseWithoutLineBreak lSelectedMember = new CrPropertyBicsBaseWithoutLineBreak(new CrPropertyBICSBase(), null);
                                   foreach (IQvStructureMember member in charMembers)
                                   {
                                        CrPropertyBicsBaseWithoutLineBreak memberToAdd = new CrPropertyBicsBaseWithoutLineBreak(new CrPropertyBICSBase(), mQueryView.GetBicsWrapper(member));
                                        // The first structure member becomes the default
                                        // selection; later members are only added.
                                        if (lSelectedMember.CrBICSBaseValue == null) //In other cases just select the first item in list
                                        {
                                             lSelectedMember.AssignFrom(memberToAdd);
                                        }
                                        mCombo2Structure.Items.Add(memberToAdd);
                                   }

                                   // Assigned unconditionally, unlike the key-figure case: an
                                   // empty member list sets the condition's member to null.
                                   mCondition._CharStructureMember.CrBICSBaseValue = lSelectedMember.CrBICSBaseValue;
                              }
                         }
                         //Fill Values
                         mRulesControl.Init(mCondition, false);
                    }
               }
               // Runs even when Init failed; mCondition is then null and Redisplay does nothing.
               Redisplay();
               return retVal;
          }

          /// <summary>
          /// Only copies values into the bound properties and toggles visibility; it never adds or
          /// removes combo items, which only Init fills.
          /// </summary>
          private void Redisplay()
          {
               if (mCondition != null)
               {
                    // A key figure in the filter and a key-figure structure both show the measure
                    // combo, so its label can read "Based on Measure" in either case.
                    if (mWithKyfStructure || mWithKyf)
                    {
                         mComboMeasure.Visible = true;
                         mLabelMeasure.Visible = true;
                         if (mCondition._KyfStructureMember != null)
                         {
                              mPropertyKyfStructureMember.CrBICSBaseValue = mCondition._KyfStructureMember.CrBICSBaseValue;
                         }
                    }
                    else
                    {
                         mComboMeasure.Visible = false;
                         mLabelMeasure.Visible = false;
                    }
                    // When a characteristic structure exists and a member is set, the measure
                    // combo is shown even without key figures; it then holds only the fixed text
                    // entry added in Init.
                    if (mWithCharStructure)
                    {
                         mCombo2Structure.Visible = true;
                         mLabel2Structure.Visible = true;
                         if (mCondition._CharStructureMember != null)
                         {
                              mLabelMeasure.Visible = true;
                              mComboMeasure.Visible = true;
                              mPropertyCharStructureMember.CrBICSBaseValue = mCondition._CharStructureMember.CrBICSBaseValue;
                         }
                    }
                    else
                    {
                         mCombo2Structure.Visible = false;
                         mLabel2Structure.Visible = false;
                    }
                    // Replaces the accessible name the designer set: the localized Settings text,
                    // a line break and padding are put before the measure label text.
                    mComboMeasure.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Con.Settings", "Settings") + " " +
                                                   Environment.NewLine + "                                                " +
                                                   CoLanguageOptions.GetLocalizedText("lbl.Con.BasedMeasure", "Based on Measure:");
               }
          }


          /// <summary>
          /// Reads through the condition's own query view, so mCondition must be set before this is
          /// called.
          /// </summary>
          private bool IsSimpleConditionMode()
          {
               return mCondition.QueryView.QueryView.supportsSimpleConditions();
          }


          /// <summary>
          /// Receives the kyf structure from the query view
          /// </summary>
          /// <param name="iQueryView">The query view</param>
          /// <returns>The items to be added to the rule panel</returns>
          private List<IQvStructureMember> GetMembers(IQueryView iQueryView, bool iKyf)
          {
               // Returns null when there is no matching structure, when it has no member list or
               // when the list gives no iterator. Otherwise the list keeps member order and skips
               // any member equal to one already taken, so [a, b, a] gives [a, b].
               IQvStructure kyfStructure = null;
               List<IQvStructureMember> kyfValueSelections = null;
               IQvStructureMember kyfMember = null;

               kyfStructure = GetStructure(iQueryView, iKyf);
               if (kyfStructure != null)
               {
                    List members = kyfStructure.getMembers();
                    if (members != null)
                    {
                         Iterator iterator = members.iterator();
                         if (iterator != null)
                         {
                              kyfValueSelections = new List<IQvStructureMember>();
                              while (iterator.hasNext())
                              {
                                   kyfMember = (IQvStructureMember)iterator.next();
                                   // Contains uses Equals on each member, so the check grows with
                                   // the list; duplicates by Equals are dropped, not counted.
                                   if (!kyfValueSelections.Contains(kyfMember))
                                   {
                                        kyfValueSelections.Add(kyfMember);
                                   }
                              }
                         }
                    }
               }
               return kyfValueSelections;
          }


          /// <summary>
          /// Gets the kyf structure from the query view
          /// </summary>
          /// <param name="iQv">The query view</param>
          /// <param name="iKyf">Only kyf structures</param>
          /// <returns>The rows Qv structure</returns>
          private IQvStructure GetStructure(IQueryView iQv, bool iKyf)
          {
               // Returns the first structure whose containsKeyfigures result matches the request.
               // With structures [characteristics, key figures], iKyf true returns index 1 and
               // false returns index 0. Returns null for a null query view or when nothing
               // matches.
               IQvStructure kyfStructure = null;
               IQvStructure returnValue = null;
               if (iQv != null)
               {
                    for (int i = 0; i < iQv.countStructures(); i++)
                    {
                         kyfStructure = iQv.getStructure(i);
                         if (iKyf) //We search the kyf structure
                         {
                              if (kyfStructure.containsKeyfigures())
                              {
                                   returnValue = kyfStructure;
                                   break;
                              }
                         }
                         else //We search the characteristic structure
                         {
                              if (!kyfStructure.containsKeyfigures())
                              {
                                   returnValue = kyfStructure;
                                   break;
                              }
                         }
                    }
               }
               return returnValue;
          }

          #region ICrCommandEnabledControl

          /// <summary>
          /// Wired in the designer to the Enter event of all three combos. It runs as a session
          /// user action with a wait cursor and gives the processor a one-view context wrapping the
          /// current condition.
          /// </summary>
          void Control_Enter(object sender, EventArgs e)
          {
               CnSession.Instance.DoControlUserAction(this, delegate ()
               {
                    if (ControlCommandProcessor != null && mCondition != null)
                    {
                         CnConditionEditorView view = new CnConditionEditorView();
                         view.ModelObject = mCondition;
                         List<ICoSelectable> views = new List<ICoSelectable>();
                         views.Add(view);
                         ControlCommandProcessor.CalculateContext(views);
                    }
               }, CoUseWaitCursorEnum.Yes);
          }

          #endregion

          #region ICnCondition

          /// <summary>
          /// Validate the rules before applying. The modal dialog contains this user control is 
          /// used to detect wether a condition is created or edited, depending on the result of 
          /// the invoke of this method, the dialog is closed or not.
          /// This control is editing.
          /// </summary>
          /// <returns>If the validation is passed, return true; otherwise return false.</returns>
          public bool ValidateRules()
          {
               // With no receiver, validation always passes, so the dialog can close.
               bool retVal = true;
               if (mReceiver == null)
               {
                    // In simple mode the rule list is never validated directly: a draft rule from
                    // the rules control is validated on its own with the Or operator.
                    retVal = true;
               }
               else if (IsSimpleConditionMode())
               {
                    //Transform point conditions
                    CrConditionRule newCondition = mRulesControl.CreateDraftConditionRule();
                    List<CrConditionRule> rules = new List<CrConditionRule>();
                    rules.Add(newCondition);
                    retVal = mReceiver.validateRulesBeforeApply(rules, CreConditionRuleOperator.Or);
                    // Both checks must pass; a valid draft still fails while the rules control
                    // reports its add-rule button disabled.
                    retVal &= mRulesControl.AddRuleButtonEnabled();
               }
               else
               {
                    // Outside simple mode the condition's full rule list is checked with the
                    // operator chosen on the condition.
                    retVal = mReceiver.validateRulesBeforeApply(mCondition.Rules, mCondition.RuleOperator.RuleOperatorValue);
               }
               return retVal;
          }

          /// <summary>
          /// Create a draft condition rule from that the current user control holds. This method is
          /// invoked to add a new rule before applying.
          /// </summary>
          /// <returns>A draft condition rule from this control.</returns>
          public CrConditionRule CreateDraftConditionRule()
          {
               // Delegates entirely to the rules control; this panel adds no structure or level
               // data to the draft.
               return mRulesControl.CreateDraftConditionRule();
          }

          /// <summary>
          /// Tell the outside that the condition rules or the condition rule operator should be applied.
          /// </summary>
          public void ApplyRules()
          {
               // Stays null unless Init set up the level drop-down, so conditions without a
               // hierarchy apply rules with no level.
               CrSelectorHierarchyLevel hierarchyLevel = null;
               if (mSelectorCharacteristic != null)
               {
                    hierarchyLevel = mSelectorCharacteristic.HierarchyLevel;
               }
               if (mCondition != null && mReceiver != null)
               {
                    // Nothing is sent when Init did not get a condition or receiver.
                    mReceiver.applyRules(mCondition.Rules, hierarchyLevel, mCondition.RuleOperator.RuleOperatorValue);
               }
          }

          #endregion
          #region ICnCommandEnabledControl Members

          /// <summary>
          /// Assign the command processor
          /// </summary>
          public CoCommandProcessor ControlCommandProcessor
          {
               get
               {
                    return mControlCommandProcessor;
               }
               set
               {
                    mControlCommandProcessor = value;
               }
          }

          /// <summary>
          /// Updates the needed forms if a command has been fired
          /// </summary>
          public void ProcessingFinishedHandler(Object sender, CoProcessingFinishedEventArgs eventArgs)
          {
               // Only events from this control's own processor and only multi-property change
               // commands are looked at. A change is relevant when any source property has the
               // same Name as one of the two bound properties; then the display is refreshed once.
               bool fireUpdateLayout = false;
               if (sender.Equals(ControlCommandProcessor))
               {
                    if (eventArgs.Command is CrCommandMultiPropertyChange)
                    {
                         foreach (CoPropertyBase sourceProp in ((CrCommandMultiPropertyChange)eventArgs.Command).SourceProperties)
                         {
                              if (sourceProp.Name.Equals(mPropertyKyfStructureMember.Name) ||
                                  sourceProp.Name.Equals(mPropertyCharStructureMember.Name))
                              {
                                   fireUpdateLayout = true;
                                   break;
                              }
                         }
                    }
                    if (fireUpdateLayout)
                    {
                         //The condition switched between kyfs of the structure
                         //Redisplay the changed conditions
                         Redisplay();
                    }
               }
          }

          public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
          {
               // Only commands from this control's processor that carry a context rebuild the
               // context; ControlCommandProcessor must be assigned, because Equals is called on
               // it.
               if (ControlCommandProcessor.Equals(commandProcessor)
                    && iEventArgs.Command != null
                    && iEventArgs.Command.CommandContext != null)
               {
                    RecreateContext(iEventArgs.Command.CommandContext);
               }
          }
          /// <summary>
          /// render the view again.
          /// </summary>
          public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs iEventArgs)
          {
               // Same filter as for commands, but the deserialized context itself is used.
               if (ControlCommandProcessor.Equals(commandProcessor)
                    && iEventArgs.Context != null)
               {
                    RecreateContext(iEventArgs.Context);
               }
          }

          /// <summary>
          /// The deserialized views are not reused: for each condition editor view found, a fresh
          /// view bound to the current condition is passed to the processor. Two such views in the
          /// context mean two recalculations.
          /// </summary>
          private void RecreateContext(CoCommandContext iContext)
          {
               if (iContext.Views != null)
               {
                    foreach (ICoSelectable wSel in iContext.Views)
                    {
                         if (wSel is CnConditionEditorView)
                         {
                              CnConditionEditorView view = new CnConditionEditorView();
                              view.ModelObject = mCondition;
                              List<ICoSelectable> views = new List<ICoSelectable>();
                              views.Add(view);
                              ControlCommandProcessor.CalculateContext(views);
                         }
                    }
               }
          }

          /// <summary>
          /// Standard method for adding commands to the commandprocessor
          /// </summary>
          public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
          {
               // The command is registered by name only once per processor, so repeated calls for
               // the same processor add no duplicates.
               CrCommandMultiPropertyChange lCmdMultiPropertyChange = new CrCommandMultiPropertyChange(commandProcessor);
               if (commandProcessor.GetCommand(lCmdMultiPropertyChange.Name) == null)
               {
                    commandProcessor.AddCommand(lCmdMultiPropertyChange);
               }

          }

          /// <summary>
          /// Removes all event handlers for the command - framework
          /// </summary>
          public void RemoveEventHandlers()
          {
               // Removing a newly built delegate works because delegates compare equal by target
               // and method. The rules control removes its own handlers.
               if (ControlCommandProcessor != null)
               {
                    ControlCommandProcessor.ProcessingFinished -= new CoCommandProcessor.ProcessingFinishedEventHandler(ProcessingFinishedHandler);
               }
               if (mRulesControl != null)
               {
                    mRulesControl.RemoveEventHandlers();
               }
          }

          #endregion

          /// <summary>
          /// Clean up any resources being used.
          /// </summary>
          protected override void Dispose(bool disposing)
          {
               // Only the designer components container is disposed here; child controls are
               // disposed by the base class.
               if (disposing && (components != null))
               {
                    components.Dispose();
               }
               base.Dispose(disposing);
          }

          #region Component Designer generated code

          /// <summary>
          /// Required method for Designer support - do not modify
          /// the contents of this method with the code editor.
          /// </summary>
          private void InitializeComponent()
          {
               this.mSplitContainer = new System.Windows.Forms.SplitContainer();
               this.mCombo2Structure = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox();
               this.mComboMeasure = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox();
               this.mLabelMeasure = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
               this.mLabel2Structure = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
               this.mComboLevel = new dramevel.ip.bi.pioneer.controls.selector.CnSelectorHierarchyLevelDropDown();
               this.mLabelLevel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
               this.mRulesControl = new dramevel.ip.bi.pioneer.controls.conditions.CnConditionRulesControl();
               this.mDefinitionLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel();
               this.mSettingsLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnSeparatorLabel();
               this.mSplitContainer.Panel1.SuspendLayout();
               this.mSplitContainer.Panel2.SuspendLayout();
               this.mSplitContainer.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.mCombo2Structure)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.mComboMeasure)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.mComboLevel)).BeginInit();
               this.SuspendLayout();
               // 
               // mSplitContainer
               // 
               this.mSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
               this.mSplitContainer.Location = new System.Drawing.Point(0, 30);
               this.mSplitContainer.Name = "mSplitContainer";
               // 
               // mSplitContainer.Panel1
               // 
               this.mSplitContainer.Panel1.Controls.Add(this.mCombo2Structure);
               this.mSplitContainer.Panel1.Controls.Add(this.mComboMeasure);
               this.mSplitContainer.Panel1.Controls.Add(this.mLabelMeasure);
               this.mSplitContainer.Panel1.Controls.Add(this.mLabel2Structure);
               // 
               // mSplitContainer.Panel2
               // 
               this.mSplitContainer.Panel2.Controls.Add(this.mComboLevel);
               this.mSplitContainer.Panel2.Controls.Add(this.mLabelLevel);
               this.mSplitContainer.Size = new System.Drawing.Size(294, 86);
               this.mSplitContainer.SplitterDistance = 147;
               this.mSplitContainer.TabIndex = 0;
               this.mSplitContainer.TabStop = false;
               // 
               // mCombo2Structure
               // 
               this.mCombo2Structure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
               this.mCombo2Structure.ControlCommandProcessor = null;
               this.mCombo2Structure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.mCombo2Structure.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
               this.mCombo2Structure.Location = new System.Drawing.Point(4, 59);
               this.mCombo2Structure.MaxDropDownItems = 100;
               this.mCombo2Structure.Name = "mCombo2Structure";
               this.mCombo2Structure.Property = null;
               this.mCombo2Structure.Size = new System.Drawing.Size(137, 21);
               this.mCombo2Structure.TabIndex = 1;
               this.mCombo2Structure.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes;
               this.mCombo2Structure.Enter += new System.EventHandler(this.Control_Enter);
               // 
               // mComboMeasure
               // 
               this.mComboMeasure.AccessibleName = CoLanguageOptions.GetLocalizedText("lbl.Con.BasedMeasure", "Based on Measure:");
               this.mComboMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
               this.mComboMeasure.ControlCommandProcessor = null;
               this.mComboMeasure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.mComboMeasure.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
               this.mComboMeasure.Location = new System.Drawing.Point(4, 19);
               this.mComboMeasure.MaxDropDownItems = 100;
               this.mComboMeasure.Name = "mComboMeasure";
               this.mComboMeasure.Property = null;
               this.mComboMeasure.Size = new System.Drawing.Size(137, 21);
               this.mComboMeasure.TabIndex = 0;
               this.mComboMeasure.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.Yes;
               this.mComboMeasure.Enter += new System.EventHandler(this.Control_Enter);
               // 
               // mLabelMeasure
               // 
               this.mLabelMeasure.AutoSize = true;
               this.mLabelMeasure.ImageListKey = "";
               this.mLabelMeasure.Location = new System.Drawing.Point(4, 3);
               this.mLabelMeasure.Name = "mLabelMeasure";
               this.mLabelMeasure.Size = new System.Drawing.Size(99, 13);
               this.mLabelMeasure.TabIndex = 0;
               this.mLabelMeasure.Text = "Based on Measure:";
               this.mLabelMeasure.TextKey = "lbl.Con.BasedMeasure";
               // 
               // mLabel2Structure
               // 
               this.mLabel2Structure.AutoSize = true;
               this.mLabel2Structure.ImageListKey = "";
               this.mLabel2Structure.Location = new System.Drawing.Point(4, 43);
               this.mLabel2Structure.Name = "mLabel2Structure";
               this.mLabel2Structure.Size = new System.Drawing.Size(131, 13);
               this.mLabel2Structure.TabIndex = 0;
               this.mLabel2Structure.Text = "And on Structure Member:";
               this.mLabel2Structure.TextKey = "lbl.Con.Based2Structure";
               // 
               // mComboLevel
               // 
               this.mComboLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
               this.mComboLevel.Characteristic = null;
               this.mComboLevel.ControlCommandProcessor = null;
               this.mComboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
               this.mComboLevel.DropDownWidth = 137;
               this.mComboLevel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
               this.mComboLevel.Location = new System.Drawing.Point(3, 19);
               this.mComboLevel.MaxDropDownItems = 100;
               this.mComboLevel.Name = "mComboLevel";
               this.mComboLevel.Size = new System.Drawing.Size(137, 21);
               this.mComboLevel.TabIndex = 0;
               this.mComboLevel.Visible = false;
               this.mComboLevel.Enter += new System.EventHandler(this.Control_Enter);
               // 
               // mLabelLevel
               // 
               this.mLabelLevel.AutoSize = true;
               this.mLabelLevel.ImageListKey = "";
               this.mLabelLevel.Location = new System.Drawing.Point(3, 3);
               this.mLabelLevel.Name = "mLabelLevel";
               this.mLabelLevel.Size = new System.Drawing.Size(62, 13);
               this.mLabelLevel.TabIndex = 0;
               this.mLabelLevel.Text = "From Level:";
               this.mLabelLevel.TextKey = "lbl.Con.Level";
               this.mLabelLevel.Visible = false;
               // 
               // mRulesControl
               // 
               this.mRulesControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
               this.mRulesControl.ControlCommandProcessor = null;
               this.mRulesControl.Location = new System.Drawing.Point(0, 136);
               this.mRulesControl.Name = "mRulesControl";
               this.mRulesControl.Size = new System.Drawing.Size(294, 266);
               this.mRulesControl.TabIndex = 1;
               // 
               // mDefinitionLabel
               // 
               this.mDefinitionLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
               this.mDefinitionLabel.Gap = 5;
               this.mDefinitionLabel.ImageListKey = "";
               this.mDefinitionLabel.Location = new System.Drawing.Point(4, 119);
               this.mDefinitionLabel.Name = "mDefinitionLabel";
               this.mDefinitionLabel.Size = new System.Drawing.Size(287, 14);
               this.mDefinitionLabel.TabIndex = 0;
               this.mDefinitionLabel.Text = "Definition";
               this.mDefinitionLabel.TextKey = "lbl.Con.Definition";
               // 
               // mSettingsLabel
               // 
               this.mSettingsLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
               this.mSettingsLabel.Gap = 5;
               this.mSettingsLabel.ImageListKey = "";
               this.mSettingsLabel.Location = new System.Drawing.Point(4, 13);
               this.mSettingsLabel.Name = "mSettingsLabel";
               this.mSettingsLabel.Size = new System.Drawing.Size(287, 14);
               this.mSettingsLabel.TabIndex = 0;
               this.mSettingsLabel.Text = "Settings";
               this.mSettingsLabel.TextKey = "lbl.Con.Settings";
               // 
               // CnMemberBasedConditionControl
               // 
               this.Controls.Add(this.mSettingsLabel);
               this.Controls.Add(this.mSplitContainer);
               this.Controls.Add(this.mDefinitionLabel);
               this.Controls.Add(this.mRulesControl);
               this.Name = "CnMemberBasedConditionControl";
               this.Size = new System.Drawing.Size(294, 402);
               this.mSplitContainer.Panel1.ResumeLayout(false);
               this.mSplitContainer.Panel1.PerformLayout();
               this.mSplitContainer.Panel2.ResumeLayout(false);
               this.mSplitContainer.Panel2.PerformLayout();
               this.mSplitContainer.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.mCombo2Structure)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.mComboMeasure)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.mComboLevel)).EndInit();
               this.ResumeLayout(false);

        }

		#endregion
	}
}
