using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Interfaces.Word;

namespace DrameVel.Cof.Core.Word
{
    /// <summary>
    /// Internal Interface of CofWordDocument
    /// </summary>
    internal interface IInternalCofWordDocument : ICofWordDocument, IInternalCofDocument
    {
    }
}
