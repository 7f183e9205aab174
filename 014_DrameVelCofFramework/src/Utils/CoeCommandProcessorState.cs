/*
 * Command processor states; Initialize is zero, so it is the default value.
 */
namespace DrameVel.Cof.Framework.Utils
{
	public enum CoeCommandProcessorState
	{
		Initialize = 0,
		Execute
	}
}
