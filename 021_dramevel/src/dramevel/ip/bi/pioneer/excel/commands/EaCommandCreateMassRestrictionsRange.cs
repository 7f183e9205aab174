/*
 * Builds mass data for restrictions from a worksheet selection: its top cell names a data
 * provider, the cells below name dimensions, and the command writes every combination of those
 * dimensions' member names to the sheet beside the selection. ExecuteCommand picks the layout from
 * the upper bound of the selection's Formula array in its column dimension. With 1, column 0 holds
 * the provider and dimension names and members come from getMembers(10). With 2, column 1 holds
 * them and column 0 adds an input string per row that filters the members. Both processing methods
 * then build the cross product of member names, transpose it into a grid with one row per
 * dimension and one column per combination, write it with SetValue2 and select the written block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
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
	public class EaCommandCreateMassRestrictionsRange : CoCommandBase
	{

		/// <summary>
		/// Resolves the localized caption, falling back to the English text, and registers it under
		/// the command id with -1 as the icon argument.
		/// </summary>
		protected override void Init()
		{
			var text = CoLanguageOptions.GetLocalizedText("cmd.restriction.CreateMassDataForRestrictions", "Create MassData for Restrictions");
			Init("dramevel.ip.bi.pioneer.core.command.CreateMassDataForRestrictions", -1, text);
		}

		public EaCommandCreateMassRestrictionsRange(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{

		}

		public EaCommandCreateMassRestrictionsRange(CoCommandBase iCommand) : base(iCommand)
		{
		}

		protected override bool ExecuteCommand()
		{
            // Get Active Cell
            IRange userSelection = EaSession.Instance.XlApplication.SelectionAsRange;

            //Get the whole range as a 2D array
            object[,] xlCells = (object[,])userSelection.Formula;

            // The upper bound of the second dimension selects the layout; any value other than 1
            // or 2 falls through both switches and leaves queryView null.
            int cols = xlCells.GetUpperBound(1);
            int rows = xlCells.GetUpperBound(0);

            CrQueryView queryView = null;

            switch (cols)
            {
                case 1: 
                     // In the one-column layout the provider name is the top cell of column 0.
                     queryView= GetQueryView(userSelection,0);
                    break;
                case 2:
                    // In the two-column layout the provider name is the top cell of column 1, the
                    // column that also holds the dimension names.
                    queryView = GetQueryView(userSelection, 1);
                    break;

            }

            // Covers both an unhandled layout and a provider that GetQueryView could not resolve.
            if(queryView == null)
            {
                System.Windows.MessageBox.Show("Data Source not avilable or not refreshed!","Create MassData for Restrictions");
                return false;
            }
            else
            {
                // Reaching here means cols is 1 or 2, so exactly one branch runs; the command
                // returns true even when the processing method stopped early on an unknown
                // dimension.
                switch (cols)
                {
                    case 1:
                        ProcessKeysList(queryView, userSelection);
                        break;
                    case 2:
                        ProcessKeysListWithInputStrings(queryView,userSelection);
                        break;

                }

                
            }

            return true;

            
		}

        /// <summary>
        /// Two-column variant: each row after the header names a dimension in column 1 and gives,
        /// in column 0, the input string that narrows that dimension's members through a selection
        /// component list.
        /// </summary>
        private void ProcessKeysListWithInputStrings(CrQueryView iQueryView, IRange iUserSelection)
        {
            //Get QueryView from data source
            CrQueryView queryView = iQueryView;
            IRange userSelection = iUserSelection;
            List<List> listItems = new List<List>();

            //Get Dimension names from Excel
            List<string> listDimensions = GetDimensionNames(userSelection, 1);

            //Get Input string names from Excel
            List<string> listInputStrings = GetInputStrings(userSelection);

            int MaxListCnt = 0;
            //Get List all members per dimension and get max items size
            for (int i = 0; i < listDimensions.Count; i++)
            {
                string dimensionName = listDimensions[i];
                // Both lists are read over the same rows, so index i pairs each dimension with the
                // input string in column 0 of the same row.
                string inputStr = listInputStrings[i];
                // GetMembers returns null for an unknown dimension or a structure without key
                // figures; such a row is reported and processing stops.
                List members = this.GetMembers(queryView, dimensionName, inputStr);
                if (members == null)
                {
                    System.Windows.MessageBox.Show("Dimension not available: " + dimensionName, "Create MassData for Restrictions");
                    return;
                }
                listItems.Add(members);
                MaxListCnt = MaxListCnt + members.size(); 
            }

            List<List<string>> listofChars = new List<List<string>>();

           // Member objects are reduced to their names in the order the member list returns them,
           // and that order sets the order of the combinations.
           foreach (List item in listItems)
            {
                List<string> charLst = new List<string>();
                
                for ( int i=0; i <item.size(); i++)
                {
                    string charmem = ((IInfoObjectMember)item.get(i)).getName();
                    charLst.Add(charmem);
                }

                listofChars.Add(charLst);
            }


          // Seeded with one null so the first SelectMany yields one entry per member of the first
          // dimension; concatenating null with a string gives an empty prefix, so every entry
          // starts with '@'. Example: members [a, b] and [x, y, z] give @a@x, @a@y, @a@z, @b@x,
          // @b@y, @b@z, with the last dimension varying fastest.
          IEnumerable<string> crossProduct =new List<string> { null };
          
            
            foreach (List<string> properties in listofChars)
                crossProduct = crossProduct.SelectMany(o => properties.Select(s => o + "@" + s));

            // ToList runs the deferred SelectMany chain once; the count is the product of the
            // member counts, e.g. 2 × 3 = 6.
            var objectValues = crossProduct.ToList();



            int k = 0;
            int j = 0;

            // Rows of this grid are dimensions and columns are combinations, so it is the cross
            // product transposed for writing across the sheet.
            string[,] arrItems1 = new string[listItems.Count, objectValues.Count];
            for (int i = 0; i <= objectValues.Count - 1; i++)
            {
                // Splitting '@a@y' gives ['', 'a', 'y']; the inner loop starts at index 1 to skip
                // the empty piece left by the null seed, and k walks the dimensions, so 'a' lands
                // in row 0 and 'y' in row 1 of column j, where j always equals i.
                string[] loop1 = objectValues[i].Split('@');

                k = 0;
                for (int j2 = 1; j2 < loop1.Length; j2++)
                {
                    arrItems1[k, j] = loop1[j2];
                    k = k + 1;
                }

                j = j + 1;
            }

            // The write anchor is built from the selection's Row + 1 and Column + 2, passed to
            // GetCell in (column, row) order as elsewhere in this class.
            k = userSelection.Row + 1;
            j = userSelection.Column + 2;


            IRange start = EaSession.Instance.XlApplication.ActiveSheet.GetCells().GetCell(j, k);
            // The far corner adds the grid's upper bounds, combinations − 1 columns and dimensions
            // − 1 rows; e.g. 6 combinations over 2 dimensions span 6 columns by 2 rows.
            IRange end = EaSession.Instance.XlApplication.ActiveSheet.GetCells().GetCell(j + arrItems1.GetUpperBound(1), k + arrItems1.GetUpperBound(0));
            EaSession.Instance.XlApplication.ActiveSheet.GetRange(start, end).SetValue2(arrItems1);

            // The new selection runs from column 1, row 0 of the user's selection to the far
            // corner of the written block.
            start = userSelection.GetCell(1, 0);
            EaSession.Instance.XlApplication.ActiveSheet.GetRange(start, end).Select();
        }

        /// <summary>
        /// One-column variant: column 0 names the dimensions, members come from getMembers(10)
        /// without any input string, and at most maxRow + 1 combinations are copied into the grid.
        /// </summary>
        private void ProcessKeysList(CrQueryView iQueryView, IRange iUserSelection)
        {
            //Get QueryView from data source
            CrQueryView queryView = iQueryView;
            IRange userSelection = iUserSelection;
            List<List> listItems = new List<List>();

            //Get Dimension names from Excel
            List<string> listDimensions = GetDimensionNames(userSelection, 0);

            int MaxListCnt = 0;
            //Get List all members per dimension and get max items size
            foreach (string dimName in listDimensions)
            {
                string dimensionName = dimName;
                List members = this.GetMembers(queryView, dimensionName);
                // Stopping here leaves the sheet unchanged, because cells are written only after
                // every dimension has resolved.
                if (members == null)
                {
                    System.Windows.MessageBox.Show("Dimension not available: " + dimensionName, "Create MassData for Restrictions");
                    return;
                }
                listItems.Add(members);
                MaxListCnt = MaxListCnt + members.size();
            }

            List<List<string>> listofChars = new List<List<string>>();

            foreach (List item in listItems)
            {
                List<string> charLst = new List<string>();

                for (int i = 0; i < item.size(); i++)
                {
                    string charmem = ((IInfoObjectMember)item.get(i)).getName();
                    charLst.Add(charmem);
                }

                listofChars.Add(charLst);
            }


            IEnumerable<string> crossProduct = new List<string> { null };

            foreach (List<string> properties in listofChars)
                crossProduct = crossProduct.SelectMany(o => properties.Select(s => o + "@" + s));

            var objectValues = crossProduct.ToList();


            int k = 0;
            int j = 0;

            // The loop fills indexes 0 through 1000 at most, so no more than 1001 combinations are
            // copied; the array keeps its full width and the columns beyond stay null. Example: 5
            // dimensions of 10 members give 100000 combinations, of which the first 1001 are
            // copied.
            var maxRow = 1000;
            string[,] arrItems1 = new string[listItems.Count, objectValues.Count];
            for (int i = 0; i <= maxRow && i < objectValues.Count; i++)
            {
                string[] loop1 = objectValues[i].Split('@');

                k = 0;
                for (int j2 = 1; j2 < loop1.Length; j2++)
                {
                    arrItems1[k, j] = loop1[j2];
                    k = k + 1;
                }

                j = j + 1;
            }

            

            k = userSelection.Row + 1;
            j = userSelection.Column + 2;


            IRange start = EaSession.Instance.XlApplication.ActiveSheet.GetCells().GetCell(j, k);
            // The range spans at most maxRow + 1 columns, and no more than the number of
            // combinations.
            IRange end = EaSession.Instance.XlApplication.ActiveSheet.GetCells().GetCell(j + Math.Min(maxRow, arrItems1.GetUpperBound(1)), k + arrItems1.GetUpperBound(0));
            EaSession.Instance.XlApplication.ActiveSheet.GetRange(start, end).SetValue2(arrItems1);

            // Here the new selection starts at column 0, row 0 of the user's selection, the cell
            // naming the data provider.
            start = userSelection.GetCell(0, 0);
            EaSession.Instance.XlApplication.ActiveSheet.GetRange(start, end).Select();
        }
        /// <summary>
        /// Reads the displayed Text of column 0 over the same rows that GetDimensionNames reads,
        /// skipping row 0.
        /// </summary>
        private List<string> GetInputStrings(IRange iExcelRange)
        {
            List<string> listStrings = new List<string>();

            object[,] xlCells = (object[,])iExcelRange.Formula;
            var rowstocnt = xlCells.GetUpperBound(0);

            // Rows run from 1 to one below the Formula array's row upper bound; with an upper
            // bound of 4, rows 1, 2 and 3 are read.
            for (int i = 1; i < rowstocnt; i++)
            {
                string name = iExcelRange.GetCell(0, i).Text.ToString();
                listStrings.Add(name);
            }
            return listStrings;
        }

        /// <summary>
        /// Collects the displayed Text, not the formula, of column iColIndex for each row after row
        /// 0, over the same row range as GetInputStrings.
        /// </summary>
        private List<string> GetDimensionNames(IRange iExcelRange, int iColIndex)
        {
            List<string> listDimensions = new List<string>();

            object[,] xlCells = (object[,])iExcelRange.Formula;
            var rowstocnt = xlCells.GetUpperBound(0);

            for (int i = 1; i < rowstocnt; i++)
            {
                string name = iExcelRange.GetCell(iColIndex, i).Text.ToString();
                listDimensions.Add(name);
            }
            return listDimensions;
        }
        /// <summary>
        /// Returns null when the dimension is missing or is a structure without key figures;
        /// callers report it.
        /// </summary>
        private List GetMembers(CrQueryView iQueryView, string iDimensionName, string iInputString)
        {
            IQvCharacteristic dimension = iQueryView.QueryView.getCharacteristic(iDimensionName);

            if (dimension == null)
            {
                return null;
            }

            // Structures and plain characteristics take the same route, a selection component list
            // carrying the input string passed to getMembers, but a structure does so only when
            // containsKeyfigures is true; otherwise control reaches the final null.
            if(dimension is IQvStructure)
            {
                IQvStructure selected = (IQvStructure)dimension;
                if (selected == null)
                {
                    return null;
                }

                if (selected.containsKeyfigures())
                {
                    IComponentList list = selected.createSelectionComponentList();
                    list.setInputString(iInputString);

                    return selected.getMembers((IComponent)list);
                }
            }
            else
            {
                IComponentList list = dimension.createSelectionComponentList();
                list.setInputString(iInputString);

                return dimension.getMembers((IComponent)list);
            }

            


            return null;

        }

        /// <summary>
        /// Same lookup as the overload above but without an input string: members come from
        /// getMembers(10), and an unknown name or a structure without key figures again yields
        /// null.
        /// </summary>
        private List GetMembers(CrQueryView iQueryView, string iDimensionName)
        {
            IQvCharacteristic dimension = iQueryView.QueryView.getCharacteristic(iDimensionName);

            if (dimension == null)
            {
                return null;
            }


            if (dimension is IQvStructure)
            {
                IQvStructure selected = (IQvStructure)dimension;
                if (selected == null)
                {
                    return null;
                }

                if (selected.containsKeyfigures())
                {
                    return selected.getMembers(10);
                }
            }
            else
            {

                return  dimension.getMembers(10);
            }
            return null;
        }

        /// <summary>
        /// Scans the extended characteristic list for structures that contain key figures and
        /// returns the first member whose key figure name equals iMeasureName, or null when none
        /// matches.
        /// </summary>
        private IQvStructureMember GetMeasure(CrQueryView iQueryView, string iMeasureName)
        {
            var chars = iQueryView.QueryView.getCharacteristicsExt();

            for (int i = 0; i < chars.size(); i++)
            {
                IQvCharacteristic element = (IQvCharacteristic)chars.get(i);

                if (element is IQvStructure)
                {
                    IQvStructure structure = (IQvStructure)element;

                    if (structure.containsKeyfigures())
                    {
                        List members = structure.getMembers();

                        for (int j = 0; j < members.size(); j++)
                        {
                            IQvStructureMember member = (IQvStructureMember)members.get(j);

                            if (member.getKeyfigure().getName() == iMeasureName)
                            {
                                return member;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Takes the Text in row 0 of column iColIndex as the data provider name; any exception
        /// along the lookup chain, including the cast of the active workbook application, becomes
        /// null, so callers only test for null.
        /// </summary>
        private CrQueryView GetQueryView(IRange iExcelRange,int iColIndex)
        {
            if (iExcelRange == null)
            {
                return null;
            }

            try
            {
                string refershedDataSource = iExcelRange.GetCell(iColIndex, 0).Text.ToString();

                return ((ModelApplicationBase)EaSession.Instance.ActiveWbApplication).DataProviderManager.GetDataProvider(refershedDataSource).CrQueryView;
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// The command is enabled whenever Excel reports a selection range.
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
