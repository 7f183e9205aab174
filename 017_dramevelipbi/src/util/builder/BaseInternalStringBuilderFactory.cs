/*
 * Hands out string builders and, when reuse is switched on, takes them back into four free lists
 * sorted by capacity so later requests can reuse them instead of allocating new ones.
 * getNextAvailable goes through getReused while reuse is active and otherwise creates a builder
 * flagged as not reusable. release empties a builder's content and files it into the small,
 * medium, big or huge list by its current capacity, up to a limit per list. The class2size table
 * remembers which list a requesting class's builder last went back to, so that class's next
 * request draws from the same list. init switches reuse and statistics on or off; the per-class
 * and global counters change only in statistics mode (type 2), and getSizes renders them as a text
 * report.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.util.builder
{
    public class BaseInternalStringBuilderFactory : Object
    {
        /// <summary>
        /// Held by both init overloads so reconfigurations run one at a time; getReused and release
        /// do not take it and instead lock each list or table on its own.
        /// </summary>
        private readonly object MONITOR_LOCK = new Object();

        /// <summary>
        /// Tier thresholds: a released builder goes to the first list whose limit is at least its
        /// capacity. With the defaults, capacity up to 5000 is small, 5001 to 25000 medium, up to
        /// 200000 big, up to 1000000 huge, and anything larger is not pooled.
        /// </summary>
        private int SIZE_SMALL = DEFAULT_INITIAL_SIZE_NO_REUSE;
        private int SIZE_MED = 25000;
        private int SIZE_BIG = 200000;
        private int SIZE_HUGE = 1000000;

        /// <summary>
        /// Limit of the small free list; the medium, big and huge lists are limited to a half, a
        /// quarter and an eighth of it by integer division, so 300 gives 300, 150, 75 and 37.
        /// </summary>
        private int MAX_BUFFER_SIZE = 300;

        /// <summary>
        /// Capacity used by getNextAvailable(Class) and by new instances in getReused when no tier
        /// applies; the constructor and the six-argument init keep it equal to SIZE_SMALL.
        /// </summary>
        private int DEFAULT_INITIAL_SIZE;
        public const int DEFAULT_INITIAL_SIZE_NO_REUSE = 5000;


        /**
        * Map Name of Type (Requester) -> Small/Medium/Big/Huge Array List
        */
        private readonly Hashtable class2size = new Hashtable();

        /// <summary>
        /// Per-class counts keyed by class name, kept only in statistics mode: builders currently
        /// held, reuse requests made, and releases of builders created without reuse.
        /// </summary>
        private readonly Hashtable whoHas = new Hashtable();
        private readonly Hashtable whoReuse = new Hashtable();
        private readonly Hashtable whoDoesNotReuse = new Hashtable();

        /// <summary>
        /// Free lists of idle reusable builders; each list is locked on itself whenever it is read
        /// or changed.
        /// </summary>
        private readonly ArrayList freeBuildersSmall;
        private readonly ArrayList freeBuildersMed;
        private readonly ArrayList freeBuildersBig;
        private readonly ArrayList freeBuildersHuge;

        /*
         * If not active:
         * 	- NEW instances
         * 	- NO Stats are updated.
         *  - no maintaining and no checking of Size Objects happens.
         */
        private bool reuseActive = false;
        /// <summary>
        /// Statistics mode; init sets it only for type 2, and every counter update in the update
        /// methods checks it first.
        /// </summary>
        private bool statsActive = false;
        /// <summary>
        /// When set, getReused and release use only the medium list and class2size is neither read
        /// nor written; both init overloads clear it again.
        /// </summary>
        private bool onlyMedSize = false;

        /// <summary>
        /// Counts builders handed out without reuse and, in statistics mode, non-reusable builders
        /// passed to release.
        /// </summary>
        private int notReused = 0;

        /// <summary>
        /// Global counters reported by getSizes: builders out, releases that passed the checks,
        /// releases whose capacity grew while in use, and releases dropped as larger than
        /// SIZE_HUGE.
        /// </summary>
        private int currentlyDistributed = 0;
        private int returnedToFree = 0;
        private int extended = 0;
        private int releasedHuge = 0;


        /// <summary>
        /// The list capacities given here only pre-size storage; the pool limits themselves are
        /// enforced in release.
        /// </summary>
        public BaseInternalStringBuilderFactory()
        {
            DEFAULT_INITIAL_SIZE = SIZE_SMALL;
            freeBuildersSmall = new ArrayList(MAX_BUFFER_SIZE);
            freeBuildersMed = new ArrayList(MAX_BUFFER_SIZE / 2);
            freeBuildersBig = new ArrayList(MAX_BUFFER_SIZE / 4);
            freeBuildersHuge = new ArrayList(MAX_BUFFER_SIZE / 8);
        }

        /// <summary>
        /// This can be switched while builders are out; their release then routes by the setting in
        /// force at release time, not the one they were taken under.
        /// </summary>
        public virtual void setOnlyMedium(bool value)
        {
            onlyMedSize = value;
        }

        /// <summary>
        /// Adds i to the class's count, starting from zero if the class has no entry, and also
        /// bumps the global notReused counter; does nothing outside statistics mode.
        /// </summary>
        public virtual void updateWhoDoesNotReuse(string cName, int i)
        {
            if (!statsActive)
            {
                return;
            }

            notReused++;

            // COUNT WHO DOES NOT REUSE
            int hasI = 0;

            {
                lock (whoDoesNotReuse)
                {
                    if (whoDoesNotReuse.containsKey(cName))
                    {
                        hasI = ((Integer)whoDoesNotReuse.get(cName)).intValue();
                    }
                    hasI = hasI + i;
                    whoDoesNotReuse.put(cName, new Integer(hasI));
                }
            }
            // END OF COUNT WHO DOES NOT REUSE

        }

        // Class -> Builder
        public virtual BaseStringBuilder getNextAvailable(Class c)
        {
            // Passes DEFAULT_INITIAL_SIZE, so a new builder starts at SIZE_SMALL unless a pooled
            // builder is found.
            return getNextAvailable(c, DEFAULT_INITIAL_SIZE);
        }

        public virtual BaseStringBuilder getNextAvailable(Class c, int capacity)
        {
            // With reuse active the builder comes from getReused; otherwise a fresh instance is
            // made with the reuse flag false, which release will never put in a list.
            if (reuseActive)
            {
                return getReused(c, DEFAULT_INITIAL_SIZE);
            }
            else
            {
                // Counted whether or not statistics mode is on.
                notReused++;

                return getNewInstance(c.getName(), false, capacity);
            }
        }


        /// <summary>
        /// Builds a multi-line text report of list sizes, the capacity of every idle builder,
        /// per-class counts above zero, the class-to-tier table and the global counters. Each list
        /// and table is locked separately, so the report is not one consistent snapshot while other
        /// threads take and release builders.
        /// </summary>
        public virtual string getSizes()
        {
            string sizes = "\n\nCAPA Small:\n\t";
            int sizeSmall = 0;
            lock (freeBuildersSmall)
            {
                sizeSmall = freeBuildersSmall.size();
                for (var it = ((freeBuildersSmall as ArrayList).iterator()); it.hasNext(); )
                {
                    var tmp = ((BaseStringBuilder)it.next());

                    sizes = String.valueOf(sizes) + tmp.capacity() + "\n\t";
                }
            }
            sizes = String.valueOf(sizes) + "\nCAPA Medium:\n\t";
            int sizeMed = 0;
            lock (freeBuildersMed)
            {
                sizeMed = freeBuildersMed.size();

                for (var it = ((freeBuildersMed as ArrayList).iterator()); it.hasNext(); )
                {
                    var tmp = ((BaseStringBuilder)it.next());

                    sizes = String.valueOf(sizes) + tmp.capacity() + "\n\t";
                }
            }
            sizes = String.valueOf(sizes) + "\nCAPA Big:\n\t";
            int sizeBig = 0;
            lock (freeBuildersBig)
            {
                sizeBig = freeBuildersBig.size();

                for (var it = ((freeBuildersBig as ArrayList).iterator()); it.hasNext(); )
                {
                    var tmp = ((BaseStringBuilder)it.next());

                    sizes = String.valueOf(sizes) + tmp.capacity() + "\n\t";
                }
            }
            sizes = String.valueOf(sizes) + "\nCAPA Huge:\n\t";
            int sizeHuge = 0;
            lock (freeBuildersHuge)
            {
                sizeHuge = freeBuildersHuge.size();

                for (var it = ((freeBuildersHuge as ArrayList).iterator()); it.hasNext(); )
                {
                    var tmp = ((BaseStringBuilder)it.next());

                    sizes = String.valueOf(sizes) + tmp.capacity() + "\n\t";
                }
            }

            sizes = String.valueOf(sizes) + "\nWho Has?:\n\t";
            lock (whoHas)
            {
                for (var it = whoHas.keySet().iterator(); it.hasNext(); )
                {
                    string key = (string)it.next();
                    int i = ((Integer)whoHas.get(key)).intValue();
                    if (i > 0)
                    {
                        sizes = String.valueOf(sizes) + key + " : " + i + "\n\t";
                    }
                }
            }

            sizes = String.valueOf(sizes) + "\nWho Reuse?:\n\t";
            lock (whoReuse)
            {
                for (var it = whoReuse.keySet().iterator(); it.hasNext(); )
                {
                    string key = (string)it.next();
                    int i = ((Integer)whoReuse.get(key)).intValue();
                    if (i > 0)
                    {
                        sizes = String.valueOf(sizes) + key + " : " + i + "\n\t";
                    }
                }
            }

            sizes = String.valueOf(sizes) + "\nWho Does Not Reuse?:\n\t";
            lock (whoDoesNotReuse)
            {
                for (var it = whoDoesNotReuse.keySet().iterator(); it.hasNext(); )
                {
                    string key = (string)it.next();
                    int i = ((Integer)whoDoesNotReuse.get(key)).intValue();
                    if (i > 0)
                    {
                        sizes = String.valueOf(sizes) + key + " : " + i + "\n\t";
                    }
                }
            }

            // Kept in its own string and appended at the very end; tier names come from comparing
            // the mapped list by reference with the four free lists.
            string class2sizeString = "\n+Classes 2 Size:\n";
            int sizeClass2size = 0;
            lock (class2size)
            {
                sizeClass2size = class2size.size();
                for (var it = class2size.keySet().iterator(); it.hasNext(); )
                {
                    string cString = ((string)it.next());
                    var target = ((ArrayList)class2size.get(cString));

                    string tName = "";
                    if (target == freeBuildersSmall)
                    {
                        tName = "SMALL";
                    }
                    else if (target == freeBuildersMed)
                    {
                        tName = "MEDIUM";
                    }
                    else if (target == freeBuildersBig)
                    {
                        tName = "BIG";
                    }
                    else if (target == freeBuildersHuge)
                    {
                        tName = "HUGE";
                    }

                    class2sizeString = String.valueOf(class2sizeString) + cString + " - " + tName + "\n";
                }
            }

            // Added to the report only once at least one builder has passed the release checks.
            string extendedRatio = "";
            if (returnedToFree > 0)
            {
                int ex = extended;
                int ret = returnedToFree;
                int ratio = 0;


                if(ret==-1){
                    ratio = -ex;
                }else{
                    ratio = ex/ret;
                }
                extendedRatio = new StringBuilder("\n\tEXTENDED OF RETOURNED (RATIO): ")
                .append(extended).append(" of ").append(returnedToFree).append(" (").append(ratio).append(" %) ").ToString();
            }

            // The summary header comes first, then the per-list capacities and per-class sections
            // built above, then the class2size table.
            return new StringBuilder("BUILDERS: \n\tSIZE(SMALL): ").append(sizeSmall).append(" [MAX: ").append(MAX_BUFFER_SIZE).append("]")
            .append("\n\tSIZE(MED): ").append(sizeMed)
            .append("\n\tSIZE(BIG): ").append(sizeBig)
            .append("\n\tSIZE(HUGE): ").append(sizeHuge)
            .append("\n\tCLASS2SIZE: ").append(sizeClass2size).append("\n\n\tREUSED: ").append(returnedToFree).append("\n\tNOT REUSED: ").append(notReused).append("\n").append(extendedRatio).append("\n\tCURRENTLY DISTRIBUTED: ").append(currentlyDistributed).append("\n\n\tRELEASED HUGE: ").append(releasedHuge).append(sizes).append(class2sizeString).ToString();
        }

        /// <summary>
        /// Sets the tier thresholds, then keeps or empties the pools. When reuse is being switched
        /// on from off, idle builders stay and the lists are only pre-sized if maxBuffer changed;
        /// in every other case, type 0 or below or reuse already on, MAX_BUFFER_SIZE is set and all
        /// four lists are cleared.
        /// </summary>
        public virtual void init(int reuseActiveType, int sizeSmall, int sizeMedium, int sizeBig, int sizeHuge, int maxBuffer)
        {

            lock (MONITOR_LOCK)
            {
                SIZE_SMALL = sizeSmall;
                SIZE_MED = sizeMedium;
                SIZE_BIG = sizeBig;
                SIZE_HUGE = sizeHuge;
                DEFAULT_INITIAL_SIZE = SIZE_SMALL;

                // Both modes are cleared first; statistics come back on only at the end for type
                // 2, and medium-only mode stays off until setOnlyMedium is called again.
                statsActive = false;
                onlyMedSize = false;

                // Example: with reuse off, init(1, ...) with maxBuffer 400 keeps the lists and
                // pre-sizes them to 400, 200, 100 and 50; a later init(1, ...) with reuse already
                // on clears them.
                if (reuseActiveType > 0 && !reuseActive)
                {
                    if (MAX_BUFFER_SIZE != maxBuffer)
                    {
                        MAX_BUFFER_SIZE = maxBuffer;
                        lock (freeBuildersSmall)
                        {
                            // ensureCapacity only reserves storage; it does not change how many
                            // builders release will keep.
                            freeBuildersSmall.ensureCapacity(MAX_BUFFER_SIZE);
                        }
                        lock (freeBuildersMed)
                        {
                            freeBuildersMed.ensureCapacity(MAX_BUFFER_SIZE / 2);
                        }
                        lock (freeBuildersBig)
                        {
                            freeBuildersBig.ensureCapacity(MAX_BUFFER_SIZE / 4);
                        }
                        lock (freeBuildersHuge)
                        {
                            freeBuildersHuge.ensureCapacity(MAX_BUFFER_SIZE / 8);
                        }
                    }
                }
                else
                {
                    MAX_BUFFER_SIZE = maxBuffer;
                    lock (freeBuildersSmall)
                    {
                        freeBuildersSmall.clear();
                    }
                    lock (freeBuildersMed)
                    {
                        freeBuildersMed.clear();
                    }
                    lock (freeBuildersBig)
                    {
                        freeBuildersBig.clear();
                    }
                    lock (freeBuildersHuge)
                    {
                        freeBuildersHuge.clear();
                    }
                }

                // A type above 0 turns reuse on and exactly 2 also turns statistics on; class2size
                // and the per-class tables are not reset here.
                reuseActive = reuseActiveType > 0;
                statsActive = reuseActiveType == 2;
            }
        }


        /// <summary>
        /// Same mode switch without changing the tier sizes or MAX_BUFFER_SIZE; the pools are
        /// emptied unless reuse is going from off to on.
        /// </summary>
        public virtual void init(int reuseActiveType)
        {

            lock (MONITOR_LOCK)
            {
                statsActive = false;
                onlyMedSize = false;

                if (reuseActiveType <= 0 || reuseActive)
                {
                    lock (freeBuildersSmall)
                    {
                        freeBuildersSmall.clear();
                    }
                    lock (freeBuildersMed)
                    {
                        freeBuildersMed.clear();
                    }
                    lock (freeBuildersBig)
                    {
                        freeBuildersBig.clear();
                    }
                    lock (freeBuildersHuge)
                    {
                        freeBuildersHuge.clear();
                    }
                }

                reuseActive = reuseActiveType > 0;
                statsActive = reuseActiveType == 2;
            }
        }

        /// <summary>
        /// Looks for an idle builder in this order: the list class2size maps the class to, or the
        /// small list if the class is unmapped; in medium-only mode only the medium list. If none
        /// is found it makes a new reusable instance, sized by the mapped tier when the class maps
        /// to small, medium or big, and by initialSize otherwise.
        /// </summary>
        private BaseStringBuilder getReused(Class c, int initialSize)
        {
            string cName = c.getName();

            // The whoHas entry is created at zero here because updateWhoHas only adjusts classes
            // that already have one.
            if (statsActive)
            {
                if (!whoHas.containsKey(cName))
                {
                    whoHas.put(cName, new Integer(0));
                }
                updateWhoReuse(cName, 1);
            }

            if (!onlyMedSize)
            {

                BaseStringBuilder b = null;
                var list = null as ArrayList;
                lock (class2size)
                {
                    // Only the lookup happens under the class2size lock; the list found is then
                    // locked separately for the remove.
                    list = ((ArrayList)class2size.get(cName));
                }

                if (list != null)
                {
                    lock (list)
                    {
                        if (list.size() > 0)
                        {
                            // release adds builders at the end and this takes from the front, so
                            // the oldest idle builder is handed out first.
                            b = ((BaseStringBuilder)list.remove(0));
                        }
                    }
                }

                if (b != null)
                {
                    // prepare marks the builder in use and records the list it came from; release
                    // later compares that list with the destination list to decide whether to
                    // update class2size.
                    prepare(b, cName, list);
                    if (statsActive)
                    {
                        currentlyDistributed++;
                        updateWhoHas(cName, 1);
                    }
                    return b;
                }

                // pos 2
                //CLASS2SIZE
                if (list != null)
                {
                    // A mapped class whose list is empty gets a new builder at that tier's size,
                    // so a class whose builder once grew past 5000 starts its next one at 25000 or
                    // 200000. A class mapped to the huge list is not handled here and falls
                    // through to the final new instance at initialSize.
                    if (list == freeBuildersSmall)
                    {
                        if (statsActive)
                        {
                            currentlyDistributed++;
                            updateWhoHas(cName, 1);
                        }

                        return getNewInstance(cName, true, SIZE_SMALL);
                    }
                    else if (list == freeBuildersMed)
                    {
                        if (statsActive)
                        {
                            currentlyDistributed++;
                            updateWhoHas(cName, 1);
                        }

                        return getNewInstance(cName, true, SIZE_MED);
                    }
                    else if (list == freeBuildersBig)
                    {
                        if (statsActive)
                        {
                            currentlyDistributed++;
                            updateWhoHas(cName, 1);
                        }

                        return getNewInstance(cName, true, SIZE_BIG);
                    }

                }
                else
                {
                    // pos 3
                    lock (freeBuildersSmall)
                    {
                        // Unmapped classes draw only from the small list; when it is empty, a new
                        // instance at initialSize is made below.
                        if (freeBuildersSmall.size() > 0)
                        {
                            b = ((BaseStringBuilder)freeBuildersSmall.remove(0));
                        }
                    }

                    if (b != null)
                    {
                        prepare(b, cName, freeBuildersSmall);
                        if (statsActive)
                        {
                            currentlyDistributed++;
                            updateWhoHas(cName, 1);
                        }
                        return b;
                    }
                }
            }
            else
            {
                // Only Medium
                BaseStringBuilder b = null;

                // In medium-only mode every request, whatever its class, draws from the medium
                // list.
                lock (freeBuildersMed)
                {
                    if (freeBuildersMed.size() > 0)
                    {
                        b = ((BaseStringBuilder)freeBuildersMed.remove(0));
                    }
                }

                if (b != null)
                {
                    prepare(b, cName, freeBuildersMed);
                    if (statsActive)
                    {
                        currentlyDistributed++;
                        updateWhoHas(cName, 1);
                    }
                    return b;
                }

            }


            // Reached whenever no idle builder was taken on any path, including a class mapped to
            // the huge list.
            if (statsActive)
            {
                currentlyDistributed++;
                updateWhoHas(cName, 1);
            }

            return getNewInstance(cName, true, initialSize);
        }

        /// <summary>
        /// The reuse flag decides whether release may pool the builder later; the factory passes
        /// itself to the new builder.
        /// </summary>
        private BaseStringBuilder getNewInstance(string cName, bool reuse, int capacity)
        {
            return new BiStringBuilder(capacity, reuse, cName, this);
        }

        /// <summary>
        /// Unlike updateWhoHas, this creates the entry when it is missing, starting from zero.
        /// </summary>
        public virtual void updateWhoReuse(string cName, int i)
        {

            if (!statsActive)
            {
                return;
            }

            int hasI = 0;
            // COUNT WHO REUSES
            lock (whoReuse)
            {
                if (whoReuse.containsKey(cName))
                {
                    hasI = ((Integer)whoReuse.get(cName)).intValue();
                }
                hasI = hasI + i;
                whoReuse.put(cName, new Integer(hasI));
            }
            // END OF COUNT WHO REUSES
        }

        /// <summary>
        /// startingCapacity lets release detect builders that grew while in use; the source list is
        /// kept in targetArray for the class2size decision.
        /// </summary>
        private void prepare(BaseStringBuilder builder, string cName, object source)
        {
            builder.requestingClassName = cName;
            builder.inUse = true;
            builder.targetArray = source;
            builder.startingCapacity = builder.capacity();
        }

        /// <summary>
        /// Classes without an entry are ignored. Release passes -1, so a class's count goes back
        /// down when its builder is returned.
        /// </summary>
        private void updateWhoHas(string cName, int i)
        {

            if (!statsActive)
            {
                return;
            }

            // COUNT WHO OWNS
            lock (whoHas)
            {
                if (whoHas.containsKey(cName))
                {
                    int hasI = ((Integer)whoHas.get(cName)).intValue();
                    hasI = hasI + i;
                    whoHas.put(cName, new Integer(hasI));
                }
            }
            // END OF COUNT WHO OWNS
        }

        /// <summary>
        /// Does nothing while reuse is off. Non-reusable builders are only counted. Reusable ones
        /// are checked, emptied and filed by capacity tier.
        /// </summary>
        public virtual void release(BaseStringBuilder strBuilderObject)
        {
            if (!reuseActive)
            {
                return;
            }

            string cName = strBuilderObject.requestingClassName;

            if (!strBuilderObject.reuse)
            {
                if (statsActive)
                {
                    updateWhoDoesNotReuse(cName, 1);
                }

                return;
            }
            else
            {
                if (statsActive)
                {
                    currentlyDistributed--;
                    updateWhoHas(cName, -1);
                }
            }

            // A builder not marked in use is rejected. prepare sets the flag on take and the end
            // of this method clears it, so releasing again a builder that already went through the
            // tier step throws here.
            if (!strBuilderObject.inUse)
            {
                throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Release of unused String Builder not possible");
            }

            // TEST IF ALREADY RELEASED
            if (!onlyMedSize)
            {
                lock (freeBuildersSmall)
                {
                    if (freeBuildersSmall.contains(this))
                    {
                        throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Builder is Available before Release (already released!)");
                    }
                }

                lock (freeBuildersBig)
                {
                    if (freeBuildersBig.contains(this))
                    {
                        throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Builder is Available before Release (already released!)");
                    }
                }
                lock (freeBuildersHuge)
                {
                    if (freeBuildersHuge.contains(this))
                    {
                        throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Builder is Available before Release (already released!)");
                    }
                }
            }

            lock (freeBuildersMed)
            {
                if (freeBuildersMed.contains(this))
                {
                    throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Builder is Available before Release (already released!)");
                }
            }


            // Capacity, not content length, selects the tier; delete empties the content but keeps
            // the allocated capacity for the next user.
            int length = strBuilderObject.capacity();

            int realLength = strBuilderObject.length();
            strBuilderObject.delete(0, realLength);

            returnedToFree++;

            // A builder that grew while in use, for example one that started at 5000 and now has
            // capacity 12000, counts as extended.
            if (statsActive && (strBuilderObject.startingCapacity < length))
            {
                extended++;
            }

            int maxBufferSize = MAX_BUFFER_SIZE;
            ArrayList target;
            if (!onlyMedSize)
            {
                // Example with the defaults and MAX_BUFFER_SIZE 300: capacity 30000 is over 25000
                // but within 200000, so the builder goes to the big list, which holds at most 75
                // builders.
                if (length <= SIZE_SMALL)
                {
                    target = freeBuildersSmall;
                }
                else if (length <= SIZE_MED)
                {
                    target = freeBuildersMed;
                    maxBufferSize = maxBufferSize / 2;
                }
                else if (length <= SIZE_BIG)
                {
                    target = freeBuildersBig;
                    maxBufferSize = maxBufferSize / 4;
                }
                else if (length <= SIZE_HUGE)
                {
                    target = freeBuildersHuge;
                    maxBufferSize = maxBufferSize / 8;
                }
                else
                {
                    // A builder larger than SIZE_HUGE is dropped here before its fields are
                    // cleared, so it stays marked in use and is never pooled.
                    if (statsActive)
                    {
                        releasedHuge++;
                    }
                    return;
                }
            }
            else
            {
                target = freeBuildersMed;
                maxBufferSize = maxBufferSize / 2;
            }

            // Read before the fields are cleared, because the class2size decision below needs the
            // list the builder was last taken from.
            object source = strBuilderObject.targetArray;

            strBuilderObject.requestingClassName = null;
            strBuilderObject.inUse = false;
            strBuilderObject.targetArray = null;

            // Class 2 Size
            if (!onlyMedSize && source != (object)target)
            {
                // The class is remapped whenever its builder ends up in a different tier than the
                // one it came from; a builder taken from the small list and grown to 30000 maps
                // its class to the big list, so that class's next request looks there first.
                lock (class2size)
                {
                    class2size.put(cName, target);
                }
            }
            // FREE LIST
            lock (target)
            {
                // When the list is already at its limit the builder is simply not added; its
                // fields are already cleared, and the factory keeps no reference to it.
                if (target.size() < maxBufferSize)
                {
                    target.add(strBuilderObject);
                }
            }


        }
    }
}
