/*
 * Wraps an existing result-set data cell so that the axis tuples it reports are table-design
 * tuples instead of the wrapped cell's own data-model tuples. There are two ways to build one.
 * getInstance asks the wrapped cell for its tuple on every TdAxis and wraps the tuples it gets.
 * The public constructor takes ready-made row and column tuples. The table design manager, passed
 * to the base class and read back as this.tdm, supplies the query view, the selector and the
 * table-design result set. Values, formatting, alerts, documents, input and locking are forwarded
 * to the wrapped cell, and equality and hashing depend only on that cell.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
	using IRRIResult = dramevel.ip.bi.@base.application.rri.IResult;
	using ISender = dramevel.ip.bi.@base.application.rri.ISender;
	using IInputEnabled = dramevel.ip.bi.@base.application.@base.IInputEnabled;
	using ResultSetException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
	using IBIResourceList = dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList;
	using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
	using IQueryView = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;
	using IQvContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using IQvThreshold = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold;
	using IObjectProviderAccess = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsCurrencyUnit = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit;
	using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
	using IRsContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext;
	using IRsAlertContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext;
	using IRsDataEntry = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry;
	using IRsDataCellFormattingSource = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource;
	using IRsDataCellCoreValues = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues;
	using IRsDataCellBaseValues = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues;
	using IResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;
	using ITableDesignRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsDataCell;
	using ITableDesignRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTuple;
	using ITableDesignResultSet = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignResultSet;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using Level = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel;
	using IReceiver = dramevel.ip.bi.@base.application.rri.IReceiver;
	using IMessage = dramevel.ip.bi.@base.application.message.IMessage;
	using Comparable = java.lang.Comparable;
	using NullPointerException = java.lang.NullPointerException;
	using IllegalStateException = java.lang.IllegalStateException;
	using List = java.util.List;
	using Date = java.util.Date;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;
	using InternalAxisMap = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap;
        using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;
        using IKVM.Attributes;

/// <summary>
/// The {@code TableDesignRsDataCell} is a wrapper around other implementations of
/// {@link dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell}.<br>
/// It can access its corresponding {@link ITableDesignRsAxisTuple} via
/// the Tupels {@link #getAxisTuple(Axis)}.
/// <p>
/// The Root cause for this class is the fact, that
/// {@link dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell} only offers
/// {@link dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple Axis Tuple}
/// representing the Data Model instead of the <i>TableDesignData Model</tuple>
/// </p>
/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsDataCell", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
    public class TableDesignRsDataCell : AbstractTableDesignRsDataCell,
            ITableDesignRsDataCell, IRsDataCell, IRsContext, IQvContext, IContext,
            IDocumentsEnabled, IRsAlertContext, IRsDataEntry, IInputEnabled, ISender,
            Comparable, System.IComparable, IRsDataCellFormattingSource, IRsDataCellCoreValues,
            IRsDataCellBaseValues, IObjectProviderAccess
    {
        // The wrapped cell, set once in a constructor; both constructors reject null, so it is
        // never null afterwards. Most value, formatting, alert, document and input calls in this
        // class forward to it.
        private readonly IRsDataCell dataCell;

        // Table-design tuples keyed by TdAxis, read by getAxisTuple. The public constructor stores
        // only ROWS and COLUMNS entries, while getInstance stores one entry per TdAxis value, and
        // some of those entries may be null.
        private readonly InternalAxisMap tuples;

        // Builds a wrapper from a ready-made axis map and is used by getInstance. All three
        // arguments must be non-null, or NullPointerException is thrown before any field is set.
        // The map reference is stored as given, so later changes to that map show through
        // getAxisTuple.
        [LineNumberTable(new byte[] {
        0, 105, 114, 139, 103, 103
    })]
        [Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/TableDesignManager;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsDataCell;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/AxisMap<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdAxis;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/resultset/ITableDesignRsAxisTuple;>;)V")]
        private TableDesignRsDataCell(TableDesignManager tdm, IRsDataCell dataCell, 
            InternalAxisMap tuples) : base(tdm)
        {
            if ((tdm == null) || 
                    (dataCell == null) || 
                    (tuples == null))
                throw new NullPointerException();
            this.dataCell = dataCell;
            this.tuples = tuples;
        }

        // The query view comes from the table design manager held by the base class, not from the
        // wrapped cell.
        [LineNumberTable(102)]
        public override IQueryView getQueryView()
        {
            return this.tdm.getQueryView();
        }

        // ToString returns this same text, so printing the wrapper shows the wrapped cell's
        // formatted value.
        [LineNumberTable(252)]
        public override string getFormattedValue()
        {
            return this.dataCell.getFormattedValue();
        }

        // Public constructor for a cell whose row and column tuples are already table-design
        // tuples; the caller supplies them instead of letting them be derived from the wrapped
        // cell.
        [LineNumberTable(new byte[] {
        159, 178, 105, 121, 109,
        144, 139, 103, 107, 114,
        115
    })]
        public TableDesignRsDataCell(TableDesignManager tdm, IRsDataCell dataCell, 
            ITableDesignRsAxisTuple tupleRow, ITableDesignRsAxisTuple tupleCol)
            : base(tdm)
        {
            if ((tdm == null) || 
                    (dataCell == null) || 
                    (tupleRow == null) || 
                    (tupleCol == null))
            {
                // Missing tuples are reported first: if tupleRow or tupleCol is null,
                // IllegalStateException is thrown even when tdm or dataCell is also null. A null
                // manager or cell gives NullPointerException only when both tuples are present.
                if (tupleRow == null || tupleCol == null)
                    throw new IllegalStateException("This only happens if you are using and outdated DataCell - " + "Never do this. Update your ResultSet with qv.getResultSet");
                throw new NullPointerException();
            }

            this.dataCell = dataCell;
            // A fresh map is filled with just the two given tuples, so no entry exists for any
            // other TdAxis value.
            this.tuples = new InternalAxisMap();

            this.tuples.put(TdAxis.ROWS, tupleRow);
            this.tuples.put(TdAxis.COLUMNS, tupleCol);
        }

        // Translates the data-model Axis into its TdAxis with TdAxis.getAxis and looks that key up
        // in the map. Callers therefore get the table-design tuple, not the wrapped cell's own. A
        // null result means the map holds no tuple for that axis, for example an axis that had no
        // tuple when getInstance ran.
        [LineNumberTable(new byte[] {
        38, 119, 102, 130
    })]
        public override IRsAxisTuple getAxisTuple(Axis axis)
        {
            ITableDesignRsAxisTuple tuple = (ITableDesignRsAxisTuple)this.tuples
                    .get(TdAxis.getAxis(axis));
            if (tuple == null)
            {
                return null;
            }
            return tuple;
        }

        // Returns the table-design result set of the manager's query view, not the wrapped cell's
        // result set, so navigation from this cell stays in the table-design model.
        [LineNumberTable(83)]
        public override IResultSet getResultSet()
        {
            return this.tdm.getQueryView().getTdResultSet();
        }

        // Ordering is decided entirely by the wrapped cell. o is passed on unchanged, so it is
        // compared with the inner cell, not with this wrapper.
        [LineNumberTable(300)]
        public virtual int compareTo(IRsDataCell o)
        {
            return this.dataCell.compareTo(o);
        }

        // Factory that derives the axis map from the cell itself and then calls the private
        // constructor. Every TdAxis value gets an entry. An axis for which the wrapped cell
        // returns no tuple is stored with null, so the map ends up with one key per TdAxis value.
        [LineNumberTable(new byte[]
        {
        9, 102, 117, 111, 103,
        106, 101, 106, 235, 58,
        232, 73
    })]
        public static TableDesignRsDataCell getInstance(TableDesignManager tdm,
                IRsDataCell dataCell)
        {
            InternalAxisMap tuples = new InternalAxisMap();

            TdAxis[] arr_tdA;
            int length = (arr_tdA = TdAxis.values()).Length;
            for (int i = 0; i < length; i++)
            {
                TdAxis tdA = arr_tdA[i];
                // toAxis converts the table-design axis into the data-model Axis that the wrapped
                // cell understands; getAxisTuple in this class maps back the other way with
                // TdAxis.getAxis when reading the map.
                IRsAxisTuple t = dataCell.getAxisTuple(tdA.toAxis());
                if (t == null)
                {
                    tuples.put(tdA, null);
                }
                else
                {
                    // The wrapped cell's data-model tuple is turned into a table-design tuple,
                    // built from tdm and that tuple.
                    ITdRsAxisTuple tdTuple = AbstractTableDesignRsAxisTuple
                            .getInstance(tdm, t);
                    tuples.put(tdA, tdTuple);
                }
            }
            return new TableDesignRsDataCell(tdm, dataCell, tuples);
        }

        // The selector is the same query view that getQueryView returns.
        [LineNumberTable(148)]
        public override IQueryView getSelector()
        {
            return getQueryView();
        }

        // Hands out a provider object only when the wrapped cell itself implements
        // IObjectProviderAccess; for any other cell type this returns null.
        [LineNumberTable(new byte[] {
        24, 112, 147
    })]
        public virtual object getProviderObject()
        {
            if (this.dataCell is IObjectProviderAccess)
            {
                return (this.dataCell as IObjectProviderAccess).getProviderObject();
            }
            return null;
        }

        // Returns the wrapper, not the wrapped cell, so a caller that keeps the perma object keeps
        // the table-design tuples. isPermaObject, by contrast, answers for the wrapped cell.
        public override IRsDataCell getPermaObject()
        {
            return this;
        }

        // Alert count, maximum level and thresholds all come straight from the wrapped cell; the
        // wrapper adds no alerts of its own.
        [LineNumberTable(109)]
        public override int countAlerts()
        {
            return this.dataCell.countAlerts();
        }

        [LineNumberTable(114)]
        public override Level getMaxAlertLevel()
        {
            return this.dataCell.getMaxAlertLevel();
        }

        [LineNumberTable(119)]
        public override IQvThreshold getMaxAlertThreshold()
        {
            return this.dataCell.getMaxAlertThreshold();
        }

        [LineNumberTable(124)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/exception/IQvThreshold;>;")]
        public override List getAlertThresholds()
        {
            return this.dataCell.getAlertThresholds();
        }

        // Base values, base value types and base exceptions are those of the wrapped cell; the
        // wrapper does no conversion.
        [LineNumberTable(128)]
        public override string getBaseValueString()
        {
            return this.dataCell.getBaseValueString();
        }

        [LineNumberTable(132)]
        public override bool hasNewValue()
        {
            return this.dataCell.hasNewValue();
        }

        [LineNumberTable(136)]
        public override ValueType getBaseValueType()
        {
            return this.dataCell.getBaseValueType();
        }

        [LineNumberTable(140)]
        public override ValueType getValueType()
        {
            return this.dataCell.getValueType();
        }

        [LineNumberTable(144)]
        public override double getRoundedValue()
        {
            return this.dataCell.getRoundedValue();
        }

        // RRI sender checks, receivers and generic RRI processing are answered by the wrapped
        // cell.
        [LineNumberTable(152)]
        public override bool isRRISender()
        {
            return this.dataCell.isRRISender();
        }

        [LineNumberTable(156)]
        public override ResultSetException getBaseValueException()
        {
            return this.dataCell.getBaseValueException();
        }

        [LineNumberTable(160)]
        public override ResultSetException getValueException()
        {
            return this.dataCell.getValueException();
        }

        [LineNumberTable(164)]
        public override bool hasDocuments()
        {
            return this.dataCell.hasDocuments();
        }

        [LineNumberTable(168)]
        public override bool hasInvalidValue()
        {
            return this.dataCell.hasInvalidValue();
        }

        [LineNumberTable(172)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
        public override List getRRIReceivers()
        {
            return this.dataCell.getRRIReceivers();
        }

        [LineNumberTable(176)]
        public override int getDecimalPlaces()
        {
            return this.dataCell.getDecimalPlaces();
        }

        [LineNumberTable(180)]
        public override IRsCurrencyUnit getBaseCurrencyUnit()
        {
            return this.dataCell.getBaseCurrencyUnit();
        }

        [LineNumberTable(184)]
        public override IBIResourceList getDocuments()
        {
            return this.dataCell.getDocuments();
        }

        [LineNumberTable(188)]
        public override IRsCurrencyUnit getCurrencyUnit()
        {
            return this.dataCell.getCurrencyUnit();
        }

        [LineNumberTable(192)]
        public override bool isGenericRRISender()
        {
            return this.dataCell.isGenericRRISender();
        }

        [LineNumberTable(196)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
        public override List getInvalidValueMessages()
        {
            return this.dataCell.getInvalidValueMessages();
        }

        [LineNumberTable(200)]
        public override double getBaseValue()
        {
            return this.dataCell.getBaseValue();
        }

        [LineNumberTable(204)]
        public override double getValue()
        {
            return this.dataCell.getValue();
        }

        [LineNumberTable(208)]
        public override int getScalingFactor()
        {
            return this.dataCell.getScalingFactor();
        }

        [LineNumberTable(212)]
        public override IRRIResult processGenericRRI()
        {
            return this.dataCell.processGenericRRI();
        }

        // Whether data entry is allowed is decided by the wrapped cell, and every input and setter
        // method below writes into that cell.
        [LineNumberTable(216)]
        public override bool isDataEntryEnabled()
        {
            return this.dataCell.isDataEntryEnabled();
        }

        [LineNumberTable(220)]
        public override Date getBaseDateValue()
        {
            return this.dataCell.getBaseDateValue();
        }

        [LineNumberTable(224)]
        public override Date getDate()
        {
            return this.dataCell.getDate();
        }

        [LineNumberTable(new byte[] {
        160, 114, 107
    })]
        public override void resetValueCheck()
        {
            this.dataCell.resetValueCheck();
        }

        [LineNumberTable(232)]
        public override long getBaseTimeSpan()
        {
            return this.dataCell.getBaseTimeSpan();
        }

        [LineNumberTable(236)]
        public override long getTimeSpan()
        {
            return this.dataCell.getTimeSpan();
        }

        [LineNumberTable(240)]
        public override bool subComponentsHaveDifferentRRIReceivers()
        {
            return this.dataCell.subComponentsHaveDifferentRRIReceivers();
        }

        [LineNumberTable(244)]
        public override string getValueString()
        {
            return this.dataCell.getValueString();
        }

        [LineNumberTable(248)]
        public override bool getHasVirtualEntry()
        {
            return this.dataCell.getHasVirtualEntry();
        }

        [LineNumberTable(256)]
        public override string getBaseFormattedValue()
        {
            return this.dataCell.getBaseFormattedValue();
        }

        [LineNumberTable(260)]
        public override string getFormattedCurrencyUnitScaling()
        {
            return this.dataCell.getFormattedCurrencyUnitScaling();
        }

        [LineNumberTable(264)]
        public override bool supportsStringInput()
        {
            return this.dataCell.supportsStringInput();
        }

        [LineNumberTable(268)]
        public override bool hasInputString()
        {
            return this.dataCell.hasInputString();
        }

        [LineNumberTable(272)]
        public override double getBaseRoundedValue()
        {
            return this.dataCell.getBaseRoundedValue();
        }

        [LineNumberTable(276)]
        public override string getInputString()
        {
            return this.dataCell.getInputString();
        }

        [LineNumberTable(280)]
        public override int getBaseDecimalPlaces()
        {
            return this.dataCell.getBaseDecimalPlaces();
        }

        // The entered string goes to the wrapped cell, which does any parsing and checking; the
        // wrapper keeps no input state of its own.
        [LineNumberTable(284)]
        public override bool setInputString(string @string)
        {
            return this.dataCell.setInputString(@string);
        }

        [LineNumberTable(288)]
        public override int getBaseDefaultDecimalPlaces()
        {
            return this.dataCell.getBaseDefaultDecimalPlaces();
        }

        [LineNumberTable(292)]
        public override bool setInputString(string @string, bool isStrictEarlyCorrection)
        {
            return this.dataCell.setInputString(@string, isStrictEarlyCorrection);
        }

        [LineNumberTable(296)]
        public override double getOriginalValue()
        {
            return this.dataCell.getOriginalValue();
        }

        [LineNumberTable(304)]
        public override Date getOriginalDate()
        {
            return this.dataCell.getOriginalDate();
        }

        [LineNumberTable(308)]
        public override bool validateInputString(string @string)
        {
            return this.dataCell.validateInputString(@string);
        }

        [LineNumberTable(312)]
        public override long getOriginalTimeSpan()
        {
            return this.dataCell.getOriginalTimeSpan();
        }

        [LineNumberTable(316)]
        public override int getNumericalPrecision()
        {
            return this.dataCell.getNumericalPrecision();
        }

        // Returns the wrapped cell's own query-view data cell, not this wrapper.
        [LineNumberTable(320)]
        public override IQvDataCell getDataCell()
        {
            return this.dataCell.getDataCell();
        }

        [LineNumberTable(324)]
        public override bool isDetail()
        {
            return this.dataCell.isDetail();
        }

        [LineNumberTable(328)]
        public override bool hasAggregatedData()
        {
            return this.dataCell.hasAggregatedData();
        }

        // Writes pass straight through and the wrapper keeps no copy of the value, so later reads
        // return whatever the wrapped cell then holds.
        [LineNumberTable(new byte[] {
        160, 222, 108
    })]
        public override void setValue(double newValue)
        {
            this.dataCell.setValue(newValue);
        }

        public override void setValue(Date newValue)
        {
            this.dataCell.setValue(newValue);
        }

        [LineNumberTable(new byte[] {
        160, 226, 108
    })]
        public override void setValue(long newValue)
        {
            this.dataCell.setValue(newValue);
        }

        [LineNumberTable(344)]
        public override bool setValue(string newValue)
        {
            return this.dataCell.setValue(newValue);
        }

        [LineNumberTable(348)]
        public override string getInvalidValue()
        {
            return this.dataCell.getInvalidValue();
        }

        // Reset, the delete flag and the value lock are all state of the wrapped cell; the wrapper
        // holds none of it.
        [LineNumberTable(new byte[] {
        160, 238, 107
    })]
        public override void resetValue()
        {
            this.dataCell.resetValue();
        }

        [LineNumberTable(new byte[] {
        159, 32, 67, 108
    })]
        public override void setDeleteData(bool deleteData)
        {
            this.dataCell.setDeleteData(deleteData);
        }

        [LineNumberTable(445)]
        public override bool isDeleteData()
        {
            return this.dataCell.isDeleteData();
        }

        [LineNumberTable(356)]
        public override bool supportsValueLocking()
        {
            return this.dataCell.supportsValueLocking();
        }

        [LineNumberTable(new byte[] {
        159, 52, 67, 108
    })]
        public override void setValueLock(bool @lock)
        {
            this.dataCell.setValueLock(@lock);
        }

        [LineNumberTable(364)]
        public override bool isValueLocked()
        {
            return this.dataCell.isValueLocked();
        }

        [LineNumberTable(368)]
        public override int getDefaultDecimalPlaces()
        {
            return this.dataCell.getDefaultDecimalPlaces();
        }

        [LineNumberTable(372)]
        public override int getDefaultScalingFactor()
        {
            return this.dataCell.getDefaultScalingFactor();
        }

        [LineNumberTable(376)]
        public override bool hasListCalculationValue()
        {
            return this.dataCell.hasListCalculationValue();
        }

        [LineNumberTable(380)]
        public override bool isPermaObject()
        {
            return this.dataCell.isPermaObject();
        }

        [LineNumberTable(384)]
        public override bool isValueExceptionValidValue(ResultSetException valueException)
        {
            return this.dataCell.isValueExceptionValidValue(valueException);
        }

        // The hash depends only on the wrapped cell, which matches equals. Starting from 1, the
        // result is 31 * 1 + h, so a wrapped cell whose GetHashCode is 7 gives 38. Two wrappers
        // around equal cells hash alike even if their tuple maps differ.
        [LineNumberTable(new byte[] {
        161, 20, 98, 127, 3
    })]
        public override int hashCode()
        {
            int result = 1;
            result = 31 * result + ((this.dataCell == null) ? 0 : this.dataCell.GetHashCode());

            return result;
        }

        // Two wrappers are equal when their wrapped cells are equal by Equals; the tuple maps are
        // not compared. An object that is not a TableDesignRsDataCell, including the bare wrapped
        // cell, is never equal to this one.
        [LineNumberTable(new byte[] {
        161, 27, 103, 130, 102,
        130, 107, 130, 103, 107,
        107, 130, 118, 130
    })]
        public override bool equals(object obj)
        {
            if (this == obj)
                return true;
            if (obj == null)
                return false;
            if (!(obj is TableDesignRsDataCell))
                return false;
            TableDesignRsDataCell other = (TableDesignRsDataCell)obj;
            if (this.dataCell == null)
            {
                if (other.dataCell != null)
                    return false;
            }
            else if (!this.dataCell.Equals(other.dataCell))
                return false;
            return true;
        }

        // The text form is the wrapped cell's formatted value, obtained through getFormattedValue.
        [LineNumberTable(423)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return getFormattedValue();
        }

        // Returns the constant false without consulting the wrapped cell.
        public override bool getBoolean()
        {
            return false;
        }

        // Returns the constant 0 without consulting the wrapped cell.
        public override long getLong()
        {
            return 0L;
        }

        // Forwards to getAxisTuple. IRsDataCell.getAxisTuple below calls this method, so callers
        // that go through the interface land on the table-design lookup.
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), NameSig("getAxisTuple", "(Ldramevel.ip.bi.bics.dataaccess.base.constants.Axis;)Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), LineNumberTable(1)]
        public virtual IRsAxisTuple __n2d06344b30a1ebe44f551ffe(Axis a)
        {
            return getAxisTuple(a);
        }

        // Forwards to getResultSet. IRsContext.getResultSet below calls this method, so callers
        // that go through the interface get the table-design result set.
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), LineNumberTable(1)]
        public virtual IResultSet __nfdaa8715d30c5e1c06232623()
        {
            return getResultSet();
        }

        // Casts o to IRsDataCell and compares through compareTo; an object that is not an
        // IRsDataCell makes the cast throw InvalidCastException.
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), LineNumberTable(1), Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        public override int CompareTo(object o)
        {
            return compareTo((IRsDataCell)o);
        }

        // Forwards to getSelector. IContext.getSelector below calls this method, so callers that
        // go through the interface get the manager's query view.
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge), NameSig("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;"), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), LineNumberTable(1)]
        public virtual ISelector __ndb273c5063fb5e91609ed8f4()
        {
            return getSelector();
        }

        // These explicit interface implementations send each interface call through the forwarding
        // methods above to this class's own overrides, not to the wrapped cell.
        [HideFromJava]
        IRsAxisTuple IRsDataCell.getAxisTuple(Axis a)
        {
            return __n2d06344b30a1ebe44f551ffe(a);
        }

        [HideFromJava]
        IResultSet IRsContext.getResultSet()
        {
            return __nfdaa8715d30c5e1c06232623();
        }

        [HideFromJava]
        ISelector IContext.getSelector()
        {
            return __ndb273c5063fb5e91609ed8f4();
        }

        // A System.IComparable call goes through CompareTo(object), so sorting with .NET comparers
        // gives the same order as compareTo.
        [HideFromJava]
        int System.IComparable.CompareTo(object a0)
        {
            return this.CompareTo(a0);
        }
    }
}
