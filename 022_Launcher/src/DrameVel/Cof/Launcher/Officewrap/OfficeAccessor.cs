using System;

namespace DrameVel.Cof.Launcher.Officewrap
{
    /// <summary>
    /// Runs every call into the office program's objects; the calls are synchronous and any
    /// exception reaches the caller.
    /// </summary>
    public class OfficeAccessor
    {
        public virtual void AccessXlVoid(Action opCallback)
        {
            opCallback.Invoke();
        }

        public virtual TResult AccessXlReturn<TResult>(Func<TResult> opCallback)
        {
            return opCallback.Invoke();
        }
    }
}
