using System;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.capabilities
{
	using dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
	
	using java;
	using ikvm.runtime;
	
	using ENUM = java.lang.Enum;

	/// <summary> This enum represents the provider query view capabilities for
	/// relational providers that are derived from OLAP2Rel queries.
	/// 
	/// It can be used to modify the behaviour of the MDX engine (mainly INA) to
	/// adapt to the capabilities of relational providers.
	/// 
	/// It is a singleton, call {@link #INSTANCE} to obtain the instance.
	/// 
	/// </summary>
	//---------------------------------------------------------------------------
	#region RelCapabilities enum

	public sealed class RelCapabilities : ENUM, IProviderQvCapabilities
	{ 
		/// <summary>
		/// The name INSTANCE makes valueOf("INSTANCE") return this object; it is the only value,
		/// with ordinal 0.
		/// </summary>
		private static readonly RelCapabilities instance = new RelCapabilities("INSTANCE", 0);

		private static readonly RelCapabilities[] allValues = new RelCapabilities[] { instance };

		private RelCapabilities(string name, int ordinal) : base(name, ordinal)
		{
		}

		/// <summary> The instance of this singleton.
		/// 
		/// 
		/// </summary>
		public static RelCapabilities INSTANCE
		{
			get { return instance; }
		}

		/// <summary> Returns the condition capabilities of relational providers.
		/// </summary>
		public IProviderQvCapabilitiesConditions getConditionCapabilities()
		{
			// Condition capabilities come from a separate singleton, so every call returns the
			// same object.
			return RelCapabilitiesConditions.INSTANCE;
		}

		/// <summary> Returns a copy of all values in declaration order.
		/// </summary>
		public static RelCapabilities[] values()
		{
			// Returns a clone, so the single-element array cannot be changed by callers.
			return (RelCapabilities[]) allValues.Clone();
		}

		/// <summary> Returns the value with the given name.
		/// </summary>
		public static RelCapabilities valueOf(string name)
		{
			return (RelCapabilities) ENUM.valueOf(Util.getClassFromTypeHandle(typeof(RelCapabilities).TypeHandle), name);
		}
	}


	#endregion
}
