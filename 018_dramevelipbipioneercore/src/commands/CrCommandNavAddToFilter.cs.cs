/*
 * Add command that sets pAxis to Filter during Init, so the inherited ExecuteCommand moves
 * characteristics to the free axis and adds a filter parameter through CrFilter.AddParameter. It
 * replaces the base visibility logic with checks on the type of the first view's model object.
 * Unlike the columns variant, it has no formula-driven data provider check.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
	[System.Serializable]
	public class CrCommandNavAddToFilter : CrCommandNavAdd
	{
		protected override void Init()
		{
			//Specify text in case no resource string given
			string lTxt = CoLanguageOptions.GetLocalizedText("cmd.NavAddToFilter", "Add to Filter");

			// Passes icon id 127; the literal is the fallback when no resource string exists.
			Init("dramevel.ip.bi.pioneer.core.command.NavAddToFilter", 127, lTxt);
		}

		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			pAxis = CrCommandNavAdd.Axis.Filter;
		}

		public CrCommandNavAddToFilter(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("cmd.NavAddToFilterUndo", "Add {0} to Filter", TextBlockUndoRedo);
			}
		}

		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool lEnabled = false;
			bool lVisibleInContextMenu = false;
			CrQvCharacteristic lCharacteristic = null;
			IQvCharacteristic lBICSCharacteristic = null;
			IQvCharacteristicMember lBICSMember = null;

			if (iCommandContext != null && iCommandContext.FirstView != null)
			{
				// Members are always enabled. Structure members are hidden from the context menu,
				// but lEnabled stays true.
				if (iCommandContext.FirstView.ModelObject is CrQvCharacteristicMember)
				{
					lVisibleInContextMenu = true;
					lEnabled = true;
					lBICSMember = (IQvCharacteristicMember)((CrQvCharacteristicMember)iCommandContext.FirstView.ModelObject).CharacteristicMember;
					if (lBICSMember != null)
					{
						lBICSCharacteristic = lBICSMember.getCharacteristic();
						if (lBICSCharacteristic.isStructure())
						{
							lVisibleInContextMenu = false;
							lEnabled = true;
						}
					}
				}
				if (iCommandContext.FirstView.ModelObject is CrQvCharacteristic)
				{
					lVisibleInContextMenu = true;
					lEnabled = true;
					lCharacteristic = (CrQvCharacteristic)iCommandContext.FirstView.ModelObject;
					lBICSCharacteristic = lCharacteristic.Characteristic;
					// A characteristic without selection state cannot hold filter values and is
					// disabled. One that cannot aggregate stays enabled only when it has a single
					// member selection.
					if (!lBICSCharacteristic.supportsSelectionState())
					{
						lEnabled = false;
					}
					else
					{
						bool lCanAggregate = lBICSCharacteristic.supportsAggregation();

						if (!lCanAggregate && !CrCharacteristic.IsSingleMemberSelection(lBICSCharacteristic))
						{
							lEnabled = false;
						}
						// Structures with key figures are hidden from the context menu, but their
						// enabled state is left as the checks above set it.
						if (lBICSCharacteristic.isStructure() && ((IMdStructure)lBICSCharacteristic).containsKeyfigures())
						{
							lVisibleInContextMenu = false;
						}
					}
				}
				// Hierarchies are shown, but enabled only for a single selection whose
				// characteristic is not dimension-synchronization dependent.
				if (iCommandContext.FirstView.ModelObject is CrMdHierarchy)
				{
					lCharacteristic = ((CrMdHierarchy)iCommandContext.FirstView.ModelObject).CrCharacteristic;
					if (lCharacteristic != null)
					{
						lBICSCharacteristic = lCharacteristic.Characteristic;
						if (lBICSCharacteristic != null)
						{
							lVisibleInContextMenu = true;
							if (iCommandContext.Views != null && iCommandContext.Views.Count == 1)
							{
								if (!lCharacteristic.IsDimensionSynchronizationDependent)
								{
									lEnabled = true;
								}
							}
						}
					}
				}
				// Flat values are enabled when the characteristic is not dimension-synchronization
				// dependent, whatever the number of selected views.
				if (iCommandContext.FirstView.ModelObject is CrQvCharacteristicValues)
				{
					lCharacteristic = ((CrQvCharacteristicValues)iCommandContext.FirstView.ModelObject).Characteristic;
					if (lCharacteristic != null)
					{
						lBICSCharacteristic = lCharacteristic.Characteristic;
						if (lBICSCharacteristic != null)
						{
							lVisibleInContextMenu = true;
							if (!lCharacteristic.IsDimensionSynchronizationDependent)
							{
								lEnabled = true;
							}
						}
					}
				}
			}

			Enabled = lEnabled;
			VisibleInContextMenu = lVisibleInContextMenu;
		}
	}
}
