/*
 * A single-constant enum, INSTANCE, that builds axis tuples from drillable members. newTuple wraps
 * each member in a tuple element, using the member itself or, for a formula module, its container,
 * and it rejects any other member type. The static constructor creates INSTANCE and the values
 * array. values and valueOf give the usual enum lookups. The untyped interface method routes
 * through an object-returning form of newTuple.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using ikvm.runtime;


namespace dramevel.ip.bi.bics.poly.provider.factory
{
	using dramevel.ip.bi.bics.poly.api.factory;
	using dramevel.ip.bi.bics.poly.api.query.member.drillable;
	using dramevel.ip.bi.bics.poly.provider.obj.member;
	using dramevel.ip.bi.bics.poly.provider.obj.measure.formula;
	using dramevel.ip.bi.bics.poly.provider.rs;

	using java.lang;
	using java.util;


	/// <summary>
	/// Factory of Moku axis tuples. Factory is stateless and singleton is created at class load.
	/// </summary>
	/// <seealso cref= MokuRsAxisTuple </seealso>
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.factory.IPolyTupleFactory" })]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/factory/MokuTupleFactory;>;" + "Lcom/sap/ip/bi/bics/poly/api/factory/IPolyTupleFactory<" + "Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;" + ">;")]
	public sealed class MokuTupleFactory : Enum, IPolyTupleFactory
	{
		// The single instance, created in the static constructor and returned by INSTANCE.
		internal static MokuTupleFactory ieq;
		// Holds every constant; values hands out copies of it.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static MokuTupleFactory[] enumValues;
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void ieu()
		{
		}

		public static MokuTupleFactory INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return ieq;
			}
		}

		/// <summary>
		/// Factory has no state so we use enum singleton
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(13)]
		private MokuTupleFactory(string a, int b) : base(a, b)
		{
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Constructs a new moku tuple implementation using provided members. Types of members can be:
		/// <ul>
		/// <li>{@link IMokuDrillableMember} - all drillable members</li>
		/// <li>{@link IMokuFormulaModule} - member is a measure module (formula)</li>
		/// </ul>
		/// </summary>
		/// <exception cref="UnsupportedOperationException">when one of members are neither
		///                                  {@link IMokuDrillableMember} nor {@link IMokuFormulaModule}
		/// </exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Collection<+Lcom/sap/ip/bi/bics/poly/api/query/member/" + "drillable/IPolyDrillableMember;>;)Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;"), LineNumberTable(new byte[] { 159, 160, 102, 120, 107, 114, 112, 119, 101, 235, 58, 232, 73 })]
		public MokuRsAxisTuple newTuple(Collection members)
		{
			// Elements are added in the collection's iteration order. An empty collection gives a
			// tuple with no elements.
			ArrayList axisTupleElements = new ArrayList();
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				IPolyDrillableMember member = (IPolyDrillableMember)iterator.next();
				if (member is IMokuDrillableMember)
				{
					axisTupleElements.add(new MokuRsAxisTupleElement((IMokuDrillableMember)member));
				}
				else if (member is IMokuFormulaModule)
				{
					// A formula module contributes its container rather than itself.
					axisTupleElements.add(new MokuRsAxisTupleElement(((IMokuFormulaModule)member).getContainer()));
				}
				else
				{
					// Any other member type stops the whole call. No partial tuple is returned.
					throw Throwable.__unmap(new UnsupportedOperationException());
				}
			}

			return new MokuRsAxisTuple(axisTupleElements);
		}

		[LineNumberTable(new byte[] { 159, 156, 48 })]
		static MokuTupleFactory()
		{
			ieq = new MokuTupleFactory("INSTANCE", 0);
			// Must run after ieq is assigned, because INSTANCE reads that field.
			enumValues = new MokuTupleFactory[]
			{
				MokuTupleFactory.INSTANCE
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		public static MokuTupleFactory[] values()
		{
			// A fresh copy on each call keeps callers from changing the stored array.
			MokuTupleFactory[] copy = new MokuTupleFactory[enumValues.Length];
			System2.arraycopy(enumValues, 0, copy, 0, enumValues.Length);
			return copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(1)]
		public static MokuTupleFactory valueOf(string s)
		{
			// Looks the name up among the enum's constants. For this enum only "INSTANCE" matches.
			return (MokuTupleFactory)Enum.valueOf(Util.getClassFromTypeHandle(typeof(MokuTupleFactory).TypeHandle),
				s);
		}

		// Object-returning form of newTuple, reached through the untyped
		// IPolyTupleFactory.newTuple below.
		[MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("newTuple", "(Ljava.util.Collection;)Ljava.lang.Object;"), LineNumberTable(1)]
		public object __n49db3c297b6c306b4fec8bdc(Collection collection)
		{
			return newTuple(collection);
		}

		[HideFromJava]
		object IPolyTupleFactory.newTuple(Collection c)
		{
			return __n49db3c297b6c306b4fec8bdc(c);
		}

		// Lists the single constant name INSTANCE, matching the one entry in enumValues.
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INSTANCE
		}
	}

}
