/*
 * Implements Java reference objects on top of the .NET garbage collector. Reference holds a Class
 * referent strongly and any other referent through System.WeakReference, tracking resurrection for
 * phantom references. A reference created without a queue gets the shared ReferenceQueue.NULL,
 * whose enqueue returns false. SoftReference also keeps a strong copy, so its get keeps returning
 * the referent, while PhantomReference always reports null.
 */
namespace java.lang.@ref
{
    using Java.runtime;

    public class PhantomReference : Reference
    {
        public PhantomReference(object referent, ReferenceQueue q)
            : base(referent, q)
        {
        }

        /// <summary>
        /// A phantom referent can never be retrieved, whether or not it has been collected.
        /// </summary>
        public override object get()
        {
            return null;
        }
    }

    /// <summary>
    /// Either strongRef or weakRef is set for a non-null referent, never both from this
    /// constructor; a null referent leaves both empty, so get returns null.
    /// </summary>
    public abstract class Reference : Object
    {
        internal ReferenceQueue queue;
        internal object strongRef;
        internal System.WeakReference weakRef;

        internal Reference(object referent)
            : this(referent, null)
        {
        }

        internal Reference(object referent, ReferenceQueue lrefqueue)
        {
            // A missing queue is replaced by the shared NULL instance, so queue is never null
            // after construction.
            this.queue = lrefqueue != null ? lrefqueue : ReferenceQueue.NULL;

            if (referent != null)
            {
                // A Class referent is held strongly and so is never collected through this
                // reference.
                if (referent is Class)
                {
                    strongRef = referent;
                }
                else
                {
                    // The second argument tracks resurrection only for phantom references, so
                    // their weak handle survives finalization.
                    weakRef = new System.WeakReference(referent, this is PhantomReference);
                }
            }
        }

        /// <summary>
        /// Returns the strong reference if set, otherwise the weakly held referent, which reads
        /// as null once it has been collected.
        /// </summary>
        public virtual object get()
        {
            if (strongRef != null)
            {
                return strongRef;
            }
            return weakRef != null ? weakRef.Target : null;
        }

        public virtual void clear()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual bool isEnqueued()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual bool enqueue()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }
    }

    public class ReferenceQueue : Object
    {
        /// <summary>
        /// A queue that accepts nothing; its enqueue always returns false.
        /// </summary>
        internal sealed class Null : ReferenceQueue
        {
            static Null()
            {
            }

            private Null()
                : base()
            {
            }

            internal Null(ReferenceQueue rq)
                : this()
            {
            }

            internal override bool enqueue(Reference r)
            {
                return false;
            }
        }

        internal static ReferenceQueue NULL;
        /// <summary>
        /// A second Null instance whose identity differs from NULL, so the two can be told apart by
        /// reference.
        /// </summary>
        internal static ReferenceQueue ENQUEUED;

        static ReferenceQueue()
        {
            NULL = new ReferenceQueue.Null((ReferenceQueue)null);
            ENQUEUED = new ReferenceQueue.Null((ReferenceQueue)null);
        }

        public ReferenceQueue()
        {
        }

        public virtual Reference poll()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual Reference remove(long timeout)
        {
            // A negative timeout is rejected before anything else happens.
            if (timeout < 0L)
            {
                throw new IllegalArgumentException();
            }
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual Reference remove()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        internal virtual bool enqueue(Reference r)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ref.ReferenceQueue", "enqueue");
        }
    }

    public class SoftReference : Reference
    {
        /// <summary>
        /// The base constructor may also create a weak handle, but the strongRef set here is
        /// returned first by get. The referent therefore stays reachable for as long as this object
        /// lives.
        /// </summary>
        public SoftReference(object referent)
            : base(referent, (ReferenceQueue)null)
        {
            strongRef = referent;
        }

        public SoftReference(object referent, ReferenceQueue q)
            : base(referent, q)
        {
            strongRef = referent;
        }

        public override object get()
        {
            return base.get();
        }
    }

    public class WeakReference : Reference
    {
        /// <summary>
        /// Adds nothing to Reference; get returns the weakly held target, or null once it has been
        /// collected.
        /// </summary>
        public WeakReference(object referent)
            : base(referent, null)
        {
        }

        public WeakReference(object referent, ReferenceQueue q)
            : base(referent, q)
        {
        }
    }
}
