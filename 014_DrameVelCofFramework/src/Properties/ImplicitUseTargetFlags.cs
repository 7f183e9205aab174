namespace DrameVel.Cof.Framework.Properties
{
	using System;

	/// <summary>
	/// Specify what is considered to be used implicitly when marked with <see cref="MeansImplicitUseAttribute"/> or <see cref="UsedImplicitlyAttribute"/>.
	/// <seealso cref="ImplicitUseKindFlags"/>
	/// </summary>
	[Flags]
	public enum ImplicitUseTargetFlags
	{
		Default = Itself,

		/// <summary>
		/// Values are bits. WithMembers is 1 | 2 = 3, and Default equals Itself (1).
		/// </summary>
		Itself = 1,

		/// <summary>
		/// Members of entity marked with attribute are considered used.
		/// </summary>
		Members = 2,

		/// <summary>
		/// Entity marked with attribute and all its members considered used.
		/// </summary>
		WithMembers = Itself | Members
	}
}
