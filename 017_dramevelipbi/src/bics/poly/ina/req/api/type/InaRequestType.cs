/*
 * Defines a Java-style enum of twelve request kinds. Each kind carries an optional
 * PolyRequestType, and four of them (MEASURE_PROPERTIES, FORMULA_FUNCTIONS, BATCH, CLOSE) carry
 * null. The static constructor creates every constant with its name and ordinal and then fills
 * valuesArray in ordinal order. The upper-case properties return the shared instances, values
 * hands out a copy of that array, and valueOf looks a constant up by its exact name. The nested
 * __Enum lists the same names with numbers equal to the ordinals, for .NET callers.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.ina.req.api.type
{
	
	[Modifiers(Modifiers.Final | Modifiers.Enum | Modifiers.Public)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaRequestType;>;")]
	public sealed class InaRequestType : java.lang.Enum
	{
		
		/// <summary>
		/// Constant fields, each assigned once in the static constructor; the upper-case properties
		/// are their only public access.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType close;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType measureProperties;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType variableSubmit;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType variableSet;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType querySetup;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType member;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType hierarchy;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType variableCancel;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType resultset;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType formulaFunctions;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType hierarchyLevel;
		
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType batch;
		
		/// <summary>
		/// Holds the constants in ordinal order, index 0 being MEMBER and index 11 being HIERARCHY;
		/// it is never handed out directly.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType[] valuesArray;
		
		/// <summary>
		/// The paired poly request type; it is null for the four kinds created without one.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.types.PolyRequestType polyRequestType;

		/// <summary>
		/// Returns the same instance on every call, so constants can be compared by reference.
		/// </summary>
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType CLOSE
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.close;
			}
			
		}
		
		/// <summary>
		/// The result may be null: MEASURE_PROPERTIES, FORMULA_FUNCTIONS, BATCH and CLOSE have
		/// none. Callers must check for null before using it.
		/// </summary>
		[Modifiers(Modifiers.Public | Modifiers.Final)]
		new public dramevel.ip.bi.bics.poly.api.types.PolyRequestType getPolyRequestType()
		{
			 {
				InaRequestType temp_this = this;
				return temp_this.polyRequestType;
			}
		}

		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType MEASURE_PROPERTIES
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.measureProperties;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType VARIABLE_SUBMIT
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableSubmit;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType VARIABLE_SET
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableSet;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType QUERY_SETUP
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.querySetup;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType MEMBER
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.member;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType HIERARCHY
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.hierarchy;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType VARIABLE_CANCEL
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableCancel;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType RESULTSET
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.resultset;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType FORMULA_FUNCTIONS
		{
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			[HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.formulaFunctions;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType HIERARCHY_LEVEL
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.hierarchyLevel;
			}
			
		}
		
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType BATCH
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static)]
			get
			{
				return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.batch;
			}
			
		}

		/// <summary>
		/// Private, so the static constructor is the only place that creates constants. The name
		/// and ordinal go to java.lang.Enum, which uses them in name(), ordinal() and valueOf.
		/// </summary>
		[LineNumberTable(new byte[]{159, 163, 106, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InaRequestType(string name, int ordinal, dramevel.ip.bi.bics.poly.api.types.PolyRequestType polyRequestType)
			: base(name, ordinal)
		{
			InaRequestType temp_this = this;
			temp_this.polyRequestType = polyRequestType;
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns a fresh clone of valuesArray, so a caller that changes the returned array does
		/// not change the order seen by later callers. Each call allocates a new twelve-element
		/// array.
		/// </summary>
		[LineNumberTable(1)]
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType[] values()
		{
			global::dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType[] objArray = dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.valuesArray;
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType[] objArray2 = (dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType[])objArray.Clone();
			return objArray2;
		}

		/// <summary>
		/// Looks the constant up by its exact upper-case name through java.lang.Enum.valueOf, for
		/// example "BATCH" gives BATCH. A name that matches no constant makes Java's Enum.valueOf
		/// throw IllegalArgumentException.
		/// </summary>
		[LineNumberTable(1)]
		public static new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType valueOf(string name)
		{
			return (dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType).TypeHandle), name);
		}

		/// <summary>
		/// Ordinals run from 0 to 11 in creation order, which is not the order of the fields or
		/// properties above. That creation order is the one used by valuesArray and __Enum.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 148, 117, 117, 117, 117, 117, 117, 113, 113, 
			117, 114, 114, 246, 52
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		static InaRequestType()
		{
			// Ordinal 0; the second argument of each constructor call must equal the matching
			// __Enum value below.
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.member = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("MEMBER", 0, PolyRequestType.MEMBER_FETCH);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.querySetup = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("QUERY_SETUP", 1, PolyRequestType.QUERYSETUP_FETCH);
			// VARIABLE_SET, VARIABLE_CANCEL, VARIABLE_SUBMIT and RESULTSET all map to
			// RESULTSET_FETCH, so getPolyRequestType cannot tell these four apart.
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableSet = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("VARIABLE_SET", 2, PolyRequestType.RESULTSET_FETCH);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableCancel = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("VARIABLE_CANCEL", 3, PolyRequestType.RESULTSET_FETCH);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableSubmit = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("VARIABLE_SUBMIT", 4, PolyRequestType.RESULTSET_FETCH);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.resultset = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("RESULTSET", 5, PolyRequestType.RESULTSET_FETCH);
			// Passing null here is why getPolyRequestType can return null; the same holds for
			// FORMULA_FUNCTIONS, BATCH and CLOSE.
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.measureProperties = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("MEASURE_PROPERTIES", 6, null);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.formulaFunctions = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("FORMULA_FUNCTIONS", 7, null);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.hierarchyLevel = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("HIERARCHY_LEVEL", 8, PolyRequestType.HIERARCHY_LEVEL_FETCH);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.batch = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("BATCH", 9, null);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.close = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("CLOSE", 10, null);
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.hierarchy = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType("HIERARCHY", 11, PolyRequestType.HIERARCHY_FETCH);
			// Listed by ordinal so that values()[i].ordinal() equals i. A new constant must be
			// added here at its ordinal position as well as in __Enum.
			dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.valuesArray = new dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType[]{dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.member, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.querySetup, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableSet, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableCancel, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.variableSubmit, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.resultset, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.measureProperties, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.formulaFunctions, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.hierarchyLevel, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.batch, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.close, dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.hierarchy};
		}

		/// <summary>
		/// Mirrors the constants by name with numbers equal to their ordinals, for example
		/// HIERARCHY_LEVEL = 8. It must be kept in step with the static constructor.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
			: int
		{
			MEMBER = 0,
			QUERY_SETUP = 1,
			VARIABLE_SET = 2,
			VARIABLE_CANCEL = 3,
			VARIABLE_SUBMIT = 4,
			RESULTSET = 5,
			MEASURE_PROPERTIES = 6,
			FORMULA_FUNCTIONS = 7,
			HIERARCHY_LEVEL = 8,
			BATCH = 9,
			CLOSE = 10,
			HIERARCHY = 11,
		}
	}
}
