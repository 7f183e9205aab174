/*
 * Defines named application parameters as Constant subclasses and records each constructed
 * instance in one shared map keyed by its name, with CREATION_TIME as the single predefined
 * parameter.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.constants;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.application
{
	public class ApplicationParameter : Constant
	{
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/ApplicationParameter;>;")]
		private static Map s_lookup;

		[LineNumberTable(new byte[]
		{
			159,
			158,
			234,
			69
		})]
		static ApplicationParameter()
		{
			// The map must exist before any instance is built, because the constructor registers
			// itself in it; swapping these two lines would make the first constructor call fail on
			// a null map.
			ApplicationParameter.s_lookup = new HashMap();
			ApplicationParameter.s_propertyCreationTime = new ApplicationParameter("CREATION_TIME");
		}

		internal static ApplicationParameter s_propertyCreationTime;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void fnv()
		{
		}

		public static ApplicationParameter PROPERTY_CREATION_TIME
		{
			[HideFromJava]
			get
			{
				return ApplicationParameter.s_propertyCreationTime;
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			166,
			105,
			109
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ApplicationParameter(string constant)
			: base(constant)
		{
			// Every instance registers itself, subclasses included; a second parameter built with
			// the same name replaces the earlier map entry.
			ApplicationParameter.s_lookup.put(constant, this);
		}

		/// <summary>
		/// Returns null here; subclasses can override it to supply a real default.
		/// </summary>
		public virtual object getDefaultValue()
		{
			return null;
		}
	}
}
