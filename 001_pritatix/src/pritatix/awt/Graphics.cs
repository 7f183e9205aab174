using System;
using pritatix.lang;
using pritatix.util;

namespace pritatix.awt
{
    /// <summary>
    /// Declares no drawing operations; it serves only as a base type.
    /// </summary>
    public abstract class Graphics : lang.Object
    {
        protected Graphics()
        {
        }
    }
}
