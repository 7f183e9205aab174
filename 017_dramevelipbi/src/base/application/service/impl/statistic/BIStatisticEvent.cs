/*
 * Exposes one row of a remote statistics structure as a statistic event that also serves as its
 * own handle. Runtimes, counters, event ids and object names are read straight from named fields
 * of that row. The event type is built from the row on first use and cached, while every other
 * getter reads the row again on each call. Gross and net runtime come from the same single time
 * field, and the event reports itself as completed, at stack level 0 and without a parent. The
 * setters either ignore their argument or throw, and two formatters turn the data into log text,
 * one starting with the time and one ending with it.
 */
namespace dramevel.ip.bi.@base.application.service.impl.statistic {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.statistic.IBiStatisticEvent", "dramevel.ip.bi.base.application.statistic.IStatisticHandle" })]
    public class BIStatisticEvent : java.lang.Object, dramevel.ip.bi.@base.application.statistic.IBiStatisticEvent, dramevel.ip.bi.@base.application.statistic.IStatisticEvent, dramevel.ip.bi.@base.application.statistic.IStatisticHandle {
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure data;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int index;
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.impl.statistic.BIStatisticStep step;
        // Lazily built cache for getEventType and the only field not set by the constructor.
        private dramevel.ip.bi.@base.application.statistic.StatisticEventType eventType;
        // Multiplies EVTIME by 1000 and rounds half up to a whole number, which the formatters
        // print in ms. For example, 0.0125 becomes 12.5 and rounds to 13.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)100)]
        public virtual long getNetRuntime() {
            return java.lang.Math.round(data.getDouble("EVTIME") * 1000d);
        }
        // Builds the event type on the first call from HANDLETP, EVENTID and TXTSH and caches it,
        // so later changes to those fields are not seen. A handle type code not found by the
        // lookup is turned into a remote handle type rather than left null.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)187, (byte)107, (byte)118, (byte)102, (byte)150, (byte)159, (byte)14 })]
        public virtual dramevel.ip.bi.@base.application.statistic.StatisticEventType getEventType() {
            if ((object)eventType == null) {
                dramevel.ip.bi.@base.application.statistic.StatisticHandleType handleType = dramevel.ip.bi.@base.application.statistic.StatisticHandleType.@get(data.getString("HANDLETP"));
                if ((object)handleType == null) {
                    handleType = dramevel.ip.bi.@base.application.statistic.StatisticHandleType.createRemoteHandleType(data.getString("HANDLETP"));
                }
                eventType = dramevel.ip.bi.@base.application.statistic.StatisticEventType.create(data.getInt("EVENTID"), data.getString("TXTSH"), handleType, true);
            }
            return eventType;
        }
        // Returns the net runtime, so in this class the formatters' "gross/net" branches never add
        // a second number.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)92)]
        public virtual long getGrossRuntime() {
            return getNetRuntime();
        }
        // The event is its own handle, so handle data such as the object name comes from the same
        // row.
        public virtual dramevel.ip.bi.@base.application.statistic.IStatisticHandle getStatisticHandle() {
            return this;
        }
        // Reads EVCOUNT as a double and truncates it like a Java double-to-int cast, so 3.9 gives
        // 3.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)60)]
        public virtual int getCounter() {
            return IKVM.Runtime.ByteCodeHelper.d2i(data.getDouble("EVCOUNT"));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)176, (byte)104, (byte)103, (byte)103, (byte)103 })]
        public BIStatisticEvent(dramevel.ip.bi.@base.application.service.impl.statistic.BIStatisticStep step, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure data, int index) {
            this.data = data;
            this.index = index;
            this.step = step;
        }
        // The counter comes from the row and cannot be changed, so every call throws
        // UnsupportedOperationException.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)68)]
        public virtual void setCounter(int counter) {
            throw java.lang.Throwable.__unmap((System.Exception)new java.lang.UnsupportedOperationException());
        }
        public virtual bool isCompleted() {
            return true;
        }
        public virtual long getLastFragmentRuntime() {
            return 0L;
        }
        public virtual int getEventNumber() {
            return index;
        }
        public virtual int getEventStackLevel() {
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)124)]
        public virtual dramevel.ip.bi.@base.application.statistic.IStatisticApplicationStep getStep() {
            return step.getApplicationStep();
        }
        // Time-first log line. For handle type BRFC it reads like "130 ms: RFC NAME (42)".
        // Otherwise it joins the gross time, the counter when above 0, the event name and id when
        // the id is not -1, and the object name when present, giving for example "130 ms, 3: Read
        // Query1 (7)".
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)82, (byte)127, (byte)0, (byte)159, (byte)76, (byte)127, (byte)6, (byte)126, (byte)151, (byte)108, (byte)108, (byte)151, (byte)108, (byte)113, (byte)156, (byte)123, (byte)156, (byte)113, (byte)159, (byte)7 })]
        public override string ToString() {
            if (java.lang.String.instancehelper_equals(getEventType().getHandleType().getName(), (object)"BRFC")) {
                return new java.lang.StringBuilder(java.lang.String.valueOf(getGrossRuntime())).append(" ms: RFC ").append(getStatisticHandle() == null ? "" : getStatisticHandle().getObjectName()).append(" (").append(getEventType().getEventId()).append(")").ToString();
            }
            dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BIStatisticEvent).TypeHandle), new java.lang.StringBuilder(java.lang.String.valueOf(getGrossRuntime())).ToString());
            if (getGrossRuntime() != getNetRuntime() && getNetRuntime() != 0L) {
                builder.append("/").append(getNetRuntime());
            }
            builder.append(" ms");
            if (getCounter() > 0) {
                builder.append(", ").append(getCounter());
            }
            builder.append(": ");
            if (getEventType().getEventId() != -1) {
                builder.append(getEventType().getEventName()).append(" ");
            }
            if (getStatisticHandle() != null && getStatisticHandle().getObjectName() != null) {
                builder.append(getStatisticHandle().getObjectName()).append(" ");
            }
            if (getEventType().getEventId() != -1) {
                builder.append("(").append(getEventType().getEventId()).append(")");
            }
            return builder.resolveAndRelease();
        }
        // Name-first version of ToString with a time threshold. A withTimeInMs above 0 appends the
        // time only when the gross runtime exceeds it, so threshold 100 prints 130 ms but drops 80
        // ms. The value -2 appends it for any runtime above -2, and 0 or any other negative value
        // leaves the time out.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)108, (byte)127, (byte)0, (byte)159, (byte)58, (byte)111, (byte)109, (byte)223, (byte)17, (byte)162, (byte)114, (byte)113, (byte)156, (byte)123, (byte)108, (byte)111, (byte)127, (byte)33, (byte)211, (byte)146, (byte)113, (byte)191, (byte)7, (byte)111, (byte)109, (byte)108, (byte)109, (byte)126, (byte)151, (byte)108, (byte)108, (byte)247, (byte)69 })]
        public virtual string toStringReverted(int withTimeInMs) {
            string description;
            if (java.lang.String.instancehelper_equals(getEventType().getHandleType().getName(), (object)"BRFC")) {
                description = new java.lang.StringBuilder("RFC ").append(getStatisticHandle() == null ? "" : getStatisticHandle().getObjectName()).append(" (").append(getEventType().getEventId()).append(")").ToString();
                // For BRFC the time goes after the name, such as "RFC NAME (42): 130 ms", under
                // the same threshold rule as below.
                if (withTimeInMs > 0 || withTimeInMs == -2) {
                    if (getGrossRuntime() > withTimeInMs) {
                        description = new java.lang.StringBuilder(java.lang.String.valueOf((object)description)).append(": ").append(getGrossRuntime()).append(" ms").ToString();
                    }
                }
                return description;
            }
            dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BIStatisticEvent).TypeHandle), 20);
            if (getEventType().getEventId() != -1) {
                builder.append(getEventType().getEventName()).append(" ");
            }
            if (getStatisticHandle() != null && getStatisticHandle().getObjectName() != null) {
                string objectName = getStatisticHandle().getObjectName();
                // When no time is printed, an object name that contains both "ms" and a colon is
                // cut before its first colon. For example, "Q1: 30 ms" becomes "Q1", so the
                // printed name carries no timing text.
                if (withTimeInMs <= 0 && withTimeInMs != -2) {
                    java.lang.CharSequence msText;
                    msText.__ref = "ms";
                    if (java.lang.String.instancehelper_contains(objectName, msText)) {
                        java.lang.CharSequence colonText;
                        colonText.__ref = ":";
                        if (java.lang.String.instancehelper_contains(objectName, colonText)) {
                            objectName = java.lang.String.instancehelper_substring(objectName, 0, java.lang.String.instancehelper_indexOf(objectName, ":"));
                        }
                    }
                }
                builder.append(objectName).append(" ");
            }
            if (getEventType().getEventId() != -1) {
                builder.append("(").append(getEventType().getEventId()).append(")");
            }
            // Appends the same time and counter suffix that ToString puts at the front, for
            // example ": 130 ms, 3".
            if (withTimeInMs > 0 || withTimeInMs == -2) {
                if (getGrossRuntime() > withTimeInMs) {
                    builder.append(": ");
                    builder.append(getGrossRuntime());
                    if (getGrossRuntime() != getNetRuntime() && getNetRuntime() != 0L) {
                        builder.append("/").append(getNetRuntime());
                    }
                    builder.append(" ms");
                    if (getCounter() > 0) {
                        builder.append(", ").append(getCounter());
                    }
                }
            }
            return builder.resolveAndRelease();
        }
        // There is never a parent event, which matches the fixed stack level of 0.
        public virtual dramevel.ip.bi.@base.application.statistic.IStatisticEvent getParentEvent() {
            return null;
        }
        // Ignored, because the handle is always this object.
        public virtual void setStatisticHandle(dramevel.ip.bi.@base.application.statistic.IStatisticHandle statisticHandle) {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)234)]
        public virtual dramevel.ip.bi.@base.application.statistic.StatisticHandleType getHandleType() {
            // Goes through the cached event type, so it reflects HANDLETP as it was on the first
            // getEventType call.
            return getEventType().getHandleType();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)242)]
        public virtual int getHandleNumber() {
            return data.getInt("HANDLEID");
        }
        // Falls back to INFOPROV when OBJNAME is null or empty; the fallback itself can still be
        // null or empty.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)136, (byte)113, (byte)113, (byte)145 })]
        public virtual string getObjectName() {
            string objectName = data.getString("OBJNAME");
            if (objectName == null || java.lang.String.instancehelper_length(objectName) == 0) {
                objectName = data.getString("INFOPROV");
            }
            return objectName;
        }
        // Ignored, because the name is always read from the row.
        public virtual void setObjectName(string name) {
        }
    }
}
