/*
 * Represents a consumer-side literal member of a characteristic, built on LiteralMember and
 * wrapping a provider literal member. The member acts as its own perma object: getPermaObject and
 * retrievePermaObject both return the instance itself. The explicit ICharacteristicMember and
 * IInfoObjectMember implementations route into those public virtual overrides, so every interface
 * view yields the same object. Node, subtype and internal id have fixed empty answers.
 */
using System.ComponentModel;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    public class CharacteristicLiteralMember : LiteralMember, ICharacteristicMember, dramevel.ip.bi.@base.application.@base.IObject, IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, IContext
    {
        public CharacteristicLiteralMember(ICharacteristicBase characteristic, IProviderLiteralMember providerLiteralMember) : base(characteristic, providerLiteralMember)
        {
        }

        public virtual ICharacteristic getCharacteristic()
        {
            // The cast relies on the info object passed in as ICharacteristicBase being an
            // ICharacteristic at runtime; if it is not, the cast throws InvalidCastException.
            return (ICharacteristic)this.getInfoObject();
        }

        public override IInfoObjectMember getPermaObject()
        {
            return this;
        }

        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getPermaObject()
        {
            // Routes through the public virtual override, so a subclass override also changes what
            // callers typed as ICharacteristicMember receive.
            return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) getPermaObject();
        }

        public override IInfoObjectMember retrievePermaObject()
        {
            return this;
        }

        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.retrievePermaObject()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember) retrievePermaObject();
        }

        protected internal CharacteristicLiteralMember(ICharacteristicBase characteristic) : base(characteristic)
        {
        }

        public virtual ISelector getSelector()
        {
            return this.getCharacteristic().getSelector();
        }

        public virtual INode getNode()
        {
            // These are fixed answers whatever the wrapped provider member holds: no node, no
            // subtype (getSubType null, hasSubType false) and an internal id of 0.
            return null;
        }

        public virtual dramevel.ip.bi.@base.application.@base.SemanticValueType getSubType()
        {
            return null;
        }

        public virtual bool hasSubType()
        {
            return false;
        }

        public virtual int getInternalId()
        {
            return 0;
        }

        /// <summary>
        /// Hidden from editor completion; it lets the explicit IInfoObjectMember implementations
        /// below reach the virtual overrides.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IInfoObjectMember getPermaObjectAsInfoObjectMember()
        {
            return this.getPermaObject();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IInfoObjectMember retrievePermaObjectAsInfoObjectMember()
        {
            return this.retrievePermaObject();
        }

        IInfoObjectMember IInfoObjectMember.retrievePermaObject()
        {
            return this.retrievePermaObjectAsInfoObjectMember();
        }

        IInfoObjectMember IInfoObjectMember.getPermaObject()
        {
            return this.getPermaObjectAsInfoObjectMember();
        }
    }
}
