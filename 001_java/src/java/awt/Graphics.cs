/*
 * Abstract base with only a protected constructor; it declares no drawing operations.
 */
using System;
using java.lang;
using java.util;

namespace java.awt
{
    public abstract class Graphics : lang.Object
    {
        protected Graphics()
        {
        }
    }
}
