/*
 * Applies planning configuration entries to the selected planning object usages as an undoable
 * multi-property change. ExecuteCommand takes its target models from the command context when none
 * were supplied, and builds the undo text from the first entry. For each source property and each
 * target model, it preserves the plan config, writes the value into the model's property, and
 * records model keys and detached cloned properties in the inherited undo and redo lists.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.commands
{
    [System.Serializable]
    internal class EaCommandPlanPropertyChange : CrCommandMultiPropertyChange
    {
        public EaCommandPlanPropertyChange(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.PlanPropertyChange",
                                                             "Planning Property Changed");
            Init("dramevel.ip.bi.pioneer.excel.commands.changePlanProperty", -1, text);
        }

        /// <summary>
        /// Visible is false, so the command is only used programmatically through its name.
        /// </summary>
        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = false;
        }

        /// <summary>
        /// Returns true without recording anything when there are no target models. Returns false
        /// when the entry lacks its variable or characteristic.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (mTargetModels == null || mTargetModels.Count < 1)
            {
                FindModelList(CommandContext);
            }

            if (mTargetModels == null || mTargetModels.Count <= 0)
            {
                return true;
            }

            // New lists on each execution keep records from an earlier run from mixing in.
            mTargetModelsSerializedForUndo = new List<CoModelFactoryInfo>();
            mTargetModelsSerializedForRedo = new List<CoModelFactoryInfo>();
            mPropertiesUndoSerialized = new List<CoPropertyBase>();
            mPropertiesRedoSerialized = new List<CoPropertyBase>();

            foreach (CoPropertyBase property in mSourceProperties)
            {
                // The cast gives null for values that are not CrPlanningConfigEntry.
                var pcEntry = property.Value as CrPlanningConfigEntry;

                // The text is built once, from the first property. For example, a characteristic
                // with text "Region" and cell reference "B4" gives "Region: B4".
                if (string.IsNullOrEmpty(TextUndoRedo))
                {
                    if ((pcEntry.IsVariableEntry && pcEntry.Variable == null) || (!pcEntry.IsVariableEntry && pcEntry.Characteristic == null))
                    {
                        return false;
                    }

                    string pcName = pcEntry.IsVariableEntry ? pcEntry.Variable.getText() : pcEntry.Characteristic.getText();
                    string pcValue;

                    if (pcEntry.ReferenceType == CrPlanningConfigEntry.CreReferenceType.Cell)
                    {
                        pcValue = pcEntry.CellReference;
                    }
                    else
                    {
                        // Typed input takes priority; the component list string is used only when
                        // the input is empty.
                        pcValue = !string.IsNullOrEmpty(pcEntry.InputValue) ? pcEntry.InputValue : pcEntry.ComponentListInputString;
                    }

                    property.Text = pcName;
                    TextUndoRedo = pcName + ": " + pcValue;
                }

                foreach (ICoModel model in mTargetModels)
                {
                    if (model is CrPlanningObjectUsage usage)
                    {
                        usage.PreservePlanConfig(property.Value as CrPlanningConfigEntry);
                    }

                    CoPropertyBase orgProperty = EaSession.Instance.PropertyHelper.GetProperty(model, property.Name);
                    if (orgProperty != null)
                    {
                        // The clones are taken before the value is set, so origProperty keeps the
                        // old value for undo and clonedProperty the new one for redo.
                        var origProperty = (CoPropertyBase)orgProperty.Clone();
                        var clonedProperty = (CoPropertyBase)property.Clone();

                        // One model entry per changed property keeps the model lists index-aligned
                        // with the property lists; each entry stores the key and the
                        // assembly-qualified type name.
                        CoModelFactoryInfo modelInfo = new CoModelFactoryInfo(model.Key.StringValue, model.GetType().AssemblyQualifiedName);
                        mTargetModelsSerializedForRedo.Add(modelInfo);

                        //set value
                        orgProperty.Value = property.Value;

                        modelInfo = new CoModelFactoryInfo(model.Key.StringValue, model.GetType().AssemblyQualifiedName);
                        mTargetModelsSerializedForUndo.Add(modelInfo);

                        // Clearing Owner detaches the stored copies from the live model.
                        origProperty.Owner = null;
                        clonedProperty.Owner = null;

                        // For CrPropertyBICSBase properties, both copies are stored without a
                        // value.
                        if (origProperty is CrPropertyBICSBase)
                        {
                            origProperty.Value = null;
                            clonedProperty.Value = null;
                        }

                        mPropertiesRedoSerialized.Add(clonedProperty);
                        mPropertiesUndoSerialized.Add(origProperty);
                    }
                }
            }

            // Cleared so the next execution resolves its targets from the context again.
            mTargetModels = null;

            return true;
        }
    }
}
