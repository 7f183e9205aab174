/*
 * Base contract for design-time objects that carry members. Characteristics, structures and node
 * types all extend it. It links an object to its cube and gives its member value type and base
 * name. It lists presentations in three views: all, runtime and member access. It also creates
 * selection components and literal members. The Java generic signature makes it generic over its
 * member type, and it passes that type on to IProviderDtInfoObjectMemberAccessor.
 */
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base.@impl;

namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
    [Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor" })]
    [Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>Ljava/lang/Object;Lcom/sap/ip/bi/base/application/base/IObject;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMemberAccessor<TT;>;")]
    public interface IProviderDtInfoObject : dramevel.ip.bi.@base.application.@base.IObject, IProviderDtInfoObjectMemberAccessor
    {
        dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtCube getCube();

        bool isCompound();

        dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType();

        string getBaseInfoObjectName();

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        List getPresentations();

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        List getRuntimePresentations();

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        List getMemberAccessPresentations();

        // Creates a selection component of the requested Selection.ComponentType.
        // IProviderDtRange, IProviderDtSingleMember and IProviderDtComponentList are the component
        // interfaces that extend IProviderDtComponent.
        dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct);

        // Returns an IProviderDtLiteralMember, whose value is then written per presentation
        // through setValue.
        IProviderDtLiteralMember createPresentationLiteralMember();
    }
}
