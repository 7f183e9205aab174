/*
 * Holds one process-wide instance through a Java-style enum with a single constant, INSTANCE, and
 * lets other code store an IQueryViewStateEditorFactory on it to look up later. The static
 * constructor builds the constant and the values array, which INSTANCE, values() and valueOf()
 * read. getFactory and setFactory share one mutable field. That field stays null until setFactory
 * is called, and nothing here synchronizes access to it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using Label = System.Reflection.Emit.Label;

namespace dramevel.ip.bi.@base.application.service.@base
{
	
	[global::IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[global::IKVM.Attributes.Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/base/application/service/base/QueryViewStateEditorFactoryContainer;>;")]
	public sealed class QueryViewStateEditorFactoryContainer : java.lang.Enum
	{
		/// <summary>
		/// Backing field for INSTANCE, assigned once in the static constructor.
		/// </summary>
		internal static QueryViewStateEditorFactoryContainer instance;
		
		[global::IKVM.Attributes.Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static QueryViewStateEditorFactoryContainer[] enumValues;
		
		/// <summary>
		/// Null until setFactory runs; each later call replaces the earlier value.
		/// </summary>
		private dramevel.ip.bi.@base.stateeditor.api.IQueryViewStateEditorFactory factory;
		
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			/// <summary>
			/// Ordinal 0 matches the ordinal passed when the single instance is built.
			/// </summary>
			INSTANCE = 0
		}
		
		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void __clinit()
		{
		}
		
		[LineNumberTable(5), MethodImpl(MethodImplOptions.NoInlining)]
		private QueryViewStateEditorFactoryContainer(string name, int ordinal) : base(name, ordinal)
		{
			GC.KeepAlive(this);
		}
		
		public static QueryViewStateEditorFactoryContainer INSTANCE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return instance;
			}
			
		}
		
		[LineNumberTable(new byte[]{159, 149, 16})]
		static QueryViewStateEditorFactoryContainer()
		{
            // The instance must be built before the array, because the next line reads it through
            // INSTANCE; in the other order the array would hold null.
            instance = new QueryViewStateEditorFactoryContainer("INSTANCE", 0);
            enumValues = new QueryViewStateEditorFactoryContainer[]{INSTANCE};
		}
		
		public dramevel.ip.bi.@base.stateeditor.api.IQueryViewStateEditorFactory getFactory()
		{
			return factory;
		}
		
		public void setFactory(dramevel.ip.bi.@base.stateeditor.api.IQueryViewStateEditorFactory factory)
		{
			this.factory = factory;
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static QueryViewStateEditorFactoryContainer[] values()
		{
			// Hands back a fresh copy of enumValues, so a caller writing into the result does not
			// change what later calls see. With the single constant, j is 1 and one element is
			// copied.
			QueryViewStateEditorFactoryContainer[] arrayOfQueryViewStateEditorFactoryContainer1 = enumValues;
			QueryViewStateEditorFactoryContainer[] arrayOfQueryViewStateEditorFactoryContainer3 = arrayOfQueryViewStateEditorFactoryContainer1;
			int i = 0;
			int j;
			QueryViewStateEditorFactoryContainer[] arrayOfQueryViewStateEditorFactoryContainer4 = new QueryViewStateEditorFactoryContainer[j = arrayOfQueryViewStateEditorFactoryContainer3.Length];
			QueryViewStateEditorFactoryContainer[] arrayOfQueryViewStateEditorFactoryContainer2 = arrayOfQueryViewStateEditorFactoryContainer4;
			global::java.lang.System2.arraycopy(arrayOfQueryViewStateEditorFactoryContainer1, i, arrayOfQueryViewStateEditorFactoryContainer4, 0, j);
			return arrayOfQueryViewStateEditorFactoryContainer2;
		}

		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static QueryViewStateEditorFactoryContainer valueOf(string s)
		{
			// Resolves by constant name through java.lang.Enum.valueOf: "INSTANCE" yields the
			// singleton, and any other name raises IllegalArgumentException.
			return (QueryViewStateEditorFactoryContainer) (object) global::java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(QueryViewStateEditorFactoryContainer).TypeHandle), s);
		}
	}
}
