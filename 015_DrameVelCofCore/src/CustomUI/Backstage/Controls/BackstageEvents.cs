/*
 * Relays Backstage show and hide notifications to subscribers. Both raisers pass null for sender
 * and arguments, so handlers get no source or event data, and nothing happens when no one has
 * subscribed.
 */
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using System;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
	/// <summary>
	/// Provides Backstage events.
	/// </summary>
	internal class BackstageEvents : IBackstageEvents, IBackStageEventPropagator
	{
		public event EventHandler OnBackstageShow;
		public event EventHandler OnBackstageHide;

		public void FireBackstageOnShow()
		{
			if (OnBackstageShow != null)
				OnBackstageShow(null, null);
		}

		public void FireBackstageOnHide()
		{
			if (OnBackstageHide != null)
				OnBackstageHide(null, null);
		}
	}
}
