/*
 * One member of an info object. getValue reads it in a chosen presentation, getInt, getDouble,
 * getDate and getTimeSpan give typed views, and getType gives its MemberType.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
    [Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject" })]
    public interface IProviderDtInfoObjectMember : dramevel.ip.bi.@base.application.@base.IObject
    {
        MemberType getType();

        string getValue(Presentation p);

        // Returns the owning info object. The Java signature leaves that object's member type as a
        // wildcard.
        [Signature("()Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;")]
        IProviderDtInfoObject getInfoObject();

        int getInt();

        double getDouble();

        Date getDate();

        long getTimeSpan();
    }
}
