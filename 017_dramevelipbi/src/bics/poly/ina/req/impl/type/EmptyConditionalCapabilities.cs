/*
 * An enum constant of InaRequestCapabilities whose conditional-capability hook ignores the set it
 * receives and always returns an empty set, so it contributes no conditional capabilities.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using Util = ikvm.runtime.Util;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type {

    [EnclosingMethod("dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities", null, null)]
    [Modifiers(Modifiers.Super | Modifiers.Enum)]
    [InnerClass(null, Modifiers.Enum)]
    [SourceFile("InaRequestCapabilities.java")]
    internal sealed class EmptyConditionalCapabilities : InaRequestCapabilities {
        [LineNumberTable(152)]
        internal EmptyConditionalCapabilities(string n, int o) : base(n, o, null) {
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The body is empty; calling it makes the runtime run the static constructor first, which
        /// calls InaRequestCapabilities.aru().
        /// </summary>
        [SpecialName]
        public static void triggerStaticInit() {
        }

        [LineNumberTable(new byte[] {155}), Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        protected internal override Set newConditionalCapabilities(Set set) {
            return Collections.emptySet();
        }

        [HideFromJava]
        static EmptyConditionalCapabilities() {
            InaRequestCapabilities.aru();
        }
    }
}
