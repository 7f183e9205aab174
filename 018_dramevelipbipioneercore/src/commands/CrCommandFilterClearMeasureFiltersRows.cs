using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.conditions;
using System;
namespace dramevel.ip.bi.pioneer.core.commands
{
   /// <summary>
   /// This command resets all conditions on measures for rows axis
   /// </summary>
   [Serializable]
   public class CrCommandFilterClearMeasureFiltersRows : CrCommandFilterClearMeasureFilters
   {
      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      protected override void Init()
      {
         string text = CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasFiltRows", "Reset");
         Init("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersRows", -1, text);
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="iCommandProcessor">the command processor</param>
      public CrCommandFilterClearMeasureFiltersRows(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
      {
      }

      /// <summary>
      /// Initialization constructor.
      /// </summary>
      /// <param name="iCommand">Initialized command</param>
      public CrCommandFilterClearMeasureFiltersRows(CoCommandBase iCommand) : base(iCommand)
      {
      }

      /// <summary>
      /// Gets the display text for undo / redo.
      /// </summary>
      public override string UndoRedoDisplayText
      {
         get
         {
            return CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasFiltRowsUndo", "Clear Filter By Measures for most detailed on rows");
         }
      }

      /// <summary>
      /// Only the most detailed characteristic on rows is targeted.
      /// </summary>
      protected override CreCharacteristicAssignment CharacteristicAssignment { get { return CreCharacteristicAssignment.DetailRows; } }
   }
}
