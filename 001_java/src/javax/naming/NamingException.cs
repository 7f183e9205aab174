/*
 * Base naming exception that records how far name resolution got: the resolved name and object,
 * the remaining name and a root cause. The root cause also serves as the standard cause, since
 * initCause stores it both in the base and in rootException and getCause reads rootException.
 * ToString adds the root cause and remaining name when they are set, and toString(true) also adds
 * the resolved object. Name setters store clones; the object and cause are kept by reference.
 */
namespace javax.naming
{
    public class NamingException : java.lang.Exception
    {
        public NamingException()
        {
        }
        public NamingException(string explanation) : base(explanation)
        {
        }
        public void appendRemainingComponent(string name)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }
        public void appendRemainingName(Name name)
        {
            throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
        }
        /// <summary>
        /// Reads rootException rather than the base cause, so a root set only through setRootCause
        /// is still reported as the cause.
        /// </summary>
        public override System.Exception getCause()
        {
            return getRootCause();
        }
        /// <summary>
        /// The explanation is the message passed to the constructor.
        /// </summary>
        public string getExplanation()
        {
            return getMessage();
        }
        public Name getRemainingName()
        {
            return this.remainingName;
        }
        public Name getResolvedName()
        {
            return this.resolvedName;
        }
        public java.lang.Object getResolvedObj()
        {
            return this.resolvedObj;
        }
        public System.Exception getRootCause()
        {
            return this.rootException;
        }
        public override System.Exception initCause(System.Exception cause)
        {
            // The base gets the cause first; setRootCause then mirrors it unless the cause is this
            // exception.
            base.initCause(cause);
            setRootCause(cause);
            return this;
        }
        public void setRemainingName(Name name)
        {
            // Cloned so later edits to the caller's Name do not change this exception; null clears
            // the field.
            remainingName = (name != null) ? (Name)name.Clone() : null;
        }
        public void setResolvedName(Name name)
        {
            resolvedName = (name != null) ? (Name)name.Clone() : null;
        }
        public void setResolvedObj(java.lang.Object obj)
        {
            resolvedObj = obj;
        }
        public void setRootCause(System.Exception e)
        {
            // Refusing itself as the root keeps ToString from recursing into its own text
            // endlessly.
            if (e != this)
            {
                rootException = e;
            }
        }
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            // With both set the result reads: base text, " root exception: " and the root's text,
            // then " remaining name: " and the name.
            string text = base.ToString();
            if (rootException != null)
            {
                text = text + " root exception: " + rootException.ToString();
            }
            if (remainingName != null)
            {
                text = text + " remaining name: " + remainingName;
            }
            return text;
        }
        [IKVM.Attributes.NameSig("toString", "(Z)Ljava.lang.String;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public string toString(bool detail)
        {
            // Detail adds the resolved object only when one is set; otherwise the result equals
            // ToString().
            if (resolvedObj == null || !detail)
            {
                return ToString();
            }
            return ToString() + " resolved object: " + resolvedObj;
        }
        /// <summary>
        /// Shared with subclasses such as LinkException, whose ToString output includes
        /// remainingName through the base ToString.
        /// </summary>
        protected Name remainingName;
        protected Name resolvedName;
        protected java.lang.Object resolvedObj;
        protected System.Exception rootException;
    }
}
