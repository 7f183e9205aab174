/*
 * Turns a worksheet selection into new restrictions on a query view structure, one for each
 * Formula array column index from 2 up to its upper bound. Column 0 supplies the data provider
 * name in row 0, the structure name in row 1 and dimension names further down. In each later
 * column, array row 3 names the restricted member and the rows from 4 hold one input string per
 * dimension. Each restriction's selection is rebuilt as a cartesian product of component lists,
 * and all restrictions are added to the structure in one call at the end.
 */
using System;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using IRange = dramevel.ip.bi.pioneer.excel.xl.IRange;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.xl;

namespace dramevel.ip.bi.pioneer.excel.commands
{
	[Serializable]
	public class EaCommandRestrictionsFromRange : CoCommandBase
	{

		protected override void Init()
		{
			var text = CoLanguageOptions.GetLocalizedText("cmd.restriction.FromRange", "Add Restrictions from Range");
			Init("dramevel.ip.bi.pioneer.core.command.RestrictionsFromRange", -1, text);
		}

		public EaCommandRestrictionsFromRange(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{

		}

		public EaCommandRestrictionsFromRange(CoCommandBase iCommand) : base(iCommand)
		{
		}

		protected override bool ExecuteCommand()
		{
			// Get Active Cell
			IRange userSelection = EaSession.Instance.XlApplication.SelectionAsRange;

            //Get the whole range as a 2D array
            object[,] xlCells = userSelection.Formula as object[,];
            // The as-cast yields null when Formula is not a two-dimensional array, and the command
            // then ends with no message.
            if (xlCells == null)
            {
                return false;
            }

            int cols = xlCells.GetUpperBound(1);
            int rows = xlCells.GetUpperBound(0);

            CrQueryView queryView = GetQueryView(userSelection);

			if (queryView == null)
			{
				return false;
			}

			// The structure name sits in row 1 of column 0, below the provider name.
			string strMeasures = userSelection.GetCell(0, 1).Text.ToString();

			IQvStructure measures = GetMeasures(queryView, strMeasures);

			if (measures == null)
			{
				System.Windows.MessageBox.Show(strMeasures, "Structure not found");

				return false;
			}

			IQvRestrictionCapabilities restrCaps = measures.getRestrictionCapabilities();

			if (!restrCaps.supportsNewRestrictions())
			{
				System.Windows.MessageBox.Show(strMeasures, "Restrictions are not supported for this structure");

				return false;
			}

            Collection restrictions = new ArrayList();

            // Array column i yields restriction text Restriction[i - 1], so the first processed
            // column, index 2, becomes Restriction[1].
            for (int i = 2; i <= cols; i++)
            {
                IQvRestriction restr = restrCaps.createRestriction();
                restr.setText("Restriction[" + (i-1) + "]");

                string strRestrictedMember = (string)xlCells[3, i];
                IQvStructureMember rstrictedMember = measures.getMember(strRestrictedMember);

                restr.setRestrictedMember(rstrictedMember);
                
                ISelection sel = restr.getSelection();
                // Clearing the components first means the selection holds only the component lists
                // added below, one per dimension row.
                sel.getCartesianProduct().getComponents().clear();

                for (int j = 4; j <= rows; j++)
                {
                    string inputString = (string)xlCells[j, i];

                    // Array row j is paired with the dimension name in GetCell row j - 1 of column
                    // 0; the two refer to the same sheet row when the Formula array is 1-based, as
                    // Excel returns it.
                    var dimensionName = userSelection.GetCell(0, j - 1).Text.ToString();
                    IComponentList cl = queryView.GetCharacteristic(dimensionName).Characteristic.createSelectionComponentList();
                    cl.setInputString(inputString);
                    sel.getCartesianProduct().getComponents().add(cl);
                }
                
                restrictions.add(restr);
            }

            // Restrictions are gathered in a separate collection and added in one addAll, so an
            // exception while building any column means none of this batch is added.
            restrCaps.getRestrictions().addAll(restrictions);

            return true;
		}
  
		/// <summary>
		/// With several structures the name picks one; with exactly one, that structure is used
		/// whatever name the sheet gives.
		/// </summary>
		private IQvStructure GetMeasures(CrQueryView iQueryView, string iStructureName)
		{

			IQvStructure structure = null;

			if (iQueryView.QueryView.getStructures().size() > 1)
			{
				structure = (IQvStructure)(iQueryView.QueryView.getStructures().get(iStructureName));
			}
			else
			{
				structure = (IQvStructure)(iQueryView.QueryView.getStructures().get(0));
			}

			return structure;
		}

		/// <summary>
		/// Reads the provider name from the top-left cell; any exception while resolving it results
		/// in null, and ExecuteCommand then returns false without a message.
		/// </summary>
		private CrQueryView GetQueryView(IRange iExcelRange)
		{
			if (iExcelRange == null)
			{
				return null;
			}

			try
			{
				string refershedDataSource = iExcelRange.GetCell(0, 0).Text.ToString();

				return ((ModelApplicationBase)EaSession.Instance.ActiveWbApplication).DataProviderManager.GetDataProvider(refershedDataSource).CrQueryView;
			}
			catch (Exception)
			{
				return null;
			}

		}
		/// <summary>
		/// Enabled whenever a selection range exists.
		/// </summary>
		public override void UpdateVisibleState(CoCommandContext iCommandContext)
		{
			Enabled = false;
			dramevel.ip.bi.pioneer.common.models.ICoModel modelObject = iCommandContext.FirstView.ModelObject;


			if (EaSession.Instance.XlApplication.SelectionAsRange != null)
			{
				Enabled = true;
			}
		}

    }


}
