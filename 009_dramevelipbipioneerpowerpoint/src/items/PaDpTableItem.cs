using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.powerpoint.commands;
using dramevel.ip.bi.pioneer.powerpoint.delegates;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using static dramevel.ip.bi.pioneer.powerpoint.utils.PaConstants;

namespace dramevel.ip.bi.pioneer.powerpoint.items {
    [Serializable]
    public class PaDpTableItem : PaDpItemBase, ICloneable {
        [field: NonSerialized]
	    public event PaTableFormatsChangedEventHandler TableFormatsChanged;
        /// <summary>
        /// COM-backed tables are not serialized; they are rebuilt from the table keys after
        /// loading.
        /// </summary>
        [NonSerialized]
	    private List<IPaPptTable> mPptTables = new List<IPaPptTable>();

        public List<IPaPptTable> PptTables { get { return mPptTables; } }
        public List<int> SlideIndices { get { return mSlideIndices; } set { mSlideIndices = value;}}
        public bool IsSplit { get { return mIsSplitted; } set { mIsSplitted = value; }}
        public int MaxCols { get { return mMaxCols; } set { mMaxCols = value; }}
        public int MaxRows { get { return mMaxRows; } set { mMaxRows = value; }}
        public int HeaderRows { get { return mHeaderRowsOld; } set { mHeaderRowsOld = value; } }
        public List<String> TableKeys { get { return mTableKeys; } }
        /// <summary>
        /// Assigns formats by table position; the list must hold at least as many entries as there
        /// are tables.
        /// </summary>
        public List<TableFormat> TableFormats { set { for (var i = 0; i < mPptTables.Count; i++) { mPptTables[i].TableFormat = value[i]; } } }

        private List<ICrGridCell[,]> mTableGridCells = new List<ICrGridCell[,]>();

        /// List of indices of the slides of the PowerPoint presentation
        private List<int> mSlideIndices = new List<int>();

        /// Unique ID of the slide
        private List<string> mSlideIds = new List<string>();

        /// Unique ID of the shape on the slide
        /// Eg. Rectangle 4
        private List<string> mTableKeys = new List<string>();

        private List<TableFormat> mTableFormats = new List<TableFormat>();

        private int mMaxRows;
        private const int mMaxRowsDefault = 12;
        private const int cMaxLinesLimit = 75;  // At about 75 PivotTable's ItMisc need up to 0,11 seconds (Pivot - 0,013s).
        private int mMaxCols;
        private int mHeaderSize;
        private int mHeaderRowsOld;

        private bool mIsSplitted = false;
        private bool mDeleteSlides = false;

        /// <summary>
        /// Construtor for grids data maintained in live mode
        /// </summary>
        /// <param name="iDpModel"></param>
        /// <param name="iKey"></param>
        public PaDpTableItem( ICrDataProvider iDpModel, string iKey ) : base(iDpModel, iKey) {
            InitModel(iDpModel);
            FillGridSettings(this.Grid.Settings);

            // Get the initial display options for the Grid
            var vGridConfig = new PaGridConfiguration();
            // The initial limits come from the saved grid configuration, which ShowSplitDialog
            // updates.
            this.mMaxRows = vGridConfig.LinesOfData.Value;
            this.mMaxCols = vGridConfig.ColumnsOfData.Value;

            //Get ppt-objects
            var vSlides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
            var vSelectedSlide = vSlides[vSlides.SelectedSlideIndex];
            this.mSlideIndex = vSlides.SelectedSlideIndex;

            if (iDpModel.IsResultSetAvailable()) {
                Grid.initMatrix();

                int vRows = Grid.getRowsCount();
                int vCols = Grid.getColumnsCount();
                
                var vRowsCut = false;
                // Asks whether to split or cut before the size is calculated, because the dialog
                // can change mMaxRows and the split mode.
                if (vRows > mMaxRows) {
                    this.ShowSplitDialog(false);
                }
                
                // Determine size of table to draw based on rows/column maximums
                this.CalculateTableSize(ref vRows, ref vCols, ref vRowsCut, ref vRowsCut);
                
                #region Setup PPT Table

                // Create PPT Table
                mPptTables.Add( vSelectedSlide.Shapes.AddTable(vRows, vCols, Single.NaN, Single.NaN, Single.NaN, Single.NaN));

                #endregion Setup PPT Table
            }
            else {
                // Create empty PPT Table = Add a 1x1 Table
                mPptTables.Add( vSelectedSlide.Shapes.AddTable(1, 1, Single.NaN, Single.NaN, Single.NaN, Single.NaN));
            }
            // Header row and column formatting is switched on so the fixed grid headers stand out.
            this.SetFirstRowCol(mPptTables[0]);
            mPptTables[0].TableFormatChanged += this.TableFormatHasChanged;
            mTableKeys.Add(mPptTables[0].ShapeId);
            mPptTables[0].Select();
            base.KeyPpt = mPptTables[0].ShapeId;
        }

        /// <summary>
        /// Collects the formats of all tables in table order and passes the whole list on, even
        /// when only one table changed.
        /// </summary>
        private void TableFormatHasChanged(object sender, PaTableFormatChangedEventArgs e) {
            this.mTableFormats = new List<TableFormat>();
            for (int i = 0; i < this.PptTables.Count; i++) {
                this.mTableFormats.Add(this.PptTables[i].TableFormat);
            }

            if (this.TableFormatsChanged != null) {
                CoLogger.Write("TableFormats have changed!", CoLogger.Severity.Verbose);
                TableFormatsChanged(sender, new PaTableFormatsChangedEventArgs(this.mTableFormats));
            }
        }

        /// <summary>
        /// Construtor for open reports and command-driven model changes
        /// </summary>
        /// <param name="iDpModel"></param>
        /// <param name="iKey"></param>
        /// <param name="iSlideIndices"></param>
        /// <param name="iSlideIds"></param>
        /// <param name="iIsSplitted"></param>
        /// <param name="iMaxRows"></param>
        /// <param name="iMaxCols"></param>
        /// <param name="iHeaderRows"></param>
        public PaDpTableItem( ICrDataProvider iDpModel, string iKey, List<int> iSlideIndices, List<string> iSlideIds, bool iIsSplitted, int iMaxRows, int iMaxCols, int iHeaderRows ) : base(iDpModel, iKey) {
            // Throws for an empty index list, so at least one slide index is required.
            var vSlideIndex = iSlideIndices[0];
            InitModel(iDpModel);
            FillGridSettings(this.Grid.Settings);
            this.mSlideIndices = iSlideIndices;
            this.mSlideIds = iSlideIds;
            this.mMaxRows = iMaxRows;
            this.mMaxCols = iMaxCols;
            this.mIsSplitted = iIsSplitted;
            this.mHeaderRowsOld = iHeaderRows;

            // The stored slide index is clamped to the existing slides, and a slide is added when
            // the presentation has none, so a table can always be placed.
            var vSlides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
            if (vSlideIndex < 0) {
                vSlideIndex = 0;
            }
            if (vSlides.Count > 0) {
                if (vSlideIndex > vSlides.Count - 1) {
                    vSlideIndex = vSlides.Count - 1;
                }
            }
            else {
                vSlides.Add(0);
                vSlideIndex = 0;
            }

            IPaPptSlide vSelectedSlide = vSlides[vSlideIndex];

            if (mSlideIds != null && mSlideIds.Count > 0) {
                //in case of using undo and slide is already deleted by the undo, the next used method must be able to create the slide again
                vSelectedSlide = vSlides.FindBySlideID(mSlideIds[0]);
            }
            // Taken from the slide actually found, which may differ from the clamped index when a
            // slide ID was stored.
            this.mSlideIndex = vSelectedSlide.SlideIndex;

            if (iDpModel.IsResultSetAvailable()) {
                Grid.initMatrix();

                int vRows = Grid.getRowsCount();
                int vCols = Grid.getColumnsCount();

                var vRowsCut = false;
                var vColsCut = false;

                // Determine size of table to draw based on rows/column maximums
                this.CalculateTableSize(ref vRows, ref vCols, ref vRowsCut, ref vColsCut);

                #region Setup PPT Table

                // Create PPT Table
                mPptTables.Add(vSelectedSlide.Shapes.AddTable(vRows, vCols, Single.NaN, Single.NaN, Single.NaN, Single.NaN));

                #endregion Setup PPT Table
            }
            else {
                // Create empty PPT Table = Add a 1x1 Table
                mPptTables.Add(vSelectedSlide.Shapes.AddTable(1, 1, Single.NaN, Single.NaN, Single.NaN, Single.NaN));
            }
            
            // Save the matching lookup entry (Id and TableKey)
            mTableKeys.Add(mPptTables[0].ShapeId);
            this.KeyPpt = mPptTables[0].ShapeId;
            mPptTables[0].TableFormatChanged += this.TableFormatHasChanged;
        }

        /// <summary>
        /// Construtor for table item rebuild from CustomXML
        /// </summary>
        /// <param name="iDpModel"></param>
        /// <param name="iKey"></param>
        /// <param name="iTableKeys"></param>
        /// <param name="iIsSplitted"></param>
        /// <param name="iMaxRows"></param>
        /// <param name="iMaxCols"></param>
        /// <param name="iHeaderRows"></param>
        public PaDpTableItem( ICrDataProvider iDpModel, string iKey, List<string> iTableKeys, bool iIsSplitted, int iMaxRows, int iMaxCols, int iHeaderRows) : base(iDpModel, iKey) {
            InitModel(iDpModel);
            this.mTableKeys = iTableKeys;
            this.mIsSplitted = iIsSplitted;
            this.mMaxCols = iMaxCols;
            this.mMaxRows = iMaxRows;
            this.mHeaderRowsOld = iHeaderRows;


            // Loop through our Table Keys and populate PaPptTable Item and add it to the list
            foreach (String vTableKey in iTableKeys) {
                var vSlide = (IPaPptSlide)null;
                try {
                    var vSlideID = vTableKey.Split('_')[0];
                    // Looks up by slide ID rather than index, so the lookup still works after
                    // slides are reordered.
                    vSlide = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(vSlideID);
                } catch (Exception ex) {
                    CoLogger.Write("Unknown Slide ID in CustomXML: " + ex.ToString(), CoLogger.Severity.Error);
                    throw;
                }
                var vTableName = vTableKey.Split('_')[1];
                var vShape = vSlide.Shapes[vTableName];

                // Add this table to the list
                try {
                    mPptTables.Add(vShape.Table);
                } catch (Exception ex) { CoLogger.Write(ex.ToString(), CoLogger.Severity.Error); }

            }
            // Save the matching lookup entry (Id and TableKey)
            this.KeyPpt = mPptTables[0].ShapeId;

            // set current slide index
            this.mSlideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(iTableKeys[0].Split('_')[0]).SlideIndex;
            mPptTables[0].TableFormatChanged += this.TableFormatHasChanged;
        }

        /// <summary>
        /// Renames every table shape and rebuilds the keys, because each key contains the shape
        /// name.
        /// </summary>
        public override void RenameShape(string iShapeName) {
            // Reset the lookup table (name has changed)
            this.mTableKeys.Clear();

            foreach (IPaPptTable vPptTable in this.mPptTables) {
                vPptTable.ShapeName = iShapeName;

                mTableKeys.Add(vPptTable.ShapeId);
            }

            base.KeyPpt = mPptTables[0].ShapeId;
        }

        /// <summary>
        /// Resolves each key to its shape on its slide. Keys whose slide or shape cannot be found
        /// are skipped silently, so the result can be shorter than TableKeys.
        /// </summary>
        public List<IPaPptShape> GetShapes() {
            List<IPaPptShape> vShapes = new List<IPaPptShape>();
            for (int i = 0; i < mTableKeys.Count; i++) {
                try {
                    var vSlideId = mTableKeys[i].Split('_')[0];
                    string vShapeName = mTableKeys[i].Split('_')[1];
                    var vShape = PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(vSlideId).Shapes[vShapeName];
                    if (vShape != null) {
                        vShapes.Add(vShape);
                    }
                } catch { }
            }
            return vShapes;
        }

        /// <summary>
        /// Writes one Table element per slide table, with Row and Cell children in table order.
        /// Cell text goes into CDATA so that markup characters inside the text need no escaping.
        /// </summary>
        public override XmlNode GetAsXml( XmlDocument iDocument ) {
            XmlElement vRootNode;
            XmlAttribute vXmlAttribute;
            XmlElement vTableNode;
            
            vRootNode = iDocument.CreateElement("Grid");
            vXmlAttribute = iDocument.CreateAttribute("Key");
            vXmlAttribute.Value = this.Key; //Table Key = Key section in CustomXML

            vRootNode.Attributes.Append(vXmlAttribute);
            vXmlAttribute = iDocument.CreateAttribute("PageBy");
            // Written under the name PageBy; it holds the split flag.
            vXmlAttribute.Value = this.IsSplit.ToString();
            vRootNode.Attributes.Append(vXmlAttribute);
            
            foreach (IPaPptTable vPptTable in this.PptTables) {
                vTableNode = iDocument.CreateElement("Table");
                vXmlAttribute = iDocument.CreateAttribute("Id");
                vXmlAttribute.Value = vPptTable.ShapeId;
                vTableNode.Attributes.Append(vXmlAttribute);
                for (int vRow = 0; vRow < vPptTable.RowCount; vRow++) {
                    XmlElement vRowNode = iDocument.CreateElement("Row");
                    for (int vColumn = 0; vColumn < vPptTable.ColCount; vColumn++) {
                        XmlElement vCellNode = iDocument.CreateElement("Cell");
                        
                        IPaPptCell vCell = vPptTable.Cell(vRow, vColumn);
                        XmlCDataSection vTextSection = iDocument.CreateCDataSection(vCell.Value);
                        vCellNode.AppendChild(vTextSection);
                        vRowNode.AppendChild(vCellNode);
                    }
                    vTableNode.AppendChild(vRowNode);
                }
                vRootNode.AppendChild(vTableNode);
            }
            return vRootNode;
        }

        /// <summary>
        /// Maps a cell of one slide table back to its grid cell. Header rows map one to one. Other
        /// rows are offset by the rows of all earlier tables minus their repeated headers. Returns
        /// null when the shape is not one of these tables, when the row or column lies outside the
        /// grid, or when no grid cells were cached for that table by the last redraw.
        /// </summary>
        public ICrGridCell GetCellModel( string iShapeId, int iRow, int iCol ) {
            int cumRows = 0;
            for (int i = 0; i < mPptTables.Count; i++) {
                IPaPptTable vTable = this.mPptTables[i];
                if (vTable.IsTableComObjectValid() && vTable.ShapeId == iShapeId) {
                    int vGridRow = 0;

                    if (iRow < mHeaderSize) {
                        vGridRow = iRow;
                    }
                    else {
                        // For example, with mMaxRows 12 and mHeaderSize 2, row 5 of the second
                        // table (i = 1) gives 5 - 2 + 12 = 15.
                        vGridRow = (iRow - (i * mHeaderSize)) + cumRows;
                    }

                    if ((vGridRow > Grid.getRowsCount() - 1) || (iCol > Grid.getColumnsCount() - 1)) {
                        return null;
                    }
                    if (mTableGridCells.Count > 0 && i < mTableGridCells.Count) {
                        // The cached array is indexed by the table's own row, not by vGridRow.
                        // vGridRow only serves the range check above.
                        return this.mTableGridCells[i][iRow, iCol];
                    }
                    else {
                        return null;
                    }
                }

                // Advances by full table height. The repeated headers are subtracted in the
                // formula above.
                cumRows += mMaxRows;
            }//for
            return null; //default
        }//GetCellModel

        /// <summary>
        /// Opens the fit-table dialog. On confirmation it stores MaxRows including the header rows,
        /// caps it by cMaxLinesLimit, saves the data-line count as the new default, and sets split
        /// or cut mode. On cancel it resets MaxRows to the default of 12. It returns false when the
        /// command is not available.
        /// </summary>
        public bool ShowSplitDialog( bool iCancelButtonDisabled ) {
            var vSession = PaSession.Instance.CommandProcessor;
            var vCommand = vSession.GetCommandClone(COMMAND_SHOW_SPLIT_DIALOG) as PaCommandShowFitTableDialog;

            if (vCommand != null) {

                // fill slide numbers for information label in dialog 
                int[] vCurrentSlideCount = new int[PptTables.Count];
                for (int i = 0; i < PptTables.Count; i++) {
                    try {
                        //Slide numbering must start with 1
                        vCurrentSlideCount[i] = PptTables[i].Slide.SlideIndex + 1;
                    }
                    catch (Exception) {
                        vCurrentSlideCount[i] = -1;
                    }
                }

                vCommand.MaxRows = Grid.getRowsCount();
                // The dialog works with data rows only, so the fixed header rows are subtracted
                // from MaxRows.
                vCommand.TableItemInfo = new TableItemInfo(this.IsSplit, this.MaxRows - this.Grid.getFixedRowsCount(), this.Grid.getRowsCount(), this.Grid.getFixedRowsCount(), vCurrentSlideCount);
                vCommand.CancelButtonDisabled = iCancelButtonDisabled;
                vSession.DoExecuteCommand(vCommand);

                var vGridConfig = new PaGridConfiguration();
                

                if (vCommand.ExecutionResult == true) {
                    mHeaderRowsOld = Grid.getFixedRowsCount();
                    // calculate size of table
                    this.MaxRows = vCommand.MaxRows + mHeaderRowsOld;

                    // Caps large tables at cMaxLinesLimit minus the headers. For example, 80 + 2
                    // rows becomes 75 - 2 = 73.
                    if (MaxRows > cMaxLinesLimit) {
                        MaxRows = cMaxLinesLimit - mHeaderRowsOld;
                        vGridConfig.LinesOfData.Value = MaxRows;
                    }
                    else {
                        vGridConfig.LinesOfData.Value = MaxRows - mHeaderRowsOld;
                    }
                    
                    PaConstants.PaInsertTableType vSplitType = vCommand.InsertTableType;
                    mDeleteSlides = vCommand.DeleteSlides;

                    switch (vSplitType) {
                        case PaConstants.PaInsertTableType.splitData:
                            this.mIsSplitted = true;
                            break;
                        case PaConstants.PaInsertTableType.cutData:
                            this.mIsSplitted = false;
                            break;
                        default:
                            break;
                    }
                    return true;
                }
                else {
                    // revert changes
                    this.mMaxRows = mMaxRowsDefault;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the style ID of the given table to every other table of this item and keeps each
        /// table's own first-row and first-column flags. Returns true only if at least one table
        /// was changed. Returns false for an unknown shape or a source table without a style.
        /// </summary>
        public Boolean SynchronizeStylesOfTables(string shapeIdOfSourceTable) {
            bool lIsTableStyleChanged = false;

            if (mPptTables == null || mPptTables.Count < 1) {
                return false;
            }

            IPaPptTable lSourceTable = mPptTables.FirstOrDefault(paPptTable => paPptTable.ShapeId == shapeIdOfSourceTable);

            if (lSourceTable == null || lSourceTable.TableStyle == null || String.IsNullOrEmpty(lSourceTable.TableStyle.Id)) {
                return false;
            }

            string lTableStyleId = lSourceTable.TableStyle.Id;

            foreach (IPaPptTable lPptTable in mPptTables) {
                if (lPptTable.TableStyle.Id != lTableStyleId) {
                    TableFormat lNewTableFormat;
                    lNewTableFormat.FirstCol = lPptTable.TableFormat.FirstCol;
                    lNewTableFormat.FirstRow = lPptTable.TableFormat.FirstRow;
                    lNewTableFormat.StyleId = lTableStyleId;

                    lPptTable.TableFormat = lNewTableFormat; //synchronize style
                    lIsTableStyleChanged = true;
                }
            }
            return lIsTableStyleChanged;
        }

        /// <summary>
        /// Called by Redraw event of the matching ModelBasedObject
        /// </summary>
        protected override void DoRedisplay() {
            ICrDataProvider mDataProvider = (ICrDataProvider)this.ModelObject;

            FillGridSettings(this.Grid.Settings);

            if (mDataProvider.IsResultSetAvailable()) {
                if (mDataProvider != null && mDataProvider.CrQueryView != null && mDataProvider.CrQueryView.QueryView != null) {
                    Grid.initMatrix();
                    //Number of Fixed headerrows was modified in settings, move datalines one down (then the new row is on top of depictions)
                    //Increase the limited maximum lines as well, otherwise up to less than 10 lines only are visible. More changes needed then!
                    if (mHeaderRowsOld != Grid.getFixedRowsCount()) {
                        //Modify the current limit
                        int vRows = Grid.getFixedRowsCount();
                        int vDifference = vRows - mHeaderRowsOld;
                        MaxRows += vDifference;
                        //Save new headers as reference for so many rows next time
                        mHeaderRowsOld = Grid.getFixedRowsCount();
                    }
                    int vRowCount = Grid.getRowsCount();
                    int vColCount = Grid.getColumnsCount();
                    int vSplitTablesRedrawn = 0;
                    ICrGridCell[,] vGridCell;
                    this.mTableGridCells = new List<ICrGridCell[,]>();

                    if (!IsSplit) {
                        bool lRowsCut = false;
                        bool lColsCut = false;

                        // Determine size of table to draw based on rows/column maximums
                        this.CalculateTableSize(ref vRowCount, ref vColCount, ref lRowsCut, ref lColsCut);

                        #region Redraw Non-Split Table

                        // Create data array
                        object[,] vCellData = new object[vRowCount - 0, vColCount - 0];
                        vGridCell = new ICrGridCell[vRowCount - 0, vColCount - 0];
                        for (int vRow = 0; vRow < vRowCount; vRow++) {
                            for (int vColumn = 0; vColumn < vColCount; vColumn++) {
                                if (lRowsCut && (vRow == vRowCount - 1)) {
                                    vCellData[vRow, vColumn] = "...";
                                }
                                else if (lColsCut && (vColumn == vColCount - 1)) {
                                    vCellData[vRow, vColumn] = "...";
                                }
                                else {
                                    vCellData[vRow, vColumn] = GetCellText(vRow, vColumn);
                                    vGridCell[vRow, vColumn] = Grid.getCell(vColumn, vRow);
                                }
                            }
                        }

                        mTableGridCells.Add(vGridCell);
                        //Headers count will be fixed in PowerPoint
                        mPptTables[0].SetDataCells(vCellData, Grid.getFixedRowsCount(), Grid.getFixedColumnsCount());

                        vSplitTablesRedrawn = 1;
                        #endregion Redraw Non-Split Table
                    } else {

                        #region Redraw Split Tables
                        IPaPptSlides vPowerPointSlides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
                        ArrayList vSplitData = new ArrayList();

                        //Split table in workbook stays synchron
                        vSplitData = GetPagedArraysByRowsCols(vRowCount, vColCount);
                        vSplitTablesRedrawn = vSplitData.Count;
                        int vSlideIx = -1;
                        IPaPptSlide vCurrentSlide = null;
                        string vLastStyleId = String.Empty;

                        // New split tables take the style of the first table so all parts look the
                        // same.
                        if (this.mPptTables != null && this.mPptTables.Count > 0 && this.mPptTables[0].TableStyle != null) {
                            vLastStyleId = this.mPptTables[0].TableStyle.Id;
                        }

                        for (int cIx = 0; cIx < vSplitData.Count; cIx++) {
                            object[,] cUrgentData = (object[,])vSplitData[cIx];
                            // More pages than existing tables: a table is created for each extra
                            // page. Stored slide IDs are reused only when there is exactly one per
                            // page, which lets undo restore tables on their former slides.
                            if (cIx >= this.PptTables.Count) {
                                if (mSlideIds != null && mSlideIds.Count == vSplitData.Count) {
                                    vCurrentSlide = vPowerPointSlides.FindBySlideID(mSlideIds[cIx]);
                                }
                                else {
                                    //get index after last slide for "Insert" method of PAPptSlides
                                    if (vSlideIx < 0) {
                                        Boolean vCreateNewSlide = false;
                                        vSlideIx = GetSplittedTablePartSlideIndex(cIx, vSplitTablesRedrawn, vPowerPointSlides.Count, ref vCreateNewSlide);
                                    }

                                    // -1 means no slide could be located, and the page is then
                                    // skipped without a table.
                                    if (vSlideIx == -1) {
                                        continue;
                                    }
                                    vCurrentSlide = vPowerPointSlides.Add(vSlideIx);
                                }
                                IPaPptTable vPptTable = vCurrentSlide.Shapes.AddTable(cUrgentData.GetLength(0), cUrgentData.GetLength(1), Single.NaN, Single.NaN, Single.NaN, Single.NaN, vLastStyleId);
                                this.SetFirstRowCol(vPptTable);
                                vPptTable.TableFormatChanged += this.TableFormatHasChanged;
                                mPptTables.Add(vPptTable);
                                mTableKeys.Add(vPptTable.ShapeId);
                                vSlideIx++;
                            }
                            //FIX: error caused by wrong number of shapes
                            if (mPptTables[cIx].IsTableComObjectValid()) {
                                //Headers count fixed in PowerPoint
                                mPptTables[cIx].SetDataCells(cUrgentData, Grid.getFixedRowsCount(), Grid.getFixedColumnsCount());
                            }
                            
                        }//for
                        
                        // refresh user interface
                        var vCurrentSlideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex;
                        PaSession.Instance.PptApplication.ActivePresentation.Slides[vCurrentSlideIndex].Select();

                        #endregion Redraw Split Tables
                    }//if/else

                    // Removes surplus tables from the end back to the number just redrawn, for
                    // example when the split now needs fewer pages or a split table has become a
                    // single one. The slide is read before the table is deleted, and is only
                    // deleted when the split dialog asked for it. A failure for one table is
                    // logged and the loop goes on with the next.
                    for (int cIx = this.mPptTables.Count; cIx > vSplitTablesRedrawn; cIx--) {
                        IPaPptTable vTable = null;
                        IPaPptSlide vSlide = null;
                        try {
                            vTable = this.mPptTables[cIx - 1];
                            if (mDeleteSlides) {
                                vSlide = vTable.Slide;
                            }
                            this.mPptTables.Remove(vTable);
                            mTableKeys.Remove(vTable.ShapeId);
                            vTable.Delete();
                            if (mDeleteSlides) {
                                vSlide.Delete();
                            }
                        }
                        catch (Exception ex) {
                            CoLogger.Write(ex.ToString(), CoLogger.Severity.Error);
                        }
                    }
                }//if result
            }
            else {
                // Without a result set every table shows the in-place message in a single cell,
                // and no headers are fixed (-1).
                object[,] vData = new object[1, 1];
                vData[0, 0] = base.DataProvider.GetInplaceMessage();
                for (int i = 0; i < this.mPptTables.Count; i++) {
                    this.mPptTables[i].SetDataCells(vData, -1, -1);
                }
                //Because of resultset availability: redraw activates the slide by removing and adding the table => go to slide again...
                var vCurrentSlideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex;
                PaSession.Instance.PptApplication.ActivePresentation.Slides[vCurrentSlideIndex].Select();
            }
            // Runs after every redraw so that SlideIndices follows slides that moved or were
            // added.
            CreateSlideIndicesList();
        }//Redisplay

        /// <summary>
        /// Applies the z-order to every table shape that can still be found.
        /// </summary>
        public override void SetZOrder(MsoZOrderCmd iZOrderCmd) {
            foreach (IPaPptShape vPptShape in GetShapes()) {
                vPptShape.ZOrder(iZOrderCmd);
            }
        }

        private void SetFirstRowCol(IPaPptTable iPaPptTable) {
            //Headers are fixed
            iPaPptTable.FirstRow = true;
            iPaPptTable.FirstCol = true;
        }

        #region private methods

        /// <summary>
        /// Store the indexes of the slides on which tables are located
        /// </summary>
        private void CreateSlideIndicesList() {
            // Keys whose slide can no longer be found are skipped, so the index list can be
            // shorter than the key list.
            IPaPptSlide vSlide = null;
            var vSlides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
            this.mSlideIndices = new List<int>();
            foreach (string vShapeId in this.mTableKeys) {
                try {
                    var vSlideId = vShapeId.Split('_')[0];

                    vSlide = vSlides.FindBySlideID(vSlideId);
                    if (vSlide != null) {
                        this.mSlideIndices.Add(vSlide.SlideIndex);
                    }
                }
                catch (Exception) {
                    // continuing if the Shape of Table was not found
                    continue;
                }
            }
        }

        /// <summary>
        /// Returns the new slide index where the splitted table (by columns) can be placed (already existing or new one?)
        /// </summary>
        /// <param name="iIndex"> Index of Table in mTableKeys of this instance </param>
        /// <param name="iPageCount"> Count of tables after the current splitting (will be count of slides too)</param>
        /// <param name="iSlideCout"> Count of slides before (and before the split) = Count of tables before split </param>
        /// <param name="cCreateNewSlide"></param>
        /// <returns></returns>
        private int GetSplittedTablePartSlideIndex( int iIndex, int iPageCount, int iSlideCout, ref Boolean cCreateNewSlide ) {
            int vDistanceForward = 0;
            int vPrevSlideIx = -1;
            int vNextSlideIx = -1;
            Boolean vWasPrevLocated = false;

            //Always insert a new slide after the former table (the previous one)
            for (int i = iIndex - 1; i > -1; i--) {
                vDistanceForward++;
                try {
                    //. exist?
                    vPrevSlideIx = mPptTables[i].Slide.SlideIndex + vDistanceForward;
                    vWasPrevLocated = true;
                }
                catch (Exception) {
                    vPrevSlideIx = -1;
                    continue;
                }
                break;
            }//for

            vDistanceForward = 0;
            //All "next" tables will be moved one slide to the right? number increaed by the distance
            for (int i = iIndex + 1; (i < iPageCount); i++) {
                vDistanceForward++;
                try {
                    vNextSlideIx = mPptTables[i].Slide.SlideIndex;
                    if (!vWasPrevLocated) {
                        // With no earlier table, the part goes where the next table currently
                        // sits, pushing that table one slide to the right.
                        vPrevSlideIx = vNextSlideIx;
                        vWasPrevLocated = true;
                    }
                }
                catch (Exception) {
                    continue;
                }
                break;
            }

            //Insert/add slides after table BEFORE or after the move.
            if (vPrevSlideIx < 0) {
                //previous slide was not found - try to create a new table on the first slide
                if (!vWasPrevLocated) {
                    //no table is located on slides - old slides have been removed - dont create a new one
                    cCreateNewSlide = false;
                }
                else {
                    //there are other tables located on other slides (but not before)
                    cCreateNewSlide = true;
                    //create a new slide on the 'beginning'
                    vPrevSlideIx = 0;
                }
            }
            else {
                if (vNextSlideIx != -1) {
                    //is spliting after the current slide?
                    if (vPrevSlideIx == vNextSlideIx) {
                        cCreateNewSlide = true;
                    }
                }else if ((vPrevSlideIx >= iSlideCout)) {
                    vPrevSlideIx = iSlideCout;
                    cCreateNewSlide = true;
                }
            }
            return vPrevSlideIx;
        }

        #region ModelAccess

        /// <summary>
        /// Clamps the table to mMaxRows by mMaxCols and, when anything was dropped, adds one extra
        /// row or column for the "..." marker. For example, 30 grid rows with mMaxRows 12 give
        /// lRowCount 13 and lRowsCut true; 8 rows with the same limit stay 8 and leave lRowsCut
        /// untouched. The flags are only ever set here, never cleared, so callers must pass them in
        /// as false.
        /// </summary>
        private void CalculateTableSize( ref int lRowCount, ref int lColCount, ref Boolean lRowsCut, ref Boolean lColsCut ) {
            int cRowCount = lRowCount;
            int cColCount = lColCount;

            if (lRowCount > mMaxRows) {
                lRowCount = mMaxRows;
            }
            if (lColCount > mMaxCols) {
                lColCount = mMaxCols;
            }
            // Compares against the original counts copied above, because lRowCount and lColCount
            // may already have been lowered to the limits.
            if (cRowCount > lRowCount) {
                lRowsCut = true;
                ++lRowCount;
            }
            if (cColCount > lColCount) {
                lColsCut = true;
                ++lColCount;
            }
        }

        /// <summary>
        ///  Get the Display text for the specified PowerPoint cell.
        /// </summary>
        /// <remarks>
        ///  If the cell is a Member cell within the row header the 
        ///  display text may be prefixed with +/- characters 
        ///  corresponding to the session indent level and expanded/collapsed
        ///  state
        /// </remarks>
        private String GetCellText(int lRow, int lCol) {
            // The grid is addressed column first, row second.
            ICrGridCell lCell = Grid.getCell(lCol, lRow);

            // Only the anchor cell of a span carries text. Covered cells of a merged area return
            // an empty string.
            if ((lCell != null) && lCell.IsColumnSpanAnchor && lCell.IsRowSpanAnchor) {
                String lCellText = lCell.Text;
                if (lCell is ICrTupleElementCell) {
                    ICrTupleElementCell lMemberCell = (ICrTupleElementCell)lCell;
                    if (lMemberCell.IsHierarchyCell) {
                        int lIndentLevel = lMemberCell.HierarchyLevel;
                        // Pivoted hierarchy cells get no indentation, only the drill-state prefix.
                        if (lMemberCell.IsPivoted) {
                            lIndentLevel = 0;
                        }
                        String lHierPrefix = PaSession.Instance.FormatHelper.getHierFormatForClick(lIndentLevel, lMemberCell.DrillState);
                        if (lHierPrefix != null) {
                            lCellText = lHierPrefix + lCell.Text;
                        }
                    }
                }
                return lCellText;
            }

            return "";
        }

        /// <summary>
        /// Splits table data
        /// </summary>
        /// There are two tables (column oriented view), they should be placed in 2 PowerPoint tables
        /// <param name="lRowCount"> Total rows count </param>
        /// <param name="lColCount"> Total columns count</param>
        /// <returns></returns>
        private ArrayList GetPagedArraysByRowsCols(int lRowCount, int lColCount) {
            // Builds one array per slide table. Every page except the first repeats the fixed
            // header rows, so each page holds mMaxRows rows including headers and shows mMaxRows -
            // mHeaderSize new data rows. The per-page grid cells go to mTableGridCells in the same
            // order, which GetCellModel relies on.
            int vDataRow = 0;
            ArrayList rArrays = new ArrayList();

            // Stored in a field because GetCellModel uses the same header size to map a slide
            // table row back to a grid row.
            mHeaderSize = Grid.getFixedRowsCount();

            // Filled while the first page is built (vDataRow < mHeaderSize) and copied to the top
            // of every later page.
            object[,] vHeaderData = new object[mHeaderSize, lColCount];

            while (vDataRow < lRowCount) {
                // A full page is mMaxRows long. When fewer rows remain, the page is shortened to
                // the remaining rows plus room for the repeated header.
                int vTableLength = mMaxRows;
                int vRowsLeft = lRowCount - vDataRow;
                if (vTableLength > vRowsLeft) {
                    vTableLength = vRowsLeft + mHeaderSize;
                }

                object[,] vRowArr = new object[vTableLength, lColCount];
                ICrGridCell[,] vGridRow = new ICrGridCell[lRowCount, lColCount];
                for (int vCurrRowCell = 0; vCurrRowCell < vTableLength; vCurrRowCell++) {
                    // Stays true only for rows taken from the grid. Copied header rows do not
                    // advance vDataRow, so every data row is consumed exactly once.
                    Boolean wasContinued = true;
                    for (int vCurrColCell = 0; vCurrColCell < lColCount; vCurrColCell++) {
                        //-mHeaderSize must be used because of the indexes, dataRws set without Headers
                        if (vCurrRowCell < mHeaderSize && rArrays.Count > 0 && vDataRow != 0) {
                            vRowArr[vCurrRowCell, vCurrColCell] = vHeaderData[vCurrRowCell, vCurrColCell];
                            vGridRow[vCurrRowCell, vCurrColCell] = Grid.getCell(vCurrColCell, vCurrRowCell);
                            wasContinued = false;
                        }
                        else {
                            //[cumulative row][current row]  - headers.
                            int vGridRw = (vCurrRowCell + (rArrays.Count * mMaxRows)) + (-1 * mHeaderSize * rArrays.Count);
                            string vText = GetCellText( vGridRw, vCurrColCell);
                            vRowArr[vCurrRowCell, vCurrColCell] = vText;
                            vGridRow[vCurrRowCell, vCurrColCell] = Grid.getCell(vCurrColCell, vGridRw);
                        }

                        if (vDataRow < mHeaderSize) {
                            vHeaderData[vDataRow, vCurrColCell] = vRowArr[vCurrRowCell, vCurrColCell];
                        }
                    }
                    if (wasContinued) {
                        vDataRow++;
                        // Stops the page as soon as the grid is exhausted, even if vTableLength
                        // left rows unfilled.
                        if (vDataRow >= lRowCount) {
                            break;
                        }
                    }
                }
                this.mTableGridCells.Add(vGridRow);
                rArrays.Add(vRowArr);
            }
            // Reaching this method means the item is shown as split, whatever the flag held
            // before.
            mIsSplitted = true;
            return rArrays;
        }

        /// <summary>
        /// Splits table data
        /// </summary>
        /// There are two tables (row oriented view), they should be placed in 2 PowerPoint tables
        /// <param name="iCharacteristicId"> Null adds header of row oriented type. Not used. </param>
        /// <returns></returns>
        private ArrayList GetPagedArraysByCharacteristic( string iCharacteristicId ) {
            var lModel = CrTypes.Instance.TryGetCrQueryView(this.ModelObject);

            if (lModel != null) {
                lModel.QueryView.getRowsAxis().getQvCharacteristic(iCharacteristicId);
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Uses the rebuild constructor, so the clone attaches to the same slide shapes through the
        /// table keys instead of creating new tables.
        /// </summary>
        public object Clone() {
            return new PaDpTableItem(DataProvider, Key, TableKeys, IsSplit, MaxRows, MaxCols, HeaderRows);
        }
        #endregion
    }
}
