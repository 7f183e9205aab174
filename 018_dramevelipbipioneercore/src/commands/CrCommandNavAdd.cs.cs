/*
 * Adds the objects selected in the command context (characteristic members, attributes,
 * hierarchies, flat presentations or whole characteristics) to one axis of the underlying query
 * view, with undo and redo. ExecuteCommand captures the query view state before any change and
 * sends each selected object to a matching Add method. Each Add method records a display text in
 * mTextUndoRedo. Every Add method except AddAttribute ends in AddCharacteristicAndParameter, which
 * places the characteristic on the axis held in pAxis. This class never assigns pAxis, so it stays
 * None and no axis placement happens unless a subclass sets it during Init.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.Configuration;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.commands
{

	[System.Serializable]
	public class CrCommandNavAdd : CoCommandBase, ICrUndoByQueryViewStateXML
	{
		/// <summary>
		/// Snapshot of the query view taken in ExecuteCommand before any change. It stays null when
		/// the first view has no CrQueryView, and then Undo and Redo skip the query view and return
		/// false.
		/// </summary>
		[System.NonSerialized]
		protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;
		/// <summary>
		/// Target axis read by AddCharacteristicAndParameter; it defaults to None, for which that
		/// method changes nothing.
		/// </summary>
		protected CrCommandNavAdd.Axis pAxis;
		/// <summary>
		/// Captured once per execution, from the characteristic of the first selected object that
		/// an Add method is called for; later objects do not replace it.
		/// </summary>
		[System.NonSerialized]
		private CrDimensionSyncStateUndoRedoHelper mCrDimensionSyncStateUndoRedoHelper;

		protected enum Axis
		{
			None,
			Rows,
			Columns,
			Filter
		}
		/// <summary>
		/// Display names gathered by the Add methods and joined by TextBlockUndoRedo; cleared at
		/// the start of each ExecuteCommand.
		/// </summary>
		protected List<string> mTextUndoRedo = new List<string>();

		public CrCommandNavAdd(ICoCommandProcessor iCommandProcessor)
			: base(iCommandProcessor)
		{
		}

		/// <summary>
		/// Uses icon id -1; the subclasses pass their own name, icon and text instead.
		/// </summary>
		protected override void Init()
		{
			//Specify text in case no resource string given
			string lTxt = CoLanguageOptions.GetLocalizedText("cmd.NavAdd", "Add");

			Init("dramevel.ip.bi.pioneer.core.command.NavAdd", -1, lTxt);
		}

		/// <summary>
		/// Subclasses override this, call it first and then set pAxis, so the flags below apply to
		/// every add command.
		/// </summary>
		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);

			IsContextDependent = true;
			IsChanging = true;
			IsUndoable = true;
			Visible = true;
			IsSyncComments = true;
			IsTransferringPlanValues = true;
		}

		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("cmd.NavAddUndo", "Add {0}", TextBlockUndoRedo);
			}
		}

		/// <summary>
		/// Joins the recorded names with ", " and then removes the trailing separator. For example
		/// ["Region", "Year"] builds "Region, Year, " and returns "Region, Year"; an empty list
		/// returns "".
		/// </summary>
		protected virtual string TextBlockUndoRedo
		{
			get
			{
				string lTextUndoRedo = "";
				foreach (string lTextMember in mTextUndoRedo)
				{
					lTextUndoRedo = lTextUndoRedo + lTextMember + ", ";
				}
				if (!string.IsNullOrEmpty(lTextUndoRedo))
				{
					lTextUndoRedo = lTextUndoRedo.Remove(lTextUndoRedo.Length - 2, 2);
				}
				return lTextUndoRedo;
			}
		}

		/// <summary>
		/// Always returns true, even when the context is empty or nothing could be added.
		/// </summary>
		protected override bool ExecuteCommand()
		{
			bool lResult = true;

			if (CommandContext != null && CommandContext.Views != null && CommandContext.Views.Count > 0)
			{
				CrQueryView lCrQueryView = null;
				IQueryView lBICSQueryView = null;
				//Create Undo States
				lCrQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
				if (lCrQueryView != null)
				{
					mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(lCrQueryView.RefKey);
					mUndoQueryViewStateChange.CaptureState();
					lBICSQueryView = lCrQueryView.QueryView;
				}
				CrQvCharacteristic lCharacteristic = null;
				CrQvCharacteristicMember lMember = null;
				CrQvAttribute lAttribute = null;
				if (mTextUndoRedo != null)
				{
					mTextUndoRedo.Clear();
				}
				// Each object is tested in a fixed order: member, attribute, hierarchy, flat
				// values, characteristic. Members, hierarchies and flat values whose
				// characteristic is dimension-synchronization dependent are skipped; attributes
				// and whole characteristics get no such check.
				foreach (ICoSelectable lSelectable in CommandContext.Views)
				{
					lMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lSelectable.ModelObject);
					if (lMember != null)
					{
						if (!lMember.CrCharacteristic.IsDimensionSynchronizationDependent)
						{
							AddMember(lBICSQueryView, lMember);
							if (mCrDimensionSyncStateUndoRedoHelper == null)
							{
								mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lMember.CrCharacteristic);
							}
						}
					}
					else
					{
						lAttribute = CrTypes.Instance.TryGetCrQvAttribute(lSelectable.ModelObject);
						if (lAttribute != null)
						{
							AddAttribute(lAttribute);
							if (mCrDimensionSyncStateUndoRedoHelper == null)
							{
								mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lAttribute.CrQvCharacteristic);
							}
						}
						else if (lSelectable.ModelObject is CrMdHierarchy)
						{
							var lMdHierarchy = lSelectable.ModelObject as CrMdHierarchy;
							if (!lMdHierarchy.CrCharacteristic.IsDimensionSynchronizationDependent)
							{
								AddHierarchy(lBICSQueryView, (CrMdHierarchy)lSelectable.ModelObject);
								if (mCrDimensionSyncStateUndoRedoHelper == null)
								{
									mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lMdHierarchy.CrCharacteristic);
								}
							}
						}
						else if (lSelectable.ModelObject is CrQvCharacteristicValues)
						{
							var lQvCharacteristicValues = (CrQvCharacteristicValues)lSelectable.ModelObject;
							if (!lQvCharacteristicValues.Characteristic.IsDimensionSynchronizationDependent)
							{
								AddFlatPresentation(lBICSQueryView, lQvCharacteristicValues);
								if (mCrDimensionSyncStateUndoRedoHelper == null)
								{
									mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lQvCharacteristicValues.Characteristic);
								}
							}
						}
						else
						{
							lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lSelectable.ModelObject);
							if (lCharacteristic != null)
							{
								AddCharacteristic(lBICSQueryView, lCharacteristic);
								if (mCrDimensionSyncStateUndoRedoHelper == null)
								{
									mCrDimensionSyncStateUndoRedoHelper = CrQvCharacteristic.CaptureDimensionSyncState(lCharacteristic);
								}
							}
						}
					}
				}
			}

			return lResult;
		}

		/// <summary>
		/// The dimension sync state is undone whether or not a query view snapshot exists; the
		/// return value reflects only the query view undo.
		/// </summary>
		public override bool Undo()
		{
			bool lExecuted = false;

			if (mUndoQueryViewStateChange != null)
			{
				lExecuted = mUndoQueryViewStateChange.Undo();
			}

			if (mCrDimensionSyncStateUndoRedoHelper != null)
			{
				mCrDimensionSyncStateUndoRedoHelper.Undo();
			}

			return lExecuted;
		}

		/// <summary>
		/// Unlike Undo, the dimension sync state is redone only when a query view snapshot exists.
		/// </summary>
		public override bool Redo()
		{
			bool lExecuted = false;

			if (mUndoQueryViewStateChange != null)
			{
				lExecuted = mUndoQueryViewStateChange.Redo();
				if (mCrDimensionSyncStateUndoRedoHelper != null)
				{
					mCrDimensionSyncStateUndoRedoHelper.Redo();
				}
			}

			return lExecuted;
		}

		/// <summary>
		/// Null until ExecuteCommand has run with a CrQueryView as its first view.
		/// </summary>
		public CrUndoQueryViewStateChange UndoQueryViewStateChange
		{
			get
			{
				return mUndoQueryViewStateChange;
			}
		}

		/// <summary>
		/// Looks only at the first view. Members are delegated to UpdateVisibleStateMember, and
		/// attributes are enabled and shown. Hierarchies and flat values are hidden from the
		/// context menu and are not enabled here.
		/// </summary>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool lEnabled = false;
			bool lVisibleInContextMenu = false;
			CrQvCharacteristicMember lMember = null;

			if ((iCommandContext != null) && (iCommandContext.FirstView != null) && (iCommandContext.FirstView.ModelObject != null))
			{
				lMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
				if (lMember != null)
				{
					UpdateVisibleStateMember(ref lEnabled, ref lVisibleInContextMenu, lMember);
				}
				if (CrTypes.Instance.TryGetCrQvAttribute(iCommandContext.FirstView.ModelObject) != null)
				{
					lEnabled = true;
					lVisibleInContextMenu = true;
				}
				if (iCommandContext.FirstView.ModelObject is CrMdHierarchy)
				{
					lVisibleInContextMenu = false;
				}
				if (iCommandContext.FirstView.ModelObject is CrQvCharacteristicValues)
				{
					lVisibleInContextMenu = false;
				}
			}

			Enabled = lEnabled;
			VisibleInContextMenu = lVisibleInContextMenu;
		}

		/// <summary>
		/// The member's text is recorded even when nothing changes. The member is added to the
		/// selection only when the selection's input string is empty or does not yet contain the
		/// member, and only then is the characteristic placed on the axis.
		/// </summary>
		private void AddMember(IQueryView iBICSQueryView, CrQvCharacteristicMember iMember)
		{
			IQvCharacteristicMember lBICSMember = null;
			IQvCharacteristic lBICSCharacteristic = null;

			if ((iBICSQueryView != null) && (iMember != null))
			{
				lBICSMember = (IQvCharacteristicMember)iMember.CharacteristicMember;

				if (lBICSMember != null)
				{
					lBICSCharacteristic = lBICSMember.getCharacteristic();

					if ((lBICSCharacteristic != null) && (lBICSCharacteristic.supportsSelectionState()))
					{
						mTextUndoRedo.Add(lBICSMember.getText());

						IComponentList componentList = lBICSCharacteristic.getSelectionState();
						bool doAssignSelection = false;
						if (string.IsNullOrEmpty(componentList.getInputString()))
						{
							doAssignSelection = true;
						}
						else if (!componentList.containsMember(lBICSMember))
						{
							doAssignSelection = true;
						}

						if (doAssignSelection)
						{
							// When a hierarchy is assigned and flat mode is possible, the
							// selection is cleared and the hierarchy removed first, so the new
							// member enters a flat selection.
							if (lBICSCharacteristic.isHierarchyAssigned() && lBICSCharacteristic.supportsFlatMode())
							{
								componentList.getComponents().clear();
								lBICSCharacteristic.setHierarchy(null);
							}

							lBICSCharacteristic.getSelectionState().addMember(lBICSMember);

							AddCharacteristicAndParameter(iBICSQueryView, lBICSCharacteristic);
						}
					}
				}
			}
		}

		/// <summary>
		/// Puts the attribute into the result set attributes of its characteristic, skipping
		/// duplicates. It touches no axis, so pAxis has no effect on attributes.
		/// </summary>
		private void AddAttribute(CrQvAttribute iAttribute)
		{
			IQvAttribute lBICSAttribute = null;
			IQvCharacteristic lBICSCharacteristic = null;
			IAttributeContainer lContainer = null;
			if (iAttribute != null)
			{
				lBICSAttribute = (IQvAttribute)iAttribute.Attribute;

				if (lBICSAttribute != null)
				{
					mTextUndoRedo.Add(lBICSAttribute.getText());
					lContainer = lBICSAttribute.getBaseContainer();

					if (lContainer is IQvCharacteristic)
					{
						lBICSCharacteristic = (IQvCharacteristic)lContainer;

						if (!lBICSCharacteristic.getResultSetAttributes().contains(lBICSAttribute))
						{
							lBICSCharacteristic.getResultSetAttributes().add(lBICSAttribute);
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds the query view characteristic by the hierarchy's metadata characteristic name and
		/// assigns the hierarchy through CrQvCharacteristic.SetHierarchy, using the
		/// ShowAllHierarchies setting. The characteristic is placed on the axis only when that call
		/// returns true.
		/// </summary>
		private void AddHierarchy(IQueryView iBICSQueryView, CrMdHierarchy iMdHierarchy)
		{
			IQvCharacteristic lCharacteristic = null;
			IMdHierarchy lBICSHierarchy = null;
			IMdCharacteristic lBICSMdCharacteristic = null;

			if ((iBICSQueryView != null) && (iMdHierarchy != null))
			{
				lBICSHierarchy = iMdHierarchy.MdHierarchy;

				if (lBICSHierarchy != null)
				{
					lBICSMdCharacteristic = lBICSHierarchy.getMdCharacteristic();

					if (lBICSMdCharacteristic != null)
					{
						mTextUndoRedo.Add(lBICSHierarchy.getText());

						if (iBICSQueryView != null)
						{
							lCharacteristic = iBICSQueryView.getCharacteristic(lBICSMdCharacteristic.getName());
							if (lCharacteristic != null)
							{
								var lConfig = new NavPaneConfiguration();
								var isDimSyncDependent = false;

								CrQvCharacteristic crCharacteristic = iMdHierarchy.CrCharacteristic;
								if (crCharacteristic != null)
								{
									isDimSyncDependent = crCharacteristic.IsDimensionSynchronizationDependent;
								}

								if (CrQvCharacteristic.SetHierarchy(lCharacteristic, lBICSHierarchy, isDimSyncDependent, lConfig.ShowAllHierarchies.Value, true, true))
								{
									AddCharacteristicAndParameter(iBICSQueryView, lCharacteristic);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Switches the characteristic to flat presentation. Its undo text carries a fixed,
		/// unlocalized " Flat Presentation" suffix.
		/// </summary>
		private void AddFlatPresentation(IQueryView iBICSQueryView, CrQvCharacteristicValues iFlatPresentation)
		{
			CrQvCharacteristic lCrCharacteristic = null;
			IQvCharacteristic lBICSCharacteristic = null;

			if ((iBICSQueryView != null) && (iFlatPresentation != null))
			{
				lCrCharacteristic = iFlatPresentation.Characteristic;

				if (lCrCharacteristic != null)
				{
					lBICSCharacteristic = lCrCharacteristic.Characteristic;
					if (lBICSCharacteristic != null && lBICSCharacteristic.supportsSelectionState())
					{
						mTextUndoRedo.Add(lBICSCharacteristic.getText() + " Flat Presentation");
						// Dependent characteristics always reset the filter. Otherwise the filter
						// is reset unless TransferFilterValuesWhileAssigningHierarchy is true. For
						// example, with the setting true on an independent characteristic,
						// doResetFilter is false, the components stay and the hierarchy is removed
						// with ADAPT_SELECTION.
						bool doResetFilter = true;
						if (!lCrCharacteristic.IsDimensionSynchronizationDependent)
						{
							doResetFilter = !(new DataSourceConfiguration().TransferFilterValuesWhileAssigningHierarchy.Value);
						}
						if (doResetFilter)
						{
							lBICSCharacteristic.getSelectionState().getComponents().clear();
						}

						if (lBICSCharacteristic.isHierarchyAssigned())
						{
							if (doResetFilter)
							{
								lBICSCharacteristic.setHierarchy(null);
							}
							else
							{
								lBICSCharacteristic.setHierarchy(null, ICharacteristic.HierarchySelectionValidation.ADAPT_SELECTION);
							}
						}
						AddCharacteristicAndParameter(iBICSQueryView, lBICSCharacteristic);
					}
				}
			}
		}

		/// <summary>
		/// Records the text and places the characteristic on the axis without touching its
		/// selection or hierarchy.
		/// </summary>
		private void AddCharacteristic(IQueryView iBICSQueryView, CrQvCharacteristic iCharacteristic)
		{
			IQvCharacteristic lBICSCharacteristic = null;
			if ((iBICSQueryView != null) && (iCharacteristic != null))
			{
				lBICSCharacteristic = iCharacteristic.Characteristic;
				if (lBICSCharacteristic != null)
				{
					mTextUndoRedo.Add(lBICSCharacteristic.getText());
					AddCharacteristicAndParameter(iBICSQueryView, lBICSCharacteristic);
				}
			}
		}

		/// <summary>
		/// Appends the characteristic to the axis list chosen by pAxis, skipping it when already
		/// present. On the Filter axis CrFilter.AddParameter runs only when the characteristic is
		/// newly added, so repeated adds do not repeat it.
		/// </summary>
		private void AddCharacteristicAndParameter(IQueryView iBICSQueryView, IQvCharacteristic iBICSCharacteristic)
		{
			java.util.List lList = null;

			if ((iBICSQueryView != null) && (iBICSCharacteristic != null))
			{
				switch (pAxis)
				{
					case CrCommandNavAdd.Axis.Rows:
						lList = iBICSQueryView.getRowsAxis().getCharacteristics();
						if (!lList.contains(iBICSCharacteristic))
						{
							lList.add(iBICSCharacteristic);
						}
						break;

					case CrCommandNavAdd.Axis.Columns:
						lList = iBICSQueryView.getColumnsAxis().getCharacteristics();
						if (!lList.contains(iBICSCharacteristic))
						{
							lList.add(iBICSCharacteristic);
						}
						break;

					case CrCommandNavAdd.Axis.Filter:
						lList = iBICSQueryView.getFreeAxis().getCharacteristics();
						if (!lList.contains(iBICSCharacteristic))
						{
							lList.add(iBICSCharacteristic);
							CrFilter.AddParameter(iBICSCharacteristic);
						}
						break;
				}
			}
		}

        /// <summary>
        /// Used only for members of a structure, which it always makes visible. It enables them
        /// only when no active hierarchy is assigned and the structure is not on the free axis. For
        /// example, a structure on the rows axis without a hierarchy gives enabled and visible.
        /// </summary>
        private void UpdateVisibleStateMember(ref bool iEnabled, ref bool iVisibleInContextMenu, CrQvCharacteristicMember iMember)
		{
			IQvCharacteristicMember lBICSMember = null;
			IQvCharacteristic lBICSCharacteristic = null;

			if (iMember != null)
			{
				lBICSMember = (IQvCharacteristicMember)iMember.CharacteristicMember;

				if (lBICSMember != null)
				{
					lBICSCharacteristic = lBICSMember.getCharacteristic();

					if (lBICSCharacteristic.isStructure())
					{
						iVisibleInContextMenu = true;

						if (!lBICSCharacteristic.isHierarchyAssigned() || !lBICSCharacteristic.getHierarchy().isActive())
						{
                            if (!lBICSCharacteristic.getAxis().getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
                            {
                                iEnabled = true;
                            }
                        }
					}
				}
			}
		}
	}
}
