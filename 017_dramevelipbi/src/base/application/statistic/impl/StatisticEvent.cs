/*
 * Measures the wall-clock runtime of one event in a tree of nested events, in milliseconds derived
 * from nanoTime. An event starts timing when it is constructed, may be flushed several times while
 * running, and stops at endEvent. Each step splits the time elapsed since the last flush into a
 * net share for this event and time charged to its children. Flushes travel up the whole parent
 * chain, with each level's elapsed time passed as the child time its parent subtracts, while
 * endEvent reports only to the direct parent. The text methods render gross, net and counter
 * values, and events sort by event number.
 */
namespace dramevel.ip.bi.@base.application.statistic.impl
{
	[global::IKVM.Attributes.Implements(new string[]{
		"dramevel.ip.bi.base.application.statistic.IStatisticEventBase", "java.lang.Comparable"})]
	public class StatisticEvent : global::java.lang.Object, dramevel.ip.bi.@base.application.statistic.IStatisticEventBase, dramevel.ip.bi.@base.application.statistic.IStatisticEvent, global::java.lang.Comparable, System.IComparable
	{
		// Set only by endEvent; getGrossRuntime uses it to choose between the frozen end time and
		// the live clock.
		private bool completed = false;
		
		private int eventStackLevel = 0;
		
		private int eventNumber = 0;
		
		// Milliseconds taken at construction; gross runtime is always measured from here.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private long start;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep step;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.statistic.IStatisticEventBase parent;
		
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.application.statistic.StatisticEventType eventType;
		
		// Time of the latest flush or end, in ms; it starts equal to start, so the first flush or
		// end measures from creation.
		private long lastFlush;
		
		private int counter;
		
		// Sum of elapsed times reported by direct children that finished since the last flush or
		// end. It is subtracted from this event's next share and then reset to zero, and it stays
		// zero when this event's handle type is PARALLEL_EXECUTION.
		private long completedChildNetTimesSinceLastFlush = 0;
		
		// Net share computed by the most recent flush or end, returned by getLastFragmentRuntime.
		private long lastFlushNetTime = 0;
		
		// Running total of every net share; it changes only at a flush or end, so it lags a
		// running event's gross time.
		private long totalNet = 0;
		
		// Holds a meaningful value only once completed is true.
		private long end;
		
		private dramevel.ip.bi.@base.application.statistic.IStatisticHandle handle;
		
		public virtual dramevel.ip.bi.@base.application.statistic.StatisticEventType getEventType()
		{
			return this.eventType;
		}
		
		// Returns end minus start once completed, otherwise now minus start, so a running event
		// reports its elapsed time so far; started at 1000 ms and read at 1250 ms, it gives 250.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {98, 107, 142})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual long getGrossRuntime()
		{
			if (this.completed)
			{
				return this.end - this.start;
			}

			return java.lang.System2.nanoTime() / 1000000L - this.start;
		}
		
		// Returns only the net time booked by flushes and endEvent, not time elapsed since the
		// last flush.
		public virtual long getNetRuntime()
		{
			return this.totalNet;
		}
		
		public virtual int getCounter()
		{
			return this.counter;
		}
		
		public virtual dramevel.ip.bi.@base.application.statistic.IStatisticHandle getStatisticHandle()
		{
			return this.handle;
		}
		
		public virtual int getEventNumber()
		{
			return this.eventNumber;
		}
		
		// Captures the start time and seeds lastFlush with it; step, parent, type, stack level and
		// event number are fixed for the event's life. A null parentEvent makes this a root, so
		// flushes and completion stop here.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {5, 232, 35, 231, 78, 135, 231, 78, 114, 103, 108, 104, 103, 104, 108})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal StatisticEvent(dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep step, dramevel.ip.bi.@base.application.statistic.IStatisticEvent parentEvent, int eventStackLevel, int eventNumber, dramevel.ip.bi.@base.application.statistic.StatisticEventType eventType)
		{
			this.completed = false;
			this.eventStackLevel = 0;
			this.eventNumber = 0;
			this.start = java.lang.System2.nanoTime() / 1000000L;
			this.step = (dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep)step;
			this.parent = (dramevel.ip.bi.@base.application.statistic.IStatisticEventBase)(object)parentEvent;
			this.eventType = (dramevel.ip.bi.@base.application.statistic.StatisticEventType)eventType;
			this.eventStackLevel = eventStackLevel;
			this.eventNumber = eventNumber;
			this.lastFlush = this.start;
		}
		
		public virtual dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep getStep()
		{
			return this.step;
		}
		
		public virtual void setCounter(int counter)
		{
			this.counter = counter;
		}
		
		public virtual dramevel.ip.bi.@base.application.statistic.IStatisticEvent getParentEvent()
		{
			return this.parent;
		}
		
		// Closes the fragment since lastFlush: the net share is the elapsed time minus
		// childGrossTime and minus what finished children reported. With lastFlush 100, flushTime
		// 150, childGrossTime 20 and finished children 10, diff is 50 and the net share 20, and
		// the parent is flushed with childGrossTime 50, so the whole fragment counts as child time
		// one level up.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {61, 169, 112, 115, 168, 107, 205, 103})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void flushTimes(long flushTime, long childGrossTime)
		{
			long diff = flushTime - this.lastFlush;
			this.lastFlushNetTime = diff - childGrossTime - this.completedChildNetTimesSinceLastFlush;
			this.totalNet += this.lastFlushNetTime;
			this.completedChildNetTimesSinceLastFlush = 0;
			if (this.parent != null)
			{
				// The parent is flushed with the same flushTime, so every level of the chain
				// closes its fragment at one instant.
				this.parent.flushTimes(flushTime, diff);
			}

			this.lastFlush = flushTime;
		}
		
		public virtual bool isCompleted()
		{
			return this.completed;
		}
		
		public virtual long getLastFragmentRuntime()
		{
			return this.lastFlushNetTime;
		}
		
		// Freezes the end time and books the final fragment like flushTimes, but subtracts only
		// finished children because no running child time is passed in. With lastFlush 200, end
		// 260 and finished children 15, the final net share is 45.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {117, 178, 174, 110, 115, 168, 172, 167, 107, 140})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void endEvent()
		{
			this.end = java.lang.System2.nanoTime() / 1000000L;
			long diff = this.end - this.lastFlush;
			this.lastFlushNetTime = diff - this.completedChildNetTimesSinceLastFlush;
			this.totalNet += this.lastFlushNetTime;
			this.completedChildNetTimesSinceLastFlush = 0;
			this.lastFlush = this.end;
			this.completed = true;
			if (this.parent != null)
			{
				// The parent receives only the gross time of this last fragment, because earlier
				// fragments already reached it as child time through flushTimes.
				this.parent.notifyDirectChildEventCompletionGrossTime(diff);
			}
		}
		
		// Adds a finishing child's last fragment to the time subtracted at the next flush or end.
		// Under a PARALLEL_EXECUTION handle type nothing is added, so child time is not deducted
		// from this event's net share.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {160, 81, 117, 142})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void notifyDirectChildEventCompletionGrossTime(long time)
		{
			if ((object)this.eventType.getHandleType() != (object)dramevel.ip.bi.@base.application.statistic.StatisticHandleType.PARALLEL_EXECUTION)
			{
				this.completedChildNetTimesSinceLastFlush += time;
			}
		}
		
		public virtual int getEventStackLevel()
		{
			return this.eventStackLevel;
		}
		
		// For the handle type named BRFC the text is gross ms, the marker RFC, the object name and
		// the event id; gross 12, name X and id 5 give "12 ms: RFC X (5)". Other types give gross,
		// then /net when net is non-zero and differs, then the counter when positive, then name,
		// object name and id, as in "120/80 ms, 3: Read T1 (7)". An event id of -1 drops both the
		// event name and the id.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {160, 99, 127, 0, 159, 101, 114, 119, 126, 151, 108, 108, 151, 108, 113, 156, 123, 156, 113, 159, 7})]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			if (global::java.lang.String.instancehelper_equals((string)this.getEventType().getHandleType().getName(), (object)"BRFC"))
			{
				return new java.lang.StringBuilder((string)(object)global::java.lang.String.valueOf((long)this.getGrossRuntime())).append((string)" ms: RFC ").append(this.handle == null ? (string)" " : (string)new java.lang.StringBuilder((string)(object)global::java.lang.String.valueOf((object)(string)this.handle.getObjectName())).append((string)" ").ToString()).append((string)"(").append(this.getEventType().getEventId()).append((string)")").ToString();
			}
			else
			{
				// The builder comes from BiStringBuilderFactory, and resolveAndRelease produces
				// the result, so each path through this branch ends in that call.
				dramevel.ip.bi.util.builder.bi.BiStringBuilder sb = (dramevel.ip.bi.util.builder.bi.BiStringBuilder)(object)dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.statistic.impl.StatisticEvent).TypeHandle), 9);
				sb.append(this.getGrossRuntime()).append((string)"");
				if (this.getGrossRuntime() != this.getNetRuntime() && this.getNetRuntime() != 0)
				{
					sb.append((string)"/").append(this.getNetRuntime());
				}

				sb.append((string)" ms");
				if (this.getCounter() > 0)
				{
					sb.append((string)", ").append(this.getCounter());
				}

				sb.append((string)": ");
				if (this.getEventType().getEventId() != -1)
				{
					sb.append(this.getEventType().getEventName()).append((string)" ");
				}

				if (this.handle != null && this.handle.getObjectName() != null)
				{
					sb.append(this.handle.getObjectName()).append((string)" ");
				}

				if (this.getEventType().getEventId() != -1)
				{
					sb.append((string)"(").append(this.getEventType().getEventId()).append((string)")");
				}

				return sb.resolveAndRelease();
			}
		}
		
		// Puts names first and time last. Time is appended only when withTimeInMs is positive or
		// -2 and gross runtime exceeds it, so the value acts as a threshold in ms; threshold 50
		// with gross 120 and net 80 gives "Read T1 (7): 120/80 ms".
		[global::IKVM.Attributes.LineNumberTable(new byte[] {160, 126, 127, 0, 159, 58, 111, 109, 223, 17, 162, 112, 113, 156, 123, 108, 111, 127, 33, 211, 146, 113, 191, 7, 111, 109, 108, 109, 126, 151, 108, 108, 247, 69})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string toStringReverted(int withTimeInMs)
		{
			string txt;
			if (global::java.lang.String.instancehelper_equals((string)this.getEventType().getHandleType().getName(), (object)"BRFC"))
			{
				// Unlike ToString, a null handle gives an empty name here, so id 5 yields "RFC
				// (5)" with two spaces.
				txt = (string)new java.lang.StringBuilder((string)"RFC ").append(this.getStatisticHandle() == null ? (string)"" : (string)this.getStatisticHandle().getObjectName()).append((string)" (").append(this.getEventType().getEventId()).append((string)")").ToString();
				if (withTimeInMs > 0 || withTimeInMs == -2)
				{
					if (this.getGrossRuntime() > withTimeInMs)
					{
						txt = (string)new java.lang.StringBuilder((string)(object)global::java.lang.String.valueOf((object)txt)).append((string)": ").append(this.getGrossRuntime()).append((string)" ms").ToString();
					}
				}

				return txt;
			}
			else
			{
				dramevel.ip.bi.util.builder.bi.BiStringBuilder sb = (dramevel.ip.bi.util.builder.bi.BiStringBuilder)(object)dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.statistic.impl.StatisticEvent).TypeHandle));
				if (this.getEventType().getEventId() != -1)
				{
					sb.append(this.getEventType().getEventName()).append((string)" ");
				}

				if (this.getStatisticHandle() != null && this.getStatisticHandle().getObjectName() != null)
				{
					string objectName = this.getStatisticHandle().getObjectName();
					// When no time is shown, an object name holding both "ms" and ":" is cut
					// before its first colon, so "Query: 40 ms" becomes "Query" and the time
					// inside the name is dropped too.
					if (withTimeInMs <= 0 && withTimeInMs != -2)
					{
						java.lang.CharSequence msSequence;
						msSequence.__ref = "ms";
						if (global::java.lang.String.instancehelper_contains((string)(object)objectName, msSequence))
						{
							java.lang.CharSequence colonSequence;
							colonSequence.__ref = ":";
							if (global::java.lang.String.instancehelper_contains((string)(object)objectName, colonSequence))
							{
								objectName = global::java.lang.String.instancehelper_substring((string)(object)objectName, 0, global::java.lang.String.instancehelper_indexOf((string)(object)objectName, (string)":"));
							}
						}
					}

					sb.append(objectName).append((string)" ");
				}

				if (this.getEventType().getEventId() != -1)
				{
					sb.append((string)"(").append(this.getEventType().getEventId()).append((string)")");
				}

				if (withTimeInMs > 0 || withTimeInMs == -2)
				{
					if (this.getGrossRuntime() > withTimeInMs)
					{
						sb.append((string)": ");
						sb.append(this.getGrossRuntime());
						if (this.getGrossRuntime() != this.getNetRuntime() && this.getNetRuntime() != 0)
						{
							sb.append((string)"/").append(this.getNetRuntime());
						}

						sb.append((string)" ms");
						if (this.getCounter() > 0)
						{
							sb.append((string)", ").append(this.getCounter());
						}
					}
				}

				return sb.resolveAndRelease();
			}
		}
		
		// Orders events by ascending event number; any object that is not an IStatisticEvent
		// compares as equal.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {160, 186, 107, 103, 142})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int compareTo(object o)
		{
			if (o is dramevel.ip.bi.@base.application.statistic.IStatisticEvent)
			{
				dramevel.ip.bi.@base.application.statistic.IStatisticEvent other = (dramevel.ip.bi.@base.application.statistic.IStatisticEvent)o;
				return this.getEventNumber() - other.getEventNumber();
			}
			else
			{
				return 0;
			}
		}
		
		// Only the same instance is equal, so two events with equal numbers and times stay
		// distinct.
		public override bool equals(object obj)
		{
			if (this == (object)obj)
			{
				return true;
			}

			return false;
		}
		
		// Uses the inherited identity hash, consistent with the identity-only equals.
		[global::IKVM.Attributes.LineNumberTable(320)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return base.hashCode();
		}
		
		public virtual void setStatisticHandle(dramevel.ip.bi.@base.application.statistic.IStatisticHandle statisticHandle)
		{
			this.handle = statisticHandle;
		}
		
		// The .NET comparison delegates to compareTo, so both sorting paths order events the same
		// way.
		[global::IKVM.Attributes.HideFromJava]
		int global::System.IComparable.CompareTo(object arg_0)
		{
			return this.compareTo(arg_0);
		}
	}
}
