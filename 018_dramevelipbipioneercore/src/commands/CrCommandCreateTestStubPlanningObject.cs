/*
 * Builds the source text of a unit test that rebuilds the selected planning function or planning
 * sequence with its current filter and variable values, then puts that text on the clipboard.
 * ExecuteCommand reads the live values first through GetFilterValues and GetVariableValues. It
 * then emits the text in a fixed order: prolog, filter calls (functions only), variable calls,
 * then the epilog that executes the object and closes the test method. After the test method come
 * the definitions of SetVariableInputString and SetFilterInputString, each added only when the
 * emitted calls use it. All Write methods append to one shared StringBuilder, so their call order
 * is the layout of the output.
 */
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandCreateTestStubPlanningObject : CoCommandBase
    {
        public CrCommandCreateTestStubPlanningObject(CoCommandProcessor iCommandProcessor)
          : base((ICoCommandProcessor)iCommandProcessor)
        {
        }

        protected override void Init()
        {
            this.Init("dramevel.ip.bi.pioneer.core.command.debugPlanningObject", -1, "Copy setup for unit test");
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = false;
            this.Visible = true;
            this.VisibleInContextMenu = false;
        }

        protected override bool ExecuteCommand()
        {
            // Any model object that is not a CrPlanningObjectUsage ends the command with false
            // before anything is written.
            if (!(this.CommandContext.FirstView.ModelObject is CrPlanningObjectUsage modelObject))
                return false;
            // Filters are emitted only for planning functions; a planning sequence gets variables
            // only, and the order of the generated synchronize call depends on it as well.
            bool isPlanningFunction = modelObject is CrPlanningFunctionUsage;
            // The refusal goes through ShowMessage, so it is posted with the Success message type
            // and opens the message UI.
            if (!modelObject.IsPlanningObjectReady())
            {
                this.ShowMessage("Refresh and execute the planning object before copying the test setup");
                return false;
            }
            StringBuilder iStringBuilder = new StringBuilder();
            this.WriteProlog(iStringBuilder, modelObject);
            // This list stays null for planning sequences. The later ?.Count test therefore treats
            // it like an empty list and skips the filter helper.
            List<KeyValuePair<string, string>> keyValuePairList = (List<KeyValuePair<string, string>>)null;
            if (isPlanningFunction)
            {
                keyValuePairList = this.GetFilterValues(modelObject.PlanningObject as CrPlanningFunction);
                this.WriteFilter(iStringBuilder, keyValuePairList);
            }
            // Variables are collected for both functions and sequences from the planning object's
            // own variable processor.
            IVariableProcessor variableProcessor = modelObject.PlanningObject.VariableProcessor;
            List<KeyValuePair<string, string>> variableValues = this.GetVariableValues(variableProcessor);
            this.WriteVariables(iStringBuilder, variableValues, isPlanningFunction);
            this.WriteEpilog(iStringBuilder);
            // The helper definitions follow the closing brace written by WriteEpilog. For example,
            // a sequence with two variables gets SetVariableInputString but never
            // SetFilterInputString.
            if (variableValues?.Count > 0)
                this.WriteVariableMethod(iStringBuilder);
            if (keyValuePairList?.Count > 0)
                this.WriteFilterMethod(iStringBuilder);
            Clipboard.SetText(iStringBuilder.ToString());
            this.ShowMessage("Test setup copied to clipboard. Note: you have to execute the PF/PS to get the latest variable and filter values!");
            return true;
        }

        /// <summary>
        /// Every message is posted with the Success type and immediately shows the message UI,
        /// including the not-ready notice.
        /// </summary>
        private void ShowMessage(string message)
        {
            CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, message));
            CrSession.Instance.MessageUi.Show();
        }

        /// <summary>
        /// Walks the Java list by index and skips entries that are not IProcessorVariable. Each
        /// kept entry becomes a pair of technical name and current input string, in the processor's
        /// order. With no input variables, the result is an empty list.
        /// </summary>
        private List<KeyValuePair<string, string>> GetVariableValues(IVariableProcessor variableProcessor)
        {
            List<KeyValuePair<string, string>> variableValues = new List<KeyValuePair<string, string>>();
            java.util.List inputVariables = variableProcessor.getInputVariables();
            for (int index = 0; index < ((java.util.List)inputVariables).size(); ++index)
            {
                if (((java.util.List)inputVariables).get(index) is IProcessorVariable processorVariable)
                    variableValues.Add(new KeyValuePair<string, string>(processorVariable.getTechnicalName(), processorVariable.getInputString()));
            }
            return variableValues;
        }

        /// <summary>
        /// Takes each component of the cartesian product of the effective selection. It keeps a
        /// component only when its characteristic supports a selection state and a characteristic
        /// with the same name exists in the extended characteristics list. A null function, BICS
        /// function or selector returns an empty list.
        /// </summary>
        private List<KeyValuePair<string, string>> GetFilterValues(
          CrPlanningFunction iPlanningFunction)
        {
            List<KeyValuePair<string, string>> filterValues = new List<KeyValuePair<string, string>>();
            dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector selector = iPlanningFunction?.BicsPlanningFunction?.getSelector();
            if (selector == null)
                return filterValues;
            java.util.Iterator iterator = ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)selector.getEffectiveSelection().getCartesianProduct().getComponents()).unmodifiableIterator();
            dramevel.ip.bi.@base.application.@base.IUnmodifiableList characteristicsExt = selector.getCharacteristicsExt();
            while (((java.util.Iterator)iterator).hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)((java.util.Iterator)iterator).next();
                // A failed characteristic lookup yields null, and the == true comparison treats
                // that the same as a characteristic without selection state.
                if (selector.getCharacteristic(((dramevel.ip.bi.@base.application.@base.IObject)component.getInfoObject()).getName())?.supportsSelectionState() == true)
                {
                    for (int index = 0; index < characteristicsExt.size(); ++index)
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)characteristicsExt.get(index);
                        if (((dramevel.ip.bi.@base.application.@base.IObject)characteristic).getName() == ((dramevel.ip.bi.@base.application.@base.IObject)component.getInfoObject()).getName())
                        {
                            filterValues.Add(new KeyValuePair<string, string>(((dramevel.ip.bi.@base.application.@base.IObject)characteristic).getName(), ((dramevel.ip.bi.@base.application.@base.IInputEnabled)component).getInputString()));
                            // Stops at the first name match, so each component adds at most one
                            // pair. Components with no match in characteristicsExt add nothing.
                            break;
                        }
                    }
                }
            }
            return filterValues;
        }

        /// <summary>
        /// Emits the test method header and the environment setup. It also creates a data area
        /// named DEFAULT and a service description typed for a function or a sequence, ending in a
        /// local named planningObject that later emitted lines refer to.
        /// </summary>
        private void WriteProlog(
          StringBuilder stringBuilder,
          CrPlanningObjectUsage planningObjectUsage)
        {
            stringBuilder.AppendLine("public void testPlanningObject()");
            stringBuilder.AppendLine("{");
            stringBuilder.AppendLine("  setEnvironmentOffice(null, ISelectorServiceDescriptionGeneric.__Fields.QUERY);");
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("  IDataAreaServiceDescription dataAreaServiceDesc = (IDataAreaServiceDescription)IDataArea.__Fields.SERVICE_TYPE.createServiceDescription(getApplication());");
            stringBuilder.AppendLine("  dataAreaServiceDesc.setSystemAlias(getSystemAlias().getName());");
            stringBuilder.AppendLine("  dataAreaServiceDesc.setName(\"DEFAULT\");");
            stringBuilder.AppendLine("  pDataArea = (IDataArea)dataAreaServiceDesc.createService(getApplication(), getApplication());");
            stringBuilder.AppendLine();
            if (planningObjectUsage is CrPlanningFunctionUsage)
            {
                stringBuilder.AppendLine("  IPlanningFunctionServiceDescription planningObjectServiceDescription = (IPlanningFunctionServiceDescription)IPlanningFunction.__Fields.SERVICE_TYPE.createServiceDescription(getApplication());");
            }
            else
            {
                stringBuilder.AppendLine("  IPlanningSequenceServiceDescription planningObjectServiceDescription = (IPlanningSequenceServiceDescription)IPlanningSequence.__Fields.SERVICE_TYPE.createServiceDescription(getApplication());");
            }
            // The planning object's name is placed between quotes as it stands.
            stringBuilder.AppendLine("  planningObjectServiceDescription.setName(\"" + planningObjectUsage.PlanningObject.Name + "\");");
            stringBuilder.AppendLine("  planningObjectServiceDescription.setSystemAlias(getSystemAlias().getName());");
            stringBuilder.AppendLine("  planningObjectServiceDescription.setReusable(true);");
            stringBuilder.AppendLine("  planningObjectServiceDescription.setDataArea(pDataArea.getName());");
            if (planningObjectUsage is CrPlanningFunctionUsage)
            {
                stringBuilder.AppendLine("  IPlanningFunction planningObject = (IPlanningFunction)planningObjectServiceDescription.createService(getApplication(), getApplication());");
            }
            else
            {
                stringBuilder.AppendLine("  IPlanningSequence planningObject = (IPlanningSequence)planningObjectServiceDescription.createService(getApplication(), getApplication());");
            }
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Emits one assertTrue line per filter pair, in list order, followed by a blank line even
        /// when the list is empty.
        /// </summary>
        private void WriteFilter(
          StringBuilder stringBuilder,
          List<KeyValuePair<string, string>> filterKeyValuePairs)
        {
            foreach (KeyValuePair<string, string> filterKeyValuePair in filterKeyValuePairs)
                stringBuilder.AppendLine(string.Format("  assertTrue(SetFilterInputString(planningObject, \"{0}\", \"{1}\"));", (object)filterKeyValuePair.Key, (object)filterKeyValuePair.Value));
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Worked example: a function with one variable emits the processor declaration and
        /// assertNotNull, one SetVariableInputString line, then synchronizeStateVariables,
        /// checkValues and submitVariables. A sequence with no variables emits only the
        /// commented-out synchronize hint and returns at the Count check.
        /// </summary>
        private void WriteVariables(
          StringBuilder stringBuilder,
          List<KeyValuePair<string, string>> variableKeyValuePairs,
          bool isPlanningFunction)
        {
            if (variableKeyValuePairs.Count > 0)
            {
                stringBuilder.AppendLine("  IVariableProcessor planningObjectVariableProcessor = planningObject.getVariableProcessor();");
                stringBuilder.AppendLine("  assertNotNull(planningObjectVariableProcessor);");
                stringBuilder.AppendLine();
            }
            // Sequences get the synchronize call only as a commented hint placed before the
            // assignments. Functions get an active call after them.
            if (!isPlanningFunction)
            {
                stringBuilder.AppendLine("// in case you execute the PS for a second time, remove the following comment to call synchronizeStateVariables:");
                stringBuilder.AppendLine("//  planningObjectVariableProcessor.synchronizeStateVariables(); ");
                stringBuilder.AppendLine();
            }
            foreach (KeyValuePair<string, string> variableKeyValuePair in variableKeyValuePairs)
                stringBuilder.AppendLine(string.Format("  assertTrue(SetVariableInputString(planningObjectVariableProcessor, \"{0}\", \"{1}\"));", (object)variableKeyValuePair.Key, (object)variableKeyValuePair.Value));
            // With no variables, nothing further is written: no synchronize, check or submit
            // lines.
            if (variableKeyValuePairs.Count <= 0)
                return;
            if (isPlanningFunction)
            {
                stringBuilder.AppendLine();
                stringBuilder.AppendLine("  planningObjectVariableProcessor.synchronizeStateVariables(); ");
            }
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("  assertTrue(planningObjectVariableProcessor.checkValues()); ");
            stringBuilder.AppendLine("  assertTrue(planningObjectVariableProcessor.submitVariables()); ");
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Closes the test method with an asserted execute of the planning object. The helper
        /// definitions written afterwards sit outside it.
        /// </summary>
        private void WriteEpilog(StringBuilder stringBuilder)
        {
            stringBuilder.AppendLine("  assertTrue(planningObject.execute()); ");
            stringBuilder.AppendLine("}");
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// The emitted helper returns false when the characteristic has no selection state. An
        /// empty input string clears the selection. Otherwise the input is parsed into a new
        /// component list, and the selection's components are replaced only if that parse succeeds.
        /// Its parameter is typed IPlanningFunction, matching filters being emitted only for
        /// functions.
        /// </summary>
        private void WriteFilterMethod(StringBuilder stringBuilder)
        {
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("private bool SetFilterInputString(IPlanningFunction planningFunction, string dimensionName, string inputString)");
            stringBuilder.AppendLine("{");
            stringBuilder.AppendLine("  ICharacteristic characteristic = planningFunction.getSelector().getCharacteristic(dimensionName);");
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("  if (characteristic.supportsSelectionState() == false)");
            stringBuilder.AppendLine("    return false;");
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("  if (string.IsNullOrEmpty(inputString))");
            stringBuilder.AppendLine("  {");
            stringBuilder.AppendLine("    characteristic.getSelectionState().getComponents().clear();");
            stringBuilder.AppendLine("    return true;");
            stringBuilder.AppendLine("  }");
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("  IComponentList componentList = null;");
            stringBuilder.AppendLine("  if (characteristic.getSelectionState().supportsStringInput())");
            stringBuilder.AppendLine("    componentList = characteristic.createSelectionComponentList();");
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("  if (componentList != null && characteristic.supportsSelectionState() && componentList.supportsStringInput() && componentList.setInputString(inputString))");
            stringBuilder.AppendLine("  {");
            stringBuilder.AppendLine("    characteristic.getSelectionState().getComponents().clear();");
            stringBuilder.AppendLine("    characteristic.getSelectionState().getComponents().addAll(componentList.getComponents());");
            stringBuilder.AppendLine("    return true;");
            stringBuilder.AppendLine("  }");
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("  return false;");
            stringBuilder.AppendLine("}");
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// The emitted helper takes the first variable with the given technical name, sets its
        /// input string, and returns the variable's own check result. It returns false if the input
        /// string is rejected.
        /// </summary>
        private void WriteVariableMethod(StringBuilder stringBuilder)
        {
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("private bool SetVariableInputString(IVariableProcessor variableProcessor, string variableName, string inputString)");
            stringBuilder.AppendLine("{");
            stringBuilder.AppendLine("  IProcessorVariable processorVariable = (IProcessorVariable)variableProcessor.getVariablesByTechnicalName(variableName).get(0);");
            stringBuilder.AppendLine("  assertNotNull(processorVariable);");
            stringBuilder.AppendLine("  if (processorVariable.setInputString(inputString))");
            stringBuilder.AppendLine("    return processorVariable.checkValue();");
            stringBuilder.AppendLine();
            stringBuilder.AppendLine("  return false;");
            stringBuilder.AppendLine("}");
            stringBuilder.AppendLine();
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // The command applies only when the first view shows a planning object usage and
            // exactly one view is in context.
            bool applicable = iCommandContext?.FirstView?.ModelObject is CrPlanningObjectUsage && iCommandContext.Views.Count == 1;
            this.Enabled = applicable;
            this.Visible = applicable;
            // This overrides the false that Init assigns, so the entry appears in the context menu
            // whenever the command applies.
            this.VisibleInContextMenu = applicable;
        }
    }
}
