using System;
using DrameVel.Cof.ApplicationBuilder.Model;

namespace DrameVel.Cof.ApplicationBuilder.Utilities
{
    /// <summary>
    /// Stores constant values for the application builder framework.
    /// </summary>
    internal class ApplicationBuilderConstants
    {
        #region Controls

        // These are the base ControlTypes of a CustomUI / UserInterfaceDefinitionFile. These are not
        // terminal ControlTypes. For example one can have a ControlType "view" in a <menu> Control. 
        // ControlType view is a custom terminal control type and a sub type of <item> 
        public const string ControlTypeTab = "tab";
        /// <summary>
        /// These strings must match the element names of the CustomUI schema exactly, case
        /// included. "sidepanel" is the one lower-case name in the list.
        /// </summary>
        public const string ControlTypeGroup = "group";
        public const string ControlTypeBox = "box";
        public const string ControlTypeButton = "button";
        public const string ControlTypeButtonGroup = "buttonGroup";
        public const string ControlTypeCheckBox = "checkBox";
        public const string ControlTypeComboBox = "comboBox";
        public const string ControlTypeCommand = "command";
        public const string ControlTypeCommands = "commands";
        public const string ControlTypeContextualTabs = "contextualTabs";
        public const string ControlTypeControl = "control";
        public const string ControlTypeCustomUi = "customUI";
        public const string ControlTypeDialogBoxLauncher = "dialogBoxLauncher";
        public const string ControlTypeDocumentControls = "documentControls";
        public const string ControlTypeDropDown = "dropDown";
        public const string ControlTypeDynamicMenu = "dynamicMenu";
        public const string ControlTypeEditBox = "editBox";
        public const string ControlTypeFirstColumn = "firstColumn";
        public const string ControlTypeItem = "item";
        public const string ControlTypeGallery = "gallery";
        public const string ControlTypeLabelControl = "labelControl";
        public const string ControlTypeMenu = "menu";
        public const string ControlTypeMenuGroup = "menuGroup";
        public const string ControlTypeMenuSeparator = "menuSeparator";
        public const string ControlTypeOfficeMenu = "officeMenu";
        public const string ControlTypePrimaryItem = "primaryItem";
        public const string ControlTypeQat = "qat";
        public const string ControlTypeRibbon = "ribbon";
        public const string ControlTypeSecondColumn = "secondColumn";
        public const string ControlTypeSeparator = "separator";
        public const string ControlTypeSharedControls = "sharedControls";
        public const string ControlTypeSplitButton = "splitButton";
        public const string ControlTypeTabs = "tabs";
        public const string ControlTypeTabSet = "tabSet";
        public const string ControlTypeToggleButton = "toggleButton";
        public const string ControlTypeSidePanel = "sidepanel";

        // Suffix for identifiers of custom split button main controls
        public const string CustomSplitButtonDefaultButtonSuffix = ".default";
        /// <summary>
        /// Appended to a split button's id to name its generated parts, for example "cui-x" gives
        /// "cui-x.default" and "cui-x.menu".
        /// </summary>
        public const string CustomSplitButtonMainSuffix = "_Main";
        public const string CustomSplitButtonMenuSuffix = ".menu";

        /// <summary>
        /// Computes <see cref="CustomUiAttributeMaximumLength"/>.
        /// </summary>
        static ApplicationBuilderConstants()
        {
            // The constants read here are const strings, so they are valid when this static
            // constructor runs. IdManager's static dictionary is initialised before
            // GetEmbeddedProfileArtefactPrefix is called.
            var maxPreviousIdPlus = Math.Max(PreviousIdentifierPrefix.Length, ControlIdentifierPrefix.Length);
            // Reserves room for the longest prefix and suffix the framework may add to a value.
            // With "cui-" (4), "SapCui" plus the artefact id plus "." and
            // ".backstage.menugroup-cui" (24), the remainder is what user text may use.
            CustomUiAttributeMaximumLength = 1024 - maxPreviousIdPlus -
                                             IdManager.GetEmbeddedProfileArtefactPrefix(CofArtefact.ContextMenuArtefact).Length -
                                             Math.Max(
                                                 Math.Max(ControlIdentifierBackstageGroupSuffix.Length,
                                                     ControlIdentifierBackstageMenuGroupSuffix.Length),
                                                 Math.Max(CustomSplitButtonDefaultButtonSuffix.Length,
                                                     CustomSplitButtonMenuSuffix.Length));
        }

        #endregion
        #region EPM Addin
        // EPM Addin name
        public const string EpmPlugIn = "dramevel.epm.FPMXLClient";
        #endregion

        #region SAP Specific Identifier settings
        // Prefix that identifies an identifier as previous used identifier of the framework/applicationBuilder.
        public const string PreviousIdentifierPrefix = "f";

        // Prefix that identifies an identifier as identifier of the framework/applicationBuilder.
        public const string ControlIdentifierPrefix = "cui-";

        // Prefix for all sap profile controls
        public const string EmbeddedProfileControlIdPrefix = "SapCui";

        // Suffix for identifiers of backstage groups in embedded UI Profile
        public const string ControlIdentifierBackstageGroupSuffix = ".backstage.grp-cui";

        // Suffix for identifiers of backstage menu grooups in embedded UI Profile
        public const string ControlIdentifierBackstageMenuGroupSuffix = ".backstage.menugroup-cui";

        #endregion

        #region CoF Artefact

        /// <summary>
        /// Id of <see cref="CofArtefact.RibbonArtefact" />
        /// </summary>
        public const string RibbonArtefactId = "Ribbon";

        /// <summary>
        /// Id of <see cref="CofArtefact.ContextMenuArtefact" />
        /// </summary>
        public const string ContextMenuArtefactId = "ContextMenu";

        /// <summary>
        /// Id of <see cref="CofArtefact.BackstageArtefact" />
        /// </summary>
        public const string BackstageArtefactId ="Backstage";

        /// <summary>
        /// Id of <see cref="CofArtefact.SidePanelArtefact" />
        /// </summary>
        public const string SidePanelArtefactId = "SidePanel";

        #endregion

        /// <summary>
        /// Contains maximum allowed length of a CustomUi attribute (Excel 2010)
        /// </summary>
        public static readonly int CustomUiAttributeMaximumLength;

        /// <summary>
        /// Prefix of the embedded profile callbacks method
        /// </summary>
        public const string WorbookProfileCallbackPrefix = "WorkbookProfile_";

        /// <summary>
        /// Name of the callback that is checking weter the blend ribbon is present or not.
        /// </summary>
        public const string EmbeddedProfileBridgeCheckFunction = WorbookProfileCallbackPrefix + "BridgeLoaded";

        /// <summary>
        /// Id of the column used as a backstage control in embedded user profiles
        /// </summary>
        public const string BackstageColumnId = "885DF9B2-1738-4B3C-B22E-A1A57360F6F5";

        /// <summary>
        /// Namespace of the CofX user profiles
        /// </summary>
        public const string ProfileNamespace = "http://www.sap.com/cof/customui/profile";

        /// <summary>
        /// Id of Backstage Control, only to be compared with <see cref="IdManager.GetOriginalControlIdFromEmbeddedProfile"/> for backstage items.
        /// </summary>
        public const string ApplicationBuilderBackstageControlId = "Backstage.Cof.CustomizeUserInterface";

        /// <summary>
        /// Read as a path, not as a profile name.
        /// </summary>
        public const string StandardDefaultUserProfilePath = "Standard";

        /// <summary>
        /// Prefix of the first column identifie as created by the blend backstage.
        /// </summary>
        public const string BackstageFirstColumnIdentifierPrefix = "backstageFirstColumnId-";

        /// <summary>
        /// Prefix of the second column identifie as created by the blend backstage.
        /// </summary>
        public const string BackstageSecondColumnIdentifierPrefix = "backstageSecondColumnId-";
    }
}
