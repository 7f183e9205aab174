/*
 * Turns a query view's result-set response, returned as JSON, into a provider result set: row and
 * column axes with their tuples, plus a flat list of data cells. execute drives everything. It
 * creates both axes from the query view, sends the request built by getResultSetRequest, maps the
 * response's state code and cell counts to a State, and only on the normal path builds the tuples
 * and calls createDataCells. The accessors read the fields execute leaves behind; before execute
 * runs, the state is NO_DATA_AVAILABLE, the size is 0 and no cells exist. getDetails creates and
 * runs a second result set that shares this one's query view and currency container.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.service.generic;
using dramevel.ip.bi.bics.service.model.impl.request;
using dramevel.ip.bi.bics.service.model.impl.response.encoding;
using dramevel.ip.bi.@base.application.statistic;
using Array = System.Array;
using ArrayList = java.util.ArrayList;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet","dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport","dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDetails","dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsRefreshSupport"})]
	public class INAResultSet : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDetails, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsRefreshSupport
	{
		// Backing array for the axis property, created with two slots: index 0 holds the rows axis
		// and index 1 the columns axis, as used by execute, getAxis and getDataCell.
		internal INARsAxis[] axisArray;
		
		// Number of data cells, the product of the two CellArraySizes entries; it is also set in
		// the size-limit case, even though no cells are built then.
		protected internal int size;
		
		protected internal global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State state;
		
		// Null until execute runs to its end; hasDataCells uses this null check to tell whether
		// cells were ever built.
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IPr" +
"oviderRsDataCell;>;")]
		protected internal global::java.util.List dataCells;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private INAQueryView queryView;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private INACurrencyUnitContainer currencyUnitContainer;
		
		// Detail access passed to the result-set request; left null by the single-argument
		// constructor and set only by the three-argument one used by getDetails.
		protected internal INARsDetailAccess context;
		
		// Builds its own currency container from the application's mixed-value display property,
		// so the query view's application and its properties must already be available.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {14, 232, 42, 236, 70, 167, 171, 231, 75, 103, 123, 113})]
		public INAResultSet(INAQueryView queryView)
		{
			INAResultSet _obj = this;
			_obj.axis = (new INARsAxis[2]);
			this.size = 0;
			this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
			this.dataCells = (null);
			this.queryView = queryView;
			string strMixedValue = this.queryView.getApplication().getProperties().getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE);
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INACurrencyUnitContainer.ctr();
			this.currencyUnitContainer = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INACurrencyUnitContainer(strMixedValue);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {60, 125, 157, 103, 104, 102, 107, 193, 108, 103, 139, 112, 108, 108, 181, 97, 110, 107, 
97, 103, 107, 161, 108, 149, 159, 62, 139, 103, 107, 129, 118, 107, 101, 107, 
193, 109, 115, 211, 146, 106, 46, 191, 16, 111, 111, 106, 41, 191, 16, 127, 
24, 203, 109, 110})]
		public virtual void execute(dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler cancellationHandler)
		{
			INAResultSet _obj = this;
			// Both axes are recreated from the query view's current rows and columns before the
			// request is sent, so getAxis returns these new objects even when execute returns
			// early.
			_obj.axis[0] = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsAxis(this.queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS));
			_obj.axis[1] = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsAxis(this.queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS));
			dramevel.ip.bi.bics.service.model.impl.request.ResultSetRequest rsReq = this.getResultSetRequest();
			dramevel.ip.bi.bics.json.api.IJsonObject resultSetResponse = rsReq.getJSONResponse(cancellationHandler);
			// A missing response is reported as DATA_ACCESS_PROBLEMS; no tuples or cells are
			// built.
			if (resultSetResponse == null)
			{
				this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS;
				return ;
			}
			int rsState = resultSetResponse.getInt("ResultSetState");
			// Code 4 maps to SIZE_LIMIT_EXCEEDED. The size is recorded only if CellArraySizes
			// exists with exactly two entries, e.g. [1000, 50] gives 50000; otherwise it keeps its
			// earlier value.
			if (rsState == 4)
			{
				this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED;
				if (resultSetResponse.has("CellArraySizes"))
				{
					dramevel.ip.bi.bics.json.api.IJsonArray cellArraySize = resultSetResponse.getJSONArray("CellArraySizes");
					if (cellArraySize.length() == 2)
						this.size = (cellArraySize.getInt(0) * cellArraySize.getInt(1));
				}
				return ;
			}
			else if (rsState == 1 || rsState == 2)
			{
				// Codes 1 and 2 both mean no data, and code 3 below marks the query view state
				// invalid; any other code falls through to the full build.
				this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
				return ;
			}
			else if (rsState == 3)
			{
				this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.INVALID_QUERY_VIEW_STATE;
				return ;
			}
			// On the normal path CellArraySizes is read without the checks used for code 4, so
			// both entries must be present; for example, [3, 4] gives a size of 12 cells.
			dramevel.ip.bi.bics.json.api.IJsonArray cellArraySize2 = resultSetResponse.getJSONArray("CellArraySizes");
			this.size = (cellArraySize2.getInt(0) * cellArraySize2.getInt(1));
			// True when the query view has a key figure structure, that structure reports at least
			// one member in selection state, and the structure is not on the free axis. It
			// controls both the empty-result exit and whether tuples can later switch the state to
			// DATA_AVAILABLE.
			bool isEmptySetKFSelected = this.queryView.containsStructure() && !this.queryView.getKeyFigureStructure().getMembersInSelectionState().isEmpty() && this.queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE).getCharacteristics().contains(this.queryView.getKeyFigureStructure()) == false;
			// A size of 0 returns early only when the flag is set. Otherwise the state is left as
			// it was and execute goes on to build tuples, which may still mark data as available.
			if (this.size == 0)
			{
				if (isEmptySetKFSelected)
				{
					this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
					return ;
				}
			}
			else if (this.size <= this.queryView.getResultSetSizeLimit())
			{
				// Within the query view's size limit the state becomes DATA_AVAILABLE; larger
				// sizes return before any tuples or cells are built.
				this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_AVAILABLE;
			}
			else
			{
				this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED;
				return ;
			}
			// Each axis is found in the Axes array by its Name entry, ROWS or COLUMNS, and handed
			// to the matching slot's createTuples.
			dramevel.ip.bi.bics.json.api.IJsonArray axes = resultSetResponse.getJSONArray("Axes");
			global::dramevel.ip.bi.bics.json.api.IJsonObject rowAxis = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.JSONUtil.getExistingJSONObjectWithEntry(axes, "Name", "ROWS");
			dramevel.ip.bi.bics.json.api.IJsonObject colAxis = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.JSONUtil.getExistingJSONObjectWithEntry(axes, "Name", "COLUMNS");
			dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statMgr = this.queryView.getApplication().getStatisticManager();
			dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent1;
			// Starting and ending the profiling event each happen under the statistic manager's
			// lock; tuple creation itself runs outside it.
			lock(statMgr)
			{
				statisticEvent1 = statMgr.startProfilingEvent("Create provider tuples");
			}
			_obj.axis[0].createTuples(rowAxis);
			_obj.axis[1].createTuples(colAxis);
			lock(statMgr)
			{
				statMgr.endEvent(statisticEvent1);
			}
			if (isEmptySetKFSelected == false)
			{
				// Also reached when size is 0: a tuple on either axis is enough to mark data as
				// available, unless the key figure flag is set.
				if (this.axis[0].getTuples().size() > 0 || this.axis[1].getTuples().size() > 0)
				{
					this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_AVAILABLE;
				}
			}
			// Cells are built last, from the Cells object, once size is known, because
			// createDataCells reads exactly size entries.
			dramevel.ip.bi.bics.json.api.IJsonObject jsonDataCells = resultSetResponse.getJSONObject("Cells");
			this.dataCells = this.createDataCells(jsonDataCells);
		}
		
		public virtual int getSize()
		{
			return this.size;
		}
		
		protected internal INARsAxis[] axis
		{
			[global::IKVM.Attributes.HideFromJava]
			get{return this.axisArray;}
			internal set{this.axisArray = value;}
		}
		
		// A subclass may override this to change the request execute sends. The request carries
		// the query view and the detail context, which is null unless the three-argument
		// constructor was used.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(105)]
		protected internal virtual dramevel.ip.bi.bics.service.model.impl.request.ResultSetRequest getResultSetRequest()
		{
			dramevel.ip.bi.bics.service.model.impl.request.ResultSetRequest.gon();
			return new dramevel.ip.bi.bics.service.model.impl.request.ResultSetRequest(this.queryView, this.context);
		}
		
		// Decodes the Cells object into size data cells, in the order getDataCell indexes them.
		// The five encoded sections are walked in lockstep, with one next() on each per cell, so
		// every section must supply at least size entries and entry i of each belongs to the same
		// cell.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 71, 145, 104, 59, 223, 12, 109, 109, 109, 109, 109, 141, 105, 105, 105, 105, 137, 
104, 110, 148, 103, 119, 114, 103, 132, 191, 1, 111, 105, 110, 110, 110, 127, 
2, 234, 45, 243, 85, 105, 54, 191, 16})]
		[global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;)Ljava/util/List<Lcom/sap/ip/bi/bics/" +
"dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;")]
		private global::java.util.List /* <dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell> */ createDataCells(dramevel.ip.bi.bics.json.api.IJsonObject jsonDataCells)
		{
			dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase statMgr = this.queryView.getApplication().getStatisticManager();
			dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent1;
			lock(statMgr)
			{
				statisticEvent1 = this.queryView.getApplication().getStatisticManager().startProfilingEvent("Create provider data cells");
			}
			// Pre-sized to size, the exact number of cells the loop adds.
			global::java.util.ArrayList result = new java.util.ArrayList(this.size);
			dramevel.ip.bi.bics.json.api.IJsonObject encodedExceptions = jsonDataCells.getJSONObject("Exceptions");
			dramevel.ip.bi.bics.json.api.IJsonObject encodedUnits = jsonDataCells.getJSONObject("Units");
			dramevel.ip.bi.bics.json.api.IJsonObject encodedUnitTypes = jsonDataCells.getJSONObject("UnitTypes");
			dramevel.ip.bi.bics.json.api.IJsonObject encodedValues = jsonDataCells.getJSONObject("Values");
			dramevel.ip.bi.bics.json.api.IJsonObject encodedMeasures = jsonDataCells.getJSONObject("CellMeasure");
			global::java.util.Iterator exceptionsIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(encodedExceptions);
			global::java.util.Iterator unitsIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(encodedUnits);
			global::java.util.Iterator unitTypesIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(encodedUnitTypes);
			global::java.util.Iterator valuesIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(encodedValues);
			global::java.util.Iterator measuresIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(encodedMeasures);
			for (int index = 0; index < this.size; index++)
			{
				string measureUniqueName = (string) measuresIterator.next();
				dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember measure = this.queryView.getKeyFigureStructure().getMember(measureUniqueName);
				// When the measure name is not a member of the key figure structure, a member is
				// picked by cycling through the structure's members by position. With 3 members,
				// index 0 gives the first member; index 2 gives 3 % 3 = 0, corrected to 3, which
				// is the third member; and index 3 starts again at the first.
				if (measure == null)
				{
					int kfsMemberCount = this.queryView.getKeyFigureStructure().getMembers().size();
					int pos = (index + 1) % kfsMemberCount;
					if (pos == 0)
						pos = kfsMemberCount;
					measure = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember) this.queryView.getKeyFigureStructure().getMembers().get(pos - 1);
				}
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvDataCell queryViewDataCell = this.queryView.getDataCell(measure);
				object value = valuesIterator.next();
				// Exception and unit-type entries are unboxed from Integer, so a missing or
				// non-integer entry in those sections fails here.
				int exception = ((global::java.lang.Integer) exceptionsIterator.next()).intValue();
				string unit = (string) unitsIterator.next();
				int unitType = ((global::java.lang.Integer) unitTypesIterator.next()).intValue();
				// Every cell gets the same currency unit container, which detail result sets
				// created by getDetails also share.
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDataCell dataCell = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDataCell(value, queryViewDataCell, exception, unit, unitType, this.currencyUnitContainer);
				result.add(dataCell);
			}
			lock(statMgr)
			{
				this.queryView.getApplication().getStatisticManager().endEvent(statisticEvent1);
			}
			return result;
		}
		
		// Tells never-built cells (null) apart from an empty list; clear empties the list but
		// keeps it, so this stays true afterwards.
		private bool hasDataCells()
		{
			if (this.dataCells != null)
			{
				return true;
			}
			return false;
		}
		
		// Used by getDetails: it reuses the caller's currency container instead of building one,
		// and keeps the detail context for getResultSetRequest.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {26, 232, 30, 236, 70, 167, 171, 231, 87, 103, 103, 103})]
		public INAResultSet(INAQueryView queryView, INACurrencyUnitContainer currencyUnitContainer, INARsDetailAccess context)
		{
			INAResultSet _obj = this;
			_obj.axis = (new INARsAxis[2]);
			this.size = 0;
			this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
			this.dataCells = (null);
			this.queryView = queryView;
			this.currencyUnitContainer = currencyUnitContainer;
			this.context = context;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(296)]
		public virtual global::java.util.Date getDataUpToDateness()
		{
			return this.queryView.getUpdatedOn();
		}
		
		protected internal virtual INAQueryView getQueryView()
		{
			return this.queryView;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState()
		{
			return this.state;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(237)]
		public virtual bool containsDataCells()
		{
			// False both before execute builds cells and after clear.
			if (this.hasDataCells() && this.dataCells.size() > 0)
			{
				return true;
			}
			return false;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 128, 112, 105, 112, 137})]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis)
		{
			INAResultSet _obj = this;
			// Only ROWS and COLUMNS have slots; any other axis, such as FREE, yields null.
			if (axis.Equals((object) dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS))
			{
				return _obj.axis[0];
			}
			else if (axis.Equals((object) dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS))
			{
				return _obj.axis[1];
			}
			return null;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 138, 114, 124, 146})]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell getDataCell(int column, int row)
		{
			INAResultSet _obj = this;
			// Cells are stored row by row, each row holding as many cells as the columns axis has
			// tuples. With 4 column tuples, column 1 of row 2 is index 1 + 2 × 4 = 9.
			int index = column + row * _obj.axis[1].getSpecificTupleCount();
			// An index at or beyond the list size, or cells never built, gives null rather than an
			// exception.
			if (this.hasDataCells() && this.dataCells.size() > index)
			{
				return (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell) this.dataCells.get(index);
			}
			return null;
		}
		
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IPr" +
"oviderRsDataCell;>;")]
		public virtual global::java.util.List getDataCells()
		{
			return this.dataCells;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 152, 107, 139})]
		public virtual void clear()
		{
			if (this.hasDataCells())
			{
				// Empties the list but keeps it non-null; size, state and axes stay as they are.
				this.dataCells.clear();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(273)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess createDetailAccess()
		{
			return new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccess();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 164, 103, 115, 107})]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet getDetails(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess rsDetailContext)
		{
			// The cast accepts only INARsDetailAccess objects, such as those from
			// createDetailAccess. The new result set runs at once with a fresh cancellation
			// handler, so the caller's handler cannot cancel it.
			INARsDetailAccess detailContext = (INARsDetailAccess) rsDetailContext;
			dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet rs = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INAResultSet(this.queryView, this.currencyUnitContainer, detailContext);
			rs.execute(new dramevel.ip.bi.bics.service.generic.ExecutionCancellationHandler());
			return rs;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(286)]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext createCharacteristicContext(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic characteristic)
		{
			return new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset.INARsDetailAccessCharacteristicContext(characteristic);
		}
		
		// Writes nothing to the stream.
		public virtual void  getAuthorizationDescription(global::java.io.OutputStream outputStream)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(301)]
		public virtual global::java.util.Date getMaximumDataUpToDateness()
		{
			// Same value as getDataUpToDateness: the query view's last update time.
			return this.getDataUpToDateness();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 192, 107})]
		public virtual void refreshData()
		{
			// Only marks the query view's result set out of sync; this object's state, size and
			// cells are not changed here.
			this.queryView.setResultSetOutOfSync();
		}
	}
}
