using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands 
{
   /// <summary>
   /// Command for compact display on columns 
   /// </summary>
   [Serializable]
   public class CrCommandToggleCompactHierarchyColumns:CrCommandToggleCompactHierarchyRows 
   {
      /// <summary>
      /// Creates a new instance
      /// </summary>
      /// <param name="iCommandProcessor">the command processor</param>
      public CrCommandToggleCompactHierarchyColumns(CoCommandProcessor iCommandProcessor)
         : base(iCommandProcessor)
      {
      }

      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      protected override void Init()
      {
         string text = CoLanguageOptions.GetLocalizedText("cmd.ToggleCompactCols", "Compact Display on Columns");
         Init("dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyColumns", -1, text);
      }

      /// <summary>
      /// Gets the QV axis we operate on
      /// </summary>
      /// <param name="iCrQv">the query view</param>
      /// <returns>the relevant QV axis</returns>
      protected override CrQvAxis GetAxis(CrQueryView iCrQv)
      {
         // Only the axis differs from the rows variant; the toggle logic is inherited.
         return iCrQv.GetAxis(CrQvAxis.AxisEnum.COLUMNS);
      }

      /// <summary>
      /// Updates the visibility of this command.
      /// </summary>
      /// <param name="iCommandContext">the command context</param>
      public override void UpdateVisibleState(CoCommandContext iCommandContext)
      {
         // The true argument selects the column variant of the shared visibility logic.
         UpdateVisibleStateInternal(iCommandContext, true);

      }

   }
}
