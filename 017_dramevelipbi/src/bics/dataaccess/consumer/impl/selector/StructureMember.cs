/*
 * Extends a characteristic member with an optional selection and key figure, both taken from the
 * provider member when it implements the structure-member details interface. hasSelection and
 * hasKeyfigure test for that interface and then ask the provider member. The getters wrap the
 * provider's objects in Selection and MdKeyfigure instances, built on first request and then
 * reused.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    using IStructureMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureMember;
    using ISelection = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelection;
    using IMdKeyfigure = dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdKeyfigure;
    using Selection = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection;
    using ProviderStructureMemberDetails = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails;

    [Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureMember"})]
    public class StructureMember : CharacteristicMember, IStructureMember
    {
        // Built on the first call to getKeyfigure that finds a key figure. It stays null while the
        // provider has none, so each later call checks again.
        private IMdKeyfigure keyfigure;
        private Selection selection;

        [LineNumberTable(new byte[] {159, 178, 112, 179})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasSelection()
        {
            // Returns false without asking the provider member when it does not implement the
            // details interface.
            return providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails
                   && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails) providerMember)
                   .hasSelection();
        }

        [LineNumberTable(new byte[] {14, 112, 179})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasKeyfigure()
        {
            return providerMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails
                   && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails) providerMember)
                    .hasKeyfigure();
        }

        [LineNumberTable(new byte[] {159, 170, 234, 55, 231, 74})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureMember(ICharacteristicBase characteristic,
            dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember
                providerMember) :base(characteristic,providerMember)
        {
            keyfigure = null;
        }

        [LineNumberTable(new byte[] {159, 190, 107, 162, 107, 191, 3})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ISelection getSelection()
        {
            // Returns null before touching the cache, so a member without a selection never
            // creates one.
            if (!hasSelection())
                return null;
            // The wrapper is created once and returned on later calls.
            if (selection == null)
                selection = new Selection(getSelector(),
                    ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)
                        providerMember).getSelection(), false);
            return selection;
        }

        [LineNumberTable(new byte[] {26, 118, 191, 12})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdKeyfigure getKeyfigure()
        {
            // Only a non-null result is cached. The characteristic's selector is cast to
            // SelectionObject and must be one for this to succeed.
            if (keyfigure == null)
                if (hasKeyfigure())
                    keyfigure = new impl.metadata.MdKeyfigure((SelectionObject) characteristic.getSelector(),
                        ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails)
                            providerMember).getKeyfigure());
            return keyfigure;
        }
    }
}
