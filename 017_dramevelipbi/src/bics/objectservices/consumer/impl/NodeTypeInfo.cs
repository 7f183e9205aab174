/*
 * Holds two public string references for a node type, localizationRef and mimeRef, which stay null
 * until set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl
{
	public class NodeTypeInfo : global::java.lang.Object
	{
		public string localizationRef;

		public string mimeRef;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(8)]
		public NodeTypeInfo() : 
			base()
		{
		}
	}
}
