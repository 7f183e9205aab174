/*
 * Presents a measure structure as a simple request dimension. It carries only an id, a hierarchy
 * and a list of presentation names. Every other query returns a constant, whatever was passed to
 * the constructor.
 */
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDimension" })]
	public class InaMeasureStructureSimple : java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDimension
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string id;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaHierarchy hierarchy;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private java.util.List presentations;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Ljava/lang/String;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 161, 104, 103, 109, 103 })]
		public InaMeasureStructureSimple(string id, string hierarchyId, java.util.List presentations)
		{
			this.id = id;
			// The hierarchy is built here from the given id, with -1 as its second argument.
			// Callers pass only the hierarchy id, and getHierarchy returns this same instance each
			// time.
			hierarchy = new InaHierarchy(hierarchyId, -1);
			// The list reference is stored as passed rather than copied, so later changes made
			// through the caller's list show up in getPresentations.
			this.presentations = presentations;
		}

		public virtual string getId()
		{
			return id;
		}

		public virtual dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaHierarchy getHierarchy()
		{
			return hierarchy;
		}

		public virtual bool hasResults()
		{
			// Constant false for every instance, regardless of the id or presentations given.
			return false;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getPresentations()
		{
			return presentations;
		}

		public virtual bool isMeasureStructure()
		{
			return true;
		}

		public virtual string getIdentifiablePresentation()
		{
			// The identifiable presentation, the member limit and the result alignment are all
			// null here. Callers must handle null instead of expecting a default value.
			return null;
		}

		public virtual java.lang.Integer getMaxMembers()
		{
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(62)]
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyReadMode getPolyReadMode()
		{
			// The read mode is fixed to MASTER for every instance.
			return dramevel.ip.bi.bics.poly.api.types.PolyReadMode.MASTER;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(67)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getAttributeNames()
		{
			// Collections.emptyList returns a shared immutable list, so callers cannot add
			// attribute names to the result.
			return java.util.Collections.emptyList();
		}

		public virtual dramevel.ip.bi.bics.poly.ina.req.impl.type.InaResultMemberAlignment getResultMemberAlignment()
		{
			return null;
		}

		public virtual bool isConditionalAggregationVisibility()
		{
			return false;
		}
	}
}
