using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Interfaces.Ppt;

namespace DrameVel.Cof.Core.Ppt
{
    /// <summary>
    /// Internal Interface of CofPresentation
    /// </summary>
    internal interface IInternalCofPresentation : ICofPresentation, IInternalCofDocument
    {
    }
}
