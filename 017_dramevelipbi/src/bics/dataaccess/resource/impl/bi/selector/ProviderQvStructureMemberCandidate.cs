/*
 * Models a candidate structure member whose identity is its key figure name joined with a key
 * date. That identity is fixed at construction and drives hashCode. A separate identifier lives in
 * the ELTUID field of the RFC metadata. It is read on each call and can be replaced or cleared, so
 * it may change while the identity stays fixed. The subclass adds no members and exists so
 * setRfcValues can tell restricted or calculated key figure candidates apart by type.
 */
using System;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
    public class ProviderQvStructureMemberCandidate : ProviderQvStructureMember, IProviderQvStructureMemberCandidate
    {
        /// <summary>
        /// restricted key figure name
        /// </summary>
        private String keyfigureName;

        /// <summary>
        /// <code>providerMemberIdentifier</code>is an unique marker (e.g. key figure name with key date)
        /// </summary>           
        private String providerMemberIdentifier;
        
        /// <summary>
        /// Ctor
        /// </summary>      
        internal ProviderQvStructureMemberCandidate(IRfcStructure metaData, ProviderStructure structure, int keyDate, String keyfigureName) : base(metaData, structure)
        {
            // A null key figure name falls back to the member name set by the base constructor.
            if (keyfigureName != null)
            {
                this.keyfigureName = keyfigureName;
            }
            else
            {
                this.keyfigureName = this.name;
            }

            // <code>providerMemberIdentifier</code>is an unique marker (e.g. key figure name with key date)
            this.providerMemberIdentifier = this.keyfigureName + keyDate;
        }
        
        /// <summary>
        /// Reads ELTUID from the metadata on every call, so setIdentifier and clearDynKeyfigureName
        /// change what is returned. setRfcValues sends this value as I_KYF_NAME for restricted or
        /// calculated candidates.
        /// </summary>
        public virtual String getIdentifier()
        {
            ProviderQvStructureMemberCandidate providerStructureMemberCandidate = this;
            return providerStructureMemberCandidate.metaData.getString("ELTUID");
        }

        internal virtual void setIdentifier(String rksKeyFigureName)
        {
            ProviderQvStructureMemberCandidate providerStructureMemberCandidate = this;
            providerStructureMemberCandidate.metaData.set("ELTUID", rksKeyFigureName);
        }
    
        internal virtual void clearDynKeyfigureName()
        {
            ProviderQvStructureMemberCandidate providerStructureMemberCandidate = this;
            // Clearing writes an empty string into ELTUID, not null.
            providerStructureMemberCandidate.metaData.set("ELTUID", "");
        }
    
        /// <summary>
        /// The hash comes from the identity built at construction, for example "K1" with key date 7
        /// gives "K17". It does not change when ELTUID is set or cleared.
        /// </summary>
        public override int hashCode()
        {
            return this.providerMemberIdentifier.GetHashCode();
        }

        /// <summary>
        /// Returns the key figure name chosen in the constructor, which is either the argument or
        /// the member name.
        /// </summary>
        public override String getAlternativeName()
        {
            return keyfigureName;
        }

        public virtual String getProviderMemberIdentifier()
        {
            return providerMemberIdentifier;
        }
    }
    
    public class ProviderQvStructureMemberCandidateRestrCalcKeyFigure : ProviderQvStructureMemberCandidate
    {
        /// <summary>
        /// Passes all arguments to the candidate constructor; only the type of the object differs.
        /// </summary>
        internal ProviderQvStructureMemberCandidateRestrCalcKeyFigure(IRfcStructure metaData, ProviderStructure structure, int keyDate, String keyfigureName) : base(metaData, structure, keyDate, keyfigureName){}

    }
}
