/*
 * Defines a closed set of four source capability constants with ids 0 to 3, created once in the
 * static constructor and reachable only through the static properties, since the constructor is
 * private. equals and hashCode both use the id alone, so two instances with the same id compare
 * equal and hash alike.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.km.source
{

	public class SourceCapability : java.lang.Object
	{

		internal static SourceCapability propertyDocumentClass;

		internal static SourceCapability assignmentInterval;

		internal static SourceCapability assignmentHierarchyNode;

		internal static SourceCapability docsOnResultLevel;

		/// <summary>
		/// Distinguishes the constants and also serves directly as the hash code.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int id;

		[LineNumberTable(new byte[] { 159, 176, 136, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private SourceCapability(int p0)
		{
			id = p0;
		}

		public static SourceCapability PROPERTY_DOCUMENT_CLASS
		{
			[HideFromJava]
			get
			{
				return propertyDocumentClass;
			}
		}

		public static SourceCapability ASSIGNMENT_INTERVAL
		{
			[HideFromJava]
			get
			{
				return assignmentInterval;
			}
		}

		public static SourceCapability ASSIGNMENT_HIERARCHY_NODE
		{
			[HideFromJava]
			get
			{
				return assignmentHierarchyNode;
			}
		}

		public static SourceCapability DOCS_ON_RESULT_LEVEL
		{
			[HideFromJava]
			get
			{
				return docsOnResultLevel;
			}
		}

		[LineNumberTable(new byte[] { 159, 162, 171, 171, 171 })]
		static SourceCapability()
		{
			propertyDocumentClass = new SourceCapability(0);
			assignmentInterval = new SourceCapability(1);
			assignmentHierarchyNode = new SourceCapability(2);
			docsOnResultLevel = new SourceCapability(3);
		}

		[LineNumberTable(new byte[] { 159, 186, 107, 154 })]
		public override bool equals(object o)
		{
			// Any object that is not a SourceCapability, null included, is unequal; e.g.
			// ASSIGNMENT_INTERVAL equals only an instance with id 1.
			if (o is SourceCapability)
			{
				if (id == ((SourceCapability)o).id)
				{
					return true;
				}
				return false;
			}
			return false;
		}

		public override int hashCode()
		{
			return id;
		}
	}
}
