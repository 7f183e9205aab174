/*
 * Exposes a named data source as a readable CSV resource: a file on disk, a range of the active
 * application, or a crosstab whose result set is flattened into CSV behind a metadata block. The
 * constructor decides whether the name is found, and the name, type and encoding getters return
 * null when it is not. For a crosstab, getContentReader runs getcolumnDescrByCrossTab first, which
 * changes presentations and visibility on row characteristics and fills mHeader and the field
 * counter. It then runs getResultSetAsCSV, which sizes and checks its columns by mHeader, and
 * getCSVWithMetadata, and finally undoes the recorded changes. mHeader and the two change
 * dictionaries are per-read state, cleared at the start of each crosstab read, so these calls must
 * run in this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using java.io;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service.connection.file;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;

namespace dramevel.ip.bi.pioneer.core.Connections.File.Csv
{
    class CrFileImplementation : IResource
    {
        /// <summary>
        /// Field numbers in the metadata block start here and rise by one per metadata line, so
        /// field N describes output column N.
        /// </summary>
        private const int START_FIELD_COUNTER = 1;
        /// <summary>
        /// Characters skipped at the start of the name before it is looked up as a crosstab key;
        /// names shorter than this are never read as crosstabs.
        /// </summary>
        private const int CROSSTAB_PREFIX_LENGTH = 3;

        private string mFileName;
        /// <summary>
        /// True when the name matches neither an existing file nor an entry of the application's
        /// range list.
        /// </summary>
        private bool mNotFound;
        /// <summary>
        /// Chooses whether content is read from disk or produced by the active application.
        /// </summary>
        private bool mIsWorkbookConnection;
        /// <summary>
        /// Maps "name_presentation" (or "name_VALUE" and "name_STRING" for key figures) to the
        /// object's text. Its count is the number of CSV columns and its values form the header
        /// row; getcolumnDescrByCrossTab fills it and getResultSetAsCSV reads it.
        /// </summary>
        private Dictionary<string, string> mHeader = new Dictionary<string, string>();
        /// <summary>
        /// Next field number to write into a metadata line; reset at each crosstab read.
        /// </summary>
        private int mFieldCounter;
        /// <summary>
        /// Objects that had the KEY presentation added during a read, keyed by name, so the finally
        /// block in getContentReader can remove it again.
        /// </summary>
        private Dictionary<string, IQvInfoObject> mCharAddedKeys = new Dictionary<string, IQvInfoObject>();
        /// <summary>
        /// Characteristics whose visible results were hidden during a read, set back to VISIBLE
        /// after it.
        /// </summary>
        private Dictionary<string, IQvCharacteristic> mCharWithResults = new Dictionary<string, IQvCharacteristic>();

        public bool fileNotFound
        {
            get { return mNotFound; }
        }
        /// <summary>
        /// A resource without a file name names no file, so it is not found.
        /// </summary>
        public CrFileImplementation()
        {
            mNotFound = true;
        }

        /// <summary>
        /// A name that is an existing file path is found directly. Otherwise it is found only if it
        /// equals an entry of the active application's range list exactly, so a name differing only
        /// in case is not found. The name is kept either way.
        /// </summary>
        public CrFileImplementation(string fileName, bool isWorkbookConnection)
        {
            mIsWorkbookConnection = isWorkbookConnection;
            if (System.IO.File.Exists(fileName))
            {
                mFileName = fileName;
                mNotFound = false;
            }
            else
            {
                mFileName = fileName;
                string[] rangeList = CrSession.Instance.ActiveApplication.GetRangeList("SAP");
                bool exc = false;
                foreach (string s in rangeList)
                {
                    if (s == fileName)
                    {
                        exc = true;
                        break;
                    }
                }
                mNotFound = !exc;
            }
        }

        public byte[] getContentAsRaw(){
            throw new NotSupportedException();
        }

        public string getContentAsString(){
            throw new NotSupportedException();
        }

        public string getContentAsString(string s){
            throw new NotSupportedException();
        }

        public string getResourceName(){
            if (mNotFound){
                return null;
            }
            return mFileName;
        }

        public string getType()
        {
            if (mNotFound)
            {
                return null;
            }

            if (!mIsWorkbookConnection)
            {
                // The type is the text after the last dot, e.g. "report.v2.csv" gives "csv"; a
                // name without a dot gives null. Workbook connections always report "csv" because
                // their content is produced as CSV here.
                int index = mFileName.LastIndexOf(".");
                if (index == -1)
                {
                    return null;
                }
                return mFileName.Substring(index + 1);
            }

            return "csv";
        }

        public string guessEncoding()
        {
            if (mNotFound)
            {
                return null;
            }
            // The encoding is fixed for every found resource.
            return "UTF8";
        }

        public BufferedReader getContentReader()
        {
            // Non-workbook content is read from the file on disk at each call.
            if (!mIsWorkbookConnection)
            {
                return new BufferedReader(new FileReader(mFileName));
            }
            string tableAsCsv = null;
            // The length check keeps Substring from throwing on short names. Names that do not
            // resolve to a crosstab item are read as a range, with ";" between cells and the
            // platform newline between rows.
            if (mFileName.Length < CROSSTAB_PREFIX_LENGTH || !isAOCrosstab(mFileName.Substring(CROSSTAB_PREFIX_LENGTH)))
            {                
                tableAsCsv = CrSession.Instance.ActiveApplication.GetRangeContentAsCsv(mFileName, ";",System.Environment.NewLine);               
            }
            else
            {
                // Per-read state is reset so field numbers restart and no entry from an earlier
                // read remains; a leftover mHeader entry would make Add throw and shift the
                // columns.
                mFieldCounter = START_FIELD_COUNTER;
                string colDesc;
                string resultSetAsCSV;

                mCharAddedKeys.Clear();
                mCharWithResults.Clear();
                mHeader.Clear();
                try
                {
                // Must run first: it adds KEY presentations, hides results and fills mHeader,
                // which the next call uses to size its output and to find reserved unit columns.
                colDesc = getcolumnDescrByCrossTab(mFileName.Substring(CROSSTAB_PREFIX_LENGTH));
                resultSetAsCSV = getResultSetAsCSV(mFileName.Substring(CROSSTAB_PREFIX_LENGTH));
                tableAsCsv = getCSVWithMetadata(colDesc, resultSetAsCSV);
                }
                finally
                {

                // Runs even when building the CSV throws, so the presentation and visibility
                // changes made for the export do not stay on the query view. ToArray copies the
                // values before the loop walks them.
                foreach (IQvInfoObject charToRemoveKeyFigureFromPresentationList in mCharAddedKeys.Values.ToArray())
                {
                    charToRemoveKeyFigureFromPresentationList.getResultSetPresentations().remove(Presentation.KEY);
                }
                mCharAddedKeys.Clear();

                foreach (IQvCharacteristic charToSetVisible in mCharWithResults.Values.ToArray())
                {
                    charToSetVisible.setResultVisibility(Visibility.VISIBLE);
                }
                mCharWithResults.Clear();
                }
            }
            // The reader wraps the whole CSV text, held in memory.
            return new BufferedReader(new StringReader(tableAsCsv));
        }
        /// <summary>
        /// Flattens the crosstab's result set into ";"-separated rows under a header row of object
        /// texts. Returns null when no crosstab item matches or the match is not a data provider
        /// item.
        /// </summary>
        private string getResultSetAsCSV(string iCrossTabName)
        {
            CrModelItemDataProvider lItem = null;
            foreach (KeyValuePair<string, CrModelItem> entry in CrSession.Instance.ActiveApplication.ItemManager.Items)
            {
                if (entry.Value.GetObjectType() != "Crosstab" || entry.Value.Key.Value.ToString() != iCrossTabName)
                {
                    continue;
                }
                lItem = entry.Value as CrModelItemDataProvider;
                break;
            }
            if (lItem == null)
            {
                return null;
            }

            StringBuilder lResultSetAsCSV = new StringBuilder();

            IResultSet resultSet = lItem.DataProvider.CrQueryView.GetResultSet();

            IRsValidationGridModel model = IRsValidationGridModel.FACTORY.instantiateObject(resultSet.getQueryView().getSessionAnchor()) as IRsValidationGridModel;
            model.setup(resultSet, false); // false -> no filling of any additional key figures

            int columnCount = model.getColumnCount();
            int rowCount = model.getRowCount();

            // Rows before the first one whose column 0 holds an axis member are skipped as header
            // rows. If none holds one, startrow equals rowCount and only the header row is
            // written.
            int startrow = 0;
            for (; startrow < rowCount; startrow++)
            {
                if (model.getValueAt(0, startrow) is IRsValidationAxisObjectMember)
                {
                    break;
                }
            }

            // The width comes from the metadata, not the model, because each currency- or
            // unit-aware key figure takes one more output column than it has in the grid.
            int columnCountWithHeader = mHeader.Count;            
            string[,] allContent = new string[rowCount - startrow, columnCountWithHeader];

            for (int row = startrow; row < rowCount; row++)
            {                              
                // col walks the model columns and i walks the output columns. i moves one extra
                // place after each data cell whose key figure has a currency or unit column.
                for (int col = 0, i = 0; col < columnCount; col++, i++)
                {
                    String str;
                    Object valueAt = model.getValueAt(col, row);
                    if (valueAt is IRsDataCell)
                    {
                        IRsDataCell dataCell = (IRsDataCell)valueAt;
                        allContent[row - startrow, i] = dataCell.getValueString();
                        IRsCurrencyUnit currencyUnit = dataCell.getCurrencyUnit();
                        // Example: a data cell at output column 4 with a currency writes its value
                        // to column 4 and the formatted currency to column 5; the loop then moves
                        // i to 6.
                        if (currencyUnit.hasCurrency()) // currency
                        {
                            allContent[row - startrow, ++i] = dataCell.getCurrencyUnit().getFormatted();
                        }
                        else if (currencyUnit.hasUnit()) // unit
                        {
                            allContent[row - startrow, ++i] = dataCell.getCurrencyUnit().getFormatted();
                        }
                        else if (hasReservedUnitColumn(i))
                        {
                            // This cell has no currency or unit, but the header reserves a _STRING
                            // column after it. That column is skipped and stays null, which is
                            // written as an empty field.
                            ++i;
                        }

                    }
                    else
                    {
                        str = model.getStringAt(col, row);
                        bool repeatedValue = false;
                        // A blank axis member below the first content row may be a repeated member
                        // that the grid shows only once; only that case is checked against the
                        // previous row.
                        if (str.Length == 0 && row - startrow > 0 && valueAt is IRsValidationAxisObjectMember)
                        {
                            //Check if data is repeated
                            IRsValidationAxisObjectMember member = (IRsValidationAxisObjectMember)valueAt;
                            IQvCharacteristic characteristic = null;
                            if (member.getAxisObject().getInfoObject() is IQvCharacteristic)
                            {
                                characteristic = (IQvCharacteristic)member.getAxisObject().getInfoObject();
                            }
                            else if (member.getAxisObject().getInfoObject() is IQvAttribute)
                            {
                                // For an attribute, the tuple element is looked up by the
                                // characteristic that holds the attribute.
                                characteristic = (IQvCharacteristic)((IQvAttribute)member.getAxisObject().getInfoObject()).getAttributeContainer();
                            }
                            IRsAxisTupleElement tupleElement = member.getTuple().getElement(characteristic);
                            // The comparison uses the previous grid row, but the value copied is
                            // the previous output cell, so a member left blank across several rows
                            // carries its text down each of them.
                            Object prevRowValue = model.getValueAt(col, row - 1);
                            if (prevRowValue is IRsValidationAxisObjectMember)
                            {
                                IRsValidationAxisObjectMember prevRowMember = (IRsValidationAxisObjectMember)prevRowValue;
                                if (tupleElement.Equals(prevRowMember.getTuple().getElement(characteristic)))
                                {
                                    //We are in a line break where this is the second 
                                    //occurance of a member. 
                                    //Use the value from the previous row.
                                    allContent[row - startrow, i] = allContent[row - startrow - 1, i];
                                    repeatedValue = true;
                                }
                            }
                        }                        

                        if (!repeatedValue)
                        {
                            //In case of no data is repeted, just copy the value
                            allContent[row - startrow, i] = str;
                        }                        
                    }                    
                }

            }

            string colDeli = ";";
            string newLineDeli = System.Environment.NewLine;

            string[] headerValues = new string[mHeader.Count];
            mHeader.Values.CopyTo(headerValues, 0);
            // The header row lists the texts from mHeader, so several columns of one object (for
            // example its key and text presentations) share a header text. The field names are in
            // the metadata block.
            string metaInformation = String.Join(colDeli, headerValues) + System.Environment.NewLine;
                        
            lResultSetAsCSV.Append(metaInformation);
            int conentRowCount = rowCount - startrow;
            int contentColCount = columnCountWithHeader;            
            // Cells are joined with ";" and rows with the platform newline, with no newline after
            // the last row. Null cells append nothing.
            for (int row = 0; row < conentRowCount; row++)
            {
                for (int col = 0; col < contentColCount; col++)
                {
                    lResultSetAsCSV.Append(allContent[row, col]);
                    if (col < contentColCount - 1)
                    {                        
                        lResultSetAsCSV.Append(colDeli);
                    }
                    else if (row < conentRowCount - 1)
                    {                        
                        lResultSetAsCSV.Append(newLineDeli);
                    }
                }
            }

            return lResultSetAsCSV.ToString();
        }

        /// <summary>
        /// Builds the role-support lines: one CHARACTERISTIC line per presentation of each row
        /// characteristic, one ATTRIBUTE line per presentation of each of its result-set
        /// attributes, then the key figure lines. Each line adds one mHeader entry and takes the
        /// next field number, so line order is the column order used by getResultSetAsCSV. Returns
        /// null and leaves mHeader empty when no crosstab item matches.
        /// </summary>
        private string getcolumnDescrByCrossTab(string iCrossTabName)
        {
            CrModelItemDataProvider lItem = null;
            foreach (KeyValuePair<string, CrModelItem> entry in CrSession.Instance.ActiveApplication.ItemManager.Items)
            {
                if (entry.Value.GetObjectType() != "Crosstab" || entry.Value.Key.Value.ToString() != iCrossTabName)
                {
                    continue;
                }
                lItem = entry.Value as CrModelItemDataProvider;
                break;
            }
            if (lItem == null)
            {
                return null;
            }

            StringBuilder lMetaDataOfCsv = new StringBuilder();

            // Get Chars
            java.util.List lChars = lItem.DataProvider.CrQueryView.GetAxis(CrQvAxis.AxisEnum.ROWS).Axis.getCharacteristics();
            
            for (int i = 0; i < lChars.size(); i++)
            {
                IQvCharacteristic lChar = lChars.get(i) as IQvCharacteristic;
                // KEY is forced on so that every row characteristic exports its key, and each
                // change is recorded for removal. mCharAddedKeys.Add throws if two changed objects
                // share a name.
                if (!lChar.getResultSetPresentations().contains(Presentation.KEY))
                {
                    lChar.getResultSetPresentations().add(Presentation.KEY);
                    mCharAddedKeys.Add(lChar.getName(), lChar);
                }
                // Visible results are hidden and recorded here so that visibility can be restored
                // after the read.
                if (lChar.getResultVisibility() == Visibility.VISIBLE)
                {
                    lChar.setResultVisibility(Visibility.HIDDEN);
                    mCharWithResults.Add(lChar.getName(), lChar);
                }                

                // Attribute Keys
                for (int j = 0; j < lChar.getResultSetPresentations().size(); j++)
                {
                    Presentation p = lChar.getResultSetPresentations().get(j) as Presentation;
                    appendMetaData(lMetaDataOfCsv, lChar, null, p, true);
                    // Header entries are keyed by name plus presentation. Dictionary.Add throws on
                    // a duplicate key; mHeader is cleared before each read, so only a duplicate
                    // within one read throws.
                    mHeader.Add(lChar.getName() + "_" + p.getName(), lChar.getText());
                }

                // Result Set Attributes
                for (int j = 0; j < lChar.getResultSetAttributes().size(); j++)
                {
                    IQvAttribute lAttribute = lChar.getResultSetAttributes().get(j) as IQvAttribute;
                    if (!lAttribute.getResultSetPresentations().contains(Presentation.KEY))
                    {
                        lAttribute.getResultSetPresentations().add(Presentation.KEY);
                        mCharAddedKeys.Add(lAttribute.getName(), lAttribute);
                    }

                    for (int k = 0; k < lAttribute.getResultSetPresentations().size(); k++)
                    {
                        Presentation p = lAttribute.getResultSetPresentations().get(k) as Presentation;
                        appendMetaData(lMetaDataOfCsv, lAttribute, lChar, p, false);
                        mHeader.Add(lAttribute.getName() + "_" + p.getName(), lAttribute.getText());
                    }
                }
            }

            // Key Figures
            IInfoObjectMemberAccessor lFacts = lItem.DataProvider.CrQueryView.GetResultSet().getQueryView().getStructure(0);
            // Key figures are taken as the members of structure 0 of the query view, each passed
            // with the extra unit column enabled.
            for (int i = 0; i < lFacts.getMembers().size(); i++)
            {
                IQvStructureMember lKyf = (IQvStructureMember)lFacts.getMembers().get(i);
                appendKyfMetaData(lMetaDataOfCsv, lKyf, true);
            }

            return lMetaDataOfCsv.ToString();
        }

        /// <summary>
        /// Writes one KEYFIGURE line with presentation VALUE and the cell's base value type. A
        /// second line follows, with presentation CURRENCY or UNIT and type STRING, when the cell
        /// is currency- or unit-aware and iWithAdditionUnitCharColumn is set. Example: with the
        /// counter at 5, a currency-aware member gets fields 5 and 6 and headers "name_VALUE" and
        /// "name_STRING", and the counter ends at 7.
        /// </summary>
        private void appendKyfMetaData(StringBuilder iMetaData, IQvStructureMember iStructureMember, bool iWithAdditionUnitCharColumn)
        {
            // Each structure member must carry exactly one data cell; zero cells or several throw.
            if(1 != iStructureMember.getDataCells().size())
            {
                throw new java.lang.UnsupportedOperationException("Queries with more than one structure are not supported!");
            }

            IQvDataCell lDataCell = iStructureMember.getDataCells().get(0) as IQvDataCell;

            iMetaData.Append("KEYFIGURE;");
            iMetaData.Append(iStructureMember.getName() + ";");
            iMetaData.Append(iStructureMember.getText() + ";");
            // The two separators after the field number leave the referenced characteristic column
            // empty, so the line keeps the seven columns of the role header.
            iMetaData.Append(mFieldCounter++);
            iMetaData.Append(";"); // Reference Char
            iMetaData.Append(";");
            iMetaData.Append("VALUE;");
            iMetaData.Append(lDataCell.getBaseValueType().getName() + System.Environment.NewLine);
            mHeader.Add(iStructureMember.getName() + "_VALUE", iStructureMember.getText());
            if ((lDataCell.isBaseValueCurrencyAware()||lDataCell.isBaseValueUnitAware()) & iWithAdditionUnitCharColumn)
            {
                iMetaData.Append("KEYFIGURE;");
                iMetaData.Append(iStructureMember.getName() + ";");
                iMetaData.Append(iStructureMember.getText() + ";");
                iMetaData.Append(mFieldCounter++);
                iMetaData.Append(";"); // Reference Char
                iMetaData.Append(";");
                // Currency wins when a cell is both currency- and unit-aware.
                if (lDataCell.isBaseValueCurrencyAware())
                {
                    iMetaData.Append("CURRENCY;");
                }
                else
                {
                    iMetaData.Append("UNIT;");
                }
                iMetaData.Append("STRING" + System.Environment.NewLine);
                mHeader.Add(iStructureMember.getName() + "_STRING", iStructureMember.getText());
            }
        }

        /// <summary>
        /// Writes one seven-column line: role, name, text, field number, referenced characteristic,
        /// presentation, and member name value type, then advances mFieldCounter. The referenced
        /// characteristic column holds the base characteristic's name only for attributes.
        /// </summary>
        private void appendMetaData(StringBuilder iMetaData, IInfoObject iCharacteristic, IInfoObject iBaseChar, Presentation iPresentation, bool isCharacteristic)
        {
            if(isCharacteristic){
                iMetaData.Append("CHARACTERISTIC;");
            }
            else{
                iMetaData.Append("ATTRIBUTE;");
            }            
            iMetaData.Append(iCharacteristic.getName() + ";");
            iMetaData.Append(iCharacteristic.getText() + ";");
            iMetaData.Append(mFieldCounter++);
            iMetaData.Append(";");
            if (!isCharacteristic)
            {
                iMetaData.Append(iBaseChar.getName());
            }
            iMetaData.Append(";");
            iMetaData.Append(iPresentation.getName() + ";");
            iMetaData.Append(iCharacteristic.getMemberNameValueType().getName() + System.Environment.NewLine);
        }

        /// <summary>
        /// Tells whether output column iOutputColumn is a key figure value followed by its currency
        /// or unit column, by matching neighbouring keys. For example, keys[4] "AMT_VALUE" and
        /// keys[5] "AMT_STRING" give true, while the last column or a key without _VALUE gives
        /// false. Positions in mHeader's key sequence are compared with output column positions, so
        /// both must follow the same order.
        /// </summary>
        private bool hasReservedUnitColumn(int iOutputColumn)
        {
            string[] keys = mHeader.Keys.ToArray();
            if (iOutputColumn + 1 >= keys.Length || !keys[iOutputColumn].EndsWith("_VALUE"))
            {
                return false;
            }
            string name = keys[iOutputColumn].Substring(0, keys[iOutputColumn].Length - "_VALUE".Length);
            return keys[iOutputColumn + 1] == name + "_STRING";
        }

        /// <summary>
        /// True when any application item of type "Crosstab" has this key; this lookup does not
        /// require the item to be a data provider.
        /// </summary>
        private bool isAOCrosstab(String iCrossTabName)
        {
            CrModelItemDataProvider lItem = null;
            foreach (KeyValuePair<string, CrModelItem> entry in CrSession.Instance.ActiveApplication.ItemManager.Items)
            {
                if (entry.Value.GetObjectType() != "Crosstab" || entry.Value.Key.Value.ToString() != iCrossTabName)
                {
                    continue;
                }
                lItem = entry.Value as CrModelItemDataProvider;
                break;
            }
            if (lItem == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Assembles the final text: a metadata block holding the role-support section (role
        /// header, then the lines from getcolumnDescrByCrossTab) and the format-settings section,
        /// followed directly by the result set CSV. A null argument is concatenated as empty text.
        /// </summary>
        private String getCSVWithMetadata(String iColDescription, String iResultSet){
            String fileWithMetaData;
            String startMetaData_;
            String beginRole_;
            String roleHeader;
            String endRole_;
            String beginFormat;
            String formatSettings;
            String endFormat;
            String endMetaData;

            startMetaData_ = "<<BEGIN OF METADATA>>" + System.Environment.NewLine;
            beginRole_ = "<<BEGIN OF ROLESUPPORT>>" + System.Environment.NewLine;
            roleHeader = "Role;Name;Description;Field;Referenced Characteristic;Presentation;Data Types" + System.Environment.NewLine;
            endRole_ = "<<END OF ROLESUPPORT>>" + System.Environment.NewLine;
            beginFormat = "<<BEGIN OF FORMAT SETTINGS>>" + System.Environment.NewLine;
            formatSettings = "TYPE;VALUE" + System.Environment.NewLine;
            // The format settings are constants; they are not read from the result set or the
            // current culture.
            formatSettings = formatSettings + "GROUP SEPERATOR;," + System.Environment.NewLine;
            formatSettings = formatSettings + "DATE SEPERATOR;/" + System.Environment.NewLine;
            formatSettings = formatSettings + "DECIMAL SEPERATOR;." + System.Environment.NewLine;
            formatSettings = formatSettings + "STANDARD TIMEZONE;GMT" + System.Environment.NewLine;
            formatSettings = formatSettings + "STANDARD CURRENCY;$" + System.Environment.NewLine;
            endFormat = "<<END OF FORMAT SETTINGS>>" + System.Environment.NewLine;
            endMetaData = "<<END OF METADATA>>" + System.Environment.NewLine;

            fileWithMetaData = startMetaData_ + beginRole_ + roleHeader + iColDescription + endRole_ + beginFormat + formatSettings + endFormat + endMetaData + iResultSet;

            return fileWithMetaData;
        }

        
    }
}
