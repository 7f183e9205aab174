/*
 * Naming exception for failures while resolving a link, recording the link's explanation, resolved
 * name, remaining name and resolved object next to the base naming details. The name setters store
 * clones, while the explanation and object are kept as given. ToString adds the link remaining
 * name to the base text, and ToString(true) swaps it for the resolved object when one is set.
 */
namespace javax.naming
{
    public class LinkException : NamingException
    {
        protected string linkExplanation;
        protected Name linkRemainingName;
        protected Name linkResolvedName;
        protected java.lang.Object linkResolvedObj;
        public LinkException()
        {
        }
        public LinkException(string explanation) : base(explanation)
        {
        }
        public virtual string getLinkExplanation()
        {
            return linkExplanation;
        }
        public virtual Name getLinkRemainingName()
        {
            return linkRemainingName;
        }
        public virtual Name getLinkResolvedName()
        {
            return linkResolvedName;
        }
        public virtual java.lang.Object getLinkResolvedObj()
        {
            return linkResolvedObj;
        }
        public virtual void setLinkExplanation(string msg)
        {
            linkExplanation = msg;
        }
        /// <summary>
        /// Cloned so later edits to the caller's Name do not alter this exception; null clears the
        /// field.
        /// </summary>
        public virtual void setLinkRemainingName(Name name)
        {
            linkRemainingName = (name != null) ? (Name)name.Clone() : null;
        }
        public virtual void setLinkResolvedName(Name name)
        {
            linkResolvedName = (name != null) ? (Name)name.Clone() : null;
        }
        public virtual void setLinkResolvedObj(java.lang.Object obj)
        {
            linkResolvedObj = obj;
        }
        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            // Always appends the label; a null remaining name adds nothing after it.
            return base.ToString() + " link remaining name: " + linkRemainingName;
        }
        [IKVM.Attributes.NameSig("toString", "(Z)Ljava.lang.String;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public string ToString(bool detail)
        {
            // Without detail or without a resolved object this falls back to ToString(); otherwise
            // the resolved object replaces the link remaining name instead of being added to it.
            if (linkResolvedObj == null || !detail)
            {
                return ToString();
            }
            return base.ToString() + " link resolved object " + linkResolvedObj;
        }
    }
}
