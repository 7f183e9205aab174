/*
 * Exposes a relational hierarchy as provider hierarchy metadata tied to a characteristic. Name,
 * alternative name and text come straight from the wrapped relational hierarchy. Version, validity
 * dates and default drill level are fixed values, and the only capability that supports recognises
 * is top node alignment.
 */
using IProviderMdHierarchy = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy;
using ProviderMdHierarchyCapability = dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability;
using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;
using IRelationalHierarchy = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalHierarchy;
using Collections = java.util.Collections;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy
{

    public class RelMdHierarchy : IProviderMdHierarchy
    {

        private RelCharacteristic characteristic;

        private IRelationalHierarchy providerHierarchy;

        public virtual string getName()
        {
            return providerHierarchy.getName();
        }

        public RelMdHierarchy(RelCharacteristic characteristic, IRelationalHierarchy providerHierarchy)
        {
            this.characteristic = characteristic;
            this.providerHierarchy = providerHierarchy;
        }

        public virtual RelCharacteristic getCharacteristic()
        {
            return characteristic;
        }

        /// <summary>
        /// Delegates to getName, so the hierarchy name and the name are both the relational
        /// hierarchy's name.
        /// </summary>
        public virtual string getHierarchyName()
        {
            return getName();
        }

        public virtual string getVersion()
        {
            // No versioning is reported: the version and both validity dates always come back
            // null, so callers must handle null.
            return null;
        }

        public virtual java.util.Date getValidFrom()
        {
            return null;
        }

        public virtual java.util.Date getValidTo()
        {
            return null;
        }

        public virtual int getDefaultDrillLevel()
        {
            // The drill level is fixed at 0 for every hierarchy.
            return 0;
        }

        public virtual bool hasAlternativeName()
        {
            return providerHierarchy.hasAlternativeName();
        }

        public virtual string getAlternativeName()
        {
            return providerHierarchy.getAlternativeName();
        }

        public virtual string getText()
        {
            return providerHierarchy.getText();
        }

        public virtual bool supports(CapabilityBase capability)
        {
            // Only NODE_ALIGNMENT_TOP yields true; every other capability falls through to false.
            if (capability == ProviderMdHierarchyCapability.NODE_ALIGNMENT_TOP)
            {
                return true;
            }
            return false;
        }

        public virtual java.util.List getSupportedCapabilities()
        {
            // Returns the immutable empty list from java.util.Collections, so adding to it throws.
            return Collections.emptyList();
        }

        public virtual IRelationalHierarchy getProviderHierarchy()
        {
            return providerHierarchy;
        }
    }
}
