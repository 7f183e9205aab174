/*
 * Represents a characteristic literal member inside a query view, wrapping the query-view
 * characteristic it belongs to. The same characteristic object goes to the base class as an
 * ICharacteristicBase and is also kept here with its internal type, so getQvCharacteristic,
 * getQueryView and getSelector reach it directly. Each explicit interface implementation forwards
 * to a public override, casting to the narrower query-view type that interface declares. The
 * member is its own perma object, has no hierarchy node and is never highlighted.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

using System.ComponentModel;

using java;
using java.util;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview {
    public class QvCharacteristicLiteralMember : CharacteristicLiteralMember, IQvCharacteristicLiteralMember {

         /// <summary>
         /// Same instance handed to the base constructor; stored with its internal type so
         /// query-view calls need no casts.
         /// </summary>
         private IQvCharacteristicInternal characteristic;

         /// <summary>
         /// The cast to ICharacteristicBase throws InvalidCastException if the characteristic does
         /// not also implement that interface.
         /// </summary>
         public QvCharacteristicLiteralMember(IQvCharacteristicInternal characteristic, IProviderLiteralMember providerLiteralMember) : base((ICharacteristicBase) characteristic, providerLiteralMember) {
              this.characteristic = characteristic;
         }

         /// <summary>
         /// Always null, so every getNode implementation on this class yields null; casting null to
         /// IQvNode succeeds.
         /// </summary>
         public override INode getNode() {
              return null;
         }

         dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getNode()
         {
             return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNode) getNode();
         }

         public virtual IQvCharacteristicInternal getQvCharacteristic() {
              return characteristic;
         }

         /// <summary>
         /// The member stands for itself, so the casts in the explicit getPermaObject and
         /// retrievePermaObject versions always succeed because this class implements those
         /// interfaces.
         /// </summary>
         public override IInfoObjectMember getPermaObject() {
              return this;
         }

         dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getPermaObject()
         {
             return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getPermaObject();
         }

         /// <summary>
         /// A null base result passes through the cast; a non-null member that is not an
         /// IQvAttributeMember throws InvalidCastException.
         /// </summary>
         public override IAttributeMember getAttributeMember(IAttribute attribute) {
              return (IQvAttributeMember) base.getAttributeMember(attribute);
         }

         dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.getAttributeMember(IAttribute attribute)
         {
             return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember) getAttributeMember(attribute);
         }

         public override ICharacteristic getCharacteristic() {
              return characteristic;
         }

         public override IInfoObjectMember retrievePermaObject() {
              return this;
         }

         dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember.retrievePermaObject()
         {
             return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) retrievePermaObject();
         }

         /// <summary>
         /// Taken from the characteristic; the IQvContext version casts it to IQueryView, so that
         /// selector has to be a query view for the call to succeed.
         /// </summary>
         public override ISelector getSelector() {
              return characteristic.getSelector();
         }

         dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
         {
             return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) getSelector();
         }

         /// <summary>
         /// Narrowed to IQvInfoObject so the IQvInfoObjectMember version can return it with a plain
         /// cast.
         /// </summary>
         public override IInfoObject getInfoObject() {
              return (IQvInfoObject) base.getInfoObject();
         }

         dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember.getInfoObject()
         {
             return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject) getInfoObject();
         }

         /// <summary>
         /// Builds the member without a provider literal member; otherwise it matches the public
         /// constructor.
         /// </summary>
         internal QvCharacteristicLiteralMember(IQvCharacteristicInternal characteristic) : base((ICharacteristicBase) characteristic) {
              this.characteristic = characteristic;
         }

         public virtual IQueryView getQueryView() {
              return characteristic.getQueryView();
         }

         /// <summary>
         /// Uses the result-set presentation by default, so getDisplayString() returns the same as
         /// getDisplayString(PresentationType.RESULT_SET).
         /// </summary>
         public override string getDisplayString() {
              return getDisplayString(PresentationType.RESULT_SET);
         }

         public virtual bool isHighlighted() {
              return false;
         }

         /// <summary>
         /// The explicit implementations below are hidden from editor completion and forward to the
         /// public methods above, casting where the interface type is narrower.
         /// </summary>
         [EditorBrowsable(EditorBrowsableState.Never)]
         INode dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember.getNode() {
             return this.getNode();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         IQvCharacteristic IQvCharacteristicMember.getQvCharacteristic() {
             return this.getQvCharacteristic();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         ICharacteristicMember ICharacteristicMember.getPermaObject() {
             return (ICharacteristicMember) this.getPermaObject();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         IAttributeMember IInfoObjectMember.getAttributeMember(IAttribute ia) {
             return this.getAttributeMember(ia);
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         IQvCharacteristic IQvCharacteristicMember.getCharacteristic() {
             return (IQvCharacteristic) this.getCharacteristic();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         ICharacteristic ICharacteristicMember.getCharacteristic() {
             return this.getCharacteristic();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         ICharacteristicMember ICharacteristicMember.retrievePermaObject() {
             return (ICharacteristicMember) this.retrievePermaObject();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         IInfoObjectMember IInfoObjectMember.retrievePermaObject() {
             return this.retrievePermaObject();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         IInfoObjectMember IInfoObjectMember.getPermaObject() {
             return this.getPermaObject();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         ISelector IContext.getSelector() {
             return this.getSelector();
         }

         [EditorBrowsable(EditorBrowsableState.Never)]
         IInfoObject IInfoObjectMember.getInfoObject() {
             return this.getInfoObject();
         }
    }
}
