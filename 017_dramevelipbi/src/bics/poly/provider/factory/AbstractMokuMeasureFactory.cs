/*
 * Base measure factory tied to a single query view, which the constructor receives and stores.
 * Each lookup asks that view for its measure structure and resolves members by poly id there.
 * Subclasses supply the artificial result measure and the three creators for classic measures,
 * pre-existing formulas and measure nodes. The getPoly* bridge methods and the explicit
 * IPolyMeasureFactory implementations only forward calls. A call made through the interface
 * therefore ends in the virtual typed methods here, so overriding one of those changes every path
 * that reaches it.
 */
using System;
using IKVM.Attributes;
using System.ComponentModel;
using java;
using java.io;
using java.lang;
using java.text;
using java.util;
namespace dramevel.ip.bi.bics.poly.provider.factory
{
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/provider/qv/IMokuQueryView;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/factory/IPolyMeasureFactory<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;")]
	[Implements(new string[] {"dramevel.ip.bi.bics.poly.api.factory.IPolyMeasureFactory"})]
	abstract
	public class AbstractMokuMeasureFactory
		: java.lang.Object, dramevel.ip.bi.bics.poly.api.factory.IPolyMeasureFactory
	{
		// Holds the view of the type parameter T declared in the Signature attribute, which must
		// be an IMokuQueryView. It is set once by the constructor and never replaced.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("TT;")]
		private dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv;
		
		public abstract dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure getArtificialResultMeasure()
		;
		
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newClassicMeasure(string id, string name, string technicalName, string additionalText, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType aggregationType, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unitDefinition)
		;
		
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newPreExistingFormula(string id, string name, string technicalName, string additionalText, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType aggregationType, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unitDefinition)
		;
		
		// Takes the same descriptive arguments as the two creators above, plus a base measure and
		// an int calendar granularity.
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure newClassicMeasureNode(string id, string name, string technicalName, string additionalText, dramevel.ip.bi.bics.poly.api.types.PolyValueType valueType, dramevel.ip.bi.bics.poly.api.types.PolyDataCellAggregationType aggregationType, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition unitDefinition, dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure baseMeasure, int artificialCalendarGranularity)
		;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(45)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure getMeasureStructure()
		{
			// The structure is not cached: every call asks the view again. Any structure the view
			// returns later is therefore used by later lookups.
			return qv.getMeasureStructure();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(27)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure getMeasure(string id)
		{
			// Resolves a string id only through the current measure structure's getMemberByPolyId.
			// What it returns for an unknown id is up to that structure.
			return getMeasureStructure().getMemberByPolyId(id);
		}
		
		[LineNumberTable(40)]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure[] newMeasureArray(int size)
		{
			// The runtime element type is MokuMeasureNotBlended, even though the declared type is
			// IMokuMeasure[]. Because of .NET array covariance, storing any other IMokuMeasure
			// implementation in the array throws ArrayTypeMismatchException. For example,
			// newMeasureArray(3) gives three null slots that accept only MokuMeasureNotBlended
			// instances.
			return new dramevel.ip.bi.bics.poly.provider.obj.measure.MokuMeasureNotBlended[size];
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 174, 107, 135})]
		public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure getMeasure(dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure measure)
		{
			// Fast path: a measure that already implements IMokuMeasureNotBlended is returned as
			// the same instance, with no lookup. Any other measure is looked up again by its id,
			// so the result can be a different object from the argument. A null argument fails the
			// type test and then throws on getId().
			if (measure is dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNotBlended)
			{
				return (dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasureNotBlended)measure;
			}
			return getMeasure(measure.getId());
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]{159, 157, 104, 103})]
		
		[Signature("(TT;)V")]
		public AbstractMokuMeasureFactory(dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView qv)
		{
			// Every later lookup depends on this stored view, so it has to be usable before the
			// first getMeasure or getMeasureStructure call.
			this.qv = qv;
		}
		
		[Signature("()TT;")]
		public virtual dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView()
		{
			return this.qv;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("newMeasureArray", "(I)[Ldramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;")]
		public virtual dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure[] newPolyMeasureArray(int i)
		{
			// Returns the typed array as IPolyMeasure[], so the element type stays
			// MokuMeasureNotBlended for interface callers too.
			return newMeasureArray(i);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getMeasureStructure", "()Ldramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure;")]
		public virtual dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure getPolyMeasureStructure()
		{
			return getMeasureStructure();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getMeasure", "(Ldramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;)Ldramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;")]
		public virtual dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getPolyMeasure(dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure ipm)
		{
			// Forwards to the typed overload, which keeps the not-blended fast path for callers
			// that hold only an IPolyMeasure.
			return getMeasure(ipm);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getMeasure", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure;")]
		public virtual dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getPolyMeasure(string s)
		{
			return getMeasure(s);
		}
		
		// Interface calls go through three steps: IPolyMeasureFactory.getMeasure(id) calls
		// getPolyMeasure(id), which calls getMeasure(id), which does the structure lookup. A
		// subclass that overrides the typed getMeasure therefore also changes what interface
		// callers get.
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure dramevel.ip.bi.bics.poly.api.factory.IPolyMeasureFactory.getMeasure(string id)
		{
			return getPolyMeasure(id);
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure[] dramevel.ip.bi.bics.poly.api.factory.IPolyMeasureFactory.newMeasureArray(int size)
		{
			return newPolyMeasureArray(size);
		}
		
		// This path reaches the typed getMeasure(IPolyMeasure), so interface callers get the same
		// fast path and the same id fallback.
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure dramevel.ip.bi.bics.poly.api.factory.IPolyMeasureFactory.getMeasure(dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure measure)
		{
			return getPolyMeasure(measure);
		}
		
		[HideFromJava]
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure dramevel.ip.bi.bics.poly.api.factory.IPolyMeasureFactory.getMeasureStructure()
		{
			return getPolyMeasureStructure();
		}
		
	}
	
}
