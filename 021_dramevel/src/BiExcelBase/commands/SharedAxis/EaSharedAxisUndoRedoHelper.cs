using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using dramevel.ip.bi.bicsmodules.modulemanager;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.serializing;
using DrameVel.Cof.Framework.Utilities;

using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using DrameVel.Cof.Interfaces.Logging;

namespace BiExcelBase.commands.SharedAxis
{
    /// <summary>
    /// Helper to undo or redo Shared Axes
    /// </summary>
    public class EaSharedAxisUndoRedoHelper
    {
        /// <summary>
        /// Holds the serializer from the most recent capture that found a container; Undo reads
        /// every saved container through it, so Undo needs at least one successful capture.
        /// </summary>
        private EaExcelSerialization _excelSerialization;
        /// <summary>
        /// Maps container reference key to the container XML captured before the change. Only the
        /// first capture per key is kept.
        /// </summary>
        private readonly Dictionary<string, string> _undoRedoDictionary = new Dictionary<string, string>();
        private CnCommandSynchronizeDimensionsOfDataProviders _syncDimensionsCommand;

        /// <summary>
        /// Protected so instances come from CreateFromReferenceKey.
        /// </summary>
        protected EaSharedAxisUndoRedoHelper()
        {
        }

        /// <summary>
        /// Undo/redo always uses ReferenceKey, not technical name, since certain tests deal with multiple workbooks 
        /// of the same name.
        /// </summary>
        /// <returns></returns>
        public static EaSharedAxisUndoRedoHelper CreateFromReferenceKey()
        {
            return new EaSharedAxisUndoRedoHelper();
        }

        /// <summary>
        /// Returns container represented by Key if such an item exists in active workbook
        /// </summary>
        /// <param name="containerKey"> the reference key</param>
        /// <returns> Grid container</returns>
        private EaItemGridContainer GetContainer(string containerKey)
        {
            EaItemGridContainer container = null;
            if (!string.IsNullOrEmpty(containerKey))
            {
                container = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(containerKey) as EaItemGridContainer;
            }
            return container;
        }

        /// <summary>
        /// Preserves the initial state of the Container.
        /// </summary>
        /// <param name="containerKey"> the reference key</param>
        public void CaptureState(string containerKey)
        {
            // Keeps the earliest state: a second capture for the same key must not overwrite what
            // Undo restores.
            if (_undoRedoDictionary.ContainsKey(containerKey))
            {
                return;
            }
            XmlWriter writer = null;
            StringWriter stringWriter = new StringWriter();
            try
            {
                EaItemGridContainer container = GetContainer(containerKey);
                // An empty key or a key with no grid container in the active workbook stores an
                // empty string under that key.
                if (container != null)
                {
                    // The captured text is later loaded alone as a document, so the declaration is
                    // left out.
                    var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
                    writer = XmlWriter.Create(stringWriter, settings);

                    CrApplicationSerializing serializing = CrSession.Instance.GetNewApplicationSerializing(container.ModelWbApplication);
                    _excelSerialization = serializing as EaExcelSerialization;
                    if (_excelSerialization != null)
                    {
                        _excelSerialization.WriteGridContainerItem(writer, container);
                    }
                }
            }
            catch (Exception exception)
            {
                CoLogger.Write(exception.Message, CoLogger.Severity.Error, null);
                // XML errors are rethrown as a plain Exception with the same message, and the
                // original exception type is dropped; other exceptions are rethrown unchanged.
                if (exception is XmlException)
                {
                    throw new Exception(exception.Message);
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                // Closing the writer flushes the buffered XML into stringWriter, so it must run
                // before the text is read below.
                if (writer != null)
                {
                    writer.Close();
                }
            }
            // Stored only when no exception escaped the try block.
            _undoRedoDictionary[containerKey] = stringWriter.ToString();
        }

        /// <summary>
        /// Undo Changes.
        /// </summary>
        public bool Undo()
        {
            // If operation deferred due to lazy refresh, nothing to Undo
            bool isOperationSuccessful = false;
            // No captured state means nothing to restore, and the result is false.
            if (_undoRedoDictionary.Count == 0)
            {
                return false;
            }
            var xmlDocument = new XmlDocument();
            foreach (var containerKey in _undoRedoDictionary.Keys)
            {
                if (string.IsNullOrEmpty(_undoRedoDictionary[containerKey]) || _excelSerialization == null)
                {
                    continue;
                }
                // One XmlDocument is reused; each Load replaces the content of the previous one.
                using (XmlReader reader = FortifiedXmlReaderFactory.Create(new StringReader(_undoRedoDictionary[containerKey])))
                {
                    xmlDocument.Load(reader);
                }
                var root = xmlDocument.DocumentElement;
                // Every saved container is restored, but only the last container's result is
                // returned. An earlier failure is hidden if a later container succeeds.
                isOperationSuccessful = _excelSerialization.ReadGridContainerItem(root);
                if (isOperationSuccessful)
                {
                    EaItemGridContainer container = EaSession.Instance.ActiveWbApplication.ItemManager.GetItem(containerKey) as EaItemGridContainer;
                    if (container != null)
                    {
                        // Child grids are reassigned first, so that Master and Dependents reflect
                        // the restored XML before dimensions are synchronized.
                        container.AssignChildGrids();
                        isOperationSuccessful = SynchronizeDimensions(container.Master, container.Dependents);
                    }
                }
            }
            return isOperationSuccessful;
        }
        
        /// <summary>
        /// Redo Changes. So far, only single step Undo is supported by the framework
        /// </summary>
        /// <returns></returns>
        public bool Redo()
        {
            // Always false; only single-step Undo is available.
            return false;
        }

        /// <summary>
        /// Synchronizes the Dimensions.
        /// </summary>
        private bool SynchronizeDimensions(EaItemGrid master, List<EaItemGrid> dependents)
        {
            // Create a new command and synchronize the hierarchies.
            _syncDimensionsCommand = EaSession.Instance.CommandManager.MainCommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.syncDimensionsOfDataProviders") as CnCommandSynchronizeDimensionsOfDataProviders;
            // The clone is looked up by command id. If no such command is registered,
            // synchronizing reports failure.
            if (_syncDimensionsCommand != null)
            {
                // Set the data provider of the master grid.
                _syncDimensionsCommand.MasterDataProvider = master.DataProvider;

                // Transfer DataProviders of dependents.
                var dataProviders = dependents.Select(eaItemGrid => eaItemGrid.DataProvider).ToList();

                // Transfer DataProviders of dependents to the command.
                _syncDimensionsCommand.DependentDataProviders = dataProviders;

                // Set the desired axis.
                _syncDimensionsCommand.Axis = CrQvAxis.AxisEnum.ROWS;

                // Marked as an inner command, so it runs as part of the enclosing undo.
                _syncDimensionsCommand.LockCharacteristics = true;
                _syncDimensionsCommand.IsInnerCommand = true;

                // Sending a command to the main command processor for execution using the MainCommandProcessor
                // causes a true transaction architecture with undo/redo behavior.
                EaSession.Instance.CommandManager.MainCommandProcessor.DoExecuteCommand(_syncDimensionsCommand);
                // If there was an error - exit.
                return _syncDimensionsCommand.ExecutionResult;
            }
            return false;
        }
    }
}
