/*
 * Stands in for a measures-and-capabilities result that has no measures: the list of measures is
 * always empty, and one capabilities object, built around this instance, is returned every time.
 */
using System;

namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection
{
	public class InaMeasuresAndCapabilitiesEmpty : java.lang.Object, dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyMeasuresAndCapabilities
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public InaMeasuresAndCapabilitiesEmpty()
		{
			// The capabilities object gets a reference back to this instance and is created once,
			// so every getMeasureCapabilities call returns the same object.
			this.capabilities = new EmptyQueryMeasuresCapabilities(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.util.List getMeasures()
		{
			// The shared empty list from Collections cannot be modified, so any attempt by a
			// caller to add a measure throws.
			return java.util.Collections.emptyList();
		}

		public virtual dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQueryMeasures getMeasureCapabilities()
		{
			return this.capabilities;
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.capabilities.query.IPolyCapabilitiesFromQueryMeasures capabilities;
	}
}
