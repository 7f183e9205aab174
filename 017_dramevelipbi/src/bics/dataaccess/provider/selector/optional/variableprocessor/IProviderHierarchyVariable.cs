/*
 * Declares an object variable for a hierarchy that names its characteristic only by string. By
 * contrast, IProviderCharacteristicMemberVariable returns the characteristic object itself.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.variables.IObjectVariable" })]
    public interface IProviderHierarchyVariable : dramevel.ip.bi.@base.application.variables.IObjectVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled {
        string getCharacteristicName();
    }
}
