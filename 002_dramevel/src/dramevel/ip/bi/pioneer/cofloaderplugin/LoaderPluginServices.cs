/*
 * Connects the PowerPoint side of the add-in to the host plugin framework. PptPlugin, exported for
 * the IPptPlugin contract, stores the host application in LoaderGlobals at startup and then builds
 * commands, ribbon and backstage controls; each step first asks whether startup was cancelled. The
 * ribbon and backstage configurators each receive a CustomUiLanguageUpdateService, and its Update
 * runs right after their Init, so texts are set before the controls are filed by group key.
 * PptLoaderServices reports whether a presentation carries custom XML parts under either of two
 * fixed namespaces.
 */
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Collections.Generic;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Ppt;
using DrameVel.Cof.Interfaces.Plugin;
using Office = Microsoft.Office.Core;

namespace dramevel.ip.bi.pioneer.cofloaderplugin
{
    /// <summary>
    /// Pairs translation keys with UI elements and, on Update, writes each key's current text into
    /// the matching property of its element.
    /// </summary>
    public class CustomUiLanguageUpdateService
    {
        /// <summary>
        /// Static, so every instance of this service adds to and updates one shared list, and an
        /// Update from any instance also rewrites texts registered through the others. Keys are
        /// never removed, and adding the same key twice applies it twice.
        /// </summary>
        private static System.Collections.Generic.List<TranslationKey> _translationKeys = new System.Collections.Generic.List<TranslationKey>();

        public void AddTranslationKey(string iKey, string iDefaultText, DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType iType, ICustomUiElement iUiElement)
        {
            _translationKeys.Add(new TranslationKey(iKey, iDefaultText, iType, iUiElement));
        }

        /// <summary>
        /// Registers one entry built from a pattern plus parallel arrays of keys and default texts;
        /// how these combine is decided inside TranslationKey.
        /// </summary>
        public void AddTranslationMultiKey(string iPattern, string[] iKeys, string[] iDefaultTexts, DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType iType, ICustomUiElement iUiElement)
        {
            _translationKeys.Add(new TranslationKey(iPattern, iKeys, iDefaultTexts, iType, iUiElement));
        }

        /// <summary>
        /// Walks the keys in insertion order. The text is fetched before the switch, so GetText
        /// runs even for keys whose element or type ends up ignored.
        /// </summary>
        public void Update()
        {
            foreach (var key in _translationKeys)
            {
                System.String text = key.GetText();

                // A TextType with no case here, or an element lacking the needed interface, is
                // skipped without error.
                switch (key.TextType)
                {
                    case DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Label://label
                        ISupportLabelProperty labelControl = key.UiElement as ISupportLabelProperty;
                        if (labelControl != null)
                        {
                            labelControl.Label = text;
                        }
                        break;

                    case DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.HelperText:   // helperText
                        ISupportHelperTextProperty helperTextControl = key.UiElement as ISupportHelperTextProperty;
                        if (helperTextControl != null)
                        {
                            helperTextControl.HelperText = text;
                        }
                        break;

                    // Screentip and Supertip share the ISupportTipProperties interface and differ
                    // only in which property receives the text.
                    case DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Screentip:   // screenTip
                        ISupportTipProperties screenTipControl = key.UiElement as ISupportTipProperties;
                        if (screenTipControl != null)
                        {
                            screenTipControl.Screentip = text;
                        }
                        break;

                    case DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Supertip:   // superTip
                        ISupportTipProperties superTipControl = key.UiElement as ISupportTipProperties;
                        if (superTipControl != null)
                        {
                            superTipControl.Supertip = text;
                        }
                        break;

                    case DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Title:   // title
                        ISupportTitleProperty titleControl = key.UiElement as ISupportTitleProperty;
                        if (titleControl != null)
                        {
                            titleControl.Title = text;
                        }
                        break;

                    case DrameVel.Cof.Core.Localisation.TranslationKeyBase.TranslationTextType.Description:   // description
                        ISupportDescriptionProperty descriptionControl = key.UiElement as ISupportDescriptionProperty;
                        if (descriptionControl != null)
                        {
                            descriptionControl.Description = text;
                        }
                        break;
                }
            }
        }
    }


    public class PptLoaderServices
    {
        /// <summary>
        /// The application is stored here, but HasActivePresentationLegacyContent works only from
        /// the presentation it is handed.
        /// </summary>
        public PptLoaderServices(Application iPptApplication)
        {
            PptApplication = iPptApplication;
        }

        public Application PptApplication
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns true when the presentation has at least one custom XML part in the first
        /// namespace; otherwise it checks the second namespace. A missing presentation or a missing
        /// part collection gives false.
        /// </summary>
        public System.Boolean HasActivePresentationLegacyContent(DrameVel.Cof.Interfaces.Ppt.ICofPresentation iCofPresentation)
        {
            Presentation presentation = iCofPresentation.Presentation;
            if (presentation == null)
            {
                return false;
            }
            Office.CustomXMLParts customXmlParts = presentation.CustomXMLParts;
            try
            {
                if (customXmlParts == null) return false;
            }
            catch (System.Exception)
            {
                return false;
            }

            Office.CustomXMLParts customXmlPartsWithMatchingNamespace = customXmlParts.SelectByNamespace("http://www.sap.com/cof/ao/powerpoint/application");

            if (customXmlPartsWithMatchingNamespace != null && customXmlPartsWithMatchingNamespace.Count > 0)
            {
                return true;
            }
            customXmlPartsWithMatchingNamespace = customXmlParts.SelectByNamespace("http://www.sap.com/ip/bi/pioneer/powerpoint/application");
            if (customXmlPartsWithMatchingNamespace != null && customXmlPartsWithMatchingNamespace.Count > 0)
            {
                return true;
            }
            else
            {

                return false;
            }
        }
    }

    /// <summary>
    /// The export attribute registers this class under the IPptPlugin contract with the given
    /// plugin id string.
    /// </summary>
    [PluginExport(typeof(IPptPlugin), "dramevel.ip.bi.pioneer")]
    public sealed class PptPlugin : OfficePlugin, IPptPlugin
    {
        /// <summary>
        /// The globals are filled before SetApplicationInStartup, so any startup code that reads
        /// LoaderGlobals already sees the PowerPoint application and its wrapper.
        /// </summary>
        public void SetPptApplicationInStartup(DrameVel.Cof.Interfaces.Ppt.ICofPptApplication iPptApplication)
        {
            LoaderGlobals.PptApplication = iPptApplication.PptApplication;
            LoaderGlobals.CofApplication = iPptApplication;
                SetApplicationInStartup();
        }


        public override void ConfigureCommands(ICommandFactory iFactory)
        {
            // Each Configure method returns early on a cancelled startup and leaves the factory
            // untouched.
            if (CheckIfStartUpNeedsToGetCancelled())
            {
                return;
            }
            // Five built-in command ids are bound through the factory; what happens for each is
            // decided in CreateAndAttachCommand.
            CreateAndAttachCommand(IdMsoEnum.BookmarkInsert, iFactory);
            CreateAndAttachCommand(IdMsoEnum.HyperlinkInsert, iFactory);
            CreateAndAttachCommand(IdMsoEnum.ObjectsExtractImage, iFactory);
            CreateAndAttachCommand(IdMsoEnum.CrosstabExtractImage, iFactory);
            CreateAndAttachCommand(IdMsoEnum.StoryInsert, iFactory);
        }

        public override void ConfigureRibbonMenu(IRibbonFactory iFactory)
        {
            if (CheckIfStartUpNeedsToGetCancelled())
            {
                return;
            }
            // Init returns entries grouped by a string key. Texts are updated after Init and
            // before filing, so controls carry their localized texts by the time they are
            // registered.
            dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig.PptRibbonConfigurator ribbonConfigurator3 = new dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig.PptRibbonConfigurator(iFactory, RibbonLanguageUpdateService);
            System.Collections.Generic.Dictionary<
                System.String, System.Collections.Generic.List<RibbonEntry>> ribbonDict3
            = ribbonConfigurator3.Init();
            RibbonLanguageUpdateService.Update(); // NOTE: 'update' must happen for each object since different texts exist
            foreach (var dictElem in ribbonDict3)
            {
                foreach (RibbonEntry entry in dictElem.Value)
                {
                    AddControlToDictionary(dictElem.Key, entry);
                }
            }
        }

        public override void ConfigureContextMenu(IContextMenuFactory iFactory)
        {
            // Context menus get nothing beyond the cancellation check.
            if (CheckIfStartUpNeedsToGetCancelled())
            {
                return;
            }
        }

        public override void ConfigureBackstage(IBackstageFactory iFactory)
        {
            if (CheckIfStartUpNeedsToGetCancelled())
            {
                return;
            }
            // Unlike the ribbon configurator, this one also receives IsActivated.
            dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig.PptBackstageConfigurator backstageConfigurator2 = new dramevel.ip.bi.pioneer.cofloaderplugin.UiConfig.PptBackstageConfigurator(iFactory, BackstageLanguageUpdateService, IsActivated);
            System.Collections.Generic.Dictionary<System.String, System.Collections.Generic.List<RibbonEntry>> backstageDict2 = backstageConfigurator2.Init();
            BackstageLanguageUpdateService.Update(); // NOTE: 'update' must happen for each object since different texts exist
            foreach (var dictElem in backstageDict2)
            {
                foreach (RibbonEntry entry in dictElem.Value)
                {
                    // Entries under the activation-trigger key are kept apart. They go into
                    // ControlsTriggeringPluginActivation, buttons among them get
                    // OfficePlugin_OnButtonAction, and continue keeps them out of the regular
                    // control dictionary.
                    if (dictElem.Key.Equals(CONTROL_TRIGGERING_PLUGIN_ACTIVATION))
                    {
                        ControlsTriggeringPluginActivation.Add(entry.Control as DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportVisibleProperty);
                        IBackstageButton button = entry.Control as IBackstageButton;
                        if (button != null)
                        {
                            button.OnButtonAction += OfficePlugin_OnButtonAction;
                        }
                        continue;
                    }
                    AddControlToDictionary(dictElem.Key, entry);
                }
            }
        }
        /// <summary>
        /// StartUpCancelled is nullable; while it has no value, startup counts as not cancelled.
        /// </summary>
        public override System.Boolean CheckIfStartUpNeedsToGetCancelled()
        {
            if (StartUpCancelled.HasValue)
            {
                return StartUpCancelled.Value;
            }
            return false;
        }

        public override System.Boolean HasDocumentContent(ICofDocument iCofDocument)
        {
            // A new PptLoaderServices is built per call from the global application set in
            // SetPptApplicationInStartup. The direct cast throws InvalidCastException if the
            // document is not an ICofPresentation.
            PptLoaderServices pptLoaderServices = new PptLoaderServices(LoaderGlobals.PptApplication);
            return pptLoaderServices.HasActivePresentationLegacyContent((DrameVel.Cof.Interfaces.Ppt.ICofPresentation)iCofDocument);
        }
    }

}
