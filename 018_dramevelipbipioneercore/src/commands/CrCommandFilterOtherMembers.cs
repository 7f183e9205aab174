using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.commands
{
   /// <summary>
   /// Command to filter other members of the characteristic.
   /// </summary>
   [Serializable]
   public class CrCommandFilterOtherMembers : CrCommandFilterKeepAxis
   {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="iCommandProcessor">the command processor</param>
      public CrCommandFilterOtherMembers(CoCommandProcessor iCommandProcessor)
         : base(iCommandProcessor)
      {
      }

      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      protected override void Init()
      {
         // The command stays off for hierarchy nodes but is allowed on hierarchical structures;
         // both flags are set after the base Init so they override its defaults.
         string text = CoLanguageOptions.GetLocalizedText("cmd.FilterOtherMembers", "Filter Other Members");
         Init("dramevel.ip.bi.pioneer.core.command.FilterOtherMembers", -1, text);
         mSupportsHierarchy = false;
         _supportsHierarchicalStructure = true;
      }

      /// <summary>
      /// Gets the display text for undo / redo.
      /// </summary>
      public override string UndoRedoDisplayText
      {
         get
         {
            return CoLanguageOptions.GetLocalizedText("cmd.FilterOtherMembersUndo", "Filter members other than '{0}'", TextUndoRedo);
         }
      }

      /// <summary>
      /// Executes the command.
      /// </summary>
      /// <returns>true if command has changed the state</returns> 
      protected override bool ExecuteCommand()
      {
         // Stays false when there is no view, GetMembers finds nothing, or the dictionary is null,
         // so nothing is reported as changed.
         bool changed = false;
         if (base.CommandContext != null && base.CommandContext.Views != null && base.CommandContext.Views.Count > 0)
         {
            CrQueryView crQueryView = CrTypes.Instance.TryGetCrQueryView(base.CommandContext.FirstView.ModelObject);
            if (crQueryView != null)
            {
               // The state is captured before any member is removed so that undo can restore the
               // selection; when no CrQueryView is found, no undo state is recorded.
               mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(crQueryView.RefKey);
               mUndoQueryViewStateChange.CaptureState();
            }
            Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> dictionary = new Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>>();
            bool isHierarchy = false;
            bool isStructure = false;
            if (GetMembers(base.CommandContext, dictionary, ref isHierarchy, ref isStructure))
            {
               // The undo text is built before filtering, from the same member dictionary that is
               // then applied.
               base.TextUndoRedo = GetUndoText(dictionary);
               changed = FilterOthersByExcludingThem(dictionary);
            }
         }

         return changed;
      }

      /// <summary>
      /// Filters all members not in the list.
      /// </summary>
      /// <param name="iMemberDictionary">
      /// The given dictionary with all members to be filtered per characteristic in the QueryView assigned to the 
      /// characteristic.
      /// </param>
      /// <returns>true in case of succeess</returns>
      private bool FilterOthersByExcludingThem(Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> iMemberDictionary)
      {
         if (iMemberDictionary == null)
         {
            return false;
         }

         // Each listed member is removed from its characteristic's selection state; every member
         // not listed stays selected. An empty list per key changes nothing but still returns
         // true.
         foreach (IQvCharacteristic characteristic in iMemberDictionary.Keys)
         {
            IComponentList selectionState = ((ICharacteristic)characteristic).getSelectionState(); ;
            foreach (IQvCharacteristicMember member in iMemberDictionary[characteristic])
            {
               selectionState.removeMember(member);
            }
         }

         return true;
      }
   }
}
