/*
 * Holds a set of server capability types fixed at construction and answers whether a given
 * capability is in it. Subclasses use this as the base for request objects.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
    using System.Runtime.CompilerServices;

    [global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest" })]
    internal abstract class AbstractInaCapabilityProvider : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest
    {
        // The constructor keeps the caller's set reference as is, so later changes to that set
        // show up in both getCapabilities and supportsServerCapability.
        [global::IKVM.Attributes.Signature("Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        private global::java.util.Set capabilities;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)V")]
        public AbstractInaCapabilityProvider(global::java.util.Set capabilities)
        {
            this.capabilities = capabilities;
        }

        [global::IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        public virtual global::java.util.Set getCapabilities()
        {
            return this.capabilities;
        }

        // Plain membership test on the stored set. The constructor does no null check, so a set
        // must have been supplied before this is called.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supportsServerCapability(global::dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType capabilityType)
        {
            return this.capabilities.contains(capabilityType);
        }
    }
}
