/*
 * Builds the context that identifies which planning data a single grid cell belongs to, as a
 * dictionary from characteristic name to WorkStatusCharacteristic. The dictionary is filled in
 * this order: the data cell's own key figure restrictions, then the members on its row and column
 * tuples, then the query view's filter, and finally 0INFOPROV when the work status manager asks
 * for it. Each step adds only names not yet present, so the earliest source wins.
 * CrWorkStatusManager turns the result into a server-side work status context. A separate check
 * compares the hierarchy on the driver characteristic with the one in the query view.
 */
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.utils;

using java.util;

using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.Exceptions;

using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

using dramevel.ip.bi.bics.dataaccess.@base.constants;

using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.models.workstatus
{
    public static class CrWorkStatusContext
    {
        /// <summary>
        /// Build cell context for a given grid cell.
        /// </summary>
        /// <param name="iModel">Grid cell to extract context from.</param>
        /// <param name="iPreventServerCall">True, to prevent additional server calls for input string value.</param>
        /// <returns>Collection of context cells.</returns>
        public static Dictionary<string, WorkStatusCharacteristic> ExtractCellContext(ICoModel iModel, CrWorkStatusManager iWsManager, bool iPreventServerCall = false)
        {
            // Keys are characteristic technical names. Because every step checks ContainsKey, a
            // characteristic found in several places keeps its first value; for example, a
            // restriction on the cell beats the same characteristic on the row axis.
            Dictionary<string, WorkStatusCharacteristic> cellContextComponents = new Dictionary<string, WorkStatusCharacteristic>();

            CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(iModel);
            CrGridCell2 gridCell = CrTypes.Instance.TryGetGridCell(iModel) as CrGridCell2;
            // Without a grid cell the empty dictionary is returned at once, so neither the query
            // filter nor 0INFOPROV is added.
            if (gridCell == null)
            {
                return cellContextComponents;
            }
            // Only a data cell backed by a result set cell contributes restrictions and axis
            // members. Any other cell goes straight to the query-wide filter below.
            CrDataCell2 dataCell = CrTypes.Instance.TryGetGridCell(gridCell) as CrDataCell2;
            if (dataCell != null && dataCell.RsDataCell != null)
            {
                ExtractKeyfigureRestrictions(cellContextComponents, gridCell);

                IRsAxisTuple rowTuple = dataCell.RsDataCell.getAxisTuple(Axis.ROWS);
                for (int i = 0; i < rowTuple.size(); ++i)
                {
                    IRsAxisTupleElement tupleElement = rowTuple.getElement(i);
                    if (tupleElement == null)
                        continue;

                    IQvCharacteristic characteristic = tupleElement.getCharacteristic();
                    // Structure characteristics and result members are skipped. A cell on a result
                    // row therefore gives no value for that characteristic, and a later source
                    // such as the query filter may supply one.
                    if (characteristic == null || characteristic.isStructure() || tupleElement.getCharacteristicMember().getType().isResult())
                        continue;

                    if (!cellContextComponents.ContainsKey(characteristic.getName()))
                    {
                        cellContextComponents.Add(characteristic.getName(), new WorkStatusCharacteristic(tupleElement, iPreventServerCall));
                    }
                }

                IRsAxisTuple columnTuple = dataCell.RsDataCell.getAxisTuple(Axis.COLUMNS);
                for (int i = 0; i < columnTuple.size(); ++i)
                {
                    IRsAxisTupleElement tupleElement = columnTuple.getElement(i);
                    if (tupleElement == null)
                        continue;

                    IQvCharacteristic characteristic = tupleElement.getCharacteristic();
                    if (characteristic == null || characteristic.isStructure() || tupleElement.getCharacteristicMember().getType().isResult())
                        continue;

                    if (!cellContextComponents.ContainsKey(characteristic.getName()))
                    {
                        cellContextComponents.Add(characteristic.getName(), new WorkStatusCharacteristic(tupleElement, iPreventServerCall));
                    }
                }
            }

            // The query view's effective selection supplies values for characteristics that are
            // neither restricted on the cell nor on an axis. Entries that are not IComponent are
            // ignored.
            List components = queryView.QueryView.getEffectiveSelection().getCartesianProduct().getComponents();
            for (int i = 0; i < components.size(); ++i)
            {
                if (!(components.get(i) is IComponent filter))
                    continue;

                if (!cellContextComponents.ContainsKey(filter.getInfoObject().getName()))
                {
                    cellContextComponents.Add(filter.getInfoObject().getName(), new WorkStatusCharacteristic(filter));
                }
            }
            
            // This runs last, so a 0INFOPROV already taken from the cell or the filter is kept
            // unchanged.
            AddWsSpecificContext(cellContextComponents, iModel, iWsManager.IsInfoProvRequested);

            return cellContextComponents;
        }

        /// <summary>
        /// Adds 0INFOPROV only when the lock characteristics include it and no earlier source
        /// supplied it. A 0INFOPROV characteristic in the query view is preferred and read through
        /// its effective selection. Otherwise the info provider metadata gives the name and text.
        /// If neither exists, nothing is added.
        /// </summary>
        private static void AddWsSpecificContext(Dictionary<string, WorkStatusCharacteristic> iCellContextComponents, ICoModel iModel, bool iIsInfoProvRequested)
        {
            if (iIsInfoProvRequested && !iCellContextComponents.ContainsKey("0INFOPROV"))
            {
                CrQueryView cqv = CrTypes.Instance.TryGetCrQueryView(iModel);
                CrQvCharacteristic infoprov = cqv.GetCharacteristic("0INFOPROV");

                if (infoprov == null)
                {
                    IMdInfoProvider mdInfoProv = GetInfoProvider(cqv);
                    if (mdInfoProv != null)
                    {
                        iCellContextComponents.Add("0INFOPROV", new WorkStatusCharacteristic("0INFOPROV", mdInfoProv));
                    }
                }
                else
                {
                    iCellContextComponents.Add("0INFOPROV", new WorkStatusCharacteristic(infoprov.Characteristic));
                }
            }
        }

        /// <summary>
        /// Returns the base provider when the query's info provider has one, otherwise the provider
        /// itself. It returns null when the query has no provider.
        /// </summary>
        private static IMdInfoProvider GetInfoProvider(CrQueryView queryView)
        {
            IMdInfoProvider infoProvider = queryView.QueryView.getInfoProvider();
            if (infoProvider == null)
            {
                return null;
            }
            IMdInfoProvider baseProvider = queryView.QueryView.getInfoProvider().getBaseInfoProvider();
            if (baseProvider != null)
            {
                return baseProvider;
            }
            return infoProvider;
        }
        

        /// <summary>
        /// Extracts the keyfigure restrictions from a grid cell.
        /// </summary>
        /// <param name="iCellContextComponents">Cell context to be filled.</param>
        /// <param name="iGridCell">Grid cell to extract restrictions from.</param>
        private static void ExtractKeyfigureRestrictions(Dictionary<string, WorkStatusCharacteristic> iCellContextComponents, CrGridCell2 iGridCell)
        {
            if (iCellContextComponents == null)
            {
                throw new ArgumentNullException(nameof(iCellContextComponents));
            }

            if (iGridCell == null)
            {
                throw new ArgumentNullException(nameof(iGridCell));
            }

            CrDataCell2 dataCell = CrTypes.Instance.TryGetGridCell(iGridCell) as CrDataCell2;
            if (dataCell == null)
            {
                return;
            }
            IQvDataCell QvDataCell = dataCell.QvDataCell;
            if (QvDataCell == null || QvDataCell.getSelection() == null)
            {
                return;
            }
            List components = QvDataCell.getSelection().getCartesianProduct().getComponents();
            
            for (int i = 0; i < components.size(); i++)
            {
                // A component that is not a usable IComponent is skipped, and the ones after it
                // are still read.
                if (!(components.get(i) is IComponent component) || component.getInfoObject() == null)
                {
                    continue;
                }

                string infoObjectName = component.getInfoObject().getName();
                if (!iCellContextComponents.ContainsKey(infoObjectName))
                {
                    iCellContextComponents.Add(infoObjectName, new WorkStatusCharacteristic(component));
                }
            }
        }

        /// <summary>
        /// Returns false when there is no driver characteristic or it is not in the query view. A
        /// query characteristic without a hierarchy always passes. If the query has a hierarchy,
        /// the driver must have one with the same name: for example, H1 against H1 gives true, H1
        /// against H2 gives false, and H1 against none gives false.
        /// </summary>
        public static bool CheckIfCorrectHierarchyIsAssignedToDriverCharacteristic(CrWorkStatusManager iWorkStatusManager, CrQueryView iQueryView)
        {
            ICharacteristic workstatusChar = iWorkStatusManager.GetDriverCharacteristic();
            if (workstatusChar == null)
                return false;
            CrQvCharacteristic driverChar = iQueryView.GetCharacteristic(workstatusChar.getName());

            if (driverChar == null)
            {
                return false;
            }

            if (!driverChar.Characteristic.isHierarchyAssigned())
            {
                return true;
            }
            else if (!workstatusChar.isHierarchyAssigned())
            {
                return false;
            }
            else if (workstatusChar.getHierarchy().getName() != driverChar.Characteristic.getHierarchy().getName())
            {
                return false;
            }

            return true;
        }
    }
}
