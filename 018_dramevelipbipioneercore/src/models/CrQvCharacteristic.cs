namespace dramevel.ip.bi.pioneer.core.models
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Xml.Linq;
	using java;
    using java.lang;
	using java.util;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.impl;
	using dramevel.ip.bi.@base.application.message;
	using dramevel.ip.bi.@base.@event;
    using dramevel.ip.bi.@base.parameter;
    using dramevel.ip.bi.bics.dataaccess.@base;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.Configuration;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.views;
    using dramevel.ip.bi.pioneer.core.commands;
    using dramevel.ip.bi.pioneer.core.Configuration;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.utils;
    using dramevel.ip.bi.pioneer.core.models.properties;
	using dramevel.ip.bi.pioneer.core.pasting;
	using String = System.String;
	using Exception = System.Exception;
	using Object = System.Object;

	/// <summary>
	/// Model adapter for one query-view characteristic. It listens to state changes of the bound
	/// characteristic and its selection state. As master of a dimension synchronization, it flags
	/// pending selection, hierarchy and visibility syncs for its dependents.
	/// </summary>
	[Serializable]
	public class CrQvCharacteristic : CrCharacteristic, IEventListener, ICoSyncUndoRedoHelperRetriever
	{
		public const string PARAMETER_EXPANDED = "expanded";
        public const string PARAMETER_CHARACTERISTIC = "characteristic";
        public const string PARAMETERS_NAVIGATION = "dramevel.ip.bi.bics.office.navigation";
        public const string PARAMETERS_NAVIGATION_ATTRIBUTES = "dramevel.ip.bi.bics.office.navigation.attributes";
        public const string PARAMETERS_NAVIGATION_VALUES = "dramevel.ip.bi.bics.office.navigation.values";
        public const string PARAMETERS_NAVIGATION_FILTER = "dramevel.ip.bi.bics.office.navigation.filter";
        public const string PARAMETERS_MEMBER_GROUPING__NAMESPACE = "dramevel.ip.bi.bics.office.membergrouping";
        public const string PARAMETERS_MEMBER_GROUPING_HIERARCHY_NAME = "adhochierarchyname";
        private CrPropertyVisibility mResultVisibility;
        private List _dependentMembers;
        /// <summary>
        /// Per-instance lookup that SetDependentFilter uses to carry master selection values
        /// through member resolution. It is keyed by value, presentation and selection type.
        /// </summary>
        private Dictionary<SelectionMemberKey, SelectionMemberInformation> mMemberDictionary;

        /// <summary>
        /// Default struct equality compares all three fields. The same value recorded as a member,
        /// a range bound and an interval bound therefore gives three distinct keys.
        /// </summary>
        private struct SelectionMemberKey
        {
            public string key { get; set; }
            public Presentation presentation { get; set; }
            public SelectionType type { get; set; }
        }

        /// <summary>
        /// selectionMemberType holds one of the fixed labels written in SetDependentFilter.
        /// GetMemberFromDictionary compares it as an exact string, so each label must be spelled
        /// identically in both places.
        /// </summary>
        private struct SelectionMemberInformation
        {
            public string selectionMemberType { get; set; }
            public bool isLiteralMember { get; set; }
            public int indexOfMember { get; set; }
        }

        private enum SelectionType { Member = 0, Range = 1, Interval = 2 };

        public static CrDimensionSyncStateUndoRedoHelper CaptureDimensionSyncState(CrQvCharacteristic iCharacteristic)
        {
            // Null when there is no data provider, sync state or helper. Otherwise the helper has
            // already captured the undo state at the time of the call.
            CrDimensionSyncStateUndoRedoHelper rResult = null;

            if (iCharacteristic.DataProvider != null)
            {
                CrDimensionSyncState syncState = iCharacteristic.DataProvider.DimensionSynchronizationState;
                if (syncState != null)
                {
                    rResult = syncState.GetUndoRedoHelper();
                    if (rResult != null)
                    {
                        rResult.CaptureUndoState();
                    }
                }
            }

            return rResult;
        }

        /// <summary>
        /// Not serialized, so a deserialized instance starts without captured sync state.
        /// </summary>
        [NonSerialized]
        private CrDimensionSyncStateUndoRedoHelper mCrDimensionSyncStateUndoRedoHelper;

		/// <summary>
		/// attributes for characteristic
		/// in the charcteristic a dictionary of all possible attribute models must be managed
		/// the key is the attribute name
		/// </summary>
		private Dictionary<string, CrQvAttribute> mAttrDic = new Dictionary<string, CrQvAttribute>();

		/// <summary>
		/// Constructor
		/// </summary>
		public CrQvCharacteristic()
		{
			// The name must stay "ResultVisibility", because EhPropertyChangedEvent identifies the
			// property by this name.
			mResultVisibility = new CrPropertyVisibility();
			mResultVisibility.Name = "ResultVisibility";
			mResultVisibility.VisibilityValue = CrPropertyVisibility.Visibility.Visible;
			mResultVisibility.Owner = this;
			mResultVisibility.PropertyChangedEvent += EhPropertyChangedEvent;
            mMemberDictionary = new Dictionary<SelectionMemberKey, SelectionMemberInformation>();
		}

		/// <summary>
		/// BicsObject
		/// </summary>
		public override object BicsObject 
		{
			// Only IQvCharacteristic values are taken. Anything else, null included, is ignored
			// and the current binding stays.
			set
			{
				// clean up bics binding
				IQvCharacteristic lCharacteristic = value as IQvCharacteristic;
				if (lCharacteristic != null)
				{
					// Listeners on the old binding are removed first, so events of a replaced
					// characteristic no longer reach this instance.
					if (BicsObject != null)
					{
						UnRegister();
					}

					base.BicsObject = value;

					// register bics event 
					lCharacteristic.registerEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
					// The selection state, when present, gets its own listener in addition to the
					// characteristic.
					if (lCharacteristic.getSelectionState() != null)
					{
						lCharacteristic.getSelectionState().registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
					}
				}
			}
			get
			{
				return base.BicsObject;
			}
		}

		/// <summary>
		/// Characteristic
		/// </summary>
		public IQvCharacteristic Characteristic
		{
			get { return (IQvCharacteristic)BicsObject; }
		}

		/// <summary>
		/// returns the axis, the cell is contained in
		/// </summary>
		public CrQvAxis CrQvAxis
		{
			get
			{
				// Null when unbound, when not on an axis, or when there is no data provider or
				// query view.
				CrQvAxis lResult = null;
				if (this.Characteristic != null)
				{
					IQvAxis lAxis = this.Characteristic.getAxis();
					if ((lAxis != null) && (this.DataProvider != null) && (this.DataProvider.CrQueryView != null))
					{
						lResult = (CrQvAxis)this.DataProvider.CrQueryView.GetAxis(lAxis.getAxisName());
					}
				}
				return lResult;
			}
		}

		/// <summary>
		/// RefKey
		/// </summary>
		public override string RefKey
		{
			// The axis key and the characteristic name are joined by "&&", so axis key K and name
			// C give "K&&C".
			get { return this.CrQvAxis.RefKey + "&&" + this.Characteristic.getName(); }
		}

		/// <summary>
		/// ResultVisibility accessor
		/// </summary>
		public CrPropertyVisibility ResultVisibility
		{
			get { return this.mResultVisibility; }
		}

		public ReadOnlyCollection<CrQvCharacteristic> DimensionSynchronizationDependents
		{
			get
			{
				// Empty unless this is the master. Dependents without a model adapter are left
				// out.
				var rResult = new List<CrQvCharacteristic>();
				if (this.CrDimensionSyncCharacteristic != null)
				{
					var os = this.CrDimensionSyncCharacteristic;
					if (os.IsMaster)
					{
						foreach (var dependent in os.Dependents)
						{
							var sCharacteristic = dependent.CrQvCharacteristic;
							if (sCharacteristic != null)
								rResult.Add(sCharacteristic);
						}
					}
				}
				return new ReadOnlyCollection<CrQvCharacteristic>(rResult);
			}
		}

		/// <summary>
		/// Returns the CrDimensionSyncState.Characteristic for this CrQvCharacteristic if it exists. Otherwise returns null.
		/// </summary>
		public CrDimensionSyncCharacteristic CrDimensionSyncCharacteristic
		{
			get
			{
				if (this.DataProvider != null && this.DataProvider.DimensionSynchronizationState != null)
                    return this.DataProvider.DimensionSynchronizationState.GetCharacteristic(this.Name);
                return null;
			}
		}

		/// <summary>
		/// Returns the master CrQvCharacteristic if this is a dependent and the master exists. Otherwise returns null.
		/// </summary>
		public CrQvCharacteristic DimensionSynchronizationMaster
		{
			get
			{
				if (this.CrDimensionSyncCharacteristic == null || this.CrDimensionSyncCharacteristic.Master == null)
					return null;
				return this.CrDimensionSyncCharacteristic.Master.CrQvCharacteristic;
			}
		}

		/// <summary>
		/// Returns whether this CrQvCharacteristic is the master for the dimension synchronization. Return false if the CrDimensionSyncState is not defined.
		/// </summary>
		public bool IsDimensionSynchronizationMaster
		{
			get
			{
				if (this.CrDimensionSyncCharacteristic == null)
					return false;
				return this.CrDimensionSyncCharacteristic.IsMaster;
			}
		}

		/// <summary>
		/// Returns whether this CrQvCharacteristic is a dependent for the dimension synchronization. Return false if the CrDimensionSyncState is not defined.
		/// </summary>
		public bool IsDimensionSynchronizationDependent
		{
			get
			{
				if (this.CrDimensionSyncCharacteristic == null)
					return false;
				return this.CrDimensionSyncCharacteristic.IsDependent;
			}

		}

		/// <summary>
		/// Returns whether this CrQvCharacteristic has an asynchronous dimension synchronization relationship
		/// </summary>
		public bool HasASyncRelationship
		{
			get
			{
				if (this.CrDimensionSyncCharacteristic == null)
					return false;
				return this.CrDimensionSyncCharacteristic.IsMaster || this.CrDimensionSyncCharacteristic.IsDependent;
			}
		}

        public static ICharacteristic.HierarchySelectionValidation ADAPT_SELECTION { get; private set; }
		/// <summary>
		/// returns whether a command is allowed
		/// Cut, Copy, Paste allowed for characteristics
		/// </summary>
		/// <param name="iCommand">command to be checked</param>
		/// <param name="iCommandContext">command context</param>
		/// <param name="cResult">result</param>
		public override void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
		{
			// For any other command cResult stays as passed in.
			if (iCommand is CoCommandCut)
			{
				cResult = CoeCommandAllowed.Yes;
			}
			else if (iCommand is CoCommandCopy)
			{
				cResult = CoeCommandAllowed.Yes;
			}
			else if (iCommand is CoCommandPaste)
			{
				cResult = CoeCommandAllowed.Yes;
			}
		}

        /// <summary>
        /// Returns the allowed options to paste an object in the actual position of the characteristic or near the characteristic
        /// </summary>
        /// <param name="iPasteInfo">according data of the paste action</param>
        /// <returns>positions, in which an object can be pasted</returns>
        public override CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
		{
			CoPastePositions lResult = new CoPastePositions();

			// there is just one source model here and one target model
			ICoModel lSourceModel = null;
			ICoModel lTargetModel = null;

			// initialize models
			lSourceModel = iPasteInfo.SourceContext.FirstView.ModelObject;
			lTargetModel = iPasteInfo.TargetContext.FirstView.ModelObject;

			// Members, attributes, hierarchies, presentations and characteristics are accepted
			// only from the same data provider. From any other source only clipboard elements are
			// accepted, and only INSIDE. The characteristic test stays last so that the more
			// specific source types get their own rules.
			if (CrDataProvider.IsOfSameDataProvider(lSourceModel, lTargetModel))
			{
				CrQvCharacteristicMember lCrMember = null;
				CrQvAttribute lCrAttribute = null;
				CrQvCharacteristic lCrCharacteristic = null;

                if ((lCrMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lSourceModel)) != null)
				{
					
					// Dependent Characteristics 
					if (lCrMember.CrCharacteristic.IsDimensionSynchronizationDependent)
					{
						// Members of a dependent characteristic get no position, because its
						// filter follows the master.
						lResult.AllowedPositions.Clear();
						return lResult;
					}

					if (IsHierarchyActive(lCrMember))
					{
						// Members of a characteristic with an active hierarchy get no position.
						return lResult;
                    }
					PasteMemberAllowed(lResult, lCrMember);
					PasteInGridAllowed(iPasteInfo, lResult);
				}
				else if ((lCrAttribute = CrTypes.Instance.TryGetCrQvAttribute(lSourceModel)) != null)
				{
					PasteAttributeAllowed(lResult, lCrAttribute);
					PasteInGridAllowed(iPasteInfo, lResult);
				}
				else if (lSourceModel is CrMdHierarchy)
				{
					CrMdHierarchy lCrHierarchy = lSourceModel as CrMdHierarchy;

					// Dependent Characteristics 
					if (this.IsDimensionSynchronizationDependent || lCrHierarchy.CrCharacteristic.IsDimensionSynchronizationDependent)
					{
						lResult.AllowedPositions.Clear();
						return lResult;
                    }

					PasteHierarchyAllowed(lResult, (CrMdHierarchy)lSourceModel);
					PasteInGridAllowed(iPasteInfo, lResult);
				}
				else if (lSourceModel is CrQvCharacteristicValues)
				{

					CrQvCharacteristicValues lCrFlatPresentation = lSourceModel as CrQvCharacteristicValues;

					// Dependent Characteristics 
					if (this.IsDimensionSynchronizationDependent || lCrFlatPresentation.Characteristic.IsDimensionSynchronizationDependent)
					{
						lResult.AllowedPositions.Clear();
						return lResult;
                    }

					PasteFlatPresentationAllowed(lResult, (CrQvCharacteristicValues)lSourceModel);
					PasteInGridAllowed(iPasteInfo, lResult);
				}
				else if (lSourceModel is CrQvCharacteristicAttributes)
				{
					PasteAttributesAllowed(lResult, (CrQvCharacteristicAttributes)lSourceModel);
					PasteInGridAllowed(iPasteInfo, lResult);
				}
				else if ((lCrCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lSourceModel)) != null)
				{
					// Whole characteristics keep BEFORE and AFTER even over a grid cell, since
					// PasteInGridAllowed is not applied here.
					PasteCharacteristicAllowed(lResult, lCrCharacteristic.Characteristic);

				}
			}
			else if (lSourceModel is CrClipboardElements)
			{
				// any characteristic or measure from a different model can be pasted, so also in Filter allowed
				lResult.AllowedPositions.Add(CoePastePosition.OnElement);
			}

			return lResult;
		}

		/// <summary>
		/// Check whether pasting in grid is allowed
		/// </summary>
		/// <param name="iPasteInfo">Paste info</param>
		/// <param name="iPositions">Allowed Positions</param>
		private void PasteInGridAllowed(CoPasteInfo iPasteInfo, CoPastePositions iPositions)
		{
			// Over a grid cell only INSIDE can remain; BEFORE and AFTER are removed.
			if (IsPasteInGrid(iPasteInfo))
			{
				if (iPositions != null)
				{
					if (iPositions.AllowedPositions.Contains(CoePastePosition.Before))
					{
						iPositions.AllowedPositions.Remove(CoePastePosition.Before);
					}
					if (iPositions.AllowedPositions.Contains(CoePastePosition.After))
					{
						iPositions.AllowedPositions.Remove(CoePastePosition.After);
					}
				}
			}
		}

		/// <summary>
		/// Check whether pasting in grid
		/// </summary>
		/// <param name="iPasteInfo">Paste info</param>
		/// <returns>Returns true if pasting in grid, otherwise false</returns>
		private bool IsPasteInGrid(CoPasteInfo iPasteInfo)
		{
			bool rIsPasteInGrid = false;

			if (iPasteInfo != null && iPasteInfo.TargetContext != null && iPasteInfo.TargetContext.FirstView != null)
			{
				// Check cell selected is in CrGridCell
				if (CrTypes.Instance.TryGetGridCell(iPasteInfo.TargetContext.FirstView.ModelObject) != null)
				{
					rIsPasteInGrid = true;
				}
			}

			return rIsPasteInGrid;
		}

		/// <summary>
		/// Returns the allowed options to paste a characteristic in the actual position of the characteristic
		/// </summary>
		/// <param name="iPastePositions">target model for paste action</param>
		/// <param name="iSourceCharacteristic">source model for paste action</param>
		internal void PasteCharacteristicAllowed(CoPastePositions iPastePositions, IQvCharacteristic iSourceCharacteristic)
		{

			// Positions by axis: free to free gives none. Free to rows or columns gives BEFORE and
			// AFTER, plus INSIDE when checkRemoveDrilldownAllowed holds for this target. Rows or
			// columns to rows or columns gives all three. Rows or columns to free gives all three,
			// but only when the source may lose its drilldown. The default is always AFTER, and a
			// characteristic pasted onto itself gets nothing.
			if (this.Characteristic == null) return;

			// checks if the source characteristic exists
			if (iSourceCharacteristic == null) return;

			// no paste allowed, if target and source are identical
			if (this.Characteristic.getName() == iSourceCharacteristic.getName()) return;

			// get the axis information from the target characteristic
			var lTargetAxis = Characteristic.getAxis().getAxisName();

			// This is a free characteristic, add all target positions
			if (iSourceCharacteristic.getAxis().getAxisName() == Axis.FREE)
			{
				PasteCharacteristicAllowedFromFreeAxis(iPastePositions, lTargetAxis);
				return;
			}

			// For non-free characteristics
			PasteCharacteristicAllowedFromRowsOrColumnsAxis(iPastePositions, iSourceCharacteristic, lTargetAxis);

		}

		/// <summary>
		/// Paste in Rows Or Columns Axis
		/// </summary>
		/// <param name="iPastePositions">Paste Target</param>
		/// <param name="iSourceCharacteristic">Source Charactestic</param>
		/// <param name="iTargetAxis">Target Axis</param>
		private void PasteCharacteristicAllowedFromRowsOrColumnsAxis(CoPastePositions iPastePositions, IQvCharacteristic iSourceCharacteristic, Axis iTargetAxis)
		{
			// Paste into an Axis
			if (iTargetAxis != Axis.FREE)
			{
				PasteCharacteristicAllowedFromRowsOrColumnsToRowsOrColumnsAxis(iPastePositions);
			}
			// Paste into the free axis
			else
			{
				PasteCharacteristicAllowedFromRowsOrColumnsToFreeAxis(iPastePositions, iSourceCharacteristic);
			}
		}

		/// <summary>
		/// Paste characteristic from row or from column to row or to column
		/// </summary>
		/// <param name="iPastePositions">Paste Target</param>
		private void PasteCharacteristicAllowedFromRowsOrColumnsToRowsOrColumnsAxis(CoPastePositions iPastePositions)
		{
			iPastePositions.AllowedPositions.Add(CoePastePosition.Before);
			iPastePositions.AllowedPositions.Add(CoePastePosition.After);
			iPastePositions.AllowedPositions.Add(CoePastePosition.OnElement);
			iPastePositions.DefaultPosition = CoePastePosition.After;
		}

		/// <summary>
		/// Paste characteristic from row or from column to free
		/// </summary>
		/// <param name="iPastePositions">Paste Target</param>
		private void PasteCharacteristicAllowedFromRowsOrColumnsToFreeAxis(CoPastePositions iPastePositions, IQvCharacteristic iSourceCharacteristic)
		{
			// Only paste if removing the drilldown of the source is allowed
			if (checkRemoveDrilldownAllowed(iSourceCharacteristic))
			{
				iPastePositions.AllowedPositions.Add(CoePastePosition.Before);
				iPastePositions.AllowedPositions.Add(CoePastePosition.OnElement);
				iPastePositions.AllowedPositions.Add(CoePastePosition.After);
				iPastePositions.DefaultPosition = CoePastePosition.After;
			}
		}

		/// <summary>
		/// Paste from free characteristic to row or to column
		/// </summary>
		/// <param name="iPastePositions">Paste Target</param>
		private void PasteCharacteristicAllowedFromFreeAxis(CoPastePositions iPastePositions, Axis iTargetAxis)
		{
			// Check if we are in the free axis
			// We are not allowed to paste on the free characteristic in the free area
			if (iTargetAxis == Axis.FREE)
			{
				return;
			}

			iPastePositions.AllowedPositions.Add(CoePastePosition.Before);
			iPastePositions.AllowedPositions.Add(CoePastePosition.After);
			iPastePositions.DefaultPosition = CoePastePosition.After;

			// Remove Drilldown if we have a single selection on the free characteristic
			if (checkRemoveDrilldownAllowed(this.Characteristic))
			{
				iPastePositions.AllowedPositions.Add(CoePastePosition.OnElement);
			}
		}

		/// <summary>
		/// returns the allowed options to paste a CrQvCharacteristicFlatPresentaion in the actual position of the characteristic, or on the measures section
		/// </summary>
		/// <param name="lPositions">allowed positions</param>
		/// <param name="iFlatPresentaton">source model for paste action</param>
		private void PasteFlatPresentationAllowed(CoPastePositions lPositions, CrQvCharacteristicValues iFlatPresentaton)
		{
			if(this.Characteristic != null && iFlatPresentaton != null)
			{
				CrQvCharacteristic lCharacteristic = iFlatPresentaton.Characteristic;
				if(lCharacteristic != null)
				{
					IQvCharacteristic lSourceCharacteristic = lCharacteristic.Characteristic;

					if(lSourceCharacteristic != null)
					{
						// we are in a different characteristic, we want to paste it left or right from actual characteristic
						if (this.Characteristic.getName() != lSourceCharacteristic.getName())
						{
							// Another characteristic's presentation replaces the collected
							// positions with BEFORE and AFTER, while the same characteristic only
							// adds INSIDE.
							lPositions.AllowedPositions.Clear();
							lPositions.AllowedPositions.Add(CoePastePosition.Before);
							lPositions.AllowedPositions.Add(CoePastePosition.After);
						}
						// in the same characteristic, so we can paste it via drag and drop on the section - simplified
						else
						{
							lPositions.AllowedPositions.Add(CoePastePosition.OnElement);
						}
					}
				}
			}
		}

		/// <summary>
		/// returns the allowed options to paste a CrQvCharacteristicAttribute in the actual position of the characteristic, or on the measures section
		/// </summary>
		/// <param name="lPositions">allowed positions</param>
		/// <param name="iAttributes">source model for paste action</param>
		private void PasteAttributesAllowed(CoPastePositions lPositions, CrQvCharacteristicAttributes iAttributes)
		{
			if(this.Characteristic == null) return;

			// check if the attributes exists
			if (iAttributes == null) return;
			CrQvCharacteristic lCharacteristic = iAttributes.Characteristic;
			if (lCharacteristic == null) return;
			IQvCharacteristic lSourceCharacteristic = lCharacteristic.Characteristic;
			if (lSourceCharacteristic == null) return;

			// we are in a different characteristic, we want to paste it left or right from actual characteristic
			if (this.Characteristic.getName() != lSourceCharacteristic.getName())
			{
				lPositions.AllowedPositions.Clear();
				lPositions.AllowedPositions.Add(CoePastePosition.Before);
				lPositions.AllowedPositions.Add(CoePastePosition.After);
			}
			// in the same characteristic, so we can paste it via drag and drop on the section - simplified
			else
			{
				lPositions.AllowedPositions.Add(CoePastePosition.OnElement);
			}
		}

		/// <summary>
		/// returns the allowed options to paste a CrMdHierarchy in the actual position of the characteristic
		/// </summary>
		/// <param name="lPositions">allowed positions</param>
		/// <param name="iHierarchy">source model for paste action</param>
		private void PasteHierarchyAllowed(CoPastePositions lPositions, CrMdHierarchy iHierarchy)
		{
			if (this.Characteristic != null && iHierarchy != null)
			{
				IMdHierarchy lRootHierarchy = null;
				IMdCharacteristic lSourceCharacteristic = null;

				lRootHierarchy = iHierarchy.MdHierarchy;
				if (lRootHierarchy != null)
				{
					lSourceCharacteristic = lRootHierarchy.getMdCharacteristic();
					if (lSourceCharacteristic != null)
					{
						// we are in a different characteristic, we want to paste it left or right from actual characteristic
						if (this.Characteristic.getName() != lSourceCharacteristic.getName())
						{
							lPositions.AllowedPositions.Clear();
							lPositions.AllowedPositions.Add(CoePastePosition.Before);
							lPositions.AllowedPositions.Add(CoePastePosition.After);
						}
						// in the same characteristic, so we can paste it via drag and drop on the section - simplified
						else
						{
							lPositions.AllowedPositions.Add(CoePastePosition.OnElement);
						}
					}
				}
			}
		}

		/// <summary>
		/// returns the allowed options to paste a CrQvAttribute in the actual position of the characteristic
		/// </summary>
		/// <param name="lPositions">allowed positions</param>
		/// <param name="iAttribute">source model for paste action</param>
		private void PasteAttributeAllowed(CoPastePositions lPositions, CrQvAttribute iAttribute)
		{
			if (this.Characteristic != null && iAttribute != null)
			{
				IAttribute lSourceAttribute = null;
				ICharacteristic lSourceCharacteristic = null;

				lSourceAttribute = iAttribute.Attribute;
				if (lSourceAttribute != null)
				{
					lSourceCharacteristic = (ICharacteristic)lSourceAttribute.getBaseContainer();
					if (lSourceCharacteristic != null)
					{
						// we are in a different characteristic, we want to paste it left or right from actual characteristic
						if (this.Characteristic.getName() != lSourceCharacteristic.getName())
						{
							lPositions.AllowedPositions.Clear();
							lPositions.AllowedPositions.Add(CoePastePosition.Before);
							lPositions.AllowedPositions.Add(CoePastePosition.After);
						}
						// in the same characteristic, so we can paste it via drag and drop on the section - simplified
						else
						{
							lPositions.AllowedPositions.Add(CoePastePosition.OnElement);
						}
					}
				}
			}
		}

		/// <summary>
		/// returns the allowed options to paste a CrQvCharacteristicMember in the actual position of the characteristic
		/// </summary>
		/// <param name="lPositions">allowed positions</param>
		/// <param name="iMember">source model for paste action</param>
		private void PasteMemberAllowed(CoPastePositions lPositions, CrQvCharacteristicMember iMember)
		{
			ICharacteristicMember lSourceCharacteristicMember = null;
			ICharacteristic lSourceCharacteristic = null;

			if (this.Characteristic != null && iMember != null)
			{
				lSourceCharacteristicMember = iMember.CharacteristicMember;
				if (lSourceCharacteristicMember != null)
				{
					lSourceCharacteristic = lSourceCharacteristicMember.getCharacteristic();
					if (lSourceCharacteristic != null)
					{
						// we are in the same characteristic, check the member - is the member - no paste possible
						if (this.Characteristic.getName() == lSourceCharacteristic.getName())
						{
							// Result members never get INSIDE.
							if (lSourceCharacteristicMember.getType() != MemberType.RESULT)
							{
								lPositions.AllowedPositions.Add(CoePastePosition.OnElement);
							}

							if (this.Characteristic is IQvStructure)
							{
								var lStructure = (IQvStructure)this.Characteristic;
								// checks if the structure has a hierarchy
								if (lStructure.isHierarchyAssigned())
								{
									// Structures with a hierarchy never get INSIDE.
									lPositions.AllowedPositions.Remove(CoePastePosition.OnElement);
									return;
								}

								// check if we have keyfigures, we are in the free axis, than remove insert
								if (lStructure.containsKeyfigures() && this.Characteristic.getAxis().getAxisName().Equals(Axis.FREE))
								{
									// Key-figure structures on the free axis do not get INSIDE
									// either.
									lPositions.AllowedPositions.Remove(CoePastePosition.OnElement);
									return;
								}

							}

						}
						// different characteristic, no insertion allowed
						else
						{
							// Members of another characteristic replace whatever was collected
							// with BEFORE and AFTER.
							lPositions.AllowedPositions.Clear();
							lPositions.AllowedPositions.Add(CoePastePosition.Before);
							lPositions.AllowedPositions.Add(CoePastePosition.After);
						}
					}
				}
			}
		}

		/// <summary>
		/// Paste object in characteristic
		/// @see ICoCommandPastable
		/// </summary>
		/// <param name="iPasteInfo">Informations with source and target</param>
		/// <param name="iPastePosition">where the source should be pasted</param>
		/// <param name="iUndoBuffer">buffer</param>
		/// <returns>true if pasted</returns>
		public override bool Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref string iUndoBuffer)
		{
			CoPastePositions lPastePosition = this.PasteAllowed(iPasteInfo);

			// select paste position equal to now or after/inside so the objects can be paste above the target
			CoePastePosition lPastePos = iPastePosition;
			bool lResult = false;

            // Positions are recomputed from the current state, and a position outside that set is
            // refused before anything is captured or changed.
            if (!lPastePosition.AllowedPositions.Contains(iPastePosition))
            {
                return false;
            }

			if (iPasteInfo != null && iPasteInfo.SourceContext != null && iPasteInfo.SourceContext.Views != null && iPasteInfo.TargetContext != null &&
				iPasteInfo.TargetContext.FirstView != null)
			{
                CrQvCharacteristic lTargetCrCharacteristic = this;

			    if (lTargetCrCharacteristic != null)
                {
                    // The sync-state helper is captured only when none is held. Repeated pastes on
                    // this instance keep the first captured state unless
                    // SetDimensionSyncStateUndoRedoHelper replaces it.
                    if (mCrDimensionSyncStateUndoRedoHelper == null)
                    {
                        mCrDimensionSyncStateUndoRedoHelper = CaptureDimensionSyncState(lTargetCrCharacteristic);
                    }

                    if (lTargetCrCharacteristic.Characteristic != null)
					{
						var queryView = lTargetCrCharacteristic.Characteristic.getQueryView();
						if (queryView != null)
						{
							// The query view state is captured before any change, so Undo can
							// restore it as a whole.
							iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(queryView, true);
						}

						// lTargetCrCharacteristic and lPastePos are passed by ref and updated by
						// AddCharacteristic, so each source view is placed relative to the one
						// pasted before it. lResult is overwritten for each view, so the method
						// returns the outcome of the last view handled.
						foreach (ICoSelectable lCoView in iPasteInfo.SourceContext.Views)
						{
							var lSourceCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lCoView.ModelObject);
							CrQvCharacteristicMember lMember = null;
							CrQvAttribute lAttribute = null;
							CrMdHierarchy lHierarchy = null;
							CrQvCharacteristicValues lFlatPresentation = null;
							CrQvCharacteristicAttributes lAttributes = null;
							CrQvCharacteristic lOwnerCharacteristic = null;

							if ((lMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(lCoView.ModelObject)) != null)
							{
								AddCharacteristic(lSourceCharacteristic, ref lTargetCrCharacteristic, ref lPastePos, false);
								lOwnerCharacteristic = lMember.CrCharacteristic;
								if (lOwnerCharacteristic != null)
								{
									lResult = lOwnerCharacteristic.AddMemberToFilter(lMember);
								}
							}
							else if ((lAttribute = CrTypes.Instance.TryGetCrQvAttribute(lCoView.ModelObject)) != null)
							{
								AddCharacteristic(lSourceCharacteristic, ref lTargetCrCharacteristic, ref lPastePos, false);
								lOwnerCharacteristic = lAttribute.CrQvCharacteristic;
								if (lOwnerCharacteristic != null)
								{
									lResult = lOwnerCharacteristic.AddAttribute(lAttribute);
								}
							}
							else if ((lHierarchy = lCoView.ModelObject as CrMdHierarchy) != null)
							{
								AddCharacteristic(lSourceCharacteristic, ref lTargetCrCharacteristic, ref lPastePos, false);
								lOwnerCharacteristic = lHierarchy.CrCharacteristic;
								if (lOwnerCharacteristic != null)
								{
									lResult = lOwnerCharacteristic.ApplyHierarchy(lHierarchy);
								}
							}
							else if ((lFlatPresentation = lCoView.ModelObject as CrQvCharacteristicValues) != null)
							{
								AddCharacteristic(lSourceCharacteristic, ref lTargetCrCharacteristic, ref lPastePos, false);
								lOwnerCharacteristic = lFlatPresentation.Characteristic;
								if (lOwnerCharacteristic != null)
								{
									lResult = lOwnerCharacteristic.ApplyFlatPresentation(lFlatPresentation);
								}
							}
							else if ((lAttributes = lCoView.ModelObject as CrQvCharacteristicAttributes) != null)
							{
								AddCharacteristic(lSourceCharacteristic, ref lTargetCrCharacteristic, ref lPastePos, false);
								lOwnerCharacteristic = lAttributes.Characteristic;
								if (lOwnerCharacteristic != null)
								{
									// PasteAttributes is static and adds all attributes of the
									// source's own characteristic, not of this one.
									lResult = PasteAttributes(lAttributes);
								}
							}
							else if (lSourceCharacteristic != null)
							{
								// A plain characteristic goes straight to the three-argument
								// AddCharacteristic, with no same-axis check.
								lResult = AddCharacteristic(lSourceCharacteristic, ref lTargetCrCharacteristic, ref lPastePos);
							}
							else if (lCoView.ModelObject is CrClipboardElements)
							{
								// Clipboard content from another data provider goes to the base
								// implementation with the original position.
								lResult = base.Paste(iPasteInfo, iPastePosition, ref iUndoBuffer);
							}
						}
					}
				}
			}

			return lResult;
		}


		/// <summary>
		/// Undo
		/// see ICoCommandUndoable
		/// </summary>
		/// <param name="iUndoBuffer">undo buffer</param>
		/// <returns>true, if undo was done</returns>
		public override bool Undo(string iUndoBuffer, ref string iRedoBuffer)
		{
			bool lResult = false;
			IQueryView lQueryView = null;

			if (this.Characteristic != null)
			{
				lQueryView = Characteristic.getQueryView();
				if (lQueryView != null)
				{
					// Order matters: the redo state is captured first, an active transient
					// hierarchy is deleted, and then the stored state is applied. Redo therefore
					// returns to the state as it was just before this call.
					iRedoBuffer = CrUndoQueryViewStateChange.CaptureState(lQueryView, true);
                    DeleteActiveTransientHierarchy();
					lQueryView.setStateByXml(CoCompressorUtil.Decompress(iUndoBuffer));

                    // The dimension sync state is rolled back after the query view, using the
                    // helper captured by Paste.
                    if (mCrDimensionSyncStateUndoRedoHelper != null)
                    {
                        mCrDimensionSyncStateUndoRedoHelper.Undo();
                    }
                    // After restoring, a master pushes level visibility, drill level and hierarchy
                    // state to each dependent whose active hierarchy has the same name. Dependents
                    // with another hierarchy are left alone.
                    if (this.IsDimensionSynchronizationMaster)
                    {
                        IQvCharacteristic masterBiCharacteristic = this.Characteristic;
                        if (masterBiCharacteristic.isHierarchyAssigned())
                        {
                            IHierarchy masterHierarchy = masterBiCharacteristic.getHierarchy();
                            if (masterHierarchy != null && masterHierarchy.isActive())
                            {
                                // Attempt to synchronize dependents
                                foreach (CrQvCharacteristic dependentCrQvCharacteristic in this.DimensionSynchronizationDependents)
                                {
                                    if (dependentCrQvCharacteristic.Characteristic.isHierarchyAssigned())
                                    {
                                        IHierarchy dependentHierarchy = dependentCrQvCharacteristic.Characteristic.getHierarchy();
                                        if (dependentHierarchy != null && dependentHierarchy.isActive() && dependentHierarchy.getName().Equals(masterHierarchy.getName()))
                                        {
                                            CrHierarchyHelper.SyncInitialLevelVisibility(masterHierarchy, dependentHierarchy);
                                            CrHierarchyHelper.SyncInitialDrillLevel(masterHierarchy, dependentHierarchy);
                                            IQueryView dependentQv = dependentCrQvCharacteristic.Characteristic.getQueryView();
                                            CrHierarchyHelper.SyncInitialHierarchyState(masterBiCharacteristic, masterBiCharacteristic.getQueryView(), dependentQv);
                                        }
                                    }
                                }
                            }
                        }
                    }
				}

				lResult = true;
            }

			return lResult;
		}

        /// <summary>
        /// Delete the active transient hierarchy 
        /// Step 1: create a duplicate copy of the transient hierarchy
        /// Step 2: disable message collecting
        /// Step 3: use ITransientHierarchyManager.deleteTransientHierarchy(hierarchy); to delete the active transient hierarchy
        /// Step 4: enable message collecting
        /// </summary>
        private void DeleteActiveTransientHierarchy()
        {
            // Expects a bound characteristic and acts only when the assigned hierarchy is
            // transient.
            IQvCharacteristic lCharacteristic = Characteristic;
            if (lCharacteristic.isHierarchyAssigned() && lCharacteristic.getHierarchy().isTransient())
            {
                // deleteTransientHierarchy takes a definition, so one is rebuilt from the assigned
                // hierarchy.
                var lTransientHierarchy = RegularTransientHierarchyDefinition.recreateTransientHierarchyFromHierarchy(lCharacteristic.getHierarchy());
                // Message collecting is switched off for the delete and back on right after, so
                // messages raised by the deletion are not collected.
                lCharacteristic.getSelector().getMessageManagerBase().deactivateMessageCollecting();
                ((ITransientHierarchyManager)lCharacteristic).deleteTransientHierarchy(lTransientHierarchy);
                lCharacteristic.getSelector().getMessageManagerBase().activateMessageCollecting();
            }
        }

		/// <summary>
		/// redo
		/// </summary>
		/// <param name="iUndoBuffer">undo buffer</param>
		/// <param name="iRedoBuffer">redo buffer</param>
		/// <returns>true, if redo was done</returns>
		public override bool Redo(ref string iUndoBuffer, string iRedoBuffer)
		{
			bool lResult = false;
			IQueryView lQueryView = null;

			if (this.Characteristic != null)
			{
				lQueryView = Characteristic.getQueryView();
				if (lQueryView != null)
				{
					iUndoBuffer = CrUndoQueryViewStateChange.CaptureState(lQueryView, true);
                    DeleteActiveTransientHierarchy();
                    lQueryView.setStateByXml(CoCompressorUtil.Decompress(iRedoBuffer));
                    lResult = true;
				}
            }

			if (mCrDimensionSyncStateUndoRedoHelper != null)
			{
                mCrDimensionSyncStateUndoRedoHelper.Redo();
            }
            return lResult;
		}

		#region Override CrBase methods

		/// <summary>
		/// GetText
		/// </summary>
		/// <returns>Localized name of the object</returns>
		public override string GetText()
		{
			string lResult = null;

			// Update measure in our model if the characteristic is a structure structure member
			if (this.Characteristic != null && this.Characteristic.isStructure() && ((IQvStructure)this.Characteristic).containsKeyfigures())
			{
				// Structures with key figures show the localized "Measures" label instead of their
				// own name.
				lResult = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");
			}

			// Fallback to crbase output
			if (lResult == null)
			{
				lResult = base.GetText();
			}

			return lResult;
		}
		#endregion

		#region Public functions
		/// <summary>
		/// Undo for Remove Characteristic
		/// </summary>
		/// <param name="iClearFilter">Flag should be set when characteristic should be removed from Filter
		/// When extracting the characteristics from axes and not copying, iClearFilter should be false</param>
		public bool RemoveCharacteristic(bool iClearFilter)
		{
			bool lResult = false;
			IQvCharacteristic lCharacteristic = null;

			lCharacteristic = this.Characteristic;
			if (lCharacteristic != null)
			{
				// Filter, predefined order and free-axis filter parameter are cleared only when
				// asked. The characteristic is added to the free axis in any case.
				if (iClearFilter)
				{
					if (lCharacteristic.supportsSelectionState())
					{
						lCharacteristic.getSelectionState().getComponents().clear();
					}

					if (lCharacteristic.getResultSetSorting().hasPredefinedMembersOrder())
					{
						lCharacteristic.getResultSetSorting().getPredefinedMembersOrder().clear();
					}

					// The free-axis filter parameter is looked up only while the characteristic
					// sits on the free axis.
					if (lCharacteristic.getAxis().getAxisName() == Axis.FREE)
					{
						RemoveCustomParameterCharacteristicFilter();
					}
				}

				// Add the name of the characteristic to the list of the free characteristics
                lCharacteristic.getQueryView().getFreeAxis().getCharacteristics().add(lCharacteristic);

				lResult = true;
			}

			return lResult;
		}

		/// <summary>
		/// returns a CrQvAttribute out of the dictionary
		/// </summary>
		/// <param name="iKey">attribute name</param>
		/// <returns>attribute model object</returns>
		public CrQvAttribute GetAttribute(string iKey)
		{
			// The first lookup of a name caches its adapter, including null when there is no such
			// attribute. Later calls for that name return the cached value.
			CrQvAttribute lCrAttribute = null;
			if (!mAttrDic.TryGetValue(iKey, out lCrAttribute))
			{
				var lInfoObjProvider = this.Characteristic as IQvAttributeContainer;
				if (lCrAttribute == null)
				{
					IQvAttribute attribute = (IQvAttribute)lInfoObjProvider.getAttribute(iKey);
					if (attribute != null)
					{
						lCrAttribute = (CrQvAttribute)CrSession.Instance.BicsFactory.createModelAdapter(attribute, this);
					}
				}
				mAttrDic.Add(iKey, lCrAttribute);
			}

			return lCrAttribute;
		}

		/// <summary>
		/// returns a CrQvAttribute out of the dictionary
		/// </summary>
		/// <param name="iBicsAttr">bics attribute</param>
		/// <returns>attribute model object</returns>
		public CrQvAttribute GetAttribute(IQvAttribute iBicsAttr)
		{
			// This overload reads the cache but does not fill it, so a miss creates a new adapter
			// on every call.
			CrQvAttribute lCrAttribute = null;
			this.mAttrDic.TryGetValue(iBicsAttr.getName(), out lCrAttribute);
			if (lCrAttribute == null)
			{
				lCrAttribute = (CrQvAttribute)CrSession.Instance.BicsFactory.createModelAdapter(iBicsAttr, this);
			}

			return lCrAttribute;
		}

		/// <summary>
		/// returns a CrQvCharacteristicMember model object of the bics attribute
		/// </summary>
		/// <param name="iBicsMember">bics characteristic member</param>
		/// <returns>ModelObject</returns>
		public CrQvCharacteristicMember GetMember(IQvCharacteristicMember iBicsMember)
		{
			return (CrQvCharacteristicMember)CrSession.Instance.BicsFactory.createModelAdapter(iBicsMember, this);
		}

		/// <summary>
		/// Determines whether the measure (via a CrQvDataCell) has an active sorting in this characteristic
		/// </summary>
		/// <param name="iDataCell">Checks if the cell is sorted</param>
		/// <param name="iDirection">checks for asc or desc</param>
		/// <param name="iBreakHierarchy">true if hierarchy needs to be broken for sorting - false if not</param>
		/// <returns>true if sorting is active, otherwise false</returns>
		public bool IsMeasureSortingActive(CrQvDataCell iDataCell, Sorting.Direction iDirection, bool iBreakHierarchy)
		{
			bool lResult = false;

			IQvSorting lSorting = GetSorting();

			// Sorting counts as active only when it sorts by this data cell's value in the given
			// direction and has no predefined member order.
			if (lSorting.getType().Equals(Sorting.Type.DATA_CELL_VALUE) &&
				lSorting.getDirection() == iDirection &&
				lSorting.getDataCell() == iDataCell.DataCell &&
				lSorting.getPredefinedMembersOrder().size() == 0)
			{
				lResult = true;
			}

			// With a hierarchy assigned, its break-hierarchy flag must also equal iBreakHierarchy.
			if (this.Characteristic.isHierarchyAssigned() && this.Characteristic.getHierarchy().hasBreakHierarchyForResultSetAccess() != iBreakHierarchy)
			{
				lResult = false;
			}

			return lResult;
		}

		/// <summary>
		/// Gets the Sorting associated with this characteristic
		/// </summary>
		/// <returns>The sorting BICS object</returns>
		public IQvSorting GetSorting()
		{
			IQvSorting lSorting = null;

			if (this.Characteristic.supportsResultSetSorting())
			{
				// An active hierarchy carries its own sorting, which is used instead. The result
				// is null when sorting is not supported.
				if (this.Characteristic.isHierarchyAssigned() && this.Characteristic.getHierarchy().isActive())
				{
					lSorting = this.Characteristic.getHierarchy().getResultSetSorting();
				}
				else
				{
					lSorting = this.Characteristic.getResultSetSorting();
				}
			}

			return lSorting;
		}
		#endregion

		/// <summary>
		/// Set the master of the synchronization. If iMaster is null, the master is removed.
		/// </summary>
		/// <param name="iMaster">new master characteristic</param>
		public void SetDimensionSynchronizationMaster(CrQvCharacteristic iMaster)
		{
			if (this.CrDimensionSyncCharacteristic == null) return;

			// The characteristic is removed from the current master before it is added to the new
			// one. A null iMaster only removes it.
			var lMaster = this.DimensionSynchronizationMaster;
			
			//Avoid adding or removing master to same characteristic
			if (object.Equals(lMaster, iMaster)) return;

			//remove the dependent from the previous master if it is different from the new master
			if (lMaster != null && lMaster.CrDimensionSyncCharacteristic != null)
				lMaster.CrDimensionSyncCharacteristic.RemoveDependent(this);

			//add the dependent to the new master
			if (iMaster != null)
				iMaster.CrDimensionSyncCharacteristic.AddDependent(this);
		}

		/// <summary>
		/// Returns sorted members of the nonstructure characteristic using orderings specified for this characteristic.
		/// In addition, the members are filtered by the associated selection.		
		/// If the characteristic is a structure, all the filtered structure members are returned
		/// </summary>
		/// <returns>Sorted and filtered list of IQvCharacteristicMember or IQVStructureMember for structure</returns>
		public static List GetMembersFilteredSorted(IQvCharacteristic iCharacteristic)
		{
			// Return if passed characteristic empty
			if (iCharacteristic == null)
			{
				return null;
			}

			// Do nothing if the characteristic does not support filtering
			if (!iCharacteristic.supportsSelectionState())
			{
				return null;
			}

			List lFilteredMembers = null;
			List lSortedFilteredMembers = null;
            
            IComponentList lFilterComponentList = iCharacteristic.getSelectionState();
            lFilteredMembers = iCharacteristic.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)lFilterComponentList);
			ISorting lSorting = iCharacteristic.getResultSetSorting();

			// Check if predefined sorting exists for the characteristic
			if (lSorting != null && lSorting.hasPredefinedMembersOrder())
			{
				// Members in the predefined order come first, in that order. The remaining
				// filtered members follow in their original order, and ordered members outside the
				// filter are dropped. For example, order C, A, X and filter result A, B, C give C,
				// A, B.
				lSortedFilteredMembers = new ArrayList();

				// To store the members which follow predefined sorting
				var lMembersWithSortingFilter = new HashSet<ICharacteristicMember>();
				Iterator lIterator = lSorting.getPredefinedMembersOrder().iterator();
				if (lIterator != null)
				{
					while (lIterator.hasNext())
					{
						ICharacteristicMember lCharacteristicMember = (ICharacteristicMember)lIterator.next();
						if (lFilteredMembers.contains(lCharacteristicMember))
						{
							lSortedFilteredMembers.add(lCharacteristicMember);
							lMembersWithSortingFilter.Add(lCharacteristicMember);
						}
					}
				}

				lIterator = lFilteredMembers.iterator();
				if (lIterator != null)
				{
					while (lIterator.hasNext())
					{
						ICharacteristicMember lCharacteristicMember = (ICharacteristicMember)lIterator.next();
						if (!lMembersWithSortingFilter.Contains(lCharacteristicMember))
						{
							lSortedFilteredMembers.add(lCharacteristicMember);
							lMembersWithSortingFilter.Add(lCharacteristicMember);
						}
					}
				}
                lMembersWithSortingFilter.Clear();
			}
			// Handle if characteristic is a structure
			else if (((IQvCharacteristic)iCharacteristic).isStructure())
			{
				// Only members found both in the structure and in the filtered list are returned.
				lSortedFilteredMembers = GetFilteredStructureMembersInResultSetOrder(iCharacteristic as IQvStructure, lFilteredMembers);
            }
			else
			{
				lSortedFilteredMembers = lFilteredMembers;
			}

			return lSortedFilteredMembers;
		}


		/// <summary>
		/// Returns a list of filtered structure members in result set order
		/// </summary>
		/// <param name="iStructure">Structure instance</param>
		/// <param name="iFilteredMembers">Filtered members</param>
		/// <returns>Filtered structure members maintaining result set order</returns>
		private static List GetFilteredStructureMembersInResultSetOrder(IQvStructure iStructure, List iFilteredMembers)
		{
			// Return if empty list
			if (iStructure == null)
			{
				return null;
			}

			if (iFilteredMembers == null)
			{
				return null;
			}

			var lAllStructureMembers = new HashSet<IQvStructureMember>();
            Iterator lIterator = iStructure.getMembers().iterator();
			while (lIterator.hasNext())
			{
				lAllStructureMembers.Add(lIterator.next() as IQvStructureMember);
			}

			var lFilteredStructureMembers = new HashSet<IQvStructureMember>();
			lIterator = iFilteredMembers.iterator();
			while (lIterator.hasNext())
			{
				lFilteredStructureMembers.Add(lIterator.next() as IQvStructureMember);
			}

			lAllStructureMembers.IntersectWith(lFilteredStructureMembers);

            var lSortedFilteredStructureMembers = new ArrayList();
            foreach (var sm in lAllStructureMembers)
            {
                lSortedFilteredStructureMembers.add(sm);
            }
            return lSortedFilteredStructureMembers;

        }

        /// <summary>
        /// Utility to check if single member is selected or if characteristic does not contain any filters.
        /// Then remove drill down is allowed. This method also considers if aggregation i.e. totals are added. 
        /// In that scenario since characteristic is represented by multiple members single member selected does 
        /// not allow drill down.
        /// </summary>
        /// <param name="iCharacteristic">Characteristic to check</param>
        /// <returns>True if remove drill down is allowed</returns>
        public static bool checkRemoveDrilldownAllowed(IQvCharacteristic iCharacteristic)
        {
            // True when aggregation is supported, when the selection is a single member, or when a
            // structure has at most one member. A structure with two members, no aggregation and
            // no single selection gives false.
            bool isDrillDownAllowed = false;

            // If totals are added, then it does not matter if single member is selected, drill down is still allowed
            if (iCharacteristic.supportsAggregation())
            {
                isDrillDownAllowed = true;
            }
            else
            {
                // No totals added. These conditions determine if characteristic is represented
                // by only 1 member
                IQvStructure lStructure = iCharacteristic as IQvStructure;

                // Check if single member selection
                if ((iCharacteristic.supportsSelectionState() && iCharacteristic.getSelectionState() != null) && 
                    (iCharacteristic.getSelectionState().isSingleMemberSelection()))
                {
                    isDrillDownAllowed = true;
                }
                // Check if structure contains less than two members, i.e. empty or single member
                else if(lStructure != null && lStructure.getMembers().size() <= 1)
                {
                    isDrillDownAllowed = true;
                }
            }

            return (isDrillDownAllowed);
        }

        /// <summary>
        /// Set hierarchy on the characteristic
        /// </summary>
        /// <param name="iCharacteristic">Characteristic</param>
        /// <param name="iMdHierarchy">Hierarchy</param>
        /// <param name="iIsDefinedOnDependantCharacteristic">whether the hierarchy comes from a dependent characteristic</param>
        /// <param name="iSetDueDate">if due date has to be set</param>
        /// <param name="iClearFilter">whether the filter may be cleared</param>
        /// <param name="iActive">whether hierarchy should be active</param>
        /// <returns>True if hierarchy was assigned</returns>
        public static bool SetHierarchy(IQvCharacteristic iCharacteristic, IMdHierarchy iMdHierarchy, bool iIsDefinedOnDependantCharacteristic, bool iSetDueDate = false, bool iClearFilter = true, bool iActive = true)
        {
			// The hierarchy filter will not be transfered to the new hierarchy
			string lInputString = null;
			Date lDate = null;

			// Save the selection for restoring 
			bool adaptSelection = true;
			// The selection is kept and adapted only when the hierarchy does not come from a
			// dependent, iClearFilter is true and the TransferFilterValuesWhileAssigningHierarchy
			// setting is true. In every other case the selection is saved as an input string and
			// cleared. For example, setting true with a non-dependent source gives adaptSelection
			// false.
			if (!iIsDefinedOnDependantCharacteristic & iClearFilter)
			{
				DataSourceConfiguration dataSourceConfig = new DataSourceConfiguration();
				var transferFilterValue = dataSourceConfig.TransferFilterValuesWhileAssigningHierarchy;
				adaptSelection = !transferFilterValue.Value; // no adaption if the flag is set to true
			}

			if (adaptSelection && iCharacteristic.supportsSelectionState())
			{
				lInputString = iCharacteristic.getSelectionState().getInputString();
				iCharacteristic.getSelectionState().getComponents().clear();
			}

			// Save the predefined ordering for restoring
			if (iSetDueDate && iMdHierarchy.hasValidityTimeSpan())
			{
				// The due date moves to the hierarchy's validity end only when requested and when
				// the hierarchy has a validity span. The old date is kept for restoring.
				lDate = iCharacteristic.getHierarchyDueDate();
				iCharacteristic.setHierarchyDueDate(iMdHierarchy.getValidTo());
			}

			if (adaptSelection) 
			{ 
				iCharacteristic.setHierarchy(iMdHierarchy);
			}
			else
			{
				iCharacteristic.setHierarchy(iMdHierarchy, ADAPT_SELECTION);
			}
			// Success is judged by reading back the name of the assigned hierarchy.
			if (iCharacteristic.isHierarchyAssigned() && iCharacteristic.getHierarchy().getName().Equals(iMdHierarchy.getName()))
			{
				iCharacteristic.getHierarchy().setActive(iActive);
				// On success the saved input string and due date are not restored, so the new
				// hierarchy starts without the old filter.
				return true;
			}

			// When the hierarchy was not taken, the cleared selection and the due date are put
			// back.
			if (adaptSelection && !string.IsNullOrEmpty(lInputString))
			{
				iCharacteristic.getSelectionState().setInputString(lInputString);
			}
			if (iSetDueDate && (lDate != null))
			{
				iCharacteristic.setHierarchyDueDate(lDate);
            }

			return false;
		}

		/// <summary>
		/// Adds a custom parameter to the characteristic to mark it as "expanded".
		/// This helps it to show up in the Rows Pane
		/// </summary>
		private void AddCustomParameterCharacteristicExpanded()
		{
			var lIParameterList = Characteristic.getCustomParameters(PARAMETERS_NAVIGATION);
			if (!lIParameterList.existsAny(PARAMETER_EXPANDED))
			{
				var lParameter = ParameterFactory.createParameter(PARAMETER_EXPANDED, true);
				if (lIParameterList != null)
				{
					// The parameter is appended one past the highest existing index, and the
					// existsAny check keeps it from being added twice.
					lIParameterList.set(lParameter, lIParameterList.getMaximumIndex(PARAMETER_EXPANDED) + 1);
					Characteristic.setCustomParameters(PARAMETERS_NAVIGATION, lIParameterList);
				}
			}
		}

		/// <summary>
		/// Adds a custom parameter to the characteristic to mark it as "expanded".
		/// This helps it to show up in the Column Pane
		/// </summary>
		private void AddCustomParameterValuesExpanded()
		{
			if (this.Characteristic != null)
			{
				// 1. Get all parameters for subnamspaces (Filter and Values)
				IParameterList lIParameterList = null;
				lIParameterList = this.Characteristic.getCustomParameters(PARAMETERS_NAVIGATION_VALUES);
				if (!lIParameterList.existsAny(PARAMETER_EXPANDED))
				{
					IParameter lParameter = ParameterFactory.createParameter(PARAMETER_EXPANDED, true);
					if (lIParameterList != null)
					{
						lIParameterList.set(lParameter, lIParameterList.getMaximumIndex(PARAMETER_EXPANDED) + 1);
						this.Characteristic.setCustomParameters(PARAMETERS_NAVIGATION_VALUES, lIParameterList);
					}
				}
			}
		}

		/// <summary>
		/// Adds a custom parameter to the characteristic to mark it as "expanded".
		/// This helps it to show up in the Attributes Pane
		/// </summary>
		private void AddCustomParameterAttributesExpanded()
		{
			if (this.Characteristic != null)
			{
				var lIParameterList = this.Characteristic.getCustomParameters(PARAMETERS_NAVIGATION_ATTRIBUTES);
				if (lIParameterList != null && !lIParameterList.existsAny(PARAMETER_EXPANDED))
				{
					var lParameter = ParameterFactory.createParameter(PARAMETER_EXPANDED, true);
					lIParameterList.set(lParameter, lIParameterList.getMaximumIndex(PARAMETER_EXPANDED) + 1);
					this.Characteristic.setCustomParameters(PARAMETERS_NAVIGATION_ATTRIBUTES, lIParameterList);
				}
			}
		}

		/// <summary>
		/// Removes the filter value for the paricular characteristic in the free section
		/// </summary>
		private void RemoveCustomParameterCharacteristicFilter()
		{
			if (this.Characteristic != null)
			{
				// Free-axis filter entries live on the axis, as indexed "characteristic"
				// parameters whose value is a characteristic name.
				var lIParameterList = this.Characteristic.getAxis().getCustomParameters(PARAMETERS_NAVIGATION_FILTER);
				if (lIParameterList.existsAny(PARAMETER_CHARACTERISTIC))
				{
					// find the index of the characteristic
					for (int i = 0; i < lIParameterList.getMaximumIndex(PARAMETER_CHARACTERISTIC) + 1; i++)
					{
						// Indexes may have gaps, so each one is checked before it is read.
						if (lIParameterList.exists(PARAMETER_CHARACTERISTIC, i))
						{
							var lParameter = lIParameterList.getParameter(PARAMETER_CHARACTERISTIC, i);
							if (this.Characteristic.getName().Equals(lParameter.getValue()))
							{
								// Only the first entry naming this characteristic is removed, and
								// FilterChanged is raised once.
								lIParameterList.remove(PARAMETER_CHARACTERISTIC, i);
								CrFilter.Instance.RaiseFilterChanged();
								return;
							}
						}
					}

				}
			}
		}

        /// <summary>
        /// Adds a characteristic
        /// </summary>
        /// <param name="iSourceCharacteristic">characteristic to be added</param>
        /// <param name="iTargetCharacteristic">target characteristic</param>
        /// <param name="iPastePosition">position relative to the target</param>
        /// <param name="iForceAdd">Forced add only when sourcecharacteristic and this is characteristic are different only then move</param>
        /// <returns>true if added successfully</returns>
        private bool AddCharacteristic(CrQvCharacteristic iSourceCharacteristic, ref CrQvCharacteristic iTargetCharacteristic, ref CoePastePosition iPastePosition, bool iForceAdd)
        {
            // Moves the owning characteristic only when it sits on a different axis than this one,
            // or when forced. Paste passes false for members, attributes, hierarchies and
            // presentations, so dropping them onto their own axis changes only the filter, the
            // attributes or the hierarchy.
            bool lResult = false;
            // To prevent the source characteristic from being moved to the same location as existing - just an optimization
            if (iSourceCharacteristic != null && iSourceCharacteristic.CrQvAxis != null && !(iSourceCharacteristic.CrQvAxis.Equals(this.CrQvAxis)))
            {
                lResult = true;
            }
            if (lResult || iForceAdd)
            {
                lResult = AddCharacteristic(iSourceCharacteristic, ref iTargetCharacteristic, ref iPastePosition);
            }
            return lResult;
        }

        /// <summary>
        /// Adds a characteristic
        /// </summary>
        /// <param name="iSourceCharacteristic">characteristic to be added</param>
        /// <param name="iTargetCharacteristic">target characteristic</param>
        /// <param name="iPastePosition">position relative to the target</param>
        /// <returns>true if added successfully</returns>
        private bool AddCharacteristic(CrQvCharacteristic iSourceCharacteristic, ref CrQvCharacteristic iTargetCharacteristic, ref CoePastePosition iPastePosition)
        {
            bool lResult = false;
            // Returns false without changes when this characteristic is not on an axis of the
            // query view.
            CrQvAxis lCrQvAxis = this.CrQvAxis;
			if (lCrQvAxis != null)
            {
                // iTargetCharacteristic and iPastePosition are updated so that a multi-item paste
                // keeps source order. With AFTER, each inserted item becomes the new target, so A
                // then B after T gives T, A, B. With BEFORE the target stays, so A then B before T
                // gives A, B, T. INSIDE exchanges only the first item and switches to AFTER, so
                // later items follow it.
                switch (iPastePosition)
                {
                    case CoePastePosition.Before:        // Add on the left side and new characteristic is visible, exchange otherwise
                        lResult = lCrQvAxis.InsertCharacteristicBefore(iSourceCharacteristic, iTargetCharacteristic);
                        break;
                    case CoePastePosition.OnElement:             // drill down if possible, if not: Add on the right side and new characteristic is visible, exchange otherwise
                        lResult = lCrQvAxis.ExchangeCharacteristics(iSourceCharacteristic, iTargetCharacteristic);
                        if (lResult == true)
                        {
                            iTargetCharacteristic = iSourceCharacteristic;
                            iPastePosition = CoePastePosition.After;
                        }
                        break;
                    case CoePastePosition.After:      // Add to the end of the selected row/column, if allowed
                        lResult = lCrQvAxis.InsertCharacteristicAfter(iSourceCharacteristic, iTargetCharacteristic);
                        if (lResult == true)
                        {
                            iTargetCharacteristic = iSourceCharacteristic;
                        }
                        break;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Adds a characteristic member to the result set (filter)
        /// </summary>
        /// <param name="iMember">characteristic member</param>
        /// <returns>true if added successfully</returns>
        private bool AddMemberToFilter(CrQvCharacteristicMember iMember)
		{
			bool lResult = false;
			ICharacteristic lSourceCharacteristic = null;
			ICharacteristicMember lSourceCharacteristicMember = null;
			IComponentList lSelection = null;

			if (this.Characteristic != null && iMember != null)
			{
				// Get the original BICS information for the CrModel
                lSourceCharacteristicMember = iMember.CharacteristicMember;

				if (lSourceCharacteristicMember != null)
				{
					lSourceCharacteristic = lSourceCharacteristicMember.getCharacteristic();
					if (lSourceCharacteristic != null && lSourceCharacteristic.supportsSelectionState())
					{
						// we are in the same characteristic, note, that the member is a member of
						// the next charcteristic since this is a CrQvCharacteristicMember
						if (this.Characteristic.getName() == lSourceCharacteristic.getName())
						{
							bool lIsStructureWithKeyfigures = false;
							bool lAddMember = false;
							lSelection = this.Characteristic.getSelectionState();

							// check if it is a structure
							if ((lSourceCharacteristic is IMdStructure) && (((IStructureWithKeyFigureCheck)lSourceCharacteristic)).containsKeyfigures())
							{
								lIsStructureWithKeyfigures = true;
							}

							// check if there are selection values already
							if (string.IsNullOrEmpty(((IInputEnabled)lSelection).getInputString()))
							{
								// With an empty input string the member is added without a
								// containment check. Otherwise only members not yet selected are
								// added, so pasting the same member a second time returns false.
								lAddMember = true;
							}
							else
							{
								if (!lSelection.containsMember(lSourceCharacteristicMember))
								{
									lAddMember = true;
								}
							}

							// Add member
							if (lAddMember)
							{
								lSelection.addMember(lSourceCharacteristicMember);
								lResult = true;
							}

							// Add custom parameters to set the characteristic to Rows Pane
							// and Values to Columns pane
							// No need to set custom parameters for structures with keyfigures
							if (lResult && !lIsStructureWithKeyfigures)
							{
								// Navigation flags are set only when a member was actually added.
								AddCustomParameterCharacteristicExpanded();
								AddCustomParameterValuesExpanded();
							}
						}
					}
				}
			}

			return lResult;
		}

		/// <summary>
		/// Adds attribute to Rows Pane
		/// </summary>
		/// <param name="iAttribute">source model</param>
		/// <returns>true if added successfully</returns>
		private bool AddAttribute(CrQvAttribute iAttribute)
		{
			bool lResult = false;
			IAttribute lSourceAttribute = null;
			ICharacteristic lSourceCharacteristic = null;
			IModifiableList lResultSetAttributes = null;

			if (this.Characteristic != null && iAttribute != null)
			{
				lSourceAttribute = iAttribute.Attribute;
				if (lSourceAttribute != null && lSourceAttribute.getBaseContainer() is ICharacteristic)
				{
					lSourceCharacteristic = (ICharacteristic)lSourceAttribute.getBaseContainer();
					if (lSourceCharacteristic != null && lSourceCharacteristic.getName() == this.Characteristic.getName())
					{
						lResultSetAttributes = ((IQvAttributeContainer)this.Characteristic).getResultSetAttributes();
						if (lResultSetAttributes != null)
						{
							// Add the attribute to the target characteristic
							lResultSetAttributes.add(lSourceAttribute);
							lResult = true;

							// Mark the attributes as expanded for the Attributes Pane
							AddCustomParameterAttributesExpanded();
						}
					}
				}
			}

			return lResult;
		}


        /// <summary>
        /// Applies a hierarchy to the characteristic
        /// </summary>
        /// <param name="iHierarchy">source model</param>
        /// <returns>true if applied successfully</returns>
        private bool ApplyHierarchy(CrMdHierarchy iHierarchy)
		{
			bool lResult = false;

			IMdHierarchy lSourceHierarchy = null;
			IMdCharacteristic lSourceCharacteristic = null;

			if (this.Characteristic != null && iHierarchy != null)
			{
				lSourceHierarchy = iHierarchy.MdHierarchy;
				if (lSourceHierarchy != null)
				{
					lSourceCharacteristic = lSourceHierarchy.getMdCharacteristic();
					if (lSourceCharacteristic != null && lSourceCharacteristic.getName() == this.Characteristic.getName())
					{
						NavPaneConfiguration lNavPaneConfiguration = new NavPaneConfiguration();

                        // The hierarchy's own characteristic decides whether the hierarchy counts
                        // as coming from a dependent. The ShowAllHierarchies setting is passed on
                        // as iSetDueDate.
                        CrQvCharacteristic sCharacteristic = iHierarchy.CrCharacteristic;
                        bool isDefinedOnDependentCharacteristic = false;
                        if (sCharacteristic != null)
                        {
                            isDefinedOnDependentCharacteristic = sCharacteristic.IsDimensionSynchronizationDependent;
                        }

                        // Show single hierarchy
                        // this called using the overloaded method which asserts if the 
                        // hierarchy was defined on a Dependent Characteristic or not
                        lResult = CrQvCharacteristic.SetHierarchy(
                            this.Characteristic,
                            lSourceHierarchy,
                            isDefinedOnDependentCharacteristic,
                            lNavPaneConfiguration.ShowAllHierarchies.Value,
                            true,
                            true);

						if (lResult)
						{
                            HandlePresentations();
						}
					}
					
				}
				
			}

			return lResult;
		}
    /// <summary>
    /// Reapplies the key/text presentation modes of the result set and the member access.
    /// </summary>
        private void HandlePresentations()
        {
            this.SetResultSetKeyTextMode(this.GetResultSetKeyTextMode());
             this.SetMemberAccessKeyTextMode(this.GetMemberAccessKeyTextMode());
        }
		/// <summary>
		/// Applies a flat presentation to the characteristic
		/// </summary>
		/// <param name="iFlatPresentation">source model</param>
		/// <returns>true if applied successfully</returns>
		public bool ApplyFlatPresentation(CrQvCharacteristicValues iFlatPresentation)
		{
			bool lResult = false;

			CrQvCharacteristic lCharacteristic = null;
            IQvCharacteristic lSourceCharacteristic = null;

            if (this.Characteristic != null && iFlatPresentation != null)
			{
				lCharacteristic = iFlatPresentation.Characteristic;
                if (lCharacteristic != null)
                {
                    lSourceCharacteristic = lCharacteristic.Characteristic;

                    if (lSourceCharacteristic != null && lSourceCharacteristic.supportsSelectionState() && lSourceCharacteristic.getName() == this.Characteristic.getName())
                    {
                        // Same rule as SetHierarchy: the selection is kept and adapted only when
                        // the source is not a dependent and the
                        // TransferFilterValuesWhileAssigningHierarchy setting is true. Otherwise
                        // the selection is cleared before the hierarchy is removed, which leaves
                        // the characteristic flat.
                        bool adaptSelection = true;
                        // The hierarchy filter will not be transfered to the new hierarchy
                        if (!lCharacteristic.IsDimensionSynchronizationDependent)
                        {
                            DataSourceConfiguration dataSourceConfig = new DataSourceConfiguration();
                            var transferFilterValue = dataSourceConfig.TransferFilterValuesWhileAssigningHierarchy;
                            adaptSelection = !transferFilterValue.Value; // no adaption if the flag is set to true
                        }

                        if (adaptSelection)
                        {
                            this.Characteristic.getSelectionState().getComponents().clear();
						    this.Characteristic.setHierarchy(null);
					    }
                        else
                        {
                            this.Characteristic.setHierarchy(null, ADAPT_SELECTION);
                        }
						lResult = true;
					}
				}
			}

			return lResult;
		}

		/// <summary>
		/// Paste attributes
		/// </summary>
		/// <param name="iAttributes">attributes source model</param>
		/// <returns>true if successful</returns>
		public static bool PasteAttributes(CrQvCharacteristicAttributes iAttributes)
		{
			if(iAttributes == null)
					return false;
					
			CrQvCharacteristic lCharacteristic = iAttributes.Characteristic;
				
			if(lCharacteristic == null)
					return false;

			IQvCharacteristic lQvCharacteristic = lCharacteristic.Characteristic;
			if (lQvCharacteristic == null)
					return false;
			// All attributes of the source characteristic are added to its result set attributes,
			// not only the dragged one.
			IUnmodifiableList lAttributes = ((IAttributeContainer)lQvCharacteristic).getAttributes();
			if (lAttributes == null)
					return false;
		
			// Iterate through each of the IQvAttribute and paste it inside target
			Iterator lIterator = lAttributes.iterator();
			while (lIterator.hasNext())
			{
				var iQvAttribute = lIterator.next() as IQvAttribute;
				((IQvAttributeContainer)lQvCharacteristic).getResultSetAttributes().add(iQvAttribute);
			}
			
			// handle the expandable in the container
			CrUtils.SetCustomParameter(lQvCharacteristic, PARAMETERS_NAVIGATION, PARAMETER_EXPANDED);
			// Both the characteristic and its attribute list are marked expanded.
			CrUtils.SetCustomParameter(lQvCharacteristic, PARAMETERS_NAVIGATION_ATTRIBUTES, PARAMETER_EXPANDED);
			
			return true;
		}

        /// <summary>
        /// Deregister characteristic events
        /// </summary>
        private void UnRegister()
		{
			if (BicsObject != null)
			{
				// The characteristic is read before the binding is reset, so its selection-state
				// listener can still be removed.
				IQvCharacteristic lCrCharacteristic = this.Characteristic;

				lCrCharacteristic.unregisterEventListener(dramevel.ip.bi.@base.application.@base.EventTypes.STATE_CHANGED, this);
				// The overriding setter ignores null, so this assignment does not re-enter
				// UnRegister.
				BicsObject = null;
				if (lCrCharacteristic.getSelectionState() != null)
				{
					lCrCharacteristic.getSelectionState().unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				}
			}
		}

		/// <summary>
		/// Determines whether a hierarchy is active in the characteristic
		/// </summary>
		/// <param name="iMember">CrQvCharacteristicMember to check for an active hierarchy</param>
		/// <returns>Return true if the member is from a characteristic with an active hierarchy, otherwise false</returns>
		private bool IsHierarchyActive(CrQvCharacteristicMember iMember)
		{
			// Any missing link in the chain gives false.
			if (iMember == null)
				return false;

			ICharacteristicMember lMember = iMember.CharacteristicMember;
			if (lMember == null)
				return false;

			ICharacteristic lCharacteristic = lMember.getCharacteristic();
			if (lCharacteristic == null)
				return false;

			if (!lCharacteristic.isHierarchyAssigned())
				return false;

			IHierarchy lHierarchy = lCharacteristic.getHierarchy();
			if (lHierarchy == null)
				return false;

			return lHierarchy.isActive();
		}

		#region Handle Measures Append/Add Characteristic on start of Number Of
		/// <summary>
		/// Override CrBase
		/// </summary>
		public override void BicsToProperties()
		{
			base.BicsToProperties();

			// Set visible property
			GetResultVisibility(Characteristic);
		}

		/// <summary>
		/// Override
		/// </summary>
		/// <param name="iEventArgs">event data</param>
		protected override void EhPropertyChangedEvent(CoEventArgs iEventArgs)
		{
			base.EhPropertyChangedEvent(iEventArgs);

			if (iEventArgs is CoPropertyBase.EventArgs)
			{
				CoPropertyBase.EventArgs lEventArgs = (CoPropertyBase.EventArgs)iEventArgs;
				// Must match the Name set in the constructor.
				if (lEventArgs.Property.Name.Equals("ResultVisibility"))
				{
					CrPropertyVisibility lVisibility = lEventArgs.Property as CrPropertyVisibility;
					SetResultVisibility(lVisibility);
				}

			}
		}

		/// <summary>
		/// Forms the visibility property of the characteristic
		/// </summary>
		/// <param name="iCharacteristic">Interface to BiCs</param>
		private void GetResultVisibility(IQvCharacteristic iCharacteristic)
		{

			if(iCharacteristic != null)
			{
				// Only VISIBLE, HIDDEN and CONDITIONAL are mapped; any other value leaves the
				// property as it was.
				Visibility lBiCsVisibility = iCharacteristic.getResultVisibility();
				if(lBiCsVisibility == Visibility.VISIBLE)
				{
					mResultVisibility.VisibilityValue = CrPropertyVisibility.Visibility.Visible;
				}
				else if(lBiCsVisibility == Visibility.HIDDEN)
				{
					mResultVisibility.VisibilityValue = CrPropertyVisibility.Visibility.Hidden;
				}
				else if(lBiCsVisibility == Visibility.CONDITIONAL)
				{
					mResultVisibility.VisibilityValue = CrPropertyVisibility.Visibility.Conditional;
				}
			}
			
		}

		/// <summary>
		/// Forms the visibility in BiCS form
		/// </summary>
		/// <param name="iVisibility">Property visibility instance</param>
		private void SetResultVisibility(CrPropertyVisibility iVisibility)
		{
			if(iVisibility != null)
			{
				Visibility lResultVisibility = null;

				switch (iVisibility.VisibilityValue)
				{
					case CrPropertyVisibility.Visibility.Visible:
						lResultVisibility = Visibility.VISIBLE;
						break;
					case CrPropertyVisibility.Visibility.Hidden:
						lResultVisibility = Visibility.HIDDEN;
						break;
					case CrPropertyVisibility.Visibility.Conditional:
						lResultVisibility = Visibility.CONDITIONAL;
						break;
				}

				// A value outside the three mapped ones leaves the BICS characteristic unchanged.
				if (lResultVisibility != null)
				{
                    this.Characteristic.setResultVisibility(lResultVisibility);
                }
            }
        }

		#endregion

		#region Attribute share

		/// <summary>
		/// Inserts the source attribute before the target attribute
		/// </summary>
		/// <param name="iSourceAttribute">Source Attribute model</param>
		/// <param name="iTargetAttribute">Target Attribute model</param>
		/// <returns>Returns true if succeeded, otherwise false</returns>
		public bool InsertAttributeBefore(CrQvAttribute iSourceAttribute, CrQvAttribute iTargetAttribute)
		{
			IModifiableList lResultSetAttributes = null;
			IQvAttribute lSoureAttribute = null;
			IQvAttribute lTargetAttribute = null;
			IQvCharacteristic lCharacteristic = null;

			if (iSourceAttribute == null)
			{
				return false;
			}

			if (iTargetAttribute == null)
			{
				return false;
			}

			lCharacteristic = this.Characteristic;
			if (lCharacteristic == null)
			{
				return false;
			}

            lSoureAttribute = iSourceAttribute.Attribute as IQvAttribute;
			if (lSoureAttribute == null)
			{
				return false;
			}

            lTargetAttribute = iTargetAttribute.Attribute as IQvAttribute;
			if (lTargetAttribute == null)
			{
				return false;
			}

			// Check if it's in the same characterisitc
			if (lSoureAttribute.getBaseContainer() != lTargetAttribute.getBaseContainer())
			{
				return false;
			}

			lResultSetAttributes = ((IQvAttributeContainer)lCharacteristic).getResultSetAttributes();
			if (lResultSetAttributes == null)
			{
				return false;
			}

			int lTargetAttrIndex = lResultSetAttributes.indexOf(lTargetAttribute);
			int lSourceAttrIndex = lResultSetAttributes.indexOf(lSoureAttribute);
			int lInsertPoint = lTargetAttrIndex;

			// When the source sits directly before the target, the insert point is reduced by one.
			// For example, source at 2 and target at 3 give insert point 2.
			if ((lTargetAttrIndex == lSourceAttrIndex + 1) && lResultSetAttributes.contains(lSoureAttribute))
			{
				lInsertPoint--;
			}

			lResultSetAttributes.add(lInsertPoint, lSoureAttribute);

			return true;
		}

		/// <summary>
		/// Inserts the source attribute after the target attribute
		/// </summary>
		/// <param name="iSourceAttribute">Source Attribute model</param>
		/// <param name="iTargetAttribute">Target Attribute model</param>
		/// <returns>Returns true if succeeded, otherwise false</returns>
		public bool InsertAttributeAfter(CrQvAttribute iSourceAttribute, CrQvAttribute iTargetAttribute)
		{
			IModifiableList lResultSetAttributes = null;
			IQvAttribute lSoureAttribute = null;
			IQvAttribute lTargetAttribute = null;
			IQvCharacteristic lCharacteristic = null;

			if (iSourceAttribute == null)
			{
				return false;
			}

			if (iTargetAttribute == null)
			{
				return false;
			}

			lCharacteristic = this.Characteristic;
			if (lCharacteristic == null)
			{
				return false;
			}

            lSoureAttribute = iSourceAttribute.Attribute as IQvAttribute;
			if (lSoureAttribute == null)
			{
				return false;
			}

            lTargetAttribute = iTargetAttribute.Attribute as IQvAttribute;
			if (lTargetAttribute == null)
			{
				return false;
			}

			// Check if it's in the same characterisitc
			if (lSoureAttribute.getBaseContainer() != lTargetAttribute.getBaseContainer())
			{
				return false;
			}

			lResultSetAttributes = ((IQvAttributeContainer)lCharacteristic).getResultSetAttributes();
			if (lResultSetAttributes == null)
			{
				return false;
			}

			int lTargetAttrIndex = lResultSetAttributes.indexOf(lTargetAttribute);
			// Target at 4 inserts at 5. A target not in the list gives index -1 and therefore
			// inserts at 0.
			lResultSetAttributes.add(lTargetAttrIndex + 1, lSoureAttribute);

			return true;
		}

		/// <summary>
		/// Exchanges the source attribute with the target attribute
		/// </summary>
		/// <param name="iSourceAttribute">Source Attribute model</param>
		/// <param name="iTargetAttribute">Target Attribute model</param>
		/// <returns>Returns true if succeeded, otherwise false</returns>
		public bool ExchangeAttributes(CrQvAttribute iSourceAttribute, CrQvAttribute iTargetAttribute)
		{
			IModifiableList lResultSetAttributes = null;
			IQvAttribute lSoureAttribute = null;
			IQvAttribute lTargetAttribute = null;
			IQvCharacteristic lCharacteristic = null;

			if (iSourceAttribute == null)
			{
				return false;
			}

			if (iTargetAttribute == null)
			{
				return false;
			}

			lCharacteristic = this.Characteristic;
			if (lCharacteristic == null)
			{
				return false;
			}

            lSoureAttribute = iSourceAttribute.Attribute as IQvAttribute;
			if (lSoureAttribute == null)
			{
				return false;
			}

            lTargetAttribute = iTargetAttribute.Attribute as IQvAttribute;
			if (lTargetAttribute == null)
			{
				return false;
			}

			// Check if it's in the same characterisitc
			if (lSoureAttribute.getBaseContainer() != lTargetAttribute.getBaseContainer())
			{
				return false;
			}

			lResultSetAttributes = ((IQvAttributeContainer)lCharacteristic).getResultSetAttributes();
			if (lResultSetAttributes == null)
			{
				return false;
			}

			// Both indexes are taken before any change, and the steps below run in order on the
			// live list. Source absent and target at 2: the source is inserted at 2 and the target
			// removed, so the source takes the target's place. Source at 1 and target at 3: the
			// source is added at 3, then the target at 1. Source at 5 and target at 2: the target
			// is added at 5, then the source at 2.
			int lSourceAttrIndex = lResultSetAttributes.indexOf(lSoureAttribute);
			int lTargetAttrIndex = lResultSetAttributes.indexOf(lTargetAttribute);

			// Source attribute is before target attribute, remove target attribute and insert 
			// source attribute before target
			if (lSourceAttrIndex < lTargetAttrIndex)
			{
				// Insert source attribute now left to target attribute
				lResultSetAttributes.add(lTargetAttrIndex, lSoureAttribute);

				// If source attribute was not in the list, then remove target from list
				if (lSourceAttrIndex == -1)
				{
					lResultSetAttributes.remove(lTargetAttribute);
				}
			}

			// Source attribute is in the list, insert target attribute at the position of the source
			if (lSourceAttrIndex > -1)
			{
				((IQvAttributeContainer)lCharacteristic).getResultSetAttributes().add(lSourceAttrIndex, lTargetAttribute);
			}

			// Source attribute is after target attribute, insert 
			// source attribute at the position of the target
			if (lSourceAttrIndex >= lTargetAttrIndex)
			{
				lResultSetAttributes.add(lTargetAttrIndex, lSoureAttribute);
			}

			return true;
		}
		#endregion
		/// <summary>
		/// Override onEvent
		/// Synchronize dimension sync characteristic(s) if this characteristic is the master.
		/// </summary>
		/// <param name="ie">event</param>
		public override void onEvent(IEvent ie)
		{
			// Selection list changes only flag the selection sync. Every other event goes to
			// CrBase and flags the hierarchy and visibility syncs. Nothing is synchronized here;
			// the Sync...OfDependents methods act on the flags and clear them.
			if (ie.getSourceObject() is IComponentList && ie.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED)
			{
				// Sync the dependent component list so they can get unselected simultaneously with the master.
				if (this.IsDimensionSynchronizationMaster)
				{
					// Mark that we need to sync our dependent characteristics the next time requestResults is called.
					this.CrDimensionSyncCharacteristic.SelectionSyncIsPending = true;
				}
			}
			else
			{
				base.onEvent(ie); // let CrBase do its thing

				if (this.IsDimensionSynchronizationMaster)
				{
					// Mark that we need to sync our dependent characteristics the next time requestResults is called.
					this.CrDimensionSyncCharacteristic.HierarchySyncIsPending = true;
					this.CrDimensionSyncCharacteristic.ResultVisibiltySyncIsPending = true;
				}
			}
		}

		/// <summary>
		/// Synchronizes the selection of all dependent dimensions with this master dimension.
		/// </summary>
		public void SyncSelectionOfDependents()
		{
			// The pending flag is cleared in finally, so it is reset even when a dependent throws.
			// The next sync then waits until onEvent sets the flag again.
			try
			{
				if (this.IsDimensionSynchronizationMaster)
				{
					// Synchronize the dependent dimensions
					foreach (var cs in this.CrDimensionSyncCharacteristic.Dependents)
					{
						if (cs.CrQvCharacteristic != null)
							cs.CrQvCharacteristic.SyncSelectionWithMasterDimension();
					}
				}
			}
			finally
			{
				this.CrDimensionSyncCharacteristic.SelectionSyncIsPending = false;
			}
		}

		/// <summary>
		/// Synchronizes the hierarchies of all dependent dimensions with this master dimension.
		/// </summary>
		public void SyncHierarchiesOfDependents()
		{
			try
			{
				if (this.IsDimensionSynchronizationMaster)
				{
					// Synchronize the dependent dimensions
					foreach (var cs in this.CrDimensionSyncCharacteristic.Dependents)
					{
						if (cs.CrQvCharacteristic != null)
							cs.CrQvCharacteristic.SyncHierarchyWithMasterDimension();
					}
				}
			}
			finally
			{
				this.CrDimensionSyncCharacteristic.HierarchySyncIsPending = false;
			}
		}

		/// <summary>
		/// Synchronizes the result visibility of all dependent dimensions with this master dimension.
		/// </summary>
		public void SyncResultVisibilityOfDependents()
		{
			try
			{
				if (this.IsDimensionSynchronizationMaster)
				{
					// Synchronize the dependent dimensions
					foreach (var cs in this.CrDimensionSyncCharacteristic.Dependents)
					{
						if (cs.CrQvCharacteristic != null)
							cs.CrQvCharacteristic.SynResultVisibilityWithMasterDimension();
					}
				}
			}
			finally
			{
				this.CrDimensionSyncCharacteristic.ResultVisibiltySyncIsPending = false;
			}
		}

		/// <summary>
		/// Brings this dependent in line with its master in a fixed order: access mode, then
		/// hierarchy, then selection. The hierarchy must come before the selection, because
		/// SyncSelectionWithDimension chooses between input and effective selection depending on
		/// whether this characteristic has an active hierarchy. Nothing happens when there is no
		/// master.
		/// </summary>
		public void SyncWithMasterDimension()
		{
			if (this.DimensionSynchronizationMaster == null)
				return;

			// Synchronize the result set access mode
            DrameVel.Cof.Interfaces.Configuration.ITypedSetting<string> accessModeSetting = new DataSourceConfiguration().SetMemberAccessModeForDependents;
            var chooseAccessMode = accessModeSetting.Value;
            // An empty setting leaves the dependent's access mode as it is.
            if (!String.IsNullOrEmpty(accessModeSetting.Value))
			{
				SyncResultSetAccessModeWithMasterDimension(this.DimensionSynchronizationMaster, chooseAccessMode);
			}

			// Syncronize the hierarchy
			SyncHierarchyWithMasterDimension();

			// Synchronize the member selection (filter).
			SyncSelectionWithMasterDimension();

			// Synchronize the Visibility
			SynResultVisibilityWithMasterDimension();
		}


		/// <summary>
		/// Synchronizes the result set access mode of a characteristic with the master characteristic
		/// </summary>
		/// <param name="masterCharacteristic">master characteristic</param>
		/// <param name="accessModeSetting">configured access mode</param>
		/// <returns>true if the access mode was set</returns>
		private bool SyncResultSetAccessModeWithMasterDimension(CrQvCharacteristic masterCharacteristic, string accessModeSetting)
		{
			// Returns false when either side does not support access modes or has none set.
			if (masterCharacteristic == null || !masterCharacteristic.Characteristic.supportsResultSetAccessModes() || !this.Characteristic.supportsResultSetAccessModes())
				return false;

			IQvResultSetAccessMode masterAccessMode = masterCharacteristic.Characteristic.getResultSetAccessMode();
			IQvResultSetAccessMode dependentAccessMode = this.Characteristic.getResultSetAccessMode();

			if (masterAccessMode == null || dependentAccessMode == null)
				return false;

			// The setting is matched case-insensitively. "MASTER_DIMENSION_INITIAL" and
			// "MASTER_DIMENSION_ALWAYS" copy the master's current mode name, and "m" or
			// "master_data" become "MASTER_DATA". Any other value is used upper-cased as the mode
			// name.
			String accessModeString = accessModeSetting.ToUpper();

			switch (accessModeString)
			{
				case "MASTER_DIMENSION_INITIAL":
				case "MASTER_DIMENSION_ALWAYS":
					accessModeString = masterAccessMode.getName();
					break;
				case "M":
				case "MASTER_DATA":
					accessModeString = "MASTER_DATA";
					break;
			}

			// Set the AccessMode of the Dependent Characteristic
			return this.SetResultSetAccessMode(accessModeString); 
		}

		/// <summary>
		/// Set the result set access mode to the access mode specified in the string.
		/// </summary>
		/// <param name="accessModeString">name of the access mode</param>
		/// <returns>true if the access mode is set</returns>
		private bool SetResultSetAccessMode(string accessModeString)
		{
			// Already being in the requested mode counts as success, and setResultSetAccessMode is
			// not called.
			if (string.Equals(this.Characteristic.getResultSetAccessMode().getName(), accessModeString))
				return true;

			Iterator it = this.Characteristic.getResultSetAccessModes().iterator();
            while (it.hasNext())
            {
                IQvResultSetAccessMode accessMode = it.next() as IQvResultSetAccessMode;
                if (accessMode != null && accessMode.getName().Equals(accessModeString))
				{
					this.Characteristic.setResultSetAccessMode(accessMode);
					return true;
				}
			}
			// A name that is not among the available modes changes nothing.
			return false;
		}

		/// <summary>
		/// Synchronizes the member selection of this dependent characteristic with the MasterDimension selection.
		/// </summary>
		/// <returns>true if synchronized</returns>
		private bool SyncSelectionWithMasterDimension()
		{
			return SyncSelectionWithDimension(this.DimensionSynchronizationMaster);
		}


        /// <summary>
        /// Synchronizes the member selection of this characteristic with the MasterDimension selection.
        /// </summary>
        /// <returns>true if synchronized</returns>
        public bool SyncSelectionWithDimension(CrQvCharacteristic sourceCrQvCharacteristic)
        {
            if (sourceCrQvCharacteristic == null)
                return false;

            IQvCharacteristic masterBiCharacteristic = sourceCrQvCharacteristic.Characteristic;

            if (!masterBiCharacteristic.supportsSelectionState() || !this.Characteristic.supportsSelectionState())
                return false; // This is not a selectable dimension

            IComponentList currentSelection = this.Characteristic.getSelectionState();
            if (currentSelection != null)
            {
                IComponentList masterEffectiveSelection = masterBiCharacteristic.getEffectiveSelection();
                IComponentList masterInputSelection = masterBiCharacteristic.getSelectionState();
                
                // Master selection can be null in case of paste characteristic with hierarchy.
                if(masterInputSelection == null)
                {
                    return false;
                }

                // Structures copy the master's input selection unchanged. Other characteristics
                // copy the master's effective selection unless this dependent has an active
                // hierarchy, in which case they copy the input selection.
                if (masterBiCharacteristic.isStructure())
                {
                    // All structure dependent characteristics should have the same selection state as the master.
                    return ((masterBiCharacteristic is IQvStructure) ? SetDependentFilter(masterInputSelection, currentSelection) : false);
                }

                // Everything except structures
                if (!this.HasActiveHierarchy() && masterEffectiveSelection != null)
                {
                    // If the effective selections of master and dependent contain the same single members only, nothing is to do.
                    IComponentList dependentEffectiveSelection = this.Characteristic.getEffectiveSelection();
                    // When both sides already hold the same single members, the filter is left
                    // untouched. An unchanged master then does not clear and rebuild the dependent
                    // selection.
                    if (dependentEffectiveSelection != null && masterEffectiveSelection.isOnlySingleMembersSelection(true) &&
                        dependentEffectiveSelection.isOnlySingleMembersSelection(true))
                    {
                        if (CheckEffectiveSelection(masterEffectiveSelection, dependentEffectiveSelection))
                            return true;
                    }
                    // master effective selection need not be input selection as we might have a hierarchy on the dependent reference characteristic
                    return SetDependentFilter(masterEffectiveSelection, currentSelection);
                }
                // default is just to copy without worrying
                return SetDependentFilter(masterInputSelection, currentSelection);
            }
            return false;
        }

		/// <summary>
		/// Determines if the effective selections(of the respective characteristics) are the same
		/// </summary>
		/// <param name="iMasterEffectiveSelection">Effective selection components of master</param>
		/// <param name="iDependantEffectiveSelection">Effective selection components of dependent</param>
		/// <returns>Return true if the selection components of both are equal, otherwise false</returns>
		private bool CheckEffectiveSelection(IComponentList iMasterEffectiveSelection, IComponentList iDependantEffectiveSelection)
		{
			// Fetch the number of selected components
			IList<IComponent> lMasterSelectionsList = IteratorAdapter.ToList<IComponent>(iMasterEffectiveSelection.getComponents());
			IList<IComponent> lDependantSelectionsList = IteratorAdapter.ToList<IComponent>(iDependantEffectiveSelection.getComponents());

			// if the number not same return false
			if (lMasterSelectionsList.Count != lDependantSelectionsList.Count)
				return false;

			// Counts are compared on the component lists and names as sets, so order does not
			// matter: master {A, B} and dependent {B, A} match. Callers check
			// isOnlySingleMembersSelection first, because getSingleMember is read from every
			// component.
			var lMasterSelectionsHashSet = new HashSet<string>(lMasterSelectionsList.Select(c => c.getSingleMember().getName()));
			var lDependantSelectionsHashSet = new HashSet<string>(lDependantSelectionsList.Select(c => c.getSingleMember().getName()));
			return lMasterSelectionsHashSet.SetEquals(lDependantSelectionsHashSet);
		}

		/// <summary>
		/// Sets the filter of the dependent characteristic to the master filter
		/// </summary>
		/// <param name="masterSelection">selection of the master</param>
		/// <param name="dependentSelection">selection of the dependent</param>
		/// <returns>true</returns>
		private bool SetDependentFilter(IComponentList masterSelection, IComponentList dependentSelection)
		{
			// Clear the existing selection
			dependentSelection.clear();
			mMemberDictionary.Clear();
			_dependentMembers = null;

			// If the master selection is empty just return
			if (masterSelection.size() < 1)
				return true;


			// Iterate through the list of selections available in the master
			// and add to dependent selection
			IComponentList coordinatedSelection = this.Characteristic.createSelectionComponentList();
			// Master components are rebuilt against this characteristic in three steps. First,
			// every range or interval bound and every plain single member becomes a literal member
			// in coordinatedSelection and gets an entry in mMemberDictionary. Second, one
			// getMembers call resolves all of these literals at once. Third, the resolved members
			// are used to build the dependent single members, ranges and intervals. Ranges and
			// intervals wait in their own lists until the resolution has run, because their bounds
			// are looked up by index afterwards.
			IComponentList interval = this.Characteristic.createSelectionComponentList();
			IComponentList range = this.Characteristic.createSelectionComponentList();

			Iterator lMasterIterator = masterSelection.iterator();
			while (lMasterIterator.hasNext())
			{
				object selection = lMasterIterator.next();

				// A range may also satisfy IInterval. It is handled here, and the interval branch
				// below excludes it so that it is not copied twice.
				if (selection is IRange)
				{
					IRange lRangeSelection = selection as IRange;

					ILiteralMember lRangeLowMember = null;
					ILiteralMember lRangeHighMember = null;

					var lRangeTuple1 = CreateTuple(lRangeSelection.getLow());
					if (lRangeTuple1 != null)
					{
						lRangeLowMember = CreateLiteralMember(lRangeTuple1.Item1, lRangeTuple1.Item2);
						if (lRangeLowMember != null)
						{
							coordinatedSelection.addMember(lRangeLowMember);
						}
						var lKey1 = CreateDictionaryKey(lRangeTuple1.Item1, lRangeTuple1.Item2, SelectionType.Range);
						// Entries start as literal with index -1. They point into
						// _dependentMembers only once the resolution loop below has found the
						// member. An entry that already exists for the same key is kept, so the
						// first label recorded for a value wins.
						AddMemberDictionaryEntry(lKey1, "Low value of a range", true, -1);
					}

					var lRangeTuple2 = CreateTuple(lRangeSelection.getHigh());
					if (lRangeTuple2 != null)
					{
						lRangeHighMember = CreateLiteralMember(lRangeTuple2.Item1, lRangeTuple2.Item2);
                        if (lRangeHighMember != null)
						{
							coordinatedSelection.addMember(lRangeHighMember);
						}
						var lKey2 = CreateDictionaryKey(lRangeTuple2.Item1, lRangeTuple2.Item2, SelectionType.Range);
						AddMemberDictionaryEntry(lKey2, "High value of a range", true, -1);
					}

					var lRangeSelectionComponent = CreateRange(lRangeLowMember, lRangeHighMember,
										  lRangeSelection.getOperator(), lRangeSelection.getSign());
                    if (lRangeSelectionComponent != null && lRangeSelectionComponent != null)
                    {
                        range.add(lRangeSelectionComponent);
                    }
                }

				// Ranges are excluded here because the branch above has already copied them.
				if (selection is IInterval && !(selection is IRange))
				{
					IInterval lSelection = selection as IInterval;

					ILiteralMember lIntervalLowMember = null;
					ILiteralMember lIntervalHighMember = null;

					var lIntervalTuple1 = CreateTuple(lSelection.getLow());
					if (lIntervalTuple1 != null)
					{
						lIntervalLowMember = CreateLiteralMember(lIntervalTuple1.Item1, lIntervalTuple1.Item2);
						if (lIntervalLowMember != null)
						{
							coordinatedSelection.addMember(lIntervalLowMember);
						}
						var lKey1 = CreateDictionaryKey(lIntervalTuple1.Item1, lIntervalTuple1.Item2, SelectionType.Interval);
						AddMemberDictionaryEntry(lKey1, "Low value of an interval", true, -1);
					}

					var lIntervalTuple2 = CreateTuple(lSelection.getHigh());
					if (lIntervalTuple2 != null)
					{
						lIntervalHighMember = CreateLiteralMember(lIntervalTuple2.Item1, lIntervalTuple2.Item2);
						if (lIntervalHighMember != null)
						{
							coordinatedSelection.addMember(lIntervalHighMember);
						}
						var lKey2 = CreateDictionaryKey(lIntervalTuple2.Item1, lIntervalTuple2.Item2, SelectionType.Interval);
						AddMemberDictionaryEntry(lKey2, "High value of an interval", true, -1);
					}

					var lIntervalSelection = CreateInterval(lIntervalLowMember, lIntervalHighMember);
					if (lIntervalSelection != null && lIntervalSelection != null)
					{
						interval.add(lIntervalSelection);
					}
				}

				if (selection is ISingleMember)
				{
                    ISingleMember lSelection = selection as ISingleMember;
					if (!(lSelection.get() is ILiteralMember))
					{
                        // Hierarchy nodes are matched by global member identifier directly against
                        // this characteristic and added at once, without the literal lookup. A
                        // node the dependent does not know is dropped.
                        if (lSelection.get() is INode)
                        {
                            String memberPath = lSelection.get().getGlobalMemberIdentifier();
                            IQvCharacteristicMember lMember = Characteristic.getMemberByGlobalIdentifier(memberPath) as IQvCharacteristicMember;
                            if (lMember != null)
                                dependentSelection.add(lMember.createSelection());
                        }
                        else
                        {
                            // Plain single members go through the same literal lookup as range
                            // bounds. Their selection is created later, and only if the member
                            // resolves.
                            var lTuple = CreateTuple(lSelection.get());
                            ILiteralMember lLiteralMember = CreateLiteralMember(lTuple.Item1, lTuple.Item2);
						    coordinatedSelection.addMember(lLiteralMember);

						    var lKey = CreateDictionaryKey(lTuple.Item1, lTuple.Item2, SelectionType.Member);
						    AddMemberDictionaryEntry(lKey, "Single selection member", true, -1);
					    }
                    }
				}
			}

			// Check if the coordinated selection is empty
			if (!coordinatedSelection.isEmpty())
			{
				// Move the dependent members to dependent list
				// Reduce database pressure
				_dependentMembers = this.Characteristic.getMembers((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)coordinatedSelection);
			}

			// Loop through the dependent members
			if (_dependentMembers != null)
			{
				// Loop through the dependent members
				for(int i = 0; i < _dependentMembers.size(); i++)
				{
					// The indexes recorded below are positions in _dependentMembers.
					// GetMemberFromDictionary reads them later, so the list must not change
					// between this loop and the rebuild of ranges and intervals.
					IInfoObjectMember member = _dependentMembers.get(i) as IInfoObjectMember;
					if (member != null)
					{
						// The lookup always uses the KEY presentation, so only entries recorded
						// with KEY presentation can be matched. Other entries stay literal and are
						// later rebuilt as literal members from their stored value.
						var lKey = CreateDictionaryKey(member.getValue(Presentation.KEY), Presentation.KEY, SelectionType.Member);
						SelectionMemberInformation lSelectionMemberInformation;
                        if (mMemberDictionary.TryGetValue(lKey, out lSelectionMemberInformation))
						{
							// Only values that came from master single members become dependent
							// single-member selections. Range and interval bounds only have their
							// index updated.
							if (lSelectionMemberInformation.selectionMemberType.Equals("Single selection member"))
							{
                                ISingleMember lSelection = (ISingleMember)this.Characteristic.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
								lSelection.set(member);
                            
								dependentSelection.add(lSelection);
							}

							// Marks the entry as resolved: isLiteralMember becomes false and the
							// index is set to i. A value found as the fourth resolved member gets
							// index 3.
							UpdateMemberDictionary(lKey, lSelectionMemberInformation, false, i);
						}
						// SelectionMemberKey is a struct, so changing type alters only this local
						// copy. It probes the same value and presentation again, first under the
						// interval type and then under the range type.
						lKey.type = SelectionType.Interval;
                        if (mMemberDictionary.TryGetValue(lKey, out lSelectionMemberInformation))
						{
							UpdateMemberDictionary(lKey, lSelectionMemberInformation, false, i);
						}

						lKey.type = SelectionType.Range;
                        if (mMemberDictionary.TryGetValue(lKey, out lSelectionMemberInformation))
						{
							UpdateMemberDictionary(lKey, lSelectionMemberInformation, false, i);
						}
					}
				}
				
				// Loop through the range list
				if (!range.isEmpty())
				{
					//create dependant selection  components based on the range created

					Iterator it = range.iterator();
                    while (it.hasNext())
                    {
                        IRange lRangeSelection = it.next() as IRange;
						// Bounds are looked up in the dictionary again. A bound that did not
						// resolve falls back to a literal member, and a range without a low bound
						// yields null and is skipped.
						IRange lDependentRange = CreateDependentRange(lRangeSelection);
						if (lDependentRange != null)
						{
                            dependentSelection.add(lDependentRange);
						}
					}
				}

				if (!interval.isEmpty())
				{
					Iterator it = interval.iterator();
                    while (it.hasNext())
                    {
                        IInterval lIntervalSelection = it.next() as IInterval;
						var lDependentInterval = CreateDependentInterval(lIntervalSelection);
						dependentSelection.add(lDependentInterval);
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Synchronizes the result visibility of this characteristic with the MasterDimension selection
		/// </summary>
		/// <returns>True of success, otherwise false</returns>
		private bool SynResultVisibilityWithMasterDimension()
		{
			CrQvCharacteristic lMaster = this.DimensionSynchronizationMaster;

			if (lMaster == null)
				return false;

			// Copies the master's value as it is, including values the local property does not
			// map.
			Visibility lResultVisibility = lMaster.Characteristic.getResultVisibility();

			this.Characteristic.setResultVisibility(lResultVisibility);
   
			return true;
		}

		/// <summary>
		/// Synchronizes the hierarchy of the dependent characteristic to the hierarchy or property value of the master
		/// </summary>
		/// <returns>true if the hierarchy is synchronized</returns>
		private bool SyncHierarchyWithMasterDimension()
		{
			// Matching rules: the dependent keeps its hierarchy if its name or text equals the
			// master's, but only for non-transient master hierarchies. Otherwise a hierarchy of
			// this characteristic is looked up by name, then by text, and assigned. If the master
			// has no hierarchy, the dependent's hierarchy is removed and false is returned.
			CrQvCharacteristic lMaster = this.DimensionSynchronizationMaster;

			if (lMaster == null)
				return false;

			if (lMaster.Characteristic.isHierarchyAssigned())
			{
				// Get the master hierarchy
				IQvHierarchy lMasterHierarchy = lMaster.Characteristic.getHierarchy();
				if (lMasterHierarchy == null)
				{
					return false;
				}

				// Get the name of the master hierarchy
				String lMasterNodeName = lMasterHierarchy.getName();
				String lMasterNodeText = lMasterHierarchy.getText();

				// Name and text are what the hierarchies are matched by, so with neither there is
				// nothing to match.
				if (string.IsNullOrEmpty(lMasterNodeName) && string.IsNullOrEmpty(lMasterNodeText))
				{
					return false;
				}

				// Get the isActive flag for properties
				bool lMasterIsActiveFlag = lMasterHierarchy.isActive();

				if (this.Characteristic.isHierarchyAssigned())
				{
					IQvHierarchy lSourceHierarchy = this.Characteristic.getHierarchy();
					// A transient master hierarchy never counts as already matched here, so it is
					// always looked up and reassigned below.
					if (lSourceHierarchy != null && !lMasterHierarchy.isTransient())
					{
						if (lMasterNodeName == lSourceHierarchy.getName() ||
							lMasterNodeText == lSourceHierarchy.getText())
						{
							if (lSourceHierarchy.isActive() != lMasterIsActiveFlag)
							{
								lSourceHierarchy.setActive(lMasterIsActiveFlag);
							}
							return true;
						}
					}
				}

				// If the master hierarchy is transient, get the transient hierarchies.
				Object[] lHierarchiesArray = null;

				// Transient master hierarchies are looked up only among this characteristic's
				// transient hierarchies, and only by name.
				if (lMaster.Characteristic.getHierarchy().isTransient())
				{
					lHierarchiesArray = ((ITransientHierarchyManager)this.Characteristic).getTransientHierarchies(true).toArray();
				}
				else
				{
					// Get list of all the hierarchies for the master characteristic.
					lHierarchiesArray = this.Characteristic.getAllMdHierarchies().toArray();
				}

				IMdHierarchy lNewHierarchy = null;

				// Iterate through all hierarchies to find appropriate hierarchy
				// to be assigned to the dependent characteristic
				foreach (IMdHierarchy lHierarchy in lHierarchiesArray)
				{
					// Name is most reliable - so use it first
					if (lMasterNodeName == lHierarchy.getName())
					{
						// A name match ends the search. A text match is only remembered, and a
						// later text match or any name match replaces it.
						lNewHierarchy = lHierarchy;
						break;
					}

					// Use text only if name match fails
					if (!lMaster.Characteristic.getHierarchy().isTransient() &&
						lMasterNodeText == lHierarchy.getText())
					{
						lNewHierarchy = lHierarchy;
					}
				}

				// If new hierarchy is null, hierarchy not found so abort
				if (lNewHierarchy == null)
				{
					// When nothing matches, the dependent's current hierarchy stays in place.
					return false;
				}

                // Set hierarchy to the characteristic (static method). The master hierarchy is NOT from a dependent
                // characteristic since if the dependent was master, the dependent would not exist.
                return CrQvCharacteristic.SetHierarchy(this.Characteristic, lNewHierarchy, false, true, true, lMasterIsActiveFlag);

			}
            else if (this.Characteristic.isHierarchyAssigned())
			{
				// For transient hierarchies, persist the hierarchy first
				// If the hierarchy is not persisted and BW XML is created, 
				// there will be errors that base_name could not be found
				// Refetch all the transient hierarchies for this characteristic
                if (this.Characteristic.getHierarchy().isTransient())
				{	
					((ITransientHierarchyManager)this.Characteristic).getTransientHierarchies(true);
				}

				// Master does not have any hierarchy, so set no hierarchy (flat)
				// Remove any existing hierarchies
				this.Characteristic.setHierarchy(null);

				// No hierarchy, so nothing to sync
				return false;
			}
			return false; // Default return - should not get here
		}

		/// <summary>
		/// Returns whether the characteristic has an active hierarchy
		/// </summary>
		/// <returns>True if the characteristic has an active hierarchy, otherwise false</returns>
		private bool HasActiveHierarchy()
		{
			if (this.Characteristic.isHierarchyAssigned())
			{
				IQvHierarchy lHierarchy = this.Characteristic.getHierarchy();
				if (lHierarchy != null && lHierarchy.isActive())
					return true;
			}

			return false;
		}

		private SelectionMemberKey CreateDictionaryKey(string iKey, Presentation iPresentation, SelectionType iSelectionType)
		{
			var lMemberKey = new SelectionMemberKey();
			lMemberKey.key = iKey;
			lMemberKey.presentation = iPresentation;
			lMemberKey.type = iSelectionType;
			return lMemberKey;
		}

		/// <summary>
		/// Returns null when the low bound is null. The high bound is optional and is only set
		/// together with a low bound.
		/// </summary>
		private IInterval CreateInterval(IInfoObjectMember iLow, IInfoObjectMember iHigh)
		{
			// create a interval
            IInterval lInterval = (IInterval)this.Characteristic.createSelectionComponent(Selection.ComponentType.INTERVAL);

			if (iLow != null)
			{
				lInterval.setLow(iLow);

				if (iHigh != null)
				{
					lInterval.setHigh(iHigh);
				}
			}
			else
			{
				return null;
			}

			return lInterval;
		}

		private IRange CreateRange(IInfoObjectMember iLow, IInfoObjectMember iHigh,
								   Selection.RangeOperator iRangeOperator, Selection.RangeSign iRangeSign)
		{
			// create a range
            IRange lRange = (IRange)this.Characteristic.createSelectionComponent(Selection.ComponentType.RANGE);

			// Operator and sign are set before the low-bound check. Without a low bound the
			// created range is discarded and null is returned.
			lRange.setOperator(iRangeOperator);
			lRange.setSign(iRangeSign);

			if (iLow != null)
			{
				lRange.setLow(iLow);

				if (iHigh != null)
				{
					lRange.setHigh(iHigh);
				}
			}
			else
			{
				return null;
			}
            
			return lRange;
		}

		private IRange CreateDependentRange(IRange iRange)
		{
			IRange lRange = null;

			if (iRange != null)
			{
				IInfoObjectMember lLowMember = null;
				IInfoObjectMember lHighMember = null;

				// Create dependent starting range
				var lRangeTuple1 = CreateTuple(iRange.getLow());
				if (lRangeTuple1 != null)
				{
					var lKey1 = CreateDictionaryKey(lRangeTuple1.Item1, lRangeTuple1.Item2, SelectionType.Range);
					lLowMember = GetMemberFromDictionary(lKey1, "Low value of a range");
				}

				// Create dependent ending range
				var lRangeTuple2 = CreateTuple(iRange.getHigh());
				if (lRangeTuple2 != null)
				{
					var lKey2 = CreateDictionaryKey(lRangeTuple2.Item1, lRangeTuple2.Item2, SelectionType.Range);
					lHighMember = GetMemberFromDictionary(lKey2, "High value of a range");
				}

				lRange = CreateRange(lLowMember, lHighMember, iRange.getOperator(), iRange.getSign());
			}

			return lRange;
		}

		private IInterval CreateDependentInterval(IInterval iInterval)
		{
			IInterval lInterval = null;

			if (iInterval != null)
			{
				IInfoObjectMember lLowMember = null;
				IInfoObjectMember lHighMember = null;

				// Create dependent starting interval
				var lIntervalTuple1 = CreateTuple(iInterval.getLow());
				if (lIntervalTuple1 != null)
				{
					var lKey1 = CreateDictionaryKey(lIntervalTuple1.Item1, lIntervalTuple1.Item2, SelectionType.Interval);
					lLowMember = GetMemberFromDictionary(lKey1, "Low value of an interval");
				}

				// Create dependent ending interval
				var lIntervalTuple2 = CreateTuple(iInterval.getHigh());
				if (lIntervalTuple2 != null)
				{
					var lKey2 = CreateDictionaryKey(lIntervalTuple2.Item1, lIntervalTuple2.Item2, SelectionType.Interval);
					lHighMember = GetMemberFromDictionary(lKey2, "High value of an interval");
				}

				lInterval = CreateInterval(lLowMember, lHighMember);
			}

			return lInterval;
		}

        private ILiteralMember CreateLiteralMember(string iValue, Presentation iPresentation)
		{
            ILiteralMember lLiteralMember = this.Characteristic.createPresentationLiteralMember();
			lLiteralMember.setValue(CheckMemberAccessPresentation(iPresentation), iValue);
			return lLiteralMember;
		}

		/// <summary>
		/// Falls back to KEY when this characteristic does not list the requested presentation, so
		/// a literal built from the master's presentation still gets a presentation here.
		/// </summary>
		private Presentation CheckMemberAccessPresentation(Presentation iPresentation)
		{
			if(this.Characteristic.getPresentations().contains(iPresentation))
				return iPresentation;

			return Presentation.KEY;
		}

		private void AddMemberDictionaryEntry(SelectionMemberKey iMemberKey, string iMemberType, bool isLiteralMember, int indexOfMember)
		{
			// Existing entries are left untouched, so a later call with the same key does not
			// reset an index that is already resolved.
			if (!mMemberDictionary.ContainsKey(iMemberKey))
			{
				var lMemberInformation = new SelectionMemberInformation();
				lMemberInformation.selectionMemberType = iMemberType;
				lMemberInformation.isLiteralMember = isLiteralMember;
				lMemberInformation.indexOfMember = indexOfMember;
				mMemberDictionary[iMemberKey] = lMemberInformation;
			}
		}

		/// <summary>
		/// SelectionMemberInformation is a struct passed by value, so the changed copy has to be
		/// written back into the dictionary.
		/// </summary>
		private void UpdateMemberDictionary(SelectionMemberKey iMemberKey, SelectionMemberInformation iMemberInformation, bool iIsLiteralMember, int iIndexOfMember)
		{
			iMemberInformation.isLiteralMember = iIsLiteralMember;
			iMemberInformation.indexOfMember = iIndexOfMember;
			mMemberDictionary[iMemberKey] = iMemberInformation;
		}

		private IInfoObjectMember GetMemberFromDictionary(
			SelectionMemberKey iMemberKey, string iMemberType)
		{
			var lMemberValue = iMemberKey.key;
			SelectionMemberInformation lMemberInformation;
            if (mMemberDictionary.TryGetValue(iMemberKey, out lMemberInformation))
			{
				// The resolved member is returned only when the entry was resolved and recorded
				// with the same label. Otherwise a literal member is built from the stored value
				// with KEY presentation.
				if (!lMemberInformation.isLiteralMember && lMemberInformation.selectionMemberType.Equals(iMemberType))
				{
                return _dependentMembers.get(lMemberInformation.indexOfMember) as IInfoObjectMember;
            }
			}
			return CreateLiteralMember(lMemberValue, Presentation.KEY);
		}

		/// <summary>
		/// Literal members keep their own presentation, and other members are keyed by name with
		/// KEY presentation. Null input gives null, which callers treat as "no bound".
		/// </summary>
		private Tuple<string, Presentation> CreateTuple(IInfoObjectMember member)
		{
			if (member != null)
			{
				string lMemberName;
				Presentation lPresentation;

				if (member is ILiteralMember)
				{
					ILiteralMember lLiteralMember = member as ILiteralMember;
					lMemberName = lLiteralMember.getName();
					lPresentation = lLiteralMember.getPresentation();
				}
				else
				{
					lMemberName = member.getName();
					lPresentation = Presentation.KEY;
				}

				return Tuple.Create(lMemberName, lPresentation);
			}

			return null;

		}

        /// <summary>
        /// Gets the dimension synchronization state undo redo helper.
        /// </summary>
        /// <returns>A <see cref="ICoDimensionSyncStateUndoRedoHelper" /> instance.</returns>
        public ICoDimensionSyncStateUndoRedoHelper GetDimensionSyncStateUndoRedoHelper()
        {
            return mCrDimensionSyncStateUndoRedoHelper;
        }

        /// <summary>
        /// Sets the dimension synchronization state undo redo helper.
        /// </summary>
        /// <param name="dimensionSyncStateUndoRedoHelper">The <see cref="ICoDimensionSyncStateUndoRedoHelper" /> instance, which was return by a <see cref="ICoSyncUndoRedoHelperRetriever.GetDimensionSyncStateUndoRedoHelper" /> call.</param>
        public void SetDimensionSyncStateUndoRedoHelper(ICoDimensionSyncStateUndoRedoHelper dimensionSyncStateUndoRedoHelper)
        {
            // The cast requires a CrDimensionSyncStateUndoRedoHelper; any other implementation
            // throws InvalidCastException, while null is stored as null.
            mCrDimensionSyncStateUndoRedoHelper = (CrDimensionSyncStateUndoRedoHelper)dimensionSyncStateUndoRedoHelper;
        }
	}
}
