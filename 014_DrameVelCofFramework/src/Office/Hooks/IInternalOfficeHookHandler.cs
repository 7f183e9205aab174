namespace DrameVel.Cof.Framework.Office.Hooks
{
	/// <summary>
	/// Internal contract exposing only start and stop, with no state or result.
	/// </summary>
	internal interface IInternalOfficeHookHandler
	{
		void StartHook();
		void StopHook();
	}
}
