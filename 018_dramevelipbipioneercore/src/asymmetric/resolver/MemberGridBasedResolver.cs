/*
 * Resolves data-point filters by laying them out in a member grid and letting the grid resolve all
 * members at once. The grid is created lazily by the factory, on first QueryView access or on the
 * first ResolveComponents call, and that instance is kept afterwards. ResolveComponents takes a
 * header matrix and a cell matrix of filters from MemberGridMatrixBuilder and builds one header
 * per header filter. It adds one line of member definitions per index of the cell matrix's second
 * dimension, then calls resolveMembers. Each resolved cell is mapped from a rebuilt copy of its
 * original filter to a new Filter holding the member, and the map goes to
 * UpdateDataPointsWithResolvedFilters.
 */
using java.util;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.dataaccess.consumer.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.datagrid;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;
using dramevel.ip.bi.pioneer.core.asymmetric.membergrid;
using dramevel.ip.bi.pioneer.core.utils.InputStringParsing;

namespace dramevel.ip.bi.pioneer.core.asymmetric.resolver
{
    /// <summary>
    /// Unlike AdvancedResolver, member lookup here is left to the grid, and this class only
    /// prepares the grid and collects what it resolved.
    /// </summary>
    internal class MemberGridBasedResolver : ResolverBase, IResolver
    {
        /// <summary>
        /// Assigned only while null, here or in QueryView, and reused for every later call.
        /// </summary>
        private IMemberGrid _memberGrid;
        private IMemberGridFactory _memberGridFactory;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="MemberGridBasedResolver" /> class.
        /// </summary>
        public MemberGridBasedResolver(IMemberGridFactory memberGridFactory, IBicsBasedMessenger bicsBasedMessenger)
            : base(bicsBasedMessenger)
        {
            _memberGridFactory = memberGridFactory;
        }

        /// <seealso cref="IResolver"/>
        public override IQueryView QueryView
        {
            get
            {
                // Reading QueryView also creates the grid, so it works before any resolution has
                // run.
                if (_memberGrid == null)
                {
                    _memberGrid = _memberGridFactory.CreateMemberGrid();
                }
                return _memberGrid.getQueryView();
            }
        }

        /// <seealso cref="ResolverBase"/>
        protected override void ResolveComponents(ICollection<IDataPoint> dataPoints)
        {
            // Keys are filters rebuilt from the original's names. When several cells produce equal
            // keys, by Filter equality, the first resolved member is kept.
            Dictionary<IFilter, Filter> unresolvedFilters = new Dictionary<IFilter, Filter>();

            // First create BICS data grid
            if (_memberGrid == null)
            {
                _memberGrid = _memberGridFactory.CreateMemberGrid();
            }
            MemberGridMatrixBuilder dp = new MemberGridMatrixBuilder(dataPoints);
            IFilter[] headerMatrix = dp.GetHeaderMatrix();
            IFilter[,] cellMatrix = dp.GetCellMatrix();

            // Datagrid has to be neither already initialized nor with zero rows or columns only
            if ((headerMatrix.Length == 0))
            {
                return;
            }
            if (cellMatrix.GetLength(0) == 0)
            {
                return;
            }
            if (cellMatrix.GetLength(1) == 0)
            {
                return;
            }

            // Fill grid header
            ArrayList headers = new ArrayList();
            foreach (IFilter filter in headerMatrix)
            {
                // Characteristic and presentation stay null unless already resolved, and null
                // values are passed to the factory as they are.
                IQvCharacteristic characteristic = null;
                IResolvableCharacteristic resolvableCharacteristic = filter.Dimension as IResolvableCharacteristic;
                if (resolvableCharacteristic != null)
                {
                    if (resolvableCharacteristic.IsResolved)
                    {
                        characteristic = resolvableCharacteristic.BicsCharacteristic as IQvCharacteristic;
                    }
                }
                
                // presentations could be null -> BICS implicitly takes key
                Presentation presentation = null;
                IResolvablePresentation resolvablePresentation = filter.Display as IResolvablePresentation;
                if ((resolvablePresentation != null) && resolvablePresentation.IsResolved)
                {
                    presentation = resolvablePresentation.BicsPresentation;
                }
                
                // Create header and add it to the grid
                IDataGridHeader header = _memberGridFactory.CreateDataGridHeader(_memberGrid, characteristic, presentation);
                // Headers are added in header-matrix order and registered with the grid in one
                // createHeaders call.
                headers.add(header);
            }
            _memberGrid.createHeaders(headers);

            // Fill grid cells
            int numberOfColumns = cellMatrix.GetLength(1);
            int numberOfRows = cellMatrix.GetLength(0);
            // Each grid line takes one index of the cell matrix's second dimension and gets one
            // definition per index of the first dimension.
            for (int row = 0; row < numberOfColumns; row++)
            {
                string[] memberDefinitions = new string[numberOfRows];
                for (int cell = 0; cell < numberOfRows; cell++)
                {
                    IFilter filter = cellMatrix[cell, row];
                    if (filter != null)
                    {
                        memberDefinitions[cell] = filter.Component.Definition;
                    }
                    else
                    {
                        // Empty cells get an empty definition, so every line has one entry per
                        // first-dimension index.
                        memberDefinitions[cell] = string.Empty;
                    }
                }

                // Create Line and add it to the grid
                IDataGridLine line = _memberGridFactory.CreateDataGridLine(_memberGrid, memberDefinitions);
                // Lines are added in index order; the read-back below relies on getLine using that
                // same order.
                _memberGrid.addLine(line);
            }

            // Now resolve
            PreserveMessages();
            _memberGrid.resolveMembers();
            ClearNewMessages();

            // Iterate new Grid, look for Errors and save filters
            for (int cell = 0; cell < numberOfColumns; cell++)
            {
                // Reading back uses the same orientation as the build: the line is the
                // second-dimension index and the cell is the first-dimension index.
                for (int row = 0; row < numberOfRows; row++)
                {
                    IFilter initialFilter = cellMatrix[row, cell];
                    if (initialFilter != null)
                    {
                        // Cells left empty on input are skipped, as are grid cells that are null
                        // or have no member.
                        IDataGridCell gridCell = _memberGrid.getLine(cell).getCell(row);
                        if (gridCell != null)
                        {
                            IQvCharacteristicMember member = gridCell.getCharacteristicMember();

                            // Build new filter and fill memberDict
                            if (member != null)
                            {
                                // now get all params from initialFilter and create our new dict entry
                                string dim = initialFilter.Dimension.Name;
                                string comp = initialFilter.Component.Definition;
                                // Without a display the key gets null here, whereas CloneFilter in
                                // AdvancedResolver uses an empty string.
                                string dis = null;
                                if (initialFilter.Display != null)
                                {
                                    // Only then display-name was specified
                                    dis = initialFilter.Display.Name;
                                }
                                IFilter filterToSave = new Filter(dim, comp, dis);
                                // initialFilter.Dimension must be non-null here, because its Name
                                // is read without a check.
                                if (!unresolvedFilters.ContainsKey(filterToSave))
                                {
                                    Filter resolvedFilter = new Filter((ICharacteristicMember)member);
                                    unresolvedFilters.Add(filterToSave, resolvedFilter);
                                }
                            }
                        }
                    }
                }
            }

            // The base class applies the map to the data points; filters absent from it are left
            // unchanged here.
            UpdateDataPointsWithResolvedFilters(dataPoints, unresolvedFilters);
        }
    }
}
