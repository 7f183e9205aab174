/*
 * Exports a query view to CSV files: an optional state XML, a metadata file, a data file and one
 * file per active hierarchy. Hierarchies can also be exported on their own. exportQuery validates
 * the view with supportsExport and saves its state. It then rewrites the view by flattening
 * hierarchies, placing exported characteristics on the rows or columns axes and turning off zero
 * suppression, writes the files, and restores the saved state. Writing the metadata fills the
 * metaData list with one column name per role line, and writeData uses that list as its header and
 * row width, so the metadata must be written first. Each file raises BEFORE_FILE_CREATION and
 * AFTER_FILE_EXPORT through the event helper created in initialization.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.@base.service.localization;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.shared;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.parameter;

namespace dramevel.ip.bi.bicsmodules.export.impl
{
    /// <summary>
    /// The export mode shapes the output. QueryView keeps only drill-axis characteristics. Cube
    /// also drops selections and conditions and adds every attribute. CustomParameter adds those
    /// non-drill characteristics that are named in a free-axis custom parameter.
    /// </summary>
    public class CSVExporterService : BaseService, ICSVExporterService, IService, ISessionBoundObject, IEventSource
    {
        /// <summary>
        /// Header rows of the metadata sections; the field order here must match the order in which
        /// writeRole and writeKeyFigure write their values.
        /// </summary>
        private static string[] ROLE_SUPPORT_HEADER_LINE = new string[] { "Role", "Name", "Description", "Field", "Referenced Characteristic", "Presentation", "Data Type", "Aggregation Mode" };
        private static string[] FORMAT_SETTINGS_HEADER_LINE = new string[] { "TYPE", "VALUE" };
        private static string[] HIERARCHY_SUPPORT_HEADER_LINE = new string[] { "Type", "Name", "Reference Characteristic" };
        private static string[] HIERARCHY_LEVEL_HEADER_LINE = new string[] { "Number", "Description" };
        private static string[] HIERARCHY_NODE_TYPE_HEADER_LINE = new string[] { "Name", "Description", "Field", "Presentation", "Data Type" };

        /// <summary>
        /// Presentations that DisplayMode.All may add to a result set; filled once by the static
        /// constructor.
        /// </summary>
        private static java.util.List SUPPORTED_CSV_PRESENTATIONS;
        /// <summary>
        /// Created in initialization; every raiseEvent and listener call goes through it, so
        /// initialization must run before any export or registration.
        /// </summary>
        private IEventSourceHelperBase eventSourceHelper;

        /// <summary>
        /// Column names in output order, appended by writeRole and writeKeyFigure while the
        /// metadata file is written and read by writeData as the data header and row width; reset
        /// for each export by initializeExport.
        /// </summary>
        private java.util.List metaData;

        /// <summary>
        /// Written into the PROPERTIES section of the metadata file.
        /// </summary>
        private const int VERSION = 1;

        private void log(string message)
        {
            // Wraps the raw text in the EMPTY_MESSAGE localizable text so it can go through the
            // localized logger at DEBUG level.
            ILocalizableText localizableText = this.getApplication().getLocalizationService().getLocalizableText(typeof(CSVExporterService), "EMPTY_MESSAGE", new object[] { message });
            this.getApplication().getLoggingLocation().log(dramevel.ip.bi.@base.service.logging.Severity.DEBUG, localizableText);
        }
        /// <summary>
        /// Replaces every slash with an underscore, then strips a leading run of characters that
        /// file systems reject: one optional character from the set that includes the dot, then any
        /// number from the set without it. For example ":*abc" becomes "abc", and "..x" becomes
        /// ".x" because only the first dot is removed. A name that is empty after this throws
        /// IllegalStateException.
        /// </summary>
        private string getValidFileName(string fileName)
        {
            string str = Regex.Replace(fileName, "/", "_");
            str = Regex.Replace(str, "^[.\\\\/:*?\"<>|]?[\\\\/:*?\"<>|]*", "");
            if (str.Length == 0)
                throw new java.lang.IllegalStateException("File Name " + fileName + " results in a empty fileName!");
            return str;
        }

        protected internal virtual java.io.File createCsvFile(string fileName, string directory)
        {
            // The path is built by plain concatenation, so the directory must already end with a
            // separator: directory "out/" and name "Q1" give "out/Q1.csv". Listeners see the path
            // before any filesystem change.
            string filePath = directory + fileName + ".csv";
            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(ICSVExporterService.BEFORE_FILE_CREATION, (object)filePath);

            java.io.File file = new java.io.File(filePath);
            file.mkdirs();
            // Whatever already exists at the path is logged and deleted, so no earlier export
            // remains under that name.
            if (file.exists())
            {
                this.log("File " + fileName + " will be overriden");
                file.delete();
            }
            return file;
        }

        private CSVBuilder createCsvWriter(java.io.File file)
        {
            // Opens a UTF-8 writer over the file; an IOException is rethrown unchecked as
            // BicsBaseRuntimeException, so callers never receive a half-made builder.
            try
            {
                return new CSVBuilder(new SafeWriter(new java.io.OutputStreamWriter(new java.io.FileOutputStream(file), java.nio.charset.Charset.forName("UTF-8"))));
            }
            catch (java.io.IOException e)
            {
                throw new BicsBaseRuntimeException(e); // must be of type Exception
            }
        }

        /// <summary>
        /// Reports STRING unless the presentation is KEY and the member name value type is not
        /// numeric, in which case that type's name is reported. So a numeric key and any text
        /// presentation both yield STRING.
        /// </summary>
        private string getValueType(IInfoObject io, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
        {
            var valueType = dramevel.ip.bi.@base.application.@base.ValueType.STRING;
            if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY)
            {
                var memberNameValueType = io.getMemberNameValueType();
                if (!memberNameValueType.isNumber())
                    valueType = memberNameValueType;
            }
            return valueType.getName();
        }

        /// <summary>
        /// Writes one row per member in depth-first order: level, node type, name and text. The
        /// name stands in for the text when the text is null or empty.
        /// </summary>
        private void writeHierarchyMember(CSVBuilder builder, int level, ICharacteristicMember member)
        {
            if (member.getType().isNode())
            {
                INode node = member.getNode();
                // A node carries its own level number, and that number is passed to its children
                // so that leaves below it are written one level deeper.
                int nodeLevel = node.getLevel().getLevelNumber();
                builder.write(nodeLevel.ToString());
                builder.write(node.getNodeType().getName());
                builder.write(member.getName());
                string memberText = member.getText();
                if (memberText == null || memberText.Length == 0)
                    memberText = member.getName();
                builder.writeLine(memberText);
                var nodeMembers = node.getChildren();
                for (java.util.Iterator it = nodeMembers.iterator(); it.hasNext(); )
                {
                    ICharacteristicMember nodeMember = (ICharacteristicMember)it.next();
                    this.writeHierarchyMember(builder, nodeLevel, nodeMember);
                }
            }
            else
            {
                // Leaves have no node type, so the second field is empty and the level is the
                // parent's plus one. A leaf directly among the roots (level 0) gets 1, and a leaf
                // under a level 2 node gets 3.
                builder.write((level + 1).ToString());
                builder.write("");
                builder.write(member.getName());
                string memberText = member.getText();
                if (memberText == null || memberText.Length == 0)
                    memberText = member.getName();
                builder.writeLine(memberText);
            }
        }
        /// <summary>
        /// Runs the checks in a fixed order and returns false on the first failure: variables,
        /// structure count, active hierarchies, hierarchical axes, empty drill-down. A user message
        /// is added only when withMessage is true. The variable check can submit variables, so the
        /// call can change the query view.
        /// </summary>
        public virtual bool supportsExport(IQueryView queryView, ICSVQueryViewExportConfiguration configuration, bool withMessage)
        {
            if (queryView.hasVariables() && !queryView.getVariableProcessor().isSubmitted())
            {
                // Unsubmitted variables are checked and then submitted here; the export fails if
                // either step reports false.
                if (!queryView.getVariableProcessor().checkValues() || !queryView.getVariableProcessor().submitVariables())
                {
                    if (withMessage) this.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(CSVExporterService), "VARIABLE_INPUT_REQUIRED", new object[] { queryView.getName() });
                    return false;
                }
            }

            // hasDrillStructure is reused as a plain flag throughout this method; at this point 1
            // means the structure check has passed.
            int hasDrillStructure = queryView.countStructures() == 1 ? 1 : 0;
            // Zero or several structures pass only in QueryView mode, and only when the first
            // structure not on a drill axis is restricted to single members; getDataCell needs
            // that single member to pick one data cell per key figure. With zero structures the
            // loop finds nothing and the check fails.
            if (queryView.countStructures() != 1)
            {
                hasDrillStructure = 0;
                if (configuration.getExportMode() == ICSVExportConfiguration.ExportMode.QueryView)
                {
                    for (java.util.Iterator it = ((java.util.List)queryView.getStructures()).iterator(); it.hasNext(); )
                    {
                        ICharacteristic structure = (ICharacteristic)it.next();
                        if (((IQvStructure)structure).getAxis().getAxisName().isDrillAxis())
                            continue;
                        hasDrillStructure = ((IComponent)structure.getSelectionState()).isOnlySingleMembersSelection(false) ? 1 : 0;
                        break;
                    }
                }
                if (hasDrillStructure == 0)
                {
                    if (withMessage) this.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(CSVExporterService), "TWO_STRUCTURES", new object[] { queryView.getName() });
                    return false;
                }
            }
            for (java.util.Iterator it = queryView.getCharacteristicsForDrillDown().iterator(); it.hasNext(); )
            {
                IQvCharacteristic qvc = (IQvCharacteristic)it.next();
                // A characteristic with an active hierarchy is allowed only if it supports flat
                // mode, because modifyQueryView removes the hierarchy for the data export.
                if (qvc.getHierarchy() != null && qvc.getHierarchy().isActive() && !qvc.supportsFlatMode())
                {
                    if (withMessage) this.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(CSVExporterService), "HIERARCHY_ACTIVE", new object[] { queryView.getName(), qvc.getText() + " (" + qvc.getName() + ")" });
                    return false;
                }
            }

            for (java.util.Iterator it = queryView.getAxesExt().iterator(); it.hasNext(); )
            {
                IQvAxis qva = (IQvAxis)it.next();
                // Any axis in hierarchy mode rules out the export, whatever its characteristics
                // are.
                if (qva.isHierarchyActive())
                {
                    if (withMessage) this.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(CSVExporterService), "AXIS_HIERARCHY_ACTIVE", new object[] { queryView.getName() });
                    return false;
                }
            }

            // From here the flag has the reverse sense: 1 reports that nothing would be exported.
            // In QueryView mode that means the rows and columns axes hold no characteristics; in
            // the other modes it means there is no characteristic to drill down.
            if (configuration.getExportMode() == ICSVExportConfiguration.ExportMode.QueryView)
                hasDrillStructure = !((java.util.List)queryView.getRowsAxis().getCharacteristics()).isEmpty() || !((java.util.List)queryView.getColumnsAxis().getCharacteristics()).isEmpty() ? 0 : 1; // no drill characteristics in mode query view!
            else
                hasDrillStructure = queryView.getCharacteristicsForDrillDown().isEmpty() ? 1 : 0;

            if (hasDrillStructure == 1)
            {
                if (withMessage) this.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(CSVExporterService), "EMPTY_DRILL_DOWN", new object[] { queryView.getName() });
                return false;
            }

            return true;
        }

        public override bool isApplicable()
        {
            return true;
        }

        private void initializeExport()
        {
            // Gives each export a fresh column list, so names from an earlier run never reach the
            // new header.
            this.metaData = new java.util.ArrayList();
        }

        /// <summary>
        /// <para>Manipulates the {@link IQueryView} before the state XML is written.</para>
        /// <para>Active hierarchies of exported characteristics get the default node alignment.</para>
        /// </summary>
        private void modifyBeforeStateXml(IQueryView queryView, ICSVQueryViewExportConfiguration configuration)
        {
            for (java.util.Iterator it = queryView.getCharacteristicsForDrillDown().iterator(); it.hasNext(); )
            {
                IQvCharacteristic q = (IQvCharacteristic)it.next();
                // isCharacteristicExported moves excluded characteristics to the free axis, so
                // that move already shows in the state XML written after this method.
                if (!this.isCharacteristicExported(q, configuration))
                    continue;
                if (!q.isHierarchyAssigned())
                    continue;
                var qvHierarchy = q.getHierarchy();
                if (qvHierarchy.isActive())
                    if (qvHierarchy.getNodeAlignment() != dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.DEFAULT)
                        qvHierarchy.setNodeAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.DEFAULT);
            }
        }

        private void exportStateXml(IQueryView queryView, ICSVQueryViewExportConfiguration configuration, ExportResult exportResult)
        {
            // Does nothing unless the configuration asks for a state XML; otherwise the written
            // file is added to the result and announced to listeners.
            if (!configuration.isWithStateXml())
                return;

            java.io.File stateXmlFile = this.writeStateXml(configuration, queryView);
            ExportFile exportFile = new ExportFile(IExportFile.FileType.StateXML, stateXmlFile);
            exportResult.getExportedFiles().add(exportFile);
            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(ICSVExporterService.AFTER_FILE_EXPORT, (object)exportFile);
        }

        private void modifyQueryView(IQueryView queryView, ICSVQueryViewExportConfiguration configuration)
        {
            // Cube mode drops all selections so that the whole cube is read; its conditions are
            // cleared at the end of this method for the same reason.
            if (configuration.getExportMode() == ICSVExportConfiguration.ExportMode.Cube)
                queryView.getSelectionState().getCartesianProduct().getComponents().clear();

            for (java.util.Iterator it = queryView.getCharacteristicsForDrillDown().iterator(); it.hasNext(); )
            {
                IQvCharacteristic qvc = (IQvCharacteristic)it.next();
                if (!this.isCharacteristicExported(qvc, configuration))
                    continue;

                // An active hierarchy is recorded in the configuration and then removed, so the
                // data file holds flat members and writeHierarchies can later export each
                // hierarchy to its own file.
                if (qvc.isHierarchyAssigned())
                {
                    var qvHierarchy = qvc.getHierarchy();
                    if (qvHierarchy.isActive())
                    {
                        configuration.getExportedHierarchies(qvc).add(qvHierarchy.getMdHierarchy());
                        ((ICharacteristic)qvc).setHierarchy((IMdHierarchy)null);
                    }
                }
                qvc.setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN);
                // Cube mode exports every attribute of the characteristic, not only the attributes
                // already in the result set.
                if (configuration.getExportMode() == ICSVExportConfiguration.ExportMode.Cube)
                    for (java.util.Iterator attributeIt = qvc.getAttributes().iterator(); attributeIt.hasNext(); )
                    {
                        IAttribute attribute = (IAttribute)attributeIt.next();
                        qvc.getResultSetAttributes().add((IQvAttribute)attribute);
                    }
                // Attributes are set up before the characteristic itself, and both use the
                // configured display mode.
                for (java.util.Iterator attributeIt = ((java.util.List)qvc.getResultSetAttributes()).iterator(); attributeIt.hasNext(); )
                {
                    IAttribute attribute = (IAttribute)attributeIt.next();
                    this.setupResultSetPresentations((IQvInfoObject)attribute, configuration.getDisplayMode());
                }

                this.setupResultSetPresentations(qvc, configuration.getDisplayMode());
                // Plain characteristics go to the rows and structures go to the columns, so every
                // exported characteristic ends up in the grid that writeData reads.
                if (!qvc.isStructure())
                    queryView.getRowsAxis().getCharacteristics().add(qvc);
                else
                    queryView.getColumnsAxis().getCharacteristics().add(qvc);
            }

            // With exactly one structure, it is placed on the columns, which gives the grid one
            // data column per key figure.
            if (queryView.countStructures() == 1)
                queryView.getColumnsAxis().getCharacteristics().add(queryView.getStructure(0));

            // Zero suppression is turned off on both axes so that rows and columns holding only
            // zeros stay in the export.
            queryView.getRowsAxis().setZeroTupleSuppressionMode(dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.NONE);
            queryView.getColumnsAxis().setZeroTupleSuppressionMode(dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.NONE);
            if (configuration.getExportMode() == ICSVExportConfiguration.ExportMode.Cube)
                queryView.getConditions().clear();
        }

        /// <summary>
        /// Writes &lt;name&gt;_metadata.csv with properties, roles, format settings and, when the
        /// configuration recorded any, hierarchies. The role section fills metaData from the result
        /// set of the reshaped view, so this must run after modifyQueryView and before
        /// exportDataFile. The configuration is cast to CSVQueryViewExportConfiguration to read the
        /// hierarchy map, which is returned for writeHierarchies.
        /// </summary>
        private java.util.Map exportMetaDataFile(IQueryView queryView, ICSVQueryViewExportConfiguration configuration, ExportResult exportResult)
        {
            string fileName = this.getFileName(queryView, configuration);
            java.io.File file = this.createCsvFile(fileName + "_metadata", configuration.getDirectory());

            ExportFile exportFile = new ExportFile(IExportFile.FileType.MetaData, file);
            exportResult.getExportedFiles().add(exportFile);

            CSVBuilder builder = this.createCsvWriter(file);

            builder.writeLine("<<BEGIN OF METADATA>>");

            this.writeProperties(builder, queryView);
            this.writeRoleSupport(builder, queryView.getResultSet(), configuration);
            this.writeFormattingSettings(builder, queryView);
            java.util.Map exportedHierarchies = ((CSVQueryViewExportConfiguration)configuration).getExportedHierarchies();
            if (exportedHierarchies != null && !exportedHierarchies.isEmpty())
                this.writeHierarchySupport(builder, exportedHierarchies);

            builder.writeLine("<<END OF METADATA>>");
            builder.close();

            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(ICSVExporterService.AFTER_FILE_EXPORT, (object)exportFile);
            this.log("CSV Meta Data written to file " + file.getAbsolutePath());
            return exportedHierarchies;
        }

        /// <summary>
        /// Returns false for any error state and for a size-limit breach, after adding a user
        /// message in both cases; every other state passes.
        /// </summary>
        private bool checkResultSet(IResultSet resultSet)
        {
            dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State state = resultSet.getState();

            if (state.isErrorState())
            {
                this.log("Result Set Error " + resultSet.getState().getText(this.getApplication().getLocalizationService()));
                this.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(SharedText), "no_data_available_long_txt");
                return false;
            }
            if (state == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED)
            {
                long resultSetSizeLimitResolved = resultSet.getQueryView().getResultSetSizeLimitResolved();
                long resultSetSize = resultSet.getResultSetSize();
                string message;
                // With a reported size of zero the message without numbers is used. Otherwise the
                // message carries both the size and the resolved limit, for example 250000 against
                // 100000.
                if (resultSetSize == 0L)
                {
                    message = this.getApplication().getLocalizationService().getLocalizedString(typeof(SharedText), "too_much_data_selected");
                    this.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(SharedText), "too_much_data_selected");
                }
                else
                {
                    message = this.getApplication().getLocalizationService().getLocalizedString(typeof(SharedText), "too_much_data_selected3", new object[] { java.lang.Long.ToString(resultSetSize), java.lang.Long.ToString(resultSetSizeLimitResolved) });
                    this.getApplication().getMessageManagerBase().addMessage(Level.ERROR, typeof(SharedText), "too_much_data_selected3", new object[] { java.lang.Long.ToString(resultSetSize), java.lang.Long.ToString(resultSetSizeLimitResolved) });
                }
                this.log(message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes &lt;name&gt;.csv from the result set. It depends on metaData having been filled
        /// by exportMetaDataFile and returns the number of data rows, header excluded.
        /// </summary>
        private int exportDataFile(ICSVQueryViewExportConfiguration configuration, ExportResult exportResult, IResultSet resultSet)
        {
            string fileName = this.getFileName(resultSet.getQueryView(), configuration);
            java.io.File file = this.createCsvFile(fileName, configuration.getDirectory());

            ExportFile exportFile = new ExportFile(IExportFile.FileType.Data, file);
            exportResult.getExportedFiles().add(exportFile);

            CSVBuilder builder = this.createCsvWriter(file);
            int dataRowCount = this.writeData(builder, resultSet);
            builder.close();
            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(ICSVExporterService.AFTER_FILE_EXPORT, (object)exportFile);
            this.log("CSV Data written to file " + file.getAbsolutePath());

            return dataRowCount;
        }

        /// <summary>
        /// Creates a default object for the hierarchy export. Change the export settings on the returned object, if required.
        /// </summary>
        public virtual CSVHierarchyExportConfiguration createHierarchyExportConfiguration()
        {
            return new CSVHierarchyExportConfiguration();
        }
        /// <summary>
        /// The configured file name takes priority over the query view name. Either one is cleaned
        /// by getValidFileName, so a name made only of rejected characters throws.
        /// </summary>
        private string getFileName(IQueryView queryView, ICSVQueryViewExportConfiguration configuration)
        {
            string str;
            if (configuration.getFileName() != null)
                str = configuration.getFileName();
            else
                str = queryView.getName();
            str = this.getValidFileName(str);
            return str;
        }

        /// <summary>
        /// Exports each recorded hierarchy by assigning it to its characteristic for the duration
        /// of exportHierarchy and removing it again afterwards. Null entries are skipped, a
        /// hierarchy that cannot be assigned produces a warning instead of a file, and files from
        /// an unsuccessful export are left out. Null or empty input returns an empty list.
        /// </summary>
        private java.util.List writeHierarchies(java.util.Map hierarchies, CSVHierarchyExportConfiguration configuration)
        {
            if (hierarchies == null || hierarchies.isEmpty())
                return java.util.Collections.emptyList();

            java.util.ArrayList resultFiles = new java.util.ArrayList(hierarchies.size());
            for (java.util.Iterator it = hierarchies.entrySet().iterator(); it.hasNext(); )
            {
                java.util.MapEntry mapEntry = (java.util.MapEntry)it.next();
                ICharacteristic characteristic = (ICharacteristic)mapEntry.getKey();
                for (java.util.Iterator jt = ((java.util.List)mapEntry.getValue()).iterator(); jt.hasNext(); )
                {
                    IMdHierarchy exportedHierarchy = (IMdHierarchy)jt.next();
                    if (exportedHierarchy == null)
                        continue;
                    characteristic.setHierarchy(exportedHierarchy);
                    // Whether the assignment worked is checked by reading it back; if it did not,
                    // a warning names both the characteristic and the hierarchy.
                    if (!characteristic.isHierarchyAssigned())
                    {
                        this.getApplication().getMessageManagerBase().addMessage(Level.WARNING, typeof(CSVExporterService), "HIERARCHY_NOT_FOUND", new object[] { characteristic.getName(), exportedHierarchy.getName() });
                        continue;
                    }
                    ExportResult hierarchyExportResult = this.exportHierarchy(characteristic.getHierarchy(), configuration);
                    if (hierarchyExportResult.isSuccessful())
                        ((java.util.List)resultFiles).addAll((java.util.Collection)hierarchyExportResult.getExportedFiles());
                    // Removing the hierarchy leaves the characteristic flat again, the way
                    // modifyQueryView left it.
                    characteristic.setHierarchy((IMdHierarchy)null);
                }
            }
            return resultFiles;
        }

        /// <summary>
        /// <para>Checks whether the {@link IQvCharacteristic} is exported.</para>
        /// <para>Excluded characteristics are moved to the free axis and are not exported.</para>
        /// <para>Characteristics which are not on a drill axis aren't exported in query-view mode.
        /// If the mode is "CustomParameter" only these characteristics will be exported which are defined in the backgroundFilter as a parameter.</para>
        /// </summary>
        private bool isCharacteristicExported(IQvCharacteristic qvCharacteristic, ICSVQueryViewExportConfiguration configuration)
        {
            // Excluding has a side effect: the characteristic is moved to the free axis even
            // though the call only asks a question, so every caller, modifyBeforeStateXml
            // included, changes the query view.
            if (configuration.getExcludedCharacteristics().contains(qvCharacteristic))
            {
                qvCharacteristic.getQueryView().getFreeAxis().getCharacteristics().add(qvCharacteristic);
                return false;
            }
            // Characteristics on a drill axis are always exported. Others depend on the mode, and
            // in Cube mode they are exported too.
            if (!qvCharacteristic.getAxis().getAxisName().isDrillAxis())
            {
                if (configuration.getExportMode() == ICSVExportConfiguration.ExportMode.QueryView)
                    return false;
                else if (configuration.getExportMode() == ICSVExportConfiguration.ExportMode.CustomParameter)
                    return isCharacteristicInBackgroundFilter(qvCharacteristic, configuration);
            }
            return true;
        }

        /// <summary>
        /// Reads the result through a validation grid model, skips the leading header rows, and
        /// writes the metaData names as a header followed by one line per grid row. The output
        /// column k advances once per grid column and once more after a data cell with a currency
        /// or unit, which matches the extra role line that writeKeyFigure writes.
        /// </summary>
        private int writeData(CSVBuilder builder, IResultSet resultSet)
        {
            IRsValidationGridModel validationModel = (IRsValidationGridModel)IRsValidationGridModel.FACTORY.instantiateObject(resultSet.getQueryView().getSessionAnchor());
            validationModel.setup(resultSet, false);

            IStatisticEvent writeStat = this.getApplication().getStatisticManager().startProfilingEvent("Write Query Data");
            int columnCount = validationModel.getColumnCount();
            int rowCount = validationModel.getRowCount();
            int dataOffset = 0;
            // With no rows-axis objects the data begins at the first data cell in column 0;
            // otherwise it begins at the first axis member in column 0. If neither is found,
            // dataOffset equals rowCount and only the header is written.
            if (validationModel.getRowsAxisObjects().Length == 0)
            {
                // Find first data cell.
                for (; dataOffset < rowCount; dataOffset++)
                {
                    if (validationModel.getValueAt(0, dataOffset) is IRsDataCell)
                        break;
                }
            }
            else
            {
                // Find first axis member.
                for (; dataOffset < rowCount; dataOffset++)
                {
                    if (validationModel.getValueAt(0, dataOffset) is IRsValidationAxisObjectMember)
                        break;
                }
            }

            // The header is the list of role names, so a characteristic with two presentations
            // appears in it twice.
            builder.writeLine((string[])this.metaData.toArray(new string[this.metaData.size()]));
            // initialize data array with final size
            string[][] data = new string[rowCount - dataOffset][];
            for (int row = 0; row < data.Length; row++)
                data[row] = new string[this.metaData.size()];
            // Rows are collected in memory first instead of being streamed, because an empty
            // member cell may need the value already stored for the row above.
            for (int i = dataOffset; i < rowCount; i++)
            {
                int k = 0;
                for (int j = 0; j < columnCount; j++)
                {
                    var valueAt = validationModel.getValueAt(j, i);
                    if (valueAt is IRsDataCell)
                    {
                        IRsDataCell dataCell = (IRsDataCell)valueAt;
                        data[i - dataOffset][k] = dataCell.getValueString();
                        var currencyUnit = dataCell.getCurrencyUnit();
                        // The currency or unit goes in the next column: the value lands in k, its
                        // formatted currency in k+1, and the k++ after the branch moves past both.
                        if (currencyUnit.hasCurrency() || currencyUnit.hasUnit() || dataCell.getDataCell().isBaseValueCurrencyAware())
                            data[i - dataOffset][++k] = dataCell.getCurrencyUnit().getFormatted();
                    }
                    else
                    {
                        string s = validationModel.getStringAt(k, i);
                        bool writeFilledStringCell = true;
                        // An empty member cell below the first data row is filled from the row
                        // above when both rows hold the same tuple element for that
                        // characteristic, so repeated members the grid leaves blank are written in
                        // full. For an attribute, the element is looked up through its containing
                        // characteristic.
                        if (s.Length == 0 && ((i - dataOffset) > 0) && valueAt is IRsValidationAxisObjectMember)
                        {
                            IRsValidationAxisObjectMember member = (IRsValidationAxisObjectMember)valueAt;
                            IQvCharacteristic characteristic = null;

                            if (member.getAxisObject().getInfoObject() is IQvCharacteristic)
                                characteristic = (IQvCharacteristic)member.getAxisObject().getInfoObject();
                            else if (member.getAxisObject().getInfoObject() is IQvAttribute)
                                characteristic = (IQvCharacteristic)((IQvAttribute)member.getAxisObject().getInfoObject()).getAttributeContainer();

                            IRsAxisTupleElement element = member.getTuple().getElement(characteristic);

                            var previousElement = validationModel.getValueAt(j, (i - 1));
                            if (previousElement is IRsValidationAxisObjectMember)
                            {
                                IRsValidationAxisObjectMember previousMember = (IRsValidationAxisObjectMember)previousElement;
                                if (element.Equals(previousMember.getTuple().getElement(characteristic)))
                                {
                                    data[i - dataOffset][k] = data[i - dataOffset - 1][k];
                                    writeFilledStringCell = false;
                                }
                            }
                        }
                        // In every other case the grid's string is kept as it is, even when empty.
                        if (writeFilledStringCell)
                            data[i - dataOffset][k] = s;
                    }
                    k++;
                }
            }
            // Rows are written only after the whole grid has been read; the returned count
            // excludes the header line.
            foreach (String[] split in data)
                builder.writeLine(split);

            this.getApplication().getStatisticManager().endEvent(writeStat);
            return data.Length;
        }

        private void writeProperties(CSVBuilder builder, IQueryView queryView)
        {
            // The PROPERTIES block holds the query view text as DESCRIPTION and the format
            // VERSION.
            builder.writeLine("<<BEGIN OF PROPERTIES>>");
            builder.write("DESCRIPTION");
            builder.writeLine(queryView.getText());

            builder.write("VERSION");
            builder.writeLine(java.lang.Integer.ToString(VERSION));

            builder.writeLine("<<END OF PROPERTIES>>");
        }

        private void writeRoleSupport(CSVBuilder builder, IResultSet resultSetObj, ICSVQueryViewExportConfiguration configuration)
        {
            // Writes one role line per exported column and numbers the columns from 1 in output
            // order. For each row-axis characteristic that is not excluded, it writes its
            // presentations, then the presentations of each result-set attribute, then the key
            // figures of the visible structure. For example, a characteristic with KEY and TEXT,
            // one attribute with KEY and one currency-aware key figure give columns 1 to 5.
            // metaData then holds the characteristic name twice, the attribute once and the key
            // figure twice.
            builder.writeLine("<<BEGIN OF ROLESUPPORT>>");
            builder.writeLine(ROLE_SUPPORT_HEADER_LINE);

            IRsAxis rsRows = resultSetObj.getRowsAxis();
            int col = 1;

            // write characteristics
            for (java.util.Iterator it = ((java.util.List)rsRows.getAxis().getCharacteristics()).iterator(); it.hasNext(); )
            {
                IQvCharacteristic next = (IQvCharacteristic)it.next();
                if (configuration.getExcludedCharacteristics().contains(next))
                    continue;
                for (java.util.Iterator presentationsIt = ((java.util.List)next.getResultSetPresentations()).iterator(); presentationsIt.hasNext(); )
                {
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)presentationsIt.next();
                    this.writeRole(builder, next, presentation, col++);
                }
                for (java.util.Iterator it2 = ((java.util.List)next.getResultSetAttributes()).iterator(); it2.hasNext(); )
                {
                    IQvAttribute attr = (IQvAttribute)it2.next();
                    for (java.util.Iterator it3 = ((java.util.List)attr.getResultSetPresentations()).iterator(); it3.hasNext(); )
                    {
                        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation2 = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)it3.next();
                        this.writeRole(builder, attr, presentation2, col++);
                    }
                }
            }

            // write key figures
            IQvStructure visibleStructure = this.getVisibleStructure(resultSetObj.getQueryView());
            // Key figures come from the structure chosen by getVisibleStructure; with no
            // structure, only characteristic columns are described.
            if (visibleStructure != null)
            {
                for (java.util.Iterator it = ((IInfoObjectMemberAccessor)visibleStructure).getMembers().iterator(); it.hasNext(); )
                {
                    IInfoObjectMember memberObj = (IInfoObjectMember)it.next();
                    IQvStructureMember keyFigure = (IQvStructureMember)memberObj;
                    col = this.writeKeyFigure(builder, keyFigure, col);
                }
            }
            builder.writeLine("<<END OF ROLESUPPORT>>");
        }

        private void writeFormattingSettings(CSVBuilder builder, IQueryView queryView)
        {
            // Separators and the time zone come from the query view's application, while the date
            // formats come from this service's application properties.
            builder.writeLine("<<BEGIN OF FORMAT SETTINGS>>");
            builder.writeLine(FORMAT_SETTINGS_HEADER_LINE);

            builder.write("GROUP SEPARATOR");
            builder.writeLine(java.lang.Character.ToString(queryView.getApplication().getSettings().getNumberGroupingChar()));
            builder.write("DECIMAL SEPARATOR");
            builder.writeLine(java.lang.Character.ToString(queryView.getApplication().getSettings().getNumberDecimalChar()));
            string dateFormatMask = this.getApplication().getProperties().getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DATE_FORMAT_MASK);
            // The date formats are written only when a date mask is set; the date-time format is
            // the date mask, a space and the time mask.
            if (dateFormatMask != null)
            {
                builder.writeLine(new string[] { "DATE FORMAT", dateFormatMask });
                string dateTimeFormat = dateFormatMask + " " + this.getApplication().getProperties().getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_TIME_FORMAT_MASK, (string)null);
                builder.writeLine(new string[] { "DATE TIME FORMAT", dateTimeFormat });
            }
            builder.write("STANDARD TIMEZONE");
            builder.writeLine(queryView.getApplication().getTimeZone().getID());

            builder.writeLine("<<END OF FORMAT SETTINGS>>");
        }

        private void writeHierarchySupport(CSVBuilder builder, java.util.Map exportedHierarchies)
        {
            // Writes one CUSTOM line per non-null recorded hierarchy: the hierarchy name cleaned
            // with the file-name rule, then the characteristic it belongs to.
            builder.writeLine("<<BEGIN OF HIERARCHIES>>");
            builder.writeLine(HIERARCHY_SUPPORT_HEADER_LINE);

            for (java.util.Iterator it = exportedHierarchies.entrySet().iterator(); it.hasNext(); )
            {
                java.util.MapEntry entry = (java.util.MapEntry)it.next();
                for (java.util.Iterator it2 = ((java.util.List)entry.getValue()).iterator(); it2.hasNext(); )
                {
                    IMdHierarchy hierarchy = (IMdHierarchy)it2.next();
                    if (hierarchy == null) continue;
                    builder.write("CUSTOM");
                    builder.write(this.getValidFileName(hierarchy.getName()));
                    builder.writeLine(((ICharacteristic)entry.getKey()).getName());
                }
            }
            builder.writeLine("<<END OF HIERARCHIES>>");
        }

        private java.io.File writeStateXml(ICSVQueryViewExportConfiguration configuration, IQueryView queryView)
        {
            IStatisticEvent stateXmlStat = this.getApplication().getStatisticManager().startProfilingEvent("Create State Description");

            // Writes <name>_state.xml into the export directory, using the same path concatenation
            // and overwrite handling as createCsvFile.
            string dest = configuration.getDirectory() + this.getFileName(queryView, configuration) + "_state.xml";

            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(ICSVExporterService.BEFORE_FILE_CREATION, (object)dest);

            java.io.File file = new java.io.File(dest);
            file.mkdirs();
            if (file.exists())
            {
                this.log("State XML file will be overwritten");
                file.delete();
            }

            string stateXML = ((IStateSerializer)queryView).getStateXml(8258L);

            // replace key figures with placeholder
            IQvStructure structure = this.getVisibleStructure(queryView);
            if (structure != null)
            {
                string structureName = structure.getName();
                // Brackets are escaped because the name is used as a regular expression pattern: a
                // structure named [S1] becomes the pattern \[S1\].
                if (structureName.Contains("["))
                    structureName = structureName.Replace("[", "\\[");
                if (structureName.Contains("]"))
                    structureName = structureName.Replace("]", "\\]");
                stateXML = Regex.Replace(stateXML, structureName, "KEYFIGURES");
            }

            java.io.OutputStreamWriter osw = null;
            // The writer is closed and the profiling event is ended in finally, so both happen
            // even when writing fails.
            try
            {
                osw = new SafeWriter(new java.io.OutputStreamWriter(new java.io.FileOutputStream(file), java.nio.charset.Charset.forName("UTF-8")));
                osw.write(stateXML);
            }
            catch (java.io.IOException e)
            {
                throw new BicsBaseRuntimeException(e); // must be of type Exception
            }
            finally
            {
                if (osw != null)
                    osw.close();
                this.getApplication().getStatisticManager().endEvent(stateXmlStat);
            }
            return file;
        }

        /// <summary>
        /// Hierarchies are by default as flat-lists in the resulting export files.
        /// To generate hierarchical exports this method is available, which is based on the given configuration object.
        /// </summary>
        /// <param name="hierarchy">Hierarchy to be exported</param>
        /// <param name="configuration">Export configuration</param>
        /// <returns>Export container with all resulting files within a collection object</returns>
        public virtual ExportResult exportHierarchy(IHierarchy hierarchy, ICSVHierarchyExportConfiguration configuration)
        {
            // Null arguments throw; a missing directory is logged and reported as
            // ExportResult.ERROR before the filesystem is touched.
            if (hierarchy == null || configuration == null)
                throw new java.lang.UnsupportedOperationException(); // param should not be null
            if (configuration.getDirectory() == null)
            {
                this.log("Export directory is missing!");
                return ExportResult.ERROR;
            }

            ExportResult exportResult = new ExportResult(true);
            // evaluate file name - based on settings
            string fileName;
            // Without a configured name, the file is named from the prefix and the hierarchy:
            // prefix SALES and hierarchy H1 give SALES_H1_hierarchy, and a null or empty prefix
            // gives H1_hierarchy.
            if (configuration.getFileName() != null)
                fileName = configuration.getFileName();
            else
            {
                fileName = configuration.getFilePrefix();
                if (fileName != null && fileName.Length != 0) fileName += "_";
                fileName += hierarchy.getName() + "_hierarchy";
            }
            fileName = this.getValidFileName(fileName);
            java.io.File file = this.createCsvFile(fileName, configuration.getDirectory());
            ExportFile exportFile = new ExportFile(IExportFile.FileType.Hierarchy, file);
            exportResult.getExportedFiles().add(exportFile);

            CSVBuilder builder = this.createCsvWriter(file);
            builder.writeLine("<<BEGIN OF METADATA>>");
            builder.writeLine("<<BEGIN OF LEVELS>>");
            builder.writeLine(HIERARCHY_LEVEL_HEADER_LINE);

            // The LEVELS block lists each level number with its text.
            IUnmodifiableList levels = hierarchy.getLevels();
            for (java.util.Iterator it = levels.iterator(); it.hasNext(); )
            {
                ILevel level = (ILevel)it.next();
                builder.write(java.lang.Integer.ToString(level.getLevelNumber()));
                builder.writeLine(level.getLevelText());
            }
            builder.writeLine("<<END OF LEVELS>>");
            builder.writeLine("<<BEGIN OF NODE TYPES>>");
            builder.writeLine(HIERARCHY_NODE_TYPE_HEADER_LINE);

            IUnmodifiableList nodeTypes = hierarchy.getNodeTypesExt();
            // For each node type, the member access presentations are reset to KEY and TEXT where
            // the node type has them. One line is written per presentation, with a field number
            // that counts from 1 within that node type.
            for (java.util.Iterator it = nodeTypes.iterator(); it.hasNext(); )
            {
                INodeType nodeType = (INodeType)it.next();
                int i = 1;
                ((IModifiableList)nodeType.getMemberAccessPresentations()).clear();
                if (nodeType.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY))
                    ((IModifiableList)nodeType.getMemberAccessPresentations()).add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
                if (nodeType.getPresentations().contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT))
                    ((IModifiableList)nodeType.getMemberAccessPresentations()).add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);

                for (java.util.Iterator it2 = ((java.util.List)nodeType.getMemberAccessPresentations()).iterator(); it2.hasNext(); )
                {
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)it2.next();
                    builder.write(nodeType.getName());
                    builder.write(nodeType.getText());
                    builder.write(i++.ToString());
                    builder.write(presentation.getName());
                    builder.writeLine(this.getValueType(nodeType, presentation));
                }
            }
            builder.writeLine("<<END OF NODE TYPES>>");

            builder.writeLine("<<END OF METADATA>>");

            hierarchy.getNodes(hierarchy.getMaximumLevel().getLevelNumber());

            // Each root starts the depth-first walk at level 0, so a root that is a leaf is
            // written at level 1.
            IUnmodifiableList hierarchyMembers = hierarchy.getRootNodes();
            for (java.util.Iterator it = hierarchyMembers.iterator(); it.hasNext(); )
            {
                ICharacteristicMember member = (ICharacteristicMember)it.next();
                this.writeHierarchyMember(builder, 0, member);
            }

            builder.close();
            ((IEventSourceHelper)this.eventSourceHelper).raiseEvent(ICSVExporterService.AFTER_FILE_EXPORT, (object)exportFile);

            return exportResult;
        }

        /// <summary>
        /// <para>Creates a default object for the Query View export. Change the export settings on the returned object, if required.</para>
        /// </summary>
        /// <returns>object defining the export settings</returns>
        public virtual CSVQueryViewExportConfiguration createQueryViewExportConfiguration()
        {
            return new CSVQueryViewExportConfiguration();
        }

        /// <summary>
        /// Fixes the presentations that DisplayMode.All may add: KEY, DISPLAY_KEY and the three
        /// text forms.
        /// </summary>
        static CSVExporterService()
        {
            SUPPORTED_CSV_PRESENTATIONS = new java.util.ArrayList();
            SUPPORTED_CSV_PRESENTATIONS.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
            SUPPORTED_CSV_PRESENTATIONS.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
            SUPPORTED_CSV_PRESENTATIONS.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
            SUPPORTED_CSV_PRESENTATIONS.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.SHORT_TEXT);
            SUPPORTED_CSV_PRESENTATIONS.add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.LONG_TEXT);
        }

        public CSVExporterService()
        {
        }

        public override void initialization()
        {
            // Creates the event helper for this session; listener registration and every event
            // raised during an export depend on it.
            this.eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(this.getSessionAnchor(), (IEventSource)this);
        }

        public override bool isShareable()
        {
            return false;
        }

        public virtual bool supportsExport(IQueryView queryView, ICSVQueryViewExportConfiguration configuration)
        {
            // Runs the same checks as the three-argument form but adds no user messages.
            return this.supportsExport(queryView, configuration, false);
        }

        public virtual void registerEventListener(EventType eventType, IEventListener listener)
        {
            this.eventSourceHelper.registerEventListener(eventType, listener);
        }

        public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
        {
            this.eventSourceHelper.unregisterEventListener(eventType, listener);
        }

        public virtual EventRegistrationEnumeration getEventRegistrations()
        {
            return this.eventSourceHelper.getEventRegistrations();
        }

        /// <summary>
        /// Unless the display mode is ResultSet, the existing presentations are discarded and
        /// rebuilt. A key column is then ensured: KEY if it is supported and the member type is not
        /// date-based, otherwise DISPLAY_KEY if it is supported and missing. All adds every
        /// presentation of the object that is in SUPPORTED_CSV_PRESENTATIONS, and KeyText adds
        /// TEXT. For example, KeyText on a date-based characteristic supporting DISPLAY_KEY and
        /// TEXT gives DISPLAY_KEY, TEXT.
        /// </summary>
        private void setupResultSetPresentations(IQvInfoObject infoObject, ICSVExportConfiguration.DisplayMode displayMode)
        {
            dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList resultSetPresentations = infoObject.getResultSetPresentations();
            IUnmodifiableList supportedPresentations = resultSetPresentations.getSupportedObjects();

            if (displayMode != ICSVExportConfiguration.DisplayMode.ResultSet)
            {
                ((IModifiableList)resultSetPresentations).clear();
            }
            if (!((java.util.List)resultSetPresentations).contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY))
            {
                if (supportedPresentations.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY) && !infoObject.getMemberNameValueType().isDateBased())
                {
                    ((IModifiableList)resultSetPresentations).add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
                }
                else if (!((java.util.List)resultSetPresentations).contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY) && supportedPresentations.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY))
                {
                    ((IModifiableList)resultSetPresentations).add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                }
            }
            if (displayMode == ICSVExportConfiguration.DisplayMode.All)
            {
                for (java.util.Iterator it = infoObject.getPresentations().iterator(); it.hasNext(); )
                {
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)it.next();
                    if (SUPPORTED_CSV_PRESENTATIONS.contains(presentation))
                        ((IModifiableList)resultSetPresentations).add(presentation);
                }
            }
            else if (displayMode == ICSVExportConfiguration.DisplayMode.KeyText)
            {
                if (supportedPresentations.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT))
                    ((IModifiableList)resultSetPresentations).add(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
            }
        }

        private static bool isCharacteristicInBackgroundFilter(IQvCharacteristic qvCharacteristic, ICSVQueryViewExportConfiguration configuration)
        {
            // Reads the custom parameter list named in the configuration from the free axis and
            // checks the characteristic's name against its CHARACTERISTIC values.
            IParameterList parameterList = qvCharacteristic.getQueryView().getFreeAxis().getCustomParameters(configuration.getCustomParameter());
            java.util.LinkedHashSet characteristics = new java.util.LinkedHashSet((java.util.Collection)java.util.Arrays.asList((object[])parameterList.getValues("CHARACTERISTIC")));
            return characteristics.contains(qvCharacteristic.getName());
        }

        /// <summary>
        /// No structure gives null, and a single structure is returned as it is. With several, the
        /// first on a drill axis wins; failing that, the last one containing key figures is
        /// returned, or null if none does.
        /// </summary>
        private IQvStructure getVisibleStructure(IQueryView queryView)
        {
            if (queryView.countStructures() == 0)
            {
                return null;
            }
            if (queryView.countStructures() == 1)
            {
                return queryView.getStructure(0);
            }
            IQvStructure result = null;
            for (java.util.Iterator it = ((java.util.List)queryView.getStructures()).iterator(); it.hasNext(); )
            {
                ICharacteristic characteristic = (ICharacteristic)it.next();
                IQvStructure structure = (IQvStructure)characteristic;
                if (structure.getAxis().getAxisName().isDrillAxis())
                {
                    return structure;
                }
                if (structure.containsKeyfigures())
                {
                    result = structure;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes one ROLESUPPORT line and appends the object's name to metaData, so each call adds
        /// exactly one data column. Attributes name their containing characteristic in the
        /// referenced field; characteristics leave that field empty.
        /// </summary>
        private void writeRole(CSVBuilder builder, IQvInfoObject infoObject, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, int colCount)
        {
            if (infoObject is IQvCharacteristic)
            {
                builder.write("CHARACTERISTIC");
            }
            else
            {
                builder.write("ATTRIBUTE");
            }
            builder.write(infoObject.getName());
            this.metaData.add(infoObject.getName());
            builder.write(infoObject.getText());
            builder.write("" + colCount);
            if (infoObject is IQvAttribute)
            {
                IQvAttribute attr = (IQvAttribute)infoObject;
                builder.write(((IObject)attr.getAttributeContainer()).getName());
            }
            else
            {
                builder.write("");
            }

            // When KEY is not among the result set presentations, a DISPLAY_KEY column is also
            // declared as KEY, not only a sole remaining presentation; for example, presentations
            // [DISPLAY_KEY, TEXT] give a KEY line and a TEXT line.
            if (!((java.util.List)infoObject.getResultSetPresentations()).contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY))
            {
                // if text is the only remaining we will write the key column instead
                // so no empty column will be written
                if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY || ((java.util.List)infoObject.getResultSetPresentations()).size() == 1)
                {
                    presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
                }
            }
            builder.write(presentation.getName());
            builder.writeLine(this.getValueType(infoObject, presentation));
        }

        /// <summary>
        /// Writes the VALUE line with the base value type and aggregation mode, plus a second
        /// STRING line when the cell is currency- or unit-aware; each line adds one metaData
        /// column. Returns the next free column: starting at 4, a currency-aware key figure returns
        /// 6.
        /// </summary>
        private int writeKeyFigure(CSVBuilder builder, IQvStructureMember structureMember, int col)
        {
            IQvDataCell qvDataCell = getDataCell(structureMember);
            builder.write("KEYFIGURE");
            builder.write(structureMember.getName());
            this.metaData.add(structureMember.getName());
            builder.write(structureMember.getText());
            builder.write("" + col++);
            builder.write("");
            // write value type, structure members have no presentation
            builder.write("VALUE");
            builder.write(qvDataCell.getBaseValueType().getName());
            builder.writeLine(qvDataCell.getAggregationMode().getName());

            if (qvDataCell.isBaseValueCurrencyAware() || qvDataCell.isBaseValueUnitAware())
            {
                builder.write("KEYFIGURE");
                builder.write(structureMember.getName());
                this.metaData.add(structureMember.getName());
                builder.write(structureMember.getText());
                builder.write("" + col++);
                builder.write("");
                // Currency takes precedence when a cell is aware of both currency and unit.
                if (qvDataCell.isBaseValueCurrencyAware())
                    builder.write("CURRENCY");
                else
                    builder.write("UNIT");
                builder.writeLine("STRING");
            }
            return col;
        }

        /// <summary>
        /// A member with one data cell returns that cell. Otherwise the first other structure of
        /// the query view is found, and the data cell crossing its single selected member is
        /// returned; supportsExport admits several structures only with such a single-member
        /// selection. Any other case throws UnsupportedOperationException.
        /// </summary>
        private IQvDataCell getDataCell(IQvStructureMember structureMember)
        {
            IUnmodifiableList dataCells = structureMember.getDataCells();
            if (dataCells.size() == 1)
                return (IQvDataCell)dataCells.get(0);

            IQvCharacteristic characteristic = structureMember.getCharacteristic();
            IQvStructure otherStructure = null;

            IModifiableList structures = characteristic.getQueryView().getStructures();
            for (java.util.Iterator it = ((java.util.List)structures).iterator(); it.hasNext(); )
            {
                ICharacteristic c = (ICharacteristic)it.next();
                if (c == characteristic)
                    continue;
                otherStructure = (IQvStructure)c;
                break;
            }
            if (otherStructure != null)
            {
                IInfoObjectMember singleMember = ((IComponent)otherStructure.getSelectionState()).getSingleMember();
                for (java.util.Iterator it = dataCells.iterator(); it.hasNext(); )
                {
                    IQvDataCell dataCell = (IQvDataCell)it.next();
                    if (dataCell.getStructureMember(otherStructure) == singleMember)
                    {
                        return dataCell;
                    }
                }
            }
            throw new java.lang.UnsupportedOperationException();
        }

        /// <summary>
        /// Runs the full export in a fixed order: validate, save state, state XML, reshape the
        /// view, metadata, result-set check, data, hierarchies, restore. Every return after
        /// validation ends the profiling event, and every return after the state is saved restores
        /// the query view from it.
        /// </summary>
        public virtual ExportResult exportQuery(IQueryView queryView, ICSVQueryViewExportConfiguration configuration)
        {
            if (queryView == null || configuration == null)
                throw new java.lang.UnsupportedOperationException(); // param should not be null
            if (configuration.getDirectory() == null)
            {
                this.log("Export directory is missing!");
                return ExportResult.ERROR;
            }

            this.log("Export for query " + queryView.getName() + " started");
            IStatisticEvent exportStat = this.getApplication().getStatisticManager().startProfilingEvent("Export Query View to CSV");
            // metaData is reset before the checks, so this export never reuses column names from
            // the previous one.
            this.initializeExport();
            if (!this.supportsExport(queryView, configuration, true))
            {
                this.getApplication().getStatisticManager().endEvent(exportStat);
                return ExportResult.ERROR;
            }

            ExportResult exportResult = new ExportResult(true);
            // The state is saved before any change so it can be restored on both exit paths below.
            IDomReader originalState = queryView.getStateDomReader(0L);
            this.modifyBeforeStateXml(queryView, configuration);
            this.exportStateXml(queryView, configuration, exportResult);
            this.modifyQueryView(queryView, configuration);
            java.util.Map exportedHierarchies = this.exportMetaDataFile(queryView, configuration, exportResult);

            IResultSet resultSet = queryView.getResultSet();
            if (!this.checkResultSet(resultSet))
            {
                this.getApplication().getStatisticManager().endEvent(exportStat);
                ((IStateSerializer)queryView).setStateByXml(originalState);
                return ExportResult.ERROR;
            }

            int dataRowCount = this.exportDataFile(configuration, exportResult, resultSet);
            // The volume records the exported row count together with the result set's available
            // data cell count.
            ExportVolume exportVolume = new ExportVolume(dataRowCount, resultSet.getAvailableDataCellCount());
            exportResult.setExportVolume(exportVolume);

            // Hierarchy files go into the data file's directory and use its name as a prefix, for
            // example Q1_H1_hierarchy.csv.
            CSVHierarchyExportConfiguration hierarchyConfiguration = this.createHierarchyExportConfiguration();
            hierarchyConfiguration.setDirectory(configuration.getDirectory());
            string fileName = this.getFileName(queryView, configuration);
            hierarchyConfiguration.setFilePrefix(fileName);
            java.util.List hierarchyFiles = this.writeHierarchies(exportedHierarchies, hierarchyConfiguration);
            exportResult.getExportedFiles().addAll((java.util.Collection)hierarchyFiles);

            ((IStateSerializer)queryView).setStateByXml(originalState);
            this.getApplication().getStatisticManager().endEvent(exportStat);
            return exportResult;
        }

        /// <summary>
        /// The explicit interface members delegate to the public methods that return the concrete
        /// types.
        /// </summary>
        IExportResult ICSVExporterService.exportQuery(IQueryView queryView, ICSVQueryViewExportConfiguration configuration)
        {
            return this.exportQuery(queryView, configuration);
        }

        IExportResult ICSVExporterService.exportHierarchy(IHierarchy hierarchy, ICSVHierarchyExportConfiguration configuration)
        {
            return this.exportHierarchy(hierarchy, configuration);
        }

        ICSVQueryViewExportConfiguration ICSVExporterService.createQueryViewExportConfiguration()
        {
            return this.createQueryViewExportConfiguration();
        }

        ICSVHierarchyExportConfiguration ICSVExporterService.createHierarchyExportConfiguration()
        {
            return this.createHierarchyExportConfiguration();
        }
    }
}
