/*
 * Reads ahead the members named by a read-ahead component list so that selection components can
 * resolve their literals against them. Both shorter overloads call the five-argument
 * readAheadMembers, passing -1 as the multiplier and, in the three-argument form, no space
 * selection. That method splits the read-ahead components into two groups. Single literal members
 * already in the info object's member cache are reused, and the other components are fetched in
 * one getMembers call with a computed limit. The merged list goes to every selection component's
 * resolveLiterals, and the method reports whether that list holds any member.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using IKVM.Runtime;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	
	/// <summary>
	/// Holds only static helpers; the public constructor does nothing.
	/// </summary>
	public abstract class ComponentMembersReader : java.lang.Object
	{
		[LineNumberTable((ushort)34)]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponentList;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObject;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		public static bool readAheadMembers(List selectionComponents, IComponentList readAheadSelection, IInfoObject infoObject)
		{
			// Passes no space selection and -1, so the default limit rule of the five-argument
			// overload applies.
			return readAheadMembers(null, selectionComponents, readAheadSelection, infoObject, -1);
		}

		/// <summary>
		/// A readMoreMultiplier below 1 selects the default limit, and any value of 1 or more
		/// scales the limit by the number of read-ahead components. The method returns false when
		/// readAheadSelection is null, has no components, or nothing was fetched or cached.
		/// </summary>
		[LineNumberTable(new byte[] {
			15, 102, 103, 135, 199, 102, 135, 104, 123, 109, 105, 113, 105, 112, 114, 103, 105, 101, 169, 101, 
			233, 50, 236, 83, 107, 99, 104, 135, 134, 101, 198, 102, 108, 101, 203, 107, 142, 101, 163, 102, 
			112, 63, 17, 236, 69, 191, 19
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ISelection;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponentList;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObject;I)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		public static bool readAheadMembers(ISelection spaceSelection, List selectionComponents, IComponentList readAheadSelection, IInfoObject infoObject, int readMoreMultiplier)
		{
			if (readAheadSelection != null)
			{
				IModifiableList components = readAheadSelection.getComponents();
				// count comes from getComponents(), while the loop below walks readAheadSelection
				// itself; count is used only for the emptiness check and the member limit.
				int count = ((List)components).size();
				if (count > 0)
				{
					// Collects members taken from the cache, which need no fetch.
					ArrayList arrayList = new ArrayList();
					// Collects the components whose members must still be fetched; the whole list
					// is passed to getMembers as one IComponent.
					IComponentList componentList = infoObject.createSelectionComponentList();
					IInfoObjectBase iinfoObjectBase = (IInfoObjectBase)(object)infoObject;
					Iterator iterator = ((List)readAheadSelection).iterator();
					while (iterator.hasNext())
					{
						IComponent component = (IComponent)(object)iterator.next();
						if (component.isSingleMemberSelection(false))
						{
							IInfoObjectMember singleMember = component.getSingleMember();
							// A single member of any other type is added to neither list, so it is
							// neither fetched nor cached.
							if (singleMember.getType() == MemberType.LITERAL_MEMBER)
							{
								ILiteralMember literalMember = (ILiteralMember)(object)singleMember;
								string value = ((IInfoObjectMember)literalMember).getValue(literalMember.getPresentation());
								// The cache lookup uses the literal's value in its own
								// presentation together with that presentation.
								IInfoObjectMember cachedMember = iinfoObjectBase.getCachedMember(value, literalMember.getPresentation());
								if (cachedMember != null)
								{
									((List)arrayList).add((object)cachedMember);
								}
								else
								{
									((IModifiableList)componentList).add((object)component);
								}
							}
						}
						else
						{
							((IModifiableList)componentList).add((object)component);
						}
					}
					// Ends up holding the merged member list: fetched members followed by cached
					// ones, or only the cached list when nothing had to be fetched.
					object memberAccessor;
					if (!((List)componentList).isEmpty())
					{
						// Example: with count 3 and multiplier -1 the limit is 50 * 3 = 150, with
						// count 1 it stays 1, and with multiplier 4 it is 4 * 3 = 12.
						int maxMembers = 1;
						if (readMoreMultiplier < 1)
						{
							if (count > 1)
							{
								maxMembers = 50 * count;
							}
						}
						else
						{
							maxMembers = readMoreMultiplier * count;
						}
						if (spaceSelection != null)
						{
							memberAccessor = ((IInfoObjectMemberAccessor)infoObject).getMembers(spaceSelection, (IComponent)(object)componentList, maxMembers);
						}
						else
						{
							memberAccessor = ((IInfoObjectMemberAccessor)infoObject).getMembers((IComponent)(object)componentList, maxMembers);
						}
						// Cached members are appended to the list returned by getMembers, so they
						// come after the fetched ones.
						if (!((List)arrayList).isEmpty())
						{
							((List)memberAccessor).addAll((Collection)arrayList);
						}
					}
					else
					{
						memberAccessor = arrayList;
					}
					if (selectionComponents != null)
					{
						int index = 0;
						int componentCount = selectionComponents.size();
						while (index < componentCount)
						{
							// Each selection component is cast to IComponentStateDomReader and
							// receives the same merged list.
							object domReader = (IComponentStateDomReader)(object)selectionComponents.get(index);
							object members = memberAccessor;
							List memberList = members as List;
							// Throws IncompatibleClassChangeError if the result is not a
							// java.util.List; a null result is passed on as null.
							if (!(members is List) && members != null)
							{
								throw new java.lang.IncompatibleClassChangeError("java.util.List");
							}
							((IComponentStateDomReader)domReader).resolveLiterals(memberList);
							index++;
						}
					}
					// True only when at least one member was fetched or taken from the cache.
					if (memberAccessor != null)
					{
						object resultMembers = memberAccessor;
						List resultList = resultMembers as List;
						if (!(resultMembers is List) && resultMembers != null)
						{
							throw new java.lang.IncompatibleClassChangeError("java.util.List");
						}
						if (!resultList.isEmpty())
						{
							return true;
						}
					}
					return false;
				}
			}
			return false;
		}

		[LineNumberTable(22)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentMembersReader()
		{
		}

		[LineNumberTable((ushort)49)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/ISelection;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponent;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/selection/members/IComponentList;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObject;)Z")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool readAheadMembers(ISelection spaceSelection, List selectionComponents, IComponentList readAheadSelection, IInfoObject infoObject)
		{
			// Same as the five-argument overload with -1, so the default limit rule applies.
			return readAheadMembers(spaceSelection, selectionComponents, readAheadSelection, infoObject, -1);
		}
	}
}
