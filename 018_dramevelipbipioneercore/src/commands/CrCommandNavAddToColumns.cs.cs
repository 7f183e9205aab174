/*
 * Add command that sets pAxis to Columns during Init, so the inherited ExecuteCommand puts the
 * selected characteristics on the columns axis. It has its own undo text and replaces the base
 * visibility logic. That logic disables and hides the command for formula-driven data providers.
 * Otherwise it decides by the type of the first view's model object, and objects matching none of
 * the four tested types stay disabled and hidden.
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
	public class CrCommandNavAddToColumns : CrCommandNavAdd
	{
		protected override void Init()
		{
			string lTxt = CoLanguageOptions.GetLocalizedText("cmd.NavAddToColumns", "Add to Columns");

			// Passes icon id 125 and falls back to "Add to Columns" when no resource string is
			// found.
			Init("dramevel.ip.bi.pioneer.core.command.NavAddToColumns", 125, lTxt);
		}

		protected override void Init(string iName, int iIconId, string iText)
		{
			base.Init(iName, iIconId, iText);
			// Set after base.Init so ExecuteCommand, through AddCharacteristicAndParameter,
			// targets the columns axis.
			pAxis = CrCommandNavAdd.Axis.Columns;
		}

		public CrCommandNavAddToColumns(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{
		}

		public override string UndoRedoDisplayText
		{
			get
			{
				return CoLanguageOptions.GetLocalizedText("cmd.NavAddToColumnsUndo", "Add {0} to Columns", TextBlockUndoRedo);
			}
		}

		/// <summary>
		/// Replaces the base UpdateVisibleState entirely. For example, attributes, which the base
		/// enables, are not tested here.
		/// </summary>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			bool lEnabled = false;
			bool lVisibleInContextMenu = false;
			CrQvCharacteristic lCharacteristic = null;
			IQvCharacteristic lBICSCharacteristic = null;
			IQvCharacteristicMember lBICSMember = null;

			if (iCommandContext != null && iCommandContext.FirstView != null)
			{

                ICrDataProvider provider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
                if (provider != null && provider.IsFormulaDriven)
                {
                    lEnabled = false; 
                    lVisibleInContextMenu = false;
                   
                }
                else
                {
                    // Only members of non-structure characteristics are enabled and shown;
                    // structure members stay disabled and hidden.
                    if (iCommandContext.FirstView.ModelObject is CrQvCharacteristicMember)
                    {
                        lBICSMember = (IQvCharacteristicMember)((CrQvCharacteristicMember)iCommandContext.FirstView.ModelObject).CharacteristicMember;
                        if (lBICSMember != null)
                        {
                            lBICSCharacteristic = lBICSMember.getCharacteristic();
                            if (!lBICSCharacteristic.isStructure())
                            {
                                lVisibleInContextMenu = true;
                                lEnabled = true;
                            }
                        }
                    }
                    // Whole characteristics are enabled unless they are structures containing key
                    // figures, which are disabled and hidden.
                    if (iCommandContext.FirstView.ModelObject is CrQvCharacteristic)
                    {
                        lVisibleInContextMenu = true;
                        lEnabled = true;
                        lCharacteristic = (CrQvCharacteristic)iCommandContext.FirstView.ModelObject;
                        lBICSCharacteristic = lCharacteristic.Characteristic;
                        if (lBICSCharacteristic.isStructure() && ((IMdStructure)lBICSCharacteristic).containsKeyfigures())
                        {
                            lVisibleInContextMenu = false;
                            lEnabled = false;
                        }
                    }
                    // Hierarchies are shown, but enabled only for a single selection whose
                    // characteristic is not dimension-synchronization dependent. For example, two
                    // selected views give visible but disabled.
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
                    // Flat values are enabled when the characteristic is not
                    // dimension-synchronization dependent, whatever the number of selected views.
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
			}

			Enabled = lEnabled;
			VisibleInContextMenu = lVisibleInContextMenu;
		}
	}
}
