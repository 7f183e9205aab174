using System;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.utils;
using System.Drawing;
using dramevel.ip.bi.bics;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
	/// <summary>
	/// Filters each selected characteristic down to the selected members. Undo and redo restore a
	/// query view state captured before the change.
	/// </summary>
	[Serializable]
	public class CrCommandFilterKeepAxis : CoCommandBase, ICrUndoByQueryViewStateXML
	{
		/// <summary>
		/// Not serialized, so a deserialized command has no captured state and its Undo and Redo
		/// return false.
		/// </summary>
		[NonSerialized()]
		protected CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;

		/// <summary>
		/// Subclasses can set this to false to disable the command on characteristics with an
		/// active hierarchy.
		/// </summary>
		protected bool mSupportsHierarchy = true;

		/// <summary>
		/// Same as above, but for structures that carry an active hierarchy.
		/// </summary>
		protected bool _supportsHierarchicalStructure = true;

		/// <summary>
		/// Standard constructor used by PIONEER, this constructor
		/// must be present in all ICoCommand implementations
		/// </summary>
		/// <param name="iCommandProcessor">Command Processor that owns this command.</param>
		public CrCommandFilterKeepAxis(CoCommandProcessor iCommandProcessor)
			: base(iCommandProcessor)
		{
		}

		/// <summary>
		/// Initialize this command object, must be implmented by sub classes
		/// in order to define their parameters (e.g. icon, possible modifiers
		/// and context modes)
		/// </summary>
		protected override void Init()
		{
			string text = CoLanguageOptions.GetLocalizedText("cmd.FilterKeepAxis", "Filter Members", new object[0]);
			Init("dramevel.ip.bi.pioneer.core.command.FilterKeepAxis", -1, text);
		}

		/// <summary>
		/// Initialize this command object, must be implmented by sub classes
		/// in order to define their parameters (e.g. icon, possible modifiers
		/// and context modes)
		/// </summary>
		/// <param name="iName">internal unique name</param>
		/// <param name="iIconId">Icon identifier</param>
		/// <param name="iText">display text</param>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			IsContextDependent = true;
			IsChanging = true; 
			IsUndoable = true;
            base.Visible = true;
			IsSyncComments = true;
			IsTransferringPlanValues = true;
		}

		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("cmd.FilterKeepAxisUndo", "Filter '{0}'", TextUndoRedo);
			}
		}

		/// <summary>
		/// The actual command implementation is PIONEER specific,
	   /// please see PIONEER SDK Developer Guide (chapter 4.5.1
		/// Command Framework API) for more detailed information.
		/// Do not call this method directly, PIONEER will call it
		/// whenever execution of this command is triggered by the user.
		/// </summary>
		/// <returns> true when executiuon was performed successfully</returns>
		protected override bool ExecuteCommand()
		{
			bool success = true;

			// With no context or no views nothing is filtered and the command still reports
			// success.
			if (this.CommandContext != null && this.CommandContext.Views != null && this.CommandContext.Views.Count > 0)
			{
				// check undo
				CrQueryView qv = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
				// The state is captured before any selection changes, so undo returns to the
				// unfiltered view.
				if (qv != null)
				{
					this.mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(qv.RefKey);
					this.mUndoQueryViewStateChange.CaptureState();
				}
				// end check undo

				Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> membersDict =
						new Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>>();
				bool isHierarchy = false;
				bool isStructure = false;
				// Fails when no selected cell resolves to a non-result member. The captured undo
				// state is kept anyway.
				if (GetMembers(CommandContext, membersDict, ref isHierarchy, ref isStructure))
				{
					// Built before the selections change, so the text lists exactly the members
					// being kept.
					this.TextUndoRedo = GetUndoText(membersDict);
					foreach (IQvCharacteristic ch in membersDict.Keys)
					{				
						// Characteristics driven by dimension synchronization are skipped, as are
						// those without a selection state. They stay in the undo text but are not
						// filtered.
						if (qv != null && !qv.GetCharacteristic(ch).IsDimensionSynchronizationDependent		
							&& ch.supportsSelectionState())
						{
							IQvSorting resultSetSorting = ch.getResultSetSorting();
							// The sorting type is read before the selection is replaced, so a
							// default sort can be restored afterwards.
							dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type oldSortingType = null;
							if (resultSetSorting != null)
							{
							   oldSortingType = resultSetSorting.getType();
							}
							IComponentList selections = ch.getSelectionState();
							// Clearing first makes the result hold exactly the selected members
							// and no earlier filter.
							selections.getComponents().clear();
							foreach (IQvCharacteristicMember mb in membersDict[ch]) {
							    selections.addMember(mb);
							}
							// Only a sort that was default before is reapplied. Other sort types
							// are not touched here.
							if (resultSetSorting != null && oldSortingType != null && oldSortingType.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DEFAULT))
							{
								resultSetSorting.setSortByDefault();
							}
						}
					}
				}
				else
				{
					success = false;
				}
			}

			return success;
		}

		/// <summary>
		/// Operation called when user wants to undo this command
		/// </summary>
		/// <returns>True if succeeded</returns>
		public override bool Undo()
		{
			bool success = false;
			if (this.mUndoQueryViewStateChange != null)
			{
				success = this.mUndoQueryViewStateChange.Undo();
			}
			return success;
		}

		/// <summary>
		/// Operation called when user wants to redo this command
		/// </summary>
		/// <returns>True if succeeded</returns>
		public override bool Redo()
		{
			bool success = false;
			if (this.mUndoQueryViewStateChange != null)
			{
				success = this.mUndoQueryViewStateChange.Redo();
			}
			return success;
		}

		public CrUndoQueryViewStateChange UndoQueryViewStateChange
		{
			get
			{
				return mUndoQueryViewStateChange;
			}
		}


		/// <summary>
		/// show / hide command in menu / toolbar / ribbon based on the current cursor position.
		/// </summary>
		/// <param name="iCommandContext">command context based on current cursor position</param>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool visibleEnableState = false;
			bool visibleVisibleState = false;
			// Cells on a new input line never offer the command.
			if (!CrUtils.IsNewLineCell(iCommandContext))
			{
				Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> membersDict = new Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>>();
				bool isHierarchy = false;
				bool isStructure = false;

				CrQvCharacteristic qvChar = null;
				if (iCommandContext?.FirstView?.ModelObject != null)
				{
					qvChar = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
				}
				// Hidden when the cursor characteristic cannot hold a selection state or follows a
				// synchronized master. This matches the skip rule in ExecuteCommand.
				if (qvChar != null && (! qvChar.Characteristic.supportsSelectionState() || qvChar.IsDimensionSynchronizationDependent))
				{
					visibleEnableState = false;
					visibleVisibleState = false;
				}
				else if (GetMembers(iCommandContext, membersDict, ref isHierarchy, ref isStructure))
				{
					visibleVisibleState = true;
					visibleEnableState = true;

					// Structures are checked against their own flag. Other characteristics use
					// mSupportsHierarchy.
					if (isStructure)
					{
						if (!this._supportsHierarchicalStructure && isHierarchy)
						{
							visibleEnableState = false;
						}
					}
					else if (!this.mSupportsHierarchy && isHierarchy)
					{
						visibleEnableState = false;
					}
				}
			}



			VisibleInContextMenu = visibleVisibleState;
			Enabled = visibleEnableState;
			Visible = visibleVisibleState;
		}

		/// <summary>
		/// Groups the selected members by characteristic, skipping duplicates and result members.
		/// It sets the ref flags when any characteristic has an active hierarchy or is a structure.
		/// The flags are only ever set to true, never cleared. Returns true when at least one
		/// member was collected.
		/// </summary>
		protected virtual bool GetMembers(CoCommandContext iCommandContext,
			Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> iMembersDict, ref bool cIsHierarchy, ref bool cIsStructure)
		{
			bool isCharSelectable = false;
			if (iCommandContext != null && iCommandContext.Views != null && iMembersDict != null)
			{
				foreach (ICoSelectable selec in iCommandContext.Views)
				{
					CrQvCharacteristicMember qvCharMem = CrTypes.Instance.TryGetCrQvCharacteristicMember(selec.ModelObject);
					if (qvCharMem == null)
					{
						// This value is overwritten after the loop, so a non-member view is only
						// skipped.
						isCharSelectable = false;
						continue;
					}
					IQvCharacteristicMember member = (IQvCharacteristicMember)qvCharMem.CharacteristicMember;
					if (member != null && ! ((ICharacteristicMember)member).getType().Equals(MemberType.RESULT))
					{
						IQvCharacteristic charac = member.getCharacteristic();
						if (((ICharacteristic)charac).isHierarchyAssigned() && charac.getHierarchy().isActive())
						{
							cIsHierarchy = true;
						}

						if (((IMdCharacteristic)charac).isStructure())
						{
							cIsStructure = true;
						}

						if (! iMembersDict.ContainsKey(charac))
						{
							iMembersDict.Add(charac, new List<IQvCharacteristicMember>());
						}
						List<IQvCharacteristicMember> membersList = iMembersDict[charac];
						if (! membersList.Contains(member))
						{
							membersList.Add(member);
						}
					}
				}

				// The result depends only on whether any member was collected, not on what was
				// skipped.
				isCharSelectable = iMembersDict.Count > 0;

			}
			return isCharSelectable;
		}

		/// <summary>
		/// For example, Region with North and South plus Year with 2020 gives "Region: North,
		/// South; Year: 2020". An empty or null dictionary gives an empty string.
		/// </summary>
		protected virtual string GetUndoText(Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> iMembersDict)
		{
			string undoText = "";
			if (iMembersDict != null)
			{
				foreach (IQvCharacteristic ch in iMembersDict.Keys)
				{
					undoText += ch.getText() + ": ";
					foreach (IQvCharacteristicMember member in iMembersDict[ch])
					{
						undoText += member.getText() + ", ";
					}
					// Removes the trailing ", " after the last member. TrimEnd also strips commas
					// or spaces that end a member's own text.
					undoText = undoText.TrimEnd(new char[] { ',', ' ' });
					undoText += "; ";
				}
				undoText = undoText.TrimEnd(new char[] { ';', ' ' });
			}
			return undoText;
		}


	}

}
