using log4net.Layout.Pattern;

namespace DrameVel.Cof.Core.Logging
{
	/// <summary>
	/// Pattern converter for method information 
	/// </summary>
	public class MethodInfoPatternConverter : NamedPatternConverter
	{
		/// <summary>
		/// log metod with name and class name
		/// </summary>
		/// <param name="loggingEvent"><see cref="log4net.Core.LoggingEvent"/> cotains additional information</param>
		/// <returns>Full qualified name as string of the method name, name of the class and name of the namespace</returns>
		protected override string GetFullyQualifiedName(log4net.Core.LoggingEvent loggingEvent)
		{
			// A leading dot is trimmed from the method name so the class name and method name are
			// joined by exactly one dot.
			return $"{loggingEvent.LocationInformation.ClassName}.{loggingEvent.LocationInformation.MethodName.TrimStart('.')}";
		}
	}
}
