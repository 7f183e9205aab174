/*
 * Declares four integer settings for shape highlighting; each getter builds its setting anew
 * through the shared configuration factory, with publishing off.
 */
using DrameVel.Cof.Interfaces.Configuration;

namespace dramevel.ip.bi.pioneer.controls.Configuration
{
	[ConfigurationAttribute]
	public class HighLightingConfiguration
	{
		// the shape blinking interval
		public ITypedSetting<int> HighlightShapeTimerInterval
		{
			// The default 400 is passed positionally as the second argument, like in the other
			// three settings.
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(HighlightShapeTimerInterval), 400, publish: false); }
		}
		// the number of shape blinking
		public ITypedSetting<int> HighlightShapeTimerRepeat
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(HighlightShapeTimerRepeat), 2, publish: false); }
		}
		// add the style
		public ITypedSetting<int> HighlightShapeStyleOne
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(HighlightShapeStyleOne), 1, publish: false); }
		}
		/// <summary>
		/// The second style setting defaults to 4, next to 1 for the first.
		/// </summary>
		public ITypedSetting<int> HighlightShapeStyleTwo
		{
			get { return ConfigurationGlobals.Factory.CreateConfigurationSetting(nameof(HighlightShapeStyleTwo), 4, publish: false); }
		}
	}
}
