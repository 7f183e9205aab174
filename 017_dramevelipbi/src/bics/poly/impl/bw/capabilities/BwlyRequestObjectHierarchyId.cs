/*
 * Defines a one-constant enum, INSTANCE, that serves as a poly request object describing a
 * hierarchy id. Its dimension id is the fixed text "Name", and its only presentation is a key
 * presentation on "Name.KEY". The static initializer creates the constant and the array behind
 * values. values returns a fresh copy on each call, so callers cannot alter the stored array.
 * valueOf resolves a constant by name through the Java enum lookup.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities {
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum | Modifiers.Super)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/capabilities/BwlyRequestObjectHierarchyId;>;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyRequestObject;")]
	[Implements(new string[] {"dramevel.ip.bi.bics.poly.api.request.base.IPolyRequestObject"})]
	sealed public class BwlyRequestObjectHierarchyId : java.lang.Enum, dramevel.ip.bi.bics.poly.api.request.@base.IPolyRequestObject
	{
		
		// The single constant, set by the static initializer and exposed through the INSTANCE
		// property.
		internal static BwlyRequestObjectHierarchyId instance;
		
		// Backing array for values; callers always receive a copy, never this array.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static BwlyRequestObjectHierarchyId[] allValues;
		
		private const string DIMENSION_ID = "Name";
		
		private const string ATTRIBUTE_ID = "Name.KEY";
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void hhm() {
		}
		
		public static BwlyRequestObjectHierarchyId INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(11)]
		
		private BwlyRequestObjectHierarchyId(string name, int ordinal) : base(name, ordinal) {
			GC.KeepAlive(this);
		}
		
		[LineNumberTable(new byte[] {159, 154, 223, 4})]
		static BwlyRequestObjectHierarchyId()
		{
			instance = new BwlyRequestObjectHierarchyId("INSTANCE", 0);
			allValues = new BwlyRequestObjectHierarchyId[]{INSTANCE};
		}
		
		public string getDimensionId() {
			return DIMENSION_ID;
		}
		
		// A new single-element list with a new key presentation is built on every call. The list
		// from Collections.singletonList cannot be modified.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		[LineNumberTable(new byte[] {159, 167, 112})]
		
		public List getPresentations() {
			dramevel.ip.bi.bics.poly.impl.bw.obj.BwPresentation presentation = new dramevel.ip.bi.bics.poly.impl.bw.obj.BwPresentation(ATTRIBUTE_ID, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.KEY);
			return Collections.singletonList(presentation);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static BwlyRequestObjectHierarchyId[] values() {
			BwlyRequestObjectHierarchyId[] source = allValues;
			int length = source.Length;
			BwlyRequestObjectHierarchyId[] copy = new BwlyRequestObjectHierarchyId[length];
			java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}
		
		// Any name other than "INSTANCE" makes the Java enum lookup throw
		// IllegalArgumentException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static BwlyRequestObjectHierarchyId valueOf(string s) {
			return (BwlyRequestObjectHierarchyId) java.lang.Enum.valueOf(Util.getClassFromTypeHandle(typeof(BwlyRequestObjectHierarchyId).TypeHandle), s);
		}
		
		// Mirrors the Java constant as a .NET enum value with the same ordinal, 0.
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			
			INSTANCE = 0
		}
	}
}
