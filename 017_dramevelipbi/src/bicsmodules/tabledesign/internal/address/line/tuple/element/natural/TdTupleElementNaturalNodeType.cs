/*
 * Represents the node type of a natural tuple element by its name. getInstance maps a missing
 * hierarchy node type to the shared leaf instance, and wraps any other node type by its name.
 * Equality and hashing depend only on that name and the exact class.
 */
using System;
using java;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural
{
    [ImplementsAttribute(new string[]
    {
        "dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.tuple.element.natural.ITdTupleElementNaturalNodeType"})]
    public class TdTupleElementNaturalNodeType : java.lang.Object, ITdTupleElementNaturalNodeType
    {
        private string nodeTypeName;

        // A null node type yields TdTupleElementNaturalNodeTypeLeaf.INSTANCE, while any other type
        // is wrapped by its name.
        internal static ITdTupleElementNaturalNodeType getInstance(dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType impl)
        {
            if (impl == null)
            {
                return TdTupleElementNaturalNodeTypeLeaf.INSTANCE;
            }
            return new TdTupleElementNaturalNodeType(impl.getName());
        }

        // Rejecting null with IllegalArgumentException keeps nodeTypeName set for every instance
        // built through this constructor.
        public TdTupleElementNaturalNodeType(string nodeTypeName)
        {
            if (nodeTypeName == null)
            {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
            }
            this.nodeTypeName = nodeTypeName;
        }

        public virtual string getNodeTypeName()
        {
            return this.nodeTypeName;
        }

        // Instances of this class report false, and the leaf case is covered by
        // TdTupleElementNaturalNodeTypeLeaf.
        public virtual bool isLeaf()
        {
            return false;
        }

        // Works out to 31 plus the name's hash, so equal names give equal hashes, as equals
        // requires.
        public override int hashCode()
        {
            int hash = 1;
            hash = 31 * hash + ((this.nodeTypeName == null) ? 0 : ((object)this.nodeTypeName).GetHashCode());
            return hash;
        }

        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // Requires the exact same runtime class, so a subclass instance with the same name is
            // not equal.
            if ((object)this.getClass() != (object)java.lang.Object.instancehelper_getClass(obj))
            {
                return false;
            }
            TdTupleElementNaturalNodeType td_TupleElementNaturalNodeType = (TdTupleElementNaturalNodeType)obj;
            if (this.nodeTypeName == null)
            {
                if (td_TupleElementNaturalNodeType.nodeTypeName != null)
                {
                    return false;
                }
            }
            else if (!java.lang.String.instancehelper_equals(this.nodeTypeName, (object)td_TupleElementNaturalNodeType.nodeTypeName))
            {
                return false;
            }
            return true;
        }
    }
}
