/*
 * Provides a sealed list type for provider document application entries, built entirely on
 * ModifiableList. The constructor adds nothing. Every other member is an explicit interface
 * implementation that routes a java.util.List, java.util.Collection or IUnmodifiableList call to a
 * member the class already inherits. These forwarders are marked HideFromJava, so Java callers see
 * only the inherited methods. .NET callers going through one of the interfaces land here first.
 * The class and its constructor are internal, so instances are only created inside this assembly.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents
{
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/data" +
		"access/provider/queryview/documents/IProviderDocumentApplication;>;")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class ProviderDocumentApplicationList : global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::java.util.Collection, global::java.util.List
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)11)]
		internal ProviderDocumentApplicationList()
			: base()
		{
			// empty
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.addAll(int index, global::java.util.Collection collection)
		{
			// Inside an explicit implementation the unqualified call can't bind back to itself, so
			// it resolves to the addAll(int, Collection) the class inherits.
			return addAll(index, collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.containsAll(global::java.util.Collection collection)
		{
			// The cast selects AbstractCollection's containsAll. The Collection and
			// IUnmodifiableList versions below use the same one, so all three interfaces agree.
			return ((global::java.util.AbstractCollection)this).containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.Equals(object other)
		{
			// Equals and GetHashCode forward to the class's own inherited members, so equality and
			// hashing are the same whichever interface the caller holds.
			return Equals(other);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.List.GetHashCode()
		{
			return GetHashCode();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::java.util.ListIterator global::java.util.List.listIterator(int index)
		{
			return listIterator(index);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.removeAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).removeAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.retainAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).retainAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::java.util.List global::java.util.List.subList(int fromIndex, int toIndex)
		{
			// The view comes from the inherited subList, so its index checks and its link to this
			// list are that method's.
			return subList(fromIndex, toIndex);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::java.util.List.toArray(object[] array)
		{
			// Every toArray(array) forwarder goes through AbstractCollection, so filling the given
			// array or allocating a larger one follows the java.util.Collection contract.
			return ((global::java.util.AbstractCollection)this).toArray(array);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.containsAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.Equals(object other)
		{
			return Equals(other);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.removeAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).removeAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.retainAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).retainAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::java.util.Collection.toArray(object[] array)
		{
			return ((global::java.util.AbstractCollection)this).toArray(array);
		}

		/// <summary>
		/// IUnmodifiableList declares its own containsAll and toArray, so they need their own
		/// forwarders even though they reach the same code as the java.util ones.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(global::java.util.Collection collection)
		{
			return ((global::java.util.AbstractCollection)this).containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array)
		{
			return ((global::java.util.AbstractCollection)this).toArray(array);
		}
	}
}
