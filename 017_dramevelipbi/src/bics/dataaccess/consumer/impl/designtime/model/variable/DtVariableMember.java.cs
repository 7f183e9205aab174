/*
 * Presents a provider variable member as a design-time member tied to a characteristic supplied by
 * the caller. Both info-object getters return that same characteristic. The variable itself is not
 * stored; it is resolved by name through the characteristic's query each time.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.variable
{
    public class DtVariableMember : DtInfoObjectMember, IDtVariableMember
    {
        private DtCharacteristic characteristic;

        public DtVariableMember(DtCharacteristic characteristic, IProviderDtVariableMember providerMember)
            : base(providerMember)
        {
            this.characteristic = characteristic;
        }

        public override IDtInfoObjectInternal getInfoObject()
        {
            return characteristic;
        }

        public override IDtInfoObjectInternal getInternalInfoObject()
        {
            return characteristic;
        }

        public virtual IDtVariable getVariable()
        {
            // Looks up the query's variables under the provider variable's name and casts the
            // entry to IDtVariable. The cast assumes that whatever is found under that name is an
            // IDtVariable.
            return (IDtVariable)characteristic.getQuery().getVariables().get(((IProviderDtVariableMember)this.providerObject).getVariable().getName());
        }
    }
}
