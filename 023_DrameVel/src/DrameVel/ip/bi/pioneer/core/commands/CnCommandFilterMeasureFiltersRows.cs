/*
 * A variant of the measure-filters command that differs only in its registered command name, its
 * undo text, and in returning CreCharacteristicAssignment.DetailRows as its characteristic
 * assignment. Everything else comes from CnCommandFilterMeasureFilters.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
    using System;

    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.models.conditions;
    [Serializable]
    public class CnCommandFilterMeasureFiltersRows : CnCommandFilterMeasureFilters
    {
        protected override void Init()
        {
            // undone if not contained in command list of XMl or if no default text should be used (otherwise use text from XML):
            String lName = CoLanguageOptions.GetLocalizedText("cmd.FilterMeasureFilters", "Edit...");
            // The menu text reuses the base command's "cmd.FilterMeasureFilters" key, while the
            // name registers the Rows variant.
            Init("dramevel.ip.bi.pioneer.core.command.FilterMeasureFiltersRows", -1, lName);
        }

        public CnCommandFilterMeasureFiltersRows(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandFilterMeasureFiltersRows(CoCommandBase iCommand) : base(iCommand)
        {
        }

        public override String UndoRedoDisplayText
        {
            get { return CoLanguageOptions.GetLocalizedText("cmd.FilterMeasureFiltersRowsUndo", "Filter By Measures for most detailed on rows"); }
        }

        protected override CreCharacteristicAssignment CharacteristicAssignment
        {
            get
            {
                // Returning DetailRows here is the only behavioural difference from the inherited
                // command.
                return CreCharacteristicAssignment.DetailRows;
            }
        }
    }
}
