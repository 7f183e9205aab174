/*
 * Lets a literal attribute member be reached through the query-view interfaces as well as the
 * selector ones. Both constructors pass the attribute to the base class and also keep it in a
 * field typed as IQvAttributeInternal, and getSelector and getQueryView answer from that field.
 * The public, explicit and odd-named getInfoObject and getSelector entry points all lead into the
 * two public overrides. Where a query-view type is required, the result is narrowed by a cast.
 * getDisplayString always asks for the result-set presentation.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember" })]
    public class QvAttributeLiteralMember : AttributeLiteralMember, IQvAttributeMember, IAttributeMember, IContext, dramevel.ip.bi.@base.application.@base.IObject, IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, IQvContext, IQvInfoObjectMember
    {
        // Typed reference to the attribute passed in. getSelector and getQueryView read from it
        // rather than from anything the base class holds.
        private IQvAttributeInternal attribute;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 168, 106, 103 })]
        public QvAttributeLiteralMember(IQvAttributeInternal attribute, IProviderLiteralMember providerLiteralMember) : base(attribute, providerLiteralMember)
        {
            this.attribute = attribute;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(61)]
        public override IInfoObject getInfoObject()
        {
            // Narrows the base class's info object to IQvInfoObject. A null passes through, but an
            // info object that does not implement IQvInfoObject makes the cast throw
            // InvalidCastException.
            return (IQvInfoObject)(object)base.getInfoObject();
        }

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember.getInfoObject()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject) getInfoObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(47)]
        public override ISelector getSelector()
        {
            return attribute.getSelector();
        }

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
        {
            // The query-view contract needs an IQueryView, so the selector taken from the
            // attribute is cast. This works only while that selector implements IQueryView.
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) getSelector();
        }

        // This constructor also keeps the typed attribute for getSelector and getQueryView.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 179, 103 })]
        internal QvAttributeLiteralMember(IQvAttributeInternal attribute) : base(attribute)
        {
            this.attribute = attribute;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(42)]
        public virtual IQueryView getQueryView()
        {
            return attribute.getQueryView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(56)]
        public override string getDisplayString()
        {
            // Delegates to the overload that takes a presentation type, fixing it to RESULT_SET.
            return getDisplayString(PresentationType.RESULT_SET);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;")]
        [LineNumberTable(1)]
        public virtual IInfoObject __n39dcf82789b5465d2b75d667()
        {
            // Forwards to getInfoObject, so an override there also changes what this method and
            // the explicit IInfoObjectMember implementation return.
            return getInfoObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
        [LineNumberTable(1)]
        public virtual ISelector __ndb273c5063fb5e91609ed8f4()
        {
            return getSelector();
        }

        [HideFromJava]
        ISelector IContext.getSelector()
        {
            // Routes IContext callers through __ndb273c5063fb5e91609ed8f4 and on to getSelector,
            // so every selector path yields the attribute's selector.
            return __ndb273c5063fb5e91609ed8f4();
        }

        [HideFromJava]
        IInfoObject IInfoObjectMember.getInfoObject()
        {
            return __n39dcf82789b5465d2b75d667();
        }
    }
}
