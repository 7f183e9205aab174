/*
 * Binds a selector context to one characteristic and writes the user's chosen components back to
 * it. The constructor takes the characteristic's current selection state and wrapped capabilities
 * when the characteristic supports a selection state, and registers the object as its own
 * receiver. The selector then calls applySelectionComponents, which either sends the input string
 * through the command processor as a set-selection command or replaces the selection state's
 * component collection directly.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.selector.context
{
    /// <summary>
    /// This class implements the ICrSelectorMemberReceiver interface. It defines the
    /// behavior for characteristics.
    /// </summary>
    public class CrSelectorContextCharacteristic : CrSelectorContextProvider, ICrSelectorMemberReceiver
    {
          /// <summary>
          /// While false, applySelectionComponents takes the direct path and CommandProcessor is
          /// not needed.
          /// </summary>
          private bool mApplyByCommand = false;

        private ICoCommandProcessor mCommandProcessor;

        public CrSelectorContextCharacteristic(ICrCharacteristic iCharacteristic)
        {
            mCharacteristic = iCharacteristic;
            // Without selection-state support, the component list and capabilities stay null from
            // the base constructor.
            if (iCharacteristic.Characteristic.supportsSelectionState())
            {
                mComponentList = iCharacteristic.Characteristic.getSelectionState();
                mSelectionCapabilities = new CrSelectorSelectionCapabilities(iCharacteristic.Characteristic.getSelectionStateCapabilities());
            }
            mSpaceRestriction = null;
            mContextObject = null;
            // The context is its own receiver, so components applied through Receiver come back to
            // applySelectionComponents here.
            mReceiver = this;
        }

        public ICoCommandProcessor CommandProcessor
        {
            set
            {
                mCommandProcessor = value;
            }
            get
            {
                return mCommandProcessor;
            }
        }

        /// <summary>
        /// Always true, so no component list is rejected before apply.
        /// </summary>
        public bool validateComponentsBeforeApply(IComponentList iComponents)
        {
            return true;
        }

        public void applySelectionComponents(IComponentList iComponents, object iContextObject)
        {
            if (mApplyByCommand)
            {
                // The command path needs CommandProcessor set first, and the clone must be a
                // CrCommandSetSelectionString or the cast throws InvalidCastException.
                CrCommandSetSelectionString command = (CrCommandSetSelectionString)mCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.setSelectionString");
                command.InputString = iComponents.getInputString();
                command.Characteristic = mCharacteristic.Characteristic;

                mCommandProcessor.DoExecuteCommand(command);
            }
            else
            {
                // If the characteristic has no selection state, the direct path changes nothing.
                if (mCharacteristic.Characteristic.supportsSelectionState())
                {
                    // Clearing first makes the apply a replacement, so earlier components are not
                    // kept beside the new ones.
                    mCharacteristic.Characteristic.getSelectionState().getComponents().clear();
                    mCharacteristic.Characteristic.getSelectionState().getComponents().addAll(iComponents.getComponents());
                }
            }
        }
    }
}
