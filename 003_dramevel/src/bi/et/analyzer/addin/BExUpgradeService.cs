namespace dramevel.bi.et.analyzer.addin
{

    using System;
    using System.Collections;
    using dramevel.bi.et.analyzer.api;
    using dramevel.bi.et.analyzer.api.variables;
    using dramevel.ip.bi.pioneer.conversion_utils;
    using Microsoft.VisualBasic;

    /// <summary>
    /// Upgrade Services for BEx 7.0. This Class upgrades the 3.x workbook content to 7.x deserialized model using Pioneer 1.5 Conversion Utils.
    /// This structure deserialized model is further used by BExDeserializer utility to call the 7.0 Analyzer Rendering internally.
    /// Important Note - "Since this is only a model Upgrade, No properties or rendering takes place hence no interop instances to be created"
    /// </summary>
    public partial class BExUpgradeService
    {

        //Constants that depict the offsets for the Repository Sheet for initial rows
        //and remain constant for each query
        private const string psOldRepositorysheet = "SAPBEXqueries";
        
        private const string psOldfiltersheet = "SAPBEXfilters";

        /// <summary>
        /// Repository rows for queries begin at row 4. This also makes every data provider name and
        /// handle derive from a number of 4 or more.
        /// </summary>
        private const int psRowOffset = 4;

        private const int pSDimOffset = 32;

        private const int psMemOffset = 92;

        //VR060488
        private const int psRefreshOnOpenOffset = 21;
        //VR060488
        private const int psAtrOffset = 112;

        private const int psCelOffset = 132;

        private const int psHryTypesOffset = 152;

        private const int psVarOffset = 182;

        private const int psProperties = 232;

        private const int psReferenceView = 24;

        //Constants that depict the Initial rows for the Filter Sheet for every query.
        private const int psDrillOffset = 102;

        private const int psConOffset = 157;

        private const int psFacOffset = 207;


        //These shall be use throughout the DLL
        static BExExcelApplication pExcelApplication;
        static string pDataProviderGenuniid;
        static string pDataProviderInfocube;
        static string pDataProviderInfocubeText;

        //These shall be read from the Repository
        static bool pApplyGridFormatOnUpgrade;
        static bool pApplyNavPaneFormatOnUpgrade;
        static bool pMergeTextElementsOnUpgrade;
        static bool pMergeNavPanesOnUpgrade;
        static bool pOrderNavPaneItemsOnUpgrade;


        /// <summary>
        /// This methods initializes the excel application instance 
        /// for the active workbook.
        /// </summary>
        static void InitializeExcelApplication()
        {
            System.Diagnostics.Trace.WriteLine("BExUpgradeService.InitializeApplication");
            // The instance is kept in a static field, so every later call in this class reports
            // its messages through the application of the workbook that was active here.
            pExcelApplication = BExExcelApplication.BExApplication(BExConnect.ActiveWorkbookName);

        }


        /// <summary>
        /// Hook for reading the upgrade configuration flags. Currently no flags are read.
        /// </summary>
        private static void ReadRegistryFlags()
        {
            

        }



        /// <summary>
        /// This method is the core method which iterates over all the repository rows, prepares the 
        /// data provider structures and all 7.x Items, prepares the Workbook properties 
        /// (Client id etc..) and returns anObject representing the Deserialized model. 
        /// This deserializes with all tables, items and workbook properties populated.
        /// </summary>
        /// <param name="iWorkbook"> The active open excel workbook for the addin instance.</param>
        /// <returns>dramevel.bi.et.analyzer.api.BExDeSer_Page</returns>
        internal static BExDeSer_Page GetDeserPageFromHiddenSheets(object iWorkbook)
        {
            BExDeSer_Page lDesPage = new BExDeSer_Page();
            object lRepositorySheet = null;
            object lFilterSheet = null;
            Exception lException;
            int j = psRowOffset;
            ArrayList lDataProviders = new ArrayList();
            ArrayList lItems = new ArrayList();
            ArrayList lGridItemIDs = new ArrayList();
            BExDeSer_VariableContainer lVariableContainer = new BExDeSer_VariableContainer();


            BExDeSer_DataProvider lDataProvider = new BExDeSer_DataProvider();
            bool lActVersion = false;
            bool lActVersionNull = true;
            ArrayList lDefinitions = new ArrayList();
            ArrayList lValues = new ArrayList();
            string psRANGEID;

            ArrayList lDpTransform = new ArrayList();

            System.Diagnostics.Trace.WriteLine("BExUpgradeService.GetDeserPageFromHiddenSheets: Begin Upgrade of Workbook: " + iWorkbook.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, iWorkbook, null));
            InitializeExcelApplication();
            ReadRegistryFlags();
          
            System.Diagnostics.Trace.WriteLine("BExUpgradeService.GetDeserPageFromHiddenSheets: Read Repository and Filter Sheet");
            //Find the referenced objects in the sheet based on the cell values
            try
            {
                lRepositorySheet = iWorkbook.GetType().InvokeMember("Sheets", System.Reflection.BindingFlags.GetProperty, null, iWorkbook, new object[] { psOldRepositorysheet });
                lFilterSheet = iWorkbook.GetType().InvokeMember("Sheets", System.Reflection.BindingFlags.GetProperty, null, iWorkbook, new object[] { psOldfiltersheet });

            }
            catch (System.Runtime.InteropServices.COMException lCOM)
            {
                pExcelApplication.Messages.AddRenderMessage("Problems while Upgrading the Workbook :  Workbook may not be a valid one", dramevel.ip.bi.pioneer.conversion_utils.BExMessage.MessageType.Error, "BExUpgradeService : GetDeserPageFromHiddenSheets", "118", "RSR_EXCEL_RUNTIME", true, "", "", "", "");
               
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Exception occurred while reading Repository and Filter Sheet of the Workbook");
                System.Diagnostics.Trace.WriteLine(e.Message);
                System.Diagnostics.Trace.WriteLine(e.StackTrace);
            }

            if (lRepositorySheet == null)
            {
                return lDesPage;
            }

            System.Diagnostics.Trace.WriteLine("-----------------------------------------------------------------");
            System.Diagnostics.Trace.WriteLine("Upgrade Service Called: Workbook - " + iWorkbook.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, iWorkbook, null));
            pExcelApplication.Messages.AddRenderMessage("3.x Workbook: " + iWorkbook.GetType().InvokeMember("name", System.Reflection.BindingFlags.GetProperty, null, iWorkbook, null).ToString() + " opened for Upgrade", dramevel.ip.bi.pioneer.conversion_utils.BExMessage.MessageType.Information, "BExUpgradeService : GetDeserPageFromHiddenSheets", "115", "RSR_EXCEL_RUNTIME", false, iWorkbook.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, iWorkbook, null).ToString(), "", "", "");
            System.Diagnostics.Trace.WriteLine("-----------------------------------------------------------------");

            // Each query occupies one row of the repository sheet, starting at psRowOffset. The
            // loop stops at the first row whose column 3 is empty, so a blank row ends the upgrade
            // even if more rows follow it.
            while (System.Convert.ToString(lRepositorySheet.GetType().InvokeMember("cells", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty, null, lRepositorySheet, new object[] { j, 3 }).GetType().InvokeMember("value", System.Reflection.BindingFlags.GetProperty, null, lRepositorySheet.GetType().InvokeMember("cells", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty, null, lRepositorySheet, new object[] { j, 3 }), null)) != "")
            {
                string psQUERYTECHNICALNAME = System.Convert.ToString(lRepositorySheet.GetType().InvokeMember("value", System.Reflection.BindingFlags.GetProperty, null, lRepositorySheet.GetType().InvokeMember("cells", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty, null, lRepositorySheet, new object[] { j, 6 }), null));

                psRANGEID = System.Convert.ToString(lRepositorySheet.GetType().InvokeMember("value", System.Reflection.BindingFlags.GetProperty, null, lRepositorySheet.GetType().InvokeMember("cells", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty, null, lRepositorySheet, new object[] { j, 16 }), null)).Trim();

                System.Diagnostics.Trace.WriteLine("Upgrade Query - " + psQUERYTECHNICALNAME + " : Begin...");
                System.Diagnostics.Trace.WriteLine("");
                System.Diagnostics.Trace.WriteLine("Read tables from repository sheets");

                try
                {
                    // The reads run in order inside one try block. If one table fails, the tables
                    // after it are not read for that query, but the data provider is still named,
                    // given items and added to the list below.
                    lDataProvider.Request.Properties = ReadPropertiesFromIndex(lRepositorySheet, j);
                    lDataProvider.Request.Dimensions = ReadDimensionsFromIndex(lRepositorySheet, j);
                    lDataProvider.Request.Members = ReadMemTableFromIndex(lRepositorySheet, j);
                    lDataProvider.Request.Attributes = ReadAtrTableFromIndex(lRepositorySheet, j);
                    lDataProvider.Request.Cells = ReadCelTableFromIndex(lRepositorySheet, j);

                    //Read for every query if the filter sheet has data only
                    if (lFilterSheet == null)
                    {
                        ArrayList lDrills = new ArrayList();
                        ArrayList lConditions = new ArrayList();
                        ArrayList lFactors = new ArrayList();


                        lDataProvider.Request.Drill = (BExDeSer_Drill[])lDrills.ToArray(typeof(BExDeSer_Drill));
                        lDataProvider.Request.Conditions = (dramevel.bi.et.analyzer.api.BExDeSer_Con[])lConditions.ToArray(typeof(dramevel.bi.et.analyzer.api.BExDeSer_Con));
                        lDataProvider.Request.Factors = (BExDeSer_Fac[])lFactors.ToArray(typeof(BExDeSer_Fac));
                    }
                    else
                    {
                        lDataProvider.Request.Drill = ReadDrillTableFromIndex(lFilterSheet, j);
                        lDataProvider.Request.Conditions = ReadConTableFromIndex(lFilterSheet, j);
                        lDataProvider.Request.Factors = ReadFacTableFromIndex(lFilterSheet, j);
                    }
                    //VR: In the BW release "CTM" (Central Ting Repository) fundametally
                    //changed. Variables are stored in one common place. Therefore the required
                    //implementation needs to be more generic and prepared for includes.
                    if (dramevel.ip.bi.pioneer.conversion_utils.BExUtil.isActive700_ANA_01_VAR_MESS())
                    {
                        lDataProvider.Request.Var = ReadVarTableFromIndex(lRepositorySheet, j);
                    }
                    else
                    {
                        ReadCTVariablesTableFromIndex(lRepositorySheet, j, ref lDefinitions, ref lValues);
                    }
                    //End VR

                    lDpTransform.Add("DP_" + System.Convert.ToString(j) + "|" + psRANGEID);
                    // The handle is "000" followed by the row number with no fixed width. Row 4
                    // gives "0004" and row 12 gives "00012".
                    lDataProvider.Request.HANDLE = "000" + System.Convert.ToString(j);
                    lDataProvider.GenUniID = pDataProviderGenuniid;
                    lDataProvider.InfoCube = pDataProviderInfocube;
                    lDataProvider.InfoCubeText = pDataProviderInfocubeText;
                    // "X" marks a query whose reference view flag is set, and an empty string
                    // marks one without it. This is the same convention the grid item properties
                    // use.
                    if (ReadChangedQueryPropertiesFromIndex(lRepositorySheet, j, psReferenceView))
                        lDataProvider.ReferenceQueryView = "X";
                    else
                        lDataProvider.ReferenceQueryView = "";
                    //VR060488 - Overwrite initial value only of no switch was detected 
                    if (lActVersionNull == true)
                    {
                        lActVersionNull = ReadChangedQueryPropertiesFromIndex(lRepositorySheet, j, psRefreshOnOpenOffset);
                    }
                    //VR060488 end VR
                }
                catch (System.Exception lException2)
                {
                    System.Diagnostics.Trace.WriteLine("============================ ERRORS!! ===========================");
                    System.Diagnostics.Trace.WriteLine("Error reading the tables from the repository sheet");
                    System.Diagnostics.Trace.WriteLine(lException2.Message);
                    System.Diagnostics.Trace.WriteLine(lException2.StackTrace);
                    System.Diagnostics.Trace.WriteLine("=================================================================");
                    pExcelApplication.Messages.AddRenderMessage("Problems while reading Query metadata for Query : " + psQUERYTECHNICALNAME, dramevel.ip.bi.pioneer.conversion_utils.BExMessage.MessageType.Warning, "BExUpgradeService : GetDeserPageFromHiddenSheets", "103", "RSR_EXCEL_RUNTIME", true, psQUERYTECHNICALNAME, "", "", "");
                }

                //Create the items for every data provider.
                //At this point, we need to build the item names accoridng to the structure
                //defined in the prototype. This will all methodized into the item creation now.
                //Otherwise we have a mismatch between item names and existing DPs.
                lDataProvider.NAME = "DP_" + System.Convert.ToString(j);
                lItems.AddRange((ICollection)CreateItemsForDataProvider(iWorkbook, psQUERYTECHNICALNAME, lDataProvider.NAME));
 
                // Add all data providers to the Deserialized Object Model.
                lDataProviders.Add(lDataProvider);
                lDataProvider = new BExDeSer_DataProvider();
                j = j + 1;

                System.Diagnostics.Trace.WriteLine("");
                System.Diagnostics.Trace.WriteLine("Query - " + psQUERYTECHNICALNAME + " Upgrade Finished");
                System.Diagnostics.Trace.WriteLine("");

            }//End while

            // Prepare the values for the Deserilized Model (Page Model)
            //The working model for ui2 is API Objects that are serialized 
            //into the UI2 properties in the Workbook page model.

            lDesPage.Items = (BExDeSer_Item[])lItems.ToArray(typeof(BExDeSer_Item));
            lDesPage.DataProviders = (BExDeSer_DataProvider[])lDataProviders.ToArray(typeof(BExDeSer_DataProvider));

            //VR: Fill variable values for deserializer
            if (dramevel.ip.bi.pioneer.conversion_utils.BExUtil.isActive700_ANA_01_VAR_MESS())
            {
                //BW version 7.0 with CTM
                lDesPage.VERSION = "1"; //Not really necessary: New BW-Variables are initialized from RD_COM_VARIABLES

            }
            else
            {
                //Deserialize variables from older 7.0 versions.
                lVariableContainer.Definitions = (BExDeSer_VariableDefinition[])lDefinitions.ToArray(typeof(BExDeSer_VariableDefinition));
                lVariableContainer.Values = (BExDeSer_VariableValues[])lValues.ToArray(typeof(BExDeSer_VariableValues));
                lDesPage.VariableContainer = lVariableContainer;
                // The lists are cleared only after their contents have been copied into arrays, so
                // the container keeps its data.
                lDefinitions.Clear();
                lValues.Clear();
            }
            //End VR

            lActVersion = AdaptWorkbookAPIs(iWorkbook);
            lDesPage.Properties = GetWorkbookProperties(iWorkbook, lActVersion, lActVersionNull, lDpTransform);



            // Shapes are deleted only after everything has been read from the sheets.
            DeleteHierDocShapes(iWorkbook);

            System.Diagnostics.Trace.WriteLine("-----------------------------------------------------------------");
            System.Diagnostics.Trace.WriteLine("Workbook Upgrade Finished");
            System.Diagnostics.Trace.WriteLine("-----------------------------------------------------------------");
            return lDesPage;
        }


        /// <summary>
        /// This method is called for every query. Creating one Grid Item per query(Data Provider).
        /// </summary>
        /// <param name="iRepositorySheet">Active addIn Workbook.</param>
        /// <param name="iPrefix">Query Name</param>
        /// <param name="iDPName">Data Provider Name (Mandatory for the deserializer call)</param>
        /// <param name="iId">Unique id for the grid item</param>
        /// <param name="iRange">Default range name of the Query</param>
        /// <returns>BExDeSer_Item (Han for the 7.0 Grid Renderer)</returns>
        static BExDeSer_Item CreateGridItem(object iRepositorySheet, string iPrefix, string iDPName, int iId, object iRange)
        {
            BExDeSer_Item item = new BExDeSer_Item();


            System.Collections.ArrayList lProperties = new System.Collections.ArrayList();
            BExDeSer_ItemProp lItemProp = new dramevel.bi.et.analyzer.api.BExDeSer_ItemProp();

            System.Diagnostics.Trace.WriteLine("Create Grid Item : Begin");

            //Create Item with most common properties - static and from the repository.
            item.Name = "ITEM_GRID_" + iPrefix;

            // The properties are stored as name and value strings. Flags use "X" for on and an
            // empty string for off.
            lItemProp.Name = "ITEM_NAME";
            lItemProp.Value = item.Name;
            lProperties.Add(lItemProp);

            lItemProp.Name = "RENDER_ASSEMBLY";
            lItemProp.Value = "BExAddin, Version=7000.0.0.0, Culture=neutral, PublicKeyToken=null";
            lProperties.Add(lItemProp);

            lItemProp.Name = "RENDER_CLASS";
            lItemProp.Value = "dramevel.bi.et.analyzer.addin.BExItemGrid";
            lProperties.Add(lItemProp);

            lItemProp.Name = "DATA_PROVIDER";
            lItemProp.Value = iDPName;
            lProperties.Add(lItemProp);

            lItemProp.Name = "SHEET";
            // The sheet name is taken from the worksheet that contains the query's default range.
            lItemProp.Value = iRange.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, iRange, null).GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, iRange.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, iRange, null), null).ToString();
            lProperties.Add(lItemProp);

            lItemProp.Name = "RANGE";
            // The address is stored as Excel returns it for the range.
            lItemProp.Value = iRange.GetType().InvokeMember("address", System.Reflection.BindingFlags.GetProperty, null, iRange, null).ToString();
            lProperties.Add(lItemProp);


            int i = 0;
            string cname = "SAPBEXchart";

            lItemProp.Name = "FORMAT";
            // The characters after the first seven of the query name are parsed as the query
            // number. The name must be longer than seven characters and end in an integer, or the
            // conversion throws. The number plus 3 is the repository row, so query 1 reads row 4,
            // the first query row.
            i = System.Convert.ToInt32(iPrefix.Substring(7));

            // A repository cell in column 12 whose text is "TRUE", in any letter case, turns the
            // format option on.
            if (Strings.UCase(System.Convert.ToString(iRepositorySheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet, new object[] { (i + 3), 12 }).GetType().InvokeMember("value", System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet, new object[] { (i + 3), 12 }), null))) == "TRUE")
            {
                lItemProp.Value = "X";
            }
            else
            {
                lItemProp.Value = "";
            }
            lProperties.Add(lItemProp);

            lItemProp.Name = "NAVIGATION";
            lItemProp.Value = "X";
            lProperties.Add(lItemProp);

            lItemProp.Name = "HIERARCHY_ICONS";
            lItemProp.Value = "X";
            lProperties.Add(lItemProp);

            lItemProp.Name = "SORT_ICONS";
            lItemProp.Value = "X";
            lProperties.Add(lItemProp);

            lItemProp.Name = "FORMULA";
            lItemProp.Value = "";
            lProperties.Add(lItemProp);

            lItemProp.Name = "INPUT";
            lItemProp.Value = "";
            lProperties.Add(lItemProp);

            lItemProp.Name = "ADJUST_PRINT_AREA";
            lItemProp.Value = "";
            lProperties.Add(lItemProp);

            lItemProp.Name = "PROTECTION";
            lItemProp.Value = "";
            lProperties.Add(lItemProp);

            // This recomputes the same row number as above, for the chart and autofit columns.
            i = System.Convert.ToInt32(iPrefix.Substring(7));

            // Column 14 holds the chart number. Zero means the query has no chart, and the
            // worksheet search below is skipped.
            int chartId = System.Convert.ToInt32(iRepositorySheet.GetType().InvokeMember("value", System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet, new object[] { (i + 3), 14 }), null));

            if (chartId != 0)
            {
                // Every worksheet of the workbook is searched, because the chart may sit on a
                // sheet other than the grid's.
                foreach (object oSheet in (IEnumerable)iRepositorySheet.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet, null).GetType().InvokeMember("Worksheets", System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet, null), null))
                {
                    foreach (object oChart in (IEnumerable)oSheet.GetType().InvokeMember("ChartObjects", System.Reflection.BindingFlags.GetProperty, null, oSheet, null))
                    {
                        // A chart matches when its name is "SAPBEXchart" followed by the number,
                        // e.g. chart 3 matches "SAPBEXchart3". Each match found adds both a CHART
                        // and a CHART_SHEET entry.
                        if (oChart.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, oChart, null).ToString() == cname + System.Convert.ToString(chartId))
                        {
                            lItemProp.Name = "CHART";
                            lItemProp.Value = oChart.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, oChart, null).ToString();
                            lProperties.Add(lItemProp);

                            lItemProp.Name = "CHART_SHEET";
                            lItemProp.Value = oChart.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, oChart, null).GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, oChart.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, oChart, null), null).ToString();
                            lProperties.Add(lItemProp);
                        }
                    }
                }
            }

            //Read the status of Autofit attribute
            lItemProp.Name = "AUTOFIT";
            // Any non-zero value in column 17 switches autofit on.
            if (System.Convert.ToInt32(iRepositorySheet.GetType().InvokeMember("value", System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty, null, iRepositorySheet, new object[] { (i + 3), 17 }), null)) != 0)
            {
                lItemProp.Value = "X";
            }
            else
            {
                lItemProp.Value = "";
            }
            lProperties.Add(lItemProp);

            //Add the properties to the item, which shall be indexed by the deserializer
            item.Properties = (BExDeSer_ItemProp[])lProperties.ToArray(typeof(BExDeSer_ItemProp));

            System.Diagnostics.Trace.WriteLine("Create Grid Item : End");

            return (item);
        }


        
    }
}
