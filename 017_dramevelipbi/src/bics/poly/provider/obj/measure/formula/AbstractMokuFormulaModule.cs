/*
 * Base class for formula modules that belong to a MokuFormula container. The id and the query view
 * come from that container, and the root element is kept in a protected field. Subclasses decide
 * validity, value type, referenced measures and formulas, prefix, info object, and how the root
 * element is set. Each interface-typed getPolyInfoObject forwards to the subclass's measure
 * structure version.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element;
using dramevel.ip.bi.bics.poly.provider.qv;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.formula.IMokuFormulaModule" })]
	public abstract class AbstractMokuFormulaModule : java.lang.Object, IMokuFormulaModule, IMokuFormulaBase, dramevel.ip.bi.bics.poly.api.query.member.measure.runtime.IPolyMeasureRuntime, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure, dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer
	{
		// The container is stored unchanged, and getId and getQueryView both read from it, so it
		// has to be set before either is called.
		protected internal AbstractMokuFormulaModule(MokuFormula formulaContainer)
		{
			this.formulaContainer = formulaContainer;
		}

		[HideFromReflection]
		public abstract bool isValid();

		// Returns whatever a subclass placed in rootElement; it is null if the subclass never set
		// it.
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.formula.custom.element.IMokuFormulaElement getRootElement()
		{
			return this.rootElement;
		}
		[HideFromReflection]
		public abstract Set getReferencedPreExistingMeasures();
		[HideFromReflection]
		public abstract Set getReferencedFormulas();
		[HideFromReflection]
		public abstract PolyValueType getPolyValueType();
		[HideFromReflection]
		public abstract void setRootElement(IProviderQvFormulaElement p0);
		[HideFromReflection]
		public abstract string getDefaultPrefix();
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure getPolyInfoObject();
		// Interface views of the info object all report the measure structure of the subclass.
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember.getPolyInfoObject()
		{
			return this.getPolyInfoObject();
		}
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject dramevel.ip.bi.bics.poly.api.query.member.IPolyMember.getPolyInfoObject()
		{
			return this.getPolyInfoObject();
		}
		protected internal virtual IMokuQueryView getQueryView()
		{
			return this.formulaContainer.getQueryView();
		}
		public virtual IMokuFormula getContainer()
		{
			return this.formulaContainer;
		}
		public virtual string getId()
		{
			return this.formulaContainer.getId();
		}
		protected internal MokuFormula formulaContainer
		{
			[HideFromJava]
			get;
			internal set;
		}
		// Filled in by subclasses, for example in their constructors.
		protected internal IMokuFormulaElement rootElement;
	}
}
