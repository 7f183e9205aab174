/*
 * Defines a fixed set of named property constants, each wrapping the string key passed to its
 * private constructor. Callers choose from the five static instances rather than building new
 * ones. getName and ToString both return that same key; OWNER yields "OWNER", while MDX_ENABLED
 * yields "RFCSUPPORT".
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.generic
{
	public class OsProperty : java.lang.Object
	{
		/// <summary>
		/// Private, so the five instances made in the static constructor are the only ones.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 169, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		private OsProperty(string c)
		{
			constant = c;
		}

		[LineNumberTable(new byte[] { 159, 155, 175, 175, 175, 175 })]
		static OsProperty()
		{
			owner = new OsProperty("OWNER");
			// Here and for the two timestamp entries below, the key differs from the property
			// name. Use getName, not the property name, wherever the key is needed.
			mdxEnabled = new OsProperty("RFCSUPPORT");
			infoProvider = new OsProperty("INFOPROVIDER");
			lastChangedOn = new OsProperty("TSTPDATTIM");
			lastChangedBy = new OsProperty("TSTPNM");
		}

		public virtual String getName()
		{
			return this.constant;
		}

		public static OsProperty OWNER
		{
			[HideFromJava]
			get
			{
				return OsProperty.owner;
			}
		}

		public static OsProperty MDX_ENABLED
		{
			[HideFromJava]
			get
			{
				return OsProperty.mdxEnabled;
			}
		}

		public static OsProperty INFO_PROVIDER
		{
			[HideFromJava]
			get
			{
				return OsProperty.infoProvider;
			}
		}

		public static OsProperty LAST_CHANGED_BY
		{
			[HideFromJava]
			get
			{
				return OsProperty.lastChangedBy;
			}
		}

		public static OsProperty LAST_CHANGED_ON
		{
			[HideFromJava]
			get
			{
				return OsProperty.lastChangedOn;
			}
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override String ToString()
		{
			return this.constant;
		}

		internal static OsProperty owner;

		internal static OsProperty mdxEnabled;

		internal static OsProperty infoProvider;

		internal static OsProperty lastChangedOn;

		internal static OsProperty lastChangedBy;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly string constant;
	}
}
