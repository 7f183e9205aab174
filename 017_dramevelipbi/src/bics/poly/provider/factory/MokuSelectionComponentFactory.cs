/*
 * Creates selection components for one Moku query view and exposes them through the
 * IPolySelectionComponentFactory interface. Each creation method passes its seven arguments
 * unchanged to the shared MokuComponentFactory.INSTANCE, together with the view held in qv. An
 * interface call goes from the explicit implementation to a forwarding method with an encoded
 * name, then to the typed method that returns IMokuComponent. Changing a typed method's parameters
 * therefore means updating both forwarding layers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.bics.poly.api.factory;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using dramevel.ip.bi.bics.poly.provider.qv;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.factory
{
    [Implements(new string[]
    {
        "dramevel.ip.bi.bics.poly.api.factory.IPolySelectionComponentFactory"
    })]
    [Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/IPolySelectionComponentFactory<Lcom/sap/ip/bi/bics/poly/provider/feat/selection/IMokuComponent;>;")]
    public partial class MokuSelectionComponentFactory : Object, IPolySelectionComponentFactory
    {
        // The query view every created component is bound to; it is assigned only in the
        // constructor.
        private dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv;

        [LineNumberTable(new byte[]
        {
            159,
            155,
            104,
            103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MokuSelectionComponentFactory(MokuQueryView qv)
        {
            // The view is stored without a null check and passed on as is to each factory call.
            this.qv = qv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [NameSig("newComponent", "(Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolySelectionType;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolySelectionType;Ldramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator;ZLjava.lang.String;)Ldramevel.ip.bi.bics.poly.api.query.IPolySelectionComponent;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IPolySelectionComponent __n3ba7ecd512e7b5aafa60712e(string s1, PolySelectionType pst1, string s2, PolySelectionType pst2, IPolyFilterOperator ipfo, bool b, string s3)
        {
            // Forwards the interface's newComponent call to the typed method; its IMokuComponent
            // result is returned as the wider IPolySelectionComponent.
            return this.newComponent(s1, pst1, s2, pst2, ipfo, b, s3);
        }

        [LineNumberTable(24)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuComponent newComponentWithMockDimension(string lowValue, PolySelectionType lowSelectionType, string highValue, PolySelectionType highSelectionType, IPolyFilterOperator polyOperator, bool isExcluding, string presentationId)
        {
            // qv goes in as MokuQueryView here, without the IMokuQueryView cast that newComponent
            // uses.
            return MokuComponentFactory.INSTANCE.newComponentWithMockDimension(this.qv, lowValue, lowSelectionType, highValue, highSelectionType, polyOperator, isExcluding, presentationId);
        }

        [LineNumberTable(19)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMokuComponent newComponent(string lowValue, PolySelectionType lowSelectionType, string highValue, PolySelectionType highSelectionType, IPolyFilterOperator polyOperator, bool isExcluding, string presentationId)
        {
            // qv is passed as IMokuQueryView. The low and high values, their selection types, the
            // operator, the exclusion flag and the presentation id follow in the order received.
            return MokuComponentFactory.INSTANCE.newComponent((IMokuQueryView)this.qv, lowValue, lowSelectionType, highValue, highSelectionType, polyOperator, isExcluding, presentationId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(1)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("newComponentWithMockDimension", "(Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolySelectionType;Ljava.lang.String;Ldramevel.ip.bi.bics.poly.api.types.PolySelectionType;Ldramevel.ip.bi.bics.poly.api.types.IPolyFilterOperator;ZLjava.lang.String;)Ldramevel.ip.bi.bics.poly.api.query.IPolySelectionComponent;")]
        public virtual IPolySelectionComponent __n2e37b58f7d6719b850d4250f(string s1, PolySelectionType pst1, string s2, PolySelectionType pst2, IPolyFilterOperator ipfo, bool b, string s3)
        {
            // Forwards to the typed newComponentWithMockDimension, mirroring the path used for
            // newComponent.
            return this.newComponentWithMockDimension(s1, pst1, s2, pst2, ipfo, b, s3);
        }

        [HideFromJava]
        IPolySelectionComponent IPolySelectionComponentFactory.newComponent(string lowValue, PolySelectionType lowSelectionType, string highValue, PolySelectionType highSelectionType, IPolyFilterOperator polyOperator, bool isExcluding, string presentationId)
        {
            // Entry point for callers holding the interface. It goes through the forwarding method
            // rather than straight to newComponent, so both paths end in the same typed method.
            return this.__n3ba7ecd512e7b5aafa60712e(lowValue, lowSelectionType, highValue, highSelectionType, polyOperator, isExcluding, presentationId);
        }

        [HideFromJava]
        IPolySelectionComponent IPolySelectionComponentFactory.newComponentWithMockDimension(string lowValue, PolySelectionType lowSelectionType, string highValue, PolySelectionType highSelectionType, IPolyFilterOperator polyOperator, bool isExcluding, string presentationId)
        {
            // Same layering as above for the mock-dimension variant; the result is the
            // IMokuComponent built by MokuComponentFactory.
            return this.__n2e37b58f7d6719b850d4250f(lowValue, lowSelectionType, highValue, highSelectionType, polyOperator, isExcluding, presentationId);
        }
    }
}
