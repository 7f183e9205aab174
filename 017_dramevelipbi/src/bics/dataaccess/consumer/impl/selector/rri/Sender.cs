/*
 * Adapts an arbitrary provider object to ISender. The constructor keeps the object only when it
 * implements ISender, and each method either forwards to it or returns a fixed fallback when
 * nothing was kept.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri {
    using java;
    using java.util;
    using dramevel.ip.bi.@base.application.rri;
    using IKVM.Attributes;
    using Object = java.lang.Object;

    [Implements(new[] {
        "dramevel.ip.bi.base.application.rri.ISender"
    })]
    public class Sender : Object, ISender {
        // Null when the constructor received null or a non-ISender object; every method checks
        // this before forwarding.
        private ISender providerSender;

        [LineNumberTable(new byte[] { 159, 165, 104, 107, 140 })]
        public Sender([Modifiers(Modifiers.Final)] object providerSender)
        {
            // An object that is not an ISender is ignored rather than rejected, which leaves the
            // wrapper in its fallback state.
            if (providerSender is ISender)
            {
                this.providerSender = (ISender)providerSender;
            }
        }

        [LineNumberTable(34)]
        public virtual bool isRRISender()
        {
            if (this.providerSender != null && this.providerSender.isRRISender())
            {
                return true;
            }
            return false;
        }

        [LineNumberTable(new byte[] { 159, 184, 107, 168, 140, 113, 168 }), Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
        public virtual List getRRIReceivers()
        {
            if (this.providerSender == null)
            {
                // A missing provider, a null provider list and an empty provider list all return
                // Collections.emptyList; only a non-empty list is wrapped in ReceiverList.
                return Collections.emptyList();
            }
            List rriReceivers = this.providerSender.getRRIReceivers();
            if (rriReceivers == null || rriReceivers.size() == 0)
            {
                return Collections.emptyList();
            }
            return new ReceiverList(rriReceivers);
        }

        [LineNumberTable(new byte[] { 10, 107, 162 })]
        public virtual bool isGenericRRISender()
        {
            if (this.providerSender == null)
            {
                return false;
            }
            return this.providerSender.isGenericRRISender();
        }

        [LineNumberTable(new byte[] { 22, 107, 162 })]
        public virtual IResult processGenericRRI()
        {
            if (this.providerSender == null)
            {
                return null;
            }
            return this.providerSender.processGenericRRI();
        }

        [LineNumberTable(new byte[] { 34, 107, 162 })]
        public virtual bool subComponentsHaveDifferentRRIReceivers()
        {
            if (this.providerSender == null)
            {
                // Without a provider this answers true, whereas the other checks fall back to
                // false, an empty list or null.
                return true;
            }
            return this.providerSender.subComponentsHaveDifferentRRIReceivers();
        }
    }
}
