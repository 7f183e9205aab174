/*
 * Defines the activation-state property. Its constructor sets the property type to ActivationState
 * and takes its display name from the localized text "lbl.ActivationState", with a supplied
 * default.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Interfaces;
using DrameVel.Cof.ApplicationBuilder.Model.Properties;
using DrameVel.Cof.Interfaces.Localisation;


namespace DrameVel.Cof.ApplicationBuilder.Model.Properties
{
	[ViewModel.Utils.OnTheFly]
	public class ActivationStateProperty : Property
	{
		public ActivationStateProperty()
		{
			Type = Enum.PropertyType.ActivationState;
			Name = LocalisationGlobals.CofTexts.GetLocalizedText("lbl.ActivationState", "Activate only on");
		}
	}
}
