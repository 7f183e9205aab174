/*
 * Represents one attribute by its name string and the info object it belongs to, exposing them
 * through the provider member interfaces. getName and getText both return that name, the
 * alternative name is absent, the member type is fixed to MEMBER and getValues is empty. Every
 * typed value accessor throws UnsupportedOperationException, so callers may only read the name,
 * text and info object.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IProviderInfoObject = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderInfoObjectMemberBase = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase;
	using IProviderAttributeMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using java;
	using Object = java.lang.Object;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using Collections = java.util.Collections;
	using Date = java.util.Date;
	using List = java.util.List;

	/// <summary>
	/// This class is designed to be used by the selector class within the presentation layer.
	/// It only holds the name of an attribute as string. 
	/// </summary>
	[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember"})]
	public class PresentationAttributeProviderMember : Object, IProviderAttributeMember, IObject, IProviderInfoObjectMember, IProviderInfoObjectMemberBase
	{
		// Assigned once in the constructor and never changed; a null name is not rejected and
		// would come back from getName and getText.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private string value;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private IProviderInfoObject providerInfoObject;

		[LineNumberTableAttribute(new byte[] {159, 168, 104, 103, 103})]
		public PresentationAttributeProviderMember(IProviderInfoObject providerInfoObject, string value) : base()
		{
			this.value = value;
			this.providerInfoObject = providerInfoObject;
		}

		[LineNumberTableAttribute((ushort)36), SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)Ljava/util/List<Ljava/lang/String;>;")]
		public virtual List getValues(Presentation presentation)
		{
			// Ignores the presentation argument, even null, and returns the immutable empty list,
			// so adding to the result fails.
			return Collections.emptyList();
		}

		public virtual string getName()
		{
			return value;
		}

		public virtual bool hasAlternativeName()
		{
			// Always false, matching getAlternativeName returning null below, so callers that test
			// this flag first never see that null.
			return false;
		}

		public virtual string getAlternativeName()
		{
			return (string)null;
		}

		public virtual string getText()
		{
			return value;
		}

		[LineNumberTableAttribute((ushort)76)]
		public virtual MemberType getType()
		{
			// Fixed for every instance; nothing in this class can report another member type.
			return MemberType.MEMBER;
		}

		[LineNumberTableAttribute((ushort)84)]
		public virtual int getInt()
		{
			// This and the other typed accessors fail at once because the member carries only a
			// string; call getName or getText instead.
			throw new UnsupportedOperationException();
		}

		[LineNumberTableAttribute((ushort)89)]
		public virtual long getLong()
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTableAttribute((ushort)97)]
		public virtual double getDouble()
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTableAttribute((ushort)105)]
		public virtual Date getDate()
		{
			throw new UnsupportedOperationException();
		}

		[LineNumberTableAttribute((ushort)113)]
		public virtual long getTimeSpan()
		{
			throw new UnsupportedOperationException();
		}

		public virtual IProviderInfoObject getInfoObject()
		{
			// Returns the same reference passed to the constructor.
			return providerInfoObject;
		}

		[LineNumberTableAttribute((ushort)126)]
		public virtual bool getBoolean()
		{
			throw new UnsupportedOperationException();
		}
	}
}
