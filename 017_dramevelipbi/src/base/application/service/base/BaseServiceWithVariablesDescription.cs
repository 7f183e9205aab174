/*
 * Holds a variable container alongside the service description fields inherited from
 * BaseServiceDescription; the service type goes straight to the base constructor, and the
 * container is a plain settable reference that stays null until setVariableContainer is called.
 */
using dramevel.ip.bi.@base.application.service.@base;
using dramevel.ip.bi.@base.application.variableprocessor;

namespace dramevel.ip.bi.@base.application.service.@base
{
    public abstract class BaseServiceWithVariablesDescription
        : BaseServiceDescription,
          IServiceWithVariablesDescription
    {
        private IVariableContainerBase variableContainer;

        protected internal BaseServiceWithVariablesDescription(ServiceType serviceType) : base(serviceType) {}

        public virtual IVariableContainerBase getVariableContainer() {
            return variableContainer;
        }

        public virtual void setVariableContainer(IVariableContainerBase variableContainer) {
            this.variableContainer = variableContainer;
        }
    }
}
