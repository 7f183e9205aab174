/*
 * Resolves members of a request's dimension or attribute from a string value and a presentation
 * type. Subclasses supply the dimension members through getMembers. For an attribute, the class
 * finds the attribute's position in the request's assigned properties and wraps the dimension
 * members with that position in an AttributeMemberList. The four-argument findMember picks one of
 * these lists, and the three-argument findMember runs one of four linear searches, matching by
 * stored object, name, display key or text. The wrapped poly collection only supplies the result
 * state.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using java.util;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.response.resultSet;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.type;
//package dramevel.ip.bi.bics.poly.provider.conn.request.member;
namespace dramevel.ip.bi.bics.poly.provider.conn.request.member
{
	[Signature("<T:Lcom/sap/ip/bi/bics/poly/provider/conn/request/AbstractMokuRequest;>Ljava/lang/Object;")]
	public abstract class AbstractMokuMemberCollection : java.lang.Object
	{
		/// <summary>
		/// Set by the constructor and read by getAttributes and getAttribute for a dimension's
		/// assigned properties, so it must be non-null before any attribute lookup.
		/// </summary>
		[Signature("TT;")]
		protected internal AbstractMokuRequest request;
		internal IPolyMemberCollection bfe;

		/// <summary>
		/// Gives the members of a dimension; the lookup without an attribute searches this list
		/// directly, and attribute lookups wrap it.
		/// </summary>
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;")]
		protected internal abstract List getMembers(IMokuDimension dimension);

		protected internal IPolyMemberCollection polyCollection
		{
			[Signature("Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;>;")]
			[HideFromJava]
			get { return bfe; }
			// Lets code in the same assembly swap the collection after construction; getState then
			// reports the new collection's state.
			internal set { bfe = value; }
		}

		//behavioral methods
		[LineNumberTable(new byte[]{ 29, 104, 103, 114, 2, 237, 69})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int getAttributeIndex(IMokuDimension dimension, IMokuAttribute attribute)
		{
				// Scans in list order with Java equals and returns the first matching position,
				// for example 1 for B in [A, B, C]. It returns -1 when the attribute is absent or
				// the list is empty.
				List attributes = getAttributes(dimension);
				
				for (int index = 0; index < attributes.size(); index++)
				{
						if (java.lang.Object.instancehelper_equals(attribute, (object)attributes.@get(index)))
						{
								return index;
						}
				}
				return -1;
		}

		[LineNumberTable(41)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/IMokuDimensionMember;>;I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual List getAttributeMembers(IMokuDimension dimension, List members, int attributeIndex)
		{
				return (List)new AttributeMemberList(this, members, attributeIndex, dimension);
		}

		[LineNumberTable(75)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;)Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual List getAttributes(IMokuDimension dimension)
		{
				// getAttributeIndex uses this list, while getAttribute below reads the same
				// request list directly rather than through this method.
				return request.getAssignedProperties(dimension).getAttributes();
		}
		
		[LineNumberTable(new byte[]{
			46, 112, 107, 112, 107, 112, 107, 112, 
			139
		})]
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMemberRs;>(Ljava/util/List<+TT;>;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;)TT;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuMemberRs findMember(List members, string value, MokuPresentationType presentation)
		{
				// Checks the presentation against four constants in order, for example KEY routes
				// to a search on getName. Any other presentation yields null without scanning.
				if (java.lang.Object.instancehelper_equals(presentation, (object)MokuPresentationType.INTERNAL_ID))
				{
						// The string is compared against each member's stored object, so it
						// matches only where that object's equals accepts a string.
						return findMemberById(members, (object)value);
				}
				if (java.lang.Object.instancehelper_equals(presentation, (object)MokuPresentationType.KEY))
				{
						return findMemberByName(members, value);
				}
				if (java.lang.Object.instancehelper_equals(presentation, (object)MokuPresentationType.DISPLAY_KEY))
				{
						return findMemberByDisplayKey(members, value);
				}
				if (java.lang.Object.instancehelper_equals(presentation, (object)MokuPresentationType.TEXT))
				{
						return findMemberByText(members, value);
				}
				return null;
		}

		[LineNumberTable(new byte[] { 13, 105, 103, 136 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/IMokuDimension;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/attribute/IMokuAttribute;)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		protected internal virtual List getAttributeMembers(IMokuDimension dimension, IMokuAttribute attribute)
		{
				int attributeIndex = getAttributeIndex(dimension, attribute);
				// An attribute not assigned to the dimension ends here with an empty list, without
				// calling getMembers, so a later search over it returns null.
				if (attributeIndex == -1)
				{
						return Collections.emptyList();
				}
				return getAttributeMembers(dimension, getMembers(dimension), attributeIndex);
		}

		[LineNumberTable(new byte[]{
			59, 120, 107, 133, 103, 113, 226, 58, 
			232, 73
		})]
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMemberRs;>(Ljava/util/List<+TT;>;Ljava/lang/Object;)TT;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuMemberRs findMemberById(List members, object @object)
		{
			// Skips members that are not IMokuFilterableMember and returns the first whose stored
			// object equals the given object; an empty list or no match gives null.
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				IMokuMemberRs iMokuMemberRs = (IMokuMemberRs)iterator.next();
				if (!(iMokuMemberRs is IMokuFilterableMember))
				{
					continue;
				}
				IMokuFilterableMember iMokuFilterableMember = (IMokuFilterableMember)iMokuMemberRs;
				if (java.lang.Object.instancehelper_equals(iMokuFilterableMember.getStoredObject(), @object))
				{
					return iMokuFilterableMember;
				}
			}
			return null;
		}

		[LineNumberTable(new byte[]{
			72, 120, 107, 133, 103, 113, 226, 58, 
			232, 73
		})]
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMemberRs;>(Ljava/util/List<+TT;>;Ljava/lang/String;)TT;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMokuMemberRs findMemberByName(List members, string name)
		{
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				IMokuMemberRs iMokuMemberRs = (IMokuMemberRs)iterator.next();
				// Only IMokuMember entries are compared, using case-sensitive String equals on
				// getName. With duplicate names the earliest in list order wins, and no match
				// gives null.
				if (!(iMokuMemberRs is IMokuMember))
				{
					continue;
				}
				IMokuMember iMokuMember = (IMokuMember)iMokuMemberRs;
				if (java.lang.String.instancehelper_equals(iMokuMember.getName(), name))
				{
					return iMokuMember;
				}
			}
			return null;
		}

		[LineNumberTable(new byte[]{
			85, 120, 107, 133, 103, 113, 226, 58, 
			232, 73
		})]
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMemberRs;>(Ljava/util/List<+TT;>;Ljava/lang/String;)TT;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMokuMemberRs findMemberByDisplayKey(List members, string key)
		{
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				IMokuMemberRs iMokuMemberRs = (IMokuMemberRs)iterator.next();
				if (!(iMokuMemberRs is IMokuMember))
				{
					continue;
				}
				IMokuMember iMokuMember = (IMokuMember)iMokuMemberRs;
				// Here the given key is the receiver of equals, whereas the name and text searches
				// call equals on the member's value.
				if (java.lang.String.instancehelper_equals(key, iMokuMember.getDisplayKey()))
				{
					return iMokuMember;
				}
			}
			return null;
		}

		[LineNumberTable(new byte[]{
			98, 120, 107, 133, 103, 113, 226, 58, 
			232, 73
		})]
		[Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuMemberRs;>(Ljava/util/List<+TT;>;Ljava/lang/String;)TT;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMokuMemberRs findMemberByText(List members, string text)
		{
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				IMokuMemberRs iMokuMemberRs = (IMokuMemberRs)iterator.next();
				if (!(iMokuMemberRs is IMokuMember))
				{
					continue;
				}
				IMokuMember iMokuMember = (IMokuMember)iMokuMemberRs;
				// Same scan as the name search but on getText, so two members sharing a text
				// resolve to the first one.
				if (java.lang.String.instancehelper_equals(iMokuMember.getText(), text))
				{
					return iMokuMember;
				}
			}
			return null;
		}

		[LineNumberTable(70)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static IMokuAttribute bfg(AbstractMokuMemberCollection collection, IMokuDimension dimension, int attributeIndex)
		{
				// Forwards to the private getAttribute so types in the same assembly can obtain
				// the attribute at a position.
				return collection.getAttribute(dimension, attributeIndex);
		}

		[LineNumberTable(71)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMokuAttribute getAttribute(IMokuDimension dimension, int attributeIndex)
		{
				// The index is not checked here; a position outside the assigned attributes makes
				// the list get throw IndexOutOfBoundsException.
				return (IMokuAttribute)request.getAssignedProperties(dimension).getAttributes()
						.@get(attributeIndex);
		}

		[LineNumberTable(new byte[]{
			159, 169, 104, 103, 103
		})]
		[Signature("(TT;Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<Lcom/sap/ip/bi/bics/poly/provider/obj/member/IMokuDrillableMember;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		//constructors
		public AbstractMokuMemberCollection(AbstractMokuRequest request, IPolyMemberCollection polyCollection)
		{
			// Neither argument is checked. A null request fails only once an attribute is looked
			// up, and a null collection only once getState is called.
			this.request = request;
			bfe = polyCollection;
		}

		[Signature("()TT;")]
		public virtual AbstractMokuRequest getRequest()
		{
			return request;
		}
		
		[LineNumberTable(37)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual PolyResultSetState getState()
		{
			return polyCollection.getState();
		}

		[LineNumberTable(new byte[]{ 39, 102, 150})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMokuMember findMember(IMokuDimension dimension, IMokuAttribute attribute, string value, MokuPresentationType presentation)
		{
				// A null attribute means the value is matched against the dimension's own members.
				// Otherwise it is matched against that attribute's members, which form an empty
				// list, and so give a null result, when the attribute is not assigned.
				if (attribute == null)
				{
						return (IMokuMember)(object)findMember(getMembers(dimension), value, presentation);
				}
				return (IMokuMember)(object)findMember(getAttributeMembers(dimension, attribute), value, presentation);
		}
	}
}
