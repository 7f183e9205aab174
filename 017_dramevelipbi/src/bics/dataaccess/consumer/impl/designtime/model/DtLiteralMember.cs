using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
    /// <summary>
    /// Implementation of the design time literal member. Capsules 
    /// all calls to the provider object.
    /// </summary>
    public class DtLiteralMember : DtInfoObjectMember, IDtLiteralMember
    {
        /// <summary>
        /// Kept separately from the provider member so key casing can be applied before values
        /// reach the provider.
        /// </summary>
        private IDtInfoObjectInternal infoObject;

        /// <summary>
        /// Gets the corresponding info object. </summary>
        /// <returns> the corresponding design time info object. </returns>
        public override IDtInfoObjectInternal getInfoObject()
        {
            return infoObject;
        }

        public override IDtInfoObjectInternal getInternalInfoObject()
        {
            return infoObject;
        }

        /// <summary>
        /// Sets new value.
        /// </summary>
        /// <param name="presentation"> the presentation in which the input is </param>
        /// <param name="value"> the new value </param>
        public virtual void setValue(Presentation presentation, string value)
        {
            // Only key presentations are normalized; text or other presentations pass through
            // unchanged.
            if (presentation.isKeyPresentation())
            {
                // Casing follows the info object's rule, so the provider stores the key the same
                // way it is compared later.
                value = infoObject.applyMemberKeyCasing(value);
            }

            ((IProviderDtLiteralMember)providerObject).setValue(presentation, value);
        }

        /// <summary>
        /// Instantiate a design time literal
        /// </summary>
        /// <param name="infoObject">  the corresponding info object </param>
        /// <param name="providerMember">  a link to provider layer </param>
        public DtLiteralMember(IDtInfoObjectInternal infoObject, IProviderDtLiteralMember providerMember) : base(providerMember)
        {
            this.infoObject = infoObject;
        }

        /// <summary>
        /// True only when a provider object exists and holds its value in the display-key
        /// presentation; a null provider gives false rather than failing.
        /// </summary>
        public override bool hasInputStringForSelection()
        {
            if (providerObject != null && ((IProviderDtLiteralMember)providerObject).getPresentation() == Presentation.DISPLAY_KEY)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the current value. The current attribute value is the result set value. 
        /// If the queried presentation is not the attribute's presentation, no value is 
        /// read and <code>null</code> is returned.
        /// </summary>
        /// <param name="presentation"> the selection or the result set presentation </param>
        /// <returns> the current value in the result set presentation </returns>
        public override string getValue(Presentation presentation)
        {
            // A value is returned only for the presentation the provider holds; asking in any
            // other presentation yields null, not a conversion.
            if (((IProviderDtLiteralMember)providerObject).getPresentation() == presentation)
            {
                return ((IProviderDtLiteralMember)providerObject).getValue(presentation);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the presentation in which the value is set.
        /// </summary>
        /// <returns> preseantation </returns>
        public virtual Presentation getPresentation()
        {
            return ((IProviderDtLiteralMember)providerObject).getPresentation();
        }

        /// <summary>
        /// Callers must check hasInputStringForSelection first, since any other case throws.
        /// </summary>
        public override string getInputStringForSelection()
        {
            if (hasInputStringForSelection())
            {
                // For display-key literals the member name serves as the selection input.
                return getName();
            }
            else
            {
                throw new java.lang.UnsupportedOperationException();
            }
        }

        /// <summary>
        /// Explicit implementation so the interface version returns the same object as the internal
        /// getter.
        /// </summary>
        IDtInfoObject IDtInfoObjectMember.getInfoObject()
        {
            return getInfoObject();
        }
    }

}
