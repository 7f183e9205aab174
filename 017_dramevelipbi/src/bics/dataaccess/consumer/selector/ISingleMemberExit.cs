/*
 * Describes a members exit that also returns one member through getMember. Because it extends
 * IMembersExit, it inherits getSelection, so the same object answers with both a selection and a
 * member.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit"})]
    public interface ISingleMemberExit : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMembersExit, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.@base.application.rri.ISender
    {
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember();
    }
}
