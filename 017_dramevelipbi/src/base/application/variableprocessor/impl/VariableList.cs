/*
 * Holds a list of prompt variables that can be found by name, together with a read-only view of
 * the same list and the session anchor the list belongs to. It extends the Java-style ArrayList,
 * so all storage and list operations come from that base class. The explicit List, Collection and
 * Iterable members only pass each call on to the inherited member of the same name. The anchor is
 * set through setup and read back through getSessionAnchor. The read-only view is built on first
 * request and then reused.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.variableprocessor.impl
{
    
    /// <summary>
    /// get(string) casts every element to IProcessorVariable, so the list is meant to hold only
    /// such elements even though add accepts any object.
    /// </summary>
    [Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;Lcom/sap/ip/bi/base/application/variableprocessor/impl/IVariableList;Lcom/sap/ip/bi/base/service/session/ISessionBoundObject;")]
    [Implements(new string[]{"dramevel.ip.bi.base.application.variableprocessor.impl.IVariableList", "dramevel.ip.bi.base.service.session.ISessionBoundObject"})]
    public class VariableList : ArrayList, IVariableList, List, Collection, Iterable, ISessionBoundObject
    {
        
        // Read-only wrapper over this same list, made on first use. Collections.unmodifiableList
        // returns a live view, so later adds and removes on the list show through it; it is not a
        // snapshot.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        private List unmodifiable;
        
        // Filled in only by setup; it stays null until setup is called.
        private ISessionAnchor m_sessionAnchor;
        
        private const long serialVersionUID = -7425394550858424847L;
        
        [LineNumberTable(new byte[]{159, 169, 232, 56, 231, 73})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VariableList() : base()
        {
            // Left null on purpose so getUnmodifiableList builds the view lazily.
            this.unmodifiable = null;
        }
        
        // Stores the anchor without checking it; a second call replaces the first anchor.
        public virtual void setup(ISessionAnchor sessionAnchor)
        {
            this.m_sessionAnchor = sessionAnchor;
        }
        
        // Returns whatever setup stored, or null if setup was never called.
        public virtual ISessionAnchor getSessionAnchor()
        {
            return this.m_sessionAnchor;
        }
        
        [LineNumberTable(new byte[]{159, 188, 98, 110, 109, 113, 226, 61, 232, 70})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProcessorVariable get(string name)
        {
            // Linear scan in index order that stops at the first match, so duplicate names return
            // the one at the lowest index. With elements named "x", "y", "x" at indexes 0 to 2,
            // get("x") returns the element at index 0.
            for (int index = 0, count = this.size(); index < count; index++)
            {
                IProcessorVariable processorVariable = (IProcessorVariable) this.get(index);
                // Uses Java string equality on the variable's full name, so the match is exact and
                // case-sensitive; a null name argument never matches.
                if (String.instancehelper_equals(processorVariable.getName(), (object)name))
                {
                    return processorVariable;
                }
            }
            // An empty list or an unknown name gives null rather than an exception, so callers
            // must check the result.
            return null;
        }
        
        [LineNumberTable(new byte[]{12, 107, 140})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/variableprocessor/IProcessorVariable;>;")]
        public virtual List getUnmodifiableList()
        {
            // The view is created once and then reused; because it tracks the live list, the
            // cached instance never goes stale.
            if (this.unmodifiable == null)
            {
                this.unmodifiable = Collections.unmodifiableList((List) this);
            }
            return this.unmodifiable;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(73)]
        public override object clone()
        {
            // The clone is shallow: a plain list that holds the same prompt objects, without the
            // cached view.
            return base.Clone();
        }
        
        // This and every explicit interface member below hand the call to the ArrayList member of
        // the same name, so list behaviour is the same whether the object is used as VariableList,
        // List, Collection or Iterable.
        [HideFromJava]
        void List.add(int index, object element)
        {
            this.add(index, element);
        }
        
        [HideFromJava]
        bool List.add(object value)
        {
            return this.add(value);
        }
        
        [HideFromJava]
        bool List.addAll(Collection value)
        {
            return this.addAll(value);
        }
        
        [HideFromJava]
        bool List.addAll(int index, Collection value)
        {
            return this.addAll(index, value);
        }
        
        [HideFromJava]
        object List.get(int index)
        {
            return this.get(index);
        }
        
        [HideFromJava]
        void List.clear()
        {
            this.clear();
        }
        
        [HideFromJava]
        bool List.contains(object value)
        {
            return this.contains(value);
        }
        
        [HideFromJava]
        bool List.containsAll(Collection value)
        {
            // The cast reaches the inherited collection implementation of containsAll instead of
            // this interface member again; remove, removeAll and retainAll below use the same
            // cast.
            return ((AbstractCollection) this).containsAll(value);
        }
        
        // Equality and hash code through the interface use the object's own Equals and
        // GetHashCode, so they agree with direct calls on the list.
        [HideFromJava]
        bool List.Equals(object value)
        {
            return Equals(value);
        }
        
        [HideFromJava]
        int List.GetHashCode()
        {
            return GetHashCode();
        }
        
        [HideFromJava]
        int List.indexOf(object value)
        {
            return this.indexOf(value);
        }
        
        [HideFromJava]
        bool List.isEmpty()
        {
            return this.isEmpty();
        }
        
        [HideFromJava]
        Iterator List.iterator()
        {
            return this.iterator();
        }
        
        [HideFromJava]
        int List.lastIndexOf(object value)
        {
            return this.lastIndexOf(value);
        }
        
        [HideFromJava]
        ListIterator List.listIterator()
        {
            return this.listIterator();
        }
        
        [HideFromJava]
        ListIterator List.listIterator(int index)
        {
            return this.listIterator(index);
        }
        
        // Removing by index returns the removed element; remove(object) below returns only whether
        // something was removed.
        [HideFromJava]
        object List.remove(int index)
        {
            return this.remove(index);
        }
        
        [HideFromJava]
        bool List.remove(object value)
        {
            return ((AbstractCollection) this).remove(value);
        }
        
        [HideFromJava]
        bool List.removeAll(Collection value)
        {
            return ((AbstractCollection) this).removeAll(value);
        }
        
        [HideFromJava]
        bool List.retainAll(Collection value)
        {
            return ((AbstractCollection) this).retainAll(value);
        }
        
        [HideFromJava]
        object List.set(int index, object value)
        {
            return this.set(index, value);
        }
        
        [HideFromJava]
        int List.size()
        {
            return this.size();
        }
        
        [HideFromJava]
        List List.subList(int fromIndex, int toIndex)
        {
            return this.subList(fromIndex, toIndex);
        }
        
        [HideFromJava]
        object[] List.toArray()
        {
            return this.toArray();
        }
        
        [HideFromJava]
        object[] List.toArray(object[] array)
        {
            return this.toArray(array);
        }
        
        // The Collection members repeat the same forwarding as the List members above.
        [HideFromJava]
        bool Collection.add(object value)
        {
            return this.add(value);
        }
        
        [HideFromJava]
        bool Collection.addAll(Collection value)
        {
            return this.addAll(value);
        }
        
        [HideFromJava]
        void Collection.clear()
        {
            this.clear();
        }
        
        [HideFromJava]
        bool Collection.contains(object value)
        {
            return this.contains(value);
        }
        
        [HideFromJava]
        bool Collection.containsAll(Collection value)
        {
            return ((AbstractCollection) this).containsAll(value);
        }
        
        [HideFromJava]
        bool Collection.Equals(object value)
        {
            return Equals(value);
        }
        
        [HideFromJava]
        int Collection.GetHashCode()
        {
            return GetHashCode();
        }
        
        [HideFromJava]
        bool Collection.isEmpty()
        {
            return this.isEmpty();
        }
        
        [HideFromJava]
        Iterator Collection.iterator()
        {
            return this.iterator();
        }
        
        [HideFromJava]
        bool Collection.remove(object value)
        {
            return ((AbstractCollection) this).remove(value);
        }
        
        [HideFromJava]
        bool Collection.removeAll(Collection value)
        {
            return ((AbstractCollection) this).removeAll(value);
        }
        
        [HideFromJava]
        bool Collection.retainAll(Collection value)
        {
            return ((AbstractCollection) this).retainAll(value);
        }
        
        [HideFromJava]
        int Collection.size()
        {
            return this.size();
        }
        
        [HideFromJava]
        object[] Collection.toArray()
        {
            return this.toArray();
        }
        
        [HideFromJava]
        object[] Collection.toArray(object[] array)
        {
            return this.toArray(array);
        }
        
        // For-each loops over the list as an Iterable get the same iterator as iterator() on the
        // list.
        [HideFromJava]
        Iterator Iterable.iterator()
        {
            return this.iterator();
        }
    }
}
