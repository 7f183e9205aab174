/*
 * Wraps an attribute member for the query-view layer. Selector and query-view lookups go to the
 * query-view attribute it was built with, while names, texts and serialization come from the base
 * member. The constructor gives the same attribute to the base and also keeps it under its
 * narrower interface, so both layers share one object. Interface-typed getSelector and
 * getInfoObject calls pass through hidden bridge methods to the public overrides, so every path
 * ends at the same implementation.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using System.ComponentModel;
	using IKVM.Attributes;
	
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember" })]
	public class QvAttributeMember : AttributeMember, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext
	{
		// Same instance handed to the base constructor, kept here under the query-view interface
		// so getQueryView can reach it.
		private IQvAttributeInternal attribute;
		
		public virtual IQueryView getQueryView()
		{
			return attribute.getQueryView();
		}
		
		public override ISelector getSelector()
		{
			return attribute.getSelector();
		}
		
		public override IInfoObject getInfoObject()
		{
			// The base result is cast, so an info object that is not a query-view info object
			// raises an InvalidCastException here.
			return (IQvInfoObject) base.getInfoObject();
		}

		dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember.getInfoObject()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject) getInfoObject();
		}
		
		public QvAttributeMember(IQvAttributeInternal attribute, IProviderAttributeMember providerMember) : base(attribute, providerMember)
		{
			this.attribute = attribute;
		}
		
		public override string getDisplayString()
		{
			// The parameterless display string always uses the result-set presentation type.
			return getDisplayString(PresentationType.RESULT_SET);
		}
		
		public override string getDisplayString(bool omitAttributes)
		{
			return getDisplayString(PresentationType.RESULT_SET, false);
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
		public virtual ISelector __ndb273c5063fb5e91609ed8f4()
		{
			return getSelector();
		}
		
		// synthetic
		[EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;")]
		public virtual IInfoObject __n39dcf82789b5465d2b75d667()
		{
			return getInfoObject();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return __ndb273c5063fb5e91609ed8f4();
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getInfoObject()
		{
			return __n39dcf82789b5465d2b75d667();
		}
	}
}
