/*
 * Declares an input-enabled variable tied to one characteristic. It exposes that
 * IProviderCharacteristic and its selection as an IProviderComponent, the same component type that
 * the member access getMembers overloads accept.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.variables.IVariable" })]
    public interface IProviderCharacteristicMemberVariable : dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        IProviderCharacteristic getCharacteristic();
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent getSelection();
    }
}
