/*
 * Defines a closed set of four special characteristic line addresses for the table design: key
 * figure structure, empty, empty on the alternative axis, and scaling factor. Each is a singleton
 * instance of its own subclass, and the static constructor creates them in ordinal order. Most
 * address behaviour is delegated to a per-constant TdCharacteristicNaturalBase helper.
 * fromLineAddressType resolves a TdLineAddressType to one of the constants through a lazily built
 * ordinal lookup table. Explicit interface members route through hidden forwarding methods to the
 * public virtual ones, so a subclass override also applies to calls made through the interfaces.
 */
using System;

using System.ComponentModel;

using TdLineAddressType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdLineAddressType;

using TdAddressType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType;

using TdAxis = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis;

using TdPosition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition;

using ITableDesignContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext;

using TableDesignManager = dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager;

using ITdRsAxisTuple = dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple;

using IMatrixInformation = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation;

using TdAddressDeserializer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer;

using ITdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress;

using TdPointAddress = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddress;

using ITdTupleElement = dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElement;

using TdMxGridMatrixEngine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine;

using ITdOperationAddLine = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine;

using TdOperationAddLineCharacteristic = dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic;

using TdLineRangeContainer = dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer;

using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
/// <summary>
/// Behaves as a Java-style enum: the constants are static singletons, and a constant's name and
/// ordinal come from the java.lang.Enum base.
/// </summary>
public abstract class TdCharacteristicSpecial : java.lang.Enum, ITdCharacteristicNatural, ITdLinePoint, ITdCharacteristic, ITdCharacteristicRelated, ITdLineAddress, ITdAddress, ITdAxisSupport, ITdLineLocatable, ITdVirtualisableCharacteristic, ITdElementNatural
{
	// Has no body; calling it runs this class's static initialization first.
	internal static void asu()
	{
	}


    /// <summary>
    /// Each constant's subclass supplies this value; getContext and serializeAddress both depend on
    /// it.
    /// </summary>
    public abstract TdLineAddressType getLineAddressType();

    /// <summary>
    /// Builds, once, a table from each TdLineAddressType ordinal to a case number from 1 to 28,
    /// which fromLineAddressType then switches on.
    /// </summary>
    internal static int[] lineAddressTypeSwitchMap()
    {
        if (switchMap != null)
        {
            return switchMap;
        }
        // The array has one slot per TdLineAddressType value, so every ordinal is in range. Any
        // type not assigned below keeps 0 and falls to the default case of a switch.
        int[] map = new int[TdLineAddressType.values().Length];
        map[TdLineAddressType.CHARACTERISTIC.ordinal()] = 1;
        map[TdLineAddressType.CHARACTERISTIC_VIRTUAL.ordinal()] = 2;
        map[TdLineAddressType.CHARACTERISTIC_EMPTY.ordinal()] = 3;
        map[TdLineAddressType.CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS.ordinal()] = 4;
        map[TdLineAddressType.CHARACTERISTIC_KEY_FIGURE_STRUCTURE.ordinal()] = 5;
        map[TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR.ordinal()] = 6;
        map[TdLineAddressType.CHARACTERISTIC_COMBINATION.ordinal()] = 7;
        map[TdLineAddressType.CHARACTERISTIC_PRESENTATION.ordinal()] = 8;
        map[TdLineAddressType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION.ordinal()] = 9;
        map[TdLineAddressType.TUPLE_ELEMENT.ordinal()] = 10;
        map[TdLineAddressType.TUPLE_ELEMENT_VIRTUAL.ordinal()] = 11;
        map[TdLineAddressType.TUPLE_RESULT.ordinal()] = 12;
        map[TdLineAddressType.TUPLE_PLANNING.ordinal()] = 13;
        map[TdLineAddressType.TUPLE_LINE.ordinal()] = 14;
        map[TdLineAddressType.TUPLE_COMBINATION.ordinal()] = 15;
        map[TdLineAddressType.TUPLE_COMBINATION_NATURAL.ordinal()] = 16;
        map[TdLineAddressType.TUPLE_COMBINATION_BASE.ordinal()] = 17;
        map[TdLineAddressType.TUPLE_LINE_VIRTUAL.ordinal()] = 18;
        map[TdLineAddressType.GROUP_LINE.ordinal()] = 19;
        map[TdLineAddressType.GROUP_LINE_VIRTUAL.ordinal()] = 20;
        map[TdLineAddressType.HEADERLINE.ordinal()] = 21;
        map[TdLineAddressType.HEADERLINE_ANCHOR.ordinal()] = 22;
        map[TdLineAddressType.HEADERLINE_VIRTUAL.ordinal()] = 23;
        map[TdLineAddressType.STATIC_ROW.ordinal()] = 24;
        map[TdLineAddressType.STATIC_COLUMN.ordinal()] = 25;
        map[TdLineAddressType.LINE_RANGE_BEFORE_SEPERATOR.ordinal()] = 26;
        map[TdLineAddressType.LINE_RANGE_AFTER_SEPERATOR.ordinal()] = 27;
        map[TdLineAddressType.LINE_RANGE_ENTIRE_MATRIX.ordinal()] = 28;
        // Caches the table so later calls return the same array without rebuilding it.
        return switchMap = map;
    }

    public virtual TdOperationAddLineCharacteristic createAddLineOperation(TdPosition position)
    {
        // The helper builds the operation; this class adds nothing of its own.
        return baseFunctionality.createAddLineOperation(position);
    }

    public virtual TdContext getContext(TableDesignManager tableDesignManager)
    {
        java.util.ArrayList contextAsList = new java.util.ArrayList();
        // The context has a single element, keyed by this constant's name and tagged with the
        // context type of its line address type.
        contextAsList.add(new TdContextElement(base.name(), null, null, null, getLineAddressType().getContextType()));
        return new TdContext(contextAsList);
    }

    public virtual TdPointAddress toPoint(IMatrixInformation matrixInformation)
    {
        // The matrix information is ignored, because the helper builds the point address from the
        // constant alone.
        return baseFunctionality.toPointAddress();
    }

    private static readonly TdCharacteristicSpecial keyFigureStructure;

    private static readonly TdCharacteristicSpecial empty;

    private static readonly TdCharacteristicSpecial emptyAlternativeAxis;

    private static readonly TdCharacteristicSpecial scalingFactor;

    private static readonly TdCharacteristicSpecial[] valuesArray;

    private static int[] switchMap;

    public static TdCharacteristicSpecial KEY_FIGURE_STRUCTURE
    {
        get { return keyFigureStructure; }
    }

    public static TdCharacteristicSpecial EMPTY
    {
        get { return empty; }
    }

    public static TdCharacteristicSpecial EMPTY_ALTERNATIVE_AXIS
    {
        get { return emptyAlternativeAxis; }
    }

    public static TdCharacteristicSpecial SCALING_FACTOR
    {
        get { return scalingFactor; }
    }

    private readonly TdCharacteristicNaturalBase baseFunctionality;

    /// <summary>
    /// Creating the helper with this gives each constant its own helper bound to itself.
    /// </summary>
    private TdCharacteristicSpecial(string name, int type) : base(name, type)
    {
        baseFunctionality = new TdCharacteristicNaturalBase(this);
    }

    static TdCharacteristicSpecial()
    {
        // The ordinals 0 to 3 given here match the __Enum values and the order of valuesArray.
        keyFigureStructure = new TdCharacteristicSpecialKeyFigureStructure("KEY_FIGURE_STRUCTURE", 0);
        empty = new TdCharacteristicSpecialEmpty("EMPTY", 1);
        emptyAlternativeAxis = new TdCharacteristicSpecialEmptyAlternativeAxis("EMPTY_ALTERNATIVE_AXIS", 2);
        scalingFactor = new TdCharacteristicSpecialScalingFactor("SCALING_FACTOR", 3);
        // valuesArray is filled from the properties, which already return the fields assigned just
        // above.
        valuesArray = new TdCharacteristicSpecial[] { KEY_FIGURE_STRUCTURE, EMPTY, EMPTY_ALTERNATIVE_AXIS, SCALING_FACTOR };
    }

    public static TdCharacteristicSpecial fromLineAddressType(TdLineAddressType type)
    {
        // Example: CHARACTERISTIC_EMPTY maps to 3, which returns EMPTY. CHARACTERISTIC maps to 1
        // and has no case here, so it throws IllegalArgumentException. Only the four special
        // characteristic types succeed.
        switch (lineAddressTypeSwitchMap()[type.ordinal()])
        {
            case 5:
                return KEY_FIGURE_STRUCTURE;
            case 3:
                return EMPTY;
            case 4:
                return EMPTY_ALTERNATIVE_AXIS;
            case 6:
                return SCALING_FACTOR;
            default:
                throw new java.lang.IllegalArgumentException();
        }
    }

    public virtual bool isStructure()
    {
        // None of the special characteristics counts as a structure.
        return false;
    }

    public virtual TdAddressDeserializer deserializationMethod()
    {
        // Returns null, so these addresses supply no deserializer of their own.
        return null;
    }

    public virtual int getCharacteristicIndex(IMatrixInformation matrixInformation)
    {
        // Finds this constant's position among the characteristics that the matrix's address
        // locations know about.
        return matrixInformation.getAddressLocations().getCharacteristsicIndex((ITdCharacteristicNatural)this);
    }

    public virtual void serializeAddress(IDomWriter domWriter)
    {
        // Only the type attribute is written, using the line address type's string form.
        // Deserialization must resolve the constant from that value alone.
        domWriter.addNodeAttribute(TdAddressDeserializer.TdDomAttributes.type.ToString(), getLineAddressType().ToString());
    }

    public virtual bool isVirtual()
    {
        return false;
    }

    public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic getQvCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
    {
        // The special characteristics have no query-view characteristic, so callers receive null.
        return null;
    }

    public virtual bool isHierarchyAssigned(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView)
    {
        // A hierarchy is never reported, whatever the query view holds.
        return false;
    }

    public virtual TdLineRangeContainer getLineLocation(TdMxGridMatrixEngine engine)
    {
        // Location, presence, parent operations, axis, tuple element and address type are all
        // answered by the shared helper.
        return baseFunctionality.getLineLocation(engine);
    }

    public virtual java.util.List getParentOperations()
    {
        return baseFunctionality.getParentOperations();
    }

    public virtual bool isPresent(TdMxGridMatrixEngine engine)
    {
        return baseFunctionality.isPresent(engine);
    }

    public virtual TdAxis getAxis(IMatrixInformation matrixInformation)
    {
        return baseFunctionality.getAxis(matrixInformation);
    }

    public virtual ITdTupleElement getTupleElement(ITdRsAxisTuple tupleView)
    {
        return baseFunctionality.getTupleElement(tupleView);
    }

    public virtual TdAddressType getAddressType()
    {
        return baseFunctionality.getAddressType();
    }

    public static TdCharacteristicSpecial[] values()
    {
        // Returns a copy, so a caller that changes the result cannot alter the shared array.
        return (TdCharacteristicSpecial[])valuesArray.Clone();
    }

    public static TdCharacteristicSpecial valueOf(string s)
    {
        // Looks the name up through the Java enum machinery for this class. An unknown name throws
        // IllegalArgumentException, as Java's Enum.valueOf does.
        return (TdCharacteristicSpecial)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCharacteristicSpecial).TypeHandle), s);
    }

    /// <summary>
    /// These three hidden methods only forward to the public virtual methods. The explicit
    /// interface members call them, so overrides in subclasses are honoured on every path.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual ITdOperationAddLine __n1ebfc47f254c07a873afd5ab(TdPosition tp)
    {
        return createAddLineOperation(tp);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual ITableDesignContext __nd86f2c3a14f8abcff0431c24(TableDesignManager tdm)
    {
        return getContext(tdm);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public virtual ITdPointAddress __n322857b6b9bc56ef16734c3e(IMatrixInformation imi)
    {
        return toPoint(imi);
    }

    /// <summary>
    /// The extra argument is ignored; the constructor chains to the private one, so the helper is
    /// still created.
    /// </summary>
    internal TdCharacteristicSpecial(string name, int type, TdCharacteristicSpecial arg2) : this(name, type)
    {
    }

    /// <summary>
    /// ITdLinePoint callers receive the TdPointAddress from toPoint, typed as ITdPointAddress.
    /// </summary>
    ITdPointAddress ITdLinePoint.toPoint(IMatrixInformation a)
    {
        return __n322857b6b9bc56ef16734c3e(a);
    }

    ITableDesignContext ITdLineAddress.getContext(TableDesignManager a)
    {
        return __nd86f2c3a14f8abcff0431c24(a);
    }

    /// <summary>
    /// ITdAddress and ITdLineAddress both resolve to the same getContext, so the two interfaces
    /// always agree.
    /// </summary>
    ITableDesignContext ITdAddress.getContext(TableDesignManager a)
    {
        return __nd86f2c3a14f8abcff0431c24(a);
    }

    /// <summary>
    /// Lets ITdElementNatural callers reach createAddLineOperation, which returns the
    /// TdOperationAddLineCharacteristic as ITdOperationAddLine.
    /// </summary>
    ITdOperationAddLine ITdElementNatural.createAddLineOperation(TdPosition a)
    {
        return __n1ebfc47f254c07a873afd5ab(a);
    }

    /// <summary>
    /// Mirrors the constants' ordinals as a plain .NET enum. The numbers must stay equal to those
    /// passed in the static constructor.
    /// </summary>
    [Serializable]
    public enum __Enum
    {
        KEY_FIGURE_STRUCTURE = 0,
        EMPTY = 1,
        EMPTY_ALTERNATIVE_AXIS = 2,
        SCALING_FACTOR = 3,
    }
}
}
