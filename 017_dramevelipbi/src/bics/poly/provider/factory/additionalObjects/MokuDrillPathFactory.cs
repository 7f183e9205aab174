/*
 * Builds drill paths for the Moku provider as a single-constant Java-style enum, so INSTANCE is
 * the only factory. newDrillPath turns an ordered list of dimensions into a MokuDrillPath whose
 * levels are numbered by their list position. The explicit interface method exposes the same call
 * through IPolyDrillPathFactory, with the general return type IPolyDrillPath.
 */
using System;
using System.ComponentModel;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.factory.additionalObjects;
using dramevel.ip.bi.bics.poly.api.response.querySetup.drillPath;
using dramevel.ip.bi.bics.poly.provider.feat.drillPath;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using ikvm.runtime;

#pragma warning disable 109

namespace dramevel.ip.bi.bics.poly.provider.factory.additionalObjects
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyDrillPathFactory"
	})]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/factory/additionalObjects/MokuDrillPathFactory;>;Lcom/sap/ip/bi/bics/poly/api/factory/additionalObjects/IPolyDrillPathFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;Lcom/sap/ip/bi/bics/poly/provider/feat/drillPath/MokuDrillPath;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class MokuDrillPathFactory : java.lang.Enum, IPolyDrillPathFactory
	{
		[Serializable]
		[HideFromJava]
		public new enum __Enum
		{
			INSTANCE
		}

		internal static global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuDrillPathFactory instance;

		public static global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuDrillPathFactory INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}

		// Holds INSTANCE alone; values() returns a copy of this array.
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuDrillPathFactory[] allValues;

		[LineNumberTable(new byte[] { 159, 154, 48 })]
		static MokuDrillPathFactory()
		{
			instance = new global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuDrillPathFactory("INSTANCE", 0);
			allValues = new global::dramevel.ip.bi.bics.poly.provider.factory.additionalObjects.MokuDrillPathFactory[1] { INSTANCE };
		}

		[LineNumberTable(1)]
		public static MokuDrillPathFactory[] values()
		{
			return (MokuDrillPathFactory[])allValues.Clone();
		}

		[LineNumberTable(11)]
		private MokuDrillPathFactory(string name, int ordinal)
			: base(name, ordinal)
		{
		}

		// Each dimension becomes a MokuDrillPathLevel whose number is its index: for levels [A, B,
		// C] the path gets (0, A), (1, B), (2, C), in that order. An empty list gives a path with
		// no levels, and an element that is not an IMokuDimension makes the cast throw
		// InvalidCastException.
		[LineNumberTable(new byte[] { 159, 158, 108, 103, 57, 173 })]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;>;)Lcom/sap/ip/bi/bics/poly/provider/feat/drillPath/MokuDrillPath;")]
		public MokuDrillPath newDrillPath(string id, string text, List levels)
		{
			// Sized to the input so the list does not need to grow while the levels are added.
			ArrayList arrayList = new ArrayList(levels.size());
			for (int i = 0; i < levels.size(); i++)
			{
				arrayList.@add(new MokuDrillPathLevel(i, (IMokuDimension)levels.@get(i)));
			}
			return new MokuDrillPath(id, text, arrayList);
		}

		[NameSig("newDrillPath", "(Ljava.lang.String;Ljava.lang.String;Ljava.util.List;)Ldramevel.ip.bi.bics.poly.api.response.querySetup.drillPath.IPolyDrillPath;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable((ushort)1)]
		IPolyDrillPath IPolyDrillPathFactory.newDrillPath(string s1, string s2, List l)
		{
			// Forwards to the typed overload unchanged, so both entry points build identical
			// paths.
			return newDrillPath(s1, s2, l);
		}

		// Resolves by constant name; "INSTANCE" is the only name that succeeds.
		[LineNumberTable((ushort)1)]
		public static MokuDrillPathFactory valueOf(string s)
		{
			return (MokuDrillPathFactory)java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(MokuDrillPathFactory).TypeHandle), s);
		}
	}
}
