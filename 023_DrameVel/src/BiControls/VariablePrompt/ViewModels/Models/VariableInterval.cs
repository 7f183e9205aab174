/*
 * Models an interval variable as a list of VariableSingleInterval lines built from the variable's
 * components. FillComponentCollection wraps each component into a line and adds it to both
 * collections; AppendSingleComponent adds a blank line and, for multi-component variables, moves
 * the add button so only the last line offers it.
 */
using System.Collections.Generic;
using System.Linq;

using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;

namespace BiControls.VariablePrompt.ViewModels.Models
{
    class VariableInterval : VariableCharacteristicMember
    {
        public VariableInterval(string name, bool mandatory, bool visibility) : base(name, mandatory, visibility)
        {
        }

        public VariableInterval(string name, bool mandatory, bool visibility, string providertext) :
                base(name, mandatory, visibility, providertext)
        {
        }

        public VariableInterval(CrVariable variable, bool allowInvalidValues) : base(variable, allowInvalidValues)
        {               
        }

        /// <summary>
        /// Before appending, the current last line switches from add to remove; after appending,
        /// the new last line gets the add button. For a single-component variable the buttons are
        /// left untouched.
        /// </summary>
        public override void AppendSingleComponent() {
            VariableSingleInterval lastSingleComponent = ComponentCollection.LastOrDefault() as
                    VariableSingleInterval;

            if (lastSingleComponent != null && CrVariable.IsMultiComponent)
            {
                lastSingleComponent.ShowRemove = true;
                lastSingleComponent.ShowAdd = false;
            }

            base.AppendSingleComponent();

            if (CrVariable.IsMultiComponent)
            {
                lastSingleComponent = ComponentCollection.Last() as VariableSingleInterval;
                lastSingleComponent.ShowRemove = false;
                lastSingleComponent.ShowAdd = true;
            }
        }

        /// <summary>
        /// Factory used when lines are created, so subclasses can supply their own line type.
        /// </summary>
        protected override VariableSingleComponent CreateSingleComponent(IComponent singleMember)
        {
            return new VariableSingleInterval(this, singleMember);
        }

        protected override void FillComponentCollection() {
            java.util.List allComponents = (java.util.List)_componentList;
            List<VariableSingleComponent> defaultComponents = new List<VariableSingleComponent>();

            for (int counter = 0; counter < allComponents.size(); counter++)
            {
                IComponent singleMember = (IComponent)allComponents.get(counter);
                defaultComponents.Add(CreateSingleComponent(singleMember));
            }

            AllComponentCollection.AddRange(defaultComponents);
            ComponentCollection.AddRange(defaultComponents, false);

            // Ensure that we always display at least one entry line
            if (CrVariable.IsMultiComponent || ComponentCollection.Count == 0)
            {
                AppendSingleComponent();
            }
        }

    }
}
