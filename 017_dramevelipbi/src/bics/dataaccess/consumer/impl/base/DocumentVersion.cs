/*
 * A single-constant Java-style enum whose one value, INSTANCE, reports a document format version
 * of major 3 and minor 1. The static constructor creates that instance and the backing array,
 * which values() copies and valueOf searches by name. ToString joins the major number, a dot and
 * the minor number padded to two digits.
 */
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{

	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/DocumentVersion;>;"), Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class DocumentVersion : java.lang.Enum
	{
		/// <summary>
		/// Set once in the static constructor; the INSTANCE property returns this same object on
		/// every call.
		/// </summary>
		internal static dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion instance;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion[] allValues;
		/// <summary>
		/// These match the literals that getMajorVersion and getMinorVersion return, and the "3."
		/// prefix in ToString.
		/// </summary>
		private const int MAJOR_VERSION = 3;
		private const int MINOR_VERSION = 1;

		[LineNumberTable(7), MethodImpl(MethodImplOptions.NoInlining)]
		private DocumentVersion(string name, int ordinal) : base(name, ordinal)
		{
			// GC.KeepAlive keeps the new object reachable until the base enum constructor has
			// finished.
			GC.KeepAlive(this);
		}

		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion INSTANCE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum), HideFromJava]
			get
			{
				return instance;
			}
		}

		[LineNumberTable(new byte[] { 159, 151, 255, 4, 71 })]
		static DocumentVersion()
		{
			instance = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion("INSTANCE", 0);
			allValues = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion[] { INSTANCE };
		}

		public int getMajorVersion()
		{
			return 3;
		}

		public int getMinorVersion()
		{
			return 1;
		}

		[LineNumberTable(34), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// "%02d" pads the minor number to two digits, so a minor of 1 gives "01" and the
			// result is "3.01".
			return new java.lang.StringBuilder("3.").append(java.lang.String.format("%02d", new object[] { java.lang.Integer.valueOf(1) })).ToString();
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion[] values()
		{
			// A fresh array per call: a caller writing into the result cannot alter the constants
			// seen by later callers.
			int count = allValues.Length;
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion[] copy = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion[count];
			java.lang.System2.arraycopy(allValues, 0, copy, 0, count);
			return copy;
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion valueOf(string s)
		{
			// The Java enum lookup matches the exact constant name, so only "INSTANCE" resolves.
			// Any other name is rejected by that lookup instead of returning null.
			return (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.DocumentVersion).TypeHandle), s);
		}

		[HideFromJava, Serializable]
		public enum __Enum : int
		{
			INSTANCE = 0,
		}
	}
}
