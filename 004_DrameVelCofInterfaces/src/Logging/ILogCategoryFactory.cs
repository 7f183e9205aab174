/*
 * Resolves a log category object from its name string.
 */
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.Interfaces.Logging
{
    public interface ILogCategoryFactory
    {
        ILogCategory GetCategory(string categoryName);
    }
}
