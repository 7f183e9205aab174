/*
 * Switches the hierarchy assigned to a characteristic between active and inactive; the labels call
 * the inactive state using the hierarchy for filter only. ExecuteCommand accepts a selected
 * characteristic that is neither an attribute member nor a characteristic member. It snapshots the
 * characteristic's query view, flips the hierarchy's active flag and labels the undo entry.
 * UpdateVisibleState enables the context menu entry only for a single such characteristic that
 * supports flat mode, has a hierarchy assigned and is not dimension synchronization dependent.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandToggleHierarchy:CoCommandBase , ICrUndoByQueryViewStateXML
    {
      [NonSerialized]
      private CrUndoQueryViewStateChange mUndoQueryViewStateChange;
      /// <summary>
      /// Localized label set in Init and passed as the command's initial text.
      /// </summary>
      [NonSerialized]
      private String mText = "";

      public CrCommandToggleHierarchy(CoCommandProcessor iCommandProcessor)
        :base(iCommandProcessor)
      {
      
      }

      protected override void Init()
      {
        /* MSR2716 */
         mText = CoLanguageOptions.GetLocalizedText("cmd.UseHierForFilterOnly", "Use Hierarchy For Filter Only");

         Init("dramevel.ip.bi.pioneer.core.command.toggleHierarchicalView", -1, mText);
      }

      protected override void Init(string iName, int iIconId, string iText)
      {
          base.Init(iName, iIconId, iText);
          IsContextDependent = true;
          IsChanging = true;
          IsUndoable = true;
          // The command starts with Visible false and disabled. UpdateVisibleState decides context
          // menu visibility and enablement for each selection.
          Visible = false;
          VisibleInContextMenu = true;
          Enabled = false;
          IsSyncComments = true;
          IsTransferringPlanValues = true;
      }

      protected override bool ExecuteCommand()
      {
         // Returns true whether or not anything changed. A selection that is not a plain
         // characteristic, or one without an assigned hierarchy, changes nothing.
         bool result = true;
         
         if(CommandContext!=null)
         {
           if(CommandContext.FirstView != null)
           {
             
               ICoModel model = CommandContext.FirstView.ModelObject;

               // Members of a characteristic or attribute are excluded, so the toggle applies only
               // to the characteristic itself.
               if (model != null &&
                   CrTypes.Instance.TryGetCrQvAttributeMember(model) == null &&
                   CrTypes.Instance.TryGetCrQvCharacteristicMember(model) == null)
               {

                  CrQvCharacteristic crQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(model);

                   if (crQvCharacteristic != null)
                   {
                     // The snapshot is taken before the hierarchy check, so a characteristic
                     // without an assigned hierarchy still gets a snapshot although nothing
                     // changes.
                     mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(crQvCharacteristic.CrQvAxis.CrQueryView.RefKey);
                     mUndoQueryViewStateChange.CaptureState();

                     IQvCharacteristic characteristic = crQvCharacteristic.Characteristic;
					 
					/* MSR2716 */ 
                     if(characteristic.isHierarchyAssigned())
                     {
                      IQvHierarchy hierarchy = characteristic.getHierarchy();

                        // The label is built before the flip, from the display texts of the
                        // hierarchy and the characteristic.
                        TextUndoRedo = CoLanguageOptions.GetLocalizedText("cmd.UseHierForFilterOnlyUndo", "Use Hierarchy {0} For Filter Only For {1}", hierarchy.getText(), crQvCharacteristic.Characteristic.getText());

                        // The suffix describes filter-only mode after the change: deactivating the
                        // hierarchy appends On, and activating it appends Off.
                        if (hierarchy.isActive())
                        {
                           hierarchy.setActive(false);
                           TextUndoRedo = TextUndoRedo + ": " + CoLanguageOptions.GetLocalizedText("cmd.UndoOn", "On");
                        }
                        else
                        {
                           hierarchy.setActive(true);
                           TextUndoRedo = TextUndoRedo + ": " + CoLanguageOptions.GetLocalizedText("cmd.UndoOff", "Off");
                        }
                      }
                   }
               }
           }
         }

         return result;
      }

      public override bool Undo()
      {
        // Restores the snapshot captured by ExecuteCommand and returns its result.
        return mUndoQueryViewStateChange.Undo() ;
      }

      public override bool Redo()
      {
        return mUndoQueryViewStateChange.Redo();
      }

      public CrUndoQueryViewStateChange UndoQueryViewStateChange
      {
        get
        {
          return mUndoQueryViewStateChange;
        }
      }
      
      public override void UpdateVisibleState(CoCommandContext iCommandContext)
      {
          // Any of these ends the update with the entry hidden from the context menu and disabled.
          // The cases are: not exactly one view, no model object, an attribute, attribute member
          // or characteristic member, no characteristic at all, or a characteristic that is
          // dimension synchronization dependent.
          if (iCommandContext == null ||
              iCommandContext.Views == null ||
              iCommandContext.Views.Count != 1 ||
              iCommandContext.FirstView.ModelObject == null ||
              CrTypes.Instance.TryGetCrQvAttribute(iCommandContext.FirstView.ModelObject) != null ||
              CrTypes.Instance.TryGetCrQvAttributeMember(iCommandContext.FirstView.ModelObject) != null ||
              CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject) != null ||
              CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject) == null ||
              CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject).IsDimensionSynchronizationDependent)
          {
              VisibleInContextMenu = false;
              Enabled = false;
              return;
          }

          IQvCharacteristic vDim = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject).Characteristic;
      /* MSR2716 */
          if (vDim == null || !vDim.supportsFlatMode() || !vDim.isHierarchyAssigned())
          {
              // Flat mode support and an assigned hierarchy are both required as well.
              VisibleInContextMenu = false;
              Enabled = false;
              return;
          }

          VisibleInContextMenu = true;
          int iconId = -1;
          bool enabled = false;
          string menuText = mText;

          // This check holds whenever the one above passed, so enabled becomes true and the label
          // names the hierarchy. The English fallback text includes the name directly.
          if (vDim.isHierarchyAssigned())
          {
              enabled = true;
              string hierarchyName = vDim.getHierarchy().getText();
              string toReplace= "Use Hierarchy " + hierarchyName + " For Filter Only";//Use Hierarchy for Filter only
              menuText = CoLanguageOptions.GetLocalizedText("cmd.UseHierForFilterOnlyVar", toReplace,hierarchyName);
              // Icon id 100 is set when the hierarchy is inactive, and -1 otherwise.
              if (vDim.getHierarchy().isActive() == false)
                  iconId = 100;
          }
          base.IconId = iconId;
          Enabled = enabled;
          Text = menuText;
      }

      public override CoCommandBase Clone(CoCommandContext iCommandContext)
      {
         return((base.Clone(iCommandContext) as CrCommandToggleHierarchy));
      }

   }
}
