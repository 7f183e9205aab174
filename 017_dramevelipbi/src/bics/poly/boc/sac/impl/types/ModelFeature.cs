
/*
 * Maps six feature constants to SacFeature values, each constant pairing an enum name and ordinal
 * with a lowercase text id. Instances are created once in the static constructor and collected in
 * allValues, which values() hands out as a copy. from resolves text to a SacFeature by id,
 * ignoring case. valueOf resolves by enum name, and ToString returns the id, so these are two
 * different text forms.
 */
using System;



namespace dramevel.ip.bi.bics.poly.boc.sac.impl.types {
	
	public sealed class ModelFeature : java.lang.Enum {
		
		internal static ModelFeature planning;
		
		internal static ModelFeature currencyConversion;
		
		internal static ModelFeature bcpIntegration;
		
		internal static ModelFeature sample;
		
		internal static ModelFeature remote;
		
		internal static ModelFeature userDefinedMeasures;
		
		/// <summary>
		/// Array in declaration order; each constant's index equals its ordinal.
		/// </summary>
		private static ModelFeature[] allValues;
		
		private dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature feature;
		
		/// <summary>
		/// Text form matched by from and returned by ToString; differs from the enum name.
		/// </summary>
		private string id;
		
		// ===========================================================================
		
		public static dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature from(string modelFeature) {
			// Linear scan over a fresh copy of all constants; e.g. "PLANNING" or "planning" both
			// match the id planning and return SacFeature.PLANNING, and text matching no id
			// returns SacFeature.UNKNOWN instead of throwing.
			ModelFeature[] features;
			int count = (features = values()).Length;
			int index = 0;
			for (; index < count; index++) {
				ModelFeature candidate;
                candidate = features[index];
				if (java.lang.String.instancehelper_equalsIgnoreCase(candidate.id, modelFeature)) {
					return candidate.getSacFeature();
				}
			}
			return dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature.UNKNOWN;
		}
		
		// ===========================================================================
		
		private ModelFeature(string name, int ordinal, dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature feature, string id):base(name,ordinal) {
			this.feature = feature;
			this.id = id;
		}
		
		public static ModelFeature CURRENCY_CONVERSION {
			get {
				return currencyConversion;
			}
		}
		public static ModelFeature BCP_INTEGRATION {
			get {
				return bcpIntegration;
			}
		}
		public static ModelFeature SAMPLE {
			get {
				return sample;
			}
		}
		public static ModelFeature REMOTE {
			get {
				return remote;
			}
		}
		public static ModelFeature USER_DEFINED_MEASURES {
			get {
				return userDefinedMeasures;
			}
		}
		public static ModelFeature PLANNING {
			get {
				return planning;
			}
		}
		// ===========================================================================
		
		public static ModelFeature[] values() {
			ModelFeature[] source;
			int length;
			ModelFeature[] copy;
            // Copying keeps callers from replacing entries in the shared allValues array.
            copy = new ModelFeature[(length = (source = allValues).Length)];
            System.Array.Copy(source, 0, copy, 0, length);
			return copy;
		}
		
		// ===========================================================================
		
		public dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature getSacFeature() {
			return feature;
		}
		
		// ===========================================================================
		
		static ModelFeature() {
			{
				// Ordinals 0 to 5 follow declaration order and must match __Enum.
				planning = new ModelFeature("PLANNING", 0, dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature.PLANNING, "planning");
				currencyConversion = new ModelFeature("CURRENCY_CONVERSION", 1, dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature.CURRENCY_CONVERSION, "currencyConversion");
				bcpIntegration = new ModelFeature("BCP_INTEGRATION", 2, dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature.BCP_INTEGRATION, "bpcIntegration");
				sample = new ModelFeature("SAMPLE", 3, dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature.SAMPLE, "sample");
				remote = new ModelFeature("REMOTE", 4, dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature.REMOTE, "remote");
				userDefinedMeasures = new ModelFeature("USER_DEFINED_MEASURES", 5, dramevel.ip.bi.bics.poly.boc.sac.api.SacFeature.USER_DEFINED_MEASURES, "userDefinedMeasures");
				// Filled through the properties after all six fields are assigned, so no entry is
				// null.
				allValues = new dramevel.ip.bi.bics.poly.boc.sac.impl.types.ModelFeature[]{PLANNING, CURRENCY_CONVERSION, BCP_INTEGRATION, SAMPLE, REMOTE, USER_DEFINED_MEASURES};
			}
		}
		
		// ===========================================================================
		
		public override string ToString() {
			return id;
		}
		
		// ===========================================================================
		
		public static ModelFeature valueOf(string s) {
			// Matches the enum name exactly, so valueOf("PLANNING") works while the ToString form
			// "planning" does not.
			return (ModelFeature) (object) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ModelFeature).TypeHandle), s);
		}
		
		// ===========================================================================
		
		[Serializable]
		public enum __Enum {
			/// <summary>
			/// Same names and ordinals as the constants above.
			/// </summary>
			PLANNING = 0,
			CURRENCY_CONVERSION = 1,
			BCP_INTEGRATION = 2,
			SAMPLE = 3,
			REMOTE = 4,
			USER_DEFINED_MEASURES = 5
		}
	}
}
