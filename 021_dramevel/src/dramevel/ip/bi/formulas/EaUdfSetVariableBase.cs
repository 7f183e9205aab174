using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Represents a base class for SAPSetPlanParameter and SAPSetAnPassParameter.
    /// </summary>
    [Serializable]
    public abstract class EaUdfSetVariableBase : EaUdfBase
    {
        /// <summary>
        /// Data provider key.
        /// </summary>
        protected EaStringParameter _dpKey;

        /// <summary>
        /// Prompt key.
        /// </summary>
        protected EaStringParameter _promptKey;

        /// <summary>
        /// Prompt value.
        /// </summary>
        protected EaStringParameter _promptValue;

        /// <summary>
        /// Prompt input type (when passed as ALL).
        /// </summary>
        protected EaStringParameter _promptInputType;

        /// <summary>
        /// The all constant.
        /// </summary>
        protected const string All = "ALL";

        /// <summary>
        /// Initializes a new instance of the <see cref="EaUdfSetVariableBase" /> class.
        /// </summary>
        /// <param name="formulaNames">The formula names.</param>
        protected EaUdfSetVariableBase(FormulaNames formulaNames)
            : base(formulaNames)
        {
            this._dpKey = new EaStringParameter();

            this._promptKey = new EaStringParameter();
            this._promptValue = new EaStringParameter();
            this._promptInputType = new EaStringParameter();
        }

        /// <summary>
        /// Initializes the parameters of the instance.
        /// </summary>
        /// <param name="promptKey">The prompt key.</param>
        /// <param name="promptValue">The prompt value.</param>
        /// <param name="promptInputType">The prompt input type.</param>
        /// <param name="dpKey">The dp key.</param>
        public void InitParameters(string promptKey, string promptValue, string promptInputType, string dpKey)
        {
            if (string.IsNullOrEmpty(promptInputType))
            {
                // An empty input type defaults to input string, so only a non-empty unknown type
                // fails validation.
                promptInputType = PromptInputType.InputString;
            }

            this._promptKey.StringValue = promptKey;
            this._promptValue.StringValue = promptValue;
            this._promptInputType.StringValue = promptInputType;

            this._dpKey.StringValue = dpKey;
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the
        /// current System.Object.
        /// </summary>
        /// <param name="obj">The System.Object to compare with the current
        /// System.Object.</param>
        /// <returns>True if the specified System.Object is equal to the
        /// current System.Object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            bool result = true;
            EaUdfSetVariableBase otherObject;
            if ((otherObject = obj as EaUdfSetVariableBase) != null)
            {
                // Equality covers the data source key and all prompt parameters; if a field on
                // this side is null while the other is null too, Equals is called on null and
                // throws.
                if (this._dpKey == null && otherObject._dpKey != null)
                {
                    result = false;
                }
                else if (!this._dpKey.Equals(otherObject._dpKey))
                {
                    result = false;
                }

                if (this._promptKey == null && otherObject._promptKey != null)
                {
                    result = false;
                }
                else if (!this._promptKey.Equals(otherObject._promptKey))
                {
                    result = false;
                }

                if (this._promptValue == null && otherObject._promptValue != null)
                {
                    result = false;
                }
                else if (!this._promptValue.Equals(otherObject._promptValue))
                {
                    result = false;
                }

                if (this._promptInputType == null && otherObject._promptInputType != null)
                {
                    result = false;
                }
                else if (!this._promptInputType.Equals(otherObject._promptInputType))
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Gets this instance's value.
        /// </summary>
        /// <returns>This instance's value.</returns>
        public override object GetValue()
        {
            this.CalculateValue();
            return this.CurrentValue;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses only the formula name, so all instances of one formula share a hash
            // and Equals decides.
            return this.FormulaName.GetHashCode();
        }

        #region IRun Members

        /// <summary>
        /// Calculates the value to be shown in Excel on the grid cell
        /// where the formula get invoked.
        /// </summary>
        public override void CalculateValue()
        {
            this.InitValue();
            this.ValueType = CreValueType.Bool;

            // The result is false by default and stays false when validation fails.
            this.CurrentValue = false;
            if (this.ValidateParameters())
            {
                this.CurrentValue = this.UpdateAllVariableInContainer(EaSession.Instance.ActiveApplication);
            }
        }

        #endregion IRun Members

        /// <summary>
        /// Sets all variables of a planning Container.
        /// </summary>
        /// <param name="modelApplication">The model application.</param>
        /// <returns><c>true</c> if succeeded, otherwise <c>false</c>.</returns>
        protected virtual bool UpdateAllVariableInContainer(CrModelApplication modelApplication)
        {
            return false;
        }

        /// <summary>
        /// Validates the given parameters.
        /// </summary>
        /// <returns>true if all parameters are valid.</returns>
        protected virtual bool ValidateParameters()
        {
            bool result = true;
            if (string.IsNullOrEmpty(this._promptKey.StringValue))
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Prompt Name");
                result = false;
            }

            // An invalid input type returns at once, even after a missing prompt name error was
            // recorded, so the input type error is the one kept last.
            if (this.IsValidPromptInputField(this._promptInputType.StringValue) == false)
            {
                if (string.IsNullOrEmpty(this._promptInputType.StringValue))
                {
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Value Format");
                }
                else
                {
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam,
                        "Value Format", this._promptInputType.StringValue);
                }

                return false;
            }

            return result;
        }

        /// <summary>
        /// Sets the variable.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="promptValue">The prompt value.</param>
        /// <param name="promptInputType">The prompt input type.</param>
        /// <param name="variableProcessor">The variable processor.</param>
        /// <returns>true on operation succeeded. false otherwise.</returns>
        protected bool SetVariable(IVariable variable, string promptValue, string promptInputType, IVariableProcessor variableProcessor)
        {
            CrMessenger messenger = CrSession.Instance.Messenger;

            int iRangeIndexFrom;
            List<CoMessage> messageList;
            // The first attempt is wrapped so new messages can be detected; if any are produced,
            // the values are checked again and those messages removed before a second attempt.
            if (messenger.GetNewMessages(
                 () => this.SetVariableInternal(variable, promptValue, promptInputType),
                 out messageList, out iRangeIndexFrom))
            {
                return true;
            }
                
            // Messages from the first attempt up to the end of the queue are deleted so only the
            // outcome of the retry remains visible.
            variableProcessor.checkValues(false);
            messenger.DeleteMessages(iRangeIndexFrom, messenger.GetMessageQueue(true).Count);

            return this.SetVariableInternal(variable, promptValue, promptInputType);
        }

        /// <summary>
        /// Sets the variable internal.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="promptValue">The prompt value.</param>
        /// <param name="promptInputType">The prompt input type.</param>
        /// <returns>true on operation succeeded. false otherwise.</returns>
        private bool SetVariableInternal(IVariable variable, string promptValue, string promptInputType)
        {
            bool result = false;

            try
            {
                // Input string mode works on any variable that accepts it; the other modes need a
                // characteristic member variable.
                if (string.Compare(promptInputType, PromptInputType.InputString, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // Set Variable Value by Input String.
                    if (variable.validateInputString(promptValue))
                    {
                        result = variable.setInputString(promptValue);
                    }

                    ///////////////////////////////
                    // Set Characteristic Variable.
                }
                else if (variable is ICharacteristicMemberVariable || variable is IProcessorVariable)
                {
                    // Get Characteristic Variable.
                    ICharacteristicMemberVariable characteristicVariable;
                    characteristicVariable = 
                            variable as ICharacteristicMemberVariable ?? 
                        ((IProcessorVariable)variable).getVariable() as ICharacteristicMemberVariable;

                    if (characteristicVariable != null)
                    {
                        // Retrieve from member appropriate Characteristic member attribute.
                        if (string.Compare(promptInputType, PromptInputType.Key, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            result = 
                                this.SetMemberValue(characteristicVariable, promptValue, Presentation.DISPLAY_KEY, false);
                        }
                        else if (string.Compare(promptInputType, PromptInputType.InternalKey, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            result =
                                this.SetMemberValue(characteristicVariable, promptValue, Presentation.KEY, false);
                        }
                        else if (string.Compare(promptInputType, PromptInputType.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            Presentation textPresentation = Presentation.TEXT;
                            // The first text presentation of the result set is used, so the lookup
                            // follows how texts are shown; if none exists, the generic TEXT
                            // presentation is used.
                            var presentations = characteristicVariable.getCharacteristic().getPresentationsForType(
                                PresentationType.RESULT_SET);

                            for (int i = 0, l = presentations.size(); i < l; i++)
                            {
                                Presentation presentation = (Presentation)presentations.get(i);

                                if (presentation.isTextPresentation())
                                {
                                    textPresentation = presentation;
                                    break;
                                }
                            }

                            result = this.SetMemberValue(characteristicVariable, promptValue, textPresentation, false);
                        }
                        else if (string.Compare(promptInputType, PromptInputType.Literal, StringComparison.InvariantCultureIgnoreCase) == 0)
                        {
                            // Literal mode passes KEY, so each literal is matched by its internal
                            // key.
                            result = this.SetMemberValue(characteristicVariable, promptValue, Presentation.KEY, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                CoLogger.Write(ex, CoLogger.Severity.Error);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Sets the member value.
        /// </summary>
        /// <param name="characteristicVariable">The characteristic variable.</param>
        /// <param name="promptValue">The prompt value.</param>
        /// <param name="presentation">The presentation.</param>
        /// <param name="useLiterals">Set to true if the Member is of type Literal.</param>
        /// <returns>true on operation succeeded. false otherwise.</returns>
        protected bool SetMemberValue(ICharacteristicMemberVariable characteristicVariable, string promptValue, Presentation presentation, bool useLiterals)
        {
            bool result = false;

            IInfoObjectMember member = null;
            ICharacteristic characteristic = characteristicVariable.getCharacteristic();

            // Perform special handling for the Node Variables for High Level Nodes from BEx Query Designer.
            CrHierarchyNodeVariableHelper.PerformSpecialHandlingForHierarchyNodeVariable(characteristic);

            // Create selection and store it in the BA Variable.
            if (characteristic.isHierarchyAssigned())
            {
                // Retrieve the filtered member according to the new hierarchies and structures APIs.
                ISingleMember singleMemberSelection = (ISingleMember)characteristic.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
                // With a hierarchy the member is searched in the hierarchy by the given
                // presentation; only the first hit is used.
                ILiteralMember literalMember = characteristic.createPresentationLiteralMember();
                literalMember.setValue(presentation, promptValue);
                singleMemberSelection.set(literalMember);
                var ml = characteristic.getHierarchy().getMembers(singleMemberSelection);
                if (ml.size() > 0)
                {
                    member = (ICharacteristicMember)ml.get(0);
                }
            }
            else if (useLiterals)
            {
                string[] parsedLiterals;
                this.ParseLiterals(promptValue, out parsedLiterals);

                List<string> literalList = new List<string>(parsedLiterals);

                if (literalList.Count > 0)
                {
                    // The old selection is cleared before the literals are copied in, so the
                    // prompt holds exactly the parsed list.
                    characteristicVariable.getSelectionState().clear();
                    IComponentList componentList = characteristic.createSelectionComponentList();
                    foreach (string s in literalList)
                    {
                        ISingleMember selection = (ISingleMember)characteristic.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
                        ILiteralMember literalMember = characteristic.createPresentationLiteralMember();
                        literalMember.setValue(presentation, s);
                        selection.set(literalMember);
                        componentList.add(selection);
                    }

                    result = characteristicVariable.getSelection().copyContent(componentList);
                }
            }
            else
            {
                member = characteristic.getMember(promptValue, presentation);
            }

            // Without a hierarchy, literal mode returns the result of copyContent and finds no
            // member here.
            if (member != null)
            {
                characteristicVariable.getSelection().copyContent(
                    member.createSelection());
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Checks the variable.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <returns>true if the variable "promptKey" exists and is of proper variable type. false otherwise.</returns>
        protected bool CheckVariable(IVariable variable)
        {
            bool result = false;
            if (string.Compare(variable.getTechnicalName(), this._promptKey.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                result = true;
            }
            else if (string.Compare(variable.getText(), this._promptKey.StringValue, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                result = true;
            }

            if (!result)
            {
                return result;
            }

            // This check is case insensitive, like the one in SetVariableInternal; the member
            // modes need a characteristic variable.
            if (string.Compare(this._promptInputType.StringValue, PromptInputType.InputString, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                if (!variable.supportsStringInput())
                {
                    result = false;
                }
            }
            else
            {
                IProcessorVariable processorVariable;
                result =
                        variable is ICharacteristicMemberVariable ||
                        (processorVariable = variable as IProcessorVariable) != null &&
                        processorVariable.getVariable() is ICharacteristicMemberVariable;
            }

            return result;
        }

        /// <summary>
        /// Determines whether [is valid prompt input field] [the specified value].
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if [is valid prompt input field] [the specified value]; otherwise, <c>false</c>.</returns>
        protected bool IsValidPromptInputField(string value)
        {
            bool result = false;
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            if (string.Compare(value, PromptInputType.InputString, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                result = true;
            }
            else if (string.Compare(value, PromptInputType.Key, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                result = true;
            }
            else if (string.Compare(value, PromptInputType.Text, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                result = true;
            }
            else if (string.Compare(value, PromptInputType.InternalKey, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                result = true;
            }
            else if (string.Compare(value, PromptInputType.Literal, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Parses the literals.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="parsedLiterals">The parsed literals.</param>
        private void ParseLiterals(string value, out string[] parsedLiterals)
        {
            // With a ";" the text is split and empty parts are dropped, so "A;;B" gives two
            // literals; without one the whole value is a single literal, even when empty.
            if (value.ToLowerInvariant().IndexOf(';') != -1)
            {
                parsedLiterals = value.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                parsedLiterals = new string[1];
                parsedLiterals[0] = value;
            }
        }

        /// <summary>
        /// Prompt input types.
        /// </summary>
        protected class PromptInputType
        {
            /// <summary>
            /// Input String.
            /// </summary>
            public const string InputString = "INPUT_STRING";

            /// <summary>
            /// Key option.
            /// </summary>
            public const string Key = "KEY";

            /// <summary>
            /// Text option.
            /// </summary>
            public const string Text = "TEXT";

            /// <summary>
            /// Internal Key option.
            /// </summary>
            public const string InternalKey = "INTERNAL_KEY";

            /// <summary>
            /// Literal option.
            /// </summary>
            public const string Literal = "LITERAL";
        }
    }
}
