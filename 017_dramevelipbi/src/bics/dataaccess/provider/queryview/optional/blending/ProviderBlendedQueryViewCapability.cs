/*
 * Adds two capability constants for blended query views on top of the query view set. Each
 * instance is registered both in this class's own sorted map and, through the base constructor, in
 * the base class map. The static constructor initializes the base class first, so its constants
 * exist before these are added.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;


namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
	public class ProviderBlendedQueryViewCapability : ProviderQueryViewCapability
	{
		[LineNumberTable(new byte[] { 159, 172, 105, 106, 159, 3, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ProviderBlendedQueryViewCapability(string constant) : 
			base(constant)
		{
			// Created on first use because the constants are built during static initialization
			// and the field has no initializer.
			if (ProviderBlendedQueryViewCapability.instances == null)
			{
				object created = new global::java.util.TreeMap();
				global::java.util.Map result = created as global::java.util.Map;
				if (!(created is global::java.util.Map) && created != null)
				{
					throw new global::java.lang.IncompatibleClassChangeError("java.util.Map");
				}
				ProviderBlendedQueryViewCapability.instances = result;
			}
			ProviderBlendedQueryViewCapability.instances.put(constant, this);
		}

		[HideFromJava]
		public static ProviderBlendedQueryViewCapability MIXED_RESTRICTIONS => ProviderBlendedQueryViewCapability.mixedRestrictions;

		[HideFromJava]
		public static ProviderBlendedQueryViewCapability MIXED_FORMULAS => ProviderBlendedQueryViewCapability.mixedFormulas;

		[LineNumberTable(44)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new static ProviderQueryViewCapability get(string name)
		{
			// Searches only this class's map, so base names such as FLAT_LIST give null here;
			// unknown names also give null.
			return (ProviderQueryViewCapability)ProviderBlendedQueryViewCapability.instances.get(name);
		}

		[LineNumberTable(new byte[]
		{
			159, 138, 101, 175, 143
		})]
		static ProviderBlendedQueryViewCapability()
		{
			// Makes sure the base class constants and map exist before the constructors below add
			// to them.
			ProviderQueryViewCapability.initializeClass();
			ProviderBlendedQueryViewCapability.mixedRestrictions = new ProviderBlendedQueryViewCapability("MIXED_RESTRICTIONS");
			ProviderBlendedQueryViewCapability.mixedFormulas = new ProviderBlendedQueryViewCapability("MIXED_FORMULAS");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void initializeClass()
		{
		}

		[Modifiers(Modifiers.Static)]
		internal static ProviderBlendedQueryViewCapability mixedRestrictions;

		[Modifiers(Modifiers.Static)]
		internal static ProviderBlendedQueryViewCapability mixedFormulas;

		/// <summary>
		/// Holds only the two blended constants, keyed by name.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/ProviderQueryViewCapability;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		private static global::java.util.Map instances;
	}
}
