/*
 * Naming exception carrying what is needed to continue an operation elsewhere: an alternate name
 * and its context, an environment table and the remaining new name, each with a getter and setter.
 */
using Hashtable = java.util.Hashtable;
namespace javax.naming
{
    public class CannotProceedException : NamingException
    {
        protected Name altName;
        protected Context altNameCtx;
        protected Hashtable environment;
        protected Name remainingNewName;
        public CannotProceedException()
        {
        }
        public CannotProceedException(string explanation) : base(explanation)
        {
        }
        public virtual Name getAltName()
        {
            return altName;
        }
        public virtual Context getAltNameCtx()
        {
            return altNameCtx;
        }
        public virtual Hashtable getEnvironment()
        {
            return environment;
        }
        public virtual Name getRemainingNewName()
        {
            return remainingNewName;
        }
        public virtual void setAltName(Name altName)
        {
            this.altName = altName;
        }
        public virtual void setAltNameCtx(Context altNameCtx)
        {
            this.altNameCtx = altNameCtx;
        }
        /// <summary>
        /// The table is kept by reference, so the caller's later changes to it stay visible here.
        /// </summary>
        public virtual void setEnvironment(Hashtable environment)
        {
            this.environment = environment;
        }
        /// <summary>
        /// Stores a clone, so later changes to the caller's Name do not reach this exception; null
        /// clears the field.
        /// </summary>
        public virtual void setRemainingNewName(Name newName)
        {
            remainingNewName = (newName != null) ? (Name)newName.Clone() : null;
        }
    }
}
