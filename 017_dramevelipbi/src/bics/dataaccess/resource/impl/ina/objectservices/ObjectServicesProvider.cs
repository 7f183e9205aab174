namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices
{
	/**
	 * Enum of available object services providers supported by bics-core.
	 */
	public sealed class ObjectServicesProvider : java.lang.Enum {
		//---------------------------------------------------------------
		//  Enum constants
		//---------------------------------------------------------------

		private static readonly ObjectServicesProvider classic = new ObjectServicesProvider("CLASSIC", 0);

		private static readonly ObjectServicesProvider xsEngine = new ObjectServicesProvider("XS_ENGINE", 1);

		private static readonly ObjectServicesProvider java = new ObjectServicesProvider("JAVA", 2);

		/// <summary>
		/// Order must match the ordinals passed to each constructor, since values() hands out this
		/// sequence.
		/// </summary>
		private static readonly ObjectServicesProvider[] allValues = new ObjectServicesProvider[] { classic, xsEngine, java };

		private ObjectServicesProvider(string name, int ordinal) : base(name, ordinal) {
		}

		/**
		 * Implementation based on classic views and table functions.
		 */
		public static ObjectServicesProvider CLASSIC {
			get {
				return classic;
			}
		}
		
		/**
		 * Implementation based on XS engine views and Java table functions.
		 */
		public static ObjectServicesProvider XS_ENGINE {
			get {
				return xsEngine;
			}
		}

		/**
		 * Implementation based on Java views and Java table functions.
		 */
		public static ObjectServicesProvider JAVA {
			get {
				return java;
			}
		}

		/// <summary>
		/// A fresh copy is returned each time so callers cannot reorder or replace the shared
		/// constants.
		/// </summary>
		public static ObjectServicesProvider[] values() {
			ObjectServicesProvider[] result = new ObjectServicesProvider[allValues.Length];
			System.Array.Copy(allValues, result, allValues.Length);
			return result;
		}

		public static ObjectServicesProvider valueOf(string name) {
			// An unknown name makes the base valueOf fail rather than return null.
			return (ObjectServicesProvider)global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ObjectServicesProvider).TypeHandle), name);
		}
	}
}
