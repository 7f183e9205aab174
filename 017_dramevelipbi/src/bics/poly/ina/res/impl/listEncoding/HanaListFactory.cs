/*
 * Turns one encoded JSON list object into an IHanaList, choosing the implementation from its
 * "Encoding" member. Run-length and delta-run-length objects are built from their "Values" and
 * "RunLengths" arrays and the expected size. Any other object, including one with no "Encoding",
 * is handed whole to a direct list. The factory is a single-constant enum, so callers reach it
 * through INSTANCE.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.listEncoding
{

	using IJsonObject = dramevel.ip.bi.bics.json.api.IJsonObject;

	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using java.lang;

	[SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/listEncoding/HanaListFactory;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum)]
	public sealed class HanaListFactory : Enum
	{
		/// <summary>
		/// tt is the one constant returned by INSTANCE, and tu is the backing array that values()
		/// copies.
		/// </summary>
		internal static readonly HanaListFactory tt;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static readonly HanaListFactory[] tu;

		[LineNumberTable(6)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private HanaListFactory(string name, int ordinal) : base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		public static HanaListFactory INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return tt;
			}
		}

		[LineNumberTable(new byte[] { 159, 149, 48 })]
		static HanaListFactory()
		{
		// tt must be assigned before tu, because the array initializer reads INSTANCE, which
		// returns tt; swapping the two lines would store null.
		tt = new HanaListFactory("INSTANCE", 0);
		tu = new HanaListFactory[]{INSTANCE};
		}

		[LineNumberTable(new byte[] { 159, 152, 112, 108, 108, 118, 191, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IHanaList newHanaList(IJsonObject obj, int size)
		{
			// A missing "Encoding" member or an unknown value falls through to the direct list at
			// the end.
			if (obj.has("Encoding"))
			{
				string encoding = obj.getString("Encoding");
				// Both run-length variants share one call, and this flag, passed as the last
				// argument, is what tells them apart.
				int isDRL = String.instancehelper_equals(encoding, InaConventionsEncoding.DELTA_RUN_LENGTH) ? 1 : 0;
				if (String.instancehelper_equals(encoding, InaConventionsEncoding.RUN_LENGTH) || isDRL != 0)
				{
					return HanaRunList.newInstance(obj.getJSONArray("Values"), obj.getJSONArray("RunLengths"), size, isDRL != 0);
				}
			}
			return new HanaDirectList(obj);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static HanaListFactory[] values()
		{
			// A clone is returned so callers cannot overwrite the shared tu array.
			return ((HanaListFactory[])tu.Clone());
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static HanaListFactory valueOf(string s)
		{
			// Only "INSTANCE" resolves; Java's Enum.valueOf throws IllegalArgumentException for
			// any other name.
			return ((HanaListFactory)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(HanaListFactory).TypeHandle), s));
		}
	}
}
