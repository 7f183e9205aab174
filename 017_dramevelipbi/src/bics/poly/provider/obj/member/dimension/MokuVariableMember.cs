/*
 * Wraps an existing filterable member so that it presents itself as a variable member. It forwards
 * names, texts, keys, info objects, presentations, hierarchy, and the stored object to the wrapped
 * member unchanged. Only getType and ToString answer on their own. getPolyInfoObjectBridge and the
 * explicit IPolyMember implementation route the interface-level info-object call to the same
 * wrapped object as the covariant getter.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
	using IKVM.Attributes;
	using java;
	using java.lang;
	using dramevel.ip.bi.bics.poly.provider.obj.member;
	using dramevel.ip.bi.bics.poly.provider.obj.member.value;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using dramevel.ip.bi.bics.dataaccess.provider.selector;
	using dramevel.ip.bi.bics.poly.api.query.member;
	using dramevel.ip.bi.bics.poly.api.query.infoObject;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	[Implements(new string[] {"dramevel.ip.bi.bics.poly.provider.obj.member.IMokuFilterableMember"})]
	public class MokuVariableMember : AbstractMokuMemberValueDummy, IMokuFilterableMember, IMokuMember, IMokuMemberRs, IProviderQvCharacteristicMemberBase, IProviderInfoObjectMemberBase, IPolyMember, IProviderInfoObjectMember, IObject, IProviderMemberKeyTypeSupport, IProviderPresentationMemberSupport, IProviderQvCharacteristicMember, IProviderCharacteristicMember
	{

		// The wrapped member that receives every forwarded call; it is assigned once in the
		// constructor.
		[Modifiers(Modifiers.Private)]
		private readonly IMokuFilterableMember member;

		// The argument is stored without a null check.
		[LineNumberTable(new byte[] {159, 160, 104, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuVariableMember(IMokuFilterableMember member)
			
		{
			this.member = member;
		}

		[LineNumberTable(84)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuDrillable getPolyInfoObject()
		{
			return member.getPolyInfoObject();
		}

		[LineNumberTable(24)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			return member.getName();
		}

		[LineNumberTable(29)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasAlternativeName()
		{
			return member.hasAlternativeName();
		}

		[LineNumberTable(34)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternativeName()
		{
			return member.getAlternativeName();
		}

		[LineNumberTable(39)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getText()
		{
			return member.getText();
		}

		// This is the one getter that does not forward. The wrapper always reports
		// VARIABLE_MEMBER, whatever type the wrapped member has.
		[LineNumberTable(44)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MemberType getType()
		{
			return MemberType.VARIABLE_MEMBER;
		}

		[LineNumberTable(49)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IProviderInfoObject getInfoObject()
		{
			return member.getInfoObject();
		}

		[LineNumberTable(54)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getDisplayKey()
		{
			return member.getDisplayKey();
		}

		[LineNumberTable(59)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MemberKeyType getKeyType()
		{
			return member.getKeyType();
		}

		// The wrapped member is cast to IProviderPresentationMemberSupport on each call, so a
		// member that lacks that interface throws InvalidCastException here and in the
		// two-argument overload.
		[LineNumberTable(64)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(Presentation presentation)
		{
			return ((IProviderPresentationMemberSupport)member).getValue(presentation);
		}

		[LineNumberTable(69)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getValue(Presentation presentation, PresentationType presentationType)
		{
			return ((IProviderPresentationMemberSupport)member).getValue(presentation, presentationType);
		}

		[LineNumberTable(74)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getStoredObject()
		{
			return member.getStoredObject();
		}

		[LineNumberTable(79)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuPresentation getDefaultSelectionPresentation()
		{
			return member.getDefaultSelectionPresentation();
		}

		[LineNumberTable(89)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuHierarchy getHierarchy()
		{
			return member.getHierarchy();
		}

		// Reads the text and name from the wrapped member. A member with text "Berlin" and name
		// "B01" yields "Variable Member: Berlin [B01]".
		[LineNumberTable(94)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return new java.lang.StringBuilder("Variable Member: ").append(member.getText()).append(" [").append(member.getName()).append("]").ToString();
		}

		// Satisfies the IPolyMember signature, which returns IPolyInfoObject, by calling the
		// IMokuDrillable getter. Both views therefore return the same object.
		[LineNumberTable(1)]
		[NameSig("getPolyInfoObject", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Synchronized | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyInfoObject getPolyInfoObjectBridge()
		{
			return getPolyInfoObject();
		}

		// Explicit interface implementation, so a call made through IPolyMember reaches the bridge
		// and then the wrapped member.
		[HideFromJava]
		IPolyInfoObject IPolyMember.getPolyInfoObject() => getPolyInfoObjectBridge();
	}
}
