/*
 * Removes the ad hoc (transient) hierarchy from the dimension selected in a query view.
 * ExecuteCommand checks the context, then records undo state through the base class's
 * CaptureUndoState before it changes anything. When the hierarchy is transient, it clears
 * selections that point to hierarchy nodes, deletes the hierarchy, and drops its stored name. Redo
 * clears those node selections again before replaying the stored state change. CheckVisibility
 * shows the command only for a single selected member of a dimension that has a transient
 * hierarchy.
 */
namespace BiControls.Commands
{
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
	using dramevel.ip.bi.pioneer.common.commands;
	using dramevel.ip.bi.pioneer.common.utils;
	using dramevel.ip.bi.pioneer.core.commands;
	using dramevel.ip.bi.pioneer.core.models;
	using dramevel.ip.bi.pioneer.core.utils;
	using System;
	using CollectionsJava = java.util;

	[Serializable]
	public class CnCommandUngroupAllMembers : CnCommandGroupingBase, ICrUndoByQueryViewStateXML
	{
		public CnCommandUngroupAllMembers(CoCommandProcessor iCommandProcessor)
			: base(iCommandProcessor)
		{ }

		public CnCommandUngroupAllMembers(CoCommandBase iCommand)
			: base(iCommand)
		{ }

		protected override void Init()
		{
			string text = CoLanguageOptions.GetLocalizedText("cmd.UngroupAllMembers", "Ungroup All");
			Init("dramevel.ip.bi.pioneer.core.command.ungroupAllMembers", -1, text);
		}

		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			// IsUndoable works because ExecuteCommand fills the inherited
			// mUndoQueryViewStateChange, which the base Undo and Redo replay.
			IsContextDependent = true;
			IsChanging = true;
			IsUndoable = true;
			Visible = true;
			IsSyncComments = true;
			IsTransferringPlanValues = true;
		}

		public override string UndoRedoDisplayText => CoLanguageOptions.GetLocalizedText("cmd.UngroupAllMembers", "Ungroup All", TextUndoRedo);

		protected override bool ExecuteCommand()
		{
			if (null == CommandContext)
			{
				return false;
			}

			if (null == CommandContext.FirstView)
			{
				return false;
			}

			var queryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
			if (null == queryView)
			{
				return false;
			}

			var selectedDimension = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
			if (null == selectedDimension)
			{
				return false;
			}

			var characteristic = selectedDimension.Characteristic;
			if (null == characteristic)
			{
				return false;
			}

			// The state has to be captured before the hierarchy is deleted, so that Undo can bring
			// the grouping back.
			this.CaptureUndoState(queryView, characteristic);

			if (null != characteristic.getHierarchy() &&
				characteristic.getHierarchy().isTransient())
			{
				// Node selections are cleared first, while the characteristic still holds the
				// transient hierarchy.
				RemoveHierarchyNodeFilters(characteristic);

				// A definition is rebuilt from the current hierarchy and passed to
				// deleteTransientHierarchy. The stored "adhochierarchyname" parameter is then
				// removed, so no name is left over for the deleted grouping.
				var transHierarchy = RegularTransientHierarchyDefinition.recreateTransientHierarchyFromHierarchy(characteristic.getHierarchy());
				characteristic.deleteTransientHierarchy(transHierarchy);
				characteristic.getCustomParameters("dramevel.ip.bi.bics.office.membergrouping").remove("adhochierarchyname");
			}

			// Redisplay is raised and true is returned even when the hierarchy is not transient
			// and nothing was removed.
			queryView.RaiseRedisplayNecessary();

			return true;
		}

		public override bool Redo()
		{
			// This repeats the filter cleanup from ExecuteCommand on the characteristic recorded
			// in the undo state, before the base class replays that state.
			RemoveHierarchyNodeFilters(mUndoQueryViewStateChange.Characteristic);

			return base.Redo();
		}

		private static void RemoveHierarchyNodeFilters(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iCharacteristic)
		{
			var components = iCharacteristic.getSelectionState().getComponents();
			var removedComponents = new CollectionsJava.ArrayList();
			// Matches are collected first and removed in one call afterwards, because removing
			// inside this index loop would shift later components and skip some of them.
			for (var i = 0; i < components.size(); i++)
			{
				var component = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)components.get(i);
				if (component is dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember && ((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)component).get() is
				dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)
				{
					removedComponents.add(component);
				}
			}
			components.removeAll(removedComponents);
		}

		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			// Visible, Enabled and the context menu all follow one result, so the command is never
			// shown while disabled.
			bool visibleState = CheckVisibility(iCommandContext);

			Visible = visibleState;
			Enabled = visibleState;
			VisibleInContextMenu = visibleState;
		}

		private bool CheckVisibility(CoCommandContext iCommandContext)
		{
			// The command works only when exactly one view is selected.
			if(iCommandContext == null || iCommandContext.Views.Count !=1 || iCommandContext.FirstView == null)
            {
				return false;
            }
			var selectedModel = iCommandContext.FirstView;

			var dataProvider = CrTypes.Instance.TryGetDataProvider(selectedModel.ModelObject);
			if (dataProvider != null && dataProvider.DataProviderContainsDependent)
			{
				return false;
			}

			CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(selectedModel.ModelObject);
			if (null == queryView?.QueryView || !queryView.QueryView.supportsAdHocHierarchies())
			{
				return false;
			}

			if(CrTypes.Instance.TryGetCrQvCharacteristicMember(selectedModel.ModelObject) == null)
            {
				return false;
            }

			var selectedDimension = CrTypes.Instance.TryGetCrQvCharacteristic(selectedModel.ModelObject);
			if (null == selectedDimension)
			{
				return false;
			}

			if (selectedDimension.IsDimensionSynchronizationDependent)
			{
				return false;
			}

			// This mirrors the transient check in ExecuteCommand, so the command is offered only
			// when there is a hierarchy to remove.
			if (!selectedDimension.Characteristic.isHierarchyAssigned()
				|| !selectedDimension.Characteristic.getHierarchy().isTransient())
			{
				return false;
			}

			return true;
		}
	}
}
