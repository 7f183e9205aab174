using System;

namespace DrameVel.Cof.Framework.Properties
{
	/// <summary>
	/// Marks a method that raises PropertyChanged for the property named by its argument.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute { }
}
