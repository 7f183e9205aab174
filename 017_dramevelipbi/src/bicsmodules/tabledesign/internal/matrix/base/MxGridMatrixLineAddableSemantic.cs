/*
 * Answers questions about a table-design grid whose lines can be extended by added lines. The
 * answers cover sizes, line and tuple lookups, and the addresses behind a grid point. The class
 * holds two address lists taken from the matrix information: the unadjusted one it returns, and a
 * modifiable copy built from it in the constructor. addLines changes only the copy. Counts, tuple
 * views and point addresses read the copy, while the "Unadjusted", "BaseMatrix" and
 * natural-characteristic methods read the original. On each axis, positions below the fixed count
 * are characteristic (header) lines and the rest are tuple lines.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.api.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.presentation;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.addresslist;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.@base {


public class MxGridMatrixLineAddableSemantic : java.lang.Object, IMxGridMatrixLineAddableSemantic, ITdMatrixDimension {
    /// <summary>
    /// Source of address locations, visibility checks, universal-hierarchy flags and planning
    /// settings used throughout.
    /// </summary>
    private IMatrixInformation matrixInformation;
    
    /// <summary>
    /// Address list as handed out by the matrix information; never modified here.
    /// </summary>
    private IAddressList unadjustedLinesAccess;
    
    /// <summary>
    /// Modifiable copy of the unadjusted list; it is the only list addLines changes, and it drives
    /// every size and point lookup.
    /// </summary>
    private IAddressListModifiable adjustedLinesAccess;


    public virtual int getFixedRowsCount() {
        return getFixedCountByAxis(TdAxis.ROWS);
    }


    public virtual int getFixedColumnsCount() {
        return getFixedCountByAxis(TdAxis.COLUMNS);
    }


    public virtual int getRowCount() {
        return getCellCount(TdAxis.ROWS);
    }


    public virtual int getColumnCount() {
        return getCellCount(TdAxis.COLUMNS);
    }


    public virtual java.util.List getCharacteristicsOnQueryView(TdAxis axis) {
        return getMatrixInformation().getAddressLocations().getCharacteristicsOnQueryView(axis);
    }


    public virtual IMatrixInformation getMatrixInformation() {
        return matrixInformation;
    }


    public virtual ITdRsAxisTuple getTupleView(TdAxis axis, int lineNumber) {
        return adjustedLinesAccess.getTupleLineWithMxIndex(axis, lineNumber);
    }


    public virtual int getFixedCountByAxis(TdAxis axis) {
        return adjustedLinesAccess.getFixedCount(axis);
    }


    /// <summary>
    /// Returns null for a point outside the matrix. A twin cell yields up to two addresses (row
    /// header first, then column header); other areas yield at most one. It throws
    /// IllegalArgumentException when no address results or when any resulting address is not
    /// visible, so a non-null result is never empty.
    /// </summary>
    public virtual java.util.List getPointAddresses(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point, bool withPresentation) {
        if (!point.isWithinMatrix((ITdMatrixDimension)this)) {
            return null;
        }
        java.util.ArrayList addresses = new java.util.ArrayList();
        TdMatrixArea area = getMatrixArea(point);
        ITdPointAddress secondAddress = null;
        ITdPointAddress firstAddress;
        if ((object)area == (object)TdMatrixArea.TWIN_CELL) {
            firstAddress = getPointAddress(TdMatrixArea.ROW_HEADER, point, withPresentation);
            secondAddress = getPointAddress(TdMatrixArea.COLUMN_HEADER, point, withPresentation);
        } else {
            firstAddress = getPointAddress(area, point, withPresentation);
        }
        if (firstAddress != null) {
            addresses.@add((object)firstAddress);
        }
        if (secondAddress != null) {
            addresses.@add((object)secondAddress);
        }
        if (addresses.isEmpty()) {
            throw java.lang.Throwable.__unmap((System.Exception)new java.lang.IllegalArgumentException("Please check: TableDesignMatrix.isModifiablePoint(TdPoint point, boolean useTwinMeaning) - Point is not modifiable."));
        }
        java.util.Iterator iterator = ((java.util.AbstractList)addresses).iterator();
        while (iterator.hasNext()) {
            ITdPointAddress address = (ITdPointAddress)iterator.next();
            if (!getMatrixInformation().isVisibleAddress(address)) {
                throw java.lang.Throwable.__unmap((System.Exception)new java.lang.IllegalArgumentException("Please check: TableDesignMatrix.isModifiablePoint(TdPoint point, boolean useTwinMeaning) - Point is not modifiable."));
            }
        }
        return addresses;
    }


    /// <summary>
    /// Classifies the point by comparing it against the fixed and total counts of both axes of the
    /// adjusted list.
    /// </summary>
    public virtual TdMatrixArea getMatrixArea(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint inputPoint) {
        return TdMatrixArea.getMatrixArea(getFixedRowsCount(), getFixedColumnsCount(), getRowCount(), getColumnCount(), inputPoint);
    }


    /// <summary>
    /// Resolves one area to one address. Returns null for the top-left corner and for areas this
    /// method does not match; twin cells must be split by the caller, or an IllegalStateException
    /// follows.
    /// </summary>
    private ITdPointAddress getPointAddress(TdMatrixArea area, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point, bool withPresentation) {
        if ((object)area == (object)TdMatrixArea.TOP_LEFT_CORNER) {
            return null;
        }
        TdAxis axis;
        // Header areas read the characteristic line on the crossing axis: ROW_HEADER uses COLUMNS
        // and COLUMN_HEADER uses ROWS.
        if ((object)area == (object)TdMatrixArea.ROW_HEADER || (object)area == (object)TdMatrixArea.COLUMN_HEADER) {
            if ((object)area == (object)TdMatrixArea.ROW_HEADER) {
                axis = TdAxis.COLUMNS;
            } else {
                axis = TdAxis.ROWS;
            }
            ITdCharacteristic headerCharacteristic = ((IBaseAddressList)adjustedLinesAccess).getCharacteristicLine(axis, point);
            // Under a universal hierarchy on that axis, header points have no address, except for
            // the scaling-factor line.
            if ((object)headerCharacteristic != (object)TdCharacteristicSpecial.SCALING_FACTOR && getMatrixInformation().isUniversalHierarchy(axis)) {
                return null;
            }
            TdHeaderLine headerLine = new TdHeaderLine((ITdLineAddress)headerCharacteristic);
            return new TdPointAddress(headerCharacteristic, headerLine);
        }
        if ((object)area == (object)TdMatrixArea.COLUMN_TUPLE || (object)area == (object)TdMatrixArea.ROW_TUPLE) {
            if ((object)area == (object)TdMatrixArea.ROW_TUPLE) {
                axis = TdAxis.ROWS;
            } else {
                axis = TdAxis.COLUMNS;
            }
            // A tuple point's characteristic comes from the fixed lines of the opposite axis, at
            // the point's position on that axis.
            object line = ((IBaseAddressList)adjustedLinesAccess).getCharacteristicLine(axis.opposite(), point);
            // Scaling-factor rows have no address, either directly or through a virtual added line
            // whose underlying address is of scaling-factor type.
            if ((object)(ITdCharacteristic)line == (object)TdCharacteristicSpecial.SCALING_FACTOR || (object)((ITdCharacteristic)line).getLineAddressType() == (object)TdLineAddressType.CHARACTERISTIC_VIRTUAL && line is TdOperationAddLineCharacteristic && (object)((ITdCharacteristicNatural)(object)((TdOperationAddLineCharacteristic)line).getAddress()).getLineAddressType() == (object)TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR) {
                return null;
            }
            ITdRsAxisTuple tuple = adjustedLinesAccess.getTupleLineWithMxPoint(axis, point);
            ITdTupleElement tupleElement = ((ITdCharacteristic)line).getTupleElement(tuple);
            object baseCharacteristic;
            // Picks the characteristic used to test result membership. An added line placed AFTER
            // uses its own target address. One placed before uses the query-view characteristic
            // just preceding its target; if the target is first (index 0) the added line itself is
            // used. Example: query view [A, B, C] and a line added before B gives A.
            if (line is TdOperationAddLineCharacteristic) {
                TdOperationAddLineCharacteristic addLineCharacteristic = (TdOperationAddLineCharacteristic)line;
                if (addLineCharacteristic.getPosition().Equals((object)TdPosition.AFTER)) {
                    baseCharacteristic = (ITdCharacteristic)(object)addLineCharacteristic.getAddress();
                } else {
                    java.util.List characteristics = matrixInformation.getCharacteristicsOnQueryView(axis.opposite());
                    int index = characteristics.indexOf((object)addLineCharacteristic.getAddress());
                    if (index == 0) {
                        baseCharacteristic = addLineCharacteristic;
                    } else {
                        baseCharacteristic = (ITdCharacteristic)characteristics.@get(index - 1);
                    }
                }
            } else {
                baseCharacteristic = (ITdCharacteristic)line;
            }
            // When the tuple element is a result whose result characteristics include the base
            // characteristic, the address switches to the result's own characteristic.
            if (tupleElement is TdTupleElementResult && getMatrixInformation().getAddressLocations().getResultCharacteristics((TdTupleElementResult)tupleElement).contains(baseCharacteristic)) {
                line = ((TdTupleElementResult)tupleElement).getCharacteristic();
            }
            // With presentation, added lines are returned as they are; other lines use the
            // presentation line of the opposite axis at this point.
            if (withPresentation) {
                if (line is TdOperationAddLineCharacteristic) {
                    ITdLineAddress addLineAddress = line as ITdLineAddress;
                    if (!(line is ITdLineAddress) && line != null) {
                        throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress");
                    }
                    return new TdPointAddress(tupleElement, addLineAddress);
                }
                object presentationLine = adjustedLinesAccess.getPresentationLine(axis.opposite(), point);
                // Under a universal hierarchy the tuple's focus characteristic replaces the
                // positional one. Both the tuple element and the presentation are rebuilt around
                // it, keeping the original presentation value.
                if (matrixInformation.isUniversalHierarchy(axis.opposite())) {
                    ITdCharacteristic focusCharacteristic = tuple.getTupleLine().getFocusCharacteristic(matrixInformation);
                    tupleElement = focusCharacteristic.getTupleElement(tuple);
                    presentationLine = new TdCharacteristicPresentation((ITdCharacteristicNatural)(object)focusCharacteristic, ((ITdPresentationAddress)presentationLine).getPresentation());
                }
                ITdLineAddress presentationAddress = presentationLine as ITdLineAddress;
                if (!(presentationLine is ITdLineAddress) && presentationLine != null) {
                    throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress");
                }
                return new TdPointAddress(tupleElement, presentationAddress);
            }
            // Without presentation, a virtual tuple element converts itself into its point
            // address.
            if (tupleElement is ITdVirtualTupleElement) {
                return ((ITdOperationAddLine)(ITdVirtualTupleElement)tupleElement).toPoint(matrixInformation);
            }
            ITdLineAddress lineAddress = line as ITdLineAddress;
            if (!(line is ITdLineAddress) && line != null) {
                throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bicsmodules.tabledesign.internal.address.line.ITdLineAddress");
            }
            return new TdPointAddress(tupleElement, lineAddress);
        } else if ((object)area == (object)TdMatrixArea.DATA_AREA) {
            ITdRsAxisTuple rowTuple = getTupleView(TdAxis.ROWS, point);
            ITdRsAxisTuple columnTuple = getTupleView(TdAxis.COLUMNS, point);
            TdDataCellSingle.egl();
            return new TdDataCellSingle((ITdTupleLine)rowTuple.getTupleLine(), (ITdTupleLine)columnTuple.getTupleLine());
        } else if ((object)area == (object)TdMatrixArea.TWIN_CELL) {
            throw java.lang.Throwable.__unmap((System.Exception)new java.lang.IllegalStateException("Twin Cell has two point addresses"));
        }
        return null;
    }


    /// <summary>
    /// Looks up the adjusted tuple view using the point's coordinate on the given axis.
    /// </summary>
    private ITdRsAxisTuple getTupleView(TdAxis axis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point) {
        return getTupleView(axis, point.getPosition(axis));
    }


    /// <summary>
    /// Total line count on one axis; any axis other than ROWS or COLUMNS (including null) raises
    /// NullPointerException.
    /// </summary>
    internal virtual int size(TdAxis axis) {
        if ((object)axis == (object)TdAxis.ROWS) {
            return getRowCount();
        }
        if ((object)axis == (object)TdAxis.COLUMNS) {
            return getColumnCount();
        }
        throw java.lang.Throwable.__unmap((System.Exception)new java.lang.NullPointerException());
    }


    /// <summary>
    /// Fixed header lines plus tuple lines of the adjusted list. Example: 2 fixed and 10 tuple
    /// cells gives 12.
    /// </summary>
    public virtual int getCellCount(TdAxis axis) {
        return adjustedLinesAccess.getFixedCount(axis) + adjustedLinesAccess.getTupleCellCount(axis);
    }


    /// <summary>
    /// The modifiable list is created once here, so later addLines calls never alter the unadjusted
    /// list.
    /// </summary>
    public MxGridMatrixLineAddableSemantic(IMatrixInformation matrixInformation) {
        this.matrixInformation = matrixInformation;
        unadjustedLinesAccess = matrixInformation.getAddressLocations();
        adjustedLinesAccess = unadjustedLinesAccess.createModifiableList();
    }


    public virtual ITdCharacteristicNatural getUnadjustedCharacteristicLine(TdAxis axis, int lineNumber) {
        return (ITdCharacteristicNatural)(object)((IBaseAddressList)unadjustedLinesAccess).getCharacteristicLine(axis, lineNumber);
    }


    /// <summary>
    /// Returns a clone of the unadjusted array, so changes the caller makes to the array do not
    /// reach the list.
    /// </summary>
    public virtual ITdCharacteristicNatural[] getNaturalCharacteristics(TdAxis axis) {
        return (ITdCharacteristicNatural[])java.lang.Object.instancehelper_clone((object)(ITdCharacteristicNatural[])(object)unadjustedLinesAccess.getCharacteristics(axis));
    }


    /// <summary>
    /// Empty means no characteristics on the query view for that axis, regardless of added lines.
    /// </summary>
    public virtual bool isEmptyAxis(TdAxis axis) {
        return getCharacteristicsOnQueryView(axis).isEmpty();
    }


    public virtual ITdCharacteristicNatural getLastNaturalCharacteristic(TdAxis axis) {
        return (ITdCharacteristicNatural)(object)unadjustedLinesAccess.getLastNaturalCharacteristic(axis);
    }


    public virtual ITdRsAxisTuple getUnadjustedTupleView(TdAxis axis, int lineNumber) {
        return unadjustedLinesAccess.getTupleLineWithMxIndex(axis, lineNumber);
    }


    /// <summary>
    /// Merges new lines into the adjusted list only. Every size, tuple view and point address read
    /// afterwards reflects them.
    /// </summary>
    public virtual void addLines(VirtualObjectLocationMerger locationMerger) {
        adjustedLinesAccess.addLines(locationMerger);
    }


    /// <summary>
    /// Maps a result-set position to the axis index of its underlying base tuple. When new lines
    /// are placed at the TOP, the position is shifted past the planning lines first: with 2
    /// planning lines, pos 0 becomes 2. Throws IllegalStateException if the tuple has no base
    /// tuple.
    /// </summary>
    public virtual int getOriginalTupleIndex(TdAxis axis, int pos) {
        if (matrixInformation.getNewLinesPosition().Equals((object)SharedMetadataParameter.NEW_LINES_POSITION_Value.TOP)) {
            pos += matrixInformation.getPlanningLineCount(axis);
        }
        IRsAxisTuple baseTuple = ((ITableDesignRsAxisTuple)adjustedLinesAccess.getTupleLineWithRsIndex(axis, pos)).getBaseTuple();
        if (baseTuple == null) {
            throw java.lang.Throwable.__unmap((System.Exception)new java.lang.IllegalStateException());
        }
        return baseTuple.getAxisIndex();
    }


    public virtual ITdOperationAddLine getCreatorOperation(TdAxis axis, int lineNumber) {
        if (lineNumber + 1 > getFixedCountByAxis(axis)) {
            return getTupleView(axis, lineNumber).getTupleLine().getVirtualElement();
        }
        ITdCharacteristic characteristic = ((IBaseAddressList)adjustedLinesAccess).getCharacteristicLine(axis, lineNumber);
        if (characteristic is TdOperationAddLineCharacteristic) {
            return (TdOperationAddLineCharacteristic)characteristic;
        }
        return null;
    }


    public virtual ITdRsAxisTuple getTupleViewOfBaseMatrix(TdAxis axis, int lineNumber) {
        return unadjustedLinesAccess.getTupleLineWithMxIndex(axis, lineNumber);
    }


    public virtual java.util.List getPointAddresses(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point) {
        return getPointAddresses(point, false);
    }


    /// <summary>
    /// For a twin cell, true if either header yields an address; visibility is not tested on this
    /// path. Other areas need a non-null, visible address.
    /// </summary>
    public virtual bool isModifiablePoint(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint point) {
        TdMatrixArea area = getMatrixArea(point);
        if ((object)area == (object)TdMatrixArea.TWIN_CELL) {
            if (getPointAddress(TdMatrixArea.ROW_HEADER, point, false) != null || getPointAddress(TdMatrixArea.COLUMN_HEADER, point, false) != null) {
                return true;
            }
        } else {
            ITdPointAddress address = getPointAddress(area, point, false);
            if (address != null && getMatrixInformation().isVisibleAddress(address)) {
                return true;
            }
            return false;
        }
        return false;
    }


    /// <summary>
    /// Returns null outside 0..size-1. Otherwise it returns the tuple line for positions at or past
    /// the fixed count, and the fixed characteristic line below it.
    /// </summary>
    public virtual ITdLineAddress getLineAddress(TdAxis axis, int position) {
        if (position >= size(axis) || position < 0) {
            return null;
        }
        if (position + 1 > getFixedCountByAxis(axis)) {
            return getTupleView(axis, position).getTupleLine();
        }
        return ((IBaseAddressList)adjustedLinesAccess).getCharacteristicLine(axis, position);
    }


    /// <summary>
    /// The separator position derives only from the adjusted fixed count of the axis.
    /// </summary>
    public virtual int getSeparatorPosition(TdAxis axis) {
        return TdMatrixArea.getSeparatorPosition(getFixedCountByAxis(axis), axis);
    }


    /// <summary>
    /// Moves the separator back one line when this axis carries the scaling factor, as long as the
    /// position is above 0.
    /// </summary>
    public virtual int getSeperatorPositionExcludingScaling(TdAxis axis) {
        int position = TdMatrixArea.getSeparatorPosition(getFixedCountByAxis(axis), axis);
        if ((object)matrixInformation.getScalingFactorAxis() == (object)axis && position > 0) {
            return position - 1;
        }
        return position;
    }
} } 
