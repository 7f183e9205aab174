/*
 * Extends a filter with a presentation, a hierarchical filtering option and a hierarchy, and adds
 * value equality over those three fields on top of the base filter's equality. hashCode and equals
 * both start from the base class result and then use the same three fields. So two objects that
 * are equal here also get equal hashes, provided the base class keeps that pairing.
 */
using System;
using IKVM.Attributes;
using java;
using java.lang;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.conn.request.filter;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.request.resultSet.filter.IPolyFilterWithPresentation" })]
	public class MokuFilterWithPresentation : MokuFilter, IPolyFilterWithPresentation
	{
		[ModifiersAttribute(Modifiers.Final | Modifiers.Private)]
		private IPolyPresentation presentation;
		
		[ModifiersAttribute(Modifiers.Final | Modifiers.Private)]
		private PolyHierarchicalFilteringOption hierarchyFilteringOption;
		
		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private IMokuHierarchy hierarchy;
		
		// Hands filterFunction to the base filter and stores the other three as given. Null is
		// allowed, because both equals and hashCode handle null fields.
		[SourceFile("MokuFilterWithPresentation.java"), LineNumberTable(new byte[] {159, 160, 105, 103, 103, 104})]
		public MokuFilterWithPresentation(IPolyFilterFunction filterFunction, IPolyPresentation presentation, PolyHierarchicalFilteringOption hierarchyFilteringOption, IMokuHierarchy hierarchy) : base(filterFunction)
		{
			this.presentation = presentation;
			this.hierarchyFilteringOption = hierarchyFilteringOption;
			this.hierarchy = hierarchy;
		}
		
		public virtual IPolyPresentation getPresentation()
		{
			return presentation;
		}
		
		public virtual PolyHierarchicalFilteringOption getHierarchyFilteringOption()
		{
			return hierarchyFilteringOption;
		}
		
		public virtual IMokuHierarchy getHierarchy()
		{
			return hierarchy;
		}
		
		// Folds the fields into the base hash with a multiplier of 31, in the order hierarchy,
		// option, presentation, counting null as 0. For example, a base hash of 1 with all three
		// null gives 31, then 961, then 29791. Large values wrap around in int arithmetic.
		[LineNumberTable(new byte[] {159, 183, 103, 127, 3, 127, 3, 127, 3})]
		public override int hashCode()
		{
			int result = base.hashCode();
			result = 31 * result + (hierarchy != null ? ((java.lang.Object)hierarchy).GetHashCode() : 0);
			result = 31 * result + ((object)hierarchyFilteringOption != null ? hierarchyFilteringOption.GetHashCode() : 0);
			result = 31 * result + (presentation != null ? ((java.lang.Object)presentation).GetHashCode() : 0);
			return result;
		}
		
		// Checks in order: the same reference, then base equality, then the type, then each of the
		// three fields.
		[LineNumberTable(new byte[] {0, 103, 130, 108, 130, 107, 130, 103, 107, 107, 130, 118, 130, 113, 130, 107, 107, 130, 118, 130})]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			// Base filter equality must hold before any field here is compared.
			if (!base.equals(obj))
			{
				return false;
			}
			// A subclass instance also passes this check, because it is an is test and not an
			// exact type match.
			if (!(obj is MokuFilterWithPresentation))
			{
				return false;
			}
			MokuFilterWithPresentation other = (MokuFilterWithPresentation)obj;
			// A null hierarchy matches only another null hierarchy.
			if (hierarchy == null)
			{
				if (other.hierarchy != null)
				{
					return false;
				}
			}
			else
			{
				if (!((java.lang.Object)hierarchy).Equals((object)other.hierarchy))
				{
					return false;
				}
			}
			// The option is compared by reference, not by Equals, so two nulls match but two
			// distinct objects do not.
			if ((object)hierarchyFilteringOption != (object)other.hierarchyFilteringOption)
			{
				return false;
			}
			if (presentation == null)
			{
				if (other.presentation != null)
				{
					return false;
				}
			}
			else
			{
				if (!((java.lang.Object)presentation).Equals((object)other.presentation))
				{
					return false;
				}
			}
			return true;
		}
	}
}
