/*
 * Records timing statistics for one application step. Events opened on the statistic thread go on
 * a shared open-event stack, and events opened from other threads go on a stack kept per thread.
 * Closed events are collected in a list that flushEvents hands out in batches. The constructor
 * stamps the start in milliseconds. startEvent and endEvent keep the stacks in step and add up
 * remote time. endApplicationStep closes what is still open, asks the service to write events and
 * marks the step finished, after which startEvent, endEvent and flushEvents throw. The reporting
 * methods sum net runtimes from the Java event list and from a BI step loaded through the manager,
 * and render them as text or as a list of lines.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using java.lang;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.@base.service.logging;
namespace dramevel.ip.bi.@base.application.statistic.impl
{
	using Thread = java.lang.Thread;
	using StringBuilder = java.lang.StringBuilder;

	public class StatisticApplicationStep : java.lang.Object, dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep
	{
		/// <summary>
		/// End time in milliseconds; stays long.MinValue until endApplicationStep sets it.
		/// </summary>
		internal long end;
		/// <summary>
		/// Sequence number given only to events pushed on eventStack; events created on other
		/// threads while thread checks are on get -1 instead.
		/// </summary>
		private int eventNumberCounter = 0;
		/// <summary>
		/// Open events on the statistic thread, or on any thread when the manager does not check
		/// threads; index 0 is the outermost event.
		/// </summary>
		private Stack eventStack = new Stack();
		/// <summary>
		/// Closed events in the order they were closed; flushEvents reads from
		/// lastFlushedFinishedEventsPosition + 1 onward.
		/// </summary>
		private List finishedEvents = new ArrayList(100);
		/// <summary>
		/// Index of the last finished event already returned by flushEvents; -1 means nothing has
		/// been flushed yet.
		/// </summary>
		private int lastFlushedFinishedEventsPosition = -1;
		/// <summary>
		/// Maps a thread id (boxed Long) to a Stack of the events opened on that thread.
		/// </summary>
		private Map eventThreadStack = new HashMap();
		/// <summary>
		/// Number of PARALLEL_EXECUTION events currently open; while it is above zero, events
		/// closed on other threads are also recorded in finishedEvents.
		/// </summary>
		private int parallelEventStarted = 0;
		private StatisticManager statisticManager;
		private int index;
		internal long start;
		/// <summary>
		/// Milliseconds between the previous step's end and this step's start; stays 0 when there
		/// was no previous step.
		/// </summary>
		private long userWaitTime;
		private bool stepFinished = false;
		private string stepUID;
		/// <summary>
		/// Sum of the net runtimes of remote events closed on the statistic thread; getLocalRuntime
		/// subtracts it.
		/// </summary>
		private long remoteTime = 0;
		private dramevel.ip.bi.@base.application.statistic.IBIStatisticStep biStep;
		/// <summary>
		/// Reusable key for getHandle lookups. Once it is stored in the handles map it is dropped,
		/// so it is never changed after becoming a map key.
		/// </summary>
		private StatisticHandleKey lookupKey;
		private Map handles;

		public virtual bool isFinished()
		{
			return stepFinished;
		}

		/// <summary>
		/// lastStepEnd is long.MinValue when there is no previous step to measure user wait time
		/// from.
		/// </summary>
		public StatisticApplicationStep(StatisticManager statisticManager, int index, long lastStepEnd)
		{
			this.statisticManager = statisticManager;
			this.index = index;
			// nanoTime / 1,000,000 turns nanoseconds into milliseconds; every timestamp in this
			// class uses that scale.
			start = java.lang.System2.nanoTime() / 1000000L;
			if (lastStepEnd != long.MinValue)
			{
				userWaitTime = start - lastStepEnd;
			}
			end = long.MinValue;
		}

		public virtual bool isCurrentEventRemote()
		{
			if (!eventStack.empty())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)eventStack.peek();
				return statisticEvent.getEventType().isRemoteEvent();
			}
			return false;
		}

		/// <summary>
		/// Creates an event and decides where it is tracked: the shared stack, the caller thread's
		/// stack, or both. The parent is the top of the caller thread's own stack when that thread
		/// is not the statistic thread and has one; otherwise it is the top of the shared stack.
		/// </summary>
		internal virtual dramevel.ip.bi.@base.application.statistic.IStatisticEvent startEvent(dramevel.ip.bi.@base.application.statistic.StatisticEventType eventType)
		{
			if (stepFinished)
			{
				throw new java.lang.UnsupportedOperationException("Application step already finished!");
			}
			dramevel.ip.bi.@base.application.statistic.IStatisticEvent parentEvent = null;
			if (!eventStack.isEmpty())
			{
				parentEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)eventStack.peek();
			}

			// Outside the statistic thread, nesting follows the caller thread's own stack, so
			// parallel workers attach to their own open events.
			if (statisticManager.statisticThread != global::java.lang.Thread.currentThread())
			{
				long id = global::java.lang.Thread.currentThread().getId();
				Stack stack = (Stack)eventThreadStack.get(global::java.lang.Long.valueOf(id));
				if (stack != null && !stack.isEmpty())
				{
					parentEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)stack.peek();
				}
			}

			if (eventType.getHandleType() == dramevel.ip.bi.@base.application.statistic.StatisticHandleType.PARALLEL_EXECUTION)
			{
				parallelEventStarted += 1;
			}
			StatisticEvent eventForAttach;
			// Depth is still taken from eventStack.size() even when the event is not pushed there.
			if (isSameThread())
			{
				eventForAttach = new StatisticEvent(this, parentEvent, eventStack.size(), eventNumberCounter++, eventType);
				eventStack.push(eventForAttach);
			}
			else
			{
				eventForAttach = new StatisticEvent(this, parentEvent, eventStack.size(), -1, eventType);
			}
			// An event goes on the per-thread stack when it is started off the statistic thread or
			// under a parallel parent. On the statistic thread under a parallel parent it ends up
			// on both stacks.
			if (parentEvent != null && parentEvent.getEventType().getHandleType() == dramevel.ip.bi.@base.application.statistic.StatisticHandleType.PARALLEL_EXECUTION || statisticManager.statisticThread != global::java.lang.Thread.currentThread())
			{
				long id2 = global::java.lang.Thread.currentThread().getId();
				if (!eventThreadStack.containsKey(global::java.lang.Long.valueOf(id2)))
				{
					eventThreadStack.put(global::java.lang.Long.valueOf(id2), new Stack());
				}
				((Stack)eventThreadStack.get(global::java.lang.Long.valueOf(id2))).push(eventForAttach);
			}
			return eventForAttach;
		}

		/// <summary>
		/// Returns one cached handle per (handleType, handleNumber) pair and creates it on the
		/// first request.
		/// </summary>
		public virtual dramevel.ip.bi.@base.application.statistic.IStatisticHandle getHandle(dramevel.ip.bi.@base.application.statistic.StatisticHandleType handleType, int handleNumber)
		{
			if (lookupKey == null)
			{
				lookupKey = new StatisticHandleKey();
			}
			lookupKey.set(handleType, handleNumber);

			dramevel.ip.bi.@base.application.statistic.IStatisticHandle handle = null;
			// On the first call the map is only created; the lookup is skipped because the map is
			// empty.
			if (handles == null)
			{
				handles = new HashMap();
			}
			else
			{
				handle = (dramevel.ip.bi.@base.application.statistic.IStatisticHandle)handles.get(lookupKey);
			}
			if (handle == null)
			{
				handle = new StatisticHandle(lookupKey);
				handles.put(lookupKey, (StatisticHandle)handle);
				// The key now belongs to the map; clearing the field makes the next call create a
				// fresh key instead of changing a stored one.
				lookupKey = null;
			}
			return handle;
		}

		/// <summary>
		/// Closes an event, records it, adds its net time to remoteTime if it is remote, and keeps
		/// the stacks and the parallel counter consistent.
		/// </summary>
		internal virtual void endEvent(dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent)
		{
			if (stepFinished)
			{
				throw new java.lang.UnsupportedOperationException("Application step already finished!");
			}

			// On the statistic thread, closing an event that is not on top, unless its parent is a
			// parallel event, logs a warning and force-closes every event above it. Example: stack
			// [A, B, C] and endEvent(A): C is popped, ended and recorded, then B, and the loop
			// stops once A is on top.
			if (statisticManager.statisticThread == global::java.lang.Thread.currentThread())
			{
				if (eventStack.peek() != statisticEvent && (statisticEvent.getParentEvent() == null || statisticEvent.getParentEvent().getEventType().getHandleType() != dramevel.ip.bi.@base.application.statistic.StatisticHandleType.PARALLEL_EXECUTION))
				{
					statisticManager.loggingLocation.log(Severity.WARNING, statisticManager.application.getLocalizationService().getLocalizableText(typeof(dramevel.ip.bi.@base.application.statistic.StatisticHandleType), "EventCloseMissing", new object[]
				{
					eventStack.peek()
				}));
					dramevel.ip.bi.@base.application.statistic.IStatisticEventBase eventBase;
					do
					{
						eventBase = (dramevel.ip.bi.@base.application.statistic.IStatisticEventBase)eventStack.pop();
						eventBase.endEvent();
						finishedEvents.add(eventBase);
						if (eventBase.getEventType().isRemoteEvent())
						{
							remoteTime += eventBase.getNetRuntime();
						}
					}
					while (eventStack.peek() != statisticEvent);
				}
			}
			else
			{
				// On another thread, the event is popped only when it is on top of that thread's
				// stack; otherwise that stack is left unchanged.
				long id = global::java.lang.Thread.currentThread().getId();
				Stack stack = (Stack)eventThreadStack.get(global::java.lang.Long.valueOf(id));
				if (stack != null && !stack.isEmpty() && stack.peek() == statisticEvent)
				{
					stack.pop();
				}

			}

			((dramevel.ip.bi.@base.application.statistic.IStatisticEventBase)statisticEvent).endEvent();

			// Pops the event from the shared stack only if it is on top, which covers both the
			// normal case and the case after the unwinding above.
			if (!eventStack.isEmpty() && eventStack.peek() == statisticEvent)
			{
				eventStack.pop();
			}
			// Events from other threads are recorded only while a parallel event is open.
			if (statisticManager.statisticThread == global::java.lang.Thread.currentThread() || parallelEventStarted > 0)
			{
				finishedEvents.add(statisticEvent);
			}
			if (statisticManager.statisticThread == global::java.lang.Thread.currentThread() && statisticEvent.getEventType().isRemoteEvent())
			{
				remoteTime += statisticEvent.getNetRuntime();
			}
			if (statisticEvent.getEventType().getHandleType() == dramevel.ip.bi.@base.application.statistic.StatisticHandleType.PARALLEL_EXECUTION)
			{
				parallelEventStarted -= 1;
			}
		}

		/// <summary>
		/// Returns the events finished since the last flush, followed by every still-open event
		/// from outermost to innermost. Open events therefore appear again in each flush until they
		/// close.
		/// </summary>
		internal virtual dramevel.ip.bi.@base.application.statistic.IStatisticEvent[] flushEvents()
		{
			if (stepFinished)
			{
				throw new java.lang.UnsupportedOperationException("Application step already finished!");
			}
			dramevel.ip.bi.@base.application.statistic.IStatisticEventBase eventBase = null;
			if (!eventStack.empty())
			{
				eventBase = (dramevel.ip.bi.@base.application.statistic.IStatisticEventBase)eventStack.peek();
			}
			if (eventBase != null)
			{
				// Before the times are read, the innermost open event's times are brought up to
				// the current millisecond.
				eventBase.flushTimes(java.lang.System2.nanoTime() / 1000000L, 0L);
			}
			// Example: 5 finished, last flushed index 2, 2 open: count = 5 - 2 - 1 + 2 = 4,
			// holding finished events 3 and 4 and then stack entries 0 and 1.
			int count = finishedEvents.size() - lastFlushedFinishedEventsPosition - 1;
			count += eventStack.size();
			dramevel.ip.bi.@base.application.statistic.IStatisticEvent[] array = new dramevel.ip.bi.@base.application.statistic.IStatisticEvent[count];
			int target = 0;
			int index = lastFlushedFinishedEventsPosition + 1;
			int size = finishedEvents.size();
			while (index < size)
			{
				array[target] = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)finishedEvents.get(index);
				target++;
				index++;
			}
			// Marks everything finished so far as flushed; open events are not marked and are not
			// counted here.
			lastFlushedFinishedEventsPosition = finishedEvents.size() - 1;
			index = 0;
			size = eventStack.size();
			while (index < size)
			{
				array[target] = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)eventStack.get(index);
				target++;
				index++;
			}
			return array;
		}

		/// <summary>
		/// Must be called once; a second call throws.
		/// </summary>
		internal virtual void endApplicationStep()
		{
			if (stepFinished)
			{
				throw new java.lang.UnsupportedOperationException("Application step already finished!");
			}
			// Ending the outermost open event lets endEvent's unwinding on the statistic thread
			// close the events nested above it as well.
			if (eventStack.size() > 0)
			{
				endEvent((dramevel.ip.bi.@base.application.statistic.IStatisticEvent)eventStack.firstElement());
			}
			dramevel.ip.bi.@base.application.statistic.IStatisticService service = statisticManager.getService();
			// Without a service nothing is written, and the step UID stays null.
			if (service != null)
			{
				dramevel.ip.bi.@base.application.statistic.IBIStepIds iBIStepIds = service.writeEvents(true);
				stepUID = iBIStepIds.getStepId();
				statisticManager.setSessionUID(iBIStepIds.getSessionId());
			}
			end = java.lang.System2.nanoTime() / 1000000L;
			// From here on hasEventsForFlush returns false and getRuntime returns the fixed end -
			// start.
			stepFinished = true;
		}

		public virtual string getStatisticStepUID()
		{
			return stepUID;
		}

		/// <summary>
		/// Only the first BI step is bound; later calls are ignored.
		/// </summary>
		internal virtual void setBIStatisticStep(dramevel.ip.bi.@base.application.statistic.IBIStatisticStep biStatisticStep)
		{
			if (biStep == null)
			{
				biStep = biStatisticStep;
				biStep.bindToApplicationStep(this);
			}
		}

		/// <summary>
		/// Uses the same count as flushEvents, so it is true exactly when a flush would return a
		/// non-empty array.
		/// </summary>
		internal virtual bool hasEventsForFlush()
		{
			if (stepFinished)
			{
				return false;
			}
			int count = finishedEvents.size() - lastFlushedFinishedEventsPosition - 1 + eventStack.size();
			return count > 0;
		}

		/// <summary>
		/// While the step is running this is the elapsed time up to now; afterwards it is fixed.
		/// </summary>
		public virtual long getRuntime()
		{
			if (!stepFinished)
			{
				return java.lang.System2.nanoTime() / 1000000L - start;
			}
			return end - start;
		}

		/// <summary>
		/// When the manager does not check threads, every thread counts as the statistic thread, so
		/// all events go on the shared stack and are numbered.
		/// </summary>
		private bool isSameThread()
		{
			if (statisticManager.checkThreads())
			{
				if (statisticManager.statisticThread == global::java.lang.Thread.currentThread())
				{
					return true;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// If no BI step is bound yet, asks the manager to load BI data first; if one is still
		/// missing, returns the empty list.
		/// </summary>
		public virtual List getDataManagerDataEvent()
		{
			if (biStep == null)
			{
				statisticManager.loadBIStatisticData();
			}
			if (biStep != null)
			{
				return biStep.getDataManagerEvents();
			}
			return java.util.Collections.EMPTY_LIST;
		}

		/// <summary>
		/// Returns the live finishedEvents list itself, so it grows as more events close.
		/// </summary>
		public virtual List getJavaStatisticEvents()
		{
			return finishedEvents;
		}

		public virtual List getOlapFrontEndEvents()
		{
			if (biStep == null)
			{
				statisticManager.loadBIStatisticData();
			}
			if (biStep != null)
			{
				return biStep.getOlapEvents();
			}
			return java.util.Collections.EMPTY_LIST;
		}

		public virtual int getIndex()
		{
			return index;
		}

		/// <summary>
		/// Example: runtime 1200 ms with 300 ms of remote events gives 900 ms local.
		/// </summary>
		public virtual long getLocalRuntime()
		{
			return getRuntime() - remoteTime;
		}

		public virtual long getRemoteRuntime()
		{
			return remoteTime;
		}

		/// <summary>
		/// Collects the distinct handle types seen among the OLAP front-end events, used to group
		/// their runtimes in the reports.
		/// </summary>
		public virtual Set getOlapFrontEndHandleTypes()
		{
			global::java.util.HashSet hashSet = new global::java.util.HashSet();
			global::java.util.Iterator iterator = getOlapFrontEndEvents().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)iterator.next();
				hashSet.add(statisticEvent.getEventType().getHandleType());
			}
			return hashSet;
		}

		public virtual long getOlapFrontEndEventsRuntime(dramevel.ip.bi.@base.application.statistic.StatisticHandleType handleType)
		{
			long runtime = 0L;
			global::java.util.Iterator iterator = getOlapFrontEndEvents().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)iterator.next();
				if (statisticEvent.getEventType().getHandleType() == handleType)
				{
					runtime += statisticEvent.getNetRuntime();
				}
			}
			return runtime;
		}

		public virtual long getJavaEventsRuntime()
		{
			long runtime = 0L;
			global::java.util.Iterator iterator = getJavaStatisticEvents().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)iterator.next();
				runtime += statisticEvent.getNetRuntime();
			}
			return runtime;
		}

		/// <summary>
		/// Prints the event tree depth first. Each call scans the whole list for children of
		/// parentEvent and indents each level by two more spaces. Events whose parent is not in the
		/// list are never reached from the null-parent roots, so they do not appear.
		/// </summary>
		private void writeEvent(dramevel.ip.bi.@base.application.statistic.IStatisticEvent parentEvent, string space, List statisticList, BiStringBuilder aBuilder)
		{
			global::java.util.Iterator iterator = statisticList.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)iterator.next();
				if (statisticEvent.getParentEvent() == parentEvent)
				{
					aBuilder.append("\n").append(space).append(statisticEvent.ToString());
					writeEvent(statisticEvent, new java.lang.StringBuilder(space).append("  ").ToString(), statisticList, aBuilder);
				}
			}
		}

		public virtual long getOlapFrontEndEventsRuntime()
		{
			long runtime = 0L;
			global::java.util.Iterator iterator = getOlapFrontEndEvents().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)iterator.next();
				runtime += statisticEvent.getNetRuntime();
			}
			return runtime;
		}

		public virtual long getDataManagerEventsRuntime()
		{
			long runtime = 0L;
			global::java.util.Iterator iterator = getDataManagerDataEvent().iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticDataManagerEvent statisticDataManagerEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticDataManagerEvent)iterator.next();
				runtime += statisticDataManagerEvent.getRuntime();
			}
			return runtime;
		}

		/// <summary>
		/// Same depth-first walk, writing one line per event. threshold is 0 in every case, so
		/// events pass when their gross runtime is at least 0 and they match the parent. maxDepth
		/// is passed on to toStringReverted.
		/// </summary>
		private void writeEvent(dramevel.ip.bi.@base.application.statistic.IStatisticEvent parentEvent, string space, List statisticList, ArrayList stringList, int maxDepth)
		{
			global::java.util.Iterator iterator = statisticList.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent statisticEvent = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)iterator.next();
				int threshold = 0;
				if (maxDepth < 0)
				{
					threshold = 0;
				}
				if (statisticEvent.getGrossRuntime() >= threshold && statisticEvent.getParentEvent() == parentEvent)
				{
					stringList.add(new java.lang.StringBuilder(space).append(statisticEvent.toStringReverted(maxDepth)).ToString());
					writeEvent(statisticEvent, new java.lang.StringBuilder(space).append("  ").ToString(), statisticList, stringList, maxDepth);
				}
			}
		}

		public virtual long getUserWaitRuntime()
		{
			return userWaitTime;
		}

		/// <summary>
		/// Returns 0 when no BI step can be loaded.
		/// </summary>
		public virtual long getOlapFrontEndUserWaitRuntime()
		{
			if (biStep == null)
			{
				statisticManager.loadBIStatisticData();
			}
			if (biStep != null)
			{
				return biStep.getOlapUserWaitRuntime();
			}
			return 0L;
		}

		public override string ToString()
		{
			// The builder comes from a pool and is handed back by resolveAndRelease at the end.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(typeof(StatisticApplicationStep), 10);
			nextAvailable.append("Step ").append(getIndex()).append(": UID: ")
				.append(getStatisticStepUID());
			nextAvailable.append("\n  Runtime: ").append(getRuntime()).append(" ms, Java: ")
				.append(getLocalRuntime())
				.append(" ms, remote: ")
				.append(getRemoteRuntime())
				.append(" ms");
			Set set = getOlapFrontEndHandleTypes();
			global::java.util.Iterator iterator = set.iterator();
			bool first = true;
			while (iterator.hasNext())
			{
				dramevel.ip.bi.@base.application.statistic.StatisticHandleType statisticHandleType = (dramevel.ip.bi.@base.application.statistic.StatisticHandleType)iterator.next();
				// The first handle type starts a new indented line; the rest follow it, separated
				// by commas.
				if (first)
				{
					nextAvailable.append("\n    ");
				}
				else
				{
					nextAvailable.append(", ");
				}
				first = false;
				nextAvailable.append(statisticHandleType.getName()).append(" ").append(getOlapFrontEndEventsRuntime(statisticHandleType))
					.append(" ms");
			}
			nextAvailable.append("\n  Java events: ").append(getJavaEventsRuntime()).append(" ms");
			writeEvent(null, "    ", getJavaStatisticEvents(), nextAvailable);
			nextAvailable.append("\n  Olap statistics: ").append(getOlapFrontEndEventsRuntime()).append(" ms");
			writeEvent(null, "    ", getOlapFrontEndEvents(), nextAvailable);
			nextAvailable.append("\n  Data manager statistics: ").append(getDataManagerEventsRuntime())
				.append(" ms");
			iterator = getDataManagerDataEvent().iterator();
			while (iterator.hasNext())
			{
				nextAvailable.append("\n    ").append(((java.lang.Object)iterator.next()).ToString());
			}
			return nextAvailable.resolveAndRelease();
		}

		/// <summary>
		/// withTimeInMs &gt; 0 adds runtime lines and per-type OLAP times. -2 adds only the section
		/// totals. Any other value writes the Java events heading without a time. Only Java events
		/// are listed one by one.
		/// </summary>
		public virtual void toStringArray(ArrayList listToFill, int withTimeInMs)
		{
			listToFill.add(new java.lang.StringBuilder("Step ").append(getIndex()).ToString());
			if (withTimeInMs > 0)
			{
				listToFill.add(new java.lang.StringBuilder("Runtime: ").append(getRuntime()).append(" ms")
					.ToString());
				listToFill.add(new java.lang.StringBuilder("  Java: ").append(getLocalRuntime()).append(" ms").ToString());
				listToFill.add(new java.lang.StringBuilder("  Remote: ").append(getRemoteRuntime()).append(" ms")
					.ToString());
				Set set = getOlapFrontEndHandleTypes();
				global::java.util.Iterator iterator = set.iterator();
				bool first = true;
				while (iterator.hasNext())
				{
					dramevel.ip.bi.@base.application.statistic.StatisticHandleType statisticHandleType = (dramevel.ip.bi.@base.application.statistic.StatisticHandleType)iterator.next();
					string prefix = "";
					if (first)
					{
						new StringBuilder(prefix).append("    ").ToString();
					}
					else
					{
						new StringBuilder(prefix).append(", ").ToString();
					}
					first = false;
					listToFill.add(new java.lang.StringBuilder(statisticHandleType.getName()).append(" ")
						.append(getOlapFrontEndEventsRuntime(statisticHandleType))
						.append(" ms")
						.ToString());
				}
			}
			if (withTimeInMs > 0 || withTimeInMs == -2)
			{
				listToFill.add(new java.lang.StringBuilder("  Java events: ").append(getJavaEventsRuntime())
					.append(" ms")
					.ToString());
			}
			else
			{
				listToFill.add("  Java events");
			}
			// withTimeInMs is passed on as maxDepth and reaches each event's toStringReverted.
			writeEvent(null, "    ", getJavaStatisticEvents(), listToFill, withTimeInMs);
			if (withTimeInMs > 0 || withTimeInMs == -2)
			{
				listToFill.add(new java.lang.StringBuilder("  Olap statistics: ").append(getOlapFrontEndEventsRuntime())
					.append(" ms")
					.ToString());
			}
			if (withTimeInMs > 0 || withTimeInMs == -2)
			{
				listToFill.add(new java.lang.StringBuilder("  Data manager statistics: ").append(getDataManagerEventsRuntime())
					.append(" ms")
					.ToString());
			}
		}
	}
}
