/*
 * Models a member whose value is set directly: setValue takes a Presentation and a string, and
 * getPresentation returns a Presentation. Instances come from
 * IInfoObject.createPresentationLiteralMember.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember"})]
    public interface ILiteralMember : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.@base.application.rri.ISender
    {
        void setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p, string s);
        
        global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();
    }
}
