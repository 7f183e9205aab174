using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.conditions;
using System;
namespace dramevel.ip.bi.pioneer.core.commands
{
   /// <summary>
   /// This command resets all conditions on measures for columns axis
   /// </summary>
   [Serializable]
   public class CrCommandFilterClearMeasureFiltersCols : CrCommandFilterClearMeasureFilters
   {
      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      protected override void Init()
      {
         string text = CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasFiltCols", "Reset");
         Init("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersCols", -1, text);
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="iCommandProcessor">the command processor</param>
      public CrCommandFilterClearMeasureFiltersCols(CoCommandProcessor iCommandProcessor)
         : base(iCommandProcessor)
      {
      }

      /// <summary>
      /// Initialization constructor.
      /// </summary>
      /// <param name="iCommand">Initialized command</param>
      public CrCommandFilterClearMeasureFiltersCols(CoCommandBase iCommand)
         : base(iCommand)
      {
      }

      /// <summary>
      /// Gets the display text for undo / redo.
      /// </summary>
      public override string UndoRedoDisplayText
      {
         get
         {
            return CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasFiltColsUndo", "Clear Filter By Measures for most detailed on columns");
         }
      }

      /// <summary>
      /// Only the most detailed characteristic on columns is targeted, as the undo text states.
      /// </summary>
      protected override CreCharacteristicAssignment CharacteristicAssignment { get { return CreCharacteristicAssignment.DetailCols; } }
   }
}
