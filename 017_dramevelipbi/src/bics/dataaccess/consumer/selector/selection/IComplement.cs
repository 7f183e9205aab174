/*
 * Wraps one other ISelectionComponent, set through setComponent and read through getComponent.
 * Since IComplement is itself a selection component, a complement can wrap another complement.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.selection
{
    [ImplementsAttribute(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent"})]
    public interface IComplement : global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent
    {
        void setComponent(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent isc);
        
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent getComponent();
    }
}
