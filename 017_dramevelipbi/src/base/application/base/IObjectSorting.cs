/*
 * Holds a sorting type together with two lists of IObject items: an unmodifiable list of the
 * objects available for sorting and a modifiable sort list. The Signature attribute allows the
 * available list to hold any subtype of IObject.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.@base
{
	public interface IObjectSorting
	{
		ObjectSortingType getSortingType();

		void setSortingType(ObjectSortingType ost);

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/base/application/base/IObject;>;")]
		IUnmodifiableList getAvailableSortObjects();

		[Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/base/application/base/IObject;>;")]
		IModifiableList getSortList();
	}
}
