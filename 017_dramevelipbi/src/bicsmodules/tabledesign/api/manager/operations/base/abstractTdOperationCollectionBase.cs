/*
 * Serves as a base for collections of table design operations, passing all work to one inner
 * operation collection. Through the three constructors, a subclass either starts empty, copies the
 * elements of any Java collection into a new TdOperationCollectionInternal, or wraps an existing
 * operation collection as is. In the wrapping case the caller and this object share one
 * collection, so a change made through either shows in both. Every Collection method and the
 * table-design queries (newline check, last element, sub list by group type, copy) go straight to
 * the inner object. The Java-style equals and hashCode depend only on that inner collection, while
 * the .NET Equals and GetHashCode are left abstract.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base
{
    using java;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using global::System;
    using global::System.Runtime.CompilerServices;

    [IKVM.Attributes.Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignO" +
        "peration;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/ope" +
        "rations/base/ITdOperationCollectionBase<TT;>;")]
    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.base.ITdOperationCollec" +
        "tionBase" })]
    public abstract class AbstractTdOperationCollectionBase : global::java.lang.Object, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase, global::java.util.Collection, global::java.lang.Iterable
    {
        // Inner collection that receives every call; each constructor leaves it non-null, though
        // the internal setter can replace it.
        internal dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase operationCollectionValue;

        // Gives subclasses access to the inner collection; the setter is internal, so only code in
        // this assembly can swap it.
        protected internal dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase operationCollection
        {
            [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperationColle" +
                "ctionBase<TT;>;")]
            [IKVM.Attributes.HideFromJava]
            get
            {
                return this.operationCollectionValue;
            }
            internal set
            {
                this.operationCollectionValue = value;
            }
        }

        // Adds through the inner collection and returns its result, so duplicates and nulls follow
        // that collection's rules.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(80)]
        [IKVM.Attributes.Signature("(TT;)Z")]
        public virtual bool add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation e)
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).add((object)e);
        }

        // Starts with a new, empty internal collection.
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 156, 104, 107})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal AbstractTdOperationCollectionBase()
        {
            this.operationCollection = new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.TdOperationCollectionInternal();
        }

        // A null argument throws NullPointerException before anything is created. Otherwise the
        // elements are added one by one through addAll, so later changes to the argument leave
        // this object untouched; a list of two operations gives size 2.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 160, 104, 102, 139, 107, 109})]
        [IKVM.Attributes.Signature("(Ljava/util/Collection<TT;>;)V")]
        protected internal AbstractTdOperationCollectionBase(global::java.util.Collection operationCollection)
        {
            if (null == (object)operationCollection)
            {
                throw new global::java.lang.NullPointerException();
            }

            this.operationCollection = new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.TdOperationCollectionInternal();
            ((global::java.util.Collection)this.operationCollection).addAll(operationCollection);
        }

        // Wraps the given collection without copying, so it and this object stay one collection; a
        // null argument throws NullPointerException.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 168, 104, 102, 139, 103})]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperationCo" +
            "llectionBase<TT;>;)V")]
        protected internal AbstractTdOperationCollectionBase(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase operationCollection)
        {
            if (null == operationCollection)
            {
                throw new global::java.lang.NullPointerException();
            }

            this.operationCollection = operationCollection;
        }

        // Abstract, so each concrete subclass must define its own .NET Equals and GetHashCode; the
        // Java-style equals and hashCode further down are separate members.
        [IKVM.Attributes.HideFromReflection]
        public abstract override bool Equals(object p0);

        [IKVM.Attributes.HideFromReflection]
        public abstract override int GetHashCode();

        // The check is done entirely by the inner collection.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(35)]
        public virtual bool hasNewlineOperations()
        {
            AbstractTdOperationCollectionBase _this = this;
            return _this.operationCollection.hasNewlineOperations();
        }

        // What this returns on an empty collection is decided by the inner collection.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(40)]
        [IKVM.Attributes.Signature("()TT;")]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation getLastElement()
        {
            AbstractTdOperationCollectionBase _this = this;
            return _this.operationCollection.getLastElement();
        }

        // Returns the inner collection's own copy, typed as the inner interface, not a new
        // instance of this subclass.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperati" +
            "onCollectionBase<TT;>;")]
        [IKVM.Attributes.LineNumberTable(45)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase copyInstance()
        {
            AbstractTdOperationCollectionBase _this = this;
            return _this.operationCollection.copyInstance();
        }

        // Counts the elements of the inner collection; with the wrapping constructor this also
        // counts anything the caller added there.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(50)]
        public virtual int size()
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).size();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(55)]
        public virtual bool isEmpty()
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).isEmpty();
        }

        // Membership is tested by the inner collection with its own notion of equality.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(60)]
        public virtual bool contains(object o)
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).contains(o);
        }

        // Hands out the inner collection's iterator, so removing through it changes the inner
        // collection directly.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(65)]
        [IKVM.Attributes.Signature("()Ljava/util/Iterator<TT;>;")]
        public virtual java.util.Iterator iterator()
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).iterator();
        }

        // The array comes from the inner collection and holds its elements in that collection's
        // iteration order.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(70)]
        public virtual object[] toArray()
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).toArray();
        }

        // Follows the Java Collection contract: the given array is filled if it is large enough,
        // otherwise a new array of the same runtime type is returned.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(75)]
        [IKVM.Attributes.Signature("<T:Ljava/lang/Object;>([TT;)[TT;")]
        public virtual object[] toArray(object[] a)
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).toArray(a);
        }

        // Removes from the inner collection and returns true only if an element was found there.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(85)]
        public virtual bool remove(object o)
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).remove(o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(90)]
        [IKVM.Attributes.Signature("(Ljava/util/Collection<*>;)Z")]
        public virtual bool containsAll(global::java.util.Collection c)
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).containsAll(c);
        }

        // Adds each element of the argument to the inner collection; returns true only if the
        // inner collection changed.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(95)]
        [IKVM.Attributes.Signature("(Ljava/util/Collection<+TT;>;)Z")]
        public virtual bool addAll(global::java.util.Collection c)
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).addAll(c);
        }

        // Returns true only if at least one element was removed from the inner collection.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(100)]
        [IKVM.Attributes.Signature("(Ljava/util/Collection<*>;)Z")]
        public virtual bool removeAll(global::java.util.Collection c)
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).removeAll(c);
        }

        // Keeps only elements also found in the argument; returns true only if the inner
        // collection changed.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(105)]
        [IKVM.Attributes.Signature("(Ljava/util/Collection<*>;)Z")]
        public virtual bool retainAll(global::java.util.Collection c)
        {
            AbstractTdOperationCollectionBase _this = this;
            return ((global::java.util.Collection)_this.operationCollection).retainAll(c);
        }

        // Empties the inner collection; with the wrapping constructor this also empties the
        // collection the caller passed in.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                60, 107})]
        public virtual void clear()
        {
            AbstractTdOperationCollectionBase _this = this;
            ((global::java.util.Collection)_this.operationCollection).clear();
        }

        // The text comes entirely from the inner collection's ToString.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(115)]
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            AbstractTdOperationCollectionBase _this = this;
            return _this.operationCollection.ToString();
        }

        // Selection by group type is done by the inner collection.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(120)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationSubList getSubList(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType groupType)
        {
            AbstractTdOperationCollectionBase _this = this;
            return _this.operationCollection.getSubList(groupType);
        }

        // Applies the 31-based pattern to the single inner collection, giving 31 plus its hash: an
        // inner hash of 7 gives 38, and a null inner gives 31. This uses the same member that
        // equals compares, so equal objects hash alike.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                76, 98, 127, 3})]
        public override int hashCode()
        {
            AbstractTdOperationCollectionBase _this = this;
            int result = 1;
            result = 31 * result + (_this.operationCollection != null ? _this.operationCollection.GetHashCode() : 0);
            return result;
        }

        // Any AbstractTdOperationCollectionBase is accepted, whatever its subclass, so two
        // different subclasses wrapping equal inner collections compare equal. Identity and null
        // are settled first.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                83, 103, 130, 102, 130, 107, 130, 103, 107, 107,
                130, 118, 130})]
        public override bool equals(object obj)
        {
            AbstractTdOperationCollectionBase _this = this;
            if ((object)this == obj)
            {
                return true;
            }

            if (obj == null)
            {
                return false;
            }

            if (!(obj is dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.AbstractTdOperationCollectionBase))
            {
                return false;
            }
            else
            {
                global::dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.AbstractTdOperationCollectionBase tableDesignOperationCollectionBase = (dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.AbstractTdOperationCollectionBase)obj;
                // Null-safe comparison: two null inner collections are equal; otherwise the inner
                // collection's Equals decides.
                if (_this.operationCollection == null)
                {
                    if (tableDesignOperationCollectionBase.operationCollection != null)
                    {
                        return false;
                    }
                }
                else if (!_this.operationCollection.Equals(tableDesignOperationCollectionBase.operationCollection))
                {
                    return false;
                }

                return true;
            }
        }

        // Untyped entry used by callers through java.util.Collection. It casts and forwards to the
        // typed add, so an object that is not an ITableDesignOperation fails at the cast before
        // reaching the collection, while null passes through.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTable(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual bool add(object o)
        {
            return add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)o);
        }
    }
}
