/*
 * Builds parts of a query result set: a group level that collects axis tuples, a layered family of
 * abstract data cells tied to a measure, and a view of one hierarchy member read by index. The
 * cells stack on each other. The base cell takes its currency from the measure's data cell and
 * refuses numeric reads. The next layer fixes the value exception to NORMAL. The numeric layer
 * stores a typed value and reports ZERO. The planning layer forwards every read, write, lock and
 * check to a helper rebuilt on each call from the cell's current fields.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis{
#region RsAxisGeneric.java
public abstract partial class RsAxisGeneric : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.IRsAxisCommon, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject{
/// <summary>
/// Pairs an owning axis with an ordered list of tuples for one group level; the list starts empty,
/// and from outside it is reached only through the reference that getGroupLevelTuples hands out.
/// </summary>
[SourceFileAttribute("RsAxisGeneric.java")]
[InnerClassAttribute(null, Modifiers.Public)]
public class GroupLevel : java.lang.Object{
	[ModifiersAttribute(Modifiers.Final | Modifiers.Synthetic)]
	internal RsAxisGeneric axis;
	[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
	[SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/RsAxisTuple;>;")]
	private java.util.List groupLevelTuples;
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {171, 0, 111, 43})]
	public GroupLevel(RsAxisGeneric rag) {
		this.axis = rag;
		this.groupLevelTuples = new java.util.ArrayList();
	}
	/// <summary>
	/// Returns the live list rather than a copy, so tuples the caller adds become part of this
	/// group level without a separate add method.
	/// </summary>
	[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/RsAxisTuple;>;")]
	public virtual java.util.List getGroupLevelTuples() {
		return this.groupLevelTuples;
	}
}
} // class
#endregion
} // namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell{
#region AbstractMokuRsDataCell.java
/// <summary>
/// Base for data cells that hold a measure and take currency information from that measure's data
/// cell; getInt and getValue are refused here, so subclasses that carry numbers must override them.
/// </summary>
[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell"})]
public abstract class AbstractMokuRsDataCell : dramevel.ip.bi.bics.poly.provider.util.AbstractMokuValueDummy, dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell{
	// Set by the constructor or the measure property's internal setter; every currency and scaling
	// lookup below dereferences it, so a null measure makes those calls throw.
	internal dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measureField;
	[HideFromReflection]
	public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException();
	[HideFromReflection]
	public abstract dramevel.ip.bi.@base.application.@base.ValueType getValueType();
	protected internal dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure {
		[HideFromJava]
		get {
			return this.measureField;
		}
		internal set {
			this.measureField = value;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(36)]
	public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.MokuCurrencyUnit getCurrencyUnit() {
		return this.measure.getDataCell().getCurrencyUnit();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {159, 152, 104, 103})]
	public AbstractMokuRsDataCell(dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) {
		this.measureField = measure;
	}
	public virtual dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure getMeasure() {
		return this.measure;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(21)]
	public virtual string getCurrencyUnitString() {
		return getCurrencyUnit().getUnit().getText();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(26)]
	public virtual long getInt() {
		throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(31)]
	public virtual double getValue() {
		throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
	}
	// Bridge for the provider interface: returns the result of getCurrencyUnit typed as
	// IProviderRsCurrencyUnit, so one object serves both currency contracts.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[NameSigAttribute("getCurrencyUnit", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit;")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[LineNumberTableAttribute(1)]
	[ModifiersAttribute(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
	public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit getProviderCurrencyUnit() {
		return getCurrencyUnit();
	}
	// Explicit interface implementation that forwards to the bridge, so provider callers and
	// direct callers end in the same getCurrencyUnit path.
	[HideFromJava]
	dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport.getCurrencyUnit() {
		return getProviderCurrencyUnit();
	}
}
#endregion
#region AbstractMokuRsDataCellNormal.java
/// <summary>
/// Fixes the value exception to NORMAL for every derived cell unless a subclass overrides
/// getValueException again.
/// </summary>
public abstract class AbstractMokuRsDataCellNormal : dramevel.ip.bi.bics.poly.provider.rs.dataCell.AbstractMokuRsDataCell{
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {159, 151, 103})]
	public AbstractMokuRsDataCellNormal(dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) : base(measure) {
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(14)]
	public override dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException() {
		return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL;
	}
}
#endregion
#region AbstractMokuRsDataCellNumeric.java
/// <summary>
/// Adds a stored value of the type parameter T next to the measure; subclasses read it through the
/// value property, and ToString renders it.
/// </summary>
[SignatureAttribute("<T:Ljava/lang/Object;>Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/AbstractMokuRsDataCellNormal;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/IMokuRsDataCellDetailSupport;")]
[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCellDetailSupport"})]
public abstract class AbstractMokuRsDataCellNumeric : dramevel.ip.bi.bics.poly.provider.rs.dataCell.AbstractMokuRsDataCellNormal, dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCellDetailSupport, dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport{
	internal object valueField;
	[HideFromReflection]
	public abstract int getDefaultDecimalPlaces();
	protected internal object value {
		[HideFromJava]
		[SignatureAttribute("TT;")]
		get {
			return this.valueField;
		}
		internal set {
			this.valueField = value;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {159, 153, 105, 103})]
	[SignatureAttribute("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;)V")]
	public AbstractMokuRsDataCellNumeric(object value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) : base(measure) {
		this.valueField = value;
	}
	// Reports ZERO when getValue returns exactly 0.0 and otherwise defers to the parent, which
	// gives NORMAL. Example: 0.0 and -0.0 both compare equal to 0.0 and give ZERO, 1.5 gives
	// NORMAL, and NaN never equals 0.0, so it gives NORMAL too. This class does not override
	// getValue, so a subclass that leaves it alone makes this method throw.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {159, 177, 115, 134})]
	public override dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException() {
		if (getValue() == 0.0) {
			return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
		}
		return base.getValueException();
	}
	// Always claims detail support; the details offered are the scaling factor and numerical
	// precision below.
	public virtual bool hasDataCellDetails() {
		return true;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(48)]
	public virtual int getDefaultScalingFactor() {
		return this.measure.getDataCell().getDefaultScalingFactor();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(53)]
	public virtual int getNumericalPrecision() {
		return getDefaultDecimalPlaces();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(58)]
	[NameSigAttribute("toString", "()Ljava.lang.String;")]
	public override string ToString() {
		return java.lang.String.valueOf(this.value);
	}
	// Same explicit forwarding as in the base cell, repeated here so the interface stays mapped
	// for this type.
	[HideFromJava]
	dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport.getCurrencyUnit() {
		return getProviderCurrencyUnit();
	}
}
#endregion
} // namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value{
#region AbstractMokuRsDataCellNumericPlanning.java
/// <summary>
/// Makes numeric cells editable for planning by forwarding each read, write, lock, validation and
/// delete call to a MokuRsDataCellPlanningCommon built from this cell, the stored value and the
/// planned value.
/// </summary>
[ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning"})]
[SignatureAttribute("<T:Ljava/lang/Object;>Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/AbstractMokuRsDataCellNumeric<TT;>;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<TT;>;")]
public abstract class AbstractMokuRsDataCellNumericPlanning : dramevel.ip.bi.bics.poly.provider.rs.dataCell.AbstractMokuRsDataCellNumeric, dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning, dramevel.ip.bi.bics.poly.provider.rs.dataCell.IMokuRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport, dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDataEntrySupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport{
	// Null until setPlannedValue is called; each helper receives whatever the field holds at the
	// moment of the call, null included.
	[SignatureAttribute("Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;")]
	protected internal dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuPlannedValue plannedValue;
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(20)]
	[SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuRsDataCellPlanningCommon<TT;>;")]
	private dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuRsDataCellPlanningCommon function() {
		return new dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuRsDataCellPlanningCommon(this, this.value, this.plannedValue);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {159, 158, 234, 61, 199})]
	[SignatureAttribute("(TT;Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMokuMeasure;)V")]
	public AbstractMokuRsDataCellNumericPlanning(object value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) : base(value, measure) {
		this.plannedValue = null;
	}
	[SignatureAttribute("()Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;")]
	public virtual dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuPlannedValue getPlannedValue() {
		return this.plannedValue;
	}
	[SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuPlannedValue<TT;>;)V")]
	public virtual void setPlannedValue(dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuPlannedValue plannedValue) {
		this.plannedValue = plannedValue;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(35)]
	public override double getValue() {
		return function().getValue();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(40)]
	public override long getLong() {
		return function().getLong();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(45)]
	public override string getString() {
		return function().getString();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(50)]
	public override java.util.Date getDate() {
		return function().getDate();
	}
	// The four setValue overloads differ only in argument type. Each hands the new value to a
	// fresh helper, so a write is visible later only through the cell, value or planned value
	// objects passed to that helper.
	public virtual void setValue(double newValue) {
		function().setValue(newValue);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {5, 108})]
	public virtual void setValue(long newValue) {
		function().setValue(newValue);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {10, 108})]
	public virtual void setValue(string newValue) {
		function().setValue(newValue);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {15, 108})]
	public virtual void setValue(java.util.Date newValue) {
		function().setValue(newValue);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(75)]
	public virtual bool hasNewValue() {
		return function().hasNewValue();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {30, 107})]
	public virtual void revertValue() {
		function().revertValue();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(85)]
	public virtual double getOriginalValue() {
		return function().getOriginalValue();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(90)]
	public virtual java.util.Date getOriginalDate() {
		return function().getOriginalDate();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(95)]
	public virtual long getOriginalTimeSpan() {
		return function().getOriginalTimeSpan();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(100)]
	public virtual bool supportsValueLocking() {
		return function().supportsValueLocking();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {159, 116, 99, 108})]
	public virtual void setValueLock(bool @lock) {
		function().setValueLock(@lock);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(110)]
	public virtual bool isValueLocked() {
		return function().isValueLocked();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(115)]
	public virtual bool hasInvalidValue() {
		return function().hasInvalidValue();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(120)]
	[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
	public virtual java.util.List getInvalidValueMessages() {
		return function().getInvalidValueMessages();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(125)]
	public virtual bool isDataEntryEnabled() {
		return function().isDataEntryEnabled();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {80, 107})]
	public virtual void resetValueCheck() {
		function().resetValueCheck();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {159, 109, 163, 108})]
	public virtual void setDeleteData(bool deleteData) {
		function().setDeleteData(deleteData);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(140)]
	public virtual bool isDeleteData() {
		return function().isDeleteData();
	}
	// Explicit forwarding to the currency bridge, repeated for this type's interface mapping.
	[HideFromJava]
	dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport.getCurrencyUnit() {
		return getProviderCurrencyUnit();
	}
}
#endregion
} // namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy{
#region MokuHierarchyResponseManager.java
/// <summary>
/// Light view of one hierarchy member, identified by its position in the manager's parallel
/// idMembers and textMembers lists; it stores only the owner list and index and reads names and
/// texts on demand.
/// </summary>
[SourceFileAttribute("MokuHierarchyResponseManager.java")]
[EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuHierarchyResponseManager$1", "get", "(I)Ldramevel.ip.bi.base.application.base.IObject;")]
[ModifiersAttribute(Modifiers.Super)]
[InnerClassAttribute(null, default(Modifiers))]
[ImplementsAttribute(new string[] {"dramevel.ip.bi.base.application.base.IObject"})]
internal sealed class HierarchyMemberObject : java.lang.Object, dramevel.ip.bi.@base.application.@base.IObject{
	[ModifiersAttribute(Modifiers.Final | Modifiers.Synthetic)]
	internal HierarchyObjectList owner;
	[ModifiersAttribute(Modifiers.Private | Modifiers.Final | Modifiers.Synthetic)]
	private int index;
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(44)]
	public string getName() {
		return ((dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember)HierarchyObjectList.getManager(this.owner).idMembers.get(this.index)).getName();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(29)]
	internal HierarchyMemberObject(HierarchyObjectList owner, int index) {
		this.owner = owner;
		this.index = index;
	}
	// Reports no alternative name, even though getAlternativeName still returns the plain name.
	public bool hasAlternativeName() {
		return false;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(new byte[] {159, 180, 127, 7})]
	public string getText() {
		string text = ((dramevel.ip.bi.bics.poly.provider.obj.member.IMokuMember)HierarchyObjectList.getManager(this.owner).textMembers.get(this.index)).getText();
		return text != null && !java.lang.String.instancehelper_isEmpty(text) ? text : getName();
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTableAttribute(49)]
	public string getAlternativeName() {
		return getName();
	}
}
#endregion
} // namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
