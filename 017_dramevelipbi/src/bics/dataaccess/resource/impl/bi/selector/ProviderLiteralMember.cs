/*
 * Represents a literal characteristic member whose only data is one text value tied to one
 * presentation. setValue stores both and raises STATE_CHANGED. getValue returns the text only for
 * that same presentation instance, and the name and text both return it as well. The date, number
 * and boolean accessors throw UnsupportedOperationException.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.lang;
using java.util;

using global::dramevel.ip.bi.@base.application.@base;
using global::dramevel.ip.bi.@base.@event;
using global::dramevel.ip.bi.@base.service.session;
using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using global::dramevel.ip.bi.bics.dataaccess.provider.selector;
using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember", "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport"})]
	public class ProviderLiteralMember
		: EventSource
		, IProviderLiteralMember
		, IProviderInfoObjectMember
		, IObject
		, IProviderInfoObjectMemberBase
		, IProviderCharacteristicMember
		, IProviderPresentationMemberSupport
	{
		
		// Supplies the info object and, through its application, the session anchor.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderInfoObjectInternal infoObject;
		
		private Presentation presentation;
		
		private string value;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 175, 104, 103 })]
		public ProviderLiteralMember(IProviderInfoObjectInternal infoObject)
		{
			this.infoObject = infoObject;
		}
		
		// The presentation is compared by reference; any other presentation, even an equal one
		// that is a different instance, gives null.
		public virtual string getValue(Presentation presentation)
		{
			if ((object)presentation == (object)this.presentation)
			{
				return value;
			}
			return null;
		}
		
		[LineNumberTable((ushort)39)]
		public override ISessionAnchor getSessionAnchor()
		{
			return infoObject.getApplication();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 190, 125, 103, 103, 139 })]
		public virtual void setValue(Presentation presentation, string value)
		{
			// An event is raised only when the presentation or the text changes; setting the same
			// pair again does nothing.
			if ((object)this.presentation != (object)presentation || !String.instancehelper_equals(value, (object)this.value))
			{
				this.presentation = presentation;
				this.value = value;
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		
		[LineNumberTable((ushort)72)]
		public virtual string getValue(Presentation presentation, PresentationType presentationType)
		{
			// The presentation type is ignored; the result depends only on the presentation.
			return getValue(presentation);
		}
		
		public virtual IProviderInfoObject getInfoObject()
		{
			return infoObject;
		}
		
		[LineNumberTable((ushort)88)]
		public virtual MemberType getType()
		{
			return MemberType.LITERAL_MEMBER;
		}
		
		// The name is the literal text itself, so it is null until setValue has been called.
		public virtual string getName()
		{
			return value;
		}
		
		public virtual string getText()
		{
			return value;
		}
		
		public virtual Presentation getPresentation()
		{
			return presentation;
		}
		
		// No alternative name exists, so getAlternativeName always returns null.
		public virtual bool hasAlternativeName()
		{
			return false;
		}
		
		public virtual string getAlternativeName()
		{
			return null;
		}
		
		// A literal member carries only text, so this and every typed accessor below throw.
		[LineNumberTable((ushort)136)]
		public virtual Date getDate()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		
		[LineNumberTable((ushort)144)]
		public virtual long getTimeSpan()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		
		[LineNumberTable((ushort)152)]
		public virtual double getDouble()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		
		[LineNumberTable((ushort)160)]
		public virtual int getInt()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		
		[LineNumberTable((ushort)168)]
		public virtual long getLong()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
		
		[LineNumberTable((ushort)173)]
		public virtual bool getBoolean()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
	}
}
