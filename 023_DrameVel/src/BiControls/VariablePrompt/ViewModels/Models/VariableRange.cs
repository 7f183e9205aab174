/*
 * Models a range variable the same way as an interval but with VariableSingleRange lines,
 * inheriting the add/remove handling of AppendSingleComponent. FillComponentCollection applies the
 * same mass-mode limit as the multi-single input: above the configured maximum only a notice line
 * is shown and the rest are kept hidden in AllComponentCollection.
 */
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;


namespace BiControls.VariablePrompt.ViewModels.Models
{
    class VariableRange : VariableInterval
    {
        public VariableRange(string name, bool mandatory, bool visibility) : base(name, mandatory, visibility)
        {
        }

        /// <summary>
        /// This constructor starts with one empty range line, since it has no CrVariable to take
        /// components from.
        /// </summary>
        public VariableRange(string name, bool mandatory, bool visibility, string providertext) : base(name, mandatory, visibility, providertext)
        {            
            ComponentCollection.Add(new VariableSingleRange());
        }

        public VariableRange(CrVariable variable, bool allowInvalidValues) : base(variable, allowInvalidValues)
        {
        }

        protected override void FillComponentCollection()
        {
            var allComponents = (java.util.List) _componentList;

            int memberCount = allComponents.size();
            MassMode = memberCount > VariableConfiguration.Instance.MaxCountOfControlsPerVariableInPrompts.Value;
            var defaultComponents = new List<VariableSingleComponent>();

            for (int counter = 0; counter < memberCount; counter++)
            {
                // Every entry must be an IComponent; the direct cast throws for anything else
                // instead of reporting it.
                IComponent range = (IComponent) allComponents.get(counter);
                VariableSingleComponent singleComponent= CreateSingleComponent(range);
                if (MassMode)
                {
                    if (counter == 0)
                    {
                        singleComponent.EntryCountOk = false;
                        singleComponent.DisplayValue = CoLanguageOptions.GetLocalizedText(
                                "msg.prompts.components", "Not all values can be displayed");
                    }
                    else
                    {
                        singleComponent.Visible = false;
                    }
                }

                // Example: a maximum of 50 and 60 ranges gives one visible notice line and 60
                // lines in AllComponentCollection.
                if (!MassMode || defaultComponents.Count < 1)
                {
                    defaultComponents.Add(singleComponent);
                }

                AllComponentCollection.Add(singleComponent);
            }
            ComponentCollection.AddRange(defaultComponents, false);

            // No extra blank line in mass mode; otherwise multi-component or empty collections get
            // one appended.
            if (MassMode)
            {
                return;
            }
            // Ensure that we always display at least one entry line
            if (CrVariable.IsMultiComponent || ComponentCollection.Count == 0)
            {
                AppendSingleComponent();
            }
        }

        protected override VariableSingleComponent CreateSingleComponent(IComponent singleMember)
        {
            // Gives the base class range lines instead of interval lines.
            return new VariableSingleRange(this, singleMember);
        }
    }
}
