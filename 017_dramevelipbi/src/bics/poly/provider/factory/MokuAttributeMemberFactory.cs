/*
 * Creates attribute members and arrays of them for the poly provider layer. Each newMember
 * overload first builds a member value through the inherited value factory methods, then pairs it
 * with the given attribute in a new MokuAttributeMember. The overloads taking IPolyAttribute cast
 * the attribute to MokuAttribute and forward to the typed overloads, and the explicit interface
 * implementations route the array allocators through forwarding methods to the typed allocators,
 * so interface callers receive arrays created as IMokuAttributeMember arrays.
 */
namespace dramevel.ip.bi.bics.poly.provider.factory
{
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForAttributes"})]
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/factory/AbstractMokuMemberValueFactory;Lcom/sap" +
		"/ip/bi/bics/poly/api/factory/IPolyMemberFactoryForAttributes<Lcom/sap/ip/bi/bics" +
		"/poly/provider/obj/infoObj/attribute/MokuAttribute;Lcom/sap/ip/bi/bics/poly/provi" +
		"der/obj/member/attribute/IMokuAttributeMember;>;")]
	public class MokuAttributeMemberFactory : global::dramevel.ip.bi.bics.poly.provider.factory.AbstractMokuMemberValueFactory
		, global::dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForAttributes
	{
		// Adds no fields beyond those of the base factory; every member is built per call.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(9)]
		public MokuAttributeMemberFactory() : base()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTable(32)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember[] allocateAttributeMemberArray(
			int size)
		{
			// Elements start as null and must be filled by the caller; a negative size makes the
			// allocation throw.
			return new global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember[size];
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 162, 115, 104})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember newMember(
			global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.MokuAttribute attribute, 
			string key, string displayKey, string shortText, string mediumText, 
			string longText, string keyNotCompound, string displayKeyNotCompound)
		{
			// All seven strings reach the inherited extended value builder unchanged and in the
			// same order, so the attribute plays no part in building the value.
			global::dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue = this.newMemberValueExtended(key, displayKey, shortText, mediumText, longText, keyNotCompound, displayKeyNotCompound);
			// A new member is made on each call; equal keys are not reused or looked up.
			global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.MokuAttributeMember attr = new dramevel.ip.bi.bics.poly.provider.obj.member.attribute.MokuAttributeMember(attribute, memberValue);
			return attr;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 155, 106, 104})]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember newMember(
			global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.MokuAttribute attribute, 
			string key)
		{
			// Only the key is supplied; the other two inputs of the base newMemberValue are left
			// null, unlike the eight-argument overload, which passes display key and texts as
			// well.
			global::dramevel.ip.bi.bics.poly.provider.obj.member.value.IMokuMemberValue memberValue = this.newMemberValue(key, null, null);
			global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.MokuAttributeMember attr = new dramevel.ip.bi.bics.poly.provider.obj.member.attribute.MokuAttributeMember(attribute, memberValue);
			return attr;
		}
		
		[global::IKVM.Attributes.LineNumberTable(27)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember[][] allocateAttributeMemberArray2d(
			int size1d)
		{
			// Only the outer array is created: each of the size1d rows is null until the caller
			// assigns an inner array, for example one from allocateAttributeMemberArray.
			return new global::dramevel.ip.bi.bics.poly.provider.obj.member.attribute.IMokuAttributeMember[size1d][];
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("allocateAttributeMemberArray", "(I)[Ldramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember[] __ndc7c1e21bd08d0e6c531b14f(
			int i)
		{
			// Marked as a bridge: exposes the typed allocator with the interface's element type
			// IPolyAttributeMember, while the array it returns is still created as an
			// IMokuAttributeMember array.
			return this.allocateAttributeMemberArray(i);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember newMember(
			global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute ipa, 
			string s1, string s2, string s3, string s4, string s5, string s6, 
			string s7)
		{
			// The cast throws InvalidCastException when the attribute is not a MokuAttribute; s1
			// to s7 map in order to key, displayKey, shortText, mediumText, longText,
			// keyNotCompound and displayKeyNotCompound.
			return this.newMember((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.MokuAttribute)ipa, s1, s2, s3, s4, s5, s6, s7);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember newMember(
			global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute ipa, 
			string s)
		{
			// Same cast rule as the overload above, then the key goes to the two-argument typed
			// overload.
			return this.newMember((global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute.MokuAttribute)ipa, s);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(1)]
		[global::IKVM.Attributes.NameSig("allocateAttributeMemberArray2d", "(I)[[Ldramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public virtual global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember[][] __nca5628a539c0e67143438a7d(
			int i)
		{
			// Bridge for the two-dimensional allocator, working like the one-dimensional bridge
			// above.
			return this.allocateAttributeMemberArray2d(i);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember[][] global::dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForAttributes.allocateAttributeMemberArray2d(
			int a)
		{
			// Interface calls for a two-dimensional array land here and reach
			// allocateAttributeMemberArray2d through the bridge method.
			return this.__nca5628a539c0e67143438a7d(a);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.poly.api.query.member.attribute.IPolyAttributeMember[] global::dramevel.ip.bi.bics.poly.api.factory.IPolyMemberFactoryForAttributes.allocateAttributeMemberArray(
			int a)
		{
			// Interface calls for a one-dimensional array take the same route to
			// allocateAttributeMemberArray.
			return this.__ndc7c1e21bd08d0e6c531b14f(a);
		}
	}
}
