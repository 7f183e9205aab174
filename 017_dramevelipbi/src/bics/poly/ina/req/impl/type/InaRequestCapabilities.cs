/*
 * A Java-style enumeration of request kinds. Each constant holds a set of predefined capability
 * types and can compute its full capability set for a given server capability set.
 * newAllCapabilities first asks the subclass for a conditional set derived from the server set,
 * then adds the predefined ones. The static initializer creates the seven constants through
 * different subclasses, with ordinals 0 to 6. values returns a copy of the shared array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using dramevel.ip.bi.bics.poly.ina.req.api.type;


#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type
{
	
	/// <summary>
	/// Its predefined set holds six fixed types, and its conditional set is always empty.
	/// newAllCapabilities therefore returns those six types whatever the server supports.
	/// </summary>
	internal sealed class MeasurePropertiesCapabilities : InaRequestCapabilities
	{
		
		internal MeasurePropertiesCapabilities(string name, int ordinal) : base(name, ordinal, (InaRequestCapabilities)null)
		{
			// getPredefinedCapabilities returns the live backing set, so each add here fills the
			// constant's own predefined set.
			this.getPredefinedCapabilities().add(dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType.TMP_SP9);
			this.getPredefinedCapabilities().add(dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType.EPM_VERSION);
			this.getPredefinedCapabilities().add(dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType.ACCOUNT_DIMENSION);
			this.getPredefinedCapabilities().add(dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType.EPM_VERSION_DIMENSION);
			this.getPredefinedCapabilities().add(dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType.EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS);
			this.getPredefinedCapabilities().add(dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType.VIRTUAL_DATA_SOURCE_STRUCTURE_MEMBERS);
		}

		protected internal override global::java.util.Set newConditionalCapabilities(global::java.util.Set serverCapability)
		{
			// Returns a fresh set on each call, so the addAll in newAllCapabilities never touches
			// another set.
			return new global::java.util.HashSet();
		}
	}

	public abstract class InaRequestCapabilities : global::java.lang.Enum
	{
		// Class-initialisation hook; calling it makes the static setup of this class run first.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void aru()
		{
		}

		
		internal static InaRequestCapabilities member;
		
		internal static InaRequestCapabilities measureProperties;
		
		internal static InaRequestCapabilities querySetup;
		
		internal static InaRequestCapabilities resultset;
		
		internal static InaRequestCapabilities formulaFunctions;
		
		internal static InaRequestCapabilities close;
		
		internal static InaRequestCapabilities hierarchyLevel;
		
		private static InaRequestCapabilities[] allValues;
		
		/// <summary>
		/// Backing set for the predefined capabilities. It starts empty for every constant and is
		/// filled by the subclass constructors.
		/// </summary>
		internal global::java.util.Set capabilities;
		
		/// <summary>
		/// Implementations must return a new mutable set, because newAllCapabilities adds the
		/// predefined capabilities into it.
		/// </summary>
		protected internal abstract global::java.util.Set newConditionalCapabilities(global::java.util.Set s);

		public virtual global::java.util.Set newAllCapabilities(global::java.util.Set serverCapability)
		{
			global::java.util.Set result = this.newConditionalCapabilities(serverCapability);
			// For example, for MEASURE_PROPERTIES the result is the empty conditional set plus six
			// predefined types, giving six.
			result.addAll(this.baseCapabilities);
			return result;
		}

		private InaRequestCapabilities(string name, int ordinal) : base(name, ordinal)
		{
			this.capabilities = new global::java.util.HashSet();
		}

		static InaRequestCapabilities()
		{
			// The construction order fixes the ordinals 0 to 6 used by the nested __Enum.
			InaRequestCapabilities.member = new bc("MEMBER", 0);
			InaRequestCapabilities.measureProperties = new MeasurePropertiesCapabilities("MEASURE_PROPERTIES", 1);
			InaRequestCapabilities.querySetup = new EpmInaRequestCapabilities("QUERY_SETUP", 2);
			InaRequestCapabilities.resultset = new StandardInaRequestCapabilities("RESULTSET", 3);
			InaRequestCapabilities.formulaFunctions = new TmpSp9Capabilities("FORMULA_FUNCTIONS", 4);
			InaRequestCapabilities.close = new NoConditionalCapabilities("CLOSE", 5);
			InaRequestCapabilities.hierarchyLevel = new EmptyConditionalCapabilities("HIERARCHY_LEVEL", 6);
			// Built only after all fields are assigned, because the properties it reads return
			// those fields.
			InaRequestCapabilities.allValues = new InaRequestCapabilities[]
			{
				InaRequestCapabilities.MEMBER,
				InaRequestCapabilities.MEASURE_PROPERTIES,
				InaRequestCapabilities.QUERY_SETUP,
				InaRequestCapabilities.RESULTSET,
				InaRequestCapabilities.FORMULA_FUNCTIONS,
				InaRequestCapabilities.CLOSE,
				InaRequestCapabilities.HIERARCHY_LEVEL
			};
		}
		
		public virtual global::java.util.Set getPredefinedCapabilities()
		{
			// Returns the shared live set, not a copy, so changes made through it affect every
			// later use of the constant.
			return this.baseCapabilities;
		}
		
		public static InaRequestCapabilities valueOf(string name)
		{
			// Uses Enum.valueOf, which throws IllegalArgumentException for a name that matches no
			// constant.
			return (InaRequestCapabilities)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(InaRequestCapabilities).TypeHandle), name);
		}

		public static InaRequestCapabilities[] values()
		{
			InaRequestCapabilities[] source = InaRequestCapabilities.allValues;
			InaRequestCapabilities[] result = new InaRequestCapabilities[source.Length];
			// A copy is returned so callers cannot change the shared array.
			global::java.lang.System2.arraycopy(source, 0, result, 0, source.Length);
			return result;
		}

		public static InaRequestCapabilities HIERARCHY_LEVEL
		{
			get
			{
				return InaRequestCapabilities.hierarchyLevel;
			}
		}

		public static InaRequestCapabilities CLOSE
		{
			get
			{
				return InaRequestCapabilities.close;
			}
		}

		public static InaRequestCapabilities FORMULA_FUNCTIONS
		{
			get
			{
				return InaRequestCapabilities.formulaFunctions;
			}
		}

		public static InaRequestCapabilities RESULTSET
		{
			get
			{
				return InaRequestCapabilities.resultset;
			}
		}

		public static InaRequestCapabilities QUERY_SETUP
		{
			get
			{
				return InaRequestCapabilities.querySetup;
			}
		}

		public static InaRequestCapabilities MEASURE_PROPERTIES
		{
			get
			{
				return InaRequestCapabilities.measureProperties;
			}
		}

		public static InaRequestCapabilities MEMBER
		{
			get
			{
				return InaRequestCapabilities.member;
			}
		}

		protected internal global::java.util.Set baseCapabilities
		{
			get
			{
				return this.capabilities;
			}
			internal set
			{
				this.capabilities = value;
			}
		}

		internal InaRequestCapabilities(string name, int ordinal, InaRequestCapabilities accessMarker) : this(name, ordinal)
		{
		}

		/// <summary>
		/// These numbers must stay equal to the ordinals passed in the static initializer.
		/// </summary>
		[Serializable]
		public enum __Enum : int
		{
			MEMBER = 0,
			MEASURE_PROPERTIES = 1,
			QUERY_SETUP = 2,
			RESULTSET = 3,
			FORMULA_FUNCTIONS = 4,
			CLOSE = 5,
			HIERARCHY_LEVEL = 6,
		}
	}
}
