using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
   /// <summary>
   /// This class represents Insert Empty Line
   /// </summary>
   [Serializable]
   public class CrCommandInsertEmptyLine : CoCommandBase
   {
      #region Initialization

      /// <summary>
      /// Initializes a new instance of CrCommandInsertEmptyLine.
      /// </summary>
      /// <param name="iCommandProcessor">the command processor</param>
      public CrCommandInsertEmptyLine(CoCommandProcessor iCommandProcessor) : base((ICoCommandProcessor)iCommandProcessor)
      {
      }

      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      protected override void Init()
      {
         // This literal label is not localised, unlike the other commands.
         string text = "Comment";
         Init("dramevel.ip.bi.pioneer.core.command.insertEmptyLine", -1, text);
      }

      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      /// <param name="iName">Internal name of the command</param>
      /// <param name="iIconId">Id of the icon to be shown</param>
      /// <param name="iText">display text for command</param>
      protected override void Init(string iName, int iIconId, string iText)
      {
         base.Init(iName, iIconId, iText);
         IsContextDependent = true;
         IsChanging = true;
         IsUndoable = false;
         Visible = true;
         // It stays hidden in the context menu; UpdateVisibleState only switches Enabled.
         VisibleInContextMenu = false;
         IsSyncComments = true; ;
         IsTransferringPlanValues = true;
      }
      #endregion

      /// <summary>
      /// Executes the command. Adds a format rule to the query view of the selected member cell, 
      /// so that an empty line is shown before that member.
      /// </summary>
      /// <returns>true on success, false otherwise</returns>
      protected override bool ExecuteCommand()
      {
         // Always returns true, even when the cell is not a member cell and nothing is added.
         bool result = true;
         if (base.CommandContext != null && base.CommandContext.FirstView != null && base.CommandContext.FirstView.ModelObject != null)
         {
            ICrGridCell targetCell = CrTypes.Instance.TryGetGridCell(base.CommandContext.FirstView.ModelObject);
            if (targetCell is ICrTupleElementCell)
            {
               ICrTupleElementCell characterisitccell = (ICrTupleElementCell)targetCell;
               ICrDataProvider dataProvider = characterisitccell.Grid.ModelItem.DataProvider;



               // The rule is keyed by dimension name and the member display key, so it matches the
               // member by key rather than by cell position.
               CrFormatRule formatRule = new CrFormatRule(dataProvider);
               formatRule.Position = CrFormatRule.PositionEnum.Before;
               formatRule.DimensionName = characterisitccell.Characteristic.getName();
               formatRule.MemberExternalKey = characterisitccell.CharacteristicMember.getValue(Presentation.DISPLAY_KEY, PresentationType.RESULT_SET);
               dataProvider.CrQueryView.FormatRules.Add(formatRule);
               // A redisplay is raised so the grid shows the new empty line.
               dataProvider.CrQueryView.RaiseRedisplayNecessary();

            }
         }
         return result;
      }

      /// <summary>
      /// Updates the visibility of this command.
      /// </summary>
      /// <param name="iCommandContext">the command context</param>
      public override void UpdateVisibleState(CoCommandContext iCommandContext)
      {
         bool enabled = false;
         if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
         {
            if (CrTypes.Instance.TryGetGridCell(iCommandContext.FirstView.ModelObject) is ICrTupleElementCell)
            {
               enabled = true;
            }
         }

         Enabled = enabled;
      }
   }
}
