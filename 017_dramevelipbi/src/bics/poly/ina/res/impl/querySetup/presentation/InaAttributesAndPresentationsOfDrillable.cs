/*
 * Holds the presentations of a drillable in three lists (hierarchy, dimension and default result
 * set), along with its attributes and a default text presentation type. The getters return the
 * live lists, so callers fill them in place. Lookups search a list for the first presentation of a
 * requested type, and a request for TEXT is redirected to the configured default text type. The
 * hierarchy default text type, when it has not been set, falls back to the general default.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.res.api;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.presentation
{
	[Signature("<AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/ina/res/api/IInaAttributesAndPresentationsOfDrillable<TAttributeT;>;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.ina.res.api.IInaAttributesAndPresentationsOfDrillable"
	})]
	public class InaAttributesAndPresentationsOfDrillable : java.lang.Object, IInaAttributesAndPresentationsOfDrillable
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		private List hierarchyPresentations;

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List dimensionPresentations;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		private List defaultResultSetPresentations;

		[Signature("Ljava/util/List<TAttributeT;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List attributes;

		private PolyPresentationType defaultTextPresentationType;

		private PolyPresentationType defaultHierarchyTextPresentationType;

		[LineNumberTable(new byte[]
		{
			159, 153, 104, 139, 139, 139, 139, 139, 231, 53
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaAttributesAndPresentationsOfDrillable()
		{
			// The lists are created once and never replaced, so every getter call returns the same
			// instance that callers add to.
			this.hierarchyPresentations = new ArrayList();
			this.dimensionPresentations = new ArrayList();
			this.defaultResultSetPresentations = new ArrayList();
			this.attributes = new ArrayList();
			// Until setDefaultTextPresentation is called, a TEXT lookup searches for TEXT itself.
			this.defaultTextPresentationType = PolyPresentationType.TEXT;
			// Null stands for "not set" and makes getDefaultHierarchyTextPresentation fall back to
			// defaultTextPresentationType.
			this.defaultHierarchyTextPresentationType = null;
		}

		[Signature("()Ljava/util/List<TAttributeT;>;")]
		public virtual List getAttributes()
		{
			return this.attributes;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		public virtual List getDefaultResultSetPresentations()
		{
			return this.defaultResultSetPresentations;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		public virtual List getDimensionPresentations()
		{
			return this.dimensionPresentations;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		public virtual List getHierarchyPresentations()
		{
			return this.hierarchyPresentations;
		}

		public virtual PolyPresentationType getDefaultTextPresentation()
		{
			return this.defaultTextPresentationType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(51)]
		public virtual IPolyPresentation getDimensionPresentation(PolyPresentationType presentationType)
		{
			// A TEXT request is resolved through defaultTextPresentationType in getPresentation.
			return this.getPresentation(presentationType, this.dimensionPresentations);
		}

		public virtual void setDefaultHierarchyTextPresentation(PolyPresentationType presentationType)
		{
			this.defaultHierarchyTextPresentationType = presentationType;
		}

		public virtual void setDefaultTextPresentation(PolyPresentationType presentationType)
		{
			this.defaultTextPresentationType = presentationType;
		}

		public virtual PolyPresentationType getDefaultHierarchyTextPresentation()
		{
			// Worked example: with the default text type set to K and no hierarchy default, this
			// returns K; after setDefaultHierarchyTextPresentation(H) it returns H, and setting
			// null again restores K.
			return (defaultHierarchyTextPresentationType == null) ? this.defaultTextPresentationType : this.defaultHierarchyTextPresentationType;
		}

		[LineNumberTable(new byte[]
		{
			6, 98, 107, 135, 120, 108, 2, 232, 
			69
		})]
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;)Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyPresentation getPresentation(PolyPresentationType presentationType, List presentations)
		{
			PolyPresentationType polyPresentationType = presentationType;
			// Only TEXT is remapped; every other type is searched as given. For example, with the
			// default set to K, a request for TEXT returns the first presentation of type K.
			if (presentationType == PolyPresentationType.TEXT)
			{
				polyPresentationType = this.defaultTextPresentationType;
			}
			// This is a linear scan in list order that compares types by reference and returns the
			// first match. It returns null when nothing matches or the list is empty.
			Iterator iterator = presentations.iterator();
			while (iterator.hasNext())
			{
				IPolyPresentation polyPresentation = (IPolyPresentation)iterator.next();
				if (polyPresentation.getPresentationType() == polyPresentationType)
				{
					return polyPresentation;
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(46)]
		public virtual IPolyPresentation getHierarchyPresentation(PolyPresentationType presentationType)
		{
			// As for dimensions, TEXT resolves through defaultTextPresentationType here, not
			// through defaultHierarchyTextPresentationType.
			return this.getPresentation(presentationType, this.hierarchyPresentations);
		}
	}
}
