/*
 * Sends statistic events to a backend system through remote function calls and reads the backend's
 * statistic data back. writeEvents(events, container) first moves the time of profiling events
 * onto their parent events, then writes one table row for each remaining event that has data worth
 * reporting. getBIStatisticSteps and getAbapWorkprocessProperties read from one function result,
 * which loadNewData fetches on first use and stores in the data field. writeCloseStatistics
 * briefly points this service's proxy at each other system used by query view services to close
 * the step there, then restores the proxy it started with.
 */
using System;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.impl;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.application.service.rfcproxy.@base;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.session;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application.service.impl.statistic
{
	[Signature("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/base/application/statistic/IStatisticService;>;Lcom/sap/ip/bi/base/application/statistic/IStatisticService;")]
	[Implements(new string[] { "dramevel.ip.bi.base.application.statistic.IStatisticService" })]
	public class StatisticService : RfcService, dramevel.ip.bi.@base.application.statistic.IStatisticService, ISystemService, IServiceBase, IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		[HideFromJava]
		IApplication IService.getApplication()
		{
			return this.getApplication();
		}
		// Pushes the time gathered at index up to its parent event, found by reference in events;
		// if the parent is not in the array, nothing changes. The first forward for an index adds
		// the event's own last-fragment runtime plus its gathered time, and later forwards add
		// only the gathered time. This stops a profiling event's own runtime from being counted
		// twice when it is reached both through recursion and through the outer loop of
		// writeEvents. Example: profiling event at 1 with runtime 30 under event 0 gives in[0] +=
		// 30, in[1] = 0 and forwardInfo[1] = true.
		private void forwardProfilingTimes(int index, IStatisticEvent[] events, bool[] forwardInfo, long[] @in)
		{
			IStatisticEvent parentEvent = events[index].getParentEvent();
			if (parentEvent != null)
			{
				int position = 0;
				int count = events.Length;
				while (position < count)
				{
					if (parentEvent == events[position])
					{
						int parentIndex = position;
						if (!forwardInfo[index])
						{
							long[] array = @in;
							int parentSlot = parentIndex;
							long[] @in2 = array;
							@in2[parentSlot] = @in2[parentSlot] + (events[index].getLastFragmentRuntime() + @in[index]);
							forwardInfo[index] = true;
						}
						else
						{
							long[] array2 = @in;
							int parentSlot = parentIndex;
							long[] @in3 = array2;
							@in3[parentSlot] = @in3[parentSlot] + @in[index];
						}
						// The time now belongs to the parent, so it is cleared here to keep it
						// from being forwarded again.
						@in[index] = 0L;
						// A profiling parent cannot hold time in the output table, so its time
						// keeps moving up the chain of parents.
						if (parentEvent.getEventType() == IStatisticManagerBase.PROFILING_EVENT_TYPE)
						{
							this.forwardProfilingTimes(position, events, forwardInfo, @in);
						}
						// Setting position to the length stops the search after the first match.
						position = count;
					}
					position++;
				}
			}
		}

		public virtual void loadNewData()
		{
			// Replaces any cached result, so calling this again refreshes what the two readers
			// below return.
			this.data = this.getRfcProxy().createFunctionWithoutGracefulFailure("RSBOLAP_BICS_GET_OLAP_STATISTI");
			this.data.execute();
		}

		public StatisticService()
		{
		}

		public virtual IBIStepIds writeEvents(bool stepClose)
		{
			// When stepClose is true, the close flag is set before the call runs; when it is
			// false, the import parameter is left untouched.
			int closeStep = stepClose ? 1 : 0;
			IRfcFunction rfcFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure("RSBOLAP_BICS_STATISTIC_INFO");
			if (closeStep != 0)
			{
				IRfcStructure importingParameters = rfcFunction.getImportingParameters();
				importingParameters.set("I_STATISTIC_STEP_CLOSE", true);
			}
			rfcFunction.execute();
			IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
			return new BIStepIds(exportingParameters.getString("E_SESSION_UID"), exportingParameters.getString("E_STEP_UID"));
		}

		// Fills dataContainer, which must be an IRfcTable, with one row for each reportable event
		// and discards any rows it already held. Three passes over events: forward profiling
		// times, count the rows to write, then write them.
		public virtual void writeEvents(IStatisticEvent[] events, object dataContainer)
		{
			if (!(dataContainer is IRfcTable))
			{
				BIBaseRuntimeException.ne();
				throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(RfcFunction).TypeHandle), "InvalidStatisticContainer");
			}
			IRfcTable rfcTable = (IRfcTable)dataContainer;
			((List)rfcTable).clear();
			int count = events.Length;
			long[] array = new long[count];
			bool[] array2 = new bool[count];
			double[] array3 = new double[count];
			int rowCount = 0;
			int index = 0;
			while (index < count)
			{
				if (events[index].getEventType() == IStatisticManagerBase.PROFILING_EVENT_TYPE)
				{
					this.forwardProfilingTimes(index, events, array2, array);
				}
				index++;
			}
			index = 0;
			while (index < count)
			{
				if (events[index].getEventType() != IStatisticManagerBase.PROFILING_EVENT_TYPE)
				{
					// Own runtime plus time forwarded from profiling children, divided by 1000;
					// e.g. 250 + 30 gives 0.28.
					double seconds = (double)(events[index].getLastFragmentRuntime() + array[index]) / 1000.0;
					array3[index] = seconds;
					// Kept if the time is above 1E-05, or the handle has an object name, or the
					// counter is positive; an event with 0.0 time, no handle and counter 0 is
					// dropped. Events with a negative event id are never counted.
					if ((array3[index] > 1E-05 || (events[index].getStatisticHandle() != null && events[index].getStatisticHandle().getObjectName() != null)) || events[index].getCounter() > 0L)
					{
						if (events[index].getEventType().getEventId() >= 0)
						{
							rowCount++;
						}
					}
				}
				index++;
			}
			// Rows are appended in one block and filled in order using the cursor, so the number
			// of rows written must equal rowCount.
			if (rowCount > 0)
			{
				rfcTable.appendRows(rowCount);
				rfcTable.firstRow();
				index = 0;
				while (index < count)
				{
					// Profiling events have array3 left at 0 and are skipped by the event type
					// check, as in the counting loop.
					if (events[index].getEventType() != IStatisticManagerBase.PROFILING_EVENT_TYPE && (array3[index] > 1E-05 || (events[index].getStatisticHandle() != null && events[index].getStatisticHandle().getObjectName() != null) || events[index].getCounter() > 0L))
					{
						if (events[index].getEventType().getEventId() >= 0)
						{
							((IRfcStructure)rfcTable).set("EVENTID", events[index].getEventType().getEventId());
							// HANDLEID and OBJNAME are only set for events that have a statistic
							// handle.
							if (events[index].getStatisticHandle() != null)
							{
								((IRfcStructure)rfcTable).set("HANDLEID", events[index].getStatisticHandle().getHandleNumber());
								((IRfcStructure)rfcTable).set("OBJNAME", events[index].getStatisticHandle().getObjectName());
							}
							((IRfcStructure)rfcTable).set("HANDLETP", events[index].getEventType().getHandleType().getName());
							((IRfcStructure)rfcTable).set("EVCOUNT", events[index].getCounter());
							((IRfcStructure)rfcTable).set("EVTIME", array3[index]);
							rfcTable.nextRow();
						}
					}
					index++;
				}
			}
		}

		public override bool isShareable()
		{
			return false;
		}

		// Returns one BIStatisticStep for each row of E_T_OLAP, built from that row's cursor and
		// the data manager table; an empty E_T_OLAP gives an empty list.
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/statistic/IBIStatisticStep;>;")]
		public virtual List getBIStatisticSteps()
		{
			if (this.data == null)
			{
				this.loadNewData();
			}
			IRfcStructure tablesParameters = this.data.getTablesParameters();
			IRfcTable table = tablesParameters.getTable("E_T_DATA_MANAGER");
			IRfcTable table2 = tablesParameters.getTable("E_T_OLAP");
			ArrayList arrayList = new ArrayList(10);
			if (((List)table2).size() > 0)
			{
				table2.beforeFirstRow();
				while (table2.nextRow())
				{
					((List)arrayList).add(new BIStatisticStep(table2, table));
				}
			}
			return arrayList;
		}

		// Copies NAME/VALUE rows of E_T_PROPERTIES into a Properties object, where a later row
		// with the same name overwrites an earlier one. If the result has no such field, the
		// Properties object comes back empty.
		public virtual Properties getAbapWorkprocessProperties()
		{
			if (this.data == null)
			{
				this.loadNewData();
			}
			Properties properties = new Properties();
			IRfcStructure tablesParameters = this.data.getTablesParameters();
			if (tablesParameters.hasField("E_T_PROPERTIES"))
			{
				IRfcTable table = tablesParameters.getTable("E_T_PROPERTIES");
				table.beforeFirstRow();
				while (table.nextRow())
				{
					((Hashtable)properties).put(((IRfcStructure)table).getString("NAME"), ((IRfcStructure)table).getString("VALUE"));
				}
			}
			return properties;
		}

		// Closes the statistic step on each other backend system reached by services whose type
		// name is BICS_PROVIDER_QUERY_VIEW.
		public virtual void writeCloseStatistics()
		{
			IRfcProxy rfcProxy = this.getRfcProxy();
			IServiceResourceDescription systemDescription = this.getSystemDescription();
			string systemAlias = systemDescription.getSystemAlias();
			IServiceManagement serviceManager = this.getApplication().getServiceManager();
			List services = ((dramevel.ip.bi.@base.application.impl.IServiceManagementInternal)serviceManager).getServices();
			ListIterator listIterator = services.listIterator();
			ArrayList arrayList = new ArrayList(1);
			while (listIterator.hasNext())
			{
				IServiceBase serviceBase = (IServiceBase)listIterator.next();
				if (serviceBase.getServiceType().getName().Equals("BICS_PROVIDER_QUERY_VIEW"))
				{
					((List)arrayList).add(serviceBase);
				}
			}
			ListIterator listIterator2 = ((List)arrayList).listIterator();
			ArrayList arrayList2 = new ArrayList(1);
			ArrayList arrayList3 = new ArrayList(1);
			while (listIterator2.hasNext())
			{
				IServiceBase serviceBase2 = (IServiceBase)listIterator2.next();
				ISystemService systemService = (ISystemService)serviceBase2;
				IServiceResourceDescription systemDescription2 = systemService.getSystemDescription();
				string systemAlias2 = systemDescription2.getSystemAlias();
				IRfcService rfcService = (IRfcService)serviceBase2;
				IRfcProxy rfcProxy2 = rfcService.getRfcProxy();
				// A system alias is skipped when it is the same object as this service's own
				// alias, and each other alias is kept once along with the proxy of the first
				// service that uses it.
				if ((object)systemAlias2 != (object)systemAlias && !((List)arrayList3).contains(systemAlias2))
				{
					((List)arrayList3).add(systemAlias2);
					((List)arrayList2).add(rfcProxy2);
				}
			}
			ListIterator listIterator3 = ((List)arrayList2).listIterator();
			while (listIterator3.hasNext())
			{
				IRfcProxy rfcProxy3 = (IRfcProxy)listIterator3.next();
				if (rfcProxy3 != null)
				{
					((IRfcService)(object)this).setRfcProxy(rfcProxy3);
					dramevel.ip.bi.@base.application.statistic.IStatisticService statisticService = (dramevel.ip.bi.@base.application.statistic.IStatisticService)(object)this;
					statisticService.writeEvents(true);
				}
			}
			((IRfcService)(object)this).setRfcProxy(rfcProxy);
		}

		// Cached result of loadNewData; it stays null until one of the readers first needs it.
		private IRfcFunction data;
	}
}
