namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents
{
	[global::IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/data" +
		"access/provider/queryview/documents/IProviderDocumentApplication;>;")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class ProviderDocumentApplicationList : global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::pritatix.util.Collection, global::pritatix.util.List
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute((ushort)11)]
		internal ProviderDocumentApplicationList()
			: base()
		{
			// empty
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.List.addAll(int index, global::pritatix.util.Collection collection)
		{
			// Since this method is the explicit List member, the call binds to the public addAll
			// the class inherits, not back to this method.
			return addAll(index, collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.List.containsAll(global::pritatix.util.Collection collection)
		{
			return ((global::pritatix.util.AbstractCollection)this).containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.List.Equals(object other)
		{
			return Equals(other);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::pritatix.util.List.GetHashCode()
		{
			return GetHashCode();
		}
		
		/// <summary>
		/// Forwards to the inherited listIterator, whose starting position is given by index.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::pritatix.util.ListIterator global::pritatix.util.List.listIterator(int index)
		{
			return listIterator(index);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.List.removeAll(global::pritatix.util.Collection collection)
		{
			return ((global::pritatix.util.AbstractCollection)this).removeAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.List.retainAll(global::pritatix.util.Collection collection)
		{
			return ((global::pritatix.util.AbstractCollection)this).retainAll(collection);
		}

		/// <summary>
		/// Forwards to the inherited subList. Its index rules and whether the result is a view are
		/// set by the base list.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::pritatix.util.List global::pritatix.util.List.subList(int fromIndex, int toIndex)
		{
			return subList(fromIndex, toIndex);
		}

		/// <summary>
		/// Array conversion is delegated to AbstractCollection, so the usual rules for the supplied
		/// array's size and type apply.
		/// </summary>
		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::pritatix.util.List.toArray(object[] array)
		{
			return ((global::pritatix.util.AbstractCollection)this).toArray(array);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.Collection.containsAll(global::pritatix.util.Collection collection)
		{
			return ((global::pritatix.util.AbstractCollection)this).containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.Collection.Equals(object other)
		{
			return Equals(other);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::pritatix.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}
		
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.Collection.removeAll(global::pritatix.util.Collection collection)
		{
			return ((global::pritatix.util.AbstractCollection)this).removeAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::pritatix.util.Collection.retainAll(global::pritatix.util.Collection collection)
		{
			return ((global::pritatix.util.AbstractCollection)this).retainAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::pritatix.util.Collection.toArray(object[] array)
		{
			return ((global::pritatix.util.AbstractCollection)this).toArray(array);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(global::pritatix.util.Collection collection)
		{
			return ((global::pritatix.util.AbstractCollection)this).containsAll(collection);
		}

		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array)
		{
			return ((global::pritatix.util.AbstractCollection)this).toArray(array);
		}
	}
}
