/*
 * Supplies fixed sample content to the work-status criteria dialog at design time: localized title
 * and labels, five sample characteristic rows, both messages and a visible set-hierarchy button.
 * CreateCommandProcessor returns false, so the base constructor creates no command processor, and
 * every command-framework handler is empty. OkCommand and SetWorkStatusHierarchyCommand are never
 * assigned and stay null.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.ViewModels.Interfaces;
using dramevel.ip.bi.pioneer.core.models.workstatus;

namespace dramevel.ip.bi.pioneer.controls.ViewModels.Design
{
    [ExcludeFromCodeCoverage]
    public class DesignWorkStatusContextInformationViewModel : CloseableViewModel, IWorkStatusContextInformationViewModel
    {
        #region Properties
        /// <summary>
        /// These texts are set once in the constructor; only the two column names also have public
        /// setters.
        /// </summary>
        public string DialogTitle{ get; }

        public string UpperMessage { get; }

        public string LowerMessage { get; }

        public string SelectionColumnName { get; set; }

        public string SetHierarchyButtonText { get; }

        public bool SetHierarchyButtonVisible { get; }

        public string CharacteristicColumnName { get; set; }

        public string OkButtonText { get;}
        public string IconFontFamily { get; }

        public ObservableCollection<WorkStatusCharacteristic> WorkStatusCharacteristics { get; }

        public ICommand OkCommand { get; private set; }
        public ICommand SetWorkStatusHierarchyCommand { get; private set; }
        #endregion

        #region ctor
        public DesignWorkStatusContextInformationViewModel()
        {
            // Each text is looked up by its key, with the English text passed as the second
            // argument.
            DialogTitle = CoLanguageOptions.GetLocalizedText(
                "btn.xl.rb.plan.WsInfo.lbl",
                "Work Status Criteria");

            OkButtonText = CoLanguageOptions.GetLocalizedText(
                "btn.Ok", 
                "OK");

            CharacteristicColumnName = CoLanguageOptions.GetLocalizedText(
                "lbl.Characteristic",
                "Characteristic");

            SelectionColumnName = CoLanguageOptions.GetLocalizedText(
                "grp.Exc.Selection",
                "Selection");

            // The same font resource path is set by the runtime view model, so icons render alike
            // in both.
            IconFontFamily = "/Framework;Component/Resources/Fonts/#SAP-icons";

            WorkStatusCharacteristics = new ObservableCollection<WorkStatusCharacteristic>();

            // add
            WorkStatusCharacteristics.Add(new WorkStatusCharacteristic("0BC_COUNTRY", "Country", "AU", true, true));
            WorkStatusCharacteristics.Add(new WorkStatusCharacteristic("0BC_CITY", "City", "", false, false));
            WorkStatusCharacteristics.Add(new WorkStatusCharacteristic("0BC_CURRENCY", "Currency", "EUR", true, true));
            WorkStatusCharacteristics.Add(new WorkStatusCharacteristic("0Z_TEST", "Test", "", false, true));
            WorkStatusCharacteristics.Add(new WorkStatusCharacteristic("Char 5", "Characteristic 5", "A1", true, false));


            // The texts are fixed to the not-definite case, so both the upper and the lower
            // message are filled.
            UpperMessage = CoLanguageOptions.GetLocalizedText(
                                   "lbl.xl.plan.WsInfo.NotDefinite",
                                   "A work status can't be set as the selection is not definite enough.");

            LowerMessage = CoLanguageOptions.GetLocalizedText(
                               "lbl.xl.plan.WsInfo.NotDefinite2",
                               "You can define your selection by selecting the corresponding cell within the crosstab or by setting filters.");

            #region SetHierarchyButton

            SetHierarchyButtonText = CoLanguageOptions.GetLocalizedText(
                                        "btn.xl.plan.WsInfo.SetHierarchy",
                                        "Set Work Status Hierarchy");

            // Always true here, whereas the runtime view model sets it only for an unsuitable
            // driver hierarchy when the set-hierarchy command is found.
            SetHierarchyButtonVisible = true;

            #endregion
        }
        #endregion

        #region CommandEnabledControl Members
        public override string CommandProcessorName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Returning false makes the base constructor skip processor creation, so the empty
        /// processor name never reaches its argument check.
        /// </summary>
        public override bool CreateCommandProcessor
        {
            get {return false;}
        }

        public override bool CreateOwnUndoStack
        {
            get { return false; }
        }

        /// <summary>
        /// No command processor exists for this view model, so these handlers have nothing to react
        /// to and stay empty.
        /// </summary>
        public override void ProcessingFinishedHandler(object sender, common.commands.CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public override void CommandDeserializedHandler(common.commands.CoCommandProcessor commandProcessor, common.commands.CoCommandDeserializedEventArgs iEventArgs)
        {
        }

        public override void ContextDeserializedHandler(common.commands.CoCommandProcessor iSender, common.commands.CoContextDeserializedEventArgs iEventArgs)
        {
        }

        public override void InitializeCommandsHandler(common.commands.CoCommandProcessor commandProcessor)
        {
        }
        #endregion
    }
}
