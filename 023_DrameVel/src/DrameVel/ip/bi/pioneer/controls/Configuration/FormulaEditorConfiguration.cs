/*
 * Declares one integer setting for the formula editor, read through the shared configuration
 * factory.
 */
using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.controls.Configuration
{
	[ConfigurationAttribute]
	public class FormulaEditorConfiguration
	{
		/// <summary>
		/// The interval in seconds.
		/// </summary>
		public ITypedSetting<int> FormulaExpressionValidationInterval
		{
			get
			{
				// A new setting object is built on every read, with 2 as its default value.
				return ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(FormulaExpressionValidationInterval), defaultValue: 2);
			}
		}
	}
}
