/*
 * Describes a variable container service with three settings held in fields: a variant context
 * name, a variant context type and a flag for a specific variant catalog. Each setting has a
 * virtual getter and setter that store and return the value as given, with no checks. Until a
 * setter runs, the fields keep their defaults: null, the enum's default value and false. The
 * subclass below fixes the service type to IVariableContainer.SERVICE_TYPE, so callers can build
 * it without arguments.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor.variants;

namespace dramevel.ip.bi.@base.application.variableprocessor.impl
{
    public class VariableContainerServiceDescriptionGeneric : BaseServiceDescription, IVariableContainerServiceDescriptionGeneric
    {
        private string contextName;
        private VariantContextType variantContextType;
        private bool useSpecificVariantCatalog;
        
        /// <summary>
        /// Only the service type goes to the base class; the three settings start at their
        /// defaults.
        /// </summary>
        public VariableContainerServiceDescriptionGeneric(ServiceType serviceType) : base(serviceType)
        {
        }
        
        public virtual string getVariantContextName()
        {
            return contextName;
        }
        
        public virtual void setVariantContextName(string contextName)
        {
            this.contextName = contextName;
        }

        public virtual VariantContextType getVariantContextType()
        {
            return variantContextType;
        }

        public virtual void setVariantContextType(VariantContextType variantContextType)
        {
            this.variantContextType = variantContextType;
        }
    
        public virtual bool supportsSpecificVariantCatalog()
        {
            return useSpecificVariantCatalog;
        }
        
        public virtual void setSupportsSpecificVariantCatalog(bool support)
        {
            // The value stored always equals the argument: true maps to 1 and back to true, false
            // maps to 0 and back to false.
            int supported = support ? 1 : 0;
            useSpecificVariantCatalog = supported != 0;
        }
    }
    
    /**
     * Description of variable container (e.g. query view)
     */
    public class VariableContainerServiceDescription : VariableContainerServiceDescriptionGeneric, IVariableContainerServiceDescription
    {
        /// <summary>
        /// The service type is fixed here, so every instance describes a variable container.
        /// </summary>
        public VariableContainerServiceDescription() : base(IVariableContainer.SERVICE_TYPE)
        {
        }
    }
}
