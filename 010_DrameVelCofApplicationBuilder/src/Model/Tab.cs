/*
 * Abstract base for ribbon tabs. XmlInclude lets it serialize as either CofTab or CustomTab. It
 * reads the activation states from ActivationStateManager once, using the plugin id resolved from
 * the tab's Id, and reports whether any apply.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Framework.Utils;
using DrameVel.Cof.Interfaces.Plugin;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
	[XmlInclude(typeof(CofTab))]
	[XmlInclude(typeof(CustomTab))]
	public abstract class Tab : CofElementBase, ICofActivationStateContainer
	{
		#region Fields
		private List<ICofActivationState> _cofActivationStates;
		#endregion Fields

		#region Properties
		public virtual IReadOnlyCollection<ICofActivationState> CofActivationStates
		{
			get
			{
				// Loaded only on first read and then cached, so a later change to Id does not
				// refresh the list.
				if (_cofActivationStates == null)
				{
					var pluginId = ActivationStateManager.GetPluginId(Id);
					_cofActivationStates = ActivationStateManager.GetActivationStates(pluginId);
				}
				return _cofActivationStates.AsReadOnly();
			}
		}

		public virtual bool HasActivationStates
		{
			get { return ActivationStateManager.HasActivationStates(CofActivationStates, Id); }
		}
		#endregion Properties

	}
}
