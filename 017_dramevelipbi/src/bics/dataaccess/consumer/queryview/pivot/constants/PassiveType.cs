/*
 * Base for string-keyed constant objects. Each constructor call stores the uppercased constant for
 * ToString and getName, and registers the instance in one static map keyed by the string as given.
 * lookup reads that map. It returns null for an unknown string, and also for a subclass whose
 * static initialization has not yet run.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants
{
	public abstract class PassiveType : java.lang.Object
	{
		// Calling it runs the static initialization of the class first.
		public static void nm()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		protected internal static void staticInit()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			169,
			168,
			145,
			113,
			159,
			1
		}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal PassiveType(string constant)
		{
			this.passiveTypeConstant = java.lang.String.instancehelper_toUpperCase(constant, Locale.ENGLISH);
			// The map is shared by every subclass, so a code reused anywhere throws
			// IllegalArgumentException; keys are stored as given rather than uppercased, so lookup
			// is case-sensitive.
			if (PassiveType.lookupMap.put(constant, this) != null)
			{
				throw Throwable.__unmap(new IllegalArgumentException(new StringBuilder().append("Passive Type already defined: ").append(constant).ToString()));
			}
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return this.passiveTypeConstant;
		}

		public virtual string getName()
		{
			return this.passiveTypeConstant;
		}

		[LineNumberTable(61), MethodImpl(MethodImplOptions.NoInlining)]
		public static PassiveType lookup(string constant)
		{
			return (PassiveType)PassiveType.lookupMap.get(constant);
		}

		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/pivot/constants/PassiveType;>;")]
		private static Map lookupMap;

		[LineNumberTable(20)]
		static PassiveType()
		{
			PassiveType.lookupMap = new HashMap();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string passiveTypeConstant;
	}
}
