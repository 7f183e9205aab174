/*
 * A measure structure bound to MokuQueryView and IMokuMeasure members. All state lives in
 * AbstractMokuMeasureStructure, and the constructor forwards every argument to it unchanged. The
 * explicit interface implementations route member access, cached member access, formula creation
 * and restriction creation to inherited members with hashed names. Those implementations are
 * reachable only through IProviderMemberAccessSupport, IProviderMemberAccessCacheSupport,
 * IProviderQvFormulaSupport and IProviderQvRestrictionSupport references. getQueryView narrows the
 * inherited query view to MokuQueryView. The static constructor calls fon on the base type once,
 * before the class is first used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.bics.poly.provider.obj.measure.calculation;
using dramevel.ip.bi.bics.poly.provider.obj.member;
using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
using dramevel.ip.bi.bics.poly.provider.type;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.attribute;

namespace dramevel.ip.bi.bics.poly.provider.obj.measure.structure
{
 [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/measure/structure/AbstractMokuMeasureStructure<Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/structure/IMokuMeasureStructureNotBlended;")]
 [IKVM.Attributes.Implements(new string[] {
   "dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructureNotBlended"})]
 public class MokuMeasureStructure : AbstractMokuMeasureStructure, IMokuMeasureStructureNotBlended, IMokuMeasureStructure, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdStructure, dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable, dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderInfoObjectAdvancedLiteralSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject, dramevel.ip.bi.bics.poly.api.query.IPolyValueContainer, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable, dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation.IMokuPresentable, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport, dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyMeasureStructure, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureLimitedCapacity, dramevel.ip.bi.bics.poly.provider.obj.infoObj.IMokuInfoObjectNotBlended
 {
  // Empty, with inlining disabled. Calling it runs nothing itself, but as a static member access
  // it causes the static constructor to run first if it has not yet run.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [SpecialName]
  public static void fop()
  {
  }

  // Runs at most once per application domain, before the first instance is created or any static
  // member is used. It calls AbstractMokuMeasureStructure.fon at that point.
  [IKVM.Attributes.HideFromJava]
  static MokuMeasureStructure()
  {
   dramevel.ip.bi.bics.poly.provider.obj.measure.structure.AbstractMokuMeasureStructure.fon();
  }

  // members holds IMokuMeasure items, and presentations and resultSetPresentations hold
  // IMokuPresentation items. No argument is checked here; everything goes unchanged to the base
  // constructor, which decides how null or empty lists are handled.
  [IKVM.Attributes.LineNumberTable(new byte[] {159, 157, 115})]
  [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/provider/qv/MokuQueryView;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;>;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/calculation/IMokuCalculationFactory;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/presentation/IMokuPresentation;>;Lcom/sap/ip/bi/bics/poly/provider/type/MokuPresentationType;Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)V")]
  public MokuMeasureStructure(dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView qv, string id, java.util.List members, dramevel.ip.bi.bics.poly.provider.obj.measure.calculation.IMokuCalculationFactory calculationFactory, java.util.List presentations, java.util.List resultSetPresentations, dramevel.ip.bi.bics.poly.provider.type.MokuPresentationType defaultTextPresentationType, dramevel.ip.bi.bics.poly.api.util.PolyAxis defaultAxis)
    : base(qv, id, members, calculationFactory, presentations, resultSetPresentations, defaultTextPresentationType, defaultAxis)
  {
  }

  // The inherited result is cast to MokuQueryView, so a query view of any other type throws
  // InvalidCastException. Callers still see it as IMokuQueryView.
  [MethodImpl(MethodImplOptions.NoInlining)]
  [IKVM.Attributes.LineNumberTable(1)]
  [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public override global::dramevel.ip.bi.bics.poly.provider.qv.IMokuQueryView getQueryView()
  {
   return (dramevel.ip.bi.bics.poly.provider.qv.MokuQueryView)base.getQueryView();
  }

  // Looks up a member by the string a through the inherited __n839df2e714f61d88f0e438f7.
  [IKVM.Attributes.HideFromJava]
  dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.getMember(string a)
  {
   return __n839df2e714f61d88f0e438f7(a);
  }

  // Forwards to __n483697d0bc6e995ff2bb84d9 for a new selection component list.
  [IKVM.Attributes.HideFromJava]
  dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList()
  {
   return __n483697d0bc6e995ff2bb84d9();
  }

  // Cached lookup keyed by the string a and presentation b; both are passed straight to
  // __n6354441e874d2fee7a56a6f7.
  [IKVM.Attributes.HideFromJava]
  dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessCacheSupport.getCachedMember(string a, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation b)
  {
   return __n6354441e874d2fee7a56a6f7(a, b);
  }

  // Formula creation goes to __n4138e7ca844d89ed4d069fa3.
  [IKVM.Attributes.HideFromJava]
  dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormula dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaSupport.createFormula()
  {
   return __n4138e7ca844d89ed4d069fa3();
  }

  // Restriction creation goes to __ne3457040d34d54118feb0fad.
  [IKVM.Attributes.HideFromJava]
  dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionSupport.createRestriction()
  {
   return __ne3457040d34d54118feb0fad();
  }
 }
}
