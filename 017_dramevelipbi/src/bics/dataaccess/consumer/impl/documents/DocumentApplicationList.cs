/*
 * Gives document applications a concrete list type built on ModifiableList, with
 * IDocumentApplication as the element type declared by its Signature. List, Collection and
 * IUnmodifiableList each declare some of the same methods, so the explicit implementations join
 * each of those declarations to the one inherited implementation. As a result, every interface
 * view of an instance works on the same contents and gives the same results.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents
{

    /// <summary>
    /// Modifiable list of document applications. The members below only send the List, Collection
    /// and unmodifiable-list interface calls on to the base list.
    /// </summary>
    [Signature("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/documents/IDocumentApplication;>;")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
    internal sealed class DocumentApplicationList : dramevel.ip.bi.@base.application.@base.impl.ModifiableList, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, java.util.Collection, java.util.List
    {
        /// <summary>
        /// Internal, so only code in this assembly can create one. It starts in whatever state
        /// ModifiableList's parameterless constructor sets up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort) 11)]
        internal DocumentApplicationList()
        {
        }

        /// <summary>
        /// A call by plain name here finds the public addAll inherited from ModifiableList, not
        /// this explicit implementation, because explicit implementations cannot be called by
        /// simple name; the call therefore does not loop back into itself.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        bool java.util.List.addAll(int a, java.util.Collection b)
        {
            return addAll(a, b);
        }

        [IKVM.Attributes.HideFromJava]
        bool java.util.List.containsAll(java.util.Collection a)
        {
            return base.containsAll(a);
        }

        /// <summary>
        /// Equals and GetHashCode go to the object's own overrides, so the List and Collection
        /// views agree with each other on equality and hashing.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        bool java.util.List.Equals(object a)
        {
            return Equals(a);
        }

        [IKVM.Attributes.HideFromJava]
        int java.util.List.GetHashCode()
        {
            return GetHashCode();
        }

        [IKVM.Attributes.HideFromJava]
        java.util.ListIterator java.util.List.listIterator(int a)
        {
            return listIterator(a);
        }

        [IKVM.Attributes.HideFromJava]
        bool java.util.List.removeAll(java.util.Collection a)
        {
            return base.removeAll(a);
        }

        [IKVM.Attributes.HideFromJava]
        bool java.util.List.retainAll(java.util.Collection a)
        {
            return base.retainAll(a);
        }

        [IKVM.Attributes.HideFromJava]
        java.util.List java.util.List.subList(int a, int b)
        {
            return subList(a, b);
        }

        /// <summary>
        /// Hands the caller's array straight to the inherited toArray, so whether that array is
        /// filled or a new one is returned depends on the base list.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        object[] java.util.List.toArray(object[] a)
        {
            return base.toArray(a);
        }

        /// <summary>
        /// These Collection entries repeat the List ones, so a caller holding the object as a plain
        /// Collection reaches the same base code.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        bool java.util.Collection.containsAll(java.util.Collection a)
        {
            return base.containsAll(a);
        }

        [IKVM.Attributes.HideFromJava]
        bool java.util.Collection.Equals(object a)
        {
            return Equals(a);
        }

        [IKVM.Attributes.HideFromJava]
        int java.util.Collection.GetHashCode()
        {
            return GetHashCode();
        }

        [IKVM.Attributes.HideFromJava]
        bool java.util.Collection.removeAll(java.util.Collection a)
        {
            return base.removeAll(a);
        }

        [IKVM.Attributes.HideFromJava]
        bool java.util.Collection.retainAll(java.util.Collection a)
        {
            return base.retainAll(a);
        }

        [IKVM.Attributes.HideFromJava]
        object[] java.util.Collection.toArray(object[] a)
        {
            return base.toArray(a);
        }

        /// <summary>
        /// Only containsAll and toArray need explicit mapping for IUnmodifiableList, and they reach
        /// the same base methods, so a read through this view sees the same contents as the List
        /// view.
        /// </summary>
        [IKVM.Attributes.HideFromJava]
        bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection a)
        {
            return base.containsAll(a);
        }

        [IKVM.Attributes.HideFromJava]
        object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] a)
        {
            return base.toArray(a);
        }
    }
}
