/*
 * Describes a characteristic member that can also act as an IContext and that may carry a
 * selection and a key figure. Each of these has a bool has-check paired with a getter that returns
 * an ISelection or an IMdKeyfigure.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember"})]
    public interface IStructureMember : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, global::dramevel.ip.bi.@base.application.rri.ISender, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext
    {
        // The has-checks tell which of the two a member carries without calling the getters.
        bool hasSelection();

        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection getSelection();

        bool hasKeyfigure();

        global::dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure getKeyfigure();
    }
}
