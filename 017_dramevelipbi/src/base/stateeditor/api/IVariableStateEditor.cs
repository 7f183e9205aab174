namespace dramevel.ip.bi.@base.stateeditor.api
{
	/// <summary>
	/// Edits the variable part of a saved query view state.
	/// </summary>
	public interface IVariableStateEditor
	{
		void reverse();
	}
}
