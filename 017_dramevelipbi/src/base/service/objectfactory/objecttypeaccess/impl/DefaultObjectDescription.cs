/*
 * Describes an object by an ObjectType fixed at construction, plus an optional subtype string that
 * callers can set and read. Session binding comes from the base class, and setupObjectDescription
 * only forwards the session anchor to the inherited setup.
 */
namespace dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl
{
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.objectfactory.objecttypeaccess.IObjectDescriptionBase" })]
	public class DefaultObjectDescription : dramevel.ip.bi.@base.service.session.impl.AbstractSessionBoundObject, IObjectDescriptionBase, IObjectDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private ObjectType objectType;
		// Starts null, and getSubType returns it whether or not hasSubType reports a subtype.
		private string subType;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 166, 104, 103 })]
		public DefaultObjectDescription(ObjectType objectType)
		{
			this.objectType = objectType;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 172, 103 })]
		public virtual void setupObjectDescription(dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor)
		{
			setup(sessionAnchor);
		}
		public ObjectType getObjectType()
		{
			return objectType;
		}
		// Returns false whatever subType holds. Subclasses can override it.
		public virtual bool hasSubType()
		{
			return false;
		}
		public virtual string getSubType()
		{
			return subType;
		}
		public virtual void setSubType(string subType)
		{
			this.subType = subType;
		}
	}
}
