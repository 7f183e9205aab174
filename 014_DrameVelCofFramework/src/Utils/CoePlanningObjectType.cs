using System;

namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// 10, 11, 12 Type Constants of COE_Flow objects
	/// </summary>
  [Serializable()]
  public enum CoePlanningObjectType
	{
    /// <summary>
    /// Numbers are fixed because the type is serializable and stored values would change meaning if
    /// reordered.
    /// </summary>
    Function	= 0,
    Sequence	= 1,
    Filter		= 2,
    ALVL		= 3
	}
}
