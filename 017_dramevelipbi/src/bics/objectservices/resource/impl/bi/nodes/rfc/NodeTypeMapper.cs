/*
 * Translates between node-type objects and short native code strings using two static hash maps,
 * filled once by the static constructor. putType stores each pair in both directions.
 * getNativeName and getNodeType only read the maps after that, and return null for anything that
 * was never registered.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.objectservices.generic;
using Map = java.util.Map;
using HashMap = java.util.HashMap;
using Object = java.lang.Object;

namespace dramevel.ip.bi.bics.objectservices.resource.impl.bi.nodes.rfc
{
	public class NodeTypeMapper : Object
	{
		/// <summary>
		/// Forward lookup is keyed by the type's getName() string, not by the object, so any type
		/// instance with the same name maps to the same code.
		/// </summary>
		private static Map/*<String*, *String>*/ typeMapper;

		/// <summary>
		/// Reverse lookup from code to type object. It holds exactly the pairs of the forward map,
		/// because putType writes both together.
		/// </summary>
		private static Map/*<String*, *OsNodeType>*/ nativeToTypeMapper;

		static NodeTypeMapper()
		{
			// Both maps must exist before the first putType call, since putType writes into each
			// of them.
			typeMapper = new HashMap();
			nativeToTypeMapper = new HashMap();
			putType(OsNodeTypeLeaf.QUERY, "QU");
			putType(OsNodeTypeLeaf.VIEW, "VW");
			putType(OsNodeTypeLeaf.QUERY_VIEW, "VWQV");
			putType(OsNodeTypeLeaf.QUERY_VIEW_3X, "VW3X");
			putType(OsNodeTypeLeaf.AREA, "AREA");
			putType(OsNodeTypeLeaf.INFOPROVIDER, "IPRO");
			putType(OsNodeTypeLeaf.EXTERNAL_CUBE, "EXTC");
			putType(OsNodeTypeLeaf.REPORT, "ERPT");
			putType(OsNodeTypeLeaf.TEMPLATE, "BTMP");
			putType(OsNodeTypeLeaf.WEB_ITEM, "BITM");
			putType(OsNodeTypeLeaf.GENERIC_FOLDER, "FO");
			putType(OsNodeTypeLeaf.PLANNING_FUNCTION, "PLSE");
			putType(OsNodeTypeLeaf.PLANNING_SEQUENCE, "PLSQ");
			putType(OsNodeTypeLeaf.AGGR, "ALVL");
			putType(OsNodeTypeLeaf.SELECTION_OBJECT, "FLT");
			putType(OsNodeTypeLeaf.INFOCUBE, "CUBE");
			putType(OsNodeTypeLeaf.INFOOBJECT, "IOBJ");
			putType(OsNodeTypeLeaf.INFOSET, "ISET");
			putType(OsNodeTypeLeaf.MULTIPROVIDER, "MPRO");
			putType(OsNodeTypeLeaf.ODSO, "ODSO");
			putType(OsNodeTypeLeaf.ADSO, "ADSO");
			putType(OsNodeTypeLeaf.HCPR, "HCPR");
			putType(OsNodeTypeLeaf.PLANNING_TEMPLATE, "PLST");
			putType(OsNodeTypeLeaf.WORKBOOK, "WB");
			putType(OsNodeTypeLeaf.PIONEER_WORKBOOK, "AAOE");
			putType(OsNodeTypeLeaf.PIONEER_WORKBOOK_1_X, "@J2@");
			putType(OsNodeTypeLeaf.PIONEER_WORKBOOK_2_X, "@36@");
			putType(OsNodeTypeLeaf.BPC_WORKBOOK, "BPCP");
			putType(OsNodeTypeLeaf.PIONEER_PRESENTATION, "AAOP");
			putType(OsNodeTypeLeaf.PIONEER_PRESENTATION_1_X, "@J5@");
			putType(OsNodeTypeLeaf.PIONEER_PRESENTATION_2_X, "@0N@");
			putType(OsNodeTypeLeaf.ZEN_APPLICATION, "AZAP");
			putType(OsNodeTypeLeaf.DESIGN_STUDIO_EXTENSION, "AZEX");
			putType(OsNodeTypeLeaf.CHARACTERISTIC, "CHAR");
			putType(OsNodeTypeLeaf.DDAS, "DDAS");
			putType(OsNodeTypeLeaf.HT, "HT");
			putType(OsNodeTypeLeaf.R3INFOSET, "R3IS");
			putType(OsNodeTypeLeaf.VIRTUALPROVIDER, "VIRT");
			putType(OsNodeTypeLeaf.BASICCUBE, "BASI");
			putType(OsNodeTypeLeaf.ENVIRONMENT, "ENVM");
			putType(OsNodeTypeLeaf.MODEL, "MODL");
		}

		/// <summary>
		/// Adding a new pair needs a unique name and a unique code. A repeated code would overwrite
		/// the reverse entry, and the later type would win.
		/// </summary>
		private static void putType(OsNodeType a, String b)
		{
			typeMapper.put(a.getName(), b);
			nativeToTypeMapper.put(b, a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String getNativeName(OsNodeType type)
		{
			// Guard needed because type.getName() would throw on null.
			if (type == null) return null;
			return ((String)(typeMapper.get(type.getName())));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static OsNodeType getNodeType(String nativeName)
		{
			// Lookup is exact and case-sensitive: "CUBE" yields INFOCUBE, while "cube" or null
			// yields null.
			return ((OsNodeType)(nativeToTypeMapper.get(nativeName)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NodeTypeMapper()
		{
		}
	}
}
