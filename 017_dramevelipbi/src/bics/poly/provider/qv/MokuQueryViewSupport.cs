/*
 * Declares an enum with a single constant that carries a fixed list of four query-view
 * capabilities: flat list, text without initializing, exceptions and zero suppression. Callers
 * either check one capability with contains or read the whole list. values and valueOf follow the
 * usual enum pattern.
 */
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
    internal sealed class MokuQueryViewSupport : global::java.lang.Enum
    {
        public static MokuQueryViewSupport INSTANCE;

        private static MokuQueryViewSupport[] VALUES;

        private global::java.util.List capabilities;

        private MokuQueryViewSupport(string name, int ordinal) : base(name, ordinal)
        {
            global::java.util.ArrayList supported = new global::java.util.ArrayList(4);
            supported.add((object)ProviderQueryViewCapability.FLAT_LIST);
            supported.add((object)ProviderSelectorCapability.TEXT_WITHOUT_INITIALIZING);
            supported.add((object)ProviderQvConsumerCapabilities.EXCEPTIONS);
            supported.add((object)ProviderQvConsumerCapabilities.ZERO_SUPPRESSION);
            // Wrapped as unmodifiable after filling, so the list returned by
            // getSupportedCapabilities cannot be changed by callers.
            capabilities = global::java.util.Collections.unmodifiableList(
                (global::java.util.List)supported);
        }

        static MokuQueryViewSupport()
        {
            // Creates INSTANCE with ordinal 0, together with the VALUES array that values copies
            // from.
            INSTANCE = new MokuQueryViewSupport("INSTANCE", 0);
            VALUES = new[] { INSTANCE };
        }

        public bool contains(CapabilityBase capability)
        {
            return capabilities.contains((object)capability);
        }

        public global::java.util.List getSupportedCapabilities()
        {
            return capabilities;
        }

        public static MokuQueryViewSupport[] values()
        {
            MokuQueryViewSupport[] all = VALUES;
            // Returns a clone, so a caller editing the returned array cannot change VALUES.
            return (MokuQueryViewSupport[])all.Clone();
        }

        public static MokuQueryViewSupport valueOf(string name)
        {
            // Resolves a constant by name through Java's Enum.valueOf; only "INSTANCE" matches,
            // and any other name throws.
            return
                (MokuQueryViewSupport)
                (object)global::java.lang.Enum.valueOf(Util.getClassFromTypeHandle(
                    typeof(MokuQueryViewSupport).TypeHandle), name);
        }
    }
}
