/*
 * An info object member linked to a variable, which getVariable returns. Since it is a member, it
 * can fill places that take members, such as range bounds.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime.variable;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.variable
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember" })]
    public interface IProviderDtVariableMember : IProviderDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject
    {
        IProviderDtVariable getVariable();
    }
}
