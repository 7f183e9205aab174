using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.selector.context;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.selector
{
    /// <summary>
    /// Model factory class that should be used to create the instances
    /// of the KeyFigurSelection model and the ChMember model to ensur the proper settings in different modes.
    /// </summary>
    /// <remarks>
    /// Switching between LegacyMode and non-LegacyMode will be automatically done.
    /// Non-LegacyMode will only be used if the hierarchies are supported by the 
    /// ihm system (AGative BICS Member CAPABILITIES)
    /// </remarks>
    public static class CrSelectorModelFactory
    {
        /// <summary>
        /// Create Selector Model object by switching between LegacyModel if enabled
        /// and HierarchyServices Model
        /// </summary>
        public static ICrSelectorCharacteristic CreateSelectorCharacteristic(ICrCharacteristic cCharacteristic)
        {
            SetHierarchy(cCharacteristic);
            ICrSelectorCharacteristic result;
            if (UseLegacyMode(cCharacteristic))
            {
                result = new CrSelectorCharacteristicLegacy(cCharacteristic);
            }
            else
            {
                result = new CrSelectorCharacteristic(cCharacteristic);
            }

            return result;
        }

        /// <summary>
        /// Create Selector Model object by switching between LegacyModel if enabled
        /// and HierarchyServices Model
        /// </summary>
        public static ICrSelectorCharacteristic CreateSelectorCharacteristic(
            ICrCharacteristic cCharacteristic,
            IComponentList cComponentList)
        {
            SetHierarchy(cCharacteristic);

            ICrSelectorCharacteristic result;
            if (UseLegacyMode(cCharacteristic))
            {
                result = new CrSelectorCharacteristicLegacy(cCharacteristic, cComponentList);
            }
            else
            {
                result = new CrSelectorCharacteristic(cCharacteristic, cComponentList);
            }

            return result;
        }

        public static bool UseLegacyMode(ICrCharacteristic iCharacteristic)
        {
            // A non-structure characteristic without native ancestor path support always uses the
            // legacy model; otherwise the configuration setting decides.
            if (!iCharacteristic.Characteristic.isStructure() && (!SupportsNativeAncestorPathNodes(iCharacteristic)))
            {
                return true;
            }
            else
            {
                // The configuration is read again on every call, so a change to the setting
                // applies to the next model created.
                return new SelectorConfiguration().DoSelectorHierarchyLegacyMode.Value;
            }
        }

        private static bool SupportsNativeAncestorPathNodes(ICrCharacteristic iCharacteristic)
        {
            return iCharacteristic.Characteristic.isHierarchyAssigned() &&
                iCharacteristic.Characteristic.getHierarchy().supportsNativeAncestorPathNodes();
        }

        /// <summary>
        /// Runs before either model is built, so special handling for hierarchy node variables is
        /// done before the model reads the hierarchy.
        /// </summary>
        private static void SetHierarchy(ICrCharacteristic crCharacteristic)
        {
           dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic = crCharacteristic?.Characteristic;
            if (characteristic == null)
                return;

            // Each guard returns quietly, so an unsupported characteristic is left unchanged and
            // model creation continues.
            if (!characteristic.supportsSelectionState())
                return;

            // we can also have characteristic that supports generic selection but not node selection.
            var selectionCap = new CrSelectorSelectionCapabilities(characteristic.getSelectionStateCapabilities());
            if (!selectionCap.supportsNodeSelection())
                return;

            // Applies only to a variable characteristic that offers hierarchies but has none
            // assigned yet.
            if (characteristic is dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.IVariableCharacteristic && characteristic.getMdHierarchies().isEmpty() == false
                && characteristic.isHierarchyAssigned() == false)
            {
                CrHierarchyNodeVariableHelper.PerformSpecialHandlingForHierarchyNodeVariable(characteristic);
            }
        }
    }
}
