/*
 * Adapts an OBN receiver parameter set to the provider-side interface. The operation name is read
 * from the wrapped object on every call. The BO contexts are wrapped once in the constructor and
 * kept as a fixed, read-only list, so later changes to the source list are not seen.
 */
using java;
using java.lang;
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderOBNReceiverParameters" })]
    [Modifiers(Modifiers.Super)]
    internal sealed class ProviderOBNReceiverParameters : java.lang.Object, IProviderOBNReceiverParameters 
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IOBNReceiverParameters receiverParameters;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/ProviderBOReceiverContext;>;")]
        private java.util.List providerContexts;

        // Fails if receiverParameters is null, because its contexts are read at once.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 165, 104, 135, 102, 135, 114, 167, 101, 109, 14, 232, 70, 108 })]
        internal ProviderOBNReceiverParameters(IOBNReceiverParameters receiverParameters)
        {
            this.receiverParameters = receiverParameters;
            java.util.ArrayList providerContexts;
            providerContexts = new java.util.ArrayList();
            java.util.List ctxs;
            ctxs = receiverParameters.getBOContexts();
            // A null or empty source yields an empty list, so getBOContexts never returns null.
            if (ctxs != null && ctxs.size() > 0)
            {
                java.util.Iterator ctxsIter;
                ctxsIter = ctxs.iterator();
                while (ctxsIter.hasNext())
                {
                    IBOReceiverContext ctx;
                    ctx = (IBOReceiverContext)ctxsIter.next();
                    // Source order is kept; an element that is not an IBOReceiverContext makes the
                    // cast throw.
                    providerContexts.add(new ProviderBOReceiverContext(ctx));
                }
            }

            // Callers that try to modify the returned list get an UnsupportedOperationException.
            this.providerContexts = java.util.Collections.unmodifiableList(providerContexts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(47)]
        public string getOBNOperation()
        {
            return receiverParameters.getOBNOperation();
        }

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderBOReceiverContext;>;")]
        public java.util.List getBOContexts()
        {
            return providerContexts;
        }
    }
}
