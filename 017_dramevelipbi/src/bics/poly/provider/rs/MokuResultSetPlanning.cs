namespace dramevel.ip.bi.bics.poly.provider.rs
{

			using MokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView;
			using IMokuQueryView = dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView;
			using IMokuRsDataCellPlanning = dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning;
			using MokuPlannedValue = dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuPlannedValue;
			using PolyResultSetState = dramevel.ip.bi.bics.poly.api.response.resultSet.PolyResultSetState;
			using IPolyResultSet = dramevel.ip.bi.bics.poly.api.response.resultSet.IPolyResultSet;
			using MokuResultSetRequest = dramevel.ip.bi.bics.poly.provider.conn.request.MokuResultSetRequest;
			using AbstractMokuResultSetRequest = dramevel.ip.bi.bics.poly.provider.conn.request.AbstractMokuResultSetRequest;
			using MokuResultSetRequestBuilder = dramevel.ip.bi.bics.poly.provider.conn.request.builder.MokuResultSetRequestBuilder;
			using ResultSet = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
			using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
			using IProviderResultSetDataEntrySupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDataEntrySupport;
			using IProviderRsDataCell = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell;
			using IProviderRsAxisTuple = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple;
			using List = java.util.List;
			using ArrayList = java.util.ArrayList;
			using Iterator = java.util.Iterator;
			using Set = java.util.Set;
			using HashSet = java.util.HashSet;
			using UnsupportedOperationException = java.lang.UnsupportedOperationException;
			/// <summary>
			/// Result set that accepts changed planning cells. Checking new values, looking up
			/// single cells and removing new cells all throw UnsupportedOperationException.
			/// </summary>
			public class MokuResultSetPlanning : MokuResultSet, IMokuResultSetPlanning {

				public MokuResultSetPlanning(IPolyResultSet resultSetData, AbstractMokuResultSetRequest request) : base(resultSetData, request) {
				}

				/// <summary>
				/// Sets the new values.
				/// </summary>
				/// <param name="cells">	the cells </param>
				/// <param name="affectedResultSets">	the affected result sets </param>
				private bool setNewValues(List cells, Set affectedResultSets) {
					return setNewValues(cells, affectedResultSets, 0);
				}
				/// <summary>
				/// Builds the request in two rounds of submits. The first gets a view that holds
				/// the drill paths of every affected result set, and the second sends the rebased
				/// planned values.
				/// </summary>
				private bool setNewValues(List cells, Set affectedResultSets, int stackDepth) {
					MokuResultSetRequestBuilder requestBuilder = new MokuResultSetRequestBuilder(this.request);

					// add to request also all delta drills from other drilling paths
					IMokuResultSet otherResultSet;
					List otherDeltaDrills;
					// Merges the delta drills of every result set that owns a changed cell. Cells
					// from other drill paths can then be found in the combined view.
					Iterator iter = affectedResultSets.iterator();
					while (iter.hasNext()) {
						otherResultSet = (IMokuResultSet)iter.next();
						otherDeltaDrills = otherResultSet.getRequest().getDeltaDrills();
						updateDrillNavigationProperties(requestBuilder, otherDeltaDrills, false);
						requestBuilder.addDeltaDrills(otherDeltaDrills);
					}

					// This submit must happen before any value is rebased, because newUpdate looks
					// its cell up in this view.
					IMokuResultSet currentView = requestBuilder.submit();

					List updatedValues = new ArrayList(cells.size());

					// step 1 : update all changed cells with the drills from the current view

					Iterator it = cells.iterator();
					MokuPlannedValue mpv;
					while (it.hasNext()) {
						mpv = (MokuPlannedValue)it.next();

						MokuPlannedValue updatedValue = mpv.newUpdate(currentView);
						// If even one cell cannot be mapped into the current view, the whole
						// change is dropped and nothing more is submitted.
						if (updatedValue is null) {
							return false;
						}

						updatedValues.add(updatedValue);

					}

					requestBuilder.addPlannedValues(updatedValues);

					// step 2 : check updated cells
					IMokuResultSet resultSetNewLines = requestBuilder.submit();
					// Success means only that the second submit came back with DATA_AVAILABLE. Any
					// other state counts as failure.
					if (resultSetNewLines.getState() == ResultSet.State.DATA_AVAILABLE) {
						return true;
					}
					return false;

				}

				/// <summary>
				/// Picks the result set type. A state other than DATA_AVAILABLE gives an empty set,
				/// data entry turned off gives a read-only set, and anything else gives a planning
				/// set.
				/// </summary>
				public new static IMokuResultSet newInstance(IPolyResultSet resultSetData, AbstractMokuResultSetRequest request) {

					if (resultSetData.getResultSetState() != PolyResultSetState.DATA_AVAILABLE) {
						return new MokuResultSetEmpty(resultSetData.getResultSetState(), request);
					}

					// if entry mode is not active
					if (!request.getQueryView().isDataEntryEnabled()) {
						return new MokuResultSet(resultSetData, request);
					}

					return new MokuResultSetPlanning(resultSetData, request);

				}

				/// <summary>
				/// Sets the new values.
				/// </summary>
				/// <param name="changedDataCells">	the changed data cells </param>
				/// <returns> the result </returns>
				public virtual bool setNewValues(Set changedDataCells) {

					// Planning needs a MokuQueryView and a result set that holds data. Otherwise
					// it returns false without submitting anything.
					if (!(this.request.getQueryView() is MokuQueryView) || !getState().Equals(ResultSet.State.DATA_AVAILABLE)) {
						return false;
					}

					MokuQueryView queryViewActual = (MokuQueryView)this.request.getQueryView();

					if (!queryViewActual.isDataEntryEnabled()) {
						return false;
					}

					MokuResultSetRequest requestForCurrentView = new MokuResultSetRequestBuilder(queryViewActual).build();

					// check whether the request of this result set and a new request
					// built from the query view are equals

					if (!requestForCurrentView.Equals(this.request)) {
						return false;
					}


					// find all planned values matching the selected cells

					Set sourceCells = changedDataCells;
					List cellsToPlan = new ArrayList(sourceCells.size());

					Set affectedResultSets = new HashSet(sourceCells.size());

					Iterator iter = sourceCells.iterator();
					while (iter.hasNext()) {
						// Every element must be an IMokuRsDataCellPlanning, or the cast throws.
						// Cells without a new value are skipped. An empty set or no new values
						// still runs the two submits with nothing to plan.
						IMokuRsDataCellPlanning currentCell = (IMokuRsDataCellPlanning)iter.next();
						if (currentCell.hasNewValue()) {
							MokuPlannedValue plannedValue = currentCell.getPlannedValue();
							if (plannedValue.hasValue()) {
								// Cells that carry a value get their value lock cleared before
								// they are submitted.
								plannedValue.setValueLock(false);
							}
							cellsToPlan.add(plannedValue);
							// Being a set, this keeps each owning result set only once, so its
							// delta drills are added only once.
							affectedResultSets.add(plannedValue.getResultSet());
						}
					}

					return setNewValues(cellsToPlan, affectedResultSets);

				}

				/// <summary>
				/// Unsupported.
				/// </summary>
				/// <param name="changedDataCells">	the changed data cells </param>
				/// <param name="writeToBufferIfValid">	the write to buffer if valid </param>
				/// <param name="fillDefault">	the fill default </param>
				/// <returns> true, if successful </returns>
				public virtual bool verifyNewValues(Set changedDataCells, bool writeToBufferIfValid, bool fillDefault) {
					throw new UnsupportedOperationException("No New Lines Planning Support!");
				}

				/// <summary>
				/// Unsupported.
				/// </summary>
				/// <param name="columnTuple">	the column tuple </param>
				/// <param name="rowTuple">	the row tuple </param>
				/// <returns> the IMokuRsDataCell, </returns>
				public virtual IProviderRsDataCell getDataCell(IProviderRsAxisTuple columnTuple, IProviderRsAxisTuple rowTuple) {
					throw new UnsupportedOperationException();
				}

				/// <summary>
				/// Unsupported.
				/// </summary>
				public virtual void removeDataEntryNewDataCells() {
					throw new UnsupportedOperationException();
				}

			}
}
