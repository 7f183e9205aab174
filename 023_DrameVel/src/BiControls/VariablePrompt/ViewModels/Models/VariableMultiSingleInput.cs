/*
 * Models a variable entered as several single values, one line per member. FillComponentCollection
 * reports members that are not single values as an error and skips them, and switches to mass mode
 * when the member count exceeds the configured maximum.
 */
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.models;


namespace BiControls.VariablePrompt.ViewModels.Models
{
    class VariableMultiSingleInput : VariableCharacteristicMember
    {
        public VariableMultiSingleInput(string name, bool mandatory, bool visibility) : base(name, mandatory, visibility)
        {
        }


        public VariableMultiSingleInput(CrVariable variable, bool allowInvalidValues) : base(variable, allowInvalidValues)
        {
        }

        protected override void FillComponentCollection()
        {
            var allComponents = _componentList;

            int memberCount = allComponents.size();

            // Example: with a maximum of 50 and 60 members, MassMode is true. The count includes
            // members that are later skipped.
            MassMode = memberCount > VariableConfiguration.Instance.MaxCountOfControlsPerVariableInPrompts.Value;

            var defaultComponents = new List<VariableSingleComponent>();

            for (int counter = 0; counter < memberCount; counter++)
            {
                ISingleMember singleMember = allComponents.get(counter) as ISingleMember;

                if (singleMember == null)
                {
                    // Each skipped member adds the message, shows the message UI and then clears
                    // the messages, so the message appears once per bad member.
                    int errorCode = 112005;
                    CoMessengerConfig coMessengerConfig = new CoMessengerConfig(CoeMessageType.Error, errorCode);

                    CnSession.Instance.Messenger.Add(coMessengerConfig, null);
                    CnSession.Instance.MessageUi.Show();
                    CnSession.Instance.MessageUi.ClearMessages();
                }
                else
                {
                    VariableSingleComponent singleComponent = CreateSingleComponent(singleMember);

                    if (MassMode)
                    {
                        // In mass mode the first line becomes a notice with the localized text and
                        // EntryCountOk false, and every later line is hidden.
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

                    // Only the first line enters the visible collection in mass mode, while
                    // AllComponentCollection still receives every created line, e.g. 1 versus 60
                    // in the example above.
                    if (!MassMode || defaultComponents.Count < 1)
                    {
                        defaultComponents.Add(singleComponent);
                    }

                    AllComponentCollection.Add(singleComponent);                   
                }
            }

            ComponentCollection.AddRange(defaultComponents, false);

            // Mass mode never gets an extra blank line.
            if(MassMode)
            {
                return;
            }
            // Ensure that we always display at least one entry line
            if (CrVariable.IsMultiComponent || ComponentCollection.Count == 0)
            {
                AppendSingleComponent();
            }
        }
    }
}
