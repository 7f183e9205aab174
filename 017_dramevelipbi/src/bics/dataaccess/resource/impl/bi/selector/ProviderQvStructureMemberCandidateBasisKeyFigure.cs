/*
 * Extends ProviderQvStructureMemberCandidate without adding any behavior. Its internal constructor
 * passes the RFC structure, the provider structure, the position in the structure and the
 * reference cube name unchanged to the base, so only the runtime type sets these instances apart.
 */
using ikvm.runtime;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    public class ProviderQvStructureMemberCandidateBasisKeyFigure : ProviderQvStructureMemberCandidate
    {
        [LineNumberTable(new byte[] { 159, 156, 107 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProviderQvStructureMemberCandidateBasisKeyFigure(IRfcStructure struc, ProviderStructure provStruc, int posInStructure, string refCubeName)
          : base(struc, provStruc, posInStructure, refCubeName)
        {
        }
    }
}
