/*
 * Abstract base for table-design result-set cells. Subclasses supply all cell data, input
 * handling, alerts and RRI behavior. This class holds the table design manager that owns the cell
 * and uses it to turn the cell's column and row tuple positions into a semantic point of the
 * design matrix. It also routes the Java-visible interface methods for context selector and
 * comparison to their overridable counterparts.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset{
[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsDataCell"})]
public abstract class AbstractTableDesignRsDataCell : java.lang.Object, ITableDesignRsDataCell
{
// Each member down to CompareTo is abstract, so a subclass must implement every one of them.
// getAxisTuple and the manager are the only ones this base class itself calls.
public abstract IRsAxisTuple getAxisTuple(Axis p0);
public abstract IQueryView getQueryView();
public abstract IResultSet getResultSet();
public abstract bool hasDocuments();
public abstract IBIResourceList getDocuments();
public abstract int countAlerts();
public abstract QvException.AlertLevel getMaxAlertLevel();
public abstract IQvThreshold getMaxAlertThreshold();
public abstract java.util.List getAlertThresholds();
public abstract bool hasNewValue();
public abstract bool hasInvalidValue();
public abstract java.util.List getInvalidValueMessages();
public abstract bool isDataEntryEnabled();
public abstract void resetValueCheck();
public abstract void setDeleteData(bool p0);
public abstract bool isDeleteData();
public abstract bool supportsStringInput();
public abstract bool hasInputString();
public abstract string getInputString();
public abstract bool setInputString(string p0);
public abstract bool setInputString(string p0, bool p1);
public abstract bool validateInputString(string p0);
public abstract bool isRRISender();
public abstract java.util.List getRRIReceivers();
public abstract bool isGenericRRISender();
public abstract IResult processGenericRRI();
public abstract bool subComponentsHaveDifferentRRIReceivers();
public abstract ValueType getValueType();
public abstract ResultSet.ValueException getValueException();
public abstract IRsCurrencyUnit getCurrencyUnit();
public abstract double getValue();
public abstract bool getBoolean();
public abstract long getLong();
public abstract java.util.Date getDate();
public abstract long getTimeSpan();
public abstract string getBaseValueString();
public abstract double getRoundedValue();
public abstract int getDecimalPlaces();
public abstract int getScalingFactor();
public abstract string getValueString();
public abstract bool getHasVirtualEntry();
public abstract ValueType getBaseValueType();
public abstract ResultSet.ValueException getBaseValueException();
public abstract IRsCurrencyUnit getBaseCurrencyUnit();
public abstract double getBaseValue();
public abstract java.util.Date getBaseDateValue();
public abstract long getBaseTimeSpan();
public abstract string getFormattedValue();
public abstract string getBaseFormattedValue();
public abstract string getFormattedCurrencyUnitScaling();
public abstract double getBaseRoundedValue();
public abstract int getBaseDecimalPlaces();
public abstract int getBaseDefaultDecimalPlaces();
public abstract double getOriginalValue();
public abstract java.util.Date getOriginalDate();
public abstract long getOriginalTimeSpan();
public abstract int getNumericalPrecision();
public abstract IQvDataCell getDataCell();
public abstract bool isDetail();
public abstract bool hasAggregatedData();
public abstract void setValue(double p0);
public abstract void setValue(java.util.Date p0);
public abstract void setValue(long p0);
public abstract bool setValue(string p0);
public abstract string getInvalidValue();
public abstract void resetValue();
public abstract bool supportsValueLocking();
public abstract void setValueLock(bool p0);
public abstract bool isValueLocked();
public abstract int getDefaultDecimalPlaces();
public abstract int getDefaultScalingFactor();
public abstract bool hasListCalculationValue();
public abstract bool isPermaObject();
public abstract IRsDataCell getPermaObject();
public abstract bool isValueExceptionValidValue(ResultSet.ValueException p0);
public abstract IQueryView getSelector();
public abstract int CompareTo(object p0);
// The context interface wants an ISelector, and the query view returned by the abstract
// getSelector is handed over as that selector.
[HideFromJava]
ISelector IContext.getSelector()
{
return getSelector();
}
// Java-side comparisons are forwarded to the abstract CompareTo, so both views of the object order
// cells the same way.
[HideFromJava]
int java.lang.Comparable.compareTo(object p0)
{
return CompareTo(p0);
}
internal TableDesignManager tableDesignManager;
// The getter is hidden from Java and the setter is internal, so outside code cannot replace the
// manager after construction. Subclasses read it through tdm.
protected internal TableDesignManager tdm{
[HideFromJava]
get {
return this.tableDesignManager;
}
internal set {
this.tableDesignManager = value;
}
}
[LineNumberTable(new byte[] {159, 157, 104, 103})]
[MethodImpl(MethodImplOptions.NoInlining)]
public AbstractTableDesignRsDataCell(TableDesignManager tdm)
{
// The manager is stored without a null check. getSemanticPoint dereferences it once both tuples
// exist.
this.tableDesignManager = tdm;
}
[LineNumberTable(new byte[] {159, 163, 108, 108, 108, 130, 113, 113, 114})]
[MethodImpl(MethodImplOptions.NoInlining)]
public virtual ITableDesignSemanticPoint getSemanticPoint()
{
IRsAxisTuple axisTuple = getAxisTuple(Axis.COLUMNS);
IRsAxisTuple axisTuple2 = getAxisTuple(Axis.ROWS);
// A cell with no column tuple or no row tuple has no position in the matrix, so null is returned
// instead of a point.
if (axisTuple == null || axisTuple2 == null)
{
return null;
}
// The tuples are fetched again here, so the null check above holds only if getAxisTuple gives the
// same answer on repeated calls.
int mxIndex = getAxisTuple(Axis.COLUMNS).getAxisIndex();
int mxIndex2 = getAxisTuple(Axis.ROWS).getAxisIndex();
// The axis indices are positions in the result set. The engine's result-set view translates each
// one into a matrix index for its own axis.
var tdResultSetView = this.tdm.getEngine().getResultSetView();
// The translated column index goes first and the row index second, and the matrix returns the
// semantic point stored at that pair.
return this.tdm.getMatrix().getPoint(tdResultSetView.toMxIndex(TdAxis.COLUMNS, mxIndex), tdResultSetView.toMxIndex(TdAxis.ROWS, mxIndex2));
}
}
}
