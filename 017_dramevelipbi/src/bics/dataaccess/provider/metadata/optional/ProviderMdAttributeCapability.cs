/*
 * Keeps a registry of named attribute capability constants: each constructed instance stores
 * itself in a static TreeMap under its constant name, the static constructor creates SEGMENTS and
 * MULTI_VALUE, and get looks an instance up by that name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using java;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public class ProviderMdAttributeCapability : CapabilityBase
	{
		public static ProviderMdAttributeCapability SEGMENTS
		{
			[HideFromJava]
			get
			{
				return ProviderMdAttributeCapability.segments;
			}
		}

		public static ProviderMdAttributeCapability MULTI_VALUE
		{
			[HideFromJava]
			get
			{
				return ProviderMdAttributeCapability.multiValue;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 175, 105, 106, 159, 3, 109
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ProviderMdAttributeCapability(string constant) : base(constant)
		{
			// The map is created on first construction because the static constructor builds
			// instances and nothing else initializes the map; a later constant with an existing
			// name replaces the earlier entry.
			if (ProviderMdAttributeCapability.instances == null)
			{
				ProviderMdAttributeCapability.instances = new TreeMap();
			}
			ProviderMdAttributeCapability.instances.put(constant, this);
		}

		[LineNumberTable(new byte[]
		{
			159, 159, 239, 70, 143
		})]
		static ProviderMdAttributeCapability()
		{
			// Creating SEGMENTS first also creates the map, so get works once the type is
			// initialized.
			ProviderMdAttributeCapability.segments = new ProviderMdAttributeCapability("SEGMENTS");
			ProviderMdAttributeCapability.multiValue = new ProviderMdAttributeCapability("MULTI_VALUE");
		}

		[LineNumberTable(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ProviderMdAttributeCapability get(string name)
		{
			// Returns null for a name with no registered constant.
			return (ProviderMdAttributeCapability)ProviderMdAttributeCapability.instances.get(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void esl()
		{
		}

		internal static ProviderMdAttributeCapability segments;

		internal static ProviderMdAttributeCapability multiValue;

		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/ProviderMdAttributeCapability;>;")]
		private static Map instances;
	}
}
